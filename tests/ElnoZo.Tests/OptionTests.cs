/*
 * Checks that the main window's options are written to the option file on close and read back by a
 * new window. It also checks how the balance column is filled. The option file lives in the
 * temporary folder that TestMainForm and Helper.TempDir set, so the machine's own options are not
 * read.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ElnoZo.Tests
{
    /// <summary>
    /// The option file (a ledger to open at start, column widths, the balance column) and the
    /// balance display rule.
    /// </summary>
    public class OptionTests
    {
        string e, l;

        [Fact]
        public void Options_SurviveARestart()
        {
            string path = Path.Combine(Helper.TempDir(), "ledger.gsv3");
            Helper.NewLedger().saveFile(out e, out l, path);
            using (MainForm main = new MainForm())
            {
                main.Show();
                main.openFile(path);
                // The handler reads the menu item's Checked state and stores it.
                Helper.Call(main, "menu_AutoOpen_Click", null, null);       // not yet checked: off
                Assert.False(main.optionDataMgr.autoOpenFile);
                ToolStripMenuItem autoOpen = (ToolStripMenuItem)Helper.Field(main, "menu_AutoOpen");
                autoOpen.Checked = true;
                Helper.Call(main, "menu_AutoOpen_Click", null, null);
                ((ToolStripMenuItem)Helper.Field(main, "menu_BalanceAllLine")).Checked = true;
                Helper.Call(main, "menu_BalanceAllLine_Click", null, null);
                Helper.Find<DataGridView>(main, "DGV").Columns[TabCST.RN_MEMO].Width = 345;
                // The window is closed so that the option file gets written.
                main.Close();       // 終了: the option file is written
            }
            using (MainForm main = new MainForm())
            {
                // With auto-open on, the new window opens the remembered ledger while it is built.
                Assert.Equal(path, main.filePath);
                Assert.True(((ToolStripMenuItem)Helper.Field(main, "menu_AutoOpen")).Checked);
                Assert.True(((ToolStripMenuItem)Helper.Field(main, "menu_BalanceAllLine")).Checked);
                Assert.Equal(345, Helper.Find<DataGridView>(main, "DGV").Columns[TabCST.RN_MEMO].Width);
                // The balance column keeps its width of 100.
                Assert.Equal(100, Helper.Find<DataGridView>(main, "DGV").Columns[TabCST.RN_BALANCE].Width);
            }
        }

        [Fact]
        public void BalanceColumn_EveryRowOrLastOfEachDate()
        {
            ElnoZoDatasetMgr data = Helper.NewLedger();
            Helper.Add(data, 0, 20240420, "通信費", 0m, 500m);
            Helper.Add(data, 0, 20240420, "売上", 2000m, 0m);
            Helper.Add(data, 0, 20240501, "売上", 1000m, 0m);
            using (MainForm main = Helper.OpenMain(data))
            {
                DataGridView grid = Helper.Find<DataGridView>(main, "DGV");
                // By default only the last row of each date shows a balance, and earlier rows of
                // that date show ┃: row 1 (-500) is blank, row 2 gives 10,000 - 500 + 2,000 =
                // 11,500, and row 3 gives 12,500.
                Assert.Equal("┃", Helper.Cell(grid, TabCST.RN_BALANCE, 1));
                Assert.Equal("11,500", Helper.Cell(grid, TabCST.RN_BALANCE, 2));
                Assert.Equal("12,500", Helper.Cell(grid, TabCST.RN_BALANCE, 3));

                // With every row shown, row 1 gets its own balance, 9,500.
                main.optionDataMgr.setDspSettings(out e, out l, true);
                main.DISP();
                Assert.Equal("9,500", Helper.Cell(grid, TabCST.RN_BALANCE, 1));
                Assert.Equal("11,500", Helper.Cell(grid, TabCST.RN_BALANCE, 2));
            }
        }
    }
}
