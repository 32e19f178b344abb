/*
 * Records a new transaction for one tab (book) or edits an existing one, depending on the
 * InputOrChange argument. The constructor loads the company data and builds the account titles
 * usable for the tab's kind and every taxing district. It fills the combo boxes in the same order
 * as accountTitleList and taxingDistrictList, so a combo SelectedIndex is always a list index. In
 * change mode it then copies the edited record into the controls. Picking an account title
 * refreshes the memo suggestions, the companion tab list and which amount boxes are visible, while
 * typing in the title or tax combo shows a keyword-prefix suggestion grid whose hidden INDEX
 * column maps back to the list position. The input and change buttons share one handler that
 * validates, builds a yyyymmdd date inside the fiscal year, calls add or change on the transaction
 * manager, and has the owning MainForm redisplay.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace ElnoZo
{
    public partial class TransactionDataForm : Form
    {
        /// <summary>
        /// Manager references passed in by the caller; the form only reads from them, except for
        /// the add and change calls on transactionDataMgr.
        /// </summary>
        TransactionDataMgr transactionDataMgr;
        TabMgr tabMgr;
        AccountTitleMgr accountTitleMgr;
        TaxingDistrictMgr taxingDistrictMgr;
        CompanyDataMgr companyDataMgr;
        CompanyData companyData;
        List<AccountTitleData> accountTitleList = new List<AccountTitleData>(); //選択できる科目のリスト
        List<TaxingDistrictData> taxingDistrictList = new List<TaxingDistrictData>(); //選択できる課税区分のリスト
        List<TabData> tabList = new List<TabData>(); //選択できる相手帳簿のリスト
        uint inputTabId;    // 入力対象の帳簿
        /// <summary>
        /// Tab kind 0 to 4. It picks the per-kind config (CfgCash, CfgPettyCash, CfgCredit,
        /// CfgCreditSales, CfgPayable) in the constructor and in dispBPArea_VisibleSet, and it
        /// picks the amount labels.
        /// </summary>
        int inputTabKind;
        TransactionData changeTransaction;  // 変更対象データ
        /// <summary>
        /// Back the two suggestion grids. Each holds one table "Main" with INDEX, 名称 and キーワード
        /// columns; the constructor creates the table and dispDgvAccountTitle or dispDgvTax refill
        /// its rows.
        /// </summary>
        DataSet DGV_ACCOUNTTITLE_DATA = new DataSet();
        DataSet DGV_TAX_DATA = new DataSet();
        /// <summary>
        /// Fiscal year bounds from the constructor. For company year 2021 and month 4 they are
        /// 2021/4/1 to 2022/3/31; the picker gets them only while its calendar is open.
        /// </summary>
        DateTime maxDate;
        DateTime minDate;
        /// <summary>
        /// Last text of an amount box taken before a keystroke, set in KeyDown_MoneyInput and the
        /// KeyPress handlers; TextChanged_MoneyInput puts it back when the new text is rejected.
        /// </summary>
        String strTempMoneyInput;
       
        // コンストラクタ
        public TransactionDataForm(TransactionDataMgr transactionDataMgrRef, TabMgr tabMgrRef, AccountTitleMgr accountTitleMgrRef, TaxingDistrictMgr taxingDistrictMgrRef, CompanyDataMgr companyDataMgrRef, int InputOrChange, int editTabKind, uint editTabId, uint idChangeData)
        {
            // Must run first, because every later step reads or changes designer controls.
            InitializeComponent();
            transactionDataMgr = transactionDataMgrRef;
            tabMgr = tabMgrRef;
            accountTitleMgr = accountTitleMgrRef;
            taxingDistrictMgr = taxingDistrictMgrRef;
            companyDataMgr = companyDataMgrRef;
            inputTabId = editTabId;
            inputTabKind = editTabKind;

            // Any value other than 0 takes the change path here, but the later steps that copy the
            // edited record test for exactly 1.
            if (InputOrChange == 0) //入力
            {
                this.Text = "取引データ入力";
                btn_input.Visible = true;
                btn_change.Visible = false;
            }
            else //変更
            {
                this.Text = "取引データ変更";
                btn_input.Visible = false;
                btn_change.Visible = true;
                String errMsg;
                String logMsg;
                // Only the record is used. The messages are discarded.
                transactionDataMgr.getById(out errMsg, out logMsg, out changeTransaction, idChangeData, editTabId);
            }

            // Kinds outside 0 to 4 keep the designer labels 入金 and 出金.
            switch (inputTabKind) //入金・出金などの名称の部分
            {
                case 0: // 現金
                    lbl_debtor.Text = "入金";
                    lbl_creditor.Text = "出金";
                    break;
                case 2: // 預金
                    lbl_debtor.Text = "預入";
                    lbl_creditor.Text = "引出";
                    break;
                case 3: // 売掛
                    lbl_debtor.Text = "売上";
                    lbl_creditor.Text = "入金";
                    break;
                case 4: // 買掛
                    lbl_debtor.Text = "仕入";
                    lbl_creditor.Text = "支払";
                    break;
                case 1: // 小口現金
                    lbl_debtor.Text = "入金";
                    lbl_creditor.Text = "出金";
                    break;
            }

            {
                String errMsg;
                String logMsg;
            // companyData supplies the fiscal start year and month and the free-item settings used
            // below.
            companyDataMgr.get(out errMsg, out logMsg, out companyData);
        }

        DateTime dt = DateTime.Today;
            // Month and day have no zero padding, e.g. June 1 becomes "6/1"; this text is also
            // reused to build the picker text below.
            texBox_monthDay.Text = dt.Month.ToString() + "/" + dt.Day.ToString();

            // DTPのデフォルトと最大・最小値をセット
            minDate = new DateTime(companyData.year, companyData.month, 1);
            // One day before the same start date a year later, which is the last day of the fiscal
            // year.
            maxDate = minDate.AddYears(1).AddDays(-1);
            // Today is Feb 29, but the fiscal year's February may fall in a non-leap year.
            // Example: today 2024/2/29 with company year 2022 and month 4 gives year 2023, which
            // is not leap, so the picker gets "2023/2/28".
            if(DateTime.IsLeapYear(dt.Year) && dt.Month == 2 && dt.Day == 29)
            {
                // Same year rule as the general case below: months from the start month onward
                // belong to companyData.year, earlier months to the next year.
                if (dt.Month >= companyData.month)
                { 
                    dateTimePicker1.Text = companyData.year.ToString() + "/" + (DateTime.IsLeapYear(companyData.year) ? texBox_monthDay.Text : "2/28");
                }
                else
                { 
                    dateTimePicker1.Text = (companyData.year + 1).ToString() + "/" + (DateTime.IsLeapYear(companyData.year + 1) ? texBox_monthDay.Text : "2/28");
                }
            }
            else
            { 
            // With start month 4, today 6/1 gives companyData.year/6/1 and today 1/15 gives
            // (companyData.year + 1)/1/15.
            dateTimePicker1.Text = (dt.Month >= companyData.month ? companyData.year.ToString() : (companyData.year + 1).ToString()) + "/" +  texBox_monthDay.Text;
            }

            if (companyData.useFreeItem) //帳簿設定で自由項目に名称があれば
            {
                lbl_freeMemo.Text = companyData.nameFreeItem; //入力画面の自由項目の部分に名称をセットし、
                lbl_freeMemo.Visible = true;
                texBox_freeMemo.Visible = true;
            }
            else
            {
                lbl_freeMemo.Visible = false;
                texBox_freeMemo.Visible = false;
            }

            lbl_compationTab.Visible = false; //相手帳簿の名称を非表示とする
            cmBox_compationTab.Visible = false;

            //帳簿の種類で使用できる科目をリストに入れる
            for (uint aId = 0; aId < accountTitleMgr.count; aId++)
            {
                AccountTitleData accountTitle;
                {
                    String errMsg;
                    String logMsg;
                    // Fetches the aId-th title in order for this tab kind; the messages are
                    // discarded.
                    accountTitleMgr.getByOrder(out errMsg, out logMsg, out accountTitle, inputTabKind, aId);
                }
                // 該当の科目IDを取得
                AccountTitleCfgData accountTitleCfgData = new AccountTitleCfgData();
                // A kind outside 0 to 4 leaves the freshly constructed config in place.
                switch (inputTabKind)
                {
                    case 0:
                        accountTitleCfgData = accountTitle.CfgCash;
                        break;
                    case 2:
                        accountTitleCfgData = accountTitle.CfgCredit;
                        break;
                    case 3:
                        accountTitleCfgData = accountTitle.CfgCreditSales;
                        break;
                    case 4:
                        accountTitleCfgData = accountTitle.CfgPayable;
                        break;
                    case 1:
                        accountTitleCfgData = accountTitle.CfgPettyCash;
                        break;
                }
                // A title is offered when its config is in use for this kind. In change mode the
                // edited record's own title is also kept, so an existing record can still show its
                // title.
                if (accountTitleCfgData.use || (InputOrChange == 1 && accountTitle.id == changeTransaction.idAccountTitle))
                { 
                    accountTitleList.Add(accountTitle); //帳簿の種類に合わせた科目と課税区分
                }
            }
            // Items follow accountTitleList order, which is what lets SelectedIndex index the list
            // everywhere else.
            for (int i = 0; i < accountTitleList.Count; i++)
            {
                cmBox_AccountTitle.Items.Add(accountTitleList[i].name);
            }
            // Needs at least one title in the list; setting index 0 on an empty ComboBox throws.
            cmBox_AccountTitle.SelectedIndex = 0;

            // Every taxing district is listed, with no per-kind filter.
            for (uint tId = 0; tId < taxingDistrictMgr.count; tId++)
            {
                TaxingDistrictData taxZei;
                {
                    String errMsg;
                    String logMsg;
                    taxingDistrictMgr.getByOrder(out errMsg, out logMsg, out taxZei, tId);
                }
                taxingDistrictList.Add(taxZei); //帳簿の項目にすべての課税区分を足す 科目使える使えないの判定がいらないから

            }
            for (int i = 0; i < taxingDistrictList.Count; i++)
            {
                String strName = taxingDistrictList[i].name;
                // A nonzero rate is shown in the name. For example, rate 10 with roundingOff 2
                // turns name N into "N10% 四捨五入"; roundingOff values other than 0, 1 and 2 add only
                // the rate.
                if (taxingDistrictList[i].rate != 0) //課税区分に課税率があったら、「課税区分名　課税率 割り当て方」のようにする
                {
                    strName += taxingDistrictList[i].rate.ToString() + "%";
                    switch (taxingDistrictList[i].roundingOff)
                    {
                        case 0:  strName += " 切捨て"; break;
                        case 1:   strName += " 切上げ"; break;
                        case 2:    strName += " 四捨五入"; break;
                    }
                }
                cmBox_taxingDistrict.Items.Add(strName); //表示
            }
            // Needs at least one taxing district, for the same reason as the title combo.
            cmBox_taxingDistrict.SelectedIndex = 0;

            if (InputOrChange == 1) //変更だったら入力フォームの変更
            {
                // The stored date is an 8-digit yyyymmdd integer. Characters 4-5 are the month and
                // 6-7 the day, and int.Parse drops leading zeros, so 20210605 becomes "6/5".
                texBox_monthDay.Text = int.Parse(changeTransaction.date.ToString().Substring(4, 2)).ToString() + "/" + int.Parse(changeTransaction.date.ToString().Substring(6, 2)).ToString(); //日付
                // There is no break, so the last match wins; if no title id matches, the index
                // stays at 0 from above.
                for (int i = 0; i < accountTitleList.Count; i++) //科目のコンボボックスの番号
                {
                    if (changeTransaction.idAccountTitle == accountTitleList[i].id)
                    {
                        cmBox_AccountTitle.SelectedIndex = i;
                    }
                }
                cmBox_memo.Text = changeTransaction.memo; //摘要
                texBox_freeMemo.Text = changeTransaction.freeMemo; //自由項目
                for (int i = 0; i < taxingDistrictList.Count; i++) //課税区分のコンボボックスの番号
                { 
                    if (changeTransaction.idTaxingDistrict == taxingDistrictList[i].id)
                    {
                        cmBox_taxingDistrict.SelectedIndex = i;
                    }
                }
                // Amounts appear without commas until the box loses focus and Leave_MoneyInput
                // formats them.
                texBox_debtor.Text = changeTransaction.debtor.ToString(); //借方の金額
                texBox_creditor.Text = changeTransaction.creditor.ToString(); //貸方の金額
            }
            // Must run after the title index is final, because the memo list comes from the
            // selected title.
            cmBox_memo_ItemSet(); //摘要を科目のコンボボックスの番号から設定
            // Titles with intendTab are transfers, which need a companion tab.
            if (accountTitleList[cmBox_AccountTitle.SelectedIndex].intendTab) //もし科目が「振替」だったら
            {
                cmBox_compationTab_ItemSet(); //相手帳簿のコンボボックスに帳簿を持ってくる
                if (InputOrChange == 1) //変更かつ振替だった場合
                {
                    // Selects the edited record's companion tab by id; with no match the first tab
                    // picked by cmBox_compationTab_ItemSet stays.
                    for (int i = 0; i < tabList.Count; i++) //相手帳簿のIDからコンボボックスの番号を設定
                    { 
                        if (changeTransaction.idCompanionTab == tabList[i].id)
                        {
                            cmBox_compationTab.SelectedIndex = i;
                        }
                    }
                }
            }
            // Runs last, so the amount boxes match the title that is finally selected.
            dispBPArea_VisibleSet(); // 科目で収支(貸し借り)選べるか判定

            // 科目キーワードサジェストDGV定義
            DGV_ACCOUNTTITLE_DATA.Tables.Add("Main"); // DataSetにテーブルを追加。
            // INDEX holds the row's position in accountTitleList as text;
            // selectAccountTitleKeyword parses it back into a combo index.
            DGV_ACCOUNTTITLE_DATA.Tables["Main"].Columns.Add("INDEX");
            DGV_ACCOUNTTITLE_DATA.Tables["Main"].Columns.Add("名称"); // Colmnを追加。
            DGV_ACCOUNTTITLE_DATA.Tables["Main"].Columns.Add("キーワード"); // Colmnを追加。
            DGV_AccountTitle.DataSource = DGV_ACCOUNTTITLE_DATA; // データをDataGridViewに適用。
            DGV_AccountTitle.DataMember = "Main"; //データセットの明示
            // These column lookups rely on the columns generated by the DataSource and DataMember
            // binding just above.
            DGV_AccountTitle.Columns["INDEX"].Visible = false;
            DGV_AccountTitle.Columns["名称"].Width = 130;
            DGV_AccountTitle.Columns["キーワード"].Width = 60;

            // 課税区分キーワードサジェストDGV定義
            DGV_TAX_DATA.Tables.Add("Main"); // DataSetにテーブルを追加。
            // Same layout as the title grid, with INDEX pointing into taxingDistrictList.
            DGV_TAX_DATA.Tables["Main"].Columns.Add("INDEX");
            DGV_TAX_DATA.Tables["Main"].Columns.Add("名称"); // Colmnを追加。
            DGV_TAX_DATA.Tables["Main"].Columns.Add("キーワード"); // Colmnを追加。
            DGV_Tax.DataSource = DGV_TAX_DATA; // データをDataGridViewに適用。
            DGV_Tax.DataMember = "Main"; //データセットの明示
            DGV_Tax.Columns["INDEX"].Visible = false;
            DGV_Tax.Columns["名称"].Width = 130;
            DGV_Tax.Columns["キーワード"].Width = 60;
        }

        // 新規入力/修正
        private void STATUS_CHANGE(int state)
        {
            // 0 sets the input caption and any other value the change caption; only btn_input's
            // text changes.
            if(state == 0)
            {
                INPUT_MODE();
            }
            else
            {
                CHANGE_MODE();
            }
        }

        // 新規入力ボタンに変更
        private void INPUT_MODE()
        {
            btn_input.Text = "入力";
        }

        // 変更ボタンに変更
        private void CHANGE_MODE()
        {
            btn_input.Text = "変更";
        }
        
        // 科目ボックスの選択に応じて摘要のリストを入れる
        private void cmBox_memo_ItemSet()
        {
            // memoList is one newline-separated string. Lines that are empty or whitespace only
            // are skipped, and the rest are added untrimmed, so "a\n\nb " yields "a" and "b ".
            string[] memoList = accountTitleList[cmBox_AccountTitle.SelectedIndex].memoList.Split('\n');
            // Old items are cleared so the suggestions follow only the currently selected title.
            cmBox_memo.Items.Clear();
            foreach (var memo in memoList)
            {
                if (memo.Trim() != "")
                {
                    cmBox_memo.Items.Add(memo);
                }

            }
        }

        //　科目ボックスの選択に応じて相手帳簿のリストを入れる
        private void cmBox_compationTab_ItemSet()
        {
            // tabList and the combo items are rebuilt together, so
            // cmBox_compationTab.SelectedIndex stays a tabList index.
            tabList.Clear();
            cmBox_compationTab.Items.Clear();
            if (accountTitleList[cmBox_AccountTitle.SelectedIndex].intendTab)
            {
                lbl_compationTab.Visible = true;
                cmBox_compationTab.Visible = true;
                String errMsg;
                String logMsg;

                //帳簿が2個以上ないと、相手帳簿のリストには何も入ってこない
                for (uint cId = 0; cId < tabMgr.count; cId++)
                {
                    TabData _tab;
                    tabMgr.getByOrder(out errMsg, out logMsg, out _tab, cId);
                    // Candidates exclude the tab being edited and must have the kind named by the
                    // selected title's tabKind.
                    if (_tab.id != inputTabId && accountTitleList[cmBox_AccountTitle.SelectedIndex].tabKind == _tab.kind) //現在の帳簿以外の帳簿のIDをリストに入れる
                    { 
                        tabList.Add(_tab);
                        cmBox_compationTab.Items.Add(_tab.name);
                    }
                }
                // Returns before the re-enable at the end, so both buttons stay disabled until a
                // later call either finds a companion tab or runs for a non-transfer title.
                if (tabList.Count == 0) //相手帳簿がない場合、「相手帳簿が作成されていません」と表示し、入力・変更ボタンは操作不可能に
                {
                    MessageBox.Show("相手帳簿が作成されていません");
                    btn_input.Enabled = false;
                    btn_change.Enabled = false;
                    return;
                }
                cmBox_compationTab.SelectedIndex = 0; //アイテムが存在したら選択対象を0にする
            }
            else
            {
                lbl_compationTab.Visible = false;
                cmBox_compationTab.Visible = false;
            }

            // Reached for non-transfer titles and for transfers with at least one companion tab.
            btn_input.Enabled = true; //ボタンを操作できるように
            btn_change.Enabled = true;
        }

        // 入力ボタンクリック
        void Btn_input_Click(object sender, EventArgs e)
        {
            // Wired to both btn_input and btn_change; the sender decides between add and change.
            String errMsg;
            String logMsg;

            // 入力チェック
            if (!inputCheck())
            {
                return;
            }

            // Today's date, passed below as the registration date in yyyymmdd form.
            DateTime dt = DateTime.Today;

            // 科目ボックスの選択に応じて相手科目と相手帳簿を決定
            uint idAccountTitle = 0; //科目じゃなくて相手科目
            uint idTab = 0; //相手帳簿
            int tabKind = 0; //相手帳簿の種類
            // The companion combo's visibility stands for "this is a transfer"; it is also sent as
            // the transfer flag.
            if (cmBox_compationTab.Visible)
            {
                // Scans titles fetched with kind 0 for the first transfer title whose tabKind
                // equals this tab's kind, and records it as the counterpart title. If none
                // matches, 0 is sent.
                for (uint i = 0; i < accountTitleMgr.count; i++) //振替科目のうち、この帳簿の種類に合うものを相手科目とする
                {
                    AccountTitleData accountTitle;
                    accountTitleMgr.getByOrder(out errMsg, out logMsg, out accountTitle, 0, i);
                    if (accountTitle.intendTab && accountTitle.tabKind == inputTabKind)
                    {
                        idAccountTitle = accountTitle.id;
                        break;
                    }
                }

                // Both the id and the kind come from the same tabList entry that the combo
                // selection points at.
                idTab = tabList[cmBox_compationTab.SelectedIndex].id; //相手帳簿のコンボボックスで選択されている帳簿
                tabKind = tabList[cmBox_compationTab.SelectedIndex].kind;

            }

            //「20210601」のような数値に変換
            int date = ((companyData.year + (int.Parse(texBox_monthDay.Text.Substring(0, texBox_monthDay.Text.IndexOf("/"))) < companyData.month ? 1 : 0)) * 10000) + (int.Parse(texBox_monthDay.Text.Substring(0, texBox_monthDay.Text.IndexOf("/"))) * 100) + int.Parse(texBox_monthDay.Text.Substring(texBox_monthDay.Text.IndexOf("/") + 1));

            // 引数：ID、順番、日付、摘要、自由項目、帳簿、科目、課税区分、借方、貸方、登録日、振替か、相手科目、相手帳簿、帳簿の種類、相手の帳簿の種類
            if (sender.Equals(btn_input))
            {
                // date comes from the same fiscal-year formula as in inputCheck. decimal.Parse
                // with default styles accepts the thousands commas added by Leave_MoneyInput, e.g.
                // "1,000". The Owner cast requires the form to have been shown with a MainForm
                // owner.
                transactionDataMgr.add(out errMsg, out logMsg, date, cmBox_memo.Text, texBox_freeMemo.Text, inputTabId, accountTitleList[cmBox_AccountTitle.SelectedIndex].id, taxingDistrictList[cmBox_taxingDistrict.SelectedIndex].id,
                    decimal.Parse(texBox_debtor.Text), decimal.Parse(texBox_creditor.Text), dt.Year * 10000 + dt.Month * 100 + dt.Day, cmBox_compationTab.Visible, idAccountTitle, idTab, inputTabKind, tabKind);

                ((MainForm)Owner).DISP(); //メインフォームに戻ってテーブルを再表示

                // The form stays open for the next entry. The date, title and tax selection are
                // kept, the text fields are reset, and focus returns to the date box.
                cmBox_memo_ItemSet(); //摘要を科目から持ってくる
                cmBox_memo.Text = ""; //摘要の初期化
                texBox_freeMemo.Text = "";
                texBox_debtor.Text = "0";
                texBox_creditor.Text = "0";
                texBox_monthDay.Focus(); //日付にカーソルを置く
            }
            else if (sender.Equals(btn_change))
            {
                // Updates the record loaded in the constructor, identified by
                // changeTransaction.id, then closes the form.
                transactionDataMgr.change(out errMsg, out logMsg, changeTransaction.id, date, cmBox_memo.Text, texBox_freeMemo.Text, inputTabId, accountTitleList[cmBox_AccountTitle.SelectedIndex].id,
                taxingDistrictList[cmBox_taxingDistrict.SelectedIndex].id, decimal.Parse(texBox_debtor.Text), decimal.Parse(texBox_creditor.Text), dt.Year * 10000 + dt.Month * 100 + dt.Day, cmBox_compationTab.Visible,
                idAccountTitle, idTab, inputTabKind, tabKind);

                ((MainForm)Owner).DISP();
                Close();
            }
        }

        // 科目サジェストDGV表示処理
        private void dispDgvAccountTitle()
        {
            // Rows are rebuilt on every call, so the grid always shows matches for the current
            // combo text.
            DGV_ACCOUNTTITLE_DATA.Tables["Main"].Rows.Clear();
            for (int i = 0; i < accountTitleList.Count; i++)
            {
                // Prefix match: the keyword must be at least as long as the typed text, which also
                // keeps Substring from throwing, and must begin with it under a culture-sensitive,
                // case-sensitive compare. Empty text matches every title.
                if (cmBox_AccountTitle.Text.Length <= accountTitleList[i].keyword.Length && String.Compare(cmBox_AccountTitle.Text, accountTitleList[i].keyword.Substring(0, cmBox_AccountTitle.Text.Length)) == 0)
                {
                    DataRow dr = DGV_ACCOUNTTITLE_DATA.Tables["Main"].NewRow();
                    dr["INDEX"] = i.ToString();
                    dr["名称"] = accountTitleList[i].name;
                    dr["キーワード"] = accountTitleList[i].keyword;
                    DGV_ACCOUNTTITLE_DATA.Tables["Main"].Rows.Add(dr);
                }
            }
            // Making the first row current gives the Up, Down and Return handling a starting row.
            if (DGV_AccountTitle.Rows.Count > 0)
            {
                DGV_AccountTitle.CurrentCell = DGV_AccountTitle["名称", 0];
            }
        }

        // 課税区分サジェストDGV表示処理
        private void dispDgvTax()
        {
            DGV_TAX_DATA.Tables["Main"].Rows.Clear();
            for (int i = 0; i < taxingDistrictList.Count; i++)
            {
                // Same prefix rule as the title grid, applied to the tax keywords.
                if (cmBox_taxingDistrict.Text.Length <= taxingDistrictList[i].keyword.Length && String.Compare(cmBox_taxingDistrict.Text, taxingDistrictList[i].keyword.Substring(0, cmBox_taxingDistrict.Text.Length)) == 0)
                {
                    DataRow dr = DGV_TAX_DATA.Tables["Main"].NewRow();
                    dr["INDEX"] = i.ToString();
                    // Builds the same display name as the tax combo items in the constructor.
                    String Name = taxingDistrictList[i].name;
                    if (taxingDistrictList[i].rate != 0)
                    {
                        Name += taxingDistrictList[i].rate.ToString() + "%";
                        switch (taxingDistrictList[i].roundingOff)
                        {
                            case 0: Name += " 切捨て"; break;
                            case 1: Name += " 切上げ"; break;
                            case 2: Name += " 四捨五入"; break;
                        }
                    }
                    dr["名称"] = Name;
                    dr["キーワード"] = taxingDistrictList[i].keyword;
                    DGV_TAX_DATA.Tables["Main"].Rows.Add(dr);
                }
            }
            if (DGV_Tax.Rows.Count > 0)
            {
                DGV_Tax.CurrentCell = DGV_Tax["名称", 0];
            }
        }

        // 入力チェック
        private Boolean inputCheck()
        {
            String date;
            uint tId;
            int idCnt = 0;
            String errMsg;
            String logMsg;
            TransactionData _transactionData;
            // Counts the stored records of every tab that belong to this tab.
            for (tId = 0; tId < transactionDataMgr.count; tId++)
            {
                transactionDataMgr.getByOrder(out errMsg, out logMsg, out _transactionData, tId);
                if(_transactionData.idTab == inputTabId)
                {
                    idCnt++;
                }
            }
            // With 10 or more records in this tab, both adding and changing are refused. In change
            // mode the count includes the record being changed.
            if (idCnt >= 10)
            {
                MessageBox.Show("体験版では１帳簿あたり10件を超えるデータ入力はできません");
                return false;
            }
            try
            {
                // A missing "/" makes IndexOf return -1 and Substring throw, and non-numeric parts
                // make int.Parse throw; both are caught below. With company year 2021 and month 4,
                // "1/15" gives 2022 and 20220115, while "6/1" gives 20210601.
                date = (((companyData.year + (int.Parse(texBox_monthDay.Text.Substring(0, texBox_monthDay.Text.IndexOf("/"))) < companyData.month ? 1 : 0)) * 10000) + (int.Parse(texBox_monthDay.Text.Substring(0, texBox_monthDay.Text.IndexOf("/"))) * 100) + int.Parse(texBox_monthDay.Text.Substring(texBox_monthDay.Text.IndexOf("/") + 1))).ToString();
            }
            catch
            {
                MessageBox.Show("日付の入力が正しくありません");
                texBox_monthDay.Focus();
                return false;
            }
            // The 8-digit string is then passed to StrCheck.isDate; a rejection gets the same
            // message and focus as a parse failure.
            if (!CompLib.StrCheck.isDate(date))
            {
                MessageBox.Show("日付の入力が正しくありません");
                texBox_monthDay.Focus();
                return false;
            }
            // SelectedIndex is -1 when the typed combo text does not match any item.
            if (cmBox_AccountTitle.SelectedIndex < 0)
            {
                MessageBox.Show("科目の入力が正しくありません");
                cmBox_AccountTitle.Focus();
                return false;
            }
            if (cmBox_taxingDistrict.SelectedIndex < 0)
            {
                MessageBox.Show("課税区分の入力が正しくありません");
                cmBox_taxingDistrict.Focus();
                return false;
            }
            // Both amounts are checked even when one box is hidden by dispBPArea_VisibleSet; a
            // hidden box normally still holds "0".
            if (!CompLib.StrCheck.isMoney(texBox_debtor.Text))
            {
                MessageBox.Show("金額の入力が正しくありません");
                texBox_debtor.Focus();
                return false;
            }
            if (!CompLib.StrCheck.isMoney(texBox_creditor.Text))
            {
                MessageBox.Show("金額の入力が正しくありません");
                texBox_creditor.Focus();
                return false;
            }
            return true;
        }

        // 閉じるボタンクリック
        void Btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        // 科目ボックスで選択した振替設定
        void cmBox_AccountTitle_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only on a user choice, not on code setting
            // SelectedIndex, so the constructor and selectAccountTitleKeyword call these three
            // refreshers themselves.
            cmBox_memo_ItemSet();
            cmBox_compationTab_ItemSet();
            dispBPArea_VisibleSet();
        }

        // 科目ボックスで選択した内容で借方・貸方を有効化
        private void dispBPArea_VisibleSet()
        {
            // The default 2 shows both boxes when the tab kind is outside 0 to 4.
            int dispBPArea = 2;
            switch (inputTabKind)
            {
                case 0:
                    dispBPArea = accountTitleList[cmBox_AccountTitle.SelectedIndex].CfgCash.dispBPArea;
                    break;
                case 2:
                    dispBPArea = accountTitleList[cmBox_AccountTitle.SelectedIndex].CfgCredit.dispBPArea;
                    break;
                case 3:
                    dispBPArea = accountTitleList[cmBox_AccountTitle.SelectedIndex].CfgCreditSales.dispBPArea;
                    break;
                case 4:
                    dispBPArea = accountTitleList[cmBox_AccountTitle.SelectedIndex].CfgPayable.dispBPArea;
                    break;
                case 1:
                    dispBPArea = accountTitleList[cmBox_AccountTitle.SelectedIndex].CfgPettyCash.dispBPArea;
                    break;
            }
            // 0 shows only the debit box, 1 only the credit box, and any other value shows both.
            if (dispBPArea == 0)
            {
                texBox_debtor.Visible = true;
                lbl_debtor.Visible = true;
                texBox_creditor.Visible = false;
                lbl_creditor.Visible = false;
            }
            else if (dispBPArea == 1)
            {
                texBox_debtor.Visible = false;
                lbl_debtor.Visible = false;
                texBox_creditor.Visible = true;
                lbl_creditor.Visible = true;
            }
            else
            {
                texBox_debtor.Visible = true;
                lbl_debtor.Visible = true;
                texBox_creditor.Visible = true;
                lbl_creditor.Visible = true;
            }
        }

        //入金欄でkeyPress
        void texBox_debtor_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enterキーを除く
            if (e.KeyChar != 13)
            {
                // Typing into one amount box zeroes the other, so at most one side holds an
                // amount. KeyPress runs before the character is inserted, so the saved text is the
                // value before this keystroke.
                texBox_creditor.Text = "0"; //入金を入力したことがわかった時点で出金は0
                strTempMoneyInput = ((TextBox)sender).Text; //不正な入力のときに戻すための一時的な値
            }
        }

        //出金欄でkeyPress
        void texBox_creditor_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enterキーを除く
            if (e.KeyChar != 13)
            {
                // Mirror of the debit handler: typing here zeroes the debit box.
                texBox_debtor.Text = "0";
                strTempMoneyInput = ((TextBox)sender).Text;
            }
        }

        /// <summary>
        /// Hides the suggestion grid when focus leaves the combo, unless focus has moved into the
        /// grid itself.
        /// </summary>
        void cmBox_AccountTitle_Leave(object sender, EventArgs e)
        {
            if (!DGV_AccountTitle.Focused)
            {
                DGV_AccountTitle.Visible = false;
            }
        }

        /// <summary>
        /// Mirror of the combo's Leave: the grid stays visible while focus goes back to the combo.
        /// </summary>
        void DGV_AccountTitle_Leave(object sender, EventArgs e)
        {
            if (!cmBox_AccountTitle.Focused)
            {
                DGV_AccountTitle.Visible = false;
            }
        }

        /// <summary>
        /// TextUpdate fires on user typing, so each keystroke shows the grid and refilters it by
        /// keyword prefix.
        /// </summary>
        void cmBox_AccountTitle_TextUpdate(object sender, EventArgs e)
        {
            DGV_AccountTitle.Visible = true;
            DGV_AccountTitle.Columns["INDEX"].Visible = false;
            dispDgvAccountTitle();
        }
        /// <summary>
        /// While the grid is visible, Up and Down move the current row within bounds and Return
        /// applies it; SuppressKeyPress keeps the combo from handling those keys itself. Return
        /// then also moves focus forward, with or without the grid.
        /// </summary>
        void cmBox_AccountTitle_KeyDown(object sender, KeyEventArgs e)
        {
            if (DGV_AccountTitle.Visible)
            {
                if (e.KeyCode == Keys.Up)
                {
                    if (DGV_AccountTitle.Rows.Count >= 2 &&
                        DGV_AccountTitle.CurrentCell.RowIndex > 0)
                    {
                        DGV_AccountTitle.CurrentCell = DGV_AccountTitle["名称", DGV_AccountTitle.CurrentCell.RowIndex - 1];
                    }
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    if (DGV_AccountTitle.Rows.Count >= 2 &&
                        DGV_AccountTitle.CurrentCell.RowIndex < DGV_AccountTitle.Rows.Count - 1)
                    {
                        DGV_AccountTitle.CurrentCell = DGV_AccountTitle["名称", DGV_AccountTitle.CurrentCell.RowIndex + 1];
                    }
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Return)
                {
                    if (DGV_AccountTitle.CurrentCell != null)
                    {
                        selectAccountTitleKeyword();
                    }
                    e.SuppressKeyPress = true;
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }
        /// <summary>
        /// A click applies the clicked row, then jumps to the memo combo.
        /// </summary>
        void DGV_AccountTitle_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            selectAccountTitleKeyword();
            cmBox_memo.Focus();
        }

        /// <summary>
        /// Maps the grid row back to a list index through the hidden INDEX column. Setting
        /// SelectedIndex in code raises no SelectionChangeCommitted, so the dependent refreshes are
        /// called here.
        /// </summary>
        void selectAccountTitleKeyword()
        {
            int index = DGV_AccountTitle.CurrentCell.RowIndex;
            cmBox_AccountTitle.SelectedIndex = int.Parse(DGV_AccountTitle.Rows[index].Cells["INDEX"].Value.ToString());

            cmBox_memo_ItemSet();
            cmBox_compationTab_ItemSet();
            dispBPArea_VisibleSet();
        }

        /// <summary>
        /// Return moves focus forward in tab order, wrapping past the last control.
        /// </summary>
        void input_Control_KeyDown(object sender, KeyEventArgs e)
        {
            // キーが押された時の処理
            if (e.KeyCode == Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// Same focus rule as the title grid, applied to the tax combo and its grid.
        /// </summary>
        void cmBox_taxingDistrict_Leave(object sender, EventArgs e)
        {
            if (!DGV_Tax.Focused)
            {
                DGV_Tax.Visible = false;
            }
        }

        void DGV_Tax_Leave(object sender, EventArgs e)
        {
            if (!cmBox_taxingDistrict.Focused)
            {
                DGV_Tax.Visible = false;
            }
        }

        /// <summary>
        /// Shows and refilters the tax suggestions on each user edit.
        /// </summary>
        void cmBox_taxingDistrict_TextUpdate(object sender, EventArgs e)
        {
            DGV_Tax.Visible = true;
            DGV_Tax.Columns["INDEX"].Visible = false;
            dispDgvTax();
        }
        /// <summary>
        /// Same keyboard handling as the title combo, applied to the tax grid.
        /// </summary>
        void cmBox_taxingDistrict_KeyDown(object sender, KeyEventArgs e)
        {
            if (DGV_Tax.Visible)
            {
                if (e.KeyCode == Keys.Up)
                {
                    if (DGV_Tax.Rows.Count >= 2 &&
                        DGV_Tax.CurrentCell.RowIndex > 0)
                    {
                        DGV_Tax.CurrentCell = DGV_Tax["名称", DGV_Tax.CurrentCell.RowIndex - 1];
                    }
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    if (DGV_Tax.Rows.Count >= 2 &&
                        DGV_Tax.CurrentCell.RowIndex < DGV_Tax.Rows.Count - 1)
                    {
                        DGV_Tax.CurrentCell = DGV_Tax["名称", DGV_Tax.CurrentCell.RowIndex + 1];
                    }
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Return)
                {
                    if (DGV_Tax.CurrentCell != null)
                    {
                        selectTaxKeyword();
                    }
                    e.SuppressKeyPress = true;
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                this.SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        /// <summary>
        /// After applying the row, focus moves on from the grid's tab position, which sits just
        /// before the amount boxes.
        /// </summary>
        void DGV_Tax_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            selectTaxKeyword();
            this.SelectNextControl((Control)sender, true, true, true, true);
        }

        /// <summary>
        /// Only the index is set; no other control depends on the tax selection.
        /// </summary>
        void selectTaxKeyword()
        {
            int index = DGV_Tax.CurrentCell.RowIndex;
            cmBox_taxingDistrict.SelectedIndex = int.Parse(DGV_Tax.Rows[index].Cells["INDEX"].Value.ToString());
        }

        // DateTimePickerで日付選択
        void dateTimePicker1_CloseUp(object sender, EventArgs e)
        {
            // The chosen day is copied into the text box as unpadded month/day. The picker's
            // limits are then widened again, so the fiscal bounds apply only while the calendar is
            // open.
            texBox_monthDay.Text = dateTimePicker1.Value.Month.ToString() + "/" + dateTimePicker1.Value.Day.ToString(); //カレンダーから持ってくる
            ((DateTimePicker)sender).MinDate = new DateTime(1900, 1, 1);
            ((DateTimePicker)sender).MaxDate = new DateTime(2100, 1, 1);
        }

        //入金欄か出金欄でkeyDown
        void KeyDown_MoneyInput(object sender, KeyEventArgs e)
        {
            // キーが押された時の処理
            if (e.KeyCode == Keys.Return)
            {
                // Return only moves focus and skips the snapshot below.
                this.SelectNextControl((Control)sender, true, true, true, true);
                return;
            }
            // KeyDown runs before KeyPress and TextChanged, so this snapshot is the text to roll
            // back to if the edit is rejected.
            strTempMoneyInput = ((System.Windows.Forms.TextBox)sender).Text;
        }

        //入金欄か出金欄でテキスト変更
        void TextChanged_MoneyInput(object sender, EventArgs e)
        {
            // Empty text and a lone "-" are allowed as in-between states while typing. Any other
            // text that isMoney rejects is replaced by the saved snapshot; for example, "12"
            // followed by a rejected character returns to "12".
            String txtInput = ((TextBox)sender).Text;
            if (txtInput != "")
            {
                if (txtInput != "-")
                {
                    if (!CompLib.StrCheck.isMoney(txtInput))
                    {
                        ((TextBox)sender).Text = strTempMoneyInput;
                    }
                }
            }
        }

        //入金欄か出金欄にフォーカスが入った時
        void Enter_MoneyInput(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = ((TextBox)sender).Text.Replace(",", "");
        }

        /// <summary>
        /// Formats the amount with commas on leaving the box, which Enter_MoneyInput strips off
        /// again on return.
        /// </summary>
        void Leave_MoneyInput (object sender, EventArgs e)
        {
            ((TextBox)sender).Text = CompLib.StrConv.toCommaMoney(((TextBox)sender).Text);
        }

        /// <summary>
        /// Limits the calendar to the fiscal year only while it is open; CloseUp lifts the limits
        /// afterwards.
        /// </summary>
        void dateTimePicker1_DropDown(object sender, EventArgs e)
        {
            ((DateTimePicker)sender).MinDate = minDate;
            ((DateTimePicker)sender).MaxDate = maxDate;
        }

        /// <summary>
        /// Opening the combo's own list hides the suggestion grid so the two do not overlap.
        /// </summary>
        void cmBox_AccountTitle_DropDown(object sender, EventArgs e)
        {
            DGV_AccountTitle.Visible = false;
        }
        /// <summary>
        /// Same as for the title combo: the tax suggestion grid is hidden while the native list is
        /// open.
        /// </summary>
        void cmBox_taxingDistrict_DropDown(object sender, EventArgs e)
        {
            DGV_Tax.Visible = false;
        }
    }
}
