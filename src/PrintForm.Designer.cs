namespace ElnoZo
{
    partial class PrintForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintForm));
            this.flowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.gpBox_Tab = new System.Windows.Forms.GroupBox();
            this.label_TabKind = new System.Windows.Forms.Label();
            this.cmBox_TabKind = new System.Windows.Forms.ComboBox();
            this.label_TabName = new System.Windows.Forms.Label();
            this.cmBox_TabName = new System.Windows.Forms.ComboBox();
            this.gpBox_AccountTitle = new System.Windows.Forms.GroupBox();
            this.cmBox_AccountTitle = new System.Windows.Forms.ComboBox();
            this.gpBox_Month = new System.Windows.Forms.GroupBox();
            this.cmBox_StartMonth = new System.Windows.Forms.ComboBox();
            this.label_Month = new System.Windows.Forms.Label();
            this.cmBox_EndMonth = new System.Windows.Forms.ComboBox();
            this.gpBox_Side = new System.Windows.Forms.GroupBox();
            this.radioBtn_Debtor = new System.Windows.Forms.RadioButton();
            this.radioBtn_Creditor = new System.Windows.Forms.RadioButton();
            this.radioBtn_Both = new System.Windows.Forms.RadioButton();
            this.gpBox_Paper = new System.Windows.Forms.GroupBox();
            this.cmBox_Paper = new System.Windows.Forms.ComboBox();
            this.label_FontSize = new System.Windows.Forms.Label();
            this.cmBox_FontSize = new System.Windows.Forms.ComboBox();
            this.gpBox_Page = new System.Windows.Forms.GroupBox();
            this.radioBtn_PageAll = new System.Windows.Forms.RadioButton();
            this.radioBtn_PageOdd = new System.Windows.Forms.RadioButton();
            this.radioBtn_PageEven = new System.Windows.Forms.RadioButton();
            this.chkBox_PrintPageNumber = new System.Windows.Forms.CheckBox();
            this.gpBox_Form = new System.Windows.Forms.GroupBox();
            this.radioBtn_NoHole = new System.Windows.Forms.RadioButton();
            this.radioBtn_LeftHole = new System.Windows.Forms.RadioButton();
            this.chkBox_NoTitle = new System.Windows.Forms.CheckBox();
            this.gpBox_Adjust = new System.Windows.Forms.GroupBox();
            this.label_X = new System.Windows.Forms.Label();
            this.Btn_XMinus = new System.Windows.Forms.Button();
            this.label_AdjustX = new System.Windows.Forms.Label();
            this.Btn_XPlus = new System.Windows.Forms.Button();
            this.label_Y = new System.Windows.Forms.Label();
            this.Btn_YMinus = new System.Windows.Forms.Button();
            this.label_AdjustY = new System.Windows.Forms.Label();
            this.Btn_YPlus = new System.Windows.Forms.Button();
            this.panel_Button = new System.Windows.Forms.Panel();
            this.Btn_print = new System.Windows.Forms.Button();
            this.Btn_preview = new System.Windows.Forms.Button();
            this.Btn_close = new System.Windows.Forms.Button();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.flowPanel.SuspendLayout();
            this.gpBox_Tab.SuspendLayout();
            this.gpBox_AccountTitle.SuspendLayout();
            this.gpBox_Month.SuspendLayout();
            this.gpBox_Side.SuspendLayout();
            this.gpBox_Paper.SuspendLayout();
            this.gpBox_Page.SuspendLayout();
            this.gpBox_Form.SuspendLayout();
            this.gpBox_Adjust.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowPanel
            // 
            this.flowPanel.AutoSize = true;
            this.flowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowPanel.Name = "flowPanel";
            this.flowPanel.Padding = new System.Windows.Forms.Padding(6);
            this.flowPanel.WrapContents = false;
            this.flowPanel.Controls.Add(this.gpBox_Tab);
            this.gpBox_Tab.Controls.Add(this.label_TabKind);
            this.gpBox_Tab.Controls.Add(this.cmBox_TabKind);
            this.gpBox_Tab.Controls.Add(this.label_TabName);
            this.gpBox_Tab.Controls.Add(this.cmBox_TabName);
            this.flowPanel.Controls.Add(this.gpBox_AccountTitle);
            this.gpBox_AccountTitle.Controls.Add(this.cmBox_AccountTitle);
            this.flowPanel.Controls.Add(this.gpBox_Month);
            this.gpBox_Month.Controls.Add(this.cmBox_StartMonth);
            this.gpBox_Month.Controls.Add(this.label_Month);
            this.gpBox_Month.Controls.Add(this.cmBox_EndMonth);
            this.flowPanel.Controls.Add(this.gpBox_Side);
            this.gpBox_Side.Controls.Add(this.radioBtn_Debtor);
            this.gpBox_Side.Controls.Add(this.radioBtn_Creditor);
            this.gpBox_Side.Controls.Add(this.radioBtn_Both);
            this.flowPanel.Controls.Add(this.gpBox_Paper);
            this.gpBox_Paper.Controls.Add(this.cmBox_Paper);
            this.gpBox_Paper.Controls.Add(this.label_FontSize);
            this.gpBox_Paper.Controls.Add(this.cmBox_FontSize);
            this.flowPanel.Controls.Add(this.gpBox_Page);
            this.gpBox_Page.Controls.Add(this.radioBtn_PageAll);
            this.gpBox_Page.Controls.Add(this.radioBtn_PageOdd);
            this.gpBox_Page.Controls.Add(this.radioBtn_PageEven);
            this.gpBox_Page.Controls.Add(this.chkBox_PrintPageNumber);
            this.flowPanel.Controls.Add(this.gpBox_Form);
            this.gpBox_Form.Controls.Add(this.radioBtn_NoHole);
            this.gpBox_Form.Controls.Add(this.radioBtn_LeftHole);
            this.gpBox_Form.Controls.Add(this.chkBox_NoTitle);
            this.flowPanel.Controls.Add(this.gpBox_Adjust);
            this.gpBox_Adjust.Controls.Add(this.label_X);
            this.gpBox_Adjust.Controls.Add(this.Btn_XMinus);
            this.gpBox_Adjust.Controls.Add(this.label_AdjustX);
            this.gpBox_Adjust.Controls.Add(this.Btn_XPlus);
            this.gpBox_Adjust.Controls.Add(this.label_Y);
            this.gpBox_Adjust.Controls.Add(this.Btn_YMinus);
            this.gpBox_Adjust.Controls.Add(this.label_AdjustY);
            this.gpBox_Adjust.Controls.Add(this.Btn_YPlus);
            this.flowPanel.Controls.Add(this.panel_Button);
            this.panel_Button.Controls.Add(this.Btn_print);
            this.panel_Button.Controls.Add(this.Btn_preview);
            this.panel_Button.Controls.Add(this.Btn_close);
            // 
            // gpBox_Tab
            // 
            this.gpBox_Tab.Size = new System.Drawing.Size(370, 90);
            this.gpBox_Tab.Text = "帳簿";
            this.gpBox_Tab.TabStop = false;
            this.gpBox_Tab.Name = "gpBox_Tab";
            // 
            // label_TabKind
            // 
            this.label_TabKind.AutoSize = true;
            this.label_TabKind.Location = new System.Drawing.Point(15, 25);
            this.label_TabKind.Text = "種類";
            this.label_TabKind.Name = "label_TabKind";
            // 
            // cmBox_TabKind
            // 
            this.cmBox_TabKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBox_TabKind.Location = new System.Drawing.Point(100, 22);
            this.cmBox_TabKind.Size = new System.Drawing.Size(250, 24);
            this.cmBox_TabKind.SelectedIndexChanged += new System.EventHandler(this.cmBox_TabKind_SelectedIndexChanged);
            this.cmBox_TabKind.Name = "cmBox_TabKind";
            // 
            // label_TabName
            // 
            this.label_TabName.AutoSize = true;
            this.label_TabName.Location = new System.Drawing.Point(15, 57);
            this.label_TabName.Text = "帳簿名";
            this.label_TabName.Name = "label_TabName";
            // 
            // cmBox_TabName
            // 
            this.cmBox_TabName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBox_TabName.Location = new System.Drawing.Point(100, 54);
            this.cmBox_TabName.Size = new System.Drawing.Size(250, 24);
            this.cmBox_TabName.Name = "cmBox_TabName";
            // 
            // gpBox_AccountTitle
            // 
            this.gpBox_AccountTitle.Size = new System.Drawing.Size(370, 60);
            this.gpBox_AccountTitle.Text = "科目";
            this.gpBox_AccountTitle.TabStop = false;
            this.gpBox_AccountTitle.Name = "gpBox_AccountTitle";
            // 
            // cmBox_AccountTitle
            // 
            this.cmBox_AccountTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBox_AccountTitle.Location = new System.Drawing.Point(15, 22);
            this.cmBox_AccountTitle.Size = new System.Drawing.Size(335, 24);
            this.cmBox_AccountTitle.MaxDropDownItems = 20;
            this.cmBox_AccountTitle.Name = "cmBox_AccountTitle";
            // 
            // gpBox_Month
            // 
            this.gpBox_Month.Size = new System.Drawing.Size(370, 60);
            this.gpBox_Month.Text = "期間";
            this.gpBox_Month.TabStop = false;
            this.gpBox_Month.Name = "gpBox_Month";
            // 
            // cmBox_StartMonth
            // 
            this.cmBox_StartMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBox_StartMonth.Location = new System.Drawing.Point(15, 22);
            this.cmBox_StartMonth.Size = new System.Drawing.Size(100, 24);
            this.cmBox_StartMonth.MaxDropDownItems = 12;
            this.cmBox_StartMonth.Name = "cmBox_StartMonth";
            // 
            // label_Month
            // 
            this.label_Month.AutoSize = true;
            this.label_Month.Location = new System.Drawing.Point(125, 25);
            this.label_Month.Text = "～";
            this.label_Month.Name = "label_Month";
            // 
            // cmBox_EndMonth
            // 
            this.cmBox_EndMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBox_EndMonth.Location = new System.Drawing.Point(155, 22);
            this.cmBox_EndMonth.Size = new System.Drawing.Size(100, 24);
            this.cmBox_EndMonth.MaxDropDownItems = 12;
            this.cmBox_EndMonth.Name = "cmBox_EndMonth";
            // 
            // gpBox_Side
            // 
            this.gpBox_Side.Size = new System.Drawing.Size(370, 60);
            this.gpBox_Side.Text = "集計";
            this.gpBox_Side.TabStop = false;
            this.gpBox_Side.Name = "gpBox_Side";
            // 
            // radioBtn_Debtor
            // 
            this.radioBtn_Debtor.AutoSize = true;
            this.radioBtn_Debtor.Location = new System.Drawing.Point(15, 25);
            this.radioBtn_Debtor.Text = "借方項目";
            this.radioBtn_Debtor.Name = "radioBtn_Debtor";
            // 
            // radioBtn_Creditor
            // 
            this.radioBtn_Creditor.AutoSize = true;
            this.radioBtn_Creditor.Location = new System.Drawing.Point(125, 25);
            this.radioBtn_Creditor.Text = "貸方項目";
            this.radioBtn_Creditor.Name = "radioBtn_Creditor";
            // 
            // radioBtn_Both
            // 
            this.radioBtn_Both.AutoSize = true;
            this.radioBtn_Both.Location = new System.Drawing.Point(235, 25);
            this.radioBtn_Both.Text = "両方";
            this.radioBtn_Both.Checked = true;
            this.radioBtn_Both.Name = "radioBtn_Both";
            // 
            // gpBox_Paper
            // 
            this.gpBox_Paper.Size = new System.Drawing.Size(370, 60);
            this.gpBox_Paper.Text = "用紙";
            this.gpBox_Paper.TabStop = false;
            this.gpBox_Paper.Name = "gpBox_Paper";
            // 
            // cmBox_Paper
            // 
            this.cmBox_Paper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBox_Paper.Location = new System.Drawing.Point(15, 22);
            this.cmBox_Paper.Size = new System.Drawing.Size(150, 24);
            this.cmBox_Paper.Name = "cmBox_Paper";
            // 
            // label_FontSize
            // 
            this.label_FontSize.AutoSize = true;
            this.label_FontSize.Location = new System.Drawing.Point(185, 25);
            this.label_FontSize.Text = "文字";
            this.label_FontSize.Name = "label_FontSize";
            // 
            // cmBox_FontSize
            // 
            this.cmBox_FontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmBox_FontSize.Location = new System.Drawing.Point(235, 22);
            this.cmBox_FontSize.Size = new System.Drawing.Size(115, 24);
            this.cmBox_FontSize.Items.AddRange(new object[] {
            "大",
            "中",
            "小"});
            this.cmBox_FontSize.Name = "cmBox_FontSize";
            // 
            // gpBox_Page
            // 
            this.gpBox_Page.Size = new System.Drawing.Size(370, 85);
            this.gpBox_Page.Text = "印刷ページ";
            this.gpBox_Page.TabStop = false;
            this.gpBox_Page.Name = "gpBox_Page";
            // 
            // radioBtn_PageAll
            // 
            this.radioBtn_PageAll.AutoSize = true;
            this.radioBtn_PageAll.Location = new System.Drawing.Point(15, 25);
            this.radioBtn_PageAll.Text = "全ページ";
            this.radioBtn_PageAll.Checked = true;
            this.radioBtn_PageAll.Name = "radioBtn_PageAll";
            // 
            // radioBtn_PageOdd
            // 
            this.radioBtn_PageOdd.AutoSize = true;
            this.radioBtn_PageOdd.Location = new System.Drawing.Point(125, 25);
            this.radioBtn_PageOdd.Text = "奇数ページ";
            this.radioBtn_PageOdd.Name = "radioBtn_PageOdd";
            // 
            // radioBtn_PageEven
            // 
            this.radioBtn_PageEven.AutoSize = true;
            this.radioBtn_PageEven.Location = new System.Drawing.Point(235, 25);
            this.radioBtn_PageEven.Text = "偶数ページ";
            this.radioBtn_PageEven.Name = "radioBtn_PageEven";
            // 
            // chkBox_PrintPageNumber
            // 
            this.chkBox_PrintPageNumber.AutoSize = true;
            this.chkBox_PrintPageNumber.Location = new System.Drawing.Point(15, 55);
            this.chkBox_PrintPageNumber.Text = "ページ番号を印刷する";
            this.chkBox_PrintPageNumber.Name = "chkBox_PrintPageNumber";
            // 
            // gpBox_Form
            // 
            this.gpBox_Form.Size = new System.Drawing.Size(370, 85);
            this.gpBox_Form.Text = "専用用紙";
            this.gpBox_Form.TabStop = false;
            this.gpBox_Form.Name = "gpBox_Form";
            // 
            // radioBtn_NoHole
            // 
            this.radioBtn_NoHole.AutoSize = true;
            this.radioBtn_NoHole.Location = new System.Drawing.Point(15, 25);
            this.radioBtn_NoHole.Text = "穴なし";
            this.radioBtn_NoHole.Checked = true;
            this.radioBtn_NoHole.Name = "radioBtn_NoHole";
            // 
            // radioBtn_LeftHole
            // 
            this.radioBtn_LeftHole.AutoSize = true;
            this.radioBtn_LeftHole.Location = new System.Drawing.Point(125, 25);
            this.radioBtn_LeftHole.Text = "左穴あけ";
            this.radioBtn_LeftHole.Name = "radioBtn_LeftHole";
            // 
            // chkBox_NoTitle
            // 
            this.chkBox_NoTitle.AutoSize = true;
            this.chkBox_NoTitle.Location = new System.Drawing.Point(15, 55);
            this.chkBox_NoTitle.Text = "表題を印刷しない";
            this.chkBox_NoTitle.Name = "chkBox_NoTitle";
            // 
            // gpBox_Adjust
            // 
            this.gpBox_Adjust.Size = new System.Drawing.Size(370, 60);
            this.gpBox_Adjust.Text = "印刷位置の調整（mm）";
            this.gpBox_Adjust.TabStop = false;
            this.gpBox_Adjust.Name = "gpBox_Adjust";
            // 
            // label_X
            // 
            this.label_X.AutoSize = true;
            this.label_X.Location = new System.Drawing.Point(15, 27);
            this.label_X.Text = "横";
            this.label_X.Name = "label_X";
            // 
            // Btn_XMinus
            // 
            this.Btn_XMinus.Location = new System.Drawing.Point(40, 20);
            this.Btn_XMinus.Size = new System.Drawing.Size(30, 30);
            this.Btn_XMinus.Text = "－";
            this.Btn_XMinus.UseVisualStyleBackColor = true;
            this.Btn_XMinus.Click += new System.EventHandler(this.Btn_Adjust_Click);
            this.Btn_XMinus.Name = "Btn_XMinus";
            // 
            // label_AdjustX
            // 
            this.label_AdjustX.Location = new System.Drawing.Point(72, 25);
            this.label_AdjustX.Size = new System.Drawing.Size(40, 22);
            this.label_AdjustX.Text = "0";
            this.label_AdjustX.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label_AdjustX.Name = "label_AdjustX";
            // 
            // Btn_XPlus
            // 
            this.Btn_XPlus.Location = new System.Drawing.Point(114, 20);
            this.Btn_XPlus.Size = new System.Drawing.Size(30, 30);
            this.Btn_XPlus.Text = "＋";
            this.Btn_XPlus.UseVisualStyleBackColor = true;
            this.Btn_XPlus.Click += new System.EventHandler(this.Btn_Adjust_Click);
            this.Btn_XPlus.Name = "Btn_XPlus";
            // 
            // label_Y
            // 
            this.label_Y.AutoSize = true;
            this.label_Y.Location = new System.Drawing.Point(195, 27);
            this.label_Y.Text = "縦";
            this.label_Y.Name = "label_Y";
            // 
            // Btn_YMinus
            // 
            this.Btn_YMinus.Location = new System.Drawing.Point(220, 20);
            this.Btn_YMinus.Size = new System.Drawing.Size(30, 30);
            this.Btn_YMinus.Text = "－";
            this.Btn_YMinus.UseVisualStyleBackColor = true;
            this.Btn_YMinus.Click += new System.EventHandler(this.Btn_Adjust_Click);
            this.Btn_YMinus.Name = "Btn_YMinus";
            // 
            // label_AdjustY
            // 
            this.label_AdjustY.Location = new System.Drawing.Point(252, 25);
            this.label_AdjustY.Size = new System.Drawing.Size(40, 22);
            this.label_AdjustY.Text = "0";
            this.label_AdjustY.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label_AdjustY.Name = "label_AdjustY";
            // 
            // Btn_YPlus
            // 
            this.Btn_YPlus.Location = new System.Drawing.Point(294, 20);
            this.Btn_YPlus.Size = new System.Drawing.Size(30, 30);
            this.Btn_YPlus.Text = "＋";
            this.Btn_YPlus.UseVisualStyleBackColor = true;
            this.Btn_YPlus.Click += new System.EventHandler(this.Btn_Adjust_Click);
            this.Btn_YPlus.Name = "Btn_YPlus";
            // 
            // panel_Button
            // 
            this.panel_Button.Size = new System.Drawing.Size(370, 40);
            this.panel_Button.Name = "panel_Button";
            // 
            // Btn_print
            // 
            this.Btn_print.Location = new System.Drawing.Point(0, 5);
            this.Btn_print.Size = new System.Drawing.Size(110, 30);
            this.Btn_print.Text = "印刷";
            this.Btn_print.UseVisualStyleBackColor = true;
            this.Btn_print.Click += new System.EventHandler(this.Btn_print_Click);
            this.Btn_print.Name = "Btn_print";
            // 
            // Btn_preview
            // 
            this.Btn_preview.Location = new System.Drawing.Point(130, 5);
            this.Btn_preview.Size = new System.Drawing.Size(110, 30);
            this.Btn_preview.Text = "プレビュー";
            this.Btn_preview.UseVisualStyleBackColor = true;
            this.Btn_preview.Click += new System.EventHandler(this.Btn_preview_Click);
            this.Btn_preview.Name = "Btn_preview";
            // 
            // Btn_close
            // 
            this.Btn_close.Location = new System.Drawing.Point(260, 5);
            this.Btn_close.Size = new System.Drawing.Size(110, 30);
            this.Btn_close.Text = "閉じる";
            this.Btn_close.UseVisualStyleBackColor = true;
            this.Btn_close.Click += new System.EventHandler(this.Btn_close_Click);
            this.Btn_close.Name = "Btn_close";
            // 
            // printDocument
            // 
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // PrintForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(392, 620);
            this.Controls.Add(this.flowPanel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "印刷";
            this.gpBox_Tab.ResumeLayout(false);
            this.gpBox_Tab.PerformLayout();
            this.gpBox_AccountTitle.ResumeLayout(false);
            this.gpBox_AccountTitle.PerformLayout();
            this.gpBox_Month.ResumeLayout(false);
            this.gpBox_Month.PerformLayout();
            this.gpBox_Side.ResumeLayout(false);
            this.gpBox_Side.PerformLayout();
            this.gpBox_Paper.ResumeLayout(false);
            this.gpBox_Paper.PerformLayout();
            this.gpBox_Page.ResumeLayout(false);
            this.gpBox_Page.PerformLayout();
            this.gpBox_Form.ResumeLayout(false);
            this.gpBox_Form.PerformLayout();
            this.gpBox_Adjust.ResumeLayout(false);
            this.gpBox_Adjust.PerformLayout();
            this.flowPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flowPanel;
        private System.Windows.Forms.GroupBox gpBox_Tab;
        private System.Windows.Forms.Label label_TabKind;
        private System.Windows.Forms.ComboBox cmBox_TabKind;
        private System.Windows.Forms.Label label_TabName;
        private System.Windows.Forms.ComboBox cmBox_TabName;
        private System.Windows.Forms.GroupBox gpBox_AccountTitle;
        private System.Windows.Forms.ComboBox cmBox_AccountTitle;
        private System.Windows.Forms.GroupBox gpBox_Month;
        private System.Windows.Forms.ComboBox cmBox_StartMonth;
        private System.Windows.Forms.Label label_Month;
        private System.Windows.Forms.ComboBox cmBox_EndMonth;
        private System.Windows.Forms.GroupBox gpBox_Side;
        private System.Windows.Forms.RadioButton radioBtn_Debtor;
        private System.Windows.Forms.RadioButton radioBtn_Creditor;
        private System.Windows.Forms.RadioButton radioBtn_Both;
        private System.Windows.Forms.GroupBox gpBox_Paper;
        private System.Windows.Forms.ComboBox cmBox_Paper;
        private System.Windows.Forms.Label label_FontSize;
        private System.Windows.Forms.GroupBox gpBox_Page;
        private System.Windows.Forms.RadioButton radioBtn_PageAll;
        private System.Windows.Forms.GroupBox gpBox_Form;
        private System.Windows.Forms.RadioButton radioBtn_NoHole;
        private System.Windows.Forms.RadioButton radioBtn_LeftHole;
        private System.Windows.Forms.CheckBox chkBox_NoTitle;
        private System.Windows.Forms.GroupBox gpBox_Adjust;
        private System.Windows.Forms.Label label_X;
        private System.Windows.Forms.Button Btn_XMinus;
        private System.Windows.Forms.Button Btn_XPlus;
        private System.Windows.Forms.Label label_Y;
        private System.Windows.Forms.Button Btn_YMinus;
        private System.Windows.Forms.Button Btn_YPlus;
        private System.Windows.Forms.Panel panel_Button;
        private System.Windows.Forms.Button Btn_print;
        private System.Windows.Forms.Button Btn_preview;
        private System.Windows.Forms.Button Btn_close;
    }
}
