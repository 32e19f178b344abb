/*
 * Builds the data for each report this form prints, and prints it page by page. makePrintData
 * first sets the paper. It then branches on printState: cash and deposit ledgers, the
 * account-title ledger, the yearly account-title summary, the receivables and payables list, or
 * search results. Each branch loads transactions through dataset and fills the shared PrintData
 * fields: data, balance, totals, printPos, printPageNum and the row lists. It returns false when
 * nothing remains to print. printDocument_PrintPage then dispatches every page on the same
 * printState and cmBox_Paper selection, and each page method's result becomes HasMorePages. Dates
 * travel as yyyymmdd integers, placed in the fiscal year through the company's start year and
 * month in getSelectDate and getMonthIndex, and calculationTax extracts the tax contained in an
 * amount.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Linq;

namespace ElnoZo
{
    /// <summary>
    /// 印刷フォーム
    /// </summary>
    public partial class PrintForm : Form
    {
        /// <summary>
        /// 印刷対象データを作成する
        /// </summary>
        /// <returns>false = 印刷対象データなし</returns>
        private bool makePrintData()
        {
            // date_start and date_end hold yyyymmdd integers from getSelectDate. linenum is the
            // rows-per-page count picked per paper, and it stays 0 when no case lists the selected
            // paper index.
            int date_start;
            int date_end;
            string errMsg;
            string logMsg;
            int linenum = 0;

            //印刷用紙を設定する
            this.setPrintPaper();

            // The paper is set before any branch so size and orientation are in place. Each branch
            // then fills PrintData and printPageNum, and returns false early when nothing is left
            // to print.
            switch (printState)
            {
                case 0: // 現金出納帳・預金出納帳

                    // Start is day 1 of the chosen start month and end is day 31 of the chosen end
                    // month. Dates compare as integers, so day 31 serves as an inclusive upper
                    // bound even for shorter months. Each combo index is lowered by one before
                    // getSelectDate adds it to the company start month.
                    date_start = this.getSelectDate(cmBox_StartMonth.SelectedIndex - 1, 1);
                    date_end = this.getSelectDate(cmBox_EndMonth.SelectedIndex - 1, 31);

                    //印刷データを取得する
                    dataset.getSearchData(out errMsg,
                                          out logMsg,
                                          out PrintData.data,
                                          false,
                                          this.tabList[cmBox_TabName.SelectedIndex].id,
                                          true,
                                          0,
                                          false,
                                          "",
                                          false,
                                          "",
                                          true,
                                          0,
                                          date_end,
                                          false,
                                          0,
                                          0);

                    //期首残高
                    PrintData.balance = this.tabList[cmBox_TabName.SelectedIndex].initialBalance;

                    // The query has no lower date bound (start 0), so every row up to date_end
                    // arrives. Rows dated before date_start are folded into the opening balance
                    // and removed, leaving only the period's rows. Example: initial balance 10,000
                    // and earlier rows with debtor 3,000 and creditor 500 give 12,500 brought
                    // forward. The loop stops at the first in-range date, so it relies on rows
                    // arriving in ascending date order.
                    while (PrintData.data.Count > 0 && PrintData.data[0].date < date_start)
                    {
                        PrintData.balance += PrintData.data[0].debtor;
                        PrintData.balance -= PrintData.data[0].creditor;
                        PrintData.data.RemoveAt(0);
                    }

                    //1 頁あたりの印刷行数を取得する
                    switch (this.cmBox_Paper.SelectedIndex)
                    {
                        // Rows per page: 22 on A4, 18 on B5 and 27 on either dedicated layout.
                        case 0:
                            linenum = 22;
                            break;
                        case 1:
                            linenum = 18;
                            break;
                        case 2:
                            linenum = 27;

                            break;
                        case 3:
                            linenum = 27;

                            break;

                    }

                    {
                        //印刷頁数を取得する
                        int tabTotalRecords = PrintData.data.Count / linenum + (PrintData.data.Count % linenum == 0 ? 0 : 1);
                        // The page count is the ceiling of rows over linenum. Example: 45 rows at
                        // 22 a page give 45 / 22 = 2 with remainder 1, so 3 pages.
                        PrintData.printPageNum = tabTotalRecords;

                        //偶数頁のみ印刷の場合
                        if (radioBtn_PageEven.Checked)
                        {
                            //合計金額の計算
                            for (int iCounter = 0; iCounter < PrintData.data.Count && iCounter < linenum; iCounter++)
                            {
                                //合計金額
                                PrintData.totalDebtor += PrintData.data[iCounter].debtor;
                                PrintData.totalCreditor += PrintData.data[iCounter].creditor;
                                // With even pages only, the first page's rows are consumed without
                                // being drawn. Their amounts go into the totals and the running
                                // balance, and printPos moves past them, so printing begins on
                                // page two with the carried figures already correct.
                                PrintData.balance += PrintData.data[iCounter].debtor;
                                PrintData.balance -= PrintData.data[iCounter].creditor;

                                //印刷開始位置を進める
                                ++PrintData.printPos;
                            }
                        }

                        // False here means no row remains from printPos on, either because the
                        // period is empty or because even-only printing skipped the only page.
                        if (PrintData.printPos >= PrintData.data.Count)
                        {
                            return false;
                        }

                    }
                    break;

                case 1: // 勘定科目出納帳

                    // The bounds match case 0, but the query below filters by account title and by
                    // both dates, so there is no balance roll-forward.
                    date_start = this.getSelectDate(cmBox_StartMonth.SelectedIndex - 1, 1);
                    date_end = this.getSelectDate(cmBox_EndMonth.SelectedIndex - 1, 31);

                    //印刷データを取得する
                    dataset.getSearchData(out errMsg,
                                          out logMsg,
                                          out PrintData.data,
                                          true,
                                          0,
                                          false,
                                          accountTitleList[this.cmBox_AccountTitle.SelectedIndex].id,
                                          false,
                                          "",
                                          false,
                                          "",
                                          true,
                                          date_start,
                                          date_end,
                                          false,
                                          0,
                                          0);

                    //1 頁あたりの印刷行数を取得する
                    switch (cmBox_Paper.SelectedIndex)
                    {
                        case 0:
                            linenum = 22;
                            // A4 takes 22 rows and B5 takes 18, both paged by ceiling division as
                            // in case 0.
                            int totalRecords_A4 =
                            PrintData.data.Count / linenum + (PrintData.data.Count % linenum == 0 ? 0 : 1);
                            PrintData.printPageNum = totalRecords_A4;

                            break;
                        case 1:
                            linenum = 18;
                            int totalRecords_B5 =
                            PrintData.data.Count / linenum + (PrintData.data.Count % linenum == 0 ? 0 : 1);
                            PrintData.printPageNum = totalRecords_B5;

                            break;
                        case 2:
                            linenum = 27;

                            // The dedicated paper holds linenum + 1 = 28 rows on page one and 27
                            // on later pages. Example: 60 rows exceed 28, leaving 32; 32 / 27 = 1
                            // with remainder 5, so 1 + 1 + 1 = 3 pages (28 + 27 + 5). Up to 28
                            // rows, including none, make a single page.
                            if (PrintData.data.Count > linenum + 1)
                            {
                                int totalRecords_Cash =
                                1 + ((PrintData.data.Count - linenum - 1) / linenum) + ((PrintData.data.Count - linenum - 1) % linenum == 0 ? 0 : 1);
                                PrintData.printPageNum = totalRecords_Cash;
                            }
                            else
                            {
                                PrintData.printPageNum = 1;
                            }

                            break;
                    }
                    //偶数頁のみ印刷の場合 / 専用用紙は1頁目のみ1行多く印刷する
                    if (radioBtn_PageEven.Checked)
                    {
                        int iRow = 0;
                        // The skipped first page is 28 rows on dedicated paper and linenum rows
                        // otherwise, matching the page split above.
                        while (iRow < PrintData.data.Count && iRow < (cmBox_Paper.SelectedIndex == 2 ? linenum + 1 : linenum))
                        {
                            TabData findData;

                            dataset.tab.getById(out errMsg, out logMsg, out findData, PrintData.data[iRow].idTab);

                            //合計金額
                            PrintData.totalDebtor += findData.kind == 4 ? PrintData.data[iRow].debtor : PrintData.data[iRow].creditor;
                            // The row's own tab decides the side. For a tab of kind 4, debtor adds
                            // to totalDebtor and creditor to totalCreditor; for any other kind the
                            // two are swapped. Search results below follow the same rule.
                            PrintData.totalCreditor += findData.kind == 4 ? PrintData.data[iRow].creditor : PrintData.data[iRow].debtor;

                            //印刷開始位置を進める
                            ++PrintData.printPos;

                            ++iRow;
                        }
                    }

                    // As in case 0, false means nothing remains to print from printPos.
                    if (PrintData.printPos >= PrintData.data.Count)
                    {
                        return false;
                    }

                    break;


                case 2://勘定科目集計

                    // All transactions are loaded once and then scanned again for every account
                    // title, so the work grows with titles times transactions.
                    List<TransactionData> searchAccountData = new List<TransactionData>();

                    // searchAccountData を取得
                    dataset.getSearchData(out errMsg, out logMsg, out searchAccountData,
                                          true, 0, true, 0,
                                          false, "",
                                          false, "",
                                          false, 0, 0, false, 0, 0);


                    // The debtor list is built only when Debtor or Both is selected. The creditor
                    // block below mirrors it with the amount sides reversed.
                    if (this.radioBtn_Debtor.Checked || this.radioBtn_Both.Checked)
                    {
                        // 借方_表示
                        for (uint iCounter = 0; iCounter < dataset.accountTitle.count; iCounter++)
                        {
                            PrintForm.YearAccountTitleRow row = new PrintForm.YearAccountTitleRow();

                            // Titles are read in display order, so rows in the list follow that
                            // order.
                            dataset.accountTitle.getByOrder(out errMsg,
                                                        out logMsg,
                                                        out row.accountTitle,
                                                        0,
                                                        iCounter);

                            // 科目仕訳タブの場合は印刷対象から除外
                            if (row.accountTitle.intendTab != true)
                            {
                                // flg records whether at least one nonzero amount was found.
                                // Titles with no transactions, or with only zero amounts, are
                                // therefore left out.
                                bool flg = false;
                                for (int i = 0; i < searchAccountData.Count; i++)
                                {
                                    if (searchAccountData[i].idAccountTitle == row.accountTitle.id)
                                    {
                                        // データが見つかった場合の処理
                                        TabData findTab;

                                        // searchAccountData の idTab からタブを取得
                                        dataset.tab.getById(out errMsg, out logMsg, out findTab, searchAccountData[i].idTab);

                                        //該当タブの kind == 4 ならば debtor を採用、それ以外ならば creditor を採用
                                        decimal thisCounter = findTab.kind == 4 ? searchAccountData[i].debtor : searchAccountData[i].creditor;


                                        // 金額がある場合のみ集計する
                                        if (thisCounter != 0)
                                        {
                                            // getMonthIndex turns the yyyymmdd date into a slot
                                            // from 0 to 11 counted from the fiscal start month.
                                            // The tax column then receives the tax contained in
                                            // the same amount, rounded according to that
                                            // transaction's taxing district.
                                            int intMonth = getMonthIndex(searchAccountData[i].date);
                                            row.totalMonth[intMonth] += thisCounter;

                                            // 税区分を取得する
                                            TaxingDistrictData findTax;
                                            dataset.taxingDistrict.getById(out errMsg, out logMsg, out findTax, searchAccountData[i].idTaxingDistrict);

                                            // 対象金額と税区分から税額を取得
                                            row.totalMonthTax[intMonth] += this.calculationTax(thisCounter, findTax);

                                            flg = true;

                                        }

                                    }
                                }

                                //該当データ無しの場合は追加しない
                                if (flg)
                                {
                                    // A fresh row is created for each title, so a title appears at
                                    // most once per side in this pass.
                                    PrintData.dataYearAccountTitleDebtor.Add(row);
                                }
                            }
                        }
                    }
                    if (this.radioBtn_Creditor.Checked || this.radioBtn_Both.Checked)
                    {
                        //　貸方_表示
                        for (uint iCounter = 0; iCounter < dataset.accountTitle.count; iCounter++)
                        {
                            PrintForm.YearAccountTitleRow row = new PrintForm.YearAccountTitleRow();
                            // Same walk as the debtor block; only the amount chosen per
                            // transaction differs.
                            dataset.accountTitle.getByOrder(out errMsg, out logMsg, out row.accountTitle, 0, iCounter);

                            // 科目仕訳タブの場合は印刷対象から除外
                            if (row.accountTitle.intendTab != true)
                            {
                                bool flg = false;
                                for (int i = 0; i < searchAccountData.Count; i++)
                                {
                                    if (searchAccountData[i].idAccountTitle == row.accountTitle.id)
                                    {
                                        // データが見つかった場合の処理
                                        TabData findTab;


                                        // searchAccountData の idTab からタブを取得
                                        dataset.tab.getById(out errMsg, out logMsg, out findTab, searchAccountData[i].idTab);

                                        //該当タブの kind == 4 ならば creditor を採用、それ以外ならば debtor を採用
                                        decimal thisCounter = findTab.kind == 4 ? searchAccountData[i].creditor : searchAccountData[i].debtor;


                                        // 金額がある場合のみ集計する
                                        if (thisCounter != 0)
                                        {
                                            // Here a kind 4 tab contributes its creditor amount
                                            // and other tabs their debtor amount, the reverse of
                                            // the debtor side.
                                            int intMonth = getMonthIndex(searchAccountData[i].date);
                                            row.totalMonth[intMonth] += thisCounter;

                                            // 税区分を取得する
                                            TaxingDistrictData findTax;
                                            dataset.taxingDistrict.getById(out errMsg, out logMsg, out findTax, searchAccountData[i].idTaxingDistrict);

                                            // 対象金額と税区分から税額を取得
                                            row.totalMonthTax[intMonth] += this.calculationTax(thisCounter, findTax);

                                            flg = true;
                                        }

                                    }
                                }

                                //該当データ無しの場合は追加しない
                                if (flg)
                                {
                                    PrintData.dataYearAccountTitleCreditor.Add(row);
                                }
                            }
                        }
                    }

                    // False only when both sides are empty; one empty side still prints the other.
                    if (PrintData.dataYearAccountTitleDebtor.Count <= 0 && PrintData.dataYearAccountTitleCreditor.Count <= 0)
                    {
                        return false;
                    }

                    //借方・貸方それぞれの頁数を計算する
                    int linenum1 = 32;//1ページに印刷する行数
                    // Each side is paged separately at 32 rows, so no page mixes debtor and
                    // creditor rows. Example: 40 debtor rows need 2 pages and 10 creditor rows
                    // need 1, for 3 in total.
                    int totalRecords = 0;
                    int cre = (radioBtn_Creditor.Checked || radioBtn_Both.Checked) ? PrintData.dataYearAccountTitleCreditor.Count : 0;
                    int deb = (radioBtn_Debtor.Checked || radioBtn_Both.Checked) ? PrintData.dataYearAccountTitleDebtor.Count : 0;

                    //貸方の総枚数
                    int c_total = cre / linenum1 + (cre % linenum1 == 0 ? 0 : 1);
                    //借方の総枚数
                    int d_total = deb / linenum1 + (deb % linenum1 == 0 ? 0 : 1);

                    totalRecords = c_total + d_total;
                    PrintData.printPageNum = totalRecords;
                    break;
                // Receivables and payables list: one row per tab of kind 3 or 4 with a nonzero
                // cutoffDate, carrying 19 month columns of pay dates and amounts.
                case 3:

                    // 出力対象のタブを取得
                    for (uint iCounter = 0; iCounter < dataset.tab.count; iCounter++)
                    {
                        TabData tmpTabData;

                        dataset.tab.getByOrder(out errMsg, out logMsg, out tmpTabData, iCounter);
                        if (tmpTabData.kind == 3 || tmpTabData.kind == 4)
                        {
                            //締日未定義の場合、印刷を飛ばす
                            if (tmpTabData.cutoffDate != 0)
                            {
                                CompanyData tmp;
                                // The company data supplies the fiscal start year and month that
                                // every column counts from.
                                dataset.companyData.get(out errMsg, out logMsg, out tmp);

                                DebtCreditRow row = new DebtCreditRow();

                                for (int i = 0; i < 19; i++)
                                {

                                    // Every slot starts as "0", so a column that never receives an
                                    // amount still prints zero.
                                    row.totalMonth[i] = "0";
                                    //会計開始年月から支払日を求めて文字列化する
                                    DateTime t = new DateTime(tmp.year, tmp.month, 1);
                                    t = t.AddMonths(i);

                                    // Column i's pay date falls in the i-th month after the fiscal
                                    // start. payDate 0 selects that month's last day; otherwise
                                    // the date is day payDate. Example: start 2013/04 and i = 2
                                    // give 2013/06/30 for payDate 0 and 2013/06/25 for payDate 25.
                                    if (tmpTabData.payDate == 0)
                                    {
                                        t = t.AddMonths(1);
                                        t = t.AddDays(-1);
                                    }
                                    else
                                    {
                                        t = t.AddDays(tmpTabData.payDate - 1);
                                    }


                                    // Month and day are zero-padded, giving yyyy/MM/dd text.
                                    row.payDate[i] = t.Year + "/" + (t.Month < 10 ? "0" : "") + t.Month + "/" +
                                                                    (t.Day < 10 ? "0" : "") + t.Day;

                                }

                                row.tabData = tmpTabData;

                                // 対象タブの取引データを取得
                                List<TransactionData> data = new List<TransactionData>();

                                // Every transaction of the tab is fetched, with no date filter.
                                dataset.getSearchData(out errMsg,
                                                        out logMsg,
                                                        out data,
                                                        false,
                                                        tmpTabData.id,
                                                        true,
                                                        0,
                                                        false,
                                                        "",
                                                        false,
                                                        "",
                                                        false,
                                                        0,
                                                        0,
                                                        false,
                                                        0,
                                                        0);

                                int idx = 0;
                                // Thirteen cutoff periods are summed, starting from the fiscal
                                // start month.
                                for (int i = 0; i < 13; i++)
                                {
                                    DateTime t = new DateTime(tmp.year, tmp.month, 1);

                                    t = t.AddMonths(i);
                                    // cutoffDate 1 puts the cutoff on the month's last day; any
                                    // other value N puts it on day N - 1. Example: start 2013/04,
                                    // i = 0 and cutoffDate 21 give 2013/04/20, which becomes
                                    // 20130420 for the comparison below.
                                    if (tmpTabData.cutoffDate == 1)
                                    {
                                        t = t.AddMonths(1);
                                        t = t.AddDays(-1);
                                    }
                                    else
                                    {
                                        t = t.AddDays(tmpTabData.cutoffDate - 2);
                                    }

                                    int intT = t.Year * 10000 + t.Month * 100 + t.Day;
                                    decimal val = new decimal(0);

                                    // idx carries over between periods and never moves back, so
                                    // each transaction lands in exactly one period: the first
                                    // whose cutoff is on or after its date. This needs the
                                    // transactions in ascending date order. Rows before the first
                                    // cutoff fall into period 0, and rows after the thirteenth
                                    // cutoff are not summed.
                                    for (; idx < data.Count && data[idx].date <= intT; ++idx)
                                    {
                                        // Only the debtor amount is summed, whichever kind the tab
                                        // has.
                                        val += data[idx].debtor;
                                    }
                                    // The sum is written payMonth columns to the right of period
                                    // i. With i up to 12, the 19 slots hold payMonth values up to
                                    // 6. Sums for kind 4 tabs are negated before comma formatting.
                                    row.totalMonth[i + tmpTabData.payMonth] = CompLib.StrConv.toCommaMoney((val * (row.tabData.kind == 4 ? -1 : 1)).ToString());
                                }

                                //kind == 3 の行は既存の kind == 3 の行の後ろ（無ければ先頭）に挿入する
                                if (row.tabData.kind == 3)
                                {
                                    // Kind 3 rows end up together ahead of all kind 4 rows, each
                                    // group in tab order. A kind 3 row goes right after the last
                                    // kind 3 row so far, or to the front when none exists; in that
                                    // case the loop leaves idx at -1.
                                    for (idx = PrintData.dataDebtCredit.Count - 1; idx >= 0; idx--)
                                    {
                                        if (PrintData.dataDebtCredit[idx].tabData.kind == 3)
                                        {
                                            PrintData.dataDebtCredit.Insert(idx + 1, row);
                                            break;
                                        }
                                    }
                                    if (idx == -1)
                                    {
                                        PrintData.dataDebtCredit.Insert(0, row);
                                    }
                                }
                                else
                                {
                                    PrintData.dataDebtCredit.Add(row);
                                }
                            }

                        }

                    }


                    // False when no tab qualified, i.e. none of kind 3 or 4 had a cutoff day set.
                    if (PrintData.dataDebtCredit.Count <= 0)
                    {
                        return false;
                    }


                    // Four tab rows fit on a page, rounded up: 9 rows give 3 pages.
                    int rowNum = PrintData.dataDebtCredit.Count / 4 + ((PrintData.dataDebtCredit.Count % 4) == 0 ? 0 : 1);

                    PrintData.printPageNum = rowNum;

                    break;
                // PrintData.data is set to the same list reference the form holds as searchData.
                case 4: // 検索

                    // 検索結果を印刷データにセット
                    PrintData.data = searchData;

                    //1 頁あたりの印刷行数を取得する
                    switch (cmBox_Paper.SelectedIndex)
                    {
                        case 0:
                            // Only A4 and B5 are offered for search results; their row counts come
                            // from the form's constants.
                            linenum = PrintForm.LINE_NUM_SEARCH_A4;
                            break;
                        case 1:
                            linenum = PrintForm.LINE_NUM_SEARCH_B5;
                            break;

                    }

                    //印刷頁数を取得する
                    int TotalRecords = PrintData.data.Count / linenum + (PrintData.data.Count % linenum == 0 ? 0 : 1);
                    PrintData.printPageNum = TotalRecords;

                    //偶数頁のみ印刷の場合
                    if (radioBtn_PageEven.Checked)
                    {

                        //合計金額の計算
                        for (int iCounter = 0; iCounter < PrintData.data.Count && iCounter < linenum; iCounter++)
                        {
                            TabData findData;

                            dataset.tab.getById(out errMsg, out logMsg, out findData, PrintData.data[iCounter].idTab);

                            //合計金額
                            PrintData.totalDebtor += findData.kind == 4 ? PrintData.data[iCounter].debtor : PrintData.data[iCounter].creditor;
                            // Even-only skipping and the debtor/creditor swap by tab kind work as
                            // in case 1.
                            PrintData.totalCreditor += findData.kind == 4 ? PrintData.data[iCounter].creditor : PrintData.data[iCounter].debtor;

                            //印刷開始位置を進める
                            ++PrintData.printPos;

                        }
                    }

                    if (PrintData.printPos >= PrintData.data.Count)
                    {
                        return false;
                    }

                    break;

                default:
                    break;
            }

            // Reached by every branch that passed its checks, and by an unknown printState.
            return true;

        }

        /// <summary>
        /// 0～11のIndexを返す
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        private int getMonthIndex(int date)
        {
            CompanyData tmp;

            string errMsg;
            string logMsg;

            dataset.companyData.get(out errMsg, out logMsg, out tmp);

            // The date must be an eight-digit yyyymmdd value, since characters 4 and 5 are read as
            // the month. Example with fiscal start month 4: April gives 0, December 8, and March
            // 12 - 4 + 3 = 11.
            int getMonth = int.Parse(date.ToString().Substring(4, 2));
            int founding = tmp.month;
            if (getMonth >= founding)
            {
                return getMonth - founding;
            }
            else
            {
                return 12 - founding + getMonth;
            }

        }

        /// <summary>
        /// 税計算してくれるメソッド
        /// </summary>
        /// <param name="money"></param>
        /// <param name="taxRate"></param>
        /// <returns></returns>
        private decimal calculationTax(decimal money, TaxingDistrictData taxRate)
        {

            // 内税額 = 金額 * 税率 / (100 + 税率)  0: 切り捨て 1: 切り上げ 2: 四捨五入

            decimal tax = money * taxRate.rate / (100 + taxRate.rate);

            // The tax inside a tax-inclusive amount is money × rate / (100 + rate). Example: 1,080
            // at rate 8 gives exactly 80. 1,000 at rate 8 gives 74.07…, which becomes 74, 75 or 74
            // under modes 0, 1 and 2. A roundingOff value outside 0 to 2 returns the unrounded
            // decimal.
            switch (taxRate.roundingOff)
            {
                case 2:
                    tax = Math.Round(tax, 0, MidpointRounding.AwayFromZero);
                    break;
                case 0:
                    // Floor and Ceiling move toward negative and positive infinity, so for a
                    // negative amount mode 0 rounds away from zero: -1,000 at rate 8 gives -74.07…
                    // and then -75.
                    tax = Math.Floor(tax);
                    break;
                case 1:
                    tax = Math.Ceiling(tax);
                    break;
            }

            return tax;
        }
        #region 印刷イベント関数

        /// <summary>
        /// 印刷ページを作成する イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Mono hands every page the same Graphics, with the last page's transform still on it.
            e.Graphics.ResetTransform();

            // The origin moves up and left by the printer's hard margins divided by 100. Applying
            // it after the reset keeps the offset from building up across pages.
            e.Graphics.TranslateTransform(
                ((-1) * printDocument.DefaultPageSettings.HardMarginX / 100),
                ((-1) * printDocument.DefaultPageSettings.HardMarginY / 100)
            );

            // The dispatch must match the printState and paper index that makePrintData used,
            // since those chose the row counts and page totals. Each page method's return value
            // becomes HasMorePages, so the job stops once one returns false. A paper index with no
            // case leaves HasMorePages unset.
            switch (printState)
            {
                case 0: // 現金出納帳・預金出納帳

                    switch (this.cmBox_Paper.SelectedIndex)
                    {
                        case 0:
                            e.HasMorePages = printTab_A4_B5(e, 0);
                            break;

                        case 1:
                            e.HasMorePages = printTab_A4_B5(e, 1);
                            break;

                        case 2:
                            // Papers 2 and 3 are the two dedicated layouts, and for the cash and
                            // deposit ledger each has its own page method.
                            e.HasMorePages = printTab_Cash(e);
                            break;
                        case 3:
                            e.HasMorePages = printTab_Bank(e);
                            break;
                    }
                    break;

                case 1: // 勘定科目出納帳

                    switch (this.cmBox_Paper.SelectedIndex)
                    {
                        case 0:
                            e.HasMorePages = printAccountTitle_A4_B5(e, 0);
                            break;

                        case 1:
                            e.HasMorePages = printAccountTitle_A4_B5(e, 1);
                            break;

                        case 2:
                            e.HasMorePages = printAccountTitle_Cost(e);
                            break;
                    }
                    break;

                case 2: // 勘定科目年月集計
                    // The yearly summary and the debt/credit list have one layout each, on A4 as
                    // getPrintPaperKind decides.
                    e.HasMorePages = printYearAccountTitle_A4(e);
                    break;


                case 3: // 債権債務一覧表

                    e.HasMorePages = printDebtCredit_A4(e);

                    break;

                case 4: // 検索

                    switch (this.cmBox_Paper.SelectedIndex)
                    {
                        case 0:
                            e.HasMorePages = this.printSearch_A4_B5(e, 0);
                            break;

                        case 1:
                            e.HasMorePages = this.printSearch_A4_B5(e, 1);
                            break;

                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 印刷用紙を設定する
        /// </summary>
        private void setPrintPaper()
        {

            // Landscape is cleared first so an earlier setting does not carry over; only the A4
            // branch turns it back on, for states 2 and 3.
            printDocument.DefaultPageSettings.Landscape = false;

            switch (getPrintPaperKind())
            {

                case 0: // A4
                    // The loop does not stop at a match, so the last A4 entry the printer reports
                    // is the one kept. If none is reported, the current paper size stays.
                    foreach (System.Drawing.Printing.PaperSize p in printDocument.PrinterSettings.PaperSizes)
                    {
                        if (p.Kind == PaperKind.A4)
                        {
                            this.printDocument.DefaultPageSettings.PaperSize = p;
                        }
                        if (printState == 2 || printState == 3)
                        {
                            printDocument.DefaultPageSettings.Landscape = true;
                        }
                    }

                    break;

                case 1: // B5
                    foreach (System.Drawing.Printing.PaperSize p in printDocument.PrinterSettings.PaperSizes)
                    {
                        if (p.Kind == PaperKind.B5)
                        {
                            this.printDocument.DefaultPageSettings.PaperSize = p;
                        }
                    }
                    break;

                case 2: // 専用用紙
                    // The dedicated paper is a custom size, given in hundredths of an inch as
                    // PaperSize expects.
                    this.printDocument.DefaultPageSettings.PaperSize = new PaperSize("KokuyoB5", 736, 1011);
                    this.printDocument.DefaultPageSettings.PaperSize.RawKind = 256;
                    break;

                default:
                    break;

            }

        }

        /// <summary>
        /// 印刷対象の用紙の種類を取得する
        /// </summary>
        /// <returns></returns>
        private int getPrintPaperKind()
        {

            // Maps the report and paper choice to 0 for A4, 1 for B5 or 2 for dedicated paper, the
            // values setPrintPaper switches on. Any unlisted combination falls back to 0, A4.
            int paperKind = 0;

            switch (printState)
            {
                case 0: // 現金出納帳・預金出納帳
                    switch (this.cmBox_Paper.SelectedIndex)
                    {
                        case 0:
                            paperKind = 0;
                            break;

                        case 1:
                            paperKind = 1;
                            break;

                        case 2:
                            paperKind = 2;
                            break;
                        case 3:
                            paperKind = 2;
                            break;
                    }
                    break;

                case 1: // 勘定科目出納帳
                    switch (this.cmBox_Paper.SelectedIndex)
                    {
                        case 0:
                            paperKind = 0;
                            break;

                        case 1:
                            paperKind = 1;
                            break;

                        case 2:
                            paperKind = 2;
                            break;

                    }
                    break;

                case 2: // 勘定科目年月集計
                    // The yearly summary and the debt/credit list always use A4, whatever paper is
                    // selected.
                    paperKind = 0;
                    break;

                case 3: // 債権債務一覧表

                    paperKind = 0;
                    break;

                case 4: // 検索
                    switch (this.cmBox_Paper.SelectedIndex)
                    {
                        case 0:
                            paperKind = 0;
                            break;

                        case 1:
                            paperKind = 1;
                            break;

                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            return paperKind;
        }




        /// <summary>
        /// コンボボックス上の期間から月を押したときの月日を取得
        /// </summary>
        /// <param name="adjustMonth"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        private int getSelectDate(int adjustMonth, int day)
        {
            // 現在の年と考えずに、加えたい月の年を算出する必要あり
            //例）現在:2013/1/1の時、7月度で選択されると、2013/7/1になってしまうため、
            // 会計の始まり年 + (会計始月 + adjustMonth) / 12 で年を求める

            CompanyData tmp;

            string errMsg;
            string logMsg;

            // Company data is read on every call to get the fiscal start year and month.
            dataset.companyData.get(out errMsg, out logMsg, out tmp);

            // The result is yyyymmdd: (month + adjustMonth) / 12 carries into the year and % 12 +
            // 1 gives the month. Example: year 2013, month 4 and adjustMonth 0 give 20130500 +
            // day. Month 11 with adjustMonth 2 gives 13 / 12 = 1 and 13 % 12 + 1 = 2, so 20140200
            // + day. The day is added unchecked, so day 31 may not be a real date, yet it still
            // orders correctly as an integer bound.
            return (tmp.year + ((tmp.month + adjustMonth) / 12)) * 10000
                       + ((((tmp.month + adjustMonth) % 12) + 1) * 100)
                       + day;
        }
        #endregion
    }
}
