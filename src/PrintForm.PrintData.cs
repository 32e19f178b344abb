/*
 * Holds the working data for printing: row types for yearly account-title totals and debt/credit
 * schedules, a static PrintData holder shared by the print code, the font set used to draw a page,
 * and the paper kinds. PrintData is static, so its contents last across print jobs until init is
 * called again. PrintFontSet sizes every font in world units, so printed size follows the Graphics
 * transform, and it picks smaller account-title, memo and tax fonts as printFontSize rises.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ElnoZo
{
    public partial class PrintForm : Form
    {
        /// <summary>
        /// One line of the yearly account-title table, with twelve monthly totals and twelve
        /// matching tax totals, indexed 0 to 11.
        /// </summary>
        class YearAccountTitleRow
        {
            public AccountTitleData accountTitle;
            public decimal[] totalMonth = new decimal[12];
            public decimal[] totalMonthTax = new decimal[12];
        }

        /// <summary>
        /// One row of the debt/credit table; each array has 19 string slots, null until filled.
        /// </summary>
        class DebtCreditRow
        {
            public TabData tabData;
            public string[] payDate = new string[19];
            public string[] totalMonth = new string[19];
        }

        class PrintData
        {
            /// <summary>
            /// Static fields, so the whole process shares one copy of these lists and counters.
            /// </summary>
            public static List<TransactionData> data;
            public static decimal balance;
            public static decimal totalDebtor;
            public static decimal totalCreditor;

            public static List<YearAccountTitleRow> dataYearAccountTitleDebtor;
            public static List<YearAccountTitleRow> dataYearAccountTitleCreditor;

            public static List<DebtCreditRow> dataDebtCredit;

            public static int printPos;
            public static int printPage;
            public static int printPageNum;
            public static int fontSize;

            public static void init()
            {
                // Call before each job. It replaces every list with a new empty one and resets the
                // totals, position and page counters, with page numbering starting at 1. fontSize
                // is not touched, so it keeps its last value.
                data = new List<TransactionData>();
                balance = 0;
                totalDebtor = 0;
                totalCreditor = 0;

                dataYearAccountTitleDebtor = new List<YearAccountTitleRow>();
                dataYearAccountTitleCreditor = new List<YearAccountTitleRow>();

                dataDebtCredit = new List<DebtCreditRow>();

                printPos = 0;
                printPage = 1;
                printPageNum = 0;
            }
        }

        class PrintFontSet
        {
            public Font title;
            public Font page;
            public Font tabName;
            public Font tabMemo;
            public Font companyName;
            public Font col;
            public Font col_Small;
            public Font money;
            public Font date;
            public Font accountTitle;
            public Font accountTitleTabKind;
            public Font accountTitleTabName;
            public Font memo;
            public Font freeMemo;
            public Font tax;

            public PrintFontSet(int printFontSize)
            {
                title = new Font("ＭＳ ゴシック", 8, FontStyle.Underline, GraphicsUnit.World);
                page = new Font("ＭＳ ゴシック", 3, GraphicsUnit.World);
                tabName = new Font("ＭＳ ゴシック", 3, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.World);
                tabMemo = new Font("ＭＳ ゴシック", 3, GraphicsUnit.World);
                companyName = new Font("ＭＳ ゴシック", 3, GraphicsUnit.World);
                col = new Font("ＭＳ ゴシック", 4, FontStyle.Bold, GraphicsUnit.World);
                col_Small = new Font("ＭＳ ゴシック", 3.2f, FontStyle.Bold, GraphicsUnit.World);
                money = new Font("ＭＳ ゴシック", 3, FontStyle.Bold, GraphicsUnit.World);
                date = new Font("ＭＳ ゴシック", 3, FontStyle.Bold, GraphicsUnit.World);
                accountTitleTabKind = new Font("ＭＳ ゴシック", 3, FontStyle.Bold, GraphicsUnit.World);

                // printFontSize 0 gives the largest account-title, memo and tax fonts, 1 a smaller
                // set, and any other value the smallest. The other ten fonts are the same for
                // every size.
                switch(printFontSize)
                {
                    case 0:
                        accountTitle = new Font("ＭＳ ゴシック", 4, GraphicsUnit.World);
                        accountTitleTabName = new Font("ＭＳ ゴシック", 3, GraphicsUnit.World);
                        memo = new Font("ＭＳ ゴシック", 3.5f, GraphicsUnit.World);
                        freeMemo = new Font("ＭＳ ゴシック", 3, GraphicsUnit.World);
                        tax = new Font("ＭＳ ゴシック", 3, GraphicsUnit.World);
                        break;
                    case 1:
                        accountTitle = new Font("ＭＳ ゴシック", 3, GraphicsUnit.World);
                        accountTitleTabName = new Font("ＭＳ ゴシック", 2.5f, GraphicsUnit.World);
                        memo = new Font("ＭＳ ゴシック", 2.8f, GraphicsUnit.World);
                        freeMemo = new Font("ＭＳ ゴシック", 2, GraphicsUnit.World);
                        tax = new Font("ＭＳ ゴシック", 2, GraphicsUnit.World);
                        break;
                    default:
                        accountTitle = new Font("ＭＳ ゴシック", 2.5f, GraphicsUnit.World);
                        accountTitleTabName = new Font("ＭＳ ゴシック", 2, GraphicsUnit.World);
                        memo = new Font("ＭＳ ゴシック", 2, GraphicsUnit.World);
                        freeMemo = new Font("ＭＳ ゴシック", 1.7f, GraphicsUnit.World);
                        tax = new Font("ＭＳ ゴシック", 1.7f, GraphicsUnit.World);
                        break;
                }
            }

            /// <summary>
            /// Each page makes its own set; the page releases it when it is drawn.
            /// </summary>
            public void Dispose()
            {
                // The constructor assigns all 15 fields, so none is null here.
                foreach (Font font in new Font[] { title, page, tabName, tabMemo, companyName, col, col_Small, money, date, accountTitle, accountTitleTabKind, accountTitleTabName, memo, freeMemo, tax })
                    font.Dispose();
            }
        }

        enum PAPER_KIND
        {
            A4 = 0,
            B5 = 1,
            B5_KOKUYO = 2,
        }
    }
}
