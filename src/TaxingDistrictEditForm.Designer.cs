namespace ElnoZo
{
    partial class TaxingDistrictEditForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaxingDistrictEditForm));
            this.Lb1 = new System.Windows.Forms.Label();
            this.Lb2 = new System.Windows.Forms.Label();
            this.Lb3 = new System.Windows.Forms.Label();
            this.Lb4 = new System.Windows.Forms.Label();
            this.Lb5 = new System.Windows.Forms.Label();
            this.texBox_Name = new System.Windows.Forms.TextBox();
            this.texBox_KeyWord = new System.Windows.Forms.TextBox();
            this.texBox_Tax = new System.Windows.Forms.TextBox();
            this.cmBox_Rounding = new System.Windows.Forms.ComboBox();
            this.Btn_edit = new System.Windows.Forms.Button();
            this.Btn_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Lb1
            // 
            this.Lb1.AutoSize = true;
            this.Lb1.Location = new System.Drawing.Point(17, 23);
            this.Lb1.Name = "Lb1";
            this.Lb1.Text = TaxingDistrictCST.TD_NAME;
            // 
            // Lb2
            // 
            this.Lb2.AutoSize = true;
            this.Lb2.Location = new System.Drawing.Point(17, 58);
            this.Lb2.Name = "Lb2";
            this.Lb2.Text = TaxingDistrictCST.TD_KEYID;
            // 
            // Lb3
            // 
            this.Lb3.AutoSize = true;
            this.Lb3.Location = new System.Drawing.Point(17, 93);
            this.Lb3.Name = "Lb3";
            this.Lb3.Text = TaxingDistrictCST.TD_TAX;
            // 
            // Lb4
            // 
            this.Lb4.AutoSize = true;
            this.Lb4.Location = new System.Drawing.Point(216, 93);
            this.Lb4.Name = "Lb4";
            this.Lb4.Text = "%";
            // 
            // Lb5
            // 
            this.Lb5.AutoSize = true;
            this.Lb5.Location = new System.Drawing.Point(17, 128);
            this.Lb5.Name = "Lb5";
            this.Lb5.Text = TaxingDistrictCST.TD_ROUNDING_OFF;
            // 
            // texBox_Name
            // 
            this.texBox_Name.Location = new System.Drawing.Point(130, 20);
            this.texBox_Name.MaxLength = 20;
            this.texBox_Name.Name = "texBox_Name";
            this.texBox_Name.Size = new System.Drawing.Size(200, 23);
            this.texBox_Name.TabIndex = 1;
            // 
            // texBox_KeyWord
            // 
            this.texBox_KeyWord.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.texBox_KeyWord.Location = new System.Drawing.Point(130, 55);
            this.texBox_KeyWord.MaxLength = 20;
            this.texBox_KeyWord.Name = "texBox_KeyWord";
            this.texBox_KeyWord.Size = new System.Drawing.Size(200, 23);
            this.texBox_KeyWord.TabIndex = 2;
            // 
            // texBox_Tax
            // 
            this.texBox_Tax.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.texBox_Tax.Location = new System.Drawing.Point(130, 90);
            this.texBox_Tax.MaxLength = 5;
            this.texBox_Tax.Name = "texBox_Tax";
            this.texBox_Tax.Size = new System.Drawing.Size(80, 23);
            this.texBox_Tax.TabIndex = 3;
            this.texBox_Tax.Text = "0";
            this.texBox_Tax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmBox_Rounding
            // 
            this.cmBox_Rounding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBox_Rounding.Items.AddRange(new object[] {
            TaxingDistrictCST.TD_ROUND_DOWN,
            TaxingDistrictCST.TD_ROUND_UP,
            TaxingDistrictCST.TD_HALF_ADJUST});
            this.cmBox_Rounding.Location = new System.Drawing.Point(130, 125);
            this.cmBox_Rounding.Name = "cmBox_Rounding";
            this.cmBox_Rounding.Size = new System.Drawing.Size(120, 24);
            this.cmBox_Rounding.TabIndex = 4;
            // 
            // Btn_edit
            // 
            this.Btn_edit.Location = new System.Drawing.Point(144, 170);
            this.Btn_edit.Name = "Btn_edit";
            this.Btn_edit.Size = new System.Drawing.Size(90, 35);
            this.Btn_edit.TabIndex = 5;
            this.Btn_edit.Text = "追加";
            this.Btn_edit.UseVisualStyleBackColor = true;
            this.Btn_edit.Click += new System.EventHandler(this.Btn_edit_Click);
            // 
            // Btn_cancel
            // 
            this.Btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_cancel.Location = new System.Drawing.Point(240, 170);
            this.Btn_cancel.Name = "Btn_cancel";
            this.Btn_cancel.Size = new System.Drawing.Size(90, 35);
            this.Btn_cancel.TabIndex = 6;
            this.Btn_cancel.Text = "キャンセル";
            this.Btn_cancel.UseVisualStyleBackColor = true;
            this.Btn_cancel.Click += new System.EventHandler(this.Btn_cancel_Click);
            // 
            // TaxingDistrictEditForm
            // 
            this.AcceptButton = this.Btn_edit;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.Btn_cancel;
            this.ClientSize = new System.Drawing.Size(347, 217);
            this.Controls.Add(this.Btn_cancel);
            this.Controls.Add(this.Btn_edit);
            this.Controls.Add(this.cmBox_Rounding);
            this.Controls.Add(this.texBox_Tax);
            this.Controls.Add(this.texBox_KeyWord);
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
            this.Name = "TaxingDistrictEditForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "課税区分の追加";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label Lb1;
        private System.Windows.Forms.Label Lb2;
        private System.Windows.Forms.Label Lb3;
        private System.Windows.Forms.Label Lb4;
        private System.Windows.Forms.Label Lb5;
        private System.Windows.Forms.TextBox texBox_Name;
        private System.Windows.Forms.TextBox texBox_KeyWord;
        private System.Windows.Forms.TextBox texBox_Tax;
        private System.Windows.Forms.ComboBox cmBox_Rounding;
        private System.Windows.Forms.Button Btn_edit;
        private System.Windows.Forms.Button Btn_cancel;
    }
}
