/*
 * Prints one page of a ledger per call, in two layouts: one with date, account title, memo, debit,
 * credit and balance columns, and one without the account title column. Both read PrintData.data
 * from PrintData.printPos and keep the running balance and debit and credit totals in PrintData,
 * so these values must carry over between calls; each call resumes where the last one stopped. The
 * page number is worked out from printPos before any row is drawn. The return value says whether
 * another page follows, and when odd or even pages are chosen, the page in between is consumed
 * without being drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Globalization;

namespace ElnoZo
{
	public partial class PrintForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Draws the rows starting at PrintData.printPos and advances it past them, updating
		/// balance, totalDebtor and totalCreditor. Returns false when this was the last page, or
		/// when no entries remain after a skipped page; otherwise returns true. The year is read
		/// from data[0], so data needs at least one entry.
		/// </summary>
		private bool printTab_Cash(PrintPageEventArgs e)
		{
			// Rows per page, and also the divisor for page numbering, so changing it moves every
			// carry-forward boundary.
			int ROWNUM = 27;
			float PAGE_WIDTH = 187;
			// Used as the row pitch: entry row i sits at INFO_TOP + 7*i plus the 0.7 offset, so
			// row 0 is at 43.7 and row 26 at 225.7.
			float DATE_WIDTH = 7;
			float TITLE_TOP = 18;
			float TITLE_LEFT = 10.5f;
			float TOP = 37;
			float INFO_TOP = 43;

			float DATE_LEFT_1 = 0.0f;
			float DATE_WIDTH_1 = 9;
			float DATE_LEFT_2 = 9;
			float DATE_WIDTH_2 = 5;
			float ACCOUNT_TITLE_WIDTH = 20;
			float MEMO_WIDTH = 41;
			float DEBTOR_LEFT = 3;
			float CREDITOR_LEFT = 3;
			float BALANCE_LEFT = 3;

			// Column x positions chain from the date columns: 9+5 = 14 for the account title and
			// 14+20 = 34 for the memo; the money columns are fixed at 98, 130 and 162.
			float ACCOUNT_TITLE_LEFT_ = DATE_LEFT_2 + DATE_WIDTH_2;
			float MEMO_LEFT_ = ACCOUNT_TITLE_LEFT_ + ACCOUNT_TITLE_WIDTH;
			float DEBTOR_LEFT_ = 98; 
			float CREDITOR_LEFT_ = 130;
			float BALANCE_LEFT_ = 162;
			float KOKUYO_FORM_OFFSET = 0.7f;

			string str;
			// Font, brush and format are created for each page and disposed near the end of the
			// method.
			PrintFontSet font = new PrintFontSet( cmBox_FontSize.SelectedIndex );
			SolidBrush brush = new SolidBrush(Color.Black);
			RectangleF r;
			StringFormat format = new StringFormat( StringFormatFlags.NoWrap );
			float lineHeight;
			DateTime dt;
			JapaneseCalendar cal = new JapaneseCalendar();

			// When flgPrint is set, the origin is shifted back by the printable-area margin:
			// PrintableArea is in hundredths of an inch, is converted to tenths of a millimetre
			// and divided by -10, so a margin of 25 becomes 63.5 and a shift of -6.35. The manual
			// adjustment then adds the X and Y label values, parsed as integers, plus TITLE_LEFT
			// when the left-hole option is checked or 0.5 otherwise.
			setMillimeterUnit(e.Graphics);

			//印刷ページの左上部へ座標を移動
			if( flgPrint )
				e.Graphics.TranslateTransform(
					(float)( PrinterUnitConvert.Convert(
								 printDocument.DefaultPageSettings.PrintableArea.Left,
								 PrinterUnit.Display,
								 PrinterUnit.TenthsOfAMillimeter ) / -10.0 ),
					(float)( PrinterUnitConvert.Convert(
								 printDocument.DefaultPageSettings.PrintableArea.Top,
								 PrinterUnit.Display,
								 PrinterUnit.TenthsOfAMillimeter ) / -10.0 )
				);

			//印刷調整を行う。
			e.Graphics.TranslateTransform( ( int.Parse( label_AdjustX.Text ) +
				( radioBtn_LeftHole.Checked ? TITLE_LEFT : 0.5f ) ), int.Parse( label_AdjustY.Text ) );

			CompanyData       companyData;
			TabData           wktabData;
			AccountTitleData  acTitleData;
			
			string errMsg, logMsg;
			dataset.companyData.get( out errMsg, out logMsg, out companyData );
            var pagePos = PrintData.data.Count;
            // Ceiling division: 60 entries give 2 full pages plus a remainder of 6, so 3 pages; 54
            // entries give exactly 2.
            int totalPage = (pagePos / ROWNUM) + ((pagePos % ROWNUM == 0) ? 0 : 1);
			// Must be computed before the row loop moves printPos; printPos 27 gives page 2. This
			// holds only because every earlier page, whether drawn or skipped, consumed exactly
			// ROWNUM entries.
			int currentPage = (PrintData.printPos/ROWNUM) + 1;
            // The date's string form holds the year in its first four digits, the month in the
            // next two and the day in the next two. The year of the first entry, as a
            // Japanese-calendar year on 1 January, goes right-aligned in the box at the top of
            // every page.
            dt = new DateTime(int.Parse(PrintData.data[0].date.ToString().Substring(0, 4)), 1, 1);
            str = cal.GetYear(dt).ToString();
			lineHeight = font.date.GetHeight( e.Graphics );
			r = new RectangleF( 3, 26.2f, 6, lineHeight );
			format.Alignment = StringAlignment.Far;
			e.Graphics.DrawString( str, font.date, brush, r, format);

			//表題ヘッダ出力
			if(!chkBox_NoTitle.Checked)
			{
				// The title is the name of the tab selected in cmBox_TabName, centred across the
				// page width, with its bottom edge at TITLE_TOP.
				str = tabList[cmBox_TabName.SelectedIndex].name;
				lineHeight = font.title.GetHeight( e.Graphics );
				r = new RectangleF( 0, TITLE_TOP - lineHeight,  PAGE_WIDTH, lineHeight);
				format.Alignment = StringAlignment.Center;
				e.Graphics.DrawString( str, font.title, brush, r, format);
			}

			// On later pages the opening row repeats the running debit and credit totals. On page
			// 1 the label depends on the start month: index 0 gives the opening-balance label and
			// any other index the previous-month carry label.
			if( 2 <= currentPage ) //次ページから
			{
				//次ページに繰り越す際は行数に関わらず次ページに繰り越し
				drawMoneyKokuyoFormat(e, font.money, PrintData.totalDebtor.ToString(),  DEBTOR_LEFT_, TOP+KOKUYO_FORM_OFFSET, DEBTOR_LEFT, 8);
				drawMoneyKokuyoFormat(e, font.money, PrintData.totalCreditor.ToString(), CREDITOR_LEFT_, TOP+KOKUYO_FORM_OFFSET, CREDITOR_LEFT, 8);
				str = "<<前ページからの繰越>>";
			}
			else if( cmBox_StartMonth.SelectedIndex == 0 ) str = "<<期首残高>>";
			else str = "<<前月繰越>>";

			lineHeight = font.col_Small.GetHeight( e.Graphics );
			r = new RectangleF( MEMO_LEFT_, TOP+KOKUYO_FORM_OFFSET, MEMO_WIDTH, lineHeight );
			format.Alignment = StringAlignment.Center;
			e.Graphics.DrawString( str, font.col_Small, brush, r, format);
			// The balance is printed on the opening row of every page and includes all pages
			// before this one.
			drawMoneyKokuyoFormat(e, font.money, PrintData.balance.ToString(), BALANCE_LEFT_, TOP+KOKUYO_FORM_OFFSET, BALANCE_LEFT, 8);

			// Declared outside the loop because afterwards it equals the number of rows drawn,
			// which places the footer row directly below the last entry.
			int i;
			// Stops after 27 rows or at the end of the data, whichever comes first.
			for( i=0; i < ROWNUM && PrintData.printPos < PrintData.data.Count; i++ )
			{
				//date
				if( i == 0 ||
					PrintData.data[ PrintData.printPos ].date != PrintData.data[ PrintData.printPos-1 ].date )
				{
					// Month and day are drawn only on the page's first row or when the date
					// differs from the previous entry, so a run of entries with one date shows it
					// once; testing i == 0 first keeps index -1 from being read on the very first
					// entry.
					str = PrintData.data[ PrintData.printPos ].date.ToString().Substring( 4, 2 );
					lineHeight = font.date.GetHeight( e.Graphics );
					r = new RectangleF(
						DATE_LEFT_1, INFO_TOP + DATE_WIDTH*i+KOKUYO_FORM_OFFSET, DATE_WIDTH_1, lineHeight );
					format.Alignment = StringAlignment.Far;
					e.Graphics.DrawString( str, font.date, brush, r, format);

					str = PrintData.data[ PrintData.printPos ].date.ToString().Substring( 6, 2 );
					lineHeight = font.date.GetHeight( e.Graphics );
					r = new RectangleF(
						DATE_LEFT_2, INFO_TOP + DATE_WIDTH*i+KOKUYO_FORM_OFFSET, DATE_WIDTH_2, lineHeight );
					format.Alignment = StringAlignment.Far;
					e.Graphics.DrawString( str, font.date, brush, r, format);
				}
				//accountTitle
				dataset.accountTitle.getById( out errMsg, out logMsg, out acTitleData, PrintData.data[ PrintData.printPos ].idAccountTitle );
				// The account title name is looked up by id for every row.
				str = acTitleData.name;
				// Uses the font's em size as the box height rather than its GetHeight line
				// spacing.
				lineHeight = font.accountTitle.Size;
				r = new RectangleF(
					ACCOUNT_TITLE_LEFT_, INFO_TOP + DATE_WIDTH*i+KOKUYO_FORM_OFFSET, ACCOUNT_TITLE_WIDTH, lineHeight );
				format.Alignment = StringAlignment.Near;
				e.Graphics.DrawString( str, font.accountTitle, brush, r, format);
				//memo
				str = PrintData.data[ PrintData.printPos ].memo;
				// A companion tab's name is appended to the memo in 《》 brackets.
				if( PrintData.data[ PrintData.printPos ].companionTab )
				{
					dataset.tab.getById(
						out errMsg, out logMsg, out wktabData, PrintData.data[ PrintData.printPos ].idCompanionTab );
					str += "《" + wktabData.name + "》";
				}
				lineHeight = font.memo.GetHeight( e.Graphics );
				r = new RectangleF(
					MEMO_LEFT_, INFO_TOP + DATE_WIDTH*i+KOKUYO_FORM_OFFSET, MEMO_WIDTH, lineHeight );
				format.Alignment = StringAlignment.Near;
				e.Graphics.DrawString( str, font.memo, brush, r, format);
				//debtor・creditor

				if( PrintData.data[ PrintData.printPos ].debtor != 0 )
				{
					// Debits raise the balance and credits lower it; for example, 1000 plus a 300
					// debit gives 1300. Zero amounts are not printed, which leaves the cell blank.
					PrintData.balance += PrintData.data[ PrintData.printPos ].debtor;
					PrintData.totalDebtor += PrintData.data[ PrintData.printPos ].debtor;
					drawMoneyKokuyoFormat(e, font.money, PrintData.data[ PrintData.printPos ].debtor.ToString(),
										  DEBTOR_LEFT_, INFO_TOP + DATE_WIDTH*i+KOKUYO_FORM_OFFSET, DEBTOR_LEFT, 8);
				}
				if( PrintData.data[ PrintData.printPos ].creditor != 0 )
				{
					PrintData.balance -= PrintData.data[ PrintData.printPos ].creditor;
					PrintData.totalCreditor += PrintData.data[ PrintData.printPos ].creditor;
					drawMoneyKokuyoFormat(e, font.money, PrintData.data[ PrintData.printPos ].creditor.ToString(), 
										  CREDITOR_LEFT_, INFO_TOP + DATE_WIDTH*i+KOKUYO_FORM_OFFSET, CREDITOR_LEFT, 8);
				}
				//balance
				if( ROWNUM-1 == i ||
					PrintData.printPos == PrintData.data.Count-1 ||
					PrintData.data[ PrintData.printPos ].date != PrintData.data[ PrintData.printPos+1 ].date )
				{
					// The balance is shown once per date group: on the page's last row, on the
					// last entry of the data, or when the next entry has another date. The
					// end-of-data test comes before the printPos+1 lookahead, so the lookahead
					// never reads past the list.
					drawMoneyKokuyoFormat(e, font.money, PrintData.balance.ToString(),
					                      BALANCE_LEFT_, INFO_TOP + DATE_WIDTH * i+KOKUYO_FORM_OFFSET, BALANCE_LEFT, 8);
				}

				// Each drawn row advances printPos, so the next call starts at the following
				// entry.
				PrintData.printPos ++;
			}

			// On the last page the footer names the month range: indexes 0 and 11 give a plain
			// total, equal indexes name a single month, and any other pair names start to end;
			// every other page gets the carry-to-next-page label.
			if( currentPage == totalPage )
			{
				//テーブル最終行の処理
				if( cmBox_StartMonth.SelectedIndex == 0 && cmBox_EndMonth.SelectedIndex == 11 )
					str = "【合計】";
				else if( cmBox_StartMonth.SelectedIndex == cmBox_EndMonth.SelectedIndex )
					str = "【" + cmBox_StartMonth.Items[ cmBox_StartMonth.SelectedIndex ] + "分 合計】";
				else
					str = "【" + cmBox_StartMonth.Items[ cmBox_StartMonth.SelectedIndex ]
								 + "～" + cmBox_EndMonth.Items[ cmBox_EndMonth.SelectedIndex ] + "分 合計】";
			}
			else
				str = "<<次ページへ繰越>>";

			// The footer sits at row index i and shows the cumulative totals and balance,
			// including this page.
			lineHeight = font.col_Small.GetHeight( e.Graphics );
			r = new RectangleF(
				MEMO_LEFT_, INFO_TOP + DATE_WIDTH*i+KOKUYO_FORM_OFFSET, MEMO_WIDTH, lineHeight );
			format.Alignment = StringAlignment.Center;
			e.Graphics.DrawString( str, font.col_Small, brush, r, format);
			drawMoneyKokuyoFormat(e, font.money, PrintData.totalDebtor.ToString(), DEBTOR_LEFT_, INFO_TOP + DATE_WIDTH*i+KOKUYO_FORM_OFFSET, DEBTOR_LEFT, 8);
			drawMoneyKokuyoFormat(e, font.money, PrintData.totalCreditor.ToString(), CREDITOR_LEFT_, INFO_TOP + DATE_WIDTH*i+KOKUYO_FORM_OFFSET, CREDITOR_LEFT, 8);
			drawMoneyKokuyoFormat(e, font.money, PrintData.balance.ToString(), BALANCE_LEFT_, INFO_TOP + DATE_WIDTH*i+KOKUYO_FORM_OFFSET, BALANCE_LEFT, 8);

			// The gray watermark uses a height of 30 in world units and is centred in a 182-wide
			// box whose bottom edge is at 128.
			Font trial_font = new Font("ＭＳ ゴシック", 30, GraphicsUnit.World );
			lineHeight = trial_font.GetHeight(e.Graphics);
			r = new RectangleF( 0 , 128-lineHeight, 182 , lineHeight );
			format.Alignment = StringAlignment.Center;
			e.Graphics.DrawString("体 験 版", trial_font, Brushes.Gray, r, format );
			trial_font.Dispose();
			font.Dispose();
			brush.Dispose();
			format.Dispose();

			//次ページがなければ印刷を終了する。
			if( currentPage == totalPage ) return false;
			
			//奇数・偶数ページ指定時は次のページを読み飛ばす
			if( radioBtn_PageEven.Checked || radioBtn_PageOdd.Checked )
			{
				// With odd or even printing, the next page's up to 27 entries go into the totals
				// and balance without being drawn, so the page after that opens with correct
				// carried values and the correct page number. Adding zero amounts here gives the
				// same result as the drawn loop, which skips zeros only when printing.
				for( i=0; i< ROWNUM && PrintData.printPos < PrintData.data.Count; i++ )
				{
					PrintData.totalDebtor += PrintData.data[ PrintData.printPos ].debtor;
					PrintData.totalCreditor += PrintData.data[ PrintData.printPos ].creditor;
					PrintData.balance += PrintData.data[ PrintData.printPos ].debtor;
					PrintData.balance -= PrintData.data[ PrintData.printPos ].creditor;
					PrintData.printPos ++;
				}
				
				// Returns true only if entries remain after the skipped page; otherwise printing
				// ends.
				if( PrintData.printPos < PrintData.data.Count )
					return true;
			}
			else
				return true;

			return false;
		}

		/// <summary>
		/// Paging, running totals and return value work as in printTab_Cash. This layout has no
		/// account title column, so the memo starts right after the date at 10.8+5.4 = 16.2, and
		/// the money columns start at 97, 127 and 165.
		/// </summary>
		private bool printTab_Bank(PrintPageEventArgs e)
		{
			int ROWNUM = 27;
			float PAGE_WIDTH = 187;
			float DATE_WIDTH = 7;
			float TITLE_TOP = 18;
			// With the left-hole option the shift is 7.8, and otherwise 0, unlike 10.5 and 0.5 in
			// the cash layout.
			float TITLE_LEFT = 7.8f;
			float TOP = 37;
			float INFO_TOP = 43;

			float DATE_LEFT_1 = 0.0f;
			float DATE_WIDTH_1 = 10.8f;
			float DATE_LEFT_2 = 10.8f;
			float DATE_WIDTH_2 = 5.4f;
			float MEMO_WIDTH = 36;
			float DEBTOR_LEFT = 2.9f;
			float CREDITOR_LEFT = 2.9f;
			float BALANCE_LEFT = 2.9f;

			float MEMO_LEFT_ = DATE_LEFT_2 + DATE_WIDTH_2;
			float DEBTOR_LEFT_ = 97; 
			float CREDITOR_LEFT_ = 127;
			float BALANCE_LEFT_ = 165;
			float KOKUYO_FORM_OFFSET = 0.7f;

			string str;
			PrintFontSet font = new PrintFontSet( cmBox_FontSize.SelectedIndex );
			SolidBrush brush = new SolidBrush(Color.Black);
			RectangleF r;
			StringFormat format = new StringFormat( StringFormatFlags.NoWrap );
			float lineHeight;
			DateTime dt;
			JapaneseCalendar cal = new JapaneseCalendar();

			setMillimeterUnit(e.Graphics);

			//印刷ページの左上部へ座標を移動
			if( flgPrint )
				e.Graphics.TranslateTransform(
					(float)( PrinterUnitConvert.Convert(
								 printDocument.DefaultPageSettings.PrintableArea.Left,
								 PrinterUnit.Display,
								 PrinterUnit.TenthsOfAMillimeter ) / -10.0 ),
					(float)( PrinterUnitConvert.Convert(
								 printDocument.DefaultPageSettings.PrintableArea.Top,
								 PrinterUnit.Display,
								 PrinterUnit.TenthsOfAMillimeter ) / -10.0 )
				);

			//印刷調整を行う。
			e.Graphics.TranslateTransform(
				( int.Parse( label_AdjustX.Text ) + ( radioBtn_LeftHole.Checked ? TITLE_LEFT : 0.0f ) ),
				int.Parse( label_AdjustY.Text ) );

			CompanyData       companyData;
			TabData           wktabData;
			
			string errMsg, logMsg;
			dataset.companyData.get( out errMsg, out logMsg, out companyData );
            var pagePos = PrintData.data.Count;
            // Ceiling division over ROWNUM, as in printTab_Cash.
            int totalPage = (pagePos / ROWNUM) + ((pagePos % ROWNUM == 0) ? 0 : 1);
			// Read before the loop advances printPos, so that earlier pages, drawn or skipped, fix
			// the page number.
			int currentPage = (PrintData.printPos/ROWNUM) + 1;
            dt = new DateTime(int.Parse(PrintData.data[0].date.ToString().Substring(0, 4)), 1, 1);
            str = cal.GetYear(dt).ToString();
			lineHeight = font.date.GetHeight( e.Graphics );
			r = new RectangleF( 3, 26.2f, 6, lineHeight );
			format.Alignment = StringAlignment.Far;
			e.Graphics.DrawString( str, font.date, brush, r, format);

			//表題ヘッダ出力
			if(!chkBox_NoTitle.Checked)
			{
				str = tabList[cmBox_TabName.SelectedIndex].name;
				lineHeight = font.title.GetHeight( e.Graphics );
				r = new RectangleF( 0, TITLE_TOP - lineHeight,  PAGE_WIDTH, lineHeight);
				format.Alignment = StringAlignment.Center;
				e.Graphics.DrawString( str, font.title, brush, r, format);
			}

			if( 2 <= currentPage ) //次ページから
			{
				//次ページに繰り越す際は行数に関わらず次ページに繰り越し
				drawMoneyKokuyoFormat(e, font.money, PrintData.totalDebtor.ToString(),  DEBTOR_LEFT_, TOP+KOKUYO_FORM_OFFSET, DEBTOR_LEFT, 8);
				drawMoneyKokuyoFormat(e, font.money, PrintData.totalCreditor.ToString(), CREDITOR_LEFT_, TOP+KOKUYO_FORM_OFFSET, CREDITOR_LEFT, 8);
				str = "<<前ページからの繰越>>";
			}
			else if( cmBox_StartMonth.SelectedIndex == 0 ) str = "<<期首残高>>";
			else str = "<<前月繰越>>";

			lineHeight = font.col_Small.GetHeight( e.Graphics );
			// This opening label box is 38 wide, two more than the memo column, while the footer
			// label uses 36.
			r = new RectangleF( MEMO_LEFT_, TOP+KOKUYO_FORM_OFFSET, MEMO_WIDTH+2, lineHeight );
			format.Alignment = StringAlignment.Center;
			e.Graphics.DrawString( str, font.col_Small, brush, r, format);
			drawMoneyKokuyoFormat(e, font.money, PrintData.balance.ToString(), BALANCE_LEFT_, TOP+KOKUYO_FORM_OFFSET, BALANCE_LEFT, 8);

			int i;
			for( i=0; i < ROWNUM && PrintData.printPos < PrintData.data.Count; i++ )
			{
				//date
				if( i == 0 ||
					PrintData.data[ PrintData.printPos ].date != PrintData.data[ PrintData.printPos-1 ].date )
				{
					// Month and day appear only on the page's first row or on a change of date; i
					// == 0 is tested first so no entry before index 0 is read.
					str = PrintData.data[ PrintData.printPos ].date.ToString().Substring( 4, 2 );
					lineHeight = font.date.GetHeight( e.Graphics );
					r = new RectangleF(
						DATE_LEFT_1, INFO_TOP + DATE_WIDTH*i+KOKUYO_FORM_OFFSET, DATE_WIDTH_1, lineHeight );
					format.Alignment = StringAlignment.Far;
					e.Graphics.DrawString( str, font.date, brush, r, format);

					str = PrintData.data[ PrintData.printPos ].date.ToString().Substring( 6, 2 );
					lineHeight = font.date.GetHeight( e.Graphics );
					r = new RectangleF(
						DATE_LEFT_2, INFO_TOP + DATE_WIDTH*i+KOKUYO_FORM_OFFSET, DATE_WIDTH_2, lineHeight );
					format.Alignment = StringAlignment.Far;
					e.Graphics.DrawString( str, font.date, brush, r, format);
				}
				//memo
				str = PrintData.data[ PrintData.printPos ].memo;
				// The companion tab's name is appended in 《》 brackets.
				if( PrintData.data[ PrintData.printPos ].companionTab )
				{
					dataset.tab.getById(
						out errMsg, out logMsg, out wktabData, PrintData.data[ PrintData.printPos ].idCompanionTab );
					str += "《" + wktabData.name + "》";
				}
				lineHeight = font.memo.GetHeight( e.Graphics );
				r = new RectangleF(
					MEMO_LEFT_, INFO_TOP + DATE_WIDTH*i+KOKUYO_FORM_OFFSET, MEMO_WIDTH, lineHeight );
				format.Alignment = StringAlignment.Near;
				e.Graphics.DrawString( str, font.memo, brush, r, format);
				//debtor・creditor

				if( PrintData.data[ PrintData.printPos ].debtor != 0 )
				{
					// A debit adds to the balance and a credit subtracts from it; zero amounts are
					// neither printed nor added.
					PrintData.balance += PrintData.data[ PrintData.printPos ].debtor;
					PrintData.totalDebtor += PrintData.data[ PrintData.printPos ].debtor;
					drawMoneyKokuyoFormat(e, font.money, PrintData.data[ PrintData.printPos ].debtor.ToString(),
					                      DEBTOR_LEFT_, INFO_TOP + DATE_WIDTH*i+KOKUYO_FORM_OFFSET, DEBTOR_LEFT, 8);
				}
				if( PrintData.data[ PrintData.printPos ].creditor != 0 )
				{
					PrintData.balance -= PrintData.data[ PrintData.printPos ].creditor;
					PrintData.totalCreditor += PrintData.data[ PrintData.printPos ].creditor;
					drawMoneyKokuyoFormat(e, font.money, PrintData.data[ PrintData.printPos ].creditor.ToString(), 
					                      CREDITOR_LEFT_, INFO_TOP + DATE_WIDTH*i+KOKUYO_FORM_OFFSET, CREDITOR_LEFT, 8);
				}
				//balance
				if( ROWNUM-1 == i ||
					PrintData.printPos == PrintData.data.Count-1 ||
					PrintData.data[ PrintData.printPos ].date != PrintData.data[ PrintData.printPos+1 ].date )
				{
					// The balance appears once per date group; the end-of-data test guards the
					// printPos+1 lookahead.
					drawMoneyKokuyoFormat(e, font.money, PrintData.balance.ToString(),
					                      BALANCE_LEFT_, INFO_TOP + DATE_WIDTH * i+KOKUYO_FORM_OFFSET, BALANCE_LEFT, 8);
				}

				// Advances to the next entry, which is where the next call resumes.
				PrintData.printPos ++;
			}
			
			// The footer label follows the same month-range rules as printTab_Cash.
			if( currentPage == totalPage )
			{
				//テーブル最終行の処理
				if( cmBox_StartMonth.SelectedIndex == 0 && cmBox_EndMonth.SelectedIndex == 11 )
					str = "【合計】";
				else if( cmBox_StartMonth.SelectedIndex == cmBox_EndMonth.SelectedIndex )
					str = "【" + cmBox_StartMonth.Items[ cmBox_StartMonth.SelectedIndex ] + "分 合計】";
				else
					str = "【" + cmBox_StartMonth.Items[ cmBox_StartMonth.SelectedIndex ] +
					      "～" + cmBox_EndMonth.Items[ cmBox_EndMonth.SelectedIndex ] + "分 合計】";
			}
			else
				str = "<<次ページへ繰越>>";

			// Row index i places the footer just below the last drawn entry, with cumulative
			// figures.
			lineHeight = font.col_Small.GetHeight( e.Graphics );
			r = new RectangleF(
				MEMO_LEFT_, INFO_TOP + DATE_WIDTH*i+KOKUYO_FORM_OFFSET, MEMO_WIDTH, lineHeight );
			format.Alignment = StringAlignment.Center;
			e.Graphics.DrawString( str, font.col_Small, brush, r, format);
			drawMoneyKokuyoFormat(e, font.money, PrintData.totalDebtor.ToString(), DEBTOR_LEFT_, INFO_TOP + DATE_WIDTH*i+KOKUYO_FORM_OFFSET, DEBTOR_LEFT, 8);
			drawMoneyKokuyoFormat(e, font.money, PrintData.totalCreditor.ToString(), CREDITOR_LEFT_, INFO_TOP + DATE_WIDTH*i+KOKUYO_FORM_OFFSET, CREDITOR_LEFT, 8);
			drawMoneyKokuyoFormat(e, font.money, PrintData.balance.ToString(), BALANCE_LEFT_, INFO_TOP + DATE_WIDTH*i+KOKUYO_FORM_OFFSET, BALANCE_LEFT, 8);

			// The gray watermark is centred in a 182-wide box with its bottom edge at 128.
			Font trial_font = new Font("ＭＳ ゴシック", 30, GraphicsUnit.World );
			lineHeight = trial_font.GetHeight(e.Graphics);
			r = new RectangleF( 0 , 128-lineHeight, 182 , lineHeight );
			format.Alignment = StringAlignment.Center;
			e.Graphics.DrawString("体 験 版", trial_font, Brushes.Gray, r, format );
			trial_font.Dispose();
			font.Dispose();
			brush.Dispose();
			format.Dispose();

			//次ページがなければ印刷を終了する。
			if( currentPage == totalPage ) return false;
			
			//奇数・偶数ページ指定時は次のページを読み飛ばす
			if( radioBtn_PageEven.Checked || radioBtn_PageOdd.Checked )
			{
				// Consumes the next page's entries without drawing them, keeping the totals,
				// balance and page numbering correct for the page after.
				for( i=0; i< ROWNUM && PrintData.printPos < PrintData.data.Count; i++ )
				{
					PrintData.totalDebtor += PrintData.data[ PrintData.printPos ].debtor;
					PrintData.totalCreditor += PrintData.data[ PrintData.printPos ].creditor;
					PrintData.balance += PrintData.data[ PrintData.printPos ].debtor;
					PrintData.balance -= PrintData.data[ PrintData.printPos ].creditor;
					PrintData.printPos ++;
				}
				
				// Returns true only if entries remain after the skipped page.
				if( PrintData.printPos < PrintData.data.Count )
					return true;
			}
			else
				return true;

			return false;
		}
	}
}
