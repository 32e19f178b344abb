/*
 * Tests the dialogs that edit account titles and tax categories, and checks that their changes
 * reach a TransactionDataForm built afterwards from the same ElnoZoDatasetMgr. Forms with grids
 * are shown first so their rows exist. Button handlers are invoked by name through Helper.Call,
 * with the grid's current cell set as a user would set it. ItemsExtension copies combo box items
 * into an array so that xUnit can compare them.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace ElnoZo.Tests
{
    /// <summary>
    /// Account titles (AccountTitleCfgForm) and tax categories (TaxingDistrictForm with
    /// TaxingDistrictEditForm).
    /// </summary>
    public class TitleTaxTests
    {
        string e, l;

        static TransactionDataForm CashEntryForm(ElnoZoDatasetMgr d)
        {
            // An entry form for book 0 with the remaining indexes at zero, built anew each time so
            // it reads the current title data.
            return new TransactionDataForm(d.transactionData, d.tab, d.accountTitle, d.taxingDistrict, d.companyData, 0, 0, 0, 0);
        }

        [Fact]
        public void TitleMemoList_OfferedInTheEntryForm()
        {
            ElnoZoDatasetMgr data = Helper.NewLedger();
            uint id = Helper.TitleId(data, "売上");
            AccountTitleData title;
            data.accountTitle.getById(out e, out l, out title, id);
            using (AccountTitleAbstractForm memo = new AccountTitleAbstractForm(title, title.name))
            {
                DataGridView grid = Helper.Find<DataGridView>(memo, "DGV");
                // Rows are filled in by column name; the two values become the title's memo list,
                // in this order.
                grid["摘要", 0].Value = "りんご";
                grid["摘要", 1].Value = "みかん";
                // As AccountTitleCfgForm's 摘要編集 does on OK.
                data.accountTitle.setMemoList(out e, out l, id, memo.AccountTitleMemoList);
            }
            using (TransactionDataForm form = CashEntryForm(data))
            {
                ComboBox memos = Helper.Find<ComboBox>(form, "cmBox_memo");
                // The memo combo offers exactly the two memos, in the order they were entered.
                Assert.Equal(new object[] { "りんご", "みかん" }, memos.Items.Cast());
            }
        }

        [Fact]
        public void TitleUse_SwitchedOffLeavesTheEntryForm()
        {
            ElnoZoDatasetMgr data = Helper.NewLedger();
            using (AccountTitleCfgForm form = new AccountTitleCfgForm(data.accountTitle, data.transactionData))
            {
                // Show creates the form's handles, which the grid needs before its rows and
                // current cell can be used.
                form.Show();
                DataGridView grid = Helper.Find<DataGridView>(form, "DGV");
                grid.CurrentCell = grid["No", 1];       // 仕入
                Helper.Call(form, "Btn_use_Click", null, EventArgs.Empty);
                Assert.Equal("False", grid["使用/不使用", 1].Value);
                Assert.Equal("○", grid["貸方", 1].Value);
            }
            using (TransactionDataForm form = CashEntryForm(data))
            {
                // The change was made on data.accountTitle, so a new entry form no longer offers
                // 仕入 as a title.
                Assert.DoesNotContain("仕入", Helper.Find<ComboBox>(form, "cmBox_AccountTitle").Items.Cast());
            }
        }

        [Fact]
        public void TitleButtons_DoNothingOnAnEmptyList()
        {
            // Empty managers give a grid with no rows and no current row.
            using (AccountTitleCfgForm form = new AccountTitleCfgForm(new AccountTitleMgr(), new TransactionDataMgr()))
            {
                form.Show();
                // The test passes only if none of the five handlers throws when nothing is
                // selected.
                foreach (string button in new[] { "Btn_edit_Click", "Btn_abstractEdit_Click", "Btn_up_Click", "Btn_down_Click", "Btn_use_Click" })
                {
                    Helper.Call(form, button, null, EventArgs.Empty);
                }
            }
        }

        [Fact]
        public void TaxDialog_RefusesNoNameAndARateThatIsNoNumber()
        {
            // The default record with mode 0 opens an empty dialog; inputCheck returns "" when the
            // input is accepted and a message otherwise.
            using (TaxingDistrictEditForm add = new TaxingDistrictEditForm(default(TaxingDistrictData), 0))
            {
                Assert.NotEqual("", add.inputCheck());
                Helper.Find<TextBox>(add, "texBox_Name").Text = "課税";
                // A rate written in kanji numerals does not parse as a number, so it is refused
                // just like the missing name.
                Helper.Find<TextBox>(add, "texBox_Tax").Text = "十";
                Assert.NotEqual("", add.inputCheck());
                Helper.Find<TextBox>(add, "texBox_Tax").Text = "10";
                Helper.Find<ComboBox>(add, "cmBox_Rounding").SelectedIndex = 2;
                Assert.Equal("", add.inputCheck());
                Assert.Equal(10m, add.TaxingDistrictTax);
                // The accepted input comes back as 10m and the combo's selected index, 2.
                Assert.Equal(2, add.TaxingDistrictRounding);
            }
            TaxingDistrictData data = new TaxingDistrictData { name = "軽減", keyword = "k", rate = 8m, roundingOff = 1 };
            // Mode 1 fills the fields from the given record, so its values come back unchanged
            // through the properties.
            using (TaxingDistrictEditForm change = new TaxingDistrictEditForm(data, 1))
            {
                Assert.Equal("軽減", change.TaxingDistrictName);
                Assert.Equal(8m, change.TaxingDistrictTax);
                Assert.Equal(1, change.TaxingDistrictRounding);
            }
        }

        [Fact]
        public void TaxingDistrictForm_MovesACategoryDown()
        {
            ElnoZoDatasetMgr data = Helper.NewLedger();
            using (TaxingDistrictForm form = new TaxingDistrictForm(data.taxingDistrict, data.transactionData))
            {
                form.Show();
                DataGridView grid = Helper.Find<DataGridView>(form, "DGV");
                // Row 0 starts as 対象外; moving it down swaps it with 課税, and the selection follows
                // it to row 1.
                grid.CurrentCell = grid["NO", 0];
                Helper.Call(form, "Btn_down_Click", null, EventArgs.Empty);
                Assert.Equal("課税", grid["名称", 0].Value);
                Assert.Equal("対象外", grid["名称", 1].Value);
                Assert.Equal(1, grid.CurrentRow.Index);
            }
        }
    }

    static class ItemsExtension
    {
        /// <summary>
        /// Copies any IList, such as a ComboBox item collection, into a plain array so xUnit
        /// compares element by element and DoesNotContain can search it.
        /// </summary>
        public static object[] Cast(this System.Collections.IList items)
        {
            object[] all = new object[items.Count];
            items.CopyTo(all, 0);
            return all;
        }
    }
}
