/*
 * Calls the managers directly, without forms, to check adding, changing, reordering and deleting
 * books, account titles, tax categories and entries. It also checks transfers, search filters and
 * the CompLib string helpers. Across these calls, 0 means success and 3 is returned for an id or
 * order position that does not exist.
 */
using System.Collections.Generic;
using CompLib;
using Xunit;

namespace ElnoZo.Tests
{
    /// <summary>
    /// The managers' rules and the shared CompLib pieces they rest on.
    /// </summary>
    public class DataTests
    {
        string e, l;

        [Fact]
        public void TabMgr_AddChangeOrderDelete()
        {
            TabMgr tabs = new TabMgr();
            tabs.add(out e, out l, 0, "現金出納帳", 100m, "", 0, 0, 0);
            tabs.add(out e, out l, 2, "普通預金", 5000m, "", 0, 0, 0);
            // Change takes the id and replaces the name, balance and memo, but not the kind.
            Assert.Equal(0, tabs.change(out e, out l, 1, "当座預金", 7000m, "m", 0, 0, 0));
            // Swaps positions 0 and 1, so the changed book comes first.
            Assert.Equal(0, tabs.changeOrder(out e, out l, 0, 1));
            TabData first;
            tabs.getByOrder(out e, out l, out first, 0);
            Assert.Equal("当座預金", first.name);
            Assert.Equal(2, first.kind);
            Assert.Equal(0, tabs.delete(out e, out l, 1));
            // A second delete of the same id returns 3, and so does a change of it.
            Assert.Equal(3, tabs.delete(out e, out l, 1));
            Assert.Equal(3, tabs.change(out e, out l, 1, "x", 0m, "", 0, 0, 0));
            // A deleted book's id is not handed out again.
            tabs.add(out e, out l, 3, "A商店", 0m, "", 0, 0, 0);
            TabData added;
            tabs.getByOrder(out e, out l, out added, 1);
            // Ids 0 and 1 are used and 1 is deleted, so the new book gets 2; it sits at order 1,
            // after 現金出納帳.
            Assert.Equal(2u, added.id);
        }

        [Fact]
        public void AccountTitleMgr_DeleteRenumbersEachBooksOrder()
        {
            AccountTitleMgr titles = new AccountTitleMgr();
            foreach (string name in new[] { "A", "B", "C" })
            {
                titles.add(out e, out l, name, name, true, true, true, true, true, 0);
            }
            // Reorders only the list for book kind 2; kind 0 keeps A, B, C.
            titles.changeOrder(out e, out l, 0, 2, 2);     // bank book: C, B, A
            // Deleting id 1 (B) removes it from every kind's list: kind 0 becomes A, C and kind 2
            // becomes C, A.
            Assert.Equal(0, titles.delete(out e, out l, 1));
            AccountTitleData t;
            titles.getByOrder(out e, out l, out t, 0, 1);
            Assert.Equal("C", t.name);
            titles.getByOrder(out e, out l, out t, 2, 0);
            Assert.Equal("C", t.name);
            titles.getByOrder(out e, out l, out t, 2, 1);
            Assert.Equal("A", t.name);
            // Kind 0 has only two titles left, so position 2 returns 3.
            Assert.Equal(3, titles.getByOrder(out e, out l, out t, 0, 2));
            Assert.Equal(3, titles.delete(out e, out l, 1));
            // Payables hold the sides the other way round.
            titles.getById(out e, out l, out t, 0);
            Assert.Equal(1, t.CfgPayable.dispBPArea);
        }

        [Fact]
        public void TaxingDistrictMgr_AddChangeOrderDelete()
        {
            TaxingDistrictMgr taxes = new TaxingDistrictMgr();
            taxes.add(out e, out l, "対象外", "t", 0m, 0);
            taxes.add(out e, out l, "課税", "k", 10m, 2);
            // Id 1 is 課税; its rate goes from 10 to 8.
            Assert.Equal(0, taxes.change(out e, out l, 1, "課税", "k", 8m, 2));
            Assert.Equal(0, taxes.changeOrder(out e, out l, 0, 1));
            TaxingDistrictData t;
            taxes.getByOrder(out e, out l, out t, 0);
            Assert.Equal(8m, t.rate);
            // Delete takes an id, not a position: after id 0 is gone, deleting 0 again returns 3
            // even though one category is left.
            Assert.Equal(0, taxes.delete(out e, out l, 0));
            Assert.Equal(1u, taxes.count);
            Assert.Equal(3, taxes.delete(out e, out l, 0));
            // With one category left, position 1 is out of range.
            Assert.Equal(3, taxes.getByOrder(out e, out l, out t, 1));
        }

        [Fact]
        public void TransactionDataMgr_KeepsDateOrder()
        {
            TransactionDataMgr mgr = new TransactionDataMgr();
            mgr.add(out e, out l, 20240510, "b", "", 0, 0, 0, 100m, 0m, 0, false, 0, 0, 0, 0);
            mgr.add(out e, out l, 20240420, "a", "", 0, 0, 0, 0m, 50m, 0, false, 0, 0, 0, 0);
            // Dates are yyyymmdd integers; entries are kept in date order, and entries on the same
            // date keep the order they were added, so b comes before c.
            mgr.add(out e, out l, 20240510, "c", "", 0, 0, 0, 0m, 30m, 0, false, 0, 0, 0, 0);
            Assert.Equal("a b c", Memos(mgr));
            // Moving an entry's date re-sorts it, after the entries of its new date.
            Assert.Equal(0, mgr.change(out e, out l, 1, 20240601, "a", "", 0, 0, 0, 0m, 50m, 0, false, 0, 0, 0, 0));
            Assert.Equal("b c a", Memos(mgr));
            // The same change with book id 9 instead of 0 is refused with 3.
            Assert.Equal(3, mgr.change(out e, out l, 1, 20240601, "a", "", 9, 0, 0, 0m, 50m, 0, false, 0, 0, 0, 0));
            // No entry has id 7.
            Assert.Equal(3, mgr.delete(out e, out l, 7));
        }

