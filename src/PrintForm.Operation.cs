/*
 * Sets up the print dialog for five kinds of output (journal, per-account journal, yearly account
 * summary, receivables/payables list, search results), chosen by the state passed in. The
 * constructor fills the period, book-kind, account and paper combo boxes from the dataset and
 * shows only the option groups that state uses. Print and preview both rebuild the print data
 * through startPrintData first, then set flgPrint before handing printDocument to the printer or a
 * preview dialog. setMillimeterUnit reads flgPrint, so it must be set before drawing starts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElnoZo
{
    /// <summary>
    /// 印刷フォーム（コンストラクタと操作）
    /// </summary>
    public partial class PrintForm : Form
    {
        /// <summary>
        /// 年間科目集計の1頁の行数（科目32行と、見出し・繰越・合計・税額の4行）
        /// </summary>
        private const int LINE_NUM_YEARACCOUNTTITLE_A4 = 36;

        /// <summary>
        /// Indexes the papers and titles arrays in the constructor, so it must be 0 to 4, or the
        /// constructor throws IndexOutOfRangeException.
        /// </summary>
        private int printState;     //0:出納帳 1:科目別出納帳 2:年間科目集計 3:債権債務一覧 4:検索結果
        private bool flgPrint;      //true:印刷 false:プレビュー
        /// <summary>
        /// Runs parallel to cmBox_TabKind: item i of the combo box shows kind tabKindList[i].
        /// </summary>
        private List<int> tabKindList = new List<int>();                            //cmBox_TabKind の各項目の帳簿の種類
        private List<TabData> tabList = new List<TabData>();                        //cmBox_TabName の各項目の帳簿
        private List<AccountTitleData> accountTitleList = new List<AccountTitleData>();  //cmBox_AccountTitle の各項目の科目
        private List<TransactionData> searchData;                                   //印刷する検索結果

        public PrintForm(int state, ElnoZoDatasetMgr data, List<TransactionData> search, string searchText)
        {
            InitializeComponent();
            printState = state;
            dataset = data;
            searchData = search;
            searchStr = searchText;

            string errMsg, logMsg;
            CompanyData company;
            dataset.companyData.get(out errMsg, out logMsg, out company);

            //期間（期首月から12ヵ月。index 0 が期首月）
            for (int i = 0; i < 12; i++)
            {
                // Starts the list at the company's first fiscal month and wraps after 12. For
                // month 4, i = 0 gives (3 + 0) % 12 + 1 = 4 and i = 9 gives (3 + 9) % 12 + 1 = 1.
                string month = ((company.month - 1 + i) % 12 + 1).ToString() + ControlCST.CR_MONTH;
                cmBox_StartMonth.Items.Add(month);
                cmBox_EndMonth.Items.Add(month);
            }
            cmBox_StartMonth.SelectedIndex = 0;
            cmBox_EndMonth.SelectedIndex = 11;

            //帳簿の種類（帳簿のある種類のみ）
            for (int kind = 0; kind < TabCST.TAB_KIND_NAME.Length; kind++)
            {
                // The break stops at the first book of this kind, so each kind is listed at most
                // once, in ascending kind order, and kinds with no book are left out.
                for (uint i = 0; i < dataset.tab.count; i++)
                {
                    TabData tab;
                    dataset.tab.getByOrder(out errMsg, out logMsg, out tab, i);
                    if (tab.kind == kind)
                    {
                        tabKindList.Add(kind);
                        cmBox_TabKind.Items.Add(TabCST.TAB_KIND_NAME[kind]);
                        break;
                    }
                }
            }
            // With no books at all, no kind is selected and the book-name list stays empty.
            if (cmBox_TabKind.Items.Count > 0) cmBox_TabKind.SelectedIndex = 0;

            //科目
            for (uint i = 0; i < dataset.accountTitle.count; i++)
            {
                AccountTitleData accountTitle;
                dataset.accountTitle.getByOrder(out errMsg, out logMsg, out accountTitle, 0, i);
                accountTitleList.Add(accountTitle);
                cmBox_AccountTitle.Items.Add(accountTitle.name);
            }
            if (cmBox_AccountTitle.Items.Count > 0) cmBox_AccountTitle.SelectedIndex = 0;

            //用紙（getPrintPaperKind と printDocument_PrintPage の順）
            string[][] papers = {
                new string[] { "A4", "B5", "現金出納帳用紙", "預金出納帳用紙" },
                new string[] { "A4", "B5", "科目別出納帳用紙" },
                new string[] { "A4" },
                new string[] { "A4" },
                new string[] { "A4", "B5" } };
            cmBox_Paper.Items.AddRange(papers[printState]);
            cmBox_Paper.SelectedIndex = 0;
            cmBox_FontSize.SelectedIndex = 0;

            //状態ごとの表示
            string[] titles = { "出納帳印刷", "科目別出納帳印刷", "年間科目集計印刷", "債権債務一覧印刷", "検索結果印刷" };
            this.Text = titles[printState];
            gpBox_Tab.Visible = printState == 0;
            gpBox_AccountTitle.Visible = printState == 1;
            gpBox_Month.Visible = gpBox_Form.Visible = printState <= 1;
            gpBox_Side.Visible = printState == 2;
            // Page and font-size options show for states 0, 1 and 4. The side option shows only
            // for the yearly summary.
            gpBox_Page.Visible = label_FontSize.Visible = cmBox_FontSize.Visible = printState <= 1 || printState == 4;
        }

        /// <summary>
        /// 印刷の単位をミリメートルにする。libgdiplus (Mono) places text in the drawing surface's own
        /// unit whatever PageUnit says: points when printing, pixels in a preview. So the page unit
        /// is that unit and the millimetres come from a world scale; the printing fonts are sized
        /// in world units, that is in millimetres.
        /// </summary>
        private void setMillimeterUnit(System.Drawing.Graphics g)
        {
            // Printing uses 72 / 25.4 ≈ 2.835 points per mm. A 96 dpi preview uses 96 / 25.4 ≈
            // 3.78 pixels per mm. Either way, 10 world units draw as 10 mm.
            if (flgPrint)
            {
                g.PageUnit = System.Drawing.GraphicsUnit.Point;
                g.ScaleTransform(72 / 25.4f, 72 / 25.4f);
            }
            else
            {
                g.PageUnit = System.Drawing.GraphicsUnit.Pixel;
                g.ScaleTransform(g.DpiX / 25.4f, g.DpiY / 25.4f);
            }
        }

        //帳簿の種類を選んだ時、その種類の帳簿を帳簿名に入れる
        private void cmBox_TabKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            string errMsg, logMsg;
            // Both lists are cleared and refilled together so that combo index i still matches
            // tabList[i].
            tabList.Clear();
            cmBox_TabName.Items.Clear();
            for (uint i = 0; i < dataset.tab.count; i++)
            {
                TabData tab;
                dataset.tab.getByOrder(out errMsg, out logMsg, out tab, i);
                if (tab.kind == tabKindList[cmBox_TabKind.SelectedIndex])
                {
                    tabList.Add(tab);
                    cmBox_TabName.Items.Add(tab.name);
                }
            }
            // Assumes at least one book of the chosen kind. The constructor lists a kind only when
            // such a book exists.
            cmBox_TabName.SelectedIndex = 0;
        }

        //印刷位置の調整（1mm ずつ）
        private void Btn_Adjust_Click(object sender, EventArgs e)
        {
            // One handler serves all four adjust buttons: the sender picks the axis and the sign.
            // For example, label "3" with Btn_XMinus becomes "2". The label text must stay a valid
            // int for int.Parse.
            Label label = (sender == Btn_XMinus || sender == Btn_XPlus) ? label_AdjustX : label_AdjustY;
            int step = (sender == Btn_XPlus || sender == Btn_YPlus) ? 1 : -1;
            label.Text = (int.Parse(label.Text) + step).ToString();
        }

        //印刷データを初めから作る（印刷するものがない時はそう伝えて false）
        private bool startPrintData()
        {
            // Resets PrintData first, so every print or preview builds its data from scratch
            // rather than adding to the last run.
            PrintData.init();
            if (makePrintData()) return true;
            MessageBox.Show("印刷するデータがありません");
            return false;
        }

        //印刷
        private void Btn_print_Click(object sender, EventArgs e)
        {
            if (!startPrintData()) return;
            // Set after the data check and before Print, so drawing uses the printer's point unit
            // instead of preview pixels.
            flgPrint = true;
            printDocument.Print();
        }

        //プレビュー
        private void Btn_preview_Click(object sender, EventArgs e)
        {
            if (!startPrintData()) return;
            flgPrint = false;
            // The using disposes only the dialog. printDocument stays with the form and can be
            // reused for later prints.
            using (PrintPreviewDialog preview = new PrintPreviewDialog())
            {
                preview.Document = printDocument;
                preview.WindowState = FormWindowState.Maximized;
                preview.ShowDialog(this);
            }
        }

        private void Btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
