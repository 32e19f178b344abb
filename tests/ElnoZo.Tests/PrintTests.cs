/*
 * Tests PrintForm's report printing by reaching into its non-public nested PrintData type, whose
 * static fields hold the computed report and keep their values between calls. Each test builds a
 * ledger, opens PrintForm with a report number from 0 to 4 and sets the form's combo boxes. It
 * then either renders the pages through PreviewPages, or, in the last test, clicks the print
 * button and reads back the PDF that appears under HOME/PDF. Because PrintData's state is static,
 * init runs before every makePrintData call, and the assertions read PrintData's fields right
 * after printing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ElnoZo.Tests
{
    /// <summary>
    /// The five reports: PrintForm's makePrintData and its pages, on the default printer
    /// (the cups-pdf queue) or in a preview.
    /// </summary>
    public class PrintTests
    {
        /// <summary>
        /// Receive the two out strings that every data call requires; no test reads them.
        /// </summary>
        string e, l;
        /// <summary>
        /// Looked up by name with NonPublic binding; if the name no longer matches, GetNestedType
        /// returns null and every helper below fails.
        /// </summary>
        static readonly Type PrintData = typeof(PrintForm).GetNestedType("PrintData", BindingFlags.NonPublic);

        static object Data(string name)
        {
            // GetValue(null) reads a static field, so the value is whatever the latest
            // makePrintData or print left behind.
            return PrintData.GetField(name).GetValue(null);
        }

        /// <summary>印刷 as the form runs it (PrintData.init, then makePrintData), into a preview.</summary>
        static int PreviewPages(PrintForm form)
        {
            PrintData.GetMethod("init").Invoke(null, null);
            // makePrintData must return true before printing; false means there is nothing to
            // print, as BookReport_NothingToPrint checks.
            Assert.True((bool)Helper.Call(form, "makePrintData"));
            PrintDocument document = (PrintDocument)Helper.Field(form, "printDocument");
            // A PreviewPrintController keeps the rendered pages in memory, so Print sends nothing
            // to a printer and the pages can be counted afterwards.
            PreviewPrintController preview = new PreviewPrintController();
            document.PrintController = preview;
            document.Print();
            // GetPreviewPageInfo holds one entry per page the print handler produced.
            return preview.GetPreviewPageInfo().Length;
        }

        /// <summary>Cash, bank, receivables (cutoff 20日, paid 翌月 10日) and payables books.</summary>
        ElnoZoDatasetMgr Ledger()
        {
            // Books are addressed by index in the order they exist: 0 is the cash book from
            // NewLedger, and 1 to 3 are the three added here.
            ElnoZoDatasetMgr data = Helper.NewLedger();
            data.tab.add(out e, out l, 2, "普通預金", 5000m, "", 0, 0, 0);
            data.tab.add(out e, out l, 3, "B商事", 0m, "", 21, 1, 10);
            data.tab.add(out e, out l, 4, "A商店", 0m, "", 21, 1, 10);
            // Helper.Add takes the book index, a yyyymmdd date, the title, two amounts and the
            // memo; 通信費 puts its 500 on the second amount, the income titles on the first.
            Helper.Add(data, 0, 20240420, "通信費", 0m, 500m, "電話代");
            Helper.Add(data, 0, 20240510, "売上", 3000m, 0m, "りんご");
            Helper.Add(data, 1, 20240515, "雑収入", 200m, 0m, "利息");
            Helper.Add(data, 2, 20240418, "売上", 3000m, 0m, "納品");
            Helper.Add(data, 3, 20240425, "仕入", 800m, 0m, "仕入");
            return data;
        }

        [Fact]
        public void BookReport_EachPaper()
        {
            using (PrintForm form = new PrintForm(0, Ledger(), null, ""))
            {
                ComboBox paper = Helper.Find<ComboBox>(form, "cmBox_Paper");
                Assert.Equal(4, paper.Items.Count);
                // Every paper size must still fit the cash book on one page and leave the same
                // closing balance, which the PDF test also looks for as 12,500.
                for (int i = 0; i < paper.Items.Count; i++)
                {
                    paper.SelectedIndex = i;
                    Assert.Equal(1, PreviewPages(form));
                    Assert.Equal(12500m, (decimal)Data("balance"));
                }
            }
        }

        [Fact]
        public void BookReport_NothingToPrint()
        {
            using (PrintForm form = new PrintForm(0, Ledger(), null, ""))
            {
                Helper.Find<ComboBox>(form, "cmBox_TabKind").SelectedIndex = 1;   // 預金出納帳
                Helper.Find<ComboBox>(form, "cmBox_StartMonth").SelectedIndex = 2;
                Helper.Find<ComboBox>(form, "cmBox_EndMonth").SelectedIndex = 2;  // June: no entries
                // Called directly instead of through PreviewPages, because makePrintData is
                // expected to return false and there is nothing to preview.
                PrintData.GetMethod("init").Invoke(null, null);
                Assert.False((bool)Helper.Call(form, "makePrintData"));
                // The bank book opens at 5000 and its only entry is the 200 雑収入 on 5/15, so by
                // June the carried balance is 5000 + 200 = 5200.
                Assert.Equal(5200m, (decimal)Data("balance"));
            }
        }

        [Fact]
        public void AccountTitleReport()
        {
            using (PrintForm form = new PrintForm(1, Ledger(), null, ""))
            {
                ComboBox titles = Helper.Find<ComboBox>(form, "cmBox_AccountTitle");
                // Picked by text, not by a fixed index, so the test does not depend on the order
                // of the titles.
                titles.SelectedIndex = titles.Items.IndexOf("売上");
                Assert.Equal(1, PreviewPages(form));
                // 売上 occurs in two books: 3000 in the cash book on 5/10 and 3000 in the
                // receivables book on 4/18.
                Assert.Equal(2, ((List<TransactionData>)Data("data")).Count);
            }
        }

        [Fact]
        public void YearSummaryReport()
        {
            using (PrintForm form = new PrintForm(2, Ledger(), null, ""))
            {
                Assert.Equal(2, PreviewPages(form));
                // 貸方: 売上 and 雑収入; 借方: 仕入 (the payables book's own side) and 通信費.
                Assert.Equal(2, ((IList)Data("dataYearAccountTitleCreditor")).Count);
                IList debtorRows = (IList)Data("dataYearAccountTitleDebtor");
                Assert.Equal(2, debtorRows.Count);
                // totalMonth is read by reflection because the row type is non-public; index 0 is
                // April, where the 800 仕入 of 4/25 falls.
                decimal[] months = (decimal[])debtorRows[0].GetType().GetField("totalMonth").GetValue(debtorRows[0]);
                Assert.Equal(800m, months[0]);
            }
        }

        [Fact]
        public void ReceivablesAndPayablesReport()
        {
            using (PrintForm form = new PrintForm(3, Ledger(), null, ""))
            {
                Assert.Equal(1, PreviewPages(form));
                IList rows = (IList)Data("dataDebtCredit");
                // One row for each of the two books, B商事 and A商店.
                Assert.Equal(2, rows.Count);
                // The totals are kept as formatted strings, hence the comparison with "3,000".
                string[] totals = (string[])rows[0].GetType().GetField("totalMonth").GetValue(rows[0]);
                string[] payDates = (string[])rows[0].GetType().GetField("payDate").GetValue(rows[0]);
                // Cut off on 4/20, paid a month later on 5/10.
                Assert.Equal("3,000", totals[1]);
                Assert.Equal("2024/05/10", payDates[1]);
            }
        }

        [Fact]
        public void SearchReport_PagesAndEvenPages()
        {
            ElnoZoDatasetMgr data = Helper.NewLedger();
            data.tab.add(out e, out l, 2, "普通預金", 0m, "", 0, 0, 0);
            data.tab.add(out e, out l, 2, "当座預金", 0m, "", 0, 0, 0);
            // Eight days times three books gives 24 matching rows, more than one A4 page holds.
            for (int day = 1; day <= 8; day++)
            {
                for (uint tab = 0; tab < 3; tab++)
                {
                    Helper.Add(data, tab, 20240400 + day, "売上", 100m, 0m, "りんご");
                }
            }
            List<TransactionData> found;
            // The found rows go to PrintForm as the content of report 4, with a label string for
            // the search scope.
            data.getSearchData(out e, out l, out found, true, 0, true, 0, true, "りんご", false, "", false, 0, 0, false, 0, 0);
            using (PrintForm form = new PrintForm(4, data, found, "全ての帳簿"))
            {
                Assert.Equal(2, PreviewPages(form));    // 21 rows a page on A4
                Helper.Find<ComboBox>(form, "cmBox_Paper").SelectedIndex = 1;
                Assert.Equal(2, PreviewPages(form));
                Helper.Find<RadioButton>(form, "radioBtn_PageEven").Checked = true;
                // With only even pages chosen, one page comes out, yet the test expects printPos
                // to end at 24, the full count of found rows.
                Assert.Equal(1, PreviewPages(form));
                Assert.Equal(24, (int)Data("printPos"));
            }
        }

        [Fact]
        public void BookReport_PrintsToThePdfPrinter()
        {
            string folder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // Taken one second early, so a file stamped within the same second as the click still
            // counts.
            DateTime start = DateTime.Now.AddSeconds(-1);
            using (PrintForm form = new PrintForm(0, Ledger(), null, ""))
            {
                Helper.Call(form, "Btn_print_Click", null, EventArgs.Empty);
            }
            string pdf = null;
            // Polls every 200 ms for up to 100 tries, about 20 seconds, for a non-empty PDF
            // written since start, and stops once one is found.
            for (int i = 0; i < 100 && pdf == null; i++)
            {
                Thread.Sleep(200);
                if (!Directory.Exists(folder)) continue;
                foreach (string f in Directory.GetFiles(folder, "*.pdf"))
                {
                    if (File.GetLastWriteTime(f) >= start && new FileInfo(f).Length > 0) pdf = f;
                }
            }
            Assert.NotNull(pdf);
            // A non-zero length does not mean the file is finished, so there is one more pause
            // before it is read.
            Thread.Sleep(500);
            // pdftotext with "-" as the output writes the text to standard output; the path is
            // quoted in case it holds spaces.
            Process text = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            // Reading to the end before WaitForExit keeps the child process from blocking on a
            // full output pipe.
            string output = text.StandardOutput.ReadToEnd();
            text.WaitForExit();
            // Both the 通信費 memo and the closing balance with its thousands separator must appear
            // in the printed text.
            Assert.Contains("電話代", output);
            Assert.Contains("12,500", output);
        }
    }
}
