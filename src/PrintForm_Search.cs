/*
 * Draws one page of a search-result listing on A4 or B5 paper and moves a shared print cursor
 * forward. printSearch_A4_B5 is called once per page. It reads PrintData.data starting at
 * PrintData.printPos and draws the ruled table, the headings and the carried-forward totals. It
 * then draws up to one page of rows and adds each row's amounts into the static
 * PrintData.totalDebtor and totalCreditor. Because these three static values carry state from one
 * call to the next, pages must be requested in order. The other methods draw rounded outlines,
 * filled rounded boxes and one digit per box, and Dispose releases the designer components.
 */
using System;
using System.Globalization;
namespace ElnoZo
{
	public partial class PrintForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Records printed per page for each paper size. bodyHeight is sized to match: rowsTop is
		/// 60 and 21 rows of 10 mm end at 270, which leaves a 6 mm strip for the total row above
		/// the A4 body bottom at 276. On B5, 17 rows end at 230 and the body bottom is at 236.
		/// </summary>
		private const int LINE_NUM_SEARCH_A4 = 21;
		private const int LINE_NUM_SEARCH_B5 = 17;
		private ElnoZoDatasetMgr dataset;
		/// <summary>
		/// Text printed in the band between the title and the table, bottom-aligned so it sits just
		/// above the table.
		/// </summary>
		private string searchStr;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RadioButton radioBtn_PageEven;
		private System.Windows.Forms.RadioButton radioBtn_PageOdd;
		private System.Windows.Forms.CheckBox chkBox_PrintPageNumber;
		private System.Drawing.Printing.PrintDocument printDocument;
		private System.Windows.Forms.ComboBox cmBox_FontSize;
		private System.Windows.Forms.Label label_AdjustY;
		private System.Windows.Forms.Label label_AdjustX;
		/// <summary>
		/// Returns true when another page should follow this one and false after the last page.
		/// When paperKind equals PAPER_KIND.A4 the A4 sizes are used; any other value gets the B5
		/// sizes. All lengths are in millimetres, and 210 and 182 are the A4 and B5 paper widths
		/// used to centre the title.
		/// </summary>
		private bool printSearch_A4_B5(System.Drawing.Printing.PrintPageEventArgs e, int paperKind)
		{
			int lineNum = (paperKind == (int)PAPER_KIND.A4) ? LINE_NUM_SEARCH_A4 : LINE_NUM_SEARCH_B5;
			float mainWidth = (paperKind == (int)PAPER_KIND.A4) ? 210 : 182;
			float rowHeight = 10.0f;
			float titleBottom = 23.0f;
			float bodyTop = 44.0f;
			float bodyLeft = 18.0f;
			float bodyHeight = (paperKind == (int)PAPER_KIND.A4) ? 232 : 192;
			float bodyWidth = (paperKind == (int)PAPER_KIND.A4) ? 179 : 151;
			float headerHeight = 10.0f;
			float carryHeight = 6.0f;
			// A 10 mm heading band and a 6 mm carry-forward strip sit between bodyTop and the
			// first record row, so rows start at 44 + 10 + 6 = 60.
			float headerBottom = bodyTop + headerHeight;
			float rowsTop = headerBottom + carryHeight;
			float dateWidth = 10.0f;
			float tabWidth = 25.0f;
			float accountTitleWidth = 25.0f;
			float memoWidth = (paperKind == (int)PAPER_KIND.A4) ? 79 : 51;
			float debtorWidth = 20.0f;
			float creditorWidth = 20.0f;
			// Each column starts where the one to its left ends. On A4 the edges fall at 18, 28,
			// 53, 78, 157, 177 and 197, and 197 equals bodyLeft + bodyWidth. On B5 the narrower
			// memo column gives 129, 149 and 169 after 78, which closes at 18 + 151.
			float tabLeft = bodyLeft + dateWidth;
			float accountTitleLeft = tabLeft + tabWidth;
			float memoLeft = accountTitleLeft + accountTitleWidth;
			float debtorLeft = memoLeft + memoWidth;
			float creditorLeft = debtorLeft + debtorWidth;
			// Gap kept between ruled lines and text, used both for top-anchored text and for
			// bottom-anchored text.
			float textMargin = 0.7f;
			System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Black, 0.15f);
			string s;
			// The font set is chosen by the selected font-size index and is disposed with the
			// other drawing objects near the end of the method.
			PrintForm.PrintFontSet printFontSet = new PrintForm.PrintFontSet(this.cmBox_FontSize.SelectedIndex);
			System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
			System.Drawing.RectangleF layoutRectangle;
			System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.NoWrap);
			setMillimeterUnit(e.Graphics);
			// PrintableArea is in hundredths of an inch. Converting it to tenths of a millimetre
			// and dividing by -10 gives a negative millimetre offset, so the origin moves back to
			// the physical paper corner and the layout constants measure from the paper edge.
			e.Graphics.TranslateTransform((float)(System.Drawing.Printing.PrinterUnitConvert.Convert((double)this.printDocument.DefaultPageSettings.PrintableArea.Left, System.Drawing.Printing.PrinterUnit.Display, System.Drawing.Printing.PrinterUnit.TenthsOfAMillimeter) / -10.0), (float)(System.Drawing.Printing.PrinterUnitConvert.Convert((double)this.printDocument.DefaultPageSettings.PrintableArea.Top, System.Drawing.Printing.PrinterUnit.Display, System.Drawing.Printing.PrinterUnit.TenthsOfAMillimeter) / -10.0));
			// Applies the user's X/Y nudge in whole millimetres. int.Parse throws if a label does
			// not hold an integer.
			e.Graphics.TranslateTransform(int.Parse(this.label_AdjustX.Text), int.Parse(this.label_AdjustY.Text));
			CompanyData companyData;
			// Only the company record is used here; both string outputs go to s, which is
			// overwritten before it is read.
			this.dataset.companyData.get(out s, out s, out companyData);
			// Page count is full pages plus one for any remainder. For example, 45 records at 21
			// per page give 2 full pages plus 1, so 3 pages; 42 records give exactly 2.
			int fullPageNum = PrintForm.PrintData.data.Count / lineNum;
			int lastPageNum;
			if (PrintForm.PrintData.data.Count % lineNum == 0)
			{
				lastPageNum = 0;
			}
			else
			{
				lastPageNum = 1;
			}
			int totalPageNum = fullPageNum + lastPageNum;
			// The current page is derived from the cursor, so printPos 0 is page 1 and printPos 21
			// is page 2 on A4.
			int nowPageNum = PrintForm.PrintData.printPos / lineNum + 1;
			// The rounded outline, the vertical column lines and all lineNum row lines are drawn
			// on every page, even when fewer records remain.
			this.drawRoundRect(e, pen, bodyLeft, bodyTop, bodyWidth, bodyHeight, 2f);
			e.Graphics.DrawLine(pen, tabLeft, bodyTop, tabLeft, bodyTop + bodyHeight);
			e.Graphics.DrawLine(pen, accountTitleLeft, bodyTop, accountTitleLeft, bodyTop + bodyHeight);
			e.Graphics.DrawLine(pen, memoLeft, bodyTop, memoLeft, bodyTop + bodyHeight);
			e.Graphics.DrawLine(pen, debtorLeft, bodyTop, debtorLeft, bodyTop + bodyHeight);
			e.Graphics.DrawLine(pen, creditorLeft, bodyTop, creditorLeft, bodyTop + bodyHeight);
			e.Graphics.DrawLine(pen, bodyLeft, headerBottom, bodyLeft + bodyWidth, headerBottom);
			e.Graphics.DrawLine(pen, bodyLeft, rowsTop, bodyLeft + bodyWidth, rowsTop);
			for (int j = 1; j <= lineNum; j++)
			{
				e.Graphics.DrawLine(pen, bodyLeft, rowsTop + rowHeight * j, bodyLeft + bodyWidth, rowsTop + rowHeight * j);
			}
			// Dates are eight-digit integers read as yyyymmdd. The first four digits of the first
			// record's date give the year, and the Japanese-calendar era year of 1 January of that
			// year is printed in the date column heading.
			int firstDate = PrintForm.PrintData.data[0].date;
			string s2 = firstDate.ToString().Substring(0, 4);
			DateTime newYearsDay = new DateTime(int.Parse(s2), 1, 1);
			JapaneseCalendar japaneseCalendar = new JapaneseCalendar();
			int eraYear = japaneseCalendar.GetYear(newYearsDay);
			s = eraYear.ToString() + "年";
			float height = printFontSet.col.GetHeight(e.Graphics);
			layoutRectangle = new System.Drawing.RectangleF(bodyLeft, bodyTop + textMargin, dateWidth, height);
			stringFormat.Alignment = System.Drawing.StringAlignment.Center;
			e.Graphics.DrawString(s, printFontSet.col, brush, layoutRectangle, stringFormat);
			s = "月日";
			height = printFontSet.col.GetHeight(e.Graphics);
			layoutRectangle = new System.Drawing.RectangleF(bodyLeft, headerBottom - height - textMargin, dateWidth, height);
			stringFormat.Alignment = System.Drawing.StringAlignment.Center;
			e.Graphics.DrawString(s, printFontSet.col, brush, layoutRectangle, stringFormat);
			s = "帳簿";
			height = printFontSet.col.GetHeight(e.Graphics);
			layoutRectangle = new System.Drawing.RectangleF(tabLeft, bodyTop + textMargin, tabWidth, height);
			stringFormat.Alignment = System.Drawing.StringAlignment.Near;
			e.Graphics.DrawString(s, printFontSet.col, brush, layoutRectangle, stringFormat);
			s = "名称";
			height = printFontSet.col.GetHeight(e.Graphics);
			layoutRectangle = new System.Drawing.RectangleF(tabLeft, headerBottom - height - textMargin, tabWidth, height);
			stringFormat.Alignment = System.Drawing.StringAlignment.Near;
			e.Graphics.DrawString(s, printFontSet.col, brush, layoutRectangle, stringFormat);
			s = "相 手 科 目";
			height = printFontSet.col.GetHeight(e.Graphics);
			layoutRectangle = new System.Drawing.RectangleF(accountTitleLeft, bodyTop + (headerHeight - height) / 2f, accountTitleWidth, height);
			stringFormat.Alignment = System.Drawing.StringAlignment.Center;
			e.Graphics.DrawString(s, printFontSet.col, brush, layoutRectangle, stringFormat);
			s = "摘\u3000\u3000\u3000\u3000要";
			height = printFontSet.col.GetHeight(e.Graphics);
			layoutRectangle = new System.Drawing.RectangleF(memoLeft, bodyTop + textMargin, memoWidth, height);
			stringFormat.Alignment = System.Drawing.StringAlignment.Center;
			e.Graphics.DrawString(s, printFontSet.col, brush, layoutRectangle, stringFormat);
			s = "課税区分";
			height = printFontSet.col_Small.GetHeight(e.Graphics);
			layoutRectangle = new System.Drawing.RectangleF(memoLeft, headerBottom - height - textMargin, memoWidth, height);
			stringFormat.Alignment = System.Drawing.StringAlignment.Far;
			e.Graphics.DrawString(s, printFontSet.col_Small, brush, layoutRectangle, stringFormat);
			// When the company uses the free item, its heading shares the lower half of the memo
			// heading cell, left-aligned, while the tax heading stays right-aligned in the same
			// cell.
			if (companyData.useFreeItem)
			{
				s = companyData.nameFreeItem;
				height = printFontSet.col_Small.GetHeight(e.Graphics);
				layoutRectangle = new System.Drawing.RectangleF(memoLeft, headerBottom - height - textMargin, memoWidth, height);
				stringFormat.Alignment = System.Drawing.StringAlignment.Near;
				e.Graphics.DrawString(s, printFontSet.col_Small, brush, layoutRectangle, stringFormat);
			}
			s = "借方";
			height = printFontSet.col.GetHeight(e.Graphics);
			layoutRectangle = new System.Drawing.RectangleF(debtorLeft, bodyTop + (headerHeight - height) / 2f, debtorWidth, height);
			stringFormat.Alignment = System.Drawing.StringAlignment.Center;
			e.Graphics.DrawString(s, printFontSet.col, brush, layoutRectangle, stringFormat);
			s = "貸方";
			height = printFontSet.col.GetHeight(e.Graphics);
			layoutRectangle = new System.Drawing.RectangleF(creditorLeft, bodyTop + (headerHeight - height) / 2f, creditorWidth, height);
			stringFormat.Alignment = System.Drawing.StringAlignment.Center;
			e.Graphics.DrawString(s, printFontSet.col, brush, layoutRectangle, stringFormat);
			s = "絞込み結果";
			height = printFontSet.title.GetHeight(e.Graphics);
			layoutRectangle = new System.Drawing.RectangleF(0f, titleBottom - height, mainWidth, height);
			stringFormat.Alignment = System.Drawing.StringAlignment.Center;
			e.Graphics.DrawString(s, printFontSet.title, brush, layoutRectangle, stringFormat);
			s = this.searchStr;
			height = printFontSet.tabName.GetHeight(e.Graphics);
			// The search text fills the whole gap from below the title down to bodyTop and is
			// bottom-aligned. LineAlignment is put back to Near right after the draw because the
			// same StringFormat is reused by every later draw.
			layoutRectangle = new System.Drawing.RectangleF(bodyLeft, titleBottom + textMargin, bodyWidth, bodyTop - titleBottom - textMargin);
			stringFormat.Alignment = System.Drawing.StringAlignment.Near;
			stringFormat.LineAlignment = System.Drawing.StringAlignment.Far;
			e.Graphics.DrawString(s, printFontSet.tabName, brush, layoutRectangle, stringFormat);
			stringFormat.LineAlignment = System.Drawing.StringAlignment.Near;
			// The page number is right-aligned on the title's baseline band, as current page over
			// total page count.
			if (this.chkBox_PrintPageNumber.Checked)
			{
				s = nowPageNum.ToString() + "/" + totalPageNum.ToString() + "ﾍﾟｰｼﾞ";
				height = printFontSet.page.GetHeight(e.Graphics);
				layoutRectangle = new System.Drawing.RectangleF(bodyLeft, titleBottom - height, bodyWidth, height);
				stringFormat.Alignment = System.Drawing.StringAlignment.Far;
				e.Graphics.DrawString(s, printFontSet.page, brush, layoutRectangle, stringFormat);
			}
			s = companyData.name;
			height = printFontSet.companyName.GetHeight(e.Graphics);
			layoutRectangle = new System.Drawing.RectangleF(bodyLeft, bodyTop + bodyHeight + textMargin, bodyWidth - textMargin, height);
			stringFormat.Alignment = System.Drawing.StringAlignment.Far;
			e.Graphics.DrawString(s, printFontSet.companyName, brush, layoutRectangle, stringFormat);
			// From page 2 on, the running totals built up from all earlier pages are printed in
			// the carry-forward strip before this page's rows are added to them.
			if (nowPageNum >= 2)
			{
				s = CompLib.StrConv.toCommaMoney(PrintForm.PrintData.totalDebtor.ToString());
				height = printFontSet.money.GetHeight(e.Graphics);
				layoutRectangle = new System.Drawing.RectangleF(debtorLeft, headerBottom + textMargin, debtorWidth, height);
				stringFormat.Alignment = System.Drawing.StringAlignment.Far;
				e.Graphics.DrawString(s, printFontSet.money, brush, layoutRectangle, stringFormat);
				s = CompLib.StrConv.toCommaMoney(PrintForm.PrintData.totalCreditor.ToString());
				height = printFontSet.money.GetHeight(e.Graphics);
				layoutRectangle = new System.Drawing.RectangleF(creditorLeft, headerBottom + textMargin, creditorWidth, height);
				stringFormat.Alignment = System.Drawing.StringAlignment.Far;
				e.Graphics.DrawString(s, printFontSet.money, brush, layoutRectangle, stringFormat);
				s = "<<前ページからの繰越>>";
				height = printFontSet.col.GetHeight(e.Graphics);
				layoutRectangle = new System.Drawing.RectangleF(memoLeft, headerBottom + textMargin, memoWidth, height);
				stringFormat.Alignment = System.Drawing.StringAlignment.Center;
				e.Graphics.DrawString(s, printFontSet.col, brush, layoutRectangle, stringFormat);
			}
			int k;
			// k counts rows drawn on this page. It stays in scope after the loop so the total row
			// can be placed directly under the last printed row.
			for (k = 0; k < lineNum; k++)
			{
				if (PrintForm.PrintData.printPos >= PrintForm.PrintData.data.Count)
				{
					break;
				}
				// A date is printed on the first row of each page and after that only when it
				// differs from the previous record's. The k == 0 test also keeps printPos - 1 from
				// being read for the page's first row.
				if (k == 0 || PrintForm.PrintData.data[PrintForm.PrintData.printPos].date != PrintForm.PrintData.data[PrintForm.PrintData.printPos - 1].date)
				{
					int date = PrintForm.PrintData.data[PrintForm.PrintData.printPos].date;
					// Digits 5–6 and 7–8 of the yyyymmdd value are printed as month.day.
					s = date.ToString().Substring(4, 2) + "." + date.ToString().Substring(6, 2);
					height = printFontSet.date.GetHeight(e.Graphics);
					layoutRectangle = new System.Drawing.RectangleF(bodyLeft, rowsTop + rowHeight * k + textMargin, dateWidth, height);
					stringFormat.Alignment = System.Drawing.StringAlignment.Far;
					e.Graphics.DrawString(s, printFontSet.date, brush, layoutRectangle, stringFormat);
				}
				TabData tabData;
				// Each row is split into a top line and a bottom line within its 10 mm height. The
				// book kind and account title sit at the top of the row; the book name and tax
				// text are anchored to the bottom using (k + 1) * rowHeight minus the font height.
				this.dataset.tab.getById(out s2, out s2, out tabData, PrintForm.PrintData.data[PrintForm.PrintData.printPos].idTab);
				int kind = tabData.kind;
				// Book kinds other than the five listed print an empty kind line.
				switch (kind)
				{
				case (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_CASH:
					s = "現金出納帳";
					break;
				case (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_PETTY_CASH:
					s = "小口現金出納帳";
					break;
				case (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_ACCOUNT:
					s = "預金出納帳";
					break;
				case (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_ACCOUNTS_RECEVABLE:
					s = "売掛帳";
					break;
				case (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_ACCOUNTS_PAYABLE:
					s = "買掛帳";
					break;
				default:
					s = "";
					break;
				}
				height = printFontSet.accountTitleTabKind.GetHeight(e.Graphics);
				layoutRectangle = new System.Drawing.RectangleF(tabLeft, rowsTop + rowHeight * k + textMargin, tabWidth, height);
				stringFormat.Alignment = System.Drawing.StringAlignment.Near;
				e.Graphics.DrawString(s, printFontSet.accountTitleTabKind, brush, layoutRectangle, stringFormat);
				s = tabData.name;
				height = printFontSet.accountTitleTabName.GetHeight(e.Graphics);
				layoutRectangle = new System.Drawing.RectangleF(tabLeft, rowsTop + rowHeight * (k + 1) - height - textMargin, tabWidth, height);
				stringFormat.Alignment = System.Drawing.StringAlignment.Near;
				e.Graphics.DrawString(s, printFontSet.accountTitleTabName, brush, layoutRectangle, stringFormat);
				AccountTitleData accountTitleData;
				this.dataset.accountTitle.getById(out s2, out s2, out accountTitleData, PrintForm.PrintData.data[PrintForm.PrintData.printPos].idAccountTitle);
				s = accountTitleData.name;
				height = printFontSet.accountTitle.GetHeight(e.Graphics);
				layoutRectangle = new System.Drawing.RectangleF(accountTitleLeft, rowsTop + rowHeight * k + textMargin, accountTitleWidth, height);
				stringFormat.Alignment = System.Drawing.StringAlignment.Near;
				e.Graphics.DrawString(s, printFontSet.accountTitle, brush, layoutRectangle, stringFormat);
				s = PrintForm.PrintData.data[PrintForm.PrintData.printPos].memo;
				// For a record linked to another book, that book's name is appended to the memo in
				// corner brackets. tabData is overwritten here, which is why it is fetched again
				// before the amounts are read.
				if (PrintForm.PrintData.data[PrintForm.PrintData.printPos].companionTab)
				{
					this.dataset.tab.getById(out s2, out s2, out tabData, PrintForm.PrintData.data[PrintForm.PrintData.printPos].idCompanionTab);
					s = s + "《" + tabData.name + "》";
				}
				height = printFontSet.memo.GetHeight(e.Graphics);
				layoutRectangle = new System.Drawing.RectangleF(memoLeft, rowsTop + rowHeight * k + textMargin, memoWidth, height);
				stringFormat.Alignment = System.Drawing.StringAlignment.Near;
				e.Graphics.DrawString(s, printFontSet.memo, brush, layoutRectangle, stringFormat);
				TaxingDistrictData taxingDistrictData;
				this.dataset.taxingDistrict.getById(out s2, out s2, out taxingDistrictData, PrintForm.PrintData.data[PrintForm.PrintData.printPos].idTaxingDistrict);
				s = taxingDistrictData.name;
				// A zero rate prints only the taxing name. Otherwise the rate and a rounding label
				// are appended, and a rounding value outside the three cases adds no label.
				if (taxingDistrictData.rate != 0m)
				{
					s = s + taxingDistrictData.rate.ToString() + "%";
					switch (taxingDistrictData.roundingOff)
					{
					case (int)ElnoZoDatasetMgr.TaxingDistrict.RoundingOff.ROUNDING_OFF_CUT:
						s += " 切捨て";
						break;
					case (int)ElnoZoDatasetMgr.TaxingDistrict.RoundingOff.ROUNDING_OFF_UP:
						s += " 切上げ";
						break;
					case (int)ElnoZoDatasetMgr.TaxingDistrict.RoundingOff.ROUNDING_OFF_SHIKAGONYU:
						s += " 四捨五入";
						break;
					}
				}
				height = printFontSet.tax.GetHeight(e.Graphics);
				layoutRectangle = new System.Drawing.RectangleF(memoLeft, rowsTop + rowHeight * (k + 1) - height - textMargin, memoWidth, height);
				stringFormat.Alignment = System.Drawing.StringAlignment.Far;
				e.Graphics.DrawString(s, printFontSet.tax, brush, layoutRectangle, stringFormat);
				if (companyData.useFreeItem)
				{
					s = PrintForm.PrintData.data[PrintForm.PrintData.printPos].freeMemo;
					height = printFontSet.freeMemo.GetHeight(e.Graphics);
					layoutRectangle = new System.Drawing.RectangleF(memoLeft, rowsTop + rowHeight * (k + 1) - height - textMargin, memoWidth, height);
					stringFormat.Alignment = System.Drawing.StringAlignment.Near;
					e.Graphics.DrawString(s, printFontSet.freeMemo, brush, layoutRectangle, stringFormat);
				}
				this.dataset.tab.getById(out s2, out s2, out tabData, PrintForm.PrintData.data[PrintForm.PrintData.printPos].idTab);
				// Columns are swapped by book kind. For accounts-payable books the record's debtor
				// value goes in the debit column; for all other kinds the record's creditor value
				// goes there. Each non-zero amount drawn is added to the running total of the
				// column it is drawn in.
				decimal money = (tabData.kind == (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_ACCOUNTS_PAYABLE) ? PrintForm.PrintData.data[PrintForm.PrintData.printPos].debtor : PrintForm.PrintData.data[PrintForm.PrintData.printPos].creditor;
				if (money != 0m)
				{
					PrintForm.PrintData.totalDebtor += money;
					s = CompLib.StrConv.toCommaMoney(money.ToString());
					height = printFontSet.money.GetHeight(e.Graphics);
					layoutRectangle = new System.Drawing.RectangleF(debtorLeft, rowsTop + rowHeight * k + textMargin, debtorWidth, height);
					stringFormat.Alignment = System.Drawing.StringAlignment.Far;
					e.Graphics.DrawString(s, printFontSet.money, brush, layoutRectangle, stringFormat);
				}
				// Mirror of the debit choice: credit column gets the record's creditor for
				// accounts-payable books and the debtor otherwise.
				money = ((tabData.kind == (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_ACCOUNTS_PAYABLE) ? PrintForm.PrintData.data[PrintForm.PrintData.printPos].creditor : PrintForm.PrintData.data[PrintForm.PrintData.printPos].debtor);
				if (money != 0m)
				{
					PrintForm.PrintData.totalCreditor += money;
					s = CompLib.StrConv.toCommaMoney(money.ToString());
					height = printFontSet.money.GetHeight(e.Graphics);
					layoutRectangle = new System.Drawing.RectangleF(creditorLeft, rowsTop + rowHeight * k + textMargin, creditorWidth, height);
					stringFormat.Alignment = System.Drawing.StringAlignment.Far;
					e.Graphics.DrawString(s, printFontSet.money, brush, layoutRectangle, stringFormat);
				}
				PrintForm.PrintData.printPos++;
			}
			// The closing row is placed at row k, right under the last record printed. On the last
			// page it is labelled as the grand total; on other pages it is labelled as carried to
			// the next page, and it shows the running totals in both cases.
			if (nowPageNum == totalPageNum)
			{
				s = "【 合\u3000計 】";
			}
			else
			{
				s = "<<次ページへ繰越>>";
			}
			height = printFontSet.col.GetHeight(e.Graphics);
			layoutRectangle = new System.Drawing.RectangleF(memoLeft, rowsTop + rowHeight * k + textMargin, memoWidth, height);
			stringFormat.Alignment = System.Drawing.StringAlignment.Center;
			e.Graphics.DrawString(s, printFontSet.col, brush, layoutRectangle, stringFormat);
			s = CompLib.StrConv.toCommaMoney(PrintForm.PrintData.totalDebtor.ToString());
			height = printFontSet.money.GetHeight(e.Graphics);
			layoutRectangle = new System.Drawing.RectangleF(debtorLeft, rowsTop + rowHeight * k + textMargin, debtorWidth, height);
			stringFormat.Alignment = System.Drawing.StringAlignment.Far;
			e.Graphics.DrawString(s, printFontSet.money, brush, layoutRectangle, stringFormat);
			s = CompLib.StrConv.toCommaMoney(PrintForm.PrintData.totalCreditor.ToString());
			height = printFontSet.money.GetHeight(e.Graphics);
			layoutRectangle = new System.Drawing.RectangleF(creditorLeft, rowsTop + rowHeight * k + textMargin, creditorWidth, height);
			stringFormat.Alignment = System.Drawing.StringAlignment.Far;
			e.Graphics.DrawString(s, printFontSet.money, brush, layoutRectangle, stringFormat);
			// A 30 mm gray watermark string is centred horizontally, with its bottom edge halfway
			// down from the top of the page to the body bottom, over the rows.
			System.Drawing.Font font = new System.Drawing.Font("ＭＳ ゴシック", 30f, System.Drawing.GraphicsUnit.World);
			height = font.GetHeight(e.Graphics);
			layoutRectangle = new System.Drawing.RectangleF(bodyLeft, (bodyTop + bodyHeight) / 2f - height, bodyWidth, height);
			stringFormat.Alignment = System.Drawing.StringAlignment.Center;
			e.Graphics.DrawString("体 験 版", font, System.Drawing.Brushes.Gray, layoutRectangle, stringFormat);
			font.Dispose();
			pen.Dispose();
			brush.Dispose();
			stringFormat.Dispose();
			printFontSet.Dispose();
			// Stopping here on the last page keeps the skip loop below from running when no
			// records remain.
			if (nowPageNum == totalPageNum)
			{
				return false;
			}
			// With neither odd-page nor even-page printing chosen, every page is printed in turn.
			if (!this.radioBtn_PageEven.Checked && !this.radioBtn_PageOdd.Checked)
			{
				return true;
			}
			// When only odd or only even pages are wanted, the next page's records are consumed
			// without drawing. Their amounts are still added to the totals with the same column
			// swap, so the next printed page carries forward the correct sums.
			for (k = 0; k < lineNum; k++)
			{
				if (PrintForm.PrintData.printPos >= PrintForm.PrintData.data.Count)
				{
					return false;
				}
				TabData tabData;
				this.dataset.tab.getById(out s2, out s2, out tabData, PrintForm.PrintData.data[PrintForm.PrintData.printPos].idTab);
				PrintForm.PrintData.totalDebtor += ((tabData.kind == (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_ACCOUNTS_PAYABLE) ? PrintForm.PrintData.data[PrintForm.PrintData.printPos].debtor : PrintForm.PrintData.data[PrintForm.PrintData.printPos].creditor);
				PrintForm.PrintData.totalCreditor += ((tabData.kind == (int)ElnoZoDatasetMgr.Tab.TabKind.TAB_KIND_ACCOUNTS_PAYABLE) ? PrintForm.PrintData.data[PrintForm.PrintData.printPos].creditor : PrintForm.PrintData.data[PrintForm.PrintData.printPos].debtor);
				PrintForm.PrintData.printPos++;
			}
			// Another page follows only if records remain after the skipped page. Otherwise the
			// skipped page was the last one and printing ends.
			if (PrintForm.PrintData.printPos < PrintForm.PrintData.data.Count)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Outlines a rounded rectangle. Each straight edge is shortened by radius at both ends,
		/// and four quarter arcs of a 2 * radius square close the corners. The arcs start at 180,
		/// 270, 0 and 90 degrees, measured clockwise from the x axis, for the top-left, top-right,
		/// bottom-right and bottom-left corners.
		/// </summary>
		private void drawRoundRect(System.Drawing.Printing.PrintPageEventArgs e, System.Drawing.Pen pen, float x, float y, float width, float height, float radius)
		{
			e.Graphics.DrawLine(pen, x + radius, y, x + width - radius, y);
			e.Graphics.DrawLine(pen, x + radius, y + height, x + width - radius, y + height);
			e.Graphics.DrawLine(pen, x, y + radius, x, y + height - radius);
			e.Graphics.DrawLine(pen, x + width, y + radius, x + width, y + height - radius);
			e.Graphics.DrawArc(pen, x, y, radius * 2f, radius * 2f, 180f, 90f);
			e.Graphics.DrawArc(pen, x + width - radius * 2f, y, radius * 2f, radius * 2f, 270f, 90f);
			e.Graphics.DrawArc(pen, x + width - radius * 2f, y + height - radius * 2f, radius * 2f, radius * 2f, 0f, 90f);
			e.Graphics.DrawArc(pen, x, y + height - radius * 2f, radius * 2f, radius * 2f, 90f, 90f);
		}
		/// <summary>
		/// Fills a rounded rectangle as four edge bands radius thick, one centre rectangle and four
		/// full circles whose bounding squares sit in the corners. The circles round off the
		/// corners that the bands leave empty.
		/// </summary>
		private void drawRoundFillRect(System.Drawing.Printing.PrintPageEventArgs e, System.Drawing.Brush brush, float x, float y, float width, float height, float radius)
		{
			e.Graphics.FillRectangle(brush, x + radius, y, width - radius * 2f, radius);
			e.Graphics.FillRectangle(brush, x + radius, y + height - radius, width - radius * 2f, radius);
			e.Graphics.FillRectangle(brush, x, y + radius, radius, height - radius * 2f);
			e.Graphics.FillRectangle(brush, x + width - radius, y + radius, radius, height - radius * 2f);
			e.Graphics.FillRectangle(brush, x + radius, y + radius, width - radius * 2f, height - radius * 2f);
			e.Graphics.FillEllipse(brush, x, y, radius * 2f, radius * 2f);
			e.Graphics.FillEllipse(brush, x + width - radius * 2f, y, radius * 2f, radius * 2f);
			e.Graphics.FillEllipse(brush, x + width - radius * 2f, y + height - radius * 2f, radius * 2f, radius * 2f);
			e.Graphics.FillEllipse(brush, x, y + height - radius * 2f, radius * 2f, radius * 2f);
		}
		/// <summary>
		/// Draws money one character per box, right to left. Character i from the end is
		/// right-aligned in the box whose left edge is xPos - i * boxWidth, so the last character
		/// lands in the box at xPos.
		/// </summary>
		private void drawMoneyKokuyoFormat(System.Drawing.Printing.PrintPageEventArgs e, System.Drawing.Font font, string money, float xPos, float yPos, float boxWidth, int boxNum)
		{
			System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
			System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat(System.Drawing.StringFormatFlags.NoWrap);
			stringFormat.Alignment = System.Drawing.StringAlignment.Far;
			// Only the rightmost boxNum characters are drawn. For example, "12345" with boxNum 3
			// prints 5, 4 and 3, and the leading 1 and 2 are dropped.
			for (int i = 0; i < money.Length; i++)
			{
				if (i >= boxNum)
				{
					break;
				}
				string s = money.Substring(money.Length - i - 1, 1);
				float height = font.GetHeight(e.Graphics);
				System.Drawing.RectangleF layoutRectangle = new System.Drawing.RectangleF(xPos - i * boxWidth, yPos, boxWidth, height);
				e.Graphics.DrawString(s, font, brush, layoutRectangle, stringFormat);
			}
			brush.Dispose();
			stringFormat.Dispose();
		}
		/// <summary>
		/// Disposes the designer container when called from Dispose rather than from a finalizer,
		/// then lets the base form release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
