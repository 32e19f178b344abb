namespace ElnoZo
{
    partial class TabEditForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabEditForm));
            this.Lb1 = new System.Windows.Forms.Label();
            this.Lb2 = new System.Windows.Forms.Label();
            this.Lb3 = new System.Windows.Forms.Label();
            this.Lb4 = new System.Windows.Forms.Label();
            this.Lb5 = new System.Windows.Forms.Label();
            this.texBox_Name = new System.Windows.Forms.TextBox();
            this.texBox_InitialBalance = new System.Windows.Forms.TextBox();
            this.texBox_Memo = new System.Windows.Forms.TextBox();
            this.cmBox_CutoffDate = new System.Windows.Forms.ComboBox();
            this.cmBox_PayMonth = new System.Windows.Forms.ComboBox();
            this.cmBox_PayDay = new System.Windows.Forms.ComboBox();
            this.Btn_edit = new System.Windows.Forms.Button();
            this.Btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Lb1
            // 
            this.Lb1.AutoSize = true;
            this.Lb1.Location = new System.Drawing.Point(17, 23);
            this.Lb1.Name = "Lb1";
            this.Lb1.Text = "帳簿名";
            // 
            // Lb2
            // 
            this.Lb2.AutoSize = true;
            this.Lb2.Location = new System.Drawing.Point(17, 58);
            this.Lb2.Name = "Lb2";
            this.Lb2.Text = "期首残高";
            // 
            // Lb3
            // 
            this.Lb3.AutoSize = true;
            this.Lb3.Location = new System.Drawing.Point(17, 93);
            this.Lb3.Name = "Lb3";
            this.Lb3.Text = "メモ";
            // 
            // Lb4
            // 
            this.Lb4.AutoSize = true;
            this.Lb4.Location = new System.Drawing.Point(17, 128);
            this.Lb4.Name = "Lb4";
            this.Lb4.Text = "締め日";
            // 
            // Lb5
            // 
            this.Lb5.AutoSize = true;
            this.Lb5.Location = new System.Drawing.Point(17, 163);
            this.Lb5.Name = "Lb5";
            this.Lb5.Text = "支払日";
            // 
            // texBox_Name
            // 
            this.texBox_Name.Location = new System.Drawing.Point(110, 20);
            this.texBox_Name.MaxLength = 20;
            this.texBox_Name.Name = "texBox_Name";
            this.texBox_Name.Size = new System.Drawing.Size(250, 23);
            this.texBox_Name.TabIndex = 1;
            // 
            // texBox_InitialBalance
            // 
            this.texBox_InitialBalance.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.texBox_InitialBalance.Location = new System.Drawing.Point(110, 55);
            this.texBox_InitialBalance.MaxLength = 10;
            this.texBox_InitialBalance.Name = "texBox_InitialBalance";
            this.texBox_InitialBalance.ShortcutsEnabled = false;
            this.texBox_InitialBalance.Size = new System.Drawing.Size(150, 23);
            this.texBox_InitialBalance.TabIndex = 2;
            this.texBox_InitialBalance.Text = "0";
            this.texBox_InitialBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.texBox_InitialBalance.Enter += new System.EventHandler(this.Enter_MoneyInput);
            this.texBox_InitialBalance.Leave += new System.EventHandler(this.Leave_MoneyInput);
            this.texBox_InitialBalance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyPress_MoneyInput);
            this.texBox_InitialBalance.TextChanged += new System.EventHandler(this.TextChanged_MoneyInput);
            this.texBox_InitialBalance.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDown_MoneyInput);
            // 
            // texBox_Memo
            // 
            this.texBox_Memo.Location = new System.Drawing.Point(110, 90);
            this.texBox_Memo.MaxLength = 30;
            this.texBox_Memo.Name = "texBox_Memo";
            this.texBox_Memo.Size = new System.Drawing.Size(250, 23);
            this.texBox_Memo.TabIndex = 3;
            // 
            // cmBox_CutoffDate
            // 
            this.cmBox_CutoffDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBox_CutoffDate.Items.AddRange(new object[] {
            "なし",
            "月末",
            "1日",
            "2日",
            "3日",
            "4日",
            "5日",
            "6日",
            "7日",
            "8日",
            "9日",
            "10日",
            "11日",
            "12日",
            "13日",
            "14日",
            "15日",
            "16日",
            "17日",
            "18日",
            "19日",
            "20日",
            "21日",
            "22日",
            "23日",
            "24日",
            "25日",
            "26日",
            "27日",
            "28日",
            "29日",
            "30日"});
            this.cmBox_CutoffDate.Location = new System.Drawing.Point(110, 125);
            this.cmBox_CutoffDate.MaxDropDownItems = 12;
            this.cmBox_CutoffDate.Name = "cmBox_CutoffDate";
            this.cmBox_CutoffDate.Size = new System.Drawing.Size(90, 24);
            this.cmBox_CutoffDate.TabIndex = 4;
            // 
            // cmBox_PayMonth
            // 
            this.cmBox_PayMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBox_PayMonth.Items.AddRange(new object[] {
            "当月",
            "翌月",
            "翌々月",
            "３ヵ月後",
            "４ヵ月後",
            "５ヵ月後",
            "６ヵ月後"});
            this.cmBox_PayMonth.Location = new System.Drawing.Point(110, 160);
            this.cmBox_PayMonth.Name = "cmBox_PayMonth";
            this.cmBox_PayMonth.Size = new System.Drawing.Size(110, 24);
            this.cmBox_PayMonth.TabIndex = 5;
            // 
            // cmBox_PayDay
            // 
            this.cmBox_PayDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBox_PayDay.Items.AddRange(new object[] {
            "月末",
            "1日",
            "2日",
            "3日",
            "4日",
            "5日",
            "6日",
            "7日",
            "8日",
            "9日",
            "10日",
            "11日",
            "12日",
            "13日",
            "14日",
            "15日",
            "16日",
            "17日",
            "18日",
            "19日",
            "20日",
            "21日",
            "22日",
            "23日",
            "24日",
            "25日",
            "26日",
            "27日",
            "28日",
            "29日",
            "30日"});
            this.cmBox_PayDay.Location = new System.Drawing.Point(230, 160);
            this.cmBox_PayDay.MaxDropDownItems = 12;
            this.cmBox_PayDay.Name = "cmBox_PayDay";
            this.cmBox_PayDay.Size = new System.Drawing.Size(90, 24);
            this.cmBox_PayDay.TabIndex = 6;
            // 
            // Btn_edit
            // 
            this.Btn_edit.Location = new System.Drawing.Point(174, 205);
            this.Btn_edit.Name = "Btn_edit";
            this.Btn_edit.Size = new System.Drawing.Size(90, 35);
            this.Btn_edit.TabIndex = 7;
            this.Btn_edit.Text = "追加";
            this.Btn_edit.UseVisualStyleBackColor = true;
            this.Btn_edit.Click += new System.EventHandler(this.Btn_edit_Click);
            // 
            // Btn_cancel
            // 
            this.Btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_cancel.Location = new System.Drawing.Point(270, 205);
            this.Btn_cancel.Name = "Btn_cancel";
            this.Btn_cancel.Size = new System.Drawing.Size(90, 35);
            this.Btn_cancel.TabIndex = 8;
            this.Btn_cancel.Text = "キャンセル";
            this.Btn_cancel.UseVisualStyleBackColor = true;
            this.Btn_cancel.Click += new System.EventHandler(this.Btn_cancel_Click);
            // 
            // TabEditForm
            // 
            this.AcceptButton = this.Btn_edit;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.Btn_cancel;
            this.ClientSize = new System.Drawing.Size(377, 252);
            this.Controls.Add(this.Btn_cancel);
            this.Controls.Add(this.Btn_edit);
            this.Controls.Add(this.cmBox_PayDay);
            this.Controls.Add(this.cmBox_PayMonth);
            this.Controls.Add(this.cmBox_CutoffDate);
            this.Controls.Add(this.texBox_Memo);
            this.Controls.Add(this.texBox_InitialBalance);
            this.Controls.Add(this.texBox_Name);
            this.Controls.Add(this.Lb5);
            this.Controls.Add(this.Lb4);
            this.Controls.Add(this.Lb3);
            this.Controls.Add(this.Lb2);
            this.Controls.Add(this.Lb1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "帳簿の追加";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label Lb1;
        private System.Windows.Forms.Label Lb2;
        private System.Windows.Forms.Label Lb3;
        private System.Windows.Forms.Label Lb4;
        private System.Windows.Forms.Label Lb5;
        private System.Windows.Forms.TextBox texBox_Name;
        private System.Windows.Forms.TextBox texBox_InitialBalance;
        private System.Windows.Forms.TextBox texBox_Memo;
        private System.Windows.Forms.ComboBox cmBox_CutoffDate;
        private System.Windows.Forms.ComboBox cmBox_PayMonth;
        private System.Windows.Forms.ComboBox cmBox_PayDay;
        private System.Windows.Forms.Button Btn_edit;
        private System.Windows.Forms.Button Btn_cancel;
    }
}
