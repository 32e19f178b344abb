using System;
using System.Data;
using System.Windows.Forms;

namespace ElnoZo
{
    /// <summary>
    /// Lists account titles for the ledger selected by state (0 to 4). It handles reordering, use
    /// toggling, add, edit, delete and memo editing through accountTitleMgrRef.
    /// </summary>
    public class AccountTitleCfgForm : Form
    {
        // このフォームの状態を表わします
        int state;

        // コンストラクタから渡される参照を保持します
        AccountTitleMgr accountTitleMgrRef;
        /// <summary>
        /// In this form it is consulted only to refuse deleting a title that a transaction refers
        /// to.
        /// </summary>
        TransactionDataMgr transactionDataMgr;

        private System.ComponentModel.IContainer components = null;
        private SplitContainer splitVertical;
        private SplitContainer splitSide;
        private DataGridView DGV;
        private Button Btn_up;
        private Button Btn_use;
        private Button Btn_down;
        private Button Btn_delete;
        private Button Btn_edit;
        private Button Btn_abstractEdit;
        private Button Btn_close;
        private Button Btn_add;

        private TabControl tabCtrl_TabSelect;
        private TabPage tabPage_Money;
        private TabPage tabPage_PettyCash;
        private TabPage tabPage_Credit;
        
        // 表示用テーブル・オブジェクト
        DataSet DGV_DATA = new DataSet();

        // DataGridViewに表示するカラム項目（Tables）を追加するメソッド
        private void NewDataSet()
        {
            // These column names are the keys used by every DGV lookup and by DISP, so a rename
            // must be made everywhere.
            DGV_DATA.Tables.Add("AccountTitleCfg");
            DGV_DATA.Tables["AccountTitleCfg"].Columns.Add("No");
            DGV_DATA.Tables["AccountTitleCfg"].Columns.Add("科目");
            DGV_DATA.Tables["AccountTitleCfg"].Columns.Add("短縮ID");
            DGV_DATA.Tables["AccountTitleCfg"].Columns.Add("借方");
            DGV_DATA.Tables["AccountTitleCfg"].Columns.Add("貸方");
            DGV_DATA.Tables["AccountTitleCfg"].Columns.Add("科目データＩＤ");
            DGV_DATA.Tables["AccountTitleCfg"].Columns.Add("使用/不使用");
            
            // テーブル項目をDGVに表示
            DGV.DataSource = DGV_DATA;
            // The grid columns are generated from the table on binding, so the width and
            // visibility settings below only work after DataMember is set.
            DGV.DataMember = "AccountTitleCfg";

            // Noの列設定
            DGV.Columns["No"].Width = 35;

            // 科目の列設定
            DGV.Columns["科目"].Width = 160;

            // 短縮IDの列設定
            DGV.Columns["短縮ID"].Width = 140;

            // 借方の列設定
            DGV.Columns["借方"].Width = 60;

            // 貸方の列設定
            DGV.Columns["貸方"].Width = 60;

            // 科目データＩＤの列設定
            DGV.Columns["科目データＩＤ"].Width = 30;

            // 並び替え不可、ヘッダーは折り返さない
            for (int col = 0; col < DGV.Columns.Count; col++)
            {
                DGV.Columns[col].SortMode = DataGridViewColumnSortMode.NotSortable;
                DGV.Columns[col].HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            }

            // 非表示
            DGV.Columns["科目データＩＤ"].Visible = false;

            // 使用/不使用
            DGV.Columns["使用/不使用"].Visible = false;

            // The handler reads the hidden 使用/不使用 column, which is why that column is hidden
            // rather than removed.
            DGV.CellFormatting += new DataGridViewCellFormattingEventHandler(DGV_CellFormatting);
        }

