/*
 * Both methods draw one A4 print page per call and return whether another page follows, reading
 * their data and page position from PrintData. printYearAccountTitle_A4 lays out a 12-month grid
 * of account-title totals, with a creditor section first and a debtor section after it, each paged
 * separately. printDebtCredit_A4 draws up to four side-by-side cards of receivable and payable
 * entries. Both keep their cursor in PrintData between calls: printPage for the year sheet, and
 * printPage plus printPos for the cards. Each method ends by disposing of every pen, brush, font
 * and string format it created.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using CompLib;

namespace ElnoZo {
public partial class PrintForm : Form {

	/// <summary>
	/// Draws one page of the yearly account-title sheet and returns false on the final page of both
	/// sections combined. Pages are numbered across sections: creditor pages come first, then
	/// debtor pages. The grid has one column for the title, 12 month columns and a total column.
	/// Two of the lineNum rows are the header and the carry-forward line, and two more are the
	/// closing lines, which leaves row data lines per page.
	/// </summary>
	bool printYearAccountTitle_A4(PrintPageEventArgs e) {
		int lineNum = LINE_NUM_YEARACCOUNTTITLE_A4;
		int row = lineNum - 4;
		float bodyLineH = 5;
		float fontSize = 12;
		float topTmp = 11;
		float bodyTop1 = 19;
		float left = 11;
		float bodyTop2 = bodyTop1+bodyLineH;
		float bodyH = bodyLineH*lineNum;
		float bodyW = 273;
		float itemW = 34;
		float monthW = 18;
		float totalW = 23;
		float bodyLeft2 = left+itemW;
		float offset = 0.4f;
		Pen noteDivPen = new Pen(Color.Black, 0.15f);
		string s;
		Font boldFont5 = new Font("ＭＳ ゴシック", 5, FontStyle.Bold, GraphicsUnit.World);
		Font boldFont3_5 = new Font("ＭＳ ゴシック", 3.5f, FontStyle.Bold, GraphicsUnit.World);
		Font boldFont4 = new Font("ＭＳ ゴシック", 4, FontStyle.Bold, GraphicsUnit.World);
		Font boldFont3_31 = new Font("ＭＳ ゴシック", 3.5f, FontStyle.Bold, GraphicsUnit.World);
		Font boldFont3_32 = new Font("ＭＳ ゴシック", 3f, FontStyle.Bold, GraphicsUnit.World);
		Font normalFont = new Font("ＭＳ ゴシック", 2.6f, GraphicsUnit.World);
		SolidBrush textBrush = new SolidBrush(Color.Black);
		SolidBrush hatchBrush = new SolidBrush(Color.FromArgb(210, 210, 210));
		RectangleF rectangle;
		StringFormat strFormat = new StringFormat(StringFormatFlags.NoWrap);
		float height;

		List<YearAccountTitleRow> dataYearAccountTitle;
		bool creditFlag;
		CompanyData companyData;
		int totalPageNum;
		int printPage;
		decimal totalValue = 0;
		decimal totalGrandValue = 0;

		int monthPageNum;
		int namePageNum;

		setMillimeterUnit(e.Graphics);

		// 印刷合わせ
		if( flgPrint ) {
			// The printable-area offset is read in Display units, converted to tenths of a
			// millimetre and divided by -10. That gives a negative shift in millimetres, so the
			// layout coordinates count from the paper edge rather than from the printer's
			// printable origin.
			e.Graphics.TranslateTransform(
				(float)(PrinterUnitConvert.Convert(printDocument.DefaultPageSettings.PrintableArea.Left, PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter)/((-1)*10)),
				(float)(PrinterUnitConvert.Convert(printDocument.DefaultPageSettings.PrintableArea.Top, PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter)/((-1)*10))
			);
		}
		// 画面調整
		e.Graphics.TranslateTransform(int.Parse(label_AdjustX.Text), int.Parse(label_AdjustY.Text));

		dataset.companyData.get(out _, out _, out companyData);

		if (radioBtn_Creditor.Checked || radioBtn_Both.Checked) {
			// The number of pages is the ceiling of count divided by row. For example, 65 titles
			// with row 30 gives 2, plus 1 for the remainder of 5, so 3 pages. A section that is
			// not selected contributes 0 pages.
			monthPageNum = PrintData.dataYearAccountTitleCreditor.Count / row;
			monthPageNum += PrintData.dataYearAccountTitleCreditor.Count % row == 0 ? 0 : 1;
		}
		else {
			monthPageNum = 0;
		}
		if (radioBtn_Debtor.Checked || radioBtn_Both.Checked) {
			namePageNum = PrintData.dataYearAccountTitleDebtor.Count / row;
			namePageNum += PrintData.dataYearAccountTitleDebtor.Count % row == 0 ? 0 : 1;
		}
		else {
			namePageNum = 0;
		}

		// This maps the global page number onto a section. With 3 creditor pages, global page 4
		// falls past monthPageNum, so it becomes debtor page 1 and totalPageNum becomes
		// namePageNum. pos is the index of the first title drawn on this page.
		totalPageNum = (PrintData.printPage <= monthPageNum) ? monthPageNum : namePageNum;
		printPage = (PrintData.printPage <= monthPageNum) ? PrintData.printPage : PrintData.printPage - monthPageNum;
		int pos = (printPage - 1) * row;

		if (PrintData.printPage <= monthPageNum) {
			dataYearAccountTitle = PrintData.dataYearAccountTitleCreditor;
			creditFlag = true;
		}
		else {
			dataYearAccountTitle = PrintData.dataYearAccountTitleDebtor;
			creditFlag = false;
		}

		// グレー
		e.Graphics.FillRectangle(hatchBrush, left, bodyTop1, bodyW, bodyLineH);

		drawRoundRect(e, noteDivPen, left, bodyTop1, bodyW, bodyH, 0.5f);
		e.Graphics.DrawLine(noteDivPen, bodyLeft2, bodyTop1, bodyLeft2, bodyTop1 + bodyH);
		int i, j;
		for (i = 1; i <= 12; i++) {
			e.Graphics.DrawLine(noteDivPen, bodyLeft2 + monthW*i, bodyTop1, bodyLeft2 + monthW*i, bodyTop1 + bodyH);
			// Month labels start at the company's month and wrap around the year. With month 4,
			// column 1 gives (4-1)%12+1 = 4 and column 10 gives (4+8)%12+1 = 1.
			s = (companyData.month+(i-2))%12+1 + "月";
			height = boldFont4.GetHeight(e.Graphics);
			rectangle = new RectangleF(bodyLeft2 + monthW*(i-1), bodyTop2-height-offset, monthW, height);
			strFormat.Alignment = StringAlignment.Center;
			e.Graphics.DrawString(s, boldFont4, textBrush, rectangle, strFormat);
		}
		s = "合　計";
		height = boldFont4.GetHeight(e.Graphics);
		// After the loop i is 13, so monthW*(i-1) places this header in the total column right
		// after the twelfth month.
		rectangle = new RectangleF(bodyLeft2 + monthW*(i-1), bodyTop2-height-offset, totalW, height);
		strFormat.Alignment = StringAlignment.Center;
		e.Graphics.DrawString(s, boldFont4, textBrush, rectangle, strFormat);

		s = "科　目";
		height = boldFont4.GetHeight(e.Graphics);
		rectangle = new RectangleF(left, bodyTop2-height-offset, itemW, height);
		strFormat.Alignment = StringAlignment.Center;
		e.Graphics.DrawString(s, boldFont4, textBrush, rectangle, strFormat);

		for (i = 1; i < lineNum; i++) {
			e.Graphics.DrawLine(noteDivPen, left, bodyTop1+bodyLineH*i, left+bodyW, bodyTop1+bodyLineH*i);
		}

		s = companyData.year.ToString() + "年度　年間科目一覧";
		height = boldFont5.GetHeight(e.Graphics);
		rectangle = new RectangleF(topTmp, fontSize, bodyW, height);
		strFormat.Alignment = StringAlignment.Near;
		e.Graphics.DrawString(s, boldFont5, textBrush, rectangle, strFormat);

		s = companyData.name;
		height = boldFont3_31.GetHeight(e.Graphics);
		rectangle = new RectangleF(left, bodyTop1-height-offset, bodyW, height);
		strFormat.Alignment = StringAlignment.Far;
		e.Graphics.DrawString(s, boldFont3_31, textBrush, rectangle, strFormat);

		// Only the first page of a section names the section. Later pages instead print a
		// carry-forward line that sums titles 0 through pos-1 for each month and for the year.
		if (printPage == 1) {
			s = creditFlag ? "【貸方項目】" : "【借方項目】";
		}
		else {
			totalGrandValue = 0;
			for (i = 0; i < 12; i++) {
				totalValue = 0;
				for (j = 0; j < pos; j++) {
					totalValue += dataYearAccountTitle[j].totalMonth[i];
				}
				totalGrandValue += totalValue;
				s = StrConv.toCommaMoney(totalValue.ToString());
				height = normalFont.GetHeight(e.Graphics);
				rectangle = new RectangleF(bodyLeft2+monthW*i, bodyTop2+offset, monthW-offset, height);
				strFormat.Alignment = StringAlignment.Far;
				e.Graphics.DrawString(s, normalFont, textBrush, rectangle, strFormat);
			}
			s = StrConv.toCommaMoney(totalGrandValue.ToString());
			height = normalFont.GetHeight(e.Graphics);
			rectangle = new RectangleF(bodyLeft2+monthW*i, bodyTop2+offset, totalW-offset, height);
			strFormat.Alignment = StringAlignment.Far;
			e.Graphics.DrawString(s, normalFont, textBrush, rectangle, strFormat);

			s = "＜前ページより＞";
		}
		height = boldFont3_31.GetHeight(e.Graphics);
		rectangle = new RectangleF(left, bodyTop2+offset, itemW, height);
		strFormat.Alignment = StringAlignment.Near;
		e.Graphics.DrawString(s, boldFont3_31, textBrush, rectangle, strFormat);

		int i2, j2;
		// j2 starts at 1 so that titles begin one line below the label or carry-forward line. The
		// loop stops at the end of the list or after row titles. On exit j2 points at the line
		// just below the last title drawn, and the closing lines below use that position.
		for (i2 = pos, j2 = 1; i2 < dataYearAccountTitle.Count && j2 <= row; i2++, j2++) {
			s = dataYearAccountTitle[i2].accountTitle.name;
			height = boldFont3_32.GetHeight(e.Graphics);
			rectangle = new RectangleF(left, bodyTop2+bodyLineH*j2+offset, itemW, height);
			strFormat.Alignment = StringAlignment.Near;
			e.Graphics.DrawString(s, boldFont3_32, textBrush, rectangle, strFormat);
			// The total-column value for a title is the sum of its 12 monthly amounts, accumulated
			// while each month is drawn.
			totalGrandValue = 0;
			for (i = 0; i < 12; i++) {
				s = StrConv.toCommaMoney(dataYearAccountTitle[i2].totalMonth[i].ToString());
				height = normalFont.GetHeight(e.Graphics);
				rectangle = new RectangleF(bodyLeft2+monthW*i, bodyTop2+bodyLineH*j2+offset, monthW-offset, height);
				strFormat.Alignment = StringAlignment.Far;
				e.Graphics.DrawString(s, normalFont, textBrush, rectangle, strFormat);
				totalGrandValue += dataYearAccountTitle[i2].totalMonth[i];
			}
			s = StrConv.toCommaMoney(totalGrandValue.ToString());
			height = normalFont.GetHeight(e.Graphics);
			rectangle = new RectangleF(bodyLeft2+monthW*i, bodyTop2+bodyLineH*j2+offset, totalW-offset, height);
			strFormat.Alignment = StringAlignment.Far;
			e.Graphics.DrawString(s, normalFont, textBrush, rectangle, strFormat);
		}

		// The last page of a section prints the section grand total over every title in the list,
		// not just this page. On the next line it prints the tax totals from totalMonthTax, shown
		// in parentheses.
		if (printPage == totalPageNum) {
			s = "【合 計】";
			height = boldFont3_31.GetHeight(e.Graphics);
			rectangle = new RectangleF(left+offset, bodyTop2+bodyLineH*j2+offset, itemW-offset, height);
			strFormat.Alignment = StringAlignment.Near;
			e.Graphics.DrawString(s, boldFont3_31, textBrush, rectangle, strFormat);
			totalGrandValue = 0;
			for (j = 0; j < 12; j++) {
				totalValue = 0;
				for (i = 0; i < dataYearAccountTitle.Count; i++) {
					totalValue += dataYearAccountTitle[i].totalMonth[j];
				}
				totalGrandValue += totalValue;
				s = StrConv.toCommaMoney(totalValue.ToString());
				height = normalFont.GetHeight(e.Graphics);
				rectangle = new RectangleF(bodyLeft2+monthW*j, bodyTop2+bodyLineH*j2+offset, monthW-offset, height);
				strFormat.Alignment = StringAlignment.Far;
				e.Graphics.DrawString(s, normalFont, textBrush, rectangle, strFormat);
			}
			s = StrConv.toCommaMoney(totalGrandValue.ToString());
			height = normalFont.GetHeight(e.Graphics);
			rectangle = new RectangleF(bodyLeft2+monthW*j, bodyTop2+bodyLineH*j2+offset, totalW-offset, height);
			strFormat.Alignment = StringAlignment.Far;
			e.Graphics.DrawString(s, normalFont, textBrush, rectangle, strFormat);
		
			// Moves down one line so the tax row sits directly under the grand total.
			j2++;
			s = creditFlag ? "(仮受消費税)" : "(仮払消費税)";
			height = boldFont3_31.GetHeight(e.Graphics);
			rectangle = new RectangleF(left+offset, bodyTop2+bodyLineH*j2+offset, itemW-offset, height);
			strFormat.Alignment = StringAlignment.Near;
			e.Graphics.DrawString(s, boldFont3_31, textBrush, rectangle, strFormat);
			totalGrandValue = 0;
			for (j = 0; j < 12; j++) {
				totalValue = 0;
				for (i = 0; i < dataYearAccountTitle.Count; i++) {
					totalValue += dataYearAccountTitle[i].totalMonthTax[j];
				}
				totalGrandValue += totalValue;
				s = "(" + StrConv.toCommaMoney(totalValue.ToString()) + ")";
				height = normalFont.GetHeight(e.Graphics);
				rectangle = new RectangleF(bodyLeft2+monthW*j, bodyTop2+bodyLineH*j2+offset, monthW, height);
				strFormat.Alignment = StringAlignment.Far;
				e.Graphics.DrawString(s, normalFont, textBrush, rectangle, strFormat);
			}
			s = "(" + StrConv.toCommaMoney(totalGrandValue.ToString()) + ")";
			height = normalFont.GetHeight(e.Graphics);
			rectangle = new RectangleF(bodyLeft2+monthW*j, bodyTop2+bodyLineH*j2+offset, totalW, height);
			strFormat.Alignment = StringAlignment.Far;
			e.Graphics.DrawString(s, normalFont, textBrush, rectangle, strFormat);
		}
		else {
			// A page that is not last in its section ends with a running total to carry forward.
			// It sums titles 0 through printPage*row-1, which are all the titles up to and
			// including this page. That index stays below the count because printPage is less than
			// totalPageNum here.
			s = "＜次ページへ＞";
			height = boldFont3_31.GetHeight(e.Graphics);
			rectangle = new RectangleF(left+offset, bodyTop2+bodyLineH*j2+offset, itemW-offset, height);
			strFormat.Alignment = StringAlignment.Near;
			e.Graphics.DrawString(s, boldFont3_31, textBrush, rectangle, strFormat);
			totalGrandValue = 0;
			for (j = 0; j < 12; j++) {
				totalValue = 0;
				for (i = 0; i < printPage * row; i++) {
					totalValue += dataYearAccountTitle[i].totalMonth[j];
				}
				totalGrandValue += totalValue;
				s = StrConv.toCommaMoney(totalValue.ToString());
				height = normalFont.GetHeight(e.Graphics);
				rectangle = new RectangleF(bodyLeft2+monthW*j, bodyTop2+bodyLineH*j2+offset, monthW-offset, height);
				strFormat.Alignment = StringAlignment.Far;
				e.Graphics.DrawString(s, normalFont, textBrush, rectangle, strFormat);
			}
			s = StrConv.toCommaMoney(totalGrandValue.ToString());
			height = normalFont.GetHeight(e.Graphics);
			rectangle = new RectangleF(bodyLeft2+monthW*j, bodyTop2+bodyLineH*j2+offset, totalW-offset, height);
			strFormat.Alignment = StringAlignment.Far;
			e.Graphics.DrawString(s, normalFont, textBrush, rectangle, strFormat);
		}

		// 透かし文字　灰色
		Font watertextFont = new Font("ＭＳ ゴシック", 30, GraphicsUnit.World);
		height = watertextFont.GetHeight(e.Graphics);
		// The watermark is centred across a 297-wide band whose bottom edge sits at 105, half of
		// 210. It is drawn after the grid so it lies on top.
		rectangle = new RectangleF(0, 210/2-height, 297, height);
		strFormat.Alignment = StringAlignment.Center;
		e.Graphics.DrawString("体 験 版", watertextFont, Brushes.Gray, rectangle, strFormat);
		foreach (IDisposable drawing in new IDisposable[] { watertextFont, noteDivPen, boldFont5, boldFont3_5, boldFont4, boldFont3_31, boldFont3_32, normalFont, textBrush, hatchBrush, strFormat })
			drawing.Dispose();
		
		// The stop test uses the global page number against the combined page count of both
		// sections. Otherwise PrintData.printPage is advanced so the next call draws the following
		// page.
		if (PrintData.printPage == monthPageNum + namePageNum) {
			return false;
		}
		else {
			PrintData.printPage++;
			return true;
		}
	}

	/// <summary>
	/// Draws one page of receivable and payable cards, up to lineNum (4) cards side by side. Each
	/// card is bodyW wide with a gap of kindSp between cards, so card n starts at
	/// left+(bodyW+kindSp)*n. PrintData.printPos is the index of the next entry and advances with
	/// each card drawn. The page number shown is derived from printPos.
	/// </summary>
	bool printDebtCredit_A4(PrintPageEventArgs e) {
		int lineNum = 4;
		float bodyLineH = 7.3f;
		float fontSize = 15;
		float top = 23;
		float left = 18;
		float kindSp = 5;
		float headH = 11;
		// bodyTop2 is the end of the card header (headH plus three info lines, 11+21.9 = 32.9).
		// bodyTop3 adds 19 detail lines, giving 171.6, which is the full card height.
		float bodyTop2 = headH+bodyLineH*3;
		float bodyTop3 = bodyTop2+bodyLineH*19;
		float bodyW = 60;
		float dateW = 26;
		float offset = 1;
		Pen boldPen = new Pen(Color.Black, 0.75f);
		Pen divPen = new Pen(Color.Black, 0.08f);
		string s;
		Font boldFont5 = new Font("ＭＳ ゴシック", 5, FontStyle.Bold, GraphicsUnit.World);
		Font boldFont3 = new Font("ＭＳ ゴシック", 3, FontStyle.Bold, GraphicsUnit.World);
		Font boldFont4 = new Font("ＭＳ ゴシック", 4, FontStyle.Bold, GraphicsUnit.World);
		Font normalFont3_2 = new Font("ＭＳ ゴシック", 3.2f, GraphicsUnit.World);
		Font boldFont3_3 = new Font("ＭＳ ゴシック", 3.3f, FontStyle.Bold, GraphicsUnit.World);
		SolidBrush textBrush = new SolidBrush(Color.Black);
		SolidBrush textBrush2 = new SolidBrush(Color.FromArgb(170, 170, 170));
		SolidBrush hatchBrush = new SolidBrush(Color.FromArgb(210, 210, 210));
		RectangleF rectangle;
		StringFormat strFormat = new StringFormat(StringFormatFlags.NoWrap);
		float height;

		setMillimeterUnit(e.Graphics);

		// 印刷合わせ
		if( flgPrint ) {
			e.Graphics.TranslateTransform(
				(float)(PrinterUnitConvert.Convert(printDocument.DefaultPageSettings.PrintableArea.Left, PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter)/((-1)*10)),
				(float)(PrinterUnitConvert.Convert(printDocument.DefaultPageSettings.PrintableArea.Top, PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter)/((-1)*10))
			);
		}
		// 画面調整
		e.Graphics.TranslateTransform(int.Parse(label_AdjustX.Text), int.Parse(label_AdjustY.Text));

		// Page count is the ceiling of entries divided by 4: 9 entries give 2 + 1 = 3 pages.
		int totalPageNum = PrintData.dataDebtCredit.Count / lineNum;
		totalPageNum += PrintData.dataDebtCredit.Count % lineNum == 0 ? 0 : 1;

		// printPos has not yet moved for this page, so an entry at index 8 gives page 8/4+1 = 3.
		int nowPageNum = PrintData.printPos/lineNum + 1;

		// タイトル
		s = "支払・入金一覧表";
		height = boldFont5.GetHeight(e.Graphics);
		rectangle = new RectangleF(left, fontSize, bodyW*lineNum+kindSp*(lineNum-1), height);
		strFormat.Alignment = StringAlignment.Near;
		e.Graphics.DrawString(s, boldFont5, textBrush, rectangle, strFormat);

		// ページ数
		s = nowPageNum.ToString() + "/" + totalPageNum.ToString() + "ﾍﾟｰｼﾞ";
		height = boldFont5.GetHeight(e.Graphics);
		rectangle = new RectangleF(left, fontSize, bodyW*lineNum+kindSp*(lineNum-1), height);
		strFormat.Alignment = StringAlignment.Far;
		e.Graphics.DrawString(s, boldFont5, textBrush, rectangle, strFormat);

		int print_count, i;
		// The loop ends after four cards or when the entries run out. On the last page, fewer
		// cards are drawn and the rest of the row stays blank.
		for (print_count = 0; print_count < lineNum && PrintData.printPos < PrintData.dataDebtCredit.Count; print_count++) {
			// 日付
			drawRoundFillRect(e, hatchBrush, left+(bodyW+kindSp)*print_count, top, dateW, bodyTop3, 2f);
			// The rounded fill is followed by a square fill offset by 2. This squares off the
			// corners of the date column except the top-left one, so only the card's outer corner
			// stays rounded.
			e.Graphics.FillRectangle(hatchBrush, left+(bodyW+kindSp)*print_count+2, top+2, dateW-2, bodyTop3-2);

			// 名前
			drawRoundFillRect(e, textBrush2, left+(bodyW+kindSp)*print_count, top, bodyW, bodyTop2, 2f);
			e.Graphics.FillRectangle(textBrush2, left+(bodyW+kindSp)*print_count, top+2, bodyW, bodyTop2-2);

			// 線
			drawRoundRect(e, boldPen, left+(bodyW+kindSp)*print_count, top, bodyW, bodyTop3, 2f);
			e.Graphics.DrawLine(divPen, left+(bodyW+kindSp)*print_count+dateW, top+bodyTop2, left+(bodyW+kindSp)*print_count+dateW, top+bodyTop3);
			e.Graphics.DrawLine(boldPen, left+(bodyW+kindSp)*print_count, top+headH, left+(bodyW+kindSp)*print_count+bodyW, top+headH);
			for (i = 1; i <= LINE_NUM_SEARCH_A4; i++) {
				e.Graphics.DrawLine(divPen, left+(bodyW+kindSp)*print_count, top+headH+bodyLineH*i, left+(bodyW+kindSp)*print_count+bodyW, top+headH+bodyLineH*i);
			}

			// 種別
			int kind = PrintData.dataDebtCredit[PrintData.printPos].tabData.kind;
			// Kind 3 is labelled as a receivable ledger and kind 4 as a payable ledger. Any other
			// kind gets an empty label.
			switch (kind) {
			case 3:
				s = "売掛帳";
				break;
			case 4:
				s = "買掛帳";
				break;
			default:	// 予備
				s = "";
				break;
			}
			height = boldFont3.GetHeight(e.Graphics);
			rectangle = new RectangleF(left+(bodyW+kindSp)*print_count+offset, top+offset, bodyW, height);
			strFormat.Alignment = StringAlignment.Near;
			e.Graphics.DrawString(s, boldFont3, textBrush, rectangle, strFormat);

			// 名前
			s = PrintData.dataDebtCredit[PrintData.printPos].tabData.name;
			height = boldFont4.GetHeight(e.Graphics);
			rectangle = new RectangleF(left+(bodyW+kindSp)*print_count+offset, top+headH-height-offset, bodyW, height);
			strFormat.Alignment = StringAlignment.Near;
			e.Graphics.DrawString(s, boldFont4, textBrush, rectangle, strFormat);

			// 備考
			s = PrintData.dataDebtCredit[PrintData.printPos].tabData.memo;
			height = normalFont3_2.GetHeight(e.Graphics);
			rectangle = new RectangleF(left+(bodyW+kindSp)*print_count+offset, top+headH+bodyLineH-height-offset, bodyW, height);
			strFormat.Alignment = StringAlignment.Near;
			e.Graphics.DrawString(s, normalFont3_2, textBrush, rectangle, strFormat);

			// 締日
			s = ((PrintData.dataDebtCredit[PrintData.printPos].tabData.cutoffDate == 1) ? "月末" : PrintData.dataDebtCredit[PrintData.printPos].tabData.cutoffDate-1 + "日") + "締め";
			height = boldFont3_3.GetHeight(e.Graphics);
			rectangle = new RectangleF(left+(bodyW+kindSp)*print_count+offset, top+headH+bodyLineH*2-height-offset, bodyW, height);
			strFormat.Alignment = StringAlignment.Near;
			e.Graphics.DrawString(s, boldFont3_3, textBrush, rectangle, strFormat);

			// 支払日
			switch (PrintData.dataDebtCredit[PrintData.printPos].tabData.payMonth) {
			case 0:
				s = "当月";
				break;
			case 1:
				s = "翌月";
				break;
			case 2:
				s = "翌々月";
				break;
			case 3:
				s = "３ヵ月後";
				break;
			case 4:
				s = "４ヵ月後";
				break;
			case 5:
				s = "５ヵ月後";
				break;
			case 6:
				s = "６ヵ月後";
				break;
			}
			// A payDate of 0 prints month end, and any other value prints as a day. Kind 3 entries
			// end with collection wording and all other kinds with payment wording.
			s += " " + ((PrintData.dataDebtCredit[PrintData.printPos].tabData.payDate == 0) ? "末" : PrintData.dataDebtCredit[PrintData.printPos].tabData.payDate + "日") + ((PrintData.dataDebtCredit[PrintData.printPos].tabData.kind == 3) ? "回収" : "払い");
			height = boldFont3_3.GetHeight(e.Graphics);
			rectangle = new RectangleF(left+(bodyW+kindSp)*print_count+offset, top+headH+bodyLineH*3-height-offset, bodyW, height);
			strFormat.Alignment = StringAlignment.Near;
			e.Graphics.DrawString(s, boldFont3_3, textBrush, rectangle, strFormat);

			// 明細
			for (i = 0; i < 19; i++) {
				s = PrintData.dataDebtCredit[PrintData.printPos].payDate[i];
				rectangle = new RectangleF(left+(bodyW+kindSp)*print_count+offset, top+bodyTop2+bodyLineH*(i+1)-height-offset, dateW, height);
				strFormat.Alignment = StringAlignment.Near;
				e.Graphics.DrawString(s, boldFont3_3, textBrush, rectangle, strFormat);

				s = PrintData.dataDebtCredit[PrintData.printPos].totalMonth[i];
				rectangle = new RectangleF(left+(bodyW+kindSp)*print_count+dateW, top+bodyTop2+bodyLineH*(i+1)-height-offset, bodyW-dateW-offset, height);
				strFormat.Alignment = StringAlignment.Far;
				e.Graphics.DrawString(s, boldFont3_3, textBrush, rectangle, strFormat);
			}
			// The cursor advances here so the next card, or the next page's call, starts at the
			// following entry.
			PrintData.printPos++;
		}

		// 透かし文字　灰色
		Font watertextFont = new Font("ＭＳ ゴシック", 30, GraphicsUnit.World);
		height = watertextFont.GetHeight(e.Graphics);
		rectangle = new RectangleF(0, 210/2-height, 297, height);
		strFormat.Alignment = StringAlignment.Center;
		e.Graphics.DrawString("体 験 版", watertextFont, Brushes.Gray, rectangle, strFormat);
		foreach (IDisposable drawing in new IDisposable[] { watertextFont, boldPen, divPen, boldFont5, boldFont3, boldFont4, normalFont3_2, boldFont3_3, textBrush, textBrush2, hatchBrush, strFormat })
			drawing.Dispose();
		
		// The method returns false once the page counter reaches the computed page count.
		// Otherwise it advances PrintData.printPage and returns true.
		if (PrintData.printPage == totalPageNum) {
			return false;				// 印刷終了
		}
		else {
			PrintData.printPage++;
			return true;					// 印刷続行
		}
	}
}

}
