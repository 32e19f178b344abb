/*
 * Draws one page of an account ledger (cash, petty cash, deposit, receivable or payable) in
 * millimetre coordinates on A4 or B5 paper, and reports whether another page follows. The page is
 * built from the shared PrintData state: entries are read from data starting at printPos, and
 * balance, totalDebtor and totalCreditor are running values carried from one call to the next, so
 * calls must come in page order. Each call frames the grid, writes headings and a carry-over row,
 * fills up to LINE rows, advances printPos past them, and writes a totals row. Titles, headings
 * and footer labels come from the form's combo and check boxes, and account, tab and tax-district
 * names come from dataset lookups.
 */
using System;
using System.Globalization;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using ElnoZo;
using CompLib;

namespace ElnoZo
{
    /// <summary>
    /// 印刷フォーム
    /// </summary>
    public partial class PrintForm : System.Windows.Forms.Form
    {
        /// <summary>
		/// 元帳印刷(A4, B5)
		/// </summary>
        private bool printTab_A4_B5(System.Drawing.Printing.PrintPageEventArgs e, int paperKind)
        {
            // Rows of entries per page: 22 when paperKind is 0 (A4), 18 for any other value, which
            // is laid out as B5; all sizes below are millimetres.
            int LINE = (paperKind == 0) ? 22 : 18;
            // Full paper width, used only to centre the title across the whole sheet rather than
            // the grid.
            float mainWidth = (paperKind == 0) ? 210 : 182;
            // Despite its name, this is the height of each entry row; rows start at body4Height
            // and are 10 apart.
            float rectangleWidth = 10.0f;
            // Bottom edge of the title and page-number line, which sits above the tab-name line
            // and the grid.
            float rectangleHeight = 23;
            float bodyTop = 34;
            float bodyLeft = 18;
            float bodyWidth = (paperKind == 0) ? 179 : 151;
            // Grid frame size. On A4 the rows end at 50 + 22 × 10 = 270 and the frame at 34 + 242
            // = 276, leaving a 6-high band for the totals row; B5 gives 230 and 236 the same way.
            float bodyHeight = (paperKind == 0) ? 242 : 202;
            // The header band is 10 high, followed by a 6-high band for the carry-over row.
            float body1Height = 10;
            float body2Height = 6;
            // Absolute y of the line under the header (34 + 10 = 44) and of the line under the
            // carry-over row (44 + 6 = 50), where entry rows begin; despite the names these are
            // positions, not heights.
            float body3Height = bodyTop + body1Height;
            float body4Height = body3Height + body2Height;
            // Widths of the date, account, memo/tax, debit, credit and balance columns. On A4 they
            // add to 10 + 25 + 77 + 20 + 20 + 27 = 179, the bodyWidth; B5 narrows only the memo
            // column to 49 for 151.
            float col1Width = 10;
            float col2Width = 25;
            float col3Width = (paperKind == 0) ? 77 : 49;
            float col4Width = 20;
            float col5Width = 20;
            float col6Width = 27;
            // Each colNLeft is the right edge of column N, that is the left edge of column N+1;
            // e.g. col1Left = 18 + 10 = 28 is where the account column starts.
            float col1Left = bodyLeft + col1Width;
            float col2Left = col1Left + col2Width;
            float col3Left = col2Left + col3Width;
            float col4Left = col3Left + col4Width;
            float col5Left = col4Left + col5Width;
            // Gap kept between text and the ruled lines.
            float textMargin = 0.7f;

            // 枠線の太さ
            Pen pen = new Pen(Color.Black, 0.15f);

            // 定数変数
            string strPrint;

            // 帳簿の種類で場合分け
            string title;
            string debtor;
            string creditor;
            // tabKindList maps the kind combo's selected index to a tab kind, which picks the
            // title and the debit and credit headings. An unmatched kind leaves all three empty,
            // so those cells print blank.
            switch (tabKindList[cmBox_TabKind.SelectedIndex])
            {
                case (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_CASH:
                    title = "現 金 出 納 帳";
                    debtor = "入金額";
                    creditor = "出金額";
                    break;
                case (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_PETTY_CASH:
                    title = "小 口 現 金 出 納 帳";
                    debtor = "入金額";
                    creditor = "出金額";
                    break;
                case (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_ACCOUNT:
                    title = "預 金 出 納 帳";
                    debtor = "預入額";
                    creditor = "引出額";
                    break;
                case (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_ACCOUNTS_RECEVABLE:
                    title = "売 掛 帳";
                    debtor = "売上高";
                    creditor = "入金額";
                    break;
                case (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_ACCOUNTS_PAYABLE:
                    title = "買 掛 帳";
                    debtor = "仕入高";
                    creditor = "支払額";
                    break;
                default:
                    title = "";
                    debtor = "";
                    creditor = "";
                    break;
            }

            // 印刷位置を現在の位置に合わせる
            setMillimeterUnit(e.Graphics);
            // PrintableArea is in hundredths of an inch; converting to tenths of a millimetre and
            // dividing by -10 moves the origin back by the printer's unprintable margin, so the
            // coordinates below are measured from the paper's corner.
            e.Graphics.TranslateTransform((float)(PrinterUnitConvert.Convert((double)printDocument.DefaultPageSettings.PrintableArea.Left, PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter) / -10.0), (float)(PrinterUnitConvert.Convert((double)printDocument.DefaultPageSettings.PrintableArea.Top, PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter) / -10.0));

            // 印刷微調整
            e.Graphics.TranslateTransform(int.Parse(label_AdjustX.Text), int.Parse(label_AdjustY.Text));

            // 総ページ数を計算
            int totalPageNumber = PrintData.data.Count / LINE + ((PrintData.data.Count % LINE == 0) ? 0 : 1);

            // 現在のページ数を計算
            int currentPageNumber = PrintData.printPos / LINE + 1;

            CompanyData companyData;
            TabData tab;
            AccountTitleData accountTitle;
            TaxingDistrictData taxingDistrict;

            string errMsg;
            string logMsg;
            // Company name and free-item settings come from this lookup; errMsg and logMsg aren't
            // examined.
            dataset.companyData.get(out errMsg, out logMsg, out companyData);

            // フォントセット
            PrintFontSet fonts = new PrintFontSet(cmBox_FontSize.SelectedIndex);

            // 四角印刷
            drawRoundRect(e, pen, bodyLeft, bodyTop, bodyWidth, bodyHeight, 2);

            // 罫線(縦)表示
            e.Graphics.DrawLine(pen, col1Left, bodyTop, col1Left, bodyTop + bodyHeight);
            e.Graphics.DrawLine(pen, col2Left, bodyTop, col2Left, bodyTop + bodyHeight);
            e.Graphics.DrawLine(pen, col3Left, bodyTop, col3Left, bodyTop + bodyHeight);
            e.Graphics.DrawLine(pen, col4Left, bodyTop, col4Left, bodyTop + bodyHeight);
            e.Graphics.DrawLine(pen, col5Left, bodyTop, col5Left, bodyTop + bodyHeight);

            // 罫線(横)表示
            e.Graphics.DrawLine(pen, bodyLeft, body3Height, bodyLeft + bodyWidth, body3Height);	// 2行のところ
            // body3Height closes the two-line header and body4Height the carry-over row.
            e.Graphics.DrawLine(pen, bodyLeft, body4Height, bodyLeft + bodyWidth, body4Height);	// 帳簿枠の始まり

            // Draws the bottom edge of each entry row, the last at body4Height + LINE × 10, which
            // is the top of the totals band.
            for (int i = 1; i <= LINE; i++)
            {
                e.Graphics.DrawLine(pen, bodyLeft, body4Height + rectangleWidth * i, bodyLeft + bodyWidth, body4Height + rectangleWidth * i);
            }

            // 年 社名 を入力
            int firstDate = PrintData.data[0].date;
            // Dates are integers in yyyyMMdd form, so the first four digits are the year; later
            // code takes digits 5–6 and 7–8 as month and day. Only the first entry's year is
            // printed.
            DateTime firstDatetimeDate = new DateTime(int.Parse(firstDate.ToString().Substring(0, 4)), 1, 1); // 年 だけ使うので月日は適当に1月1日とする
            JapaneseCalendar calendarDate = new JapaneseCalendar();
            // GetYear returns the year within the Japanese era in force on 1 January of that year,
            // not the Gregorian year.
            int year = calendarDate.GetYear(firstDatetimeDate);
            strPrint = year + "年";
            float height = fonts.col.GetHeight(e.Graphics);
            // The year sits at the top of the date column's header and 月日 at its bottom, filling
            // the two-line header.
            RectangleF rect = new RectangleF(bodyLeft, bodyTop + textMargin, col1Width, height);
            StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
            sf.Alignment = StringAlignment.Center;
            e.Graphics.DrawString(strPrint, fonts.col, Brushes.Black, rect, sf);

            // 月日 を入力
            strPrint = "月日";
            height = fonts.col.GetHeight(e.Graphics);
            // Bottom-aligned: the rect ends textMargin above the header's lower line.
            rect = new RectangleF(bodyLeft, body3Height - height - textMargin, col1Width, height);
            sf.Alignment = StringAlignment.Center;
            e.Graphics.DrawString(strPrint, fonts.col, Brushes.Black, rect, sf);

            // 相手科目 を入力
            strPrint = "相 手 科 目";
            height = fonts.col.GetHeight(e.Graphics);
            // Vertically centred in the 10-high header band by offsetting half the spare height.
            rect = new RectangleF(col1Left, bodyTop + (body1Height - height) / 2, col2Width, height);
            sf.Alignment = StringAlignment.Center;
            e.Graphics.DrawString(strPrint, fonts.col, Brushes.Black, rect, sf);

            // 摘要 を入力
            strPrint = "摘　　　　要";
            height = fonts.col.GetHeight(e.Graphics);
            // The memo header has 摘要 centred on top, with the tax-class label right-aligned and,
            // when enabled, the free-item name left-aligned on the bottom line, mirroring how each
            // entry row splits this column.
            rect = new RectangleF(col2Left, bodyTop + textMargin, col3Width, height);
            sf.Alignment = StringAlignment.Center;
            e.Graphics.DrawString(strPrint, fonts.col, Brushes.Black, rect, sf);

            // 課税区分 を入力
            strPrint = "課税区分";
            height = fonts.col_Small.GetHeight(e.Graphics);
            rect = new RectangleF(col2Left, body3Height - height - textMargin, col3Width, height);
            sf.Alignment = StringAlignment.Far;
            e.Graphics.DrawString(strPrint, fonts.col_Small, Brushes.Black, rect, sf);

            // フリー項目 を入力
            if (companyData.useFreeItem == true)
            {
                // Shares the rect with 課税区分 but is left-aligned so both fit on one line.
                strPrint = companyData.nameFreeItem;
                height = fonts.col_Small.GetHeight(e.Graphics);
                rect = new RectangleF(col2Left, body3Height - height - textMargin, col3Width, height);
                sf.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(strPrint, fonts.col_Small, Brushes.Black, rect, sf);
            }

            // [XXX] を入力
            height = fonts.col.GetHeight(e.Graphics);
            rect = new RectangleF(col3Left, bodyTop + (body1Height - height) / 2, col4Width, height);
            sf.Alignment = StringAlignment.Center;
            // Heading text from the switch above, centred over the debit column.
            e.Graphics.DrawString(debtor, fonts.col, Brushes.Black, rect, sf);

            // [XXX] を入力
            height = fonts.col.GetHeight(e.Graphics);
            rect = new RectangleF(col4Left, bodyTop + (body1Height - height) / 2, col5Width, height);
            sf.Alignment = StringAlignment.Center;
            // Credit heading over the fifth column.
            e.Graphics.DrawString(creditor, fonts.col, Brushes.Black, rect, sf);

            // 残高 を入力
            strPrint = "残　　高";
            height = fonts.col.GetHeight(e.Graphics);
            rect = new RectangleF(col5Left, bodyTop + (body1Height - height) / 2, col6Width, height);
            sf.Alignment = StringAlignment.Center;
            e.Graphics.DrawString(strPrint, fonts.col, Brushes.Black, rect, sf);

            // title を入力
            height = fonts.title.GetHeight(e.Graphics);
            // The title spans the full paper width, not the grid, so it centres on the sheet with
            // its bottom at 23.
            rect = new RectangleF(0, rectangleHeight - height, mainWidth, height);
            sf.Alignment = StringAlignment.Center;
            e.Graphics.DrawString(title, fonts.title, Brushes.Black, rect, sf);

            // 「現在ページ数/総ページ数ページ」を入力
            if (this.chkBox_PrintPageNumber.Checked == true)
            {
                // Text like 2/3 on the right of the title line, aligned to the grid's right edge.
                strPrint = currentPageNumber.ToString() + "/" + totalPageNumber.ToString() + "ﾍﾟｰｼﾞ";
                height = fonts.page.GetHeight(e.Graphics);
                rect = new RectangleF(bodyLeft, rectangleHeight - height, bodyWidth, height);
                sf.Alignment = StringAlignment.Far;
                e.Graphics.DrawString(strPrint, fonts.page, Brushes.Black, rect, sf);
            }

            // tabName を入力
            if (tabKindList[cmBox_TabKind.SelectedIndex] != (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_CASH)
            {
                // The cash ledger has no per-tab name, so tab name and memo print only for other
                // kinds; they share the line above the grid, name left and memo right. tabList is
                // indexed by the name combo's selection.
                strPrint = tabList[cmBox_TabName.SelectedIndex].name;
                height = fonts.tabName.GetHeight(e.Graphics);
                rect = new RectangleF(bodyLeft, bodyTop - height - textMargin, bodyWidth, height);
                sf.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(strPrint, fonts.tabName, Brushes.Black, rect, sf);
            }

            // tabMemo を入力
            if (tabKindList[cmBox_TabKind.SelectedIndex] != (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_CASH)
            {
                strPrint = tabList[cmBox_TabName.SelectedIndex].memo;
                height = fonts.tabMemo.GetHeight(e.Graphics);
                rect = new RectangleF(bodyLeft, bodyTop - height - textMargin, bodyWidth, height);
                sf.Alignment = StringAlignment.Far;
                e.Graphics.DrawString(strPrint, fonts.tabMemo, Brushes.Black, rect, sf);
            }

            // companyName を入力
            strPrint = companyData.name;
            height = fonts.companyName.GetHeight(e.Graphics);
            // Company name is right-aligned just below the grid frame.
            rect = new RectangleF(bodyLeft, bodyTop + bodyHeight + textMargin, bodyWidth - textMargin, height);
            sf.Alignment = StringAlignment.Far;
            e.Graphics.DrawString(strPrint, fonts.companyName, Brushes.Black, rect, sf);

            // From the second page the carry-over row shows the debit and credit totals
            // accumulated on earlier pages; on the first page those cells stay blank and only a
            // label and the balance appear.
            if (currentPageNumber >= 2)
            {
                // 前ページからの繰越 を入力
                strPrint = StrConv.toCommaMoney(PrintData.totalDebtor.ToString());
                height = fonts.money.GetHeight(e.Graphics);
                rect = new RectangleF(col3Left, body3Height + textMargin, col4Width, height);
                sf.Alignment = StringAlignment.Far;
                e.Graphics.DrawString(strPrint, fonts.money, Brushes.Black, rect, sf);

                strPrint = StrConv.toCommaMoney(PrintData.totalCreditor.ToString());
                height = fonts.money.GetHeight(e.Graphics);
                rect = new RectangleF(col4Left, body3Height + textMargin, col5Width, height);
                sf.Alignment = StringAlignment.Far;
                e.Graphics.DrawString(strPrint, fonts.money, Brushes.Black, rect, sf);

                strPrint = "<<前ページからの繰越>>";
            }
            else
            {
                // Start month index 0 is the first month of the period, so the carry-in is the
                // opening balance; any later start month is a carry from the previous month.
                if (cmBox_StartMonth.SelectedIndex == 0)
                {
                    strPrint = "<<期首残高>>";
                }
                else
                {
                    strPrint = "<<前月繰越>>";
                }
            }

            // 「<<前ページから繰越>>」または「期首残高」または「前月残高」を入力
            height = fonts.col.GetHeight(e.Graphics);
            rect = new RectangleF(col2Left, body3Height + textMargin, col3Width, height);
            sf.Alignment = StringAlignment.Center;
            e.Graphics.DrawString(strPrint, fonts.col, Brushes.Black, rect, sf);

            // 前ページまでの印刷で残ねた残高 を入力
            strPrint = StrConv.toCommaMoney(PrintData.balance.ToString());
            // On the first page this is whatever starting balance the caller placed in PrintData
            // before printing.
            height = fonts.money.GetHeight(e.Graphics);
            rect = new RectangleF(col5Left, body3Height + textMargin, col6Width, height);
            sf.Alignment = StringAlignment.Far;
            e.Graphics.DrawString(strPrint, fonts.money, Brushes.Black, rect, sf);

            // 帳簿の中身
            int row = 0;
            // Fills rows until the page is full or entries run out; row counts the rows drawn so
            // the totals line can go directly under the last one.
            for (int i = 0; i < LINE && PrintData.printPos < PrintData.data.Count; i++)
            {
                // 日付表示 if(行数1行目 or 前の日付と違うならば, 表示)
                if (i == 0 || PrintData.data[PrintData.printPos].date != PrintData.data[PrintData.printPos - 1].date)
                {
                    // Short-circuit keeps row 0 from reading printPos - 1, which would be -1 on
                    // the first page. Digits 5–6 and 7–8 of the yyyyMMdd value give text like
                    // MM.DD; a date repeated on following rows is left blank.
                    strPrint = PrintData.data[PrintData.printPos].date.ToString().Substring(4, 2) + "." + PrintData.data[PrintData.printPos].date.ToString().Substring(6, 2);
                    height = fonts.date.GetHeight(e.Graphics);
                    rect = new RectangleF(bodyLeft, body4Height + rectangleWidth * i + textMargin, col1Width, height);
                    sf.Alignment = StringAlignment.Far;
                    e.Graphics.DrawString(strPrint, fonts.date, Brushes.Black, rect, sf);
                }

                // 相手科目 を入力
                dataset.accountTitle.getById(out errMsg, out logMsg, out accountTitle, PrintData.data[PrintData.printPos].idAccountTitle); // 会計項目名をDBから取り出し
                // Account name is looked up by id for every row; errMsg is not checked.
                strPrint = accountTitle.name;
                // Uses the font's em size rather than its line spacing as the rect height.
                height = fonts.accountTitle.Size;
                rect = new RectangleF(col1Left, body4Height + rectangleWidth * i + textMargin, col2Width, height);
                sf.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(strPrint, fonts.accountTitle, Brushes.Black, rect, sf);

                // 摘要・課税区分 を入力
                strPrint = PrintData.data[PrintData.printPos].memo;
                // When the entry names a companion tab, that tab's name is appended in 《》 after
                // the memo.
                if (PrintData.data[PrintData.printPos].companionTab == true)
                {
                    dataset.tab.getById(out errMsg, out logMsg, out tab, PrintData.data[PrintData.printPos].idCompanionTab);
                    strPrint += "《" + tab.name + "》";
                }

                height = fonts.memo.GetHeight(e.Graphics);
                // Memo goes at the top-left of the row's memo cell; tax text and free memo share
                // the bottom line of the same 10-high row.
                rect = new RectangleF(col2Left, body4Height + rectangleWidth * i + textMargin, col3Width, height);
                sf.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(strPrint, fonts.memo, Brushes.Black, rect, sf);

                dataset.taxingDistrict.getById(out errMsg, out logMsg, out taxingDistrict, PrintData.data[PrintData.printPos].idTaxingDistrict); // 消費税名をDBから取り出し
                // Tax label is the district name and, for a nonzero rate, also the rate and
                // rounding mode, e.g. name + 8% + 切捨て. A zero rate prints only the name; an
                // unmatched rounding mode adds nothing.
                strPrint = taxingDistrict.name;
                if (taxingDistrict.rate != 0)
                {
                    strPrint += taxingDistrict.rate.ToString() + "%";
                    switch (taxingDistrict.roundingOff)
                    {
                        case (int)ElnoZoDatasetMgr.TaxingDistrict.RoundingOff.ROUNDING_OFF_CUT: // 切り捨て
                            strPrint += " 切捨て";
                            break;
                        case (int)ElnoZoDatasetMgr.TaxingDistrict.RoundingOff.ROUNDING_OFF_UP: // 切り上げ
                            strPrint += " 切上げ";
                            break;
                        case (int)ElnoZoDatasetMgr.TaxingDistrict.RoundingOff.ROUNDING_OFF_SHIKAGONYU: // 四捨五入
                            strPrint += " 四捨五入";
                            break;
                    }
                }

                height = fonts.tax.GetHeight(e.Graphics);
                // Bottom-aligned in the row: the top is the next row's line (i + 1) minus text
                // height and margin; right-aligned so it can share the line with the left-aligned
                // free memo.
                rect = new RectangleF(col2Left, body4Height + rectangleWidth * (i + 1) - height - textMargin, col3Width, height);
                sf.Alignment = StringAlignment.Far;
                e.Graphics.DrawString(strPrint, fonts.tax, Brushes.Black, rect, sf);

                // フリー項目 を入力
                if (companyData.useFreeItem == true)
                {
                    strPrint = PrintData.data[PrintData.printPos].freeMemo;
                    height = fonts.freeMemo.GetHeight(e.Graphics);
                    rect = new RectangleF(col2Left, body4Height + rectangleWidth * (i + 1) - height - textMargin, col3Width, height);
                    sf.Alignment = StringAlignment.Near;
                    e.Graphics.DrawString(strPrint, fonts.freeMemo, Brushes.Black, rect, sf);
                }

                // [XXX] を入力
                if (PrintData.data[PrintData.printPos].debtor != 0)
                {
                    // Debits raise the running balance and the cumulative debit total; these are
                    // never reset here, so they span every page printed so far and feed the next
                    // page's carry-over row. A zero amount leaves the cell blank.
                    PrintData.balance += PrintData.data[PrintData.printPos].debtor;
                    PrintData.totalDebtor += PrintData.data[PrintData.printPos].debtor;
                    strPrint = StrConv.toCommaMoney(PrintData.data[PrintData.printPos].debtor.ToString());
                    height = fonts.money.GetHeight(e.Graphics);
                    rect = new RectangleF(col3Left, body4Height + rectangleWidth * i + textMargin, col4Width, height);
                    sf.Alignment = StringAlignment.Far;
                    e.Graphics.DrawString(strPrint, fonts.money, Brushes.Black, rect, sf);
                }

                // [XXX] を入力
                if (PrintData.data[PrintData.printPos].creditor != 0)
                {
                    // Credits lower the balance and add to the cumulative credit total.
                    PrintData.balance -= PrintData.data[PrintData.printPos].creditor;
                    PrintData.totalCreditor += PrintData.data[PrintData.printPos].creditor;
                    strPrint = StrConv.toCommaMoney(PrintData.data[PrintData.printPos].creditor.ToString());
                    height = fonts.money.GetHeight(e.Graphics);
                    rect = new RectangleF(col4Left, body4Height + rectangleWidth * i + textMargin, col5Width, height);
                    sf.Alignment = StringAlignment.Far;
                    e.Graphics.DrawString(strPrint, fonts.money, Brushes.Black, rect, sf);
                }

                // 残高 を入力
                if (i == LINE - 1 || PrintData.printPos == PrintData.data.Count - 1 || PrintData.data[PrintData.printPos].date != PrintData.data[PrintData.printPos + 1].date)
                {
                    // Balance prints only on the last row of a date: before a date change, on the
                    // page's last row, or on the final entry. E.g. three entries on one day show
                    // one balance, on the third. The page-end and final-entry checks come first,
                    // so printPos + 1 is never read past the list.
                    strPrint = StrConv.toCommaMoney(PrintData.balance.ToString());
                    height = fonts.money.GetHeight(e.Graphics);
                    rect = new RectangleF(col5Left, body4Height + rectangleWidth * i + textMargin, col6Width, height);
                    sf.Alignment = StringAlignment.Far;
                    e.Graphics.DrawString(strPrint, fonts.money, Brushes.Black, rect, sf);
                }

                // 次の行へ
                row++;
                // Advancing the shared position is what carries progress into the next call.
                PrintData.printPos++;
            }

            // 「合計」または「<<次ページ繰越>>」を入力
            if (currentPageNumber == totalPageNumber)
            {
                // Last-page labels: indices 0 and 11 mean the whole twelve-month period; equal
                // indices name one month from the combo item text; otherwise a from–to range.
                if ((cmBox_StartMonth.SelectedIndex == 0) && (cmBox_EndMonth.SelectedIndex == 11))
                {
                    strPrint = "【 合　計 】";
                }
                else if (cmBox_StartMonth.SelectedIndex == cmBox_EndMonth.SelectedIndex)
                {
                    strPrint = "【 " + cmBox_StartMonth.Items[cmBox_StartMonth.SelectedIndex] + "分 合計 】";
                }
                else
                {
                    strPrint = "【 " + cmBox_StartMonth.Items[cmBox_StartMonth.SelectedIndex] + "～" + cmBox_EndMonth.Items[cmBox_EndMonth.SelectedIndex] + "分 合計 】";
                }
            }
            else
            {
                // Any earlier page ends with a carry-forward label in place of a total.
                strPrint = "<<次ページへ繰越>>";
            }
            height = fonts.col.GetHeight(e.Graphics);
            // row is the number of rows drawn, so on a full page this lands in the 6-high band
            // below the last ruled row, and on a short last page directly under the final entry.
            rect = new RectangleF(col2Left, body4Height + rectangleWidth * row + textMargin, col3Width, height);
            sf.Alignment = StringAlignment.Center;
            e.Graphics.DrawString(strPrint, fonts.col, Brushes.Black, rect, sf);

            // 今ページの合計の借方額 を入力
            strPrint = StrConv.toCommaMoney(PrintData.totalDebtor.ToString());
            height = fonts.money.GetHeight(e.Graphics);
            // These totals are cumulative, not per page: they include all earlier pages, matching
            // what the next page's carry-over row shows.
            rect = new RectangleF(col3Left, body4Height + rectangleWidth * row + textMargin, col4Width, height);
            sf.Alignment = StringAlignment.Far;
            e.Graphics.DrawString(strPrint, fonts.money, Brushes.Black, rect, sf);

            // 今ページの合計の貸方額 を入力
            strPrint = StrConv.toCommaMoney(PrintData.totalCreditor.ToString());
            height = fonts.money.GetHeight(e.Graphics);
            rect = new RectangleF(col4Left, body4Height + rectangleWidth * row + textMargin, col5Width, height);
            sf.Alignment = StringAlignment.Far;
            e.Graphics.DrawString(strPrint, fonts.money, Brushes.Black, rect, sf);

            // 今ページの合計後の残高 を入力
            strPrint = StrConv.toCommaMoney(PrintData.balance.ToString());
            height = fonts.money.GetHeight(e.Graphics);
            rect = new RectangleF(col5Left, body4Height + rectangleWidth * row + textMargin, col6Width, height);
            sf.Alignment = StringAlignment.Far;
            e.Graphics.DrawString(strPrint, fonts.money, Brushes.Black, rect, sf);

            // 体験版表示
            {
                // This watermark is drawn on every page, after the content, so it overlays it.
                // The 30 is in millimetres, the page's world unit.
                using (Font font = new Font("ＭＳ ゴシック", 30, GraphicsUnit.World))
                {
                    height = font.GetHeight(e.Graphics);
                    // Vertical position is half the frame's bottom coordinate, (34 + 242) / 2 =
                    // 138 on A4, with the text ending there.
                    rect = new RectangleF(bodyLeft, ((bodyTop + bodyHeight) / 2) - height, bodyWidth, height);
                    sf.Alignment = StringAlignment.Center;
                    e.Graphics.DrawString("体 験 版", font, Brushes.Gray, rect, sf);
                }
            }
            // Pen, fonts and string format are created per page and disposed before returning.
            pen.Dispose();
            fonts.Dispose();
            sf.Dispose();

            // The return value tells the caller whether another page follows: false on the last
            // page.
            if (currentPageNumber == totalPageNumber)
            {
                // 最終ページだったら印刷終了
                return (false);
            }
            else
            {
                if (this.radioBtn_PageEven.Checked || this.radioBtn_PageOdd.Checked)
                {
                    // 連続複写・合計だけ用紙印刷の時は、印刷済みのデータを加算しとく
                    for (int i = 0; i < LINE && PrintData.printPos < PrintData.data.Count; i++)
                    {
                        // Unlike the drawing loop, amounts are added even when zero, which leaves
                        // the sums unchanged.
                        PrintData.totalDebtor += PrintData.data[PrintData.printPos].debtor;
                        PrintData.totalCreditor += PrintData.data[PrintData.printPos].creditor;
                        PrintData.balance += PrintData.data[PrintData.printPos].debtor;
                        PrintData.balance += -PrintData.data[PrintData.printPos].creditor;
                        PrintData.printPos++;
                    }
                    // More pages only if entries remain after the skipped page.
                    if (PrintData.printPos < PrintData.data.Count)
                    {
                        return (true);
                    }
                }
                else
                {
                    // Without skipping, every page prints, so more remain whenever this isn't the
                    // last page.
                    return (true);
                }
            }

            // Reached when the skipped page was the last one, leaving nothing to print.
            return (false);
        }
    }
}
