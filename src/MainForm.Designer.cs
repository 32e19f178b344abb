namespace ElnoZo
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menu_File = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_New = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Close = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Data = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Input = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Change = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Search = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Tab = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_PettyCash = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Credit = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_CreditSales = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Payable = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_InitialBalance = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_AccountTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_TaxingDistrict = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_PrintTab = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_PrintAccountTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_PrintYear = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_PrintDebtCredit = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_PrintSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_Option = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_AutoOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_BalanceAllLine = new System.Windows.Forms.ToolStripMenuItem();
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.DGV = new System.Windows.Forms.DataGridView();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_File,
            this.menu_Data,
            this.menu_Tab,
            this.menu_Print,
            this.menu_Option});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(800, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // menu_File
            // 
            this.menu_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_New,
            this.menu_Open,
            this.menu_Save,
            this.menu_Close,
            this.menu_Exit});
            this.menu_File.Name = "menu_File";
            this.menu_File.Text = "ファイル(&F)";
            // 
            // menu_New
            // 
            this.menu_New.Name = "menu_New";
            this.menu_New.Text = "新規作成";
            this.menu_New.Click += new System.EventHandler(this.menu_New_Click);
            // 
            // menu_Open
            // 
            this.menu_Open.Name = "menu_Open";
            this.menu_Open.Text = "開く";
            this.menu_Open.Click += new System.EventHandler(this.menu_Open_Click);
            // 
            // menu_Save
            // 
            this.menu_Save.Name = "menu_Save";
            this.menu_Save.Text = "上書き保存";
            this.menu_Save.Click += new System.EventHandler(this.menu_Save_Click);
            // 
            // menu_Close
            // 
            this.menu_Close.Name = "menu_Close";
            this.menu_Close.Text = "閉じる";
            this.menu_Close.Click += new System.EventHandler(this.menu_Close_Click);
            // 
            // menu_Exit
            // 
            this.menu_Exit.Name = "menu_Exit";
            this.menu_Exit.Text = "終了";
            this.menu_Exit.Click += new System.EventHandler(this.menu_Exit_Click);
            // 
            // menu_Data
            // 
            this.menu_Data.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_Input,
            this.menu_Change,
            this.menu_Delete,
            this.menu_Search});
            this.menu_Data.Name = "menu_Data";
            this.menu_Data.Text = "データ(&D)";
            // 
            // menu_Input
            // 
            this.menu_Input.Name = "menu_Input";
            this.menu_Input.Text = "入力";
            this.menu_Input.Click += new System.EventHandler(this.menu_Input_Click);
            // 
            // menu_Change
            // 
            this.menu_Change.Name = "menu_Change";
            this.menu_Change.Text = "変更";
            this.menu_Change.Click += new System.EventHandler(this.menu_Change_Click);
            // 
            // menu_Delete
            // 
            this.menu_Delete.Name = "menu_Delete";
            this.menu_Delete.Text = "削除";
            this.menu_Delete.Click += new System.EventHandler(this.menu_Delete_Click);
            // 
            // menu_Search
            // 
            this.menu_Search.Name = "menu_Search";
            this.menu_Search.Text = "検索";
            this.menu_Search.Click += new System.EventHandler(this.menu_Search_Click);
            // 
            // menu_Tab
            // 
            this.menu_Tab.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_PettyCash,
            this.menu_Credit,
            this.menu_CreditSales,
            this.menu_Payable,
            this.menu_InitialBalance,
            this.menu_AccountTitle,
            this.menu_TaxingDistrict});
            this.menu_Tab.Name = "menu_Tab";
            this.menu_Tab.Text = "帳簿(&T)";
            // 
            // menu_PettyCash
            // 
            this.menu_PettyCash.Name = "menu_PettyCash";
            this.menu_PettyCash.Text = ControlCST.CR_PETTY_CASH;
            this.menu_PettyCash.Tag = "1";
            this.menu_PettyCash.Click += new System.EventHandler(this.menu_TabKind_Click);
            // 
            // menu_Credit
            // 
            this.menu_Credit.Name = "menu_Credit";
            this.menu_Credit.Text = ControlCST.CR_CREDIT;
            this.menu_Credit.Tag = "2";
            this.menu_Credit.Click += new System.EventHandler(this.menu_TabKind_Click);
            // 
            // menu_CreditSales
            // 
            this.menu_CreditSales.Name = "menu_CreditSales";
            this.menu_CreditSales.Text = ControlCST.CR_CREDIT_SALES;
            this.menu_CreditSales.Tag = "3";
            this.menu_CreditSales.Click += new System.EventHandler(this.menu_TabKind_Click);
            // 
            // menu_Payable
            // 
            this.menu_Payable.Name = "menu_Payable";
            this.menu_Payable.Text = ControlCST.CR_PAYABLE;
            this.menu_Payable.Tag = "4";
            this.menu_Payable.Click += new System.EventHandler(this.menu_TabKind_Click);
            // 
            // menu_InitialBalance
            // 
            this.menu_InitialBalance.Name = "menu_InitialBalance";
            this.menu_InitialBalance.Text = "期首残高変更";
            this.menu_InitialBalance.Click += new System.EventHandler(this.menu_InitialBalance_Click);
            // 
            // menu_AccountTitle
            // 
            this.menu_AccountTitle.Name = "menu_AccountTitle";
            this.menu_AccountTitle.Text = "科目設定";
            this.menu_AccountTitle.Click += new System.EventHandler(this.menu_AccountTitle_Click);
            // 
            // menu_TaxingDistrict
            // 
            this.menu_TaxingDistrict.Name = "menu_TaxingDistrict";
            this.menu_TaxingDistrict.Text = "課税区分設定";
            this.menu_TaxingDistrict.Click += new System.EventHandler(this.menu_TaxingDistrict_Click);
            // 
            // menu_Print
            // 
            this.menu_Print.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_PrintTab,
            this.menu_PrintAccountTitle,
            this.menu_PrintYear,
            this.menu_PrintDebtCredit,
            this.menu_PrintSearch});
            this.menu_Print.Name = "menu_Print";
            this.menu_Print.Text = "印刷(&P)";
            // 
            // menu_PrintTab
            // 
            this.menu_PrintTab.Name = "menu_PrintTab";
            this.menu_PrintTab.Text = "出納帳";
            this.menu_PrintTab.Tag = "0";
            this.menu_PrintTab.Click += new System.EventHandler(this.menu_PrintKind_Click);
            // 
            // menu_PrintAccountTitle
            // 
            this.menu_PrintAccountTitle.Name = "menu_PrintAccountTitle";
            this.menu_PrintAccountTitle.Text = "科目別出納帳";
            this.menu_PrintAccountTitle.Tag = "1";
            this.menu_PrintAccountTitle.Click += new System.EventHandler(this.menu_PrintKind_Click);
            // 
            // menu_PrintYear
            // 
            this.menu_PrintYear.Name = "menu_PrintYear";
            this.menu_PrintYear.Text = "年間科目集計";
            this.menu_PrintYear.Tag = "2";
            this.menu_PrintYear.Click += new System.EventHandler(this.menu_PrintKind_Click);
            // 
            // menu_PrintDebtCredit
            // 
            this.menu_PrintDebtCredit.Name = "menu_PrintDebtCredit";
            this.menu_PrintDebtCredit.Text = "債権債務一覧";
            this.menu_PrintDebtCredit.Tag = "3";
            this.menu_PrintDebtCredit.Click += new System.EventHandler(this.menu_PrintKind_Click);
            // 
            // menu_PrintSearch
            // 
            this.menu_PrintSearch.Name = "menu_PrintSearch";
            this.menu_PrintSearch.Text = "検索結果";
            this.menu_PrintSearch.Tag = "4";
            this.menu_PrintSearch.Click += new System.EventHandler(this.menu_PrintKind_Click);
            // 
            // menu_Option
            // 
            this.menu_Option.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_AutoOpen,
            this.menu_BalanceAllLine});
            this.menu_Option.Name = "menu_Option";
            this.menu_Option.Text = "オプション(&O)";
            // 
            // menu_AutoOpen
            // 
            this.menu_AutoOpen.Name = "menu_AutoOpen";
            this.menu_AutoOpen.Text = "起動時にファイルを開く";
            this.menu_AutoOpen.CheckOnClick = true;
            this.menu_AutoOpen.Click += new System.EventHandler(this.menu_AutoOpen_Click);
            // 
            // menu_BalanceAllLine
            // 
            this.menu_BalanceAllLine.Name = "menu_BalanceAllLine";
            this.menu_BalanceAllLine.Text = "残高を全行に表示";
            this.menu_BalanceAllLine.CheckOnClick = true;
            this.menu_BalanceAllLine.Click += new System.EventHandler(this.menu_BalanceAllLine_Click);
            // 
            // tabCtrl
            // 
            this.tabCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabCtrl.Location = new System.Drawing.Point(0, 24);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.Size = new System.Drawing.Size(800, 24);
            this.tabCtrl.TabIndex = 1;
            this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_SelectedIndexChanged);
            this.tabCtrl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabCtrl_SelectedIndexChanged);
            // 
            // DGV
            // 
            this.DGV.AllowUserToAddRows = false;
            this.DGV.AllowUserToDeleteRows = false;
            this.DGV.AllowUserToResizeRows = false;
            this.DGV.BackgroundColor = System.Drawing.Color.White;
            this.DGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DGV.Location = new System.Drawing.Point(0, 48);
            this.DGV.MultiSelect = false;
            this.DGV.Name = "DGV";
            this.DGV.ReadOnly = true;
            this.DGV.RowHeadersVisible = false;
            this.DGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV.Size = new System.Drawing.Size(800, 528);
            this.DGV.TabIndex = 2;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "現金出納帳3ファイル（*.gsv3）|*.gsv3";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 576);
            this.Controls.Add(this.DGV);
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "現金出納帳";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem menu_File;
        private System.Windows.Forms.ToolStripMenuItem menu_New;
        private System.Windows.Forms.ToolStripMenuItem menu_Open;
        private System.Windows.Forms.ToolStripMenuItem menu_Save;
        private System.Windows.Forms.ToolStripMenuItem menu_Close;
        private System.Windows.Forms.ToolStripMenuItem menu_Exit;
        private System.Windows.Forms.ToolStripMenuItem menu_Data;
        private System.Windows.Forms.ToolStripMenuItem menu_Input;
        private System.Windows.Forms.ToolStripMenuItem menu_Change;
        private System.Windows.Forms.ToolStripMenuItem menu_Delete;
        private System.Windows.Forms.ToolStripMenuItem menu_Search;
        private System.Windows.Forms.ToolStripMenuItem menu_Tab;
        private System.Windows.Forms.ToolStripMenuItem menu_PettyCash;
        private System.Windows.Forms.ToolStripMenuItem menu_Credit;
        private System.Windows.Forms.ToolStripMenuItem menu_CreditSales;
        private System.Windows.Forms.ToolStripMenuItem menu_Payable;
        private System.Windows.Forms.ToolStripMenuItem menu_InitialBalance;
        private System.Windows.Forms.ToolStripMenuItem menu_AccountTitle;
        private System.Windows.Forms.ToolStripMenuItem menu_TaxingDistrict;
        private System.Windows.Forms.ToolStripMenuItem menu_Print;
        private System.Windows.Forms.ToolStripMenuItem menu_PrintTab;
        private System.Windows.Forms.ToolStripMenuItem menu_PrintAccountTitle;
        private System.Windows.Forms.ToolStripMenuItem menu_PrintYear;
        private System.Windows.Forms.ToolStripMenuItem menu_PrintDebtCredit;
        private System.Windows.Forms.ToolStripMenuItem menu_PrintSearch;
        private System.Windows.Forms.ToolStripMenuItem menu_Option;
        private System.Windows.Forms.ToolStripMenuItem menu_AutoOpen;
        private System.Windows.Forms.ToolStripMenuItem menu_BalanceAllLine;
        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.DataGridView DGV;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
