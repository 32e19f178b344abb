/*
 * Drives the book dialog's validation, the book list's display and reordering, and the
 * opening-balance dialog through each form's own controls and handlers. Each change is written
 * back with the same manager call the owning window makes, and the test then checks the stored
 * data or the redrawn grid.
 */
using System.Windows.Forms;
using Xunit;

namespace ElnoZo.Tests
{
    /// <summary>
    /// Books (TabForm with TabEditForm) and the opening balance (InitialBalanceForm).
    /// </summary>
    public class BookTests
    {
        /// <summary>
        /// Receive the two out strings that every manager call takes; their values are not checked.
        /// </summary>
        string e, l;

        [Fact]
        public void BookDialog_RefusesNoNameAndUsedName()
        {
            TabMgr tabs = new TabMgr();
            tabs.add(out e, out l, 0, "現金出納帳", 0m, "", 0, 0, 0);
            // The books get ids 0 and 1 in order, which is why the bank book is fetched later with
            // id 1.
            tabs.add(out e, out l, 2, "普通預金", 0m, "", 0, 0, 0);
            using (TabEditForm add = new TabEditForm(2, tabs))
            {
                // A new form starts with an empty name, which is refused.
                Assert.NotEqual("", add.inputCheck());
                Helper.Find<TextBox>(add, "texBox_Name").Text = "現金出納帳";
                // A name already used by a book of another kind is still refused.
                Assert.NotEqual("", add.inputCheck());
                Helper.Find<TextBox>(add, "texBox_Name").Text = "当座預金";
                // The initial-balance box passes as the form fills it, so only its name had to be
                // set.
                Assert.Equal("", add.inputCheck());
                Helper.Find<TextBox>(add, "texBox_InitialBalance").Text = "";
                Assert.NotEqual("", add.inputCheck());
            }
            TabData bank;
            tabs.getById(out e, out l, out bank, 1);
            // The change form is built from the stored bank book, so its own name is already
            // filled in.
            using (TabEditForm change = new TabEditForm(bank, 1, 2, tabs))
            {
                // A book keeps its own name when changed.
                Assert.Equal("", change.inputCheck());
                Assert.Equal("普通預金", change.TabName);
            }
        }

        [Fact]
        public void PayablesBook_CutoffAndPaymentAsTabFormShowsThem()
        {
            TabMgr tabs = new TabMgr();
            using (TabEditForm add = new TabEditForm(4, tabs))
            {
                Helper.Find<TextBox>(add, "texBox_Name").Text = "A商店";
                // The balance is typed with a comma and shows up in the grid as 5000.
                Helper.Find<TextBox>(add, "texBox_InitialBalance").Text = "5,000";
                Helper.Find<ComboBox>(add, "cmBox_CutoffDate").SelectedIndex = 21;     // 20日
                Helper.Find<ComboBox>(add, "cmBox_PayMonth").SelectedIndex = 1;        // 翌月
                Helper.Find<ComboBox>(add, "cmBox_PayDay").SelectedIndex = 10;         // 10日
                // As TabForm's 追加 button does.
                tabs.add(out e, out l, 4, add.TabName, add.TabinitialBalance, add.Tabmemo, add.TabCutoffdate, add.TabPayMonth, add.TabPayDay);
            }
            // Only books of kind 4 are listed, so the new book is row 0.
            using (TabForm form = new TabForm(4, tabs, new TransactionDataMgr()))
            {
                DataGridView grid = Helper.Find<DataGridView>(form, "DGV");
                Assert.Equal("A商店", grid["名称", 0].Value);
                Assert.Equal("5000", grid["期首残高", 0].Value);
                Assert.Equal("20日", grid["締め日", 0].Value);
                // Pay month and pay day are joined into one cell.
                Assert.Equal("翌月 10日払い", grid["支払・回収日", 0].Value);
            }
        }

        [Fact]
        public void TabForm_MovesABookUp()
        {
            ElnoZoDatasetMgr data = Helper.NewLedger();
            data.tab.add(out e, out l, 2, "普通預金", 0m, "", 0, 0, 0);
            data.tab.add(out e, out l, 2, "当座預金", 0m, "", 0, 0, 0);
            // The grid lists only kind 2, so the bank books are rows 0 and 1, while the template's
            // cash book stays at overall order 0.
            using (TabForm form = new TabForm(2, data.tab, data.transactionData))
            {
                DataGridView grid = Helper.Find<DataGridView>(form, "DGV");
                form.Show();
                grid.CurrentCell = grid["名称", 1];
                // The handler is called by reflection with null arguments and moves the selected
                // row up one place.
                Helper.Call(form, "Tab_Btn_up_Click", null, null);
                Assert.Equal("当座預金", grid["名称", 0].Value);
                // The selection follows the moved book.
                Assert.Equal(0, grid.CurrentRow.Index);
                TabData second;
                // The overall order is now cash 0, 当座預金 1, 普通預金 2, so order 2 holds the book that
                // was moved down.
                data.tab.getByOrder(out e, out l, out second, 2);
                Assert.Equal("普通預金", second.name);
            }
        }

        [Fact]
        public void OpeningBalance_ChangeMovesEveryBalance()
        {
            ElnoZoDatasetMgr data = Helper.NewLedger();
            Helper.Add(data, 0, 20240420, "通信費", 0m, 500m);
            using (TestMainForm main = Helper.OpenMain(data))
            {
                TabData cash;
                data.tab.getById(out e, out l, out cash, 0);
                using (InitialBalanceForm form = new InitialBalanceForm(cash))
                {
                    Helper.Find<TextBox>(form, "textBox").Text = "20,000";
                    // As the main window's 期首残高変更 does on OK.
                    data.tab.change(out e, out l, cash.id, cash.name, form.InitialBalance, cash.memo, cash.cutoffDate, cash.payMonth, cash.payDate);
                }
                // DISP redraws the main grid from the changed dataset.
                main.DISP();
                DataGridView grid = Helper.Find<DataGridView>(main, "DGV");
                Assert.Equal("20,000", Helper.Cell(grid, TabCST.RN_BALANCE, 0));
                // Row 0 is the opening balance and row 1 is the 500 expense: 20,000 - 500 =
                // 19,500.
                Assert.Equal("19,500", Helper.Cell(grid, TabCST.RN_BALANCE, 1));
            }
        }
    }
}
