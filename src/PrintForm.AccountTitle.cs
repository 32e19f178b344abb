/*
 * Prints one page of an account-title ledger into a PrintPageEventArgs, either as a ruled A4 or B5
 * sheet or as text at fixed positions for a cost layout, and returns whether another page follows.
 * Both methods read entries from PrintData.data starting at PrintData.printPos, advance that index
 * past every row they consume, and add row amounts into PrintData.totalDebtor (and, for A4/B5,
 * totalCreditor). Those fields carry state from one call to the next, so pages must be requested
 * in order, and any value they hold before the first page is included in the printed totals. In
 * odd-only or even-only mode each call also consumes the following page's rows without drawing
 * them.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using ElnoZo;
using CompLib;

namespace ElnoZo
{
    public partial class PrintForm : Form
    {
        /// <summary>
        /// Any paperKind other than PAPER_KIND.A4 gets the B5 sizes. Returns false after drawing
        /// the page that holds the last entry and true when another page is wanted. The origin is
        /// first moved by minus the printable-area offset, converted from hundredths of an inch to
        /// tenths of a millimetre and divided by -10, so coordinates count from the paper corner;
        /// then it is moved by the integers in label_AdjustX and label_AdjustY, which int.Parse
        /// rejects with an exception if not numeric. The year is read from PrintData.data[0], so at
        /// least one entry must exist.
        /// </summary>
        private bool printAccountTitle_A4_B5(PrintPageEventArgs e, int paperKind)
        {
            // 紙サイズ毎の定数 =============================================
            // 1ページの行数
            int dataLine_Line = (paperKind == (int)PAPER_KIND.A4) ? 22 : 18;
            // 用紙幅
            float frame_Width = (paperKind == (int)PAPER_KIND.A4) ? 210 : 182;
            // 明細1行の高さ
            float row_H = 10;
            // 科目名・ページ番号の下端
            float title_Y = 23;
            // 枠の位置
            float frame_Top = 34;
            // All lengths are millimetres once the unit is switched; the frame runs from
            // frame_Left to frame_Left + frame_W, 18 to 197 on A4 and 18 to 169 on B5, and the
            // column widths below add up exactly to frame_W (10 + 25 + 104 + 20 + 20 = 179 on A4).
            float frame_Left = 18;
            // 枠サイズ
            float frame_Height = (paperKind == (int)PAPER_KIND.A4) ? 242 : 202;
            // The rows fit the frame with a strip left over for the total row: on A4 data_Y 50
            // plus 22 rows of 10 reaches 270 against a frame bottom of 34 + 242 = 276; on B5 50 +
            // 180 = 230 against 236.
            float frame_W = (paperKind == (int)PAPER_KIND.A4) ? 179 : 151;

            float title_Height = 10;  // 見出しの高さ
            float carry_Height = 6;   // 繰越行の高さ
            // col_Y is the rule under the header band and data_Y the rule under the carry-forward
            // strip: 34 + 10 = 44, then 44 + 6 = 50.
            float col_Y = frame_Top + title_Height;
            float data_Y = col_Y + carry_Height;
            float cell_W = 10;      // 年月日欄の幅
            float tab_H = 25;       // 帳簿欄の幅
            float note_H = (paperKind == (int)PAPER_KIND.A4) ? 104 : 76;  // 摘要欄の幅
            float debtor_H = 20;    // 借方欄の幅
            float creditor_H = 20;  // 貸方欄の幅

            // Each column's left edge is the previous edge plus its width; on A4 this gives 28,
            // 53, 157 and 177, and the credit column ends at 197, the frame's right side.
            float tab_X = frame_Left + cell_W;
            float note_X = tab_X + tab_H;
            float debtor_X = note_X + note_H;
            float creditor_X = debtor_X + debtor_H;
            // ====================================================================

            // 線の定義
            float pen_Width = 0.7f;
            // The pen is 0.15 mm once the unit is millimetres; pen_Width is not used for drawing
            // lines but as a small inset that keeps text clear of the ruled lines.
            Pen pen = new Pen(Color.Black, 0.15F);

            // フォント
            PrintFontSet font = new PrintFontSet(cmBox_FontSize.SelectedIndex);

            // PrintString, Rectangle, height and stringFormat are reused for every draw, so each
            // block sets its own Alignment rather than relying on the previous one.
            string PrintString;
            // 文字色
            SolidBrush brush = new SolidBrush(Color.Black);
            // 出力範囲
            RectangleF Rectangle;
            // 文字列の属性設定
            StringFormat stringFormat = new StringFormat(StringFormatFlags.NoWrap);
            float height;

            // 和暦表記
            System.Globalization.JapaneseCalendar jc = new System.Globalization.JapaneseCalendar();

            // 単位をmmに変更する．
            setMillimeterUnit(e.Graphics);

            // 印刷起点をプリンタの用紙左上端へ移動する．
            e.Graphics.TranslateTransform(
                (float)(PrinterUnitConvert.Convert(printDocument.DefaultPageSettings.PrintableArea.Left, PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter) / -10), 
                (float)(PrinterUnitConvert.Convert(printDocument.DefaultPageSettings.PrintableArea.Top, PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter) / -10));
            // 印刷起点を右下へ調整
            e.Graphics.TranslateTransform(
                int.Parse(label_AdjustX.Text),
                int.Parse(label_AdjustY.Text));

            // 出力データ取得
            string errorMessage;
            string errorMessageDetail;
            CompanyData company;
            // The company record supplies the free-item flag and name and the company name. Pages
            // are ceil(count / rows): 45 entries on A4 with 22 rows give 45 / 22 = 2 plus 1 for
            // the remainder, 3 pages, and printPos 44 gives current page 44 / 22 + 1 = 3.
            dataset.companyData.get(out errorMessage, out errorMessageDetail, out company);

            // 総ページ数を算出
            int totalPages = (PrintData.data.Count / dataLine_Line) + ((PrintData.data.Count % dataLine_Line == 0) ? 0 : 1);
            // 現在ページを算出
            int currentPage = (PrintData.printPos / dataLine_Line) + 1;

            // 枠の作成
            drawRoundRect(e, pen, frame_Left, frame_Top, frame_W, frame_Height, 2);
            // The dividers run the full frame height, through the header band as well, so each
            // heading and its entries share the same column bounds.
            e.Graphics.DrawLine(pen, tab_X, frame_Top, tab_X, frame_Top + frame_Height);	// 帳簿区切り線
            e.Graphics.DrawLine(pen, note_X, frame_Top, note_X, frame_Top + frame_Height);	// 摘要区切り線
            e.Graphics.DrawLine(pen, debtor_X, frame_Top, debtor_X, frame_Top + frame_Height);	// 借方区切り線
            e.Graphics.DrawLine(pen, creditor_X, frame_Top, creditor_X, frame_Top + frame_Height);		// 貸方区切り線
            // These two rules close the header band at col_Y and the carry-forward strip at
            // data_Y.
            e.Graphics.DrawLine(pen, frame_Left, col_Y, frame_Left + frame_W, col_Y);		// 横線
            e.Graphics.DrawLine(pen, frame_Left, data_Y, frame_Left + frame_W, data_Y);		// 横線
            // One rule is drawn under every row slot, dataLine_Line of them, whether or not the
            // page has that many entries; the last lies at data_Y + row_H × dataLine_Line.
            for (int i = 1; i <= dataLine_Line; i++)
            {
                e.Graphics.DrawLine(pen, frame_Left, data_Y + row_H * i, frame_Left + frame_W, data_Y + row_H * i);		// 横線
            }

            // printedRows keeps its value after the detail loop so the total or carry-forward row
            // lands directly under the last entry drawn.
            int printedRows;
            // 列見出し印字
            {
                // 年 印字
                DateTime value = new DateTime(int.Parse(PrintData.data[0].date.ToString().Substring(0, 4)), 1, 1);
                PrintString = jc.GetYear(value) + "年";
                height = font.col.GetHeight(e.Graphics);
                // Captions at frame_Top + pen_Width sit at the top of the header band, and those
                // at col_Y - height - pen_Width against its bottom, giving two stacked captions
                // per column.
                Rectangle = new RectangleF(frame_Left, frame_Top + pen_Width, cell_W, height);
                stringFormat.Alignment = StringAlignment.Center;
                e.Graphics.DrawString(PrintString, font.col, brush, Rectangle, stringFormat);

                // 月日行見出し 印字
                PrintString = "月日";
                height = font.col.GetHeight(e.Graphics);
                Rectangle = new RectangleF(frame_Left, col_Y - height - pen_Width, cell_W, height);
                stringFormat.Alignment = StringAlignment.Center;
                e.Graphics.DrawString(PrintString, font.col, brush, Rectangle, stringFormat);

                // 帳簿
                PrintString = "帳簿";
                height = font.col.GetHeight(e.Graphics);
                Rectangle = new RectangleF(tab_X, frame_Top + pen_Width, tab_H, height);
                stringFormat.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(PrintString, font.col, brush, Rectangle, stringFormat);

                // 名称行見出し 印字
                PrintString = "名称";
                height = font.col.GetHeight(e.Graphics);
                Rectangle = new RectangleF(tab_X, col_Y - height - pen_Width, tab_H, height);
                stringFormat.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(PrintString, font.col, brush, Rectangle, stringFormat);

                // 摘要 印字
                { 
                    PrintString = "摘　　　　要";
                    height = font.col.GetHeight(e.Graphics);
                    Rectangle = new RectangleF(note_X, frame_Top + pen_Width, note_H, height);
                    stringFormat.Alignment = StringAlignment.Center;
                    e.Graphics.DrawString(PrintString, font.col, brush, Rectangle, stringFormat);

                    // 課税区分 印字
                    PrintString = "課税区分";
                    // The tax caption uses the smaller font and right alignment so it can share
                    // the lower half of the memo header with the free-item name, which is
                    // left-aligned in the same rectangle.
                    height = font.col_Small.GetHeight(e.Graphics);
                    Rectangle = new RectangleF(note_X, col_Y - height - pen_Width, note_H, height);
                    stringFormat.Alignment = StringAlignment.Far;
                    e.Graphics.DrawString(PrintString, font.col_Small, brush, Rectangle, stringFormat);
                }

                // 自由欄がある場合
                if ( company.useFreeItem )
				{
					// Drawn only when the company uses the free item; it shares the rectangle of
					// the tax caption, on its left side.
					PrintString = company.nameFreeItem;	
                    height = font.col_Small.GetHeight(e.Graphics);
                    Rectangle = new RectangleF(note_X, col_Y - height - pen_Width, note_H, height);
                    stringFormat.Alignment = StringAlignment.Near;
                    e.Graphics.DrawString(PrintString, font.col_Small, brush, Rectangle, stringFormat);
				}

				// 借方 印字
                PrintString = "借方";
                height = font.col.GetHeight(e.Graphics);
                // Debit and credit captions are centred vertically in the 10 mm band: for a font 4
                // mm high the top is 34 + (10 - 4) / 2 = 37.
                Rectangle = new RectangleF(debtor_X, frame_Top + (title_Height - height) / 2, debtor_H, height);
                stringFormat.Alignment = StringAlignment.Center;
                e.Graphics.DrawString(PrintString, font.col, brush, Rectangle, stringFormat);

                // 貸方 印字
                PrintString = "貸方";
                height = font.col.GetHeight(e.Graphics);
                Rectangle = new RectangleF(creditor_X, frame_Top + (title_Height - height) / 2, creditor_H, height);
                stringFormat.Alignment = StringAlignment.Center;
                e.Graphics.DrawString(PrintString, font.col, brush, Rectangle, stringFormat);
            }

            // 科目名 印字
            {
                // The title is the selected accountTitleList entry, centred across the whole paper
                // width frame_Width rather than the frame, with its bottom at title_Y.
                PrintString = accountTitleList[cmBox_AccountTitle.SelectedIndex].name;
                height = font.title.GetHeight(e.Graphics);
                Rectangle = new RectangleF(0, title_Y - height, frame_Width, height);
                stringFormat.Alignment = StringAlignment.Center;
                e.Graphics.DrawString(PrintString, font.title, brush, Rectangle, stringFormat);
            }

            // 「/ページ」は設定時のみ
            if ( chkBox_PrintPageNumber.Checked )
            {
                // ページ番号 印字
                PrintString = currentPage.ToString() + "/" + totalPages.ToString() + "ﾍﾟｰｼﾞ";
                // "current/total" is right-aligned to the frame's right edge on the same bottom
                // line as the title, only when the page-number box is checked.
                height = font.page.GetHeight(e.Graphics);
                Rectangle = new RectangleF(frame_Left, title_Y - height, frame_W, height);
                stringFormat.Alignment = StringAlignment.Far;
                e.Graphics.DrawString(PrintString, font.page, brush, Rectangle, stringFormat);
            }

            // 会社名 印字
            PrintString = company.name;
            height = font.companyName.GetHeight(e.Graphics);
            // The company name sits just under the frame, right-aligned, its width reduced by
            // pen_Width to keep it off the rounded corner.
            Rectangle = new RectangleF(frame_Left, frame_Top + frame_Height + pen_Width, frame_W - pen_Width, height);
            stringFormat.Alignment = StringAlignment.Far;
            e.Graphics.DrawString(PrintString, font.companyName, brush, Rectangle, stringFormat);

            // 繰越金額 印字
            if (currentPage >= 2)
            {
                // From page 2 on, the carry strip shows totals from all earlier pages, including
                // skipped ones, before this page's rows are added.
                PrintString = StrConv.toCommaMoney(PrintData.totalDebtor.ToString());
                height = font.money.GetHeight(e.Graphics);
                Rectangle = new RectangleF(debtor_X, col_Y + pen_Width, debtor_H, height);
                stringFormat.Alignment = StringAlignment.Far;
                e.Graphics.DrawString(PrintString, font.money, brush, Rectangle, stringFormat);

                PrintString = StrConv.toCommaMoney(PrintData.totalCreditor.ToString());
                height = font.money.GetHeight(e.Graphics);
                Rectangle = new RectangleF(creditor_X, col_Y + pen_Width, creditor_H, height);
                stringFormat.Alignment = StringAlignment.Far;
                e.Graphics.DrawString(PrintString, font.money, brush, Rectangle, stringFormat);

                PrintString = "<<前ページからの繰越>>";
                height = font.col.GetHeight(e.Graphics);
                Rectangle = new RectangleF(note_X, col_Y + pen_Width, note_H, height);
                stringFormat.Alignment = StringAlignment.Center;
                e.Graphics.DrawString(PrintString, font.col, brush, Rectangle, stringFormat);
            }
            // 明細の印字
            for (printedRows = 0; printedRows < dataLine_Line && (PrintData.printPos < PrintData.data.Count); printedRows++)
            {
                // 年月日 印字
                if (printedRows == 0 || PrintData.data[PrintData.printPos].date != PrintData.data[PrintData.printPos - 1].date)
                {
                    // The date prints as "MM.dd" from characters 4–5 and 6–7 of the yyyyMMdd
                    // value, only on the page's first row or when it differs from the previous
                    // entry; the printedRows == 0 test comes first, so entry 0 never reads index
                    // -1.
                    PrintString = PrintData.data[PrintData.printPos].date.ToString().Substring(4, 2) + "." + PrintData.data[PrintData.printPos].date.ToString().Substring(6, 2);
                    height = font.date.GetHeight(e.Graphics);
                    Rectangle = new RectangleF(frame_Left, data_Y + row_H * printedRows + pen_Width, cell_W, height);
                    stringFormat.Alignment = StringAlignment.Far;
                    e.Graphics.DrawString(PrintString, font.date, brush, Rectangle, stringFormat);

                }

                TabData tmpTab;
                // The entry's tab decides the ledger label, the tab name under it and the
                // debit/credit orientation further down.
                dataset.tab.getById(out errorMessage, out errorMessageDetail, out tmpTab, PrintData.data[PrintData.printPos].idTab);

                // 帳簿名 印字
                switch (tmpTab.kind)
                {
                    // Each known tab kind maps to a fixed ledger label; any other kind prints an
                    // empty string.
                    case (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_CASH:
                        PrintString = "現金出納帳";
                        break;
                    case (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_PETTY_CASH:
                        PrintString = "小口現金出納帳";
                        break;
                    case (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_ACCOUNT:
                        PrintString = "預金出納帳";
                        break;
                    case (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_ACCOUNTS_RECEVABLE:
                        PrintString = "売掛帳";
                        break;
                    case (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_ACCOUNTS_PAYABLE:
                        PrintString = "買掛帳";
                        break;
                    default:
                        PrintString = "";
                        break;
                }
                // The kind label sits at the top of the row and the tab name below is placed
                // against the next rule: data_Y + row_H × (printedRows + 1) - height - pen_Width,
                // so row 0 on A4 ends at 60.
                height = font.accountTitleTabKind.GetHeight(e.Graphics);
                Rectangle = new RectangleF(tab_X, data_Y + row_H * printedRows + pen_Width, tab_H, height);
                stringFormat.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(PrintString, font.accountTitleTabKind, brush, Rectangle, stringFormat);

                // 帳簿名称 印字
                PrintString = tmpTab.name;
                height = font.accountTitleTabName.GetHeight(e.Graphics);
                Rectangle = new RectangleF(tab_X, data_Y + row_H * (printedRows + 1) - height - pen_Width, tab_H, height);
                stringFormat.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(PrintString, font.accountTitleTabName, brush, Rectangle, stringFormat);

                // 摘要 印字
                PrintString = PrintData.data[PrintData.printPos].memo;
                // With a companion tab the memo gets its name appended in 《》; this lookup reuses
                // tmpTab and overwrites the entry's own tab.
                if (PrintData.data[PrintData.printPos].companionTab == true)
                {
                    dataset.tab.getById(out errorMessage, out errorMessageDetail, out tmpTab, PrintData.data[PrintData.printPos].idCompanionTab);
                    PrintString = PrintString + "《" + tmpTab.name + "》";
                }
                height = font.memo.GetHeight(e.Graphics);
                Rectangle = new RectangleF(note_X, data_Y + row_H * printedRows + pen_Width, note_H, height);
                stringFormat.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(PrintString, font.memo, brush, Rectangle, stringFormat);

                TaxingDistrictData tmpTaxingDistrict;
                // The tax district is looked up by the entry's idTaxingDistrict for the label
                // drawn at the bottom right of the memo cell.
                dataset.taxingDistrict.getById(out errorMessage, out errorMessageDetail, out tmpTaxingDistrict, PrintData.data[PrintData.printPos].idTaxingDistrict);

                // 課税区分 印字
                PrintString = tmpTaxingDistrict.name;
                // Rate and rounding are appended only for a nonzero rate, so a zero-rate district
                // shows just its name; a rate of 10 with cut rounding gives the name, "10%" and "
                // 切捨て"; an unlisted rounding mode adds nothing after the percentage.
                if (tmpTaxingDistrict.rate != 0)
                {
                    PrintString = PrintString + tmpTaxingDistrict.rate.ToString() + "%";
                    switch (tmpTaxingDistrict.roundingOff)
                    {
                        case (int)ElnoZoDatasetMgr.TaxingDistrict.RoundingOff.ROUNDING_OFF_CUT:
                            PrintString = PrintString + " 切捨て";
                            break;
                        case (int)ElnoZoDatasetMgr.TaxingDistrict.RoundingOff.ROUNDING_OFF_UP:
                            PrintString = PrintString + " 切上げ";
                            break;
                        case (int)ElnoZoDatasetMgr.TaxingDistrict.RoundingOff.ROUNDING_OFF_SHIKAGONYU:
                            PrintString = PrintString + " 四捨五入";
                            break;
                        default:
                            break;
                    }
                }

                height = font.tax.GetHeight(e.Graphics);
                // The tax text is right-aligned at the bottom of the memo cell, sharing it with
                // the free memo, which is left-aligned there.
                Rectangle = new RectangleF(note_X, data_Y + row_H * (printedRows + 1) - height - pen_Width, note_H, height);
                stringFormat.Alignment = StringAlignment.Far;
                e.Graphics.DrawString(PrintString, font.tax, brush, Rectangle, stringFormat);

                // 自由欄がある場合
                if ( company.useFreeItem )
				{
					// Each entry's freeMemo is drawn only when the company uses the free item, in
					// the bottom-left of the memo cell.
					PrintString = PrintData.data[PrintData.printPos].freeMemo;	
                    height = font.freeMemo.GetHeight(e.Graphics);
                    Rectangle = new RectangleF(note_X, data_Y + row_H * (printedRows + 1) - height - pen_Width, note_H, height);
                    stringFormat.Alignment = StringAlignment.Near;
                    e.Graphics.DrawString(PrintString, font.freeMemo, brush, Rectangle, stringFormat);
				}


                // 借方 印字（買掛帳は反転）
                dataset.tab.getById(out errorMessage, out errorMessageDetail, out tmpTab, PrintData.data[PrintData.printPos].idTab);
                decimal money;
                // tmpTab is reloaded from idTab just above because the companion lookup may have
                // replaced it. For payable tabs the entry's debtor goes to the debit column and
                // creditor to the credit column; for every other kind the two fields are swapped.
                // Only nonzero amounts are drawn, and a zero would not change the totals anyway.
                money = (tmpTab.kind == (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_ACCOUNTS_PAYABLE) ? PrintData.data[PrintData.printPos].debtor : PrintData.data[PrintData.printPos].creditor;
                if (money != 0)
                {
                    PrintData.totalDebtor += money;			// 借方累計
                    PrintString = StrConv.toCommaMoney(money.ToString());
                    height = font.money.GetHeight(e.Graphics);
                    Rectangle = new RectangleF(debtor_X, data_Y + row_H * printedRows + pen_Width, debtor_H, height);
                    stringFormat.Alignment = StringAlignment.Far;
                    e.Graphics.DrawString(PrintString, font.money, brush, Rectangle, stringFormat);
                }

                // 貸方 印字（買掛帳は反転）
                money = (tmpTab.kind == (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_ACCOUNTS_PAYABLE) ? PrintData.data[PrintData.printPos].creditor : PrintData.data[PrintData.printPos].debtor;
                if (money != 0)
                {
                    PrintData.totalCreditor += money;			// 貸方累計
                    PrintString = StrConv.toCommaMoney(money.ToString());
                    height = font.money.GetHeight(e.Graphics);
                    Rectangle = new RectangleF(creditor_X, data_Y + row_H * printedRows + pen_Width, creditor_H, height);
                    stringFormat.Alignment = StringAlignment.Far;
                    e.Graphics.DrawString(PrintString, font.money, brush, Rectangle, stringFormat);
                }
                // printPos moves on once per drawn row; the loop stops after dataLine_Line rows or
                // at the end of data, so the last page may be partial.
                PrintData.printPos++;
            }

            // 合計 or 繰越 印字
            if (currentPage == totalPages)
            {
                // On the last page the label describes the month selection: indexes 0 and 11 give
                // a plain total, equal indexes name one month, anything else names the range
                // start～end. Other pages show the carry-forward label.
                if (cmBox_StartMonth.SelectedIndex == 0 && cmBox_EndMonth.SelectedIndex == 11)
                {
                    PrintString = "【 合　計 】";
                }
                else if (cmBox_StartMonth.SelectedIndex == cmBox_EndMonth.SelectedIndex)
                {
                    PrintString = "【 " + cmBox_StartMonth.Items[cmBox_StartMonth.SelectedIndex] + "分 合計 】";
                }
                else
                {
                    PrintString = "【 " + cmBox_StartMonth.Items[cmBox_StartMonth.SelectedIndex] + "～" + cmBox_EndMonth.Items[cmBox_EndMonth.SelectedIndex] + "分 合計 】";
                }
            }
            else
            {
                PrintString = "<<次ページへ繰越>>";
            }

            height = font.col.GetHeight(e.Graphics);
            // The row index printedRows is one below the last entry; on a full A4 page that is 50
            // + 220 = 270 plus pen_Width, inside the 6 mm strip above the frame bottom.
            Rectangle = new RectangleF(note_X, data_Y + row_H * printedRows + pen_Width, note_H, height);
            stringFormat.Alignment = StringAlignment.Center;
            e.Graphics.DrawString(PrintString, font.col, brush, Rectangle, stringFormat);

            // These are cumulative totals including this page, the same values the next page
            // repeats in its carry strip.
            PrintString = StrConv.toCommaMoney(PrintData.totalDebtor.ToString());
            height = font.money.GetHeight(e.Graphics);
            Rectangle = new RectangleF(debtor_X, data_Y + row_H * printedRows + pen_Width, debtor_H, height);
            stringFormat.Alignment = StringAlignment.Far;
            e.Graphics.DrawString(PrintString, font.money, brush, Rectangle, stringFormat);

            PrintString = StrConv.toCommaMoney(PrintData.totalCreditor.ToString());
            height = font.money.GetHeight(e.Graphics);
            Rectangle = new RectangleF(creditor_X, data_Y + row_H * printedRows + pen_Width, creditor_H, height);
            stringFormat.Alignment = StringAlignment.Far;
            e.Graphics.DrawString(PrintString, font.money, brush, Rectangle, stringFormat);

            // 体験版 印字
            Font ftest = new Font("ＭＳ ゴシック", 30, GraphicsUnit.World);
            height = ftest.GetHeight(e.Graphics);
            // A gray label is centred horizontally at (frame_Top + frame_Height) / 2 - height, 138
            // mm minus the font height on A4; the font is 30 world units, 30 mm here.
            Rectangle = new RectangleF(frame_Left, (frame_Top + frame_Height) / 2 - height, frame_W, height);
            stringFormat.Alignment = StringAlignment.Center;
            e.Graphics.DrawString("体 験 版", ftest, Brushes.Gray, Rectangle, stringFormat);
            // Every pen, brush, font and format created in this call is disposed before it
            // returns; the next page creates its own.
            ftest.Dispose();
            pen.Dispose();
            font.Dispose();
            brush.Dispose();
            stringFormat.Dispose();

            // ここまで印字
            if (currentPage == totalPages)
            {
                // false stops the job once the page holding the last entry has been drawn.
                return false;
            }

            // 奇数/偶数ページのみ印刷の場合は、1ページ分を読み飛ばす
            if (radioBtn_PageOdd.Checked || radioBtn_PageEven.Checked)
            {
                // In odd-only or even-only mode one page's rows are consumed without drawing, with
                // the same orientation rule, so the carry totals on the page after match a full
                // print; printPos ends at the start of the page after next.
                for (printedRows = 0; printedRows < dataLine_Line && (PrintData.printPos < PrintData.data.Count); printedRows++)
                {
                    // 増減を算出 印字はしない
                    TabData tab;
                    dataset.tab.getById(out errorMessage, out errorMessageDetail, out tab, PrintData.data[PrintData.printPos].idTab);
                    PrintData.totalDebtor += tab.kind == (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_ACCOUNTS_PAYABLE ? PrintData.data[PrintData.printPos].debtor : PrintData.data[PrintData.printPos].creditor;
                    PrintData.totalCreditor += tab.kind == (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_ACCOUNTS_PAYABLE ? PrintData.data[PrintData.printPos].creditor : PrintData.data[PrintData.printPos].debtor;

                    PrintData.printPos++;
                }

                // true only when entries remain after the skip; if the skipped rows were the last
                // ones, the job ends and their total row is never drawn.
                if (PrintData.printPos < PrintData.data.Count)
                {
                    return true;
                }
            }
            else
            {
                // 全ページ印刷の場合はそのまま次ページへ
                return true;
            }
            // Reached only when the skip used up the remaining data.
            return false;
        }


        /// <summary>
        /// Draws no rules, only text at fixed millimetre positions, and returns the same true/false
        /// as the A4/B5 method. The printable-area shift is applied only when flgPrint is true, and
        /// the left-hole option adds leftHole_X, 10 mm, to the horizontal adjustment. One amount
        /// per entry is accumulated, into totalDebtor; totalCreditor is not touched. The first page
        /// holds one more entry than later pages because its first entry uses the carry row.
        /// </summary>
        private bool printAccountTitle_Cost(PrintPageEventArgs e)
        {
            // 用紙の定数 =============================================
            // 1ページの行数
            int dataLine_Line = 27;
            // 科目名の印字幅
            float frame_Width = 187;
            // cell_W is the row pitch, 7 mm, so row i starts at data_Y + 7 × i.
            float cell_W = 7;       // 明細1行の高さ
            float title_Y = 18;     // 科目名の下端
            float leftHole_X = 10;  // 左穴あけ時の移動量
            // col_Y equals data_Y - cell_W, 44 - 7 = 37, so the carry row is exactly where row
            // index -1 falls.
            float col_Y = 37;       // 繰越行の位置
            float data_Y = 44;      // 明細開始位置
            float month_Width = 9;
            float day_Width = 5;
            float carry_Offset = 20;
            // note_H is the memo column's width; the carry label uses the same width starting at
            // carry_X.
            float note_H = 81;
            float money_Space = 3;
            float money2_Space = 3;

            // Column edges: day at 9, memo at 9 + 5 = 14, carry label at 14 + 20 = 34, and the two
            // money columns at fixed x 127 and 162.
            float day_X = 9;
            float note_X = day_X + day_Width;
            float carry_X = note_X + carry_Offset;
            float money_X = 127;
            float money2_X = 162;
            // ====================================================================
            // 線の定義
            float pen_Width = 0.7f;

            // フォント
            PrintFontSet font = new PrintFontSet(cmBox_FontSize.SelectedIndex);

            // As in the A4/B5 method, these drawing variables are reused and each block sets its
            // own alignment.
            string PrintString;
            // 文字色
            SolidBrush brush = new SolidBrush(Color.Black);
            // 出力範囲
            RectangleF Rectangle;
            // 文字列の属性設定
            StringFormat stringFormat = new StringFormat(StringFormatFlags.NoWrap);
            float height;

            // 和暦表記
            System.Globalization.JapaneseCalendar jc = new System.Globalization.JapaneseCalendar();

            // 単位をmmに変更する．
            setMillimeterUnit(e.Graphics);

            // プリントの場合は、印刷エリアに合わせる
            if (this.flgPrint == true)
            {
                // 印刷起点をプリンタの用紙左上端へ移動する．
                e.Graphics.TranslateTransform(
                    (float)(PrinterUnitConvert.Convert(printDocument.DefaultPageSettings.PrintableArea.Left, PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter) / -10),
                    (float)(PrinterUnitConvert.Convert(printDocument.DefaultPageSettings.PrintableArea.Top, PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter) / -10));
            }

            // 左穴あけの場合は、右に移動する
            e.Graphics.TranslateTransform(
                int.Parse(label_AdjustX.Text) + ((radioBtn_LeftHole.Checked == true) ? leftHole_X : 0f),
                int.Parse(label_AdjustY.Text));

            // 出力データ取得
            int totalPages;
            int currentPage;
            string errorMessage;
            string errorMessageDetail;
            CompanyData company;
            dataset.companyData.get(out errorMessage, out errorMessageDetail, out company);

            // 1ページ目に収まる場合は、総ページ数は１
            if (PrintData.data.Count > dataLine_Line + 1)
            {
                // 総ページ数を算出
                totalPages = (1 + (PrintData.data.Count - dataLine_Line - 1) / dataLine_Line) + (((PrintData.data.Count - dataLine_Line - 1) % dataLine_Line == 0) ? 0 : 1);
                // 現在ページを算出
                if (PrintData.printPos >= dataLine_Line + 1)
                {
                    // Page 1 holds dataLine_Line + 1 = 28 entries and later pages 27: with 60
                    // entries, 32 remain after page 1, 32 / 27 = 1 plus 1 for remainder 5, so 3
                    // pages; printPos 55 gives (55 - 28) / 27 + 2 = 3.
                    currentPage = ((PrintData.printPos - dataLine_Line - 1) / dataLine_Line) + 2;
                }
                else
                {
                    // Any printPos below 28 still falls on page 1.
                    currentPage = 1;
                }
            }
            else
            {
                // Up to 28 entries fit on the first page, so the document has a single page.
                totalPages = 1;
                currentPage = 1;
            }
            // 年 印字
            DateTime value = new DateTime(int.Parse(PrintData.data[0].date.ToString().Substring(0, 4)), 1, 1);
            // The era year is printed as a bare number, right-aligned in a fixed 6 mm box at x 3,
            // y 26.2, on every page.
            PrintString = jc.GetYear(value).ToString();
            height = font.date.GetHeight(e.Graphics);
            Rectangle = new RectangleF(3, 26.2f, 6f, height);
            stringFormat.Alignment = StringAlignment.Far;
            e.Graphics.DrawString(PrintString, font.date, brush, Rectangle, stringFormat);

            // 科目名 印字
            if (!chkBox_NoTitle.Checked)
            {
                // The title is left off when the no-title box is checked.
                PrintString = accountTitleList[cmBox_AccountTitle.SelectedIndex].name;
                height = font.title.GetHeight(e.Graphics);
                Rectangle = new RectangleF(0, title_Y - height, frame_Width, height);
                stringFormat.Alignment = StringAlignment.Center;
                e.Graphics.DrawString(PrintString, font.title, brush, Rectangle, stringFormat);
            }

            // 繰越金額 印字
            if (currentPage >= 2)
            {
                // The carry label uses the smaller font from carry_X, and both money columns
                // receive totalDebtor as it stood after the previous page.
                PrintString = "<<前ページからの繰越>>";
                height = font.col_Small.GetHeight(e.Graphics);
                Rectangle = new RectangleF(carry_X, col_Y + pen_Width, note_H, height);
                stringFormat.Alignment = StringAlignment.Center;
                e.Graphics.DrawString(PrintString, font.col_Small, brush, Rectangle, stringFormat);

                drawMoneyKokuyoFormat(e, font.money, PrintData.totalDebtor.ToString(), money_X, col_Y + pen_Width, money_Space, 8);
                drawMoneyKokuyoFormat(e, font.money, PrintData.totalDebtor.ToString(), money2_X, col_Y + pen_Width, money2_Space, 9);
            }
            // 明細の印字
            int i;
            // On page 1 i starts at -1, putting the first entry on the carry row at y 37 and
            // allowing 28 entries; later pages start at 0, y 44.
            for (i = currentPage == 1 ? -1 : 0; i < dataLine_Line && (PrintData.printPos < PrintData.data.Count); i++)
            {
                // 年月日 印字
                if (currentPage == 1 && i == -1 || currentPage != 1 && i == 0 || PrintData.data[PrintData.printPos].date != PrintData.data[PrintData.printPos - 1].date)
                {
                    // Month and day go in separate right-aligned cells, characters 4–5 in 0–9 mm
                    // and 6–7 in 9–14 mm, only on the page's first row or on a date change; the
                    // first-row tests come first so printPos - 1 is not read for entry 0.
                    PrintString = PrintData.data[PrintData.printPos].date.ToString().Substring(4, 2);
                    height = font.date.GetHeight(e.Graphics);
                    Rectangle = new RectangleF(0, data_Y + cell_W * i + pen_Width, month_Width, height);
                    stringFormat.Alignment = StringAlignment.Far;
                    e.Graphics.DrawString(PrintString, font.date, brush, Rectangle, stringFormat);

                    PrintString = PrintData.data[PrintData.printPos].date.ToString().Substring(6, 2);
                    height = font.date.GetHeight(e.Graphics);
                    Rectangle = new RectangleF(day_X, data_Y + cell_W * i + pen_Width, day_Width, height);
                    stringFormat.Alignment = StringAlignment.Far;
                    e.Graphics.DrawString(PrintString, font.date, brush, Rectangle, stringFormat);

                }

                // 摘要 印字
                PrintString = PrintData.data[PrintData.printPos].memo;
                // A companion tab's name is appended to the memo in 《》.
                if (PrintData.data[PrintData.printPos].companionTab == true)
                {
                    TabData tmpTab;
                    dataset.tab.getById(out errorMessage, out errorMessageDetail, out tmpTab, PrintData.data[PrintData.printPos].idCompanionTab);
                    PrintString = PrintString + "《" + tmpTab.name + "》";
                }
                height = font.memo.GetHeight(e.Graphics);
                Rectangle = new RectangleF(note_X, data_Y + cell_W * i + pen_Width, note_H, height);
                stringFormat.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(PrintString, font.memo, brush, Rectangle, stringFormat);

                // 金額 印字
                TabData tab;
                dataset.tab.getById(out errorMessage, out errorMessageDetail, out tab, PrintData.data[PrintData.printPos].idTab);
                // Payable tabs take the entry's debtor, all others its creditor; the amount is
                // drawn in the first money column and added to the running total.
                decimal money = tab.kind == (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_ACCOUNTS_PAYABLE ? PrintData.data[PrintData.printPos].debtor : PrintData.data[PrintData.printPos].creditor;

                PrintData.totalDebtor += money;			// 累計

                drawMoneyKokuyoFormat(e, font.money, money.ToString(), money_X, data_Y + cell_W * i + pen_Width, money_Space, 8);

                // The running total goes in the second column only on the page's last row (i =
                // 26), on the final entry, or on the last entry of a day; the final-entry test
                // runs before printPos + 1 is read. Three entries on one day show it only beside
                // the third.
                if ((dataLine_Line - 1 == i) ||
                     (PrintData.printPos == PrintData.data.Count - 1 || (PrintData.data[PrintData.printPos].date != PrintData.data[PrintData.printPos + 1].date)))
                {
                    drawMoneyKokuyoFormat(e, font.money, PrintData.totalDebtor.ToString(), money2_X, data_Y + cell_W * i + pen_Width, money2_Space, 9);
                }

                // printPos advances once per drawn entry.
                PrintData.printPos++;
            }

            // 合計 or 繰越 印字
            if (currentPage == totalPages)
            {
                // The month-selection label follows the same rules as the A4/B5 layout, with
                // tighter brackets.
                if (cmBox_StartMonth.SelectedIndex == 0 && cmBox_EndMonth.SelectedIndex == 11)
                {
                    PrintString = "【合計】";
                }
                else if (cmBox_StartMonth.SelectedIndex == cmBox_EndMonth.SelectedIndex)
                {
                    PrintString = "【" + cmBox_StartMonth.Items[cmBox_StartMonth.SelectedIndex] + "分 合計】";
                }
                else
                {
                    PrintString = "【" + cmBox_StartMonth.Items[cmBox_StartMonth.SelectedIndex] + "～" + cmBox_EndMonth.Items[cmBox_EndMonth.SelectedIndex] + "分 合計】";
                }
            }
            else
            {
                PrintString = "<<次ページへ繰越>>";
            }
            height = font.col_Small.GetHeight(e.Graphics);
            // The closing row is drawn at index i after the loop; after a full later page i is 27,
            // so y is 44 + 189 = 233 plus pen_Width.
            Rectangle = new RectangleF(note_X, data_Y + cell_W * i + pen_Width, note_H, height);
            stringFormat.Alignment = StringAlignment.Center;
            e.Graphics.DrawString(PrintString, font.col_Small, brush, Rectangle, stringFormat);

            // Both money columns show totalDebtor, which now includes this page.
            drawMoneyKokuyoFormat(e, font.money, PrintData.totalDebtor.ToString(), money_X, data_Y + cell_W * i + pen_Width, money_Space, 8);
            drawMoneyKokuyoFormat(e, font.money, PrintData.totalDebtor.ToString(), money2_X, data_Y + cell_W * i + pen_Width, money2_Space, 9);

            // 体験版 印字
            Font ftest = new Font("ＭＳ ゴシック", 30, GraphicsUnit.World);
            height = ftest.GetHeight(e.Graphics);
            // The gray label uses fixed coordinates, bottom at 128 mm, 182 mm wide, since this
            // layout has no frame to centre on.
            Rectangle = new RectangleF(0, 128 - height, 182, height);
            stringFormat.Alignment = StringAlignment.Center;
            e.Graphics.DrawString("体 験 版", ftest, Brushes.Gray, Rectangle, stringFormat);
            // Each object created in this call is disposed before it returns.
            ftest.Dispose();
            font.Dispose();
            brush.Dispose();
            stringFormat.Dispose();

            // ここまで印字
            if (currentPage == totalPages)
            {
                // false ends the job after the page holding the last entry.
                return false;
            }

            // 奇数/偶数ページのみ印刷の場合は、1ページ分を読み飛ばす
            if (radioBtn_PageOdd.Checked || radioBtn_PageEven.Checked)
            {
                // The skip takes 27 rows, the size of any page after the first, and adds only to
                // totalDebtor with the same payable rule.
                for (i = 0; i < dataLine_Line && (PrintData.printPos < PrintData.data.Count); i++)
                {
                    // 増減を算出 印字はしない
                    TabData tab;
                    dataset.tab.getById(out errorMessage, out errorMessageDetail, out tab, PrintData.data[PrintData.printPos].idTab);
                    PrintData.totalDebtor += tab.kind == (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_ACCOUNTS_PAYABLE ? PrintData.data[PrintData.printPos].debtor : PrintData.data[PrintData.printPos].creditor;

                    PrintData.printPos++;
                }

                // true only when entries remain after the skipped page.
                if (PrintData.printPos < PrintData.data.Count)
                {
                    return true;
                }
            }
            else
            {
                // 全ページ印刷の場合はそのまま次ページへ
                return true;
            }
            // Reached when the skip used up the rest of the data.
            return false;
        }
    }
}
