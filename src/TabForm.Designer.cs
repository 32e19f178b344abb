namespace ElnoZo
{
    partial class TabForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabForm));
            this.split = new System.Windows.Forms.SplitContainer();
            this.DGV = new System.Windows.Forms.DataGridView();
            this.Btn_down = new System.Windows.Forms.Button();
            this.Btn_up = new System.Windows.Forms.Button();
            this.Btn_close = new System.Windows.Forms.Button();
            this.Btn_del = new System.Windows.Forms.Button();
            this.Btn_chg = new System.Windows.Forms.Button();
            this.Btn_add = new System.Windows.Forms.Button();
            this.split.Panel1.SuspendLayout();
            this.split.Panel2.SuspendLayout();
            this.split.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).BeginInit();
            this.SuspendLayout();
            // 
            // split
            // 
            this.split.Dock = System.Windows.Forms.DockStyle.Fill;
            this.split.IsSplitterFixed = true;
            this.split.Location = new System.Drawing.Point(0, 0);
            this.split.Name = "split";
            this.split.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // split.Panel1
            // 
            this.split.Panel1.Controls.Add(this.DGV);
            // 
            // split.Panel2
            // 
            this.split.Panel2.Controls.Add(this.Btn_down);
            this.split.Panel2.Controls.Add(this.Btn_up);
            this.split.Panel2.Controls.Add(this.Btn_close);
            this.split.Panel2.Controls.Add(this.Btn_del);
            this.split.Panel2.Controls.Add(this.Btn_chg);
            this.split.Panel2.Controls.Add(this.Btn_add);
            this.split.Size = new System.Drawing.Size(692, 366);
            this.split.SplitterDistance = 299;
            this.split.TabIndex = 0;
            // 
            // DGV
            // 
            this.DGV.AllowUserToAddRows = false;
            this.DGV.AllowUserToDeleteRows = false;
            this.DGV.AllowUserToResizeRows = false;
            this.DGV.BackgroundColor = System.Drawing.Color.White;
            this.DGV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGV.Location = new System.Drawing.Point(12, 12);
            this.DGV.MultiSelect = false;
            this.DGV.Name = "DGV";
            this.DGV.ReadOnly = true;
            this.DGV.RowHeadersVisible = false;
            this.DGV.RowTemplate.Height = 21;
            this.DGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV.Size = new System.Drawing.Size(668, 283);
            this.DGV.StandardTab = true;
            this.DGV.TabIndex = 0;
            // 
            // Btn_down
            // 
            this.Btn_down.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_down.Location = new System.Drawing.Point(472, 13);
            this.Btn_down.Name = "Btn_down";
            this.Btn_down.Size = new System.Drawing.Size(59, 38);
            this.Btn_down.TabIndex = 5;
            this.Btn_down.Text = "▼";
            this.Btn_down.UseVisualStyleBackColor = true;
            this.Btn_down.Click += new System.EventHandler(this.Tab_Btn_down_Click);
            // 
            // Btn_up
            // 
            this.Btn_up.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_up.Location = new System.Drawing.Point(392, 13);
            this.Btn_up.Name = "Btn_up";
            this.Btn_up.Size = new System.Drawing.Size(59, 38);
            this.Btn_up.TabIndex = 4;
            this.Btn_up.Text = "▲";
            this.Btn_up.UseVisualStyleBackColor = true;
            this.Btn_up.Click += new System.EventHandler(this.Tab_Btn_up_Click);
            // 
            // Btn_close
            // 
            this.Btn_close.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_close.Location = new System.Drawing.Point(579, 13);
            this.Btn_close.Name = "Btn_close";
            this.Btn_close.Size = new System.Drawing.Size(101, 38);
            this.Btn_close.TabIndex = 6;
            this.Btn_close.Text = "閉じる";
            this.Btn_close.UseVisualStyleBackColor = true;
            this.Btn_close.Click += new System.EventHandler(this.Tab_Btn_close_Click);
            // 
            // Btn_del
            // 
            this.Btn_del.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_del.Location = new System.Drawing.Point(252, 13);
            this.Btn_del.Name = "Btn_del";
            this.Btn_del.Size = new System.Drawing.Size(101, 38);
            this.Btn_del.TabIndex = 3;
            this.Btn_del.Text = "削除";
            this.Btn_del.UseVisualStyleBackColor = true;
            this.Btn_del.Click += new System.EventHandler(this.Tab_Btn_del_Click);
            // 
            // Btn_chg
            // 
            this.Btn_chg.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_chg.Location = new System.Drawing.Point(132, 13);
            this.Btn_chg.Name = "Btn_chg";
            this.Btn_chg.Size = new System.Drawing.Size(101, 38);
            this.Btn_chg.TabIndex = 2;
            this.Btn_chg.Text = "変更";
            this.Btn_chg.UseVisualStyleBackColor = true;
            this.Btn_chg.Click += new System.EventHandler(this.Tab_Btn_chg_Click);
            // 
            // Btn_add
            // 
            this.Btn_add.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_add.Location = new System.Drawing.Point(12, 13);
            this.Btn_add.Name = "Btn_add";
            this.Btn_add.Size = new System.Drawing.Size(101, 38);
            this.Btn_add.TabIndex = 1;
            this.Btn_add.Text = "追加";
            this.Btn_add.UseVisualStyleBackColor = true;
            this.Btn_add.Click += new System.EventHandler(this.Tab_Btn_add_Click);
            // 
            // TabForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 366);
            this.Controls.Add(this.split);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(700, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 400);
            this.Name = "TabForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "現金出納帳";
            this.split.Panel1.ResumeLayout(false);
            this.split.Panel2.ResumeLayout(false);
            this.split.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer split;
        private System.Windows.Forms.DataGridView DGV;
        private System.Windows.Forms.Button Btn_del;
        private System.Windows.Forms.Button Btn_chg;
        private System.Windows.Forms.Button Btn_add;
        private System.Windows.Forms.Button Btn_down;
        private System.Windows.Forms.Button Btn_up;
        private System.Windows.Forms.Button Btn_close;
    }
}