        /// <summary>
        /// Relabels the 借方 and 貸方 headers for the current state, then rebuilds the rows. A state
        /// outside 0 to 4 keeps the previous headers.
        /// </summary>
        private void STATUS_CHANGE()
        {
            switch (state)
            {
                // 状態：現金
                case 0:
                    //フラグ変更
                    DGV.Columns["借方"].HeaderText = "入金";
                    DGV.Columns["貸方"].HeaderText = "出金";
                    // 状態変更
                    this.state = 0;
                    break;

                // 状態：小口現金
                case 1:
                    //フラグ変更
                    DGV.Columns["借方"].HeaderText = "入金";
                    DGV.Columns["貸方"].HeaderText = "出金";
                    // 状態変更
                    this.state = 1;
                    break;

                // 状態：預金
                case 2:
                    //フラグ変更
                    DGV.Columns["借方"].HeaderText = "預入";
                    DGV.Columns["貸方"].HeaderText = "引出";
                     // 状態変更
                   this.state = 2;
                    break;

                // 状態：売掛金
                case 3:
                    //フラグ変更
                    DGV.Columns["借方"].HeaderText = "売上";
                    DGV.Columns["貸方"].HeaderText = "入金";
                    // 状態変更
                    this.state = 3;
                    break;

                // 状態：買掛金
                case 4:
                    //フラグ変更
                    DGV.Columns["借方"].HeaderText = "仕入";
                    DGV.Columns["貸方"].HeaderText = "支払";
                    // 状態変更
                    this.state = 4;
                    break;

            }
            DISP();
        }

        /// <summary>
        /// Rebuilds the whole table in the stored order for the current state. The table is cleared
        /// first, so the current row is lost and callers restore it by index afterwards.
        /// </summary>
        private void DISP()
        {
            int area = 0;
            string errMsg,logMsg;
            AccountTitleData data;
            DataRow row;
            uint no;

            // Declared outside the loop, so an area value other than 0, 1 or 2 leaves the previous
            // row's marks in place.
            string balanceSideIndex = "";
            string balanceSideAbs = "";
            bool CfgStatus = true;

            DGV_DATA.Tables["AccountTitleCfg"].Rows.Clear();
            for (uint i = 0; i < accountTitleMgrRef.count; i++)
            {
                row = DGV_DATA.Tables["AccountTitleCfg"].NewRow();
                accountTitleMgrRef.getByOrder(out errMsg, out logMsg, out data, state,i);
                no = i + 1;

                //フラグ取得
                switch (state)
                {
                    // 状態：現金
                    case 0:
                        CfgStatus = data.CfgCash.use;
                        break;

                    // 状態：小口現金
                    case 1:
                        CfgStatus = data.CfgPettyCash.use;
                        break;

                    // 状態：預金
                    case 2:
                        CfgStatus = data.CfgCredit.use;
                        break;

                    // 状態：売掛金
                    case 3:
                        CfgStatus = data.CfgCreditSales.use;

                        break;

                    // 状態：買掛金
                    case 4:
                        CfgStatus = data.CfgPayable.use;
                        break;
                }

                //表示エリア取得
                switch (state)
                {
                    // 状態：現金
                    case 0:
                        area = data.CfgCash.dispBPArea;
                        break;

                    // 状態：小口現金
                    case 1:
                        area = data.CfgPettyCash.dispBPArea;
                        break;

                    // 状態：預金
                    case 2:
                        area = data.CfgCredit.dispBPArea;
                        break;

                    // 状態：売掛金
                    case 3:
                        area = data.CfgCreditSales.dispBPArea;
                        break;

                    // 状態：買掛金
                    case 4:
                        area = data.CfgPayable.dispBPArea;
                        break;
                }
                
                //グリッドに反映
                switch (area)
                {
                    // 左のみ
                    case 0:
                        balanceSideIndex = "○";
                        balanceSideAbs = "";
                        break;
                    // 右のみ
                    case 1:
                        balanceSideIndex = "";
                        balanceSideAbs = "○";
                        break;
                    // 両方
                    case 2:
                        balanceSideIndex = "○";
                        balanceSideAbs = "○";
                        break;
                }

                row["No"] = no.ToString();
                row["科目"] = data.name;
                row["短縮ID"] = data.keyword;
                row["借方"] = balanceSideIndex;
                row["貸方"] = balanceSideAbs;
                row["科目データＩＤ"] = data.id.ToString();
                // The flag is stored as the text "True" or "False", and DGV_CellFormatting
                // compares against "False".
                row["使用/不使用"] = CfgStatus.ToString();
                DGV_DATA.Tables["AccountTitleCfg"].Rows.Add(row);
            }
        }

