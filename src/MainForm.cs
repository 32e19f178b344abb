/*
 * MainForm is the main window of a cash-book program. It holds the dataset manager for the open
 * ledger file, the option manager, and the path of the open file. Startup builds the grid columns,
 * loads the options and column widths, draws the screen and may reopen the last file. Nearly every
 * menu handler ends by calling DISP, which rebuilds the book tabs and the selected book's
 * transaction list from the dataset. DISP_SEARCH shows search results until DISP runs again.
 * Closing the window asks whether to save, then writes the options file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CompLib;

namespace ElnoZo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// All forms opened from here get this manager's sub-managers (tab, transactionData,
        /// accountTitle, taxingDistrict, companyData), so their changes show up when DISP runs
        /// afterwards.
        /// </summary>
        internal ElnoZoDatasetMgr dataset = new ElnoZoDatasetMgr();
        internal OptionDataMgr optionDataMgr = new OptionDataMgr();
        /// <summary>
        /// An empty string is the only sign that no file is open. DISP disables the menus because
        /// of it, and confirmSave skips its question.
        /// </summary>
        internal string filePath = "";                  //開いているファイルのパス（開いていない時は空）
        /// <summary>
        /// Null disables the search-print menu. New, open and close reset it to null, so results
        /// never outlive the file they came from.
        /// </summary>
        private List<TransactionData> searchData;       //最後の検索結果（印刷用）
        private string searchStr = "";                  //最後の検索条件の説明（印刷用）
        /// <summary>
        /// Clearing and adding TabPages fires SelectedIndexChanged. This flag stops
        /// tabCtrl_SelectedIndexChanged from calling DISP again while DISP is still rebuilding the
        /// tabs.
        /// </summary>
        private bool dispTab = false;                   //帳簿タブの作り直し中

        /// <summary>
        /// 一覧の列（この順で表示する）
        /// </summary>
        private static readonly string[] COLUMNS = { TabCST.RN_DATE_INPUT, TabCST.RN_MONTH, TabCST.RN_DAY, TabCST.RN_TAB_KIND, TabCST.RN_TAB_NAME, TabCST.RN_ACCOUNT_TITLE, TabCST.RN_MEMO, TabCST.RN_FREE_MEMO, TabCST.RN_TAXING_DISTRICT, TabCST.RN_DEBTOR, TabCST.RN_CREDITOR, TabCST.RN_BALANCE, TabCST.RN_ID, TabCST.RN_ID_TAB };

        /// <summary>
        /// 帳簿の種類ごとの金額欄の名称（借方, 貸方）
        /// </summary>
        private static readonly string[,] AMOUNT_NAME = {
            { TabCST.RN_PAYMENT_IN, TabCST.RN_PAYMENT_OUT },
            { TabCST.RN_PAYMENT_IN, TabCST.RN_PAYMENT_OUT },
            { TabCST.RN_DEPOSITING, TabCST.RN_HIDE },
            { TabCST.RN_SALES, TabCST.RN_PAYMENT_IN },
            { TabCST.RN_STOCKING, TabCST.RN_PAY } };

        //オプションファイルのパス
        private static string optionPath
        {
            // The path is the user's roaming ApplicationData folder plus a relative constant.
            // writeOption creates the folder part before it writes.
            get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + TabCST.OPTION_FILE_PATH; }
        }

        public MainForm()
        {
            InitializeComponent();

            string errMsg, logMsg;
            // Must run before DISP, because DISP reads dataset.tab.count and setColumns reads
            // companyData.
            dataset.init(out errMsg, out logMsg);
            // The columns must exist before widths are applied by name below and before DISP sets
            // their visibility and headers.
            NewDataSet();

            //オプションの読み込み
            if (File.Exists(optionPath))
            {
                using (BinaryReader readFile = new BinaryReader(new FileStream(optionPath, FileMode.Open, FileAccess.Read)))
                {
                    // The leading value is the version that writeOption writes first. Reading and
                    // discarding it leaves the reader at the start of the option data.
                    readFile.ReadUInt32();      //オプションファイルバージョン
                    optionDataMgr.read(out errMsg, out logMsg, readFile);
                }
            }
            menu_AutoOpen.Checked = optionDataMgr.autoOpenFile;
            menu_BalanceAllLine.Checked = optionDataMgr.dspBalanceAllLine;
            // The widths follow COLUMNS order but stop at twelve entries, so the two hidden ID
            // columns never get a saved width.
            int[] widths = { optionDataMgr.colWidthDateInput, optionDataMgr.colWidthMonth, optionDataMgr.colWidthDay, optionDataMgr.colWidthTabKind, optionDataMgr.colWidthTabName, optionDataMgr.colWidthAccountTitle, optionDataMgr.colWidthMemo, optionDataMgr.colWidthFreeMemo, optionDataMgr.colWidthTaxingDistrict, optionDataMgr.colWidthDebtor, optionDataMgr.colWidthCreditor, optionDataMgr.colWidthBalance };
            for (int i = 0; i < widths.Length; i++)
            {
                // A stored width of zero or less keeps the default set in NewDataSet.
                if (widths[i] > 0) DGV.Columns[COLUMNS[i]].Width = widths[i];
            }

            // No file is open yet, so this disables the file-dependent menus and leaves an empty
            // grid.
            DISP();

            //起動時にファイルを開く
            if (optionDataMgr.autoOpenFile && File.Exists(optionDataMgr.openFile))
            {
                // openFile may ask for a password. If that fails, the program still starts with no
                // file open.
                openFile(optionDataMgr.openFile);
            }
        }

        //一覧の列の作成
        private void NewDataSet()
        {
            // Each column's name and header are both the COLUMNS string. Cells elsewhere are
            // addressed by these names, and setColumns later overrides some headers.
            foreach (string col in COLUMNS)
            {
                DGV.Columns.Add(col, col);
                DGV.Columns[col].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Twelve defaults cover the visible columns. The ID and book-ID columns stay hidden
            // and carry ids as text for menu_Change_Click and menu_Delete_Click.
            int[] widths = { 90, 30, 30, 110, 110, 110, 220, 100, 100, 90, 90, 100 };
            for (int i = 0; i < widths.Length; i++)
            {
                DGV.Columns[COLUMNS[i]].Width = widths[i];
            }
            DGV.Columns[TabCST.RN_ID].Visible = false;
            DGV.Columns[TabCST.RN_ID_TAB].Visible = false;
        }

        /// <summary>
        /// 画面表示（帳簿タブと、選択した帳簿の取引一覧を作り直す）
        /// </summary>
        public void DISP()
        {
            string errMsg, logMsg;
            bool open = filePath != "";
            // Every menu except File depends on an open file. Inside File, Save and Close need one
            // too.
            menu_Save.Enabled = menu_Close.Enabled = menu_Data.Enabled = menu_Tab.Enabled = menu_Print.Enabled = menu_Option.Enabled = open;
            menu_PrintSearch.Enabled = searchData != null;

            //帳簿タブ（帳簿の順）
            uint selectId = tabCtrl.SelectedTab != null ? (uint)tabCtrl.SelectedTab.Tag : 0;
            dispTab = true;
            tabCtrl.TabPages.Clear();
            // Tabs follow the books' stored order, and each Tag holds the book id. Reselecting the
            // saved id keeps the same book in view across rebuilds.
            for (uint i = 0; i < dataset.tab.count; i++)
            {
                TabData tab;
                dataset.tab.getByOrder(out errMsg, out logMsg, out tab, i);
                TabPage page = new TabPage(tab.name);
                page.Tag = tab.id;
                tabCtrl.TabPages.Add(page);
                if (tab.id == selectId) tabCtrl.SelectedTab = page;
            }
            dispTab = false;

            DGV.Rows.Clear();
            // getSelectTab needs a selected tab, so it is only called with a file open. Otherwise
            // a default TabData, kind 0, picks the first row of AMOUNT_NAME.
            TabData selectTab = open ? getSelectTab() : default(TabData);
            setColumns(false, selectTab.kind);
            // With no file open, the headers are set but no rows are added.
            if (!open) return;

            List<TransactionData> list = new List<TransactionData>();
            // Rows keep the manager's order, filtered to the selected book. The last-of-date test
            // below compares only neighbouring rows, so it needs same-date entries to sit
            // together.
            for (uint i = 0; i < dataset.transactionData.count; i++)
            {
                TransactionData data;
                dataset.transactionData.getByOrder(out errMsg, out logMsg, out data, i);
                if (data.idTab == selectTab.id) list.Add(data);
            }

            // 残高は期首残高に借方を足し貸方を引いたもの。「残高を全行に表示」でない時は、
            // 同じ日付の最後の行にだけ残高を表示し、他の行は「┃」とする。
            decimal balance = selectTab.initialBalance;
            // Row 0 is the opening-balance row. Its empty ID cell makes change and delete ignore
            // it.
            DGV.Rows.Add();     //期首残高の行（取引データＩＤは空）
            DGV[TabCST.RN_MEMO, 0].Value = "<<期首残高>>";
            DGV[TabCST.RN_BALANCE, 0].Value = StrConv.toCommaMoney(balance.ToString());
            DGV[TabCST.RN_ID, 0].Value = "";
            for (int i = 0; i < list.Count; i++)
            {
                // Example: opening balance 10,000, a debit of 5,000 and a credit of 2,000 on one
                // day, then a credit of 1,000 the next day. This gives 15,000 (shown as ┃), 13,000
                // and 12,000.
                balance += list[i].debtor - list[i].creditor;
                // Checking i == list.Count - 1 first stops the code from reading list[i + 1] past
                // the end.
                bool lastOfDate = i == list.Count - 1 || list[i].date != list[i + 1].date;
                addRow(list[i], optionDataMgr.dspBalanceAllLine || lastOfDate ? StrConv.toCommaMoney(balance.ToString()) : "┃");
            }
        }

        /// <summary>
        /// 検索結果の表示（帳簿タブを選び直すまで）
        /// </summary>
        private void DISP_SEARCH()
        {
            // kind is ignored here because, for search, the ternaries in setColumns never index
            // AMOUNT_NAME.
            setColumns(true, 0);
            DGV.Rows.Clear();
            foreach (TransactionData data in searchData)
            {
                // The balance is blank because setColumns(true, …) hides that column anyway.
                addRow(data, "");
            }
            // This view lasts only until something calls DISP, such as a tab click, change, delete
            // or any dialog menu.
            menu_PrintSearch.Enabled = true;
        }

        //表示する列と見出しの設定（search: 検索結果の表示）
        private void setColumns(bool search, int kind)
        {
            string errMsg, logMsg;
            CompanyData company;
            dataset.companyData.get(out errMsg, out logMsg, out company);
            // Search rows can come from several books, so the input date, book kind and book name
            // columns are shown and the balance column is hidden.
            DGV.Columns[TabCST.RN_DATE_INPUT].Visible = DGV.Columns[TabCST.RN_TAB_KIND].Visible = DGV.Columns[TabCST.RN_TAB_NAME].Visible = search;
            DGV.Columns[TabCST.RN_BALANCE].Visible = !search;
            // The free-memo column appears only when the company uses it, and its header is the
            // company's own name for the item.
            DGV.Columns[TabCST.RN_FREE_MEMO].Visible = company.useFreeItem;
            DGV.Columns[TabCST.RN_FREE_MEMO].HeaderText = company.nameFreeItem;
            // AMOUNT_NAME is indexed directly by book kind. It has five rows (0 to 4): the menus
            // create kinds 1 to 4, and row 0 serves kind 0 when no file is open.
            DGV.Columns[TabCST.RN_DEBTOR].HeaderText = search ? TabCST.RN_DEBTOR : AMOUNT_NAME[kind, 0];
            DGV.Columns[TabCST.RN_CREDITOR].HeaderText = search ? TabCST.RN_CREDITOR : AMOUNT_NAME[kind, 1];
        }

        //取引データを一覧に1行追加
        private void addRow(TransactionData data, string balance)
        {
            string errMsg, logMsg;
            TabData tab;
            AccountTitleData accountTitle;
            TaxingDistrictData taxingDistrict;
            // The lookups give display names only. tab.kind also indexes TAB_KIND_NAME. Dates are
            // yyyymmdd integers split by division, so month and day lose leading zeros (…0305
            // shows month 3, day 5). Zero amounts show as blank.
            dataset.tab.getById(out errMsg, out logMsg, out tab, data.idTab);
            dataset.accountTitle.getById(out errMsg, out logMsg, out accountTitle, data.idAccountTitle);
            dataset.taxingDistrict.getById(out errMsg, out logMsg, out taxingDistrict, data.idTaxingDistrict);

            // Values in the order of COLUMNS.
            DGV.Rows.Add(
                (data.dateInput / 10000) + "/" + (data.dateInput / 100 % 100) + "/" + (data.dateInput % 100),
                (data.date / 100 % 100).ToString(),
                (data.date % 100).ToString(),
                TabCST.TAB_KIND_NAME[tab.kind],
                tab.name,
                accountTitle.name,
                data.memo,
                data.freeMemo,
                taxingDistrict.name,
                data.debtor != 0 ? StrConv.toCommaMoney(data.debtor.ToString()) : "",
                data.creditor != 0 ? StrConv.toCommaMoney(data.creditor.ToString()) : "",
                balance,
                data.id.ToString(),
                data.idTab.ToString());
        }

        //選択中の帳簿
        private TabData getSelectTab()
        {
            string errMsg, logMsg;
            TabData tab;
            // SelectedTab must not be null. The menus that call this are enabled only while a file
            // is open.
            dataset.tab.getById(out errMsg, out logMsg, out tab, (uint)tabCtrl.SelectedTab.Tag);
            return tab;
        }

        //帳簿タブを選んだ時（検索結果の表示も終える）
        private void tabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This is also wired to MouseClick, so clicking the already-selected tab redraws the
            // book and leaves the search view.
            if (!dispTab) DISP();
        }

        //==========================
        //ファイル
        //--------------------------
        private void menu_New_Click(object sender, EventArgs e)
        {
            // A false result means the user cancelled the save question, so nothing changes.
            if (!confirmSave()) return;
            BasicInfoForm form = new BasicInfoForm();
            form.ShowDialog(this);
            if (!form.dialogIsOk) return;

            string errMsg, logMsg;
            // New data is built from a template under the program folder, then saved at once to
            // the chosen path, so filePath always names an existing file.
            dataset.createNewData(out errMsg, out logMsg, form.company, form.year, form.month, form.password, form.initialBalance, Application.StartupPath + TabCST.DEFAULT_FILE_PATH);
            dataset.saveFile(out errMsg, out logMsg, form.filePath);
            filePath = form.filePath;
            searchData = null;
            DISP();
        }

        private void menu_Open_Click(object sender, EventArgs e)
        {
            if (!confirmSave()) return;
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                openFile(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// ファイルを開く（パスワードが合わなければ開かない）
        /// </summary>
        internal void openFile(string path)
        {
            string errMsg, logMsg;
            CompanyData company;
            // The file is loaded before the check because the password lives in its company data.
            // On a mismatch the dataset is closed again.
            dataset.openFile(out errMsg, out logMsg, path);
            dataset.companyData.get(out errMsg, out logMsg, out company);
            // Clearing filePath first means a refused file leaves no file marked open, even if
            // another file was open before.
            filePath = "";
            searchData = null;
            if (passwordCheck(company.password))
            {
                filePath = path;
            }
            else
            {
                dataset.close(out errMsg, out logMsg);
                MessageBox.Show("パスワードが違うため、ファイルを開けません");
            }
            DISP();
        }

        /// <summary>
        /// パスワードの確認（TabCST.PASSWORD_TRY_NUM 回まで）
        /// </summary>
        internal bool passwordCheck(string password)
        {
            // An empty stored password opens the file without a prompt.
            if (password == "") return true;
            string message = "パスワードを入力してください";
            // Example with a limit of 3: three wrong entries return false. Cancel at any prompt
            // returns false at once.
            for (int i = 0; i < TabCST.PASSWORD_TRY_NUM; i++)
            {
                string input = inputPassword(message);
                if (input == null) return false;    //キャンセル
                if (input == password) return true;
                message = "パスワードが違います。もう一度入力してください";
            }
            return false;
        }

        /// <summary>
        /// パスワード入力ダイアログ（キャンセル時は null）
        /// </summary>
        protected virtual string inputPassword(string message)
        {
            // Override this to replace the dialog. passwordCheck treats a null return as cancel.
            using (Form form = new Form())
            {
                Label label = new Label();
                TextBox textBox = new TextBox();
                Button btn_ok = new Button();
                Button btn_cancel = new Button();
                label.Text = message;
                label.SetBounds(12, 12, 300, 20);
                textBox.PasswordChar = '*';
                textBox.SetBounds(12, 38, 300, 23);
                btn_ok.Text = "OK";
                btn_ok.DialogResult = DialogResult.OK;
                btn_ok.SetBounds(106, 72, 100, 30);
                btn_cancel.Text = "キャンセル";
                btn_cancel.DialogResult = DialogResult.Cancel;
                btn_cancel.SetBounds(212, 72, 100, 30);
                form.Text = "パスワード";
                form.ClientSize = new System.Drawing.Size(324, 114);
                form.Controls.AddRange(new Control[] { label, textBox, btn_ok, btn_cancel });
                form.AcceptButton = btn_ok;
                form.CancelButton = btn_cancel;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MaximizeBox = form.MinimizeBox = form.ShowInTaskbar = false;
                // AcceptButton and CancelButton map Enter and Esc to OK and Cancel. The typed text
                // is returned only on OK.
                return form.ShowDialog(this) == DialogResult.OK ? textBox.Text : null;
            }
        }

        private void menu_Save_Click(object sender, EventArgs e)
        {
            saveFile();
        }

        /// <summary>
        /// 上書き保存（前のファイルはバックアップフォルダにコピーし、新しい TabCST.MAX_BACKUP_FILE_NUM 個を残す）
        /// </summary>
        internal void saveFile()
        {
            string errMsg, logMsg;
            // A backup is made only when a file already exists at the path.
            if (File.Exists(filePath))
            {
                string folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + TabCST.BACKUP_FILE_SAVE_FOLDER;
                string name = Path.GetFileNameWithoutExtension(filePath);
                Directory.CreateDirectory(folder);
                // The timestamp runs to milliseconds with fixed widths, so names sort in time
                // order.
                File.Copy(filePath, folder + @"\" + name + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + Path.GetExtension(filePath), true);

                List<string> backups = new List<string>(Directory.GetFiles(folder, name + "_*" + Path.GetExtension(filePath)));
                backups.Sort();
                // After sorting, the oldest files come first. Example: with a limit of 5 and 7
                // matching files, the first 2 are deleted.
                for (int i = 0; i < backups.Count - TabCST.MAX_BACKUP_FILE_NUM; i++)
                {
                    File.Delete(backups[i]);
                }
            }
            // The current data is written over the path only after the old copy has been taken.
            dataset.saveFile(out errMsg, out logMsg, filePath);
        }

        private void menu_Close_Click(object sender, EventArgs e)
        {
            if (!confirmSave()) return;
            string errMsg, logMsg;
            dataset.close(out errMsg, out logMsg);
            filePath = "";
            searchData = null;
            DISP();
        }

        private void menu_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 変更があれば保存するかを尋ねる（false = キャンセル）
        /// </summary>
        private bool confirmSave()
        {
            // No file or no changes means go ahead without asking. Answering No also goes ahead,
            // without saving.
            if (filePath == "" || !dataset.isChanged) return true;
            DialogResult result = MessageBox.Show("変更を保存しますか？", "確認", MessageBoxButtons.YesNoCancel);
            if (result == DialogResult.Cancel) return false;
            if (result == DialogResult.Yes) saveFile();
            return true;
        }

        //終了時（保存の確認とオプションの保存）
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the save question keeps the window open and skips writing the options.
            if (!confirmSave())
            {
                e.Cancel = true;
                return;
            }
            writeOption();
        }

        /// <summary>
        /// オプションの保存（列幅を含む）
        /// </summary>
        internal void writeOption()
        {
            string errMsg, logMsg;
            // w holds one width per column (14), but only the first twelve are stored, matching
            // the twelve read at startup.
            int[] w = new int[COLUMNS.Length];
            for (int i = 0; i < w.Length; i++)
            {
                w[i] = DGV.Columns[COLUMNS[i]].Width;
            }
            optionDataMgr.setViewColWidth(out errMsg, out logMsg, w[0], w[1], w[2], w[3], w[4], w[5], w[6], w[7], w[8], w[9], w[10], w[11]);

            // The folder is the part of the path before its last backslash.
            Directory.CreateDirectory(optionPath.Substring(0, optionPath.LastIndexOf('\\')));
            using (BinaryWriter writeFile = new BinaryWriter(new FileStream(optionPath, FileMode.Create, FileAccess.Write)))
            {
                // This must be written first and keep the same width as the ReadUInt32 at startup,
                // or the option data would be read from the wrong position.
                writeFile.Write(TabCST.OPTION_FILE_VIRSION);
                optionDataMgr.write(out errMsg, out logMsg, writeFile);
            }
        }

        //==========================
        //データ
        //--------------------------
        private void menu_Input_Click(object sender, EventArgs e)
        {
            TabData tab = getSelectTab();
            // The form gets the selected book's kind and id. The argument before them is 0 here
            // and 1 in menu_Change_Click, which also passes the row's id.
            new TransactionDataForm(dataset.transactionData, dataset.tab, dataset.accountTitle, dataset.taxingDistrict, dataset.companyData, 0, tab.kind, tab.id, 0).ShowDialog(this);
        }

        private void menu_Change_Click(object sender, EventArgs e)
        {
            // This returns when no row is current or the row is the opening-balance row, whose ID
            // is empty.
            if (DGV.CurrentRow == null || (string)DGV.CurrentRow.Cells[TabCST.RN_ID].Value == "") return;
            string errMsg, logMsg;
            TabData tab;
            // The book comes from the row's own book-ID cell, not the selected tab, because search
            // rows can belong to other books.
            dataset.tab.getById(out errMsg, out logMsg, out tab, uint.Parse((string)DGV.CurrentRow.Cells[TabCST.RN_ID_TAB].Value));
            new TransactionDataForm(dataset.transactionData, dataset.tab, dataset.accountTitle, dataset.taxingDistrict, dataset.companyData, 1, tab.kind, tab.id, uint.Parse((string)DGV.CurrentRow.Cells[TabCST.RN_ID].Value)).ShowDialog(this);
            DISP();
        }

        private void menu_Delete_Click(object sender, EventArgs e)
        {
            if (DGV.CurrentRow == null || (string)DGV.CurrentRow.Cells[TabCST.RN_ID].Value == "") return;
            if (MessageBox.Show("取引データを削除します。\n宜しいですか？", "確認", MessageBoxButtons.OKCancel) == DialogResult.Cancel) return;
            string errMsg, logMsg;
            // A transfer's counterpart entry shares the ID, so it goes too.
            dataset.transactionData.delete(out errMsg, out logMsg, uint.Parse((string)DGV.CurrentRow.Cells[TabCST.RN_ID].Value));
            DISP();
        }

        private void menu_Search_Click(object sender, EventArgs e)
        {
            string errMsg, logMsg;
            CompanyData company;
            dataset.companyData.get(out errMsg, out logMsg, out company);
            // Names come from getByOrder with first argument 0. search maps the chosen index back
            // through the same call.
            string[] names = new string[dataset.accountTitle.count];
            for (uint i = 0; i < names.Length; i++)
            {
                AccountTitleData accountTitle;
                dataset.accountTitle.getByOrder(out errMsg, out logMsg, out accountTitle, 0, i);
                names[i] = accountTitle.name;
            }
            SearchForm form = new SearchForm();
            // The default period is twelve months from the company's starting month. For example,
            // month 4 runs from the 1st of month 4 to the last day of month 3 the next year.
            DateTime start = new DateTime(company.year, company.month, 1);
            form.init(names, company.nameFreeItem, start, start.AddYears(1).AddDays(-1));
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                search(form);
            }
        }

        /// <summary>
        /// 検索ダイアログの条件で検索し、結果を表示する
        /// </summary>
        internal void search(SearchForm form)
        {
            string errMsg, logMsg;
            AccountTitleData accountTitle;
            TabData tab = getSelectTab();
            dataset.accountTitle.getByOrder(out errMsg, out logMsg, out accountTitle, 0, form.selectAccountTitle);
            // tab.id is the selected book, used when the search is not across all books.
            dataset.getSearchData(out errMsg, out logMsg, out searchData, form.allTab, tab.id, form.allAccountTitle, accountTitle.id,
                form.searchMemo, form.memo, form.searchFreeMemo, form.freeMemo, form.searchDate, form.startDate, form.endDate,
                form.searchInputDate, form.startInputDate, form.endInputDate);

            // searchStr describes the conditions, joined with full-width spaces, and PrintForm
            // prints it with the results.
            searchStr = (form.allTab ? "全ての帳簿" : tab.name) + "　" + (form.allAccountTitle ? "全ての科目" : accountTitle.name);
            if (form.searchMemo) searchStr += "　摘要：" + form.memo;
            // The label is the current header, which setColumns set to the company's free-item
            // name.
            if (form.searchFreeMemo) searchStr += "　" + DGV.Columns[TabCST.RN_FREE_MEMO].HeaderText + "：" + form.freeMemo;
            if (form.searchDate) searchStr += "　期間：" + form.startDate + "～" + form.endDate;
            if (form.searchInputDate) searchStr += "　入力日：" + form.startInputDate + "～" + form.endInputDate;
            DISP_SEARCH();
        }

        //==========================
        //帳簿
        //--------------------------
        private void menu_TabKind_Click(object sender, EventArgs e)
        {
            // Tag of each menu item is the book kind (1 to 4).
            new TabForm(int.Parse((string)((ToolStripMenuItem)sender).Tag), dataset.tab, dataset.transactionData).ShowDialog(this);
            // The book dialog can add, rename or remove books, so the tabs are rebuilt.
            DISP();
        }

        private void menu_InitialBalance_Click(object sender, EventArgs e)
        {
            TabData tab = getSelectTab();
            InitialBalanceForm form = new InitialBalanceForm(tab);
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                string errMsg, logMsg;
                // Only the initial balance changes. Every other book field is passed back
                // unchanged.
                dataset.tab.change(out errMsg, out logMsg, tab.id, tab.name, form.InitialBalance, tab.memo, tab.cutoffDate, tab.payMonth, tab.payDate);
                DISP();
            }
        }

        private void menu_AccountTitle_Click(object sender, EventArgs e)
        {
            new AccountTitleCfgForm(dataset.accountTitle, dataset.transactionData).ShowDialog(this);
            // Account-title names appear in the rows, so the list is redrawn.
            DISP();
        }

        private void menu_TaxingDistrict_Click(object sender, EventArgs e)
        {
            new TaxingDistrictForm(dataset.taxingDistrict, dataset.transactionData).ShowDialog(this);
            // Taxing-district names appear in the rows, so the list is redrawn.
            DISP();
        }

        //==========================
        //印刷
        //--------------------------
        private void menu_PrintKind_Click(object sender, EventArgs e)
        {
            // Tag of each menu item is PrintForm's printState (0 to 4).
            new PrintForm(int.Parse((string)((ToolStripMenuItem)sender).Tag), dataset, searchData, searchStr).ShowDialog(this);
        }

        //==========================
        //オプション
        //--------------------------
        private void menu_AutoOpen_Click(object sender, EventArgs e)
        {
            string errMsg, logMsg;
            // CheckOnClick has already toggled Checked. The current filePath is stored as the file
            // to open at the next start.
            optionDataMgr.setAutoOpenFileSettings(out errMsg, out logMsg, menu_AutoOpen.Checked, filePath);
        }

        private void menu_BalanceAllLine_Click(object sender, EventArgs e)
        {
            string errMsg, logMsg;
            optionDataMgr.setDspSettings(out errMsg, out logMsg, menu_BalanceAllLine.Checked);
            // The balance display mode changes the ┃ rows, so the list is redrawn.
            DISP();
        }
    }
}
