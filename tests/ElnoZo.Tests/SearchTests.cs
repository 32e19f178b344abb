/*
 * Sets up a SearchForm as a user would, ticking its check boxes and typing a memo, then passes it
 * to the main window's search, which fills the main grid that the assertions read. The same form
 * is reused, so each later search keeps the earlier conditions and narrows them further.
 */
using System.Windows.Forms;
using Xunit;

namespace ElnoZo.Tests
{
    /// <summary>
    /// 検索: SearchForm's conditions, getSearchData, and the result in the main window.
    /// </summary>
    public class SearchTests
    {
        string e, l;

        [Fact]
        public void Search_ShowsWhatTheConditionsFind()
        {
            ElnoZoDatasetMgr data = Helper.NewLedger();
            data.tab.add(out e, out l, 2, "普通預金", 0m, "", 0, 0, 0);
            Helper.Add(data, 0, 20240410, "売上", 1000m, 0m, "りんご");
            Helper.Add(data, 1, 20240520, "雑収入", 200m, 0m, "りんご箱");
            Helper.Add(data, 0, 20240610, "通信費", 0m, 300m, "電話");
            using (TestMainForm main = Helper.OpenMain(data))
            using (SearchForm form = new SearchForm())
            {
                // The titles offered and the April-to-March range bound what the form can pick.
                form.init(new[] { "売上", "仕入" }, "伝票番号", new System.DateTime(2024, 4, 1), new System.DateTime(2025, 3, 31));
                Helper.Find<CheckBox>(form, "chkBox_AllTab").Checked = true;
                Helper.Find<CheckBox>(form, "chkBox_AllAccountTitle").Checked = true;
                Helper.Find<CheckBox>(form, "chkBox_SearchMemo").Checked = true;
                Helper.Find<TextBox>(form, "texBox_Memo").Text = "りんご";
                // The memo matches by substring: the りんご and りんご箱 entries are found, the 電話 entry
                // is not.
                main.search(form);

                DataGridView grid = Helper.Find<DataGridView>(main, "DGV");
                Assert.Equal(2, grid.RowCount);
                // Row 1 holds the entry from the bank book, shown with its book name and book
                // kind.
                Assert.Equal("普通預金", Helper.Cell(grid, TabCST.RN_TAB_NAME, 1));
                Assert.Equal("預金出納帳", Helper.Cell(grid, TabCST.RN_TAB_KIND, 1));
                Assert.True(grid.Columns[TabCST.RN_DATE_INPUT].Visible);

                // One title (index 0 = 売上) and a date range narrow it; nothing found is an empty list.
                Helper.Find<CheckBox>(form, "chkBox_AllAccountTitle").Checked = false;
                main.search(form);
                Assert.Equal(1, grid.RowCount);
                Helper.Find<CheckBox>(form, "chkBox_SearchDate").Checked = true;
                Helper.Find<DateTimePicker>(form, "dtPicker_Date1").Value = new System.DateTime(2024, 5, 1);
                main.search(form);
                // The only 売上 match is dated 4/10, before the new start date of 5/1, so the grid
                // ends up empty.
                Assert.Equal(0, grid.RowCount);
            }
        }
    }
}