        public AccountTitleCfgForm(AccountTitleMgr a, TransactionDataMgr t)
        {
            InitializeComponent();

            // データを保持
            accountTitleMgrRef = a;
            transactionDataMgr = t;

            // The columns are generated by NewDataSet, so it must run before STATUS_CHANGE sets
            // their header text.
            GridCompat.keepColumnsAndCurrentRow(DGV);
            NewDataSet();
            state = 0;

            STATUS_CHANGE();
            DISP();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Btn_abstractEdit_Click(object sender, EventArgs e)
        {
            int select;
            string errMsg,logMsg;
            uint id;
            AccountTitleData data;
            if (DGV.CurrentRow == null) return;     // 一覧が空
            uint selectedRowIndex = uint.Parse(this.DGV.CurrentRow.Index.ToString());

            # region 情報を取得
            // The hidden ID column is used instead of the row position because row order depends
            // on the tab.
            id = uint.Parse(DGV["科目データＩＤ", DGV.CurrentRow.Index].Value.ToString());
            accountTitleMgrRef.getById(out errMsg, out logMsg, out data, id);
            #endregion

            AccountTitleAbstractForm form = new AccountTitleAbstractForm(data,data.name);
            select = (int)form.ShowDialog(this);
            // The memo list is stored only on OK, so Cancel discards the edits.
            if(select==(int)DialogResult.OK){
                accountTitleMgrRef.setMemoList(out errMsg, out logMsg, id, form.AccountTitleMemoList);
                //テキスト編集時
                DISP();
                // DISP has rebuilt the rows, so the selection is put back on the same row index.
                DGV.CurrentCell = DGV["No", (int)selectedRowIndex];
            }
            form.Close();
            form.Dispose();
        }

        private void Btn_add_Click(object sender, EventArgs e)
        {
            int select;
            uint id=0;
            string errMsg,logMsg;
            AccountTitleData data;
            data = new AccountTitleData();
            uint selectedRowIndex = 0;

            // With no titles there is no CurrentRow to read, so the index stays 0.
            if (accountTitleMgrRef.count != 0)
            {
                selectedRowIndex = uint.Parse(this.DGV.CurrentRow.Index.ToString());
            }

            AccountTitleEditForm form = new AccountTitleEditForm(data, 0, state, accountTitleMgrRef, id);
            select = (int)form.ShowDialog(this);
            if (select == (int)DialogResult.OK)
            {
                accountTitleMgrRef.add(out errMsg, out logMsg, form.AccountTitleName, form.AccountTitleKeyWord, form.AccountTitleCASHChacked, form.AccountTitlePETTY_CASHChacked, form.AccountTitleCREDITChacked, form.AccountTitleCREDIT_SALESChacked, form.AccountTitlePAYABLEChacked, form.AccountTitleBalanceState);

                DISP();

                // 一覧を表示していない場合、選択せずにメソッドを抜ける
                if (selectedRowIndex != 0)
                    DGV.CurrentCell = DGV["No", (int)selectedRowIndex];
            }
            form.Close();
            form.Dispose();
        }

        private void Btn_edit_Click(object sender, EventArgs e)
        {
            // -1:できる限り選択行の位置を保持
            int select;
            string errMsg, logMsg;
            uint id;
            AccountTitleData data;

            if (DGV.CurrentRow == null) return;     // 一覧が空

            # region 情報を取得
            uint selectedRowIndex = uint.Parse(this.DGV.CurrentRow.Index.ToString());
            // With FullRowSelect and MultiSelect off, SelectedRows[0] is the current row.
            id = uint.Parse(DGV.SelectedRows[0].Cells["科目データＩＤ"].Value.ToString());
            accountTitleMgrRef.getById(out errMsg, out logMsg, out data, id);
            #endregion

            AccountTitleEditForm form = new AccountTitleEditForm(data, 1, state, accountTitleMgrRef, id);
            select = (int)form.ShowDialog(this);
            if (select == (int)DialogResult.OK)
            {
                accountTitleMgrRef.change(out errMsg, out logMsg, id, form.AccountTitleName, form.AccountTitleKeyWord, form.AccountTitleCASHChacked, form.AccountTitlePETTY_CASHChacked, form.AccountTitleCREDITChacked, form.AccountTitleCREDIT_SALESChacked, form.AccountTitlePAYABLEChacked, form.AccountTitleBalanceState);

                DISP();
                DGV.CurrentCell = DGV["No", (int)selectedRowIndex];
            }
            form.Close();
            form.Dispose();
        }

        // タブの状態により、ステータスを分ける
        private void tabCtrl_TabSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tab index is used directly as the state.
            switch (tabCtrl_TabSelect.SelectedIndex)
            {
                case 0:
                    state = 0;
                    break;
                case 1:
                    state = 1;
                    break;
                case 2:
                    state = 2;
                    break;
                case 3:
                    state = 3;
                    break;
                case 4:
                    state = 4;
                    break;
            }

            STATUS_CHANGE();
        }

