/*
 * Enters, changes and transfers entries through TransactionDataForm, opened as the main window
 * would open it. The test then reads the main window's grid and the stored data. EntryForm opens
 * the form, Fill sets the date, title and amounts, and Click runs the shared button handler.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace ElnoZo.Tests
{
    /// <summary>
    /// 入力, 変更 and 削除 of entries from the main window, through TransactionDataForm.
    /// </summary>
    public class EntryTests
    {
        string e, l;

        static TransactionDataForm EntryForm(MainForm main, int mode, int kind, uint idTab, uint id)
        {
            ElnoZoDatasetMgr d = main.dataset;
            TransactionDataForm form = new TransactionDataForm(d.transactionData, d.tab, d.accountTitle, d.taxingDistrict, d.companyData, mode, kind, idTab, id);
            // The owner is the main window whose grid is read after each click.
            form.Owner = main;
            form.Show();    // the counterpart book is used only while its box is visible
            return form;
        }

        static void Fill(TransactionDataForm form, string date, string title, string debtor, string creditor)
        {
            Helper.Find<TextBox>(form, "texBox_monthDay").Text = date;
            ComboBox titles = Helper.Find<ComboBox>(form, "cmBox_AccountTitle");
            titles.SelectedIndex = titles.Items.IndexOf(title);
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
            // handler is called here as a user's choice would call it.
            Helper.Call(form, "cmBox_AccountTitle_SelectionChangeCommitted", titles, EventArgs.Empty);
            Helper.Find<TextBox>(form, "texBox_debtor").Text = debtor;
            Helper.Find<TextBox>(form, "texBox_creditor").Text = creditor;
        }

        static void Click(TransactionDataForm form, string button)
        {
            // Both buttons go through one handler, and the button passed as sender picks the
            // action.
            Helper.Call(form, "Btn_input_Click", Helper.Find<Button>(form, button), EventArgs.Empty);
        }

        [Fact]
        public void Enter_ShowsEntriesInDateOrderWithBalance()
        {
            using (TestMainForm main = Helper.OpenMain(Helper.NewLedger()))
            using (TransactionDataForm form = EntryForm(main, 0, 0, 0, 0))
            {
                // The date is typed as month/day, and the amounts may have commas.
                Fill(form, "5/10", "売上", "3,000", "0");
                Click(form, "btn_input");
                Fill(form, "4/20", "通信費", "0", "500");
                Click(form, "btn_input");

                DataGridView grid = Helper.Find<DataGridView>(main, "DGV");
                // One opening-balance row plus the two entries.
                Assert.Equal(3, grid.RowCount);
                Assert.Equal("4", Helper.Cell(grid, TabCST.RN_MONTH, 1));
                // The 4/20 entry, typed second, sorts first: 10,000 - 500 = 9,500, then + 3,000 =
                // 12,500.
                Assert.Equal("9,500", Helper.Cell(grid, TabCST.RN_BALANCE, 1));
                Assert.Equal("3,000", Helper.Cell(grid, TabCST.RN_DEBTOR, 2));
                Assert.Equal("12,500", Helper.Cell(grid, TabCST.RN_BALANCE, 2));
                TransactionData first;
                main.dataset.transactionData.getByOrder(out e, out l, out first, 0);
                // The typed 4/20 is stored with the ledger's year.
                Assert.Equal(20240420, first.date);
            }
        }

        [Fact]
        public void Change_MovesTheEntryAndItsBalance()
        {
            ElnoZoDatasetMgr data = Helper.NewLedger();
            Helper.Add(data, 0, 20240420, "通信費", 0m, 500m);
            Helper.Add(data, 0, 20240510, "売上", 3000m, 0m);
            using (TestMainForm main = Helper.OpenMain(data))
            using (TransactionDataForm form = EntryForm(main, 1, 0, 0, 1))
            {
                Fill(form, "4/1", "売上", "2000", "0");
                Click(form, "btn_change");

                DataGridView grid = Helper.Find<DataGridView>(main, "DGV");
                Assert.Equal("1", Helper.Cell(grid, TabCST.RN_DAY, 1));
                // Moved to 4/1 and cut to 2,000, the sale now comes before 4/20: 10,000 + 2,000 =
                // 12,000, then - 500 = 11,500.
                Assert.Equal("12,000", Helper.Cell(grid, TabCST.RN_BALANCE, 1));
                Assert.Equal("11,500", Helper.Cell(grid, TabCST.RN_BALANCE, 2));
            }
        }

        [Fact]
        public void Transfer_GoesToBothBooksAndIsDeletedWithIt()
        {
            ElnoZoDatasetMgr data = Helper.NewLedger();
            data.tab.add(out e, out l, 2, "普通預金", 0m, "", 0, 0, 0);
            using (TestMainForm main = Helper.OpenMain(data))
            using (TransactionDataForm form = EntryForm(main, 0, 0, 0, 0))
            {
                Fill(form, "5/1", "預金", "0", "4,000");
                // Choosing the 預金 title fills the counterpart box with the bank book.
                Assert.Equal("普通預金", Helper.Find<ComboBox>(form, "cmBox_compationTab").Text);
                Click(form, "btn_input");

                TransactionData bank;
                Assert.Equal(0, data.transactionData.getById(out e, out l, out bank, 0, 1));
                // The 4,000 taken from cash shows on the bank book's debtor side, under the title
                // 現金.
                Assert.Equal(4000m, bank.debtor);
                Assert.Equal(Helper.TitleId(data, "現金"), bank.idAccountTitle);

                // 削除 as the main window does it: the counterpart shares the ID.
                data.transactionData.delete(out e, out l, 0);
                // Both sides are gone.
                Assert.Equal(0u, data.transactionData.count);
            }
        }
    }
}