        [Fact]
        public void TransactionDataMgr_TransferCounterpartSides()
        {
            TransactionDataMgr mgr = new TransactionDataMgr();
            TransactionData t;
            // Cash (book 0) to bank (book 1): the bank book gets the amount on its other side.
            mgr.add(out e, out l, 20240501, "預入", "", 0, 10, 0, 0m, 3000m, 0, true, 11, 1, 0, 2);
            // Both sides of a transfer share id 0 and are told apart by book id.
            Assert.Equal(0, mgr.getById(out e, out l, out t, 0, 1));
            Assert.Equal(3000m, t.debtor);
            Assert.Equal(0m, t.creditor);
            // The counterpart side takes the title passed for it, and it points back to book 0 as
            // its companion.
            Assert.Equal(11u, t.idAccountTitle);
            Assert.Equal(0u, t.idCompanionTab);
            // Payables (book 2) paid from cash: both books show it on the creditor side.
            mgr.add(out e, out l, 20240502, "支払", "", 2, 10, 0, 0m, 800m, 0, true, 12, 0, 4, 0);
            mgr.getById(out e, out l, out t, 1, 0);
            Assert.Equal(800m, t.creditor);
            // Deleting one side takes the counterpart too.
            Assert.Equal(0, mgr.delete(out e, out l, 0));
            // Two sides are gone, and the payables transfer's two sides remain.
            Assert.Equal(2u, mgr.count);
        }

        [Fact]
        public void GetSearchData_Filters()
        {
            ElnoZoDatasetMgr data = Helper.NewLedger();
            data.tab.add(out e, out l, 2, "普通預金", 0m, "", 0, 0, 0);
            Helper.Add(data, 0, 20240410, "売上", 1000m, 0m, "りんご");
            Helper.Add(data, 1, 20240520, "雑収入", 200m, 0m, "りんご箱");
            Helper.Add(data, 0, 20240610, "通信費", 0m, 300m, "電話");
            List<TransactionData> found;
            // Both memos containing りんご match across both books; "りんご箱" matches as a substring.
            data.getSearchData(out e, out l, out found, true, 0, true, 0, true, "りんご", false, "", false, 0, 0, false, 0, 0);
            Assert.Equal(2, found.Count);
            // With the first flag false, only book 0 is searched, so only the 4/10 sale is left.
            data.getSearchData(out e, out l, out found, false, 0, true, 0, true, "りんご", false, "", false, 0, 0, false, 0, 0);
            Assert.Single(found);
            // The title filter plus a date range ending on 20240610 still returns the 6/10 entry,
            // so the upper bound includes that day.
            data.getSearchData(out e, out l, out found, true, 0, false, Helper.TitleId(data, "通信費"), false, "", false, "", true, 20240601, 20240610, false, 0, 0);
            Assert.Equal("電話", found[0].memo);
            // The range 4/11 to 5/19 falls strictly between the entries' dates, so none match.
            data.getSearchData(out e, out l, out found, true, 0, true, 0, false, "", false, "", true, 20240411, 20240519, false, 0, 0);
            Assert.Empty(found);
        }

        [Fact]
        public void CompLib_Rules()
        {
            // Applying the XOR twice gives the text back, and one application changes it.
            Assert.Equal("山田商店", StrConv.encryptionXor(StrConv.encryptionXor("山田商店")));
            Assert.NotEqual("abc", StrConv.encryptionXor("abc"));
            // Commas are added every three digits and a leading minus is kept; text that already
            // has commas, or is not a number, comes back unchanged.
            Assert.Equal("1,234,567", StrConv.toCommaMoney("1234567"));
            Assert.Equal("-1,200", StrConv.toCommaMoney("-1200"));
            Assert.Equal("1,234", StrConv.toCommaMoney("1,234"));
            Assert.Equal("abc", StrConv.toCommaMoney("abc"));
            Assert.True(StrCheck.isMoney("1,234,567"));
            Assert.True(StrCheck.isMoney("-1200"));
            // Rejected: empty text, a lone minus, letters, full-width digits and wrongly grouped
            // commas.
            foreach (string bad in new[] { "", "-", "12a", "１２", "1,23" })
            {
                Assert.False(StrCheck.isMoney(bad), bad);
            }
            // Checked against the calendar: 2024 has 29 February and 2023 does not; seven digits
            // and full-width digits fail.
            Assert.True(StrCheck.isDate("20240229"));
            Assert.False(StrCheck.isDate("20230229"));
            Assert.False(StrCheck.isDate("2024022"));
            Assert.False(StrCheck.isDate("２０２４０１０１"));
        }

        /// <summary>
        /// Joins the memos in the manager's order with spaces, so a sort order can be checked as
        /// one string.
        /// </summary>
        static string Memos(TransactionDataMgr mgr)
        {
            string e, l;
            List<string> memos = new List<string>();
            for (uint i = 0; i < mgr.count; i++)
            {
                TransactionData t;
                mgr.getByOrder(out e, out l, out t, i);
                memos.Add(t.memo);
            }
            return string.Join(" ", memos);
        }
    }
}