        private void Btn_delete_Click(object sender, EventArgs e)
        {
            if (DGV.CurrentRow == null) return;     // 一覧が空
            DialogResult result = MessageBox.Show("科目を削除します。\n宜しいですか？", "確認", MessageBoxButtons.OKCancel);

            // OKを選択したら、下を実行
            // キャンセルを選択したら、returnして削除を行わない
            if ((int)result == (int)DialogResult.Cancel)
                return;

            string errMsg, logMsg;
            AccountTitleData data;
            TransactionData tData;
            uint id;

            # region IDを取得して、科目を検索
            // Titles flagged intendTab can never be deleted. The loop below also refuses any title
            // referenced by a transaction's idAccountTitle.
            id = uint.Parse((string)DGV["科目データＩＤ", DGV.CurrentRow.Index].Value);
            accountTitleMgrRef.getById(out errMsg, out logMsg, out data, id);
            // 削除できない科目の場合は、ダイアログ表示して戻る
            if (data.intendTab)
            {
                MessageBox.Show("この科目は削除できません");
                return;
            }
            # endregion

            # region トランザクションデータが現在選択されている科目を使用しているかチェック
            // ループを回して使用しているかチェック
            for (uint j = 0; j < transactionDataMgr.count; j++)
            {
                transactionDataMgr.getByOrder(out logMsg,out logMsg,out tData, j);

                if (id == tData.idAccountTitle)
                {
                    MessageBox.Show("この科目は使用中なので、削除できません");
                    return;
                }
            }
            # endregion

            // 削除
            accountTitleMgrRef.delete(out errMsg, out logMsg, id);
            DISP();
        }

        private void Btn_up_Click(object sender, EventArgs e)
        {
            string errMsg, logMsg;
            uint id1 = 0, id2 = 0;
            // 移動する位置(-1)
            uint upperRowIndex = 0;
            if (DGV.CurrentRow == null) return;     // 一覧が空

            // At row 0 this wraps to uint.MaxValue, but the value is only used inside the guard
            // below.
            upperRowIndex = uint.Parse(this.DGV.CurrentRow.Index.ToString()) - 1;

            if (this.DGV.CurrentRow.Index != 0)
            {
                id1 = uint.Parse((string)DGV.SelectedRows[0].Cells["科目データＩＤ"].Value);
                id2 = uint.Parse((string)DGV["科目データＩＤ", (int)upperRowIndex].Value);
                // The two titles swap places in the order of the current state only, and the
                // selection then follows the moved title up one row.
                accountTitleMgrRef.changeOrder(out errMsg, out logMsg, id2, id1, state);
                DISP();
                DGV.CurrentCell = DGV["No", (int)upperRowIndex];
            }
        }

        private void Btn_down_Click(object sender, EventArgs e)
        {
            string errMsg, logMsg;
            uint id1 = 0, id2 = 0;
            // 移動する位置(+1)と現在の行に飛ぶ時に使う、変更前の行
            uint lowerRowIndex = 0, currentRowIndex = 0;
            if (DGV.CurrentRow == null) return;     // 一覧が空

            int i = DGV.CurrentRow.Index;
            currentRowIndex = uint.Parse(i.ToString());
            lowerRowIndex = uint.Parse(this.DGV.CurrentRow.Index.ToString()) + 1;
            // 現在の行が最終行でなかったら
            if (currentRowIndex != accountTitleMgrRef.count - 1)
            {
                id1 = uint.Parse((string)DGV.SelectedRows[0].Cells["科目データＩＤ"].Value);
                id2 = uint.Parse((string)DGV["科目データＩＤ", (int)lowerRowIndex].Value);
                accountTitleMgrRef.changeOrder(out errMsg, out logMsg, id2, id1, state);
                DISP();
                DGV.CurrentCell = DGV["No", (int)lowerRowIndex];
            }
        }

        private void Btn_use_Click(object sender, EventArgs e)
        {
            string errMsg, logMsg;
            AccountTitleData d;
            uint id;
            string name, keyword;
            int dispBPArea;
            bool useCash, usePettyCash, useCredit, useCreditSales, usePayable;

            // 選択している行を記憶
            if (DGV.CurrentRow == null) return;     // 一覧が空
            uint selectedRowIndex = uint.Parse(this.DGV.CurrentRow.Index.ToString());

            // 科目データIDで検索
            id = uint.Parse((string)DGV.SelectedRows[0].Cells["科目データＩＤ"].Value);
            accountTitleMgrRef.getById(out errMsg, out logMsg, out d, id);

            // 変更前の格納
            name = d.name;
            keyword = d.keyword;
            useCash = d.CfgCash.use;
            usePettyCash = d.CfgPettyCash.use;
            useCredit = d.CfgCredit.use;
            useCreditSales = d.CfgCreditSales.use;
            usePayable = d.CfgPayable.use;

            // 選択されている列で、どちら側に表示するかを判断する
            if ((string)DGV.SelectedRows[0].Cells["貸方"].Value == "")
                // 左
                dispBPArea = (state != 4) ? 0 : 1;
            else if ((string)DGV.SelectedRows[0].Cells["借方"].Value == "")
                // 右
                dispBPArea = (state != 4) ? 1 : 0;
            else
                // 両方
                dispBPArea = 2;

            // フラグをきりかえる
            switch (state)
            {
                // 状態：現金
                case 0:
                    useCash = (d.CfgCash.use) ? false : true;
                    break;

                // 状態：小口現金
                case 1:
                    usePettyCash = (d.CfgPettyCash.use) ? false : true;
                    break;

                // 状態：預金
                case 2:
                    useCredit = (d.CfgCredit.use) ? false : true;
                    break;

                // 状態：売掛金
                case 3:
                    useCreditSales = (d.CfgCreditSales.use) ? false : true;
                    break;

                // 状態：買掛金
                case 4:
                    usePayable = (d.CfgPayable.use) ? false : true;
                    break;

            }
            // All fields are written back unchanged except the use flag of the current tab, which
            // is inverted.
            accountTitleMgrRef.change(out errMsg, out logMsg, id, name, keyword, useCash, usePettyCash, useCredit, useCreditSales, usePayable, dispBPArea);

            DISP();
            DGV.CurrentCell = DGV["No", (int)selectedRowIndex];
        }

        /// <summary>
        /// The handler runs for every cell, so the whole row of an unused title turns grey.
        /// </summary>
        private void DGV_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // 不使用の項目に色を付ける
            if ((string)DGV["使用/不使用", e.RowIndex].Value == "False")
                e.CellStyle.BackColor = System.Drawing.Color.LightGray;
        }
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">
        /// マネージ リソースが破棄される場合 true、破棄されない場合は false です。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountTitleCfgForm));
            this.splitVertical = new System.Windows.Forms.SplitContainer();
            this.tabCtrl_TabSelect = new System.Windows.Forms.TabControl();
            this.tabPage_Money = new System.Windows.Forms.TabPage();
            this.tabPage_PettyCash = new System.Windows.Forms.TabPage();
            this.tabPage_Credit = new System.Windows.Forms.TabPage();
            this.splitSide = new System.Windows.Forms.SplitContainer();
            this.DGV = new System.Windows.Forms.DataGridView();
            this.Btn_close = new System.Windows.Forms.Button();
            this.Btn_delete = new System.Windows.Forms.Button();
            this.Btn_add = new System.Windows.Forms.Button();
            this.Btn_edit = new System.Windows.Forms.Button();
            this.Btn_abstractEdit = new System.Windows.Forms.Button();
            this.Btn_use = new System.Windows.Forms.Button();
            this.Btn_down = new System.Windows.Forms.Button();
            this.Btn_up = new System.Windows.Forms.Button();
            this.splitVertical.Panel1.SuspendLayout();
            this.splitVertical.Panel2.SuspendLayout();
            this.splitVertical.SuspendLayout();
            this.tabCtrl_TabSelect.SuspendLayout();
            this.splitSide.Panel1.SuspendLayout();
            this.splitSide.Panel2.SuspendLayout();
            this.splitSide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).BeginInit();
            this.SuspendLayout();
            // 
            // splitVertical
            // 
            this.splitVertical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitVertical.IsSplitterFixed = true;
            this.splitVertical.Location = new System.Drawing.Point(0, 0);
            this.splitVertical.Name = "splitVertical";
            this.splitVertical.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitVertical.Panel1
            // 
            this.splitVertical.Panel1.Controls.Add(this.tabCtrl_TabSelect);
            // 
            // splitVertical.Panel2
            // 
            this.splitVertical.Panel2.Controls.Add(this.splitSide);
            this.splitVertical.Size = new System.Drawing.Size(632, 626);
            this.splitVertical.SplitterDistance = 31;
            this.splitVertical.TabIndex = 0;
            // 
            // tabCtrl_TabSelect
            // 
            this.tabCtrl_TabSelect.Controls.Add(this.tabPage_Money);
            this.tabCtrl_TabSelect.Controls.Add(this.tabPage_PettyCash);
            this.tabCtrl_TabSelect.Controls.Add(this.tabPage_Credit);
            this.tabCtrl_TabSelect.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabCtrl_TabSelect.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.tabCtrl_TabSelect.Location = new System.Drawing.Point(0, 5);
            this.tabCtrl_TabSelect.Name = "tabCtrl_TabSelect";
            this.tabCtrl_TabSelect.SelectedIndex = 0;
            this.tabCtrl_TabSelect.Size = new System.Drawing.Size(632, 26);
            this.tabCtrl_TabSelect.TabIndex = 11;
            this.tabCtrl_TabSelect.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_TabSelect_SelectedIndexChanged);
            // 
            // tabPage_Money
            // 
            this.tabPage_Money.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Money.Name = "tabPage_Money";
            this.tabPage_Money.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Money.Size = new System.Drawing.Size(624, 0);
            this.tabPage_Money.TabIndex = 0;
            this.tabPage_Money.Text = "現金出納帳";
            this.tabPage_Money.UseVisualStyleBackColor = true;
            // 
            // tabPage_PettyCash
            // 
            this.tabPage_PettyCash.Location = new System.Drawing.Point(4, 25);
            this.tabPage_PettyCash.Name = "tabPage_PettyCash";
            this.tabPage_PettyCash.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_PettyCash.Size = new System.Drawing.Size(624, -3);
            this.tabPage_PettyCash.TabIndex = 1;
            this.tabPage_PettyCash.Text = "小口現金";
            this.tabPage_PettyCash.UseVisualStyleBackColor = true;
            // 
            // tabPage_Credit
            // 
            this.tabPage_Credit.Location = new System.Drawing.Point(4, 25);
            this.tabPage_Credit.Name = "tabPage_Credit";
            this.tabPage_Credit.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Credit.Size = new System.Drawing.Size(624, -3);
            this.tabPage_Credit.TabIndex = 2;
            this.tabPage_Credit.Text = "預金出納帳";
            this.tabPage_Credit.UseVisualStyleBackColor = true;
            // 
            // splitSide
            // 
            this.splitSide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitSide.IsSplitterFixed = true;
            this.splitSide.Location = new System.Drawing.Point(0, 0);
            this.splitSide.Name = "splitSide";
            // 
            // splitSide.Panel1
            // 
            this.splitSide.Panel1.Controls.Add(this.DGV);
            // 
            // splitSide.Panel2
            // 
            this.splitSide.Panel2.Controls.Add(this.Btn_close);
            this.splitSide.Panel2.Controls.Add(this.Btn_delete);
            this.splitSide.Panel2.Controls.Add(this.Btn_add);
            this.splitSide.Panel2.Controls.Add(this.Btn_edit);
            this.splitSide.Panel2.Controls.Add(this.Btn_abstractEdit);
            this.splitSide.Panel2.Controls.Add(this.Btn_use);
            this.splitSide.Panel2.Controls.Add(this.Btn_down);
            this.splitSide.Panel2.Controls.Add(this.Btn_up);
            this.splitSide.Size = new System.Drawing.Size(632, 591);
            this.splitSide.SplitterDistance = 491;
            this.splitSide.TabIndex = 6;
            // 
            // DGV
            // 
            this.DGV.AllowUserToAddRows = false;
            this.DGV.AllowUserToDeleteRows = false;
            this.DGV.AllowUserToResizeColumns = false;
            this.DGV.AllowUserToResizeRows = false;
            this.DGV.BackgroundColor = System.Drawing.Color.White;
            this.DGV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DGV.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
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
            this.DGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV.Location = new System.Drawing.Point(0, 0);
            this.DGV.MultiSelect = false;
            this.DGV.Name = "DGV";
            this.DGV.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DGV.RowHeadersVisible = false;
            this.DGV.RowTemplate.Height = 21;
            this.DGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGV.Size = new System.Drawing.Size(491, 591);
            this.DGV.StandardTab = true;
            this.DGV.TabIndex = 1;
            // 
            // Btn_close
            // 
            this.Btn_close.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_close.Location = new System.Drawing.Point(11, 517);
            this.Btn_close.Name = "Btn_close";
            this.Btn_close.Size = new System.Drawing.Size(112, 30);
            this.Btn_close.TabIndex = 8;
            this.Btn_close.Text = "閉じる";
            this.Btn_close.UseVisualStyleBackColor = true;
            this.Btn_close.Click += new System.EventHandler(this.button6_Click);
            // 
            // Btn_delete
            // 
            this.Btn_delete.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_delete.Location = new System.Drawing.Point(11, 288);
            this.Btn_delete.Name = "Btn_delete";
            this.Btn_delete.Size = new System.Drawing.Size(112, 30);
            this.Btn_delete.TabIndex = 7;
            this.Btn_delete.Text = "削除";
            this.Btn_delete.UseVisualStyleBackColor = true;
            this.Btn_delete.Click += new System.EventHandler(this.Btn_delete_Click);
            // 
            // Btn_add
            // 
            this.Btn_add.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_add.Location = new System.Drawing.Point(11, 216);
            this.Btn_add.Name = "Btn_add";
            this.Btn_add.Size = new System.Drawing.Size(112, 30);
            this.Btn_add.TabIndex = 6;
            this.Btn_add.Text = "科目追加";
            this.Btn_add.UseVisualStyleBackColor = true;
            this.Btn_add.Click += new System.EventHandler(this.Btn_add_Click);
            // 
            // Btn_edit
            // 
            this.Btn_edit.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_edit.Location = new System.Drawing.Point(11, 252);
            this.Btn_edit.Name = "Btn_edit";
            this.Btn_edit.Size = new System.Drawing.Size(112, 30);
            this.Btn_edit.TabIndex = 6;
            this.Btn_edit.Text = "科目変更";
            this.Btn_edit.UseVisualStyleBackColor = true;
            this.Btn_edit.Click += new System.EventHandler(this.Btn_edit_Click);
            // 
            // Btn_abstractEdit
            // 
            this.Btn_abstractEdit.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_abstractEdit.Location = new System.Drawing.Point(11, 168);
            this.Btn_abstractEdit.Name = "Btn_abstractEdit";
            this.Btn_abstractEdit.Size = new System.Drawing.Size(112, 30);
            this.Btn_abstractEdit.TabIndex = 4;
            this.Btn_abstractEdit.Text = "摘要編集";
            this.Btn_abstractEdit.UseVisualStyleBackColor = true;
            this.Btn_abstractEdit.Click += new System.EventHandler(this.Btn_abstractEdit_Click);
            // 
            // Btn_use
            // 
            this.Btn_use.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_use.Location = new System.Drawing.Point(11, 132);
            this.Btn_use.Name = "Btn_use";
            this.Btn_use.Size = new System.Drawing.Size(112, 30);
            this.Btn_use.TabIndex = 3;
            this.Btn_use.Text = "使用/不使用";
            this.Btn_use.UseVisualStyleBackColor = true;
            this.Btn_use.Click += new System.EventHandler(this.Btn_use_Click);
            // 
            // Btn_down
            // 
            this.Btn_down.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_down.Location = new System.Drawing.Point(11, 85);
            this.Btn_down.Name = "Btn_down";
            this.Btn_down.Size = new System.Drawing.Size(112, 30);
            this.Btn_down.TabIndex = 2;
            this.Btn_down.Text = "↓";
            this.Btn_down.UseVisualStyleBackColor = true;
            this.Btn_down.Click += new System.EventHandler(this.Btn_down_Click);
            // 
            // Btn_up
            // 
            this.Btn_up.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_up.Location = new System.Drawing.Point(11, 49);
            this.Btn_up.Name = "Btn_up";
            this.Btn_up.Size = new System.Drawing.Size(112, 30);
            this.Btn_up.TabIndex = 1;
            this.Btn_up.Text = "↑";
            this.Btn_up.UseVisualStyleBackColor = true;
            this.Btn_up.Click += new System.EventHandler(this.Btn_up_Click);
            // 
            // AccountTitleCfgForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 626);
            this.Controls.Add(this.splitVertical);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(640, 660);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 660);
            this.Name = "AccountTitleCfgForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "科目設定";
            this.splitVertical.Panel1.ResumeLayout(false);
            this.splitVertical.Panel2.ResumeLayout(false);
            this.splitVertical.ResumeLayout(false);
            this.tabCtrl_TabSelect.ResumeLayout(false);
            this.splitSide.Panel1.ResumeLayout(false);
            this.splitSide.Panel2.ResumeLayout(false);
            this.splitSide.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
