/*
 * Saves a ledger built from the template and opens it again through the main window, with the
 * password typed from TestMainForm's answer list. It also checks the limit on password attempts
 * and how many backups repeated saves keep. Each test uses its own temporary folder, which also
 * serves as the option folder.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;

namespace ElnoZo.Tests
{
    /// <summary>
    /// 新規作成, 開く and 上書き保存 of a ledger file.
    /// </summary>
    public class LedgerFileTests
    {
        string e, l;

        [Fact]
        public void TemplateLedger_SavedAndOpenedAgain()
        {
            string path = Path.Combine(Helper.TempDir(), "2024山田商店.gsv3");
            ElnoZoDatasetMgr data = Helper.NewLedger("pw");
            data.tab.add(out e, out l, 2, "普通預金", 5000m, "", 0, 0, 0);
            Helper.Add(data, 1, 20240501, "売上", 1200m, 0m, "りんご");
            // Saved with password "pw", so openFile asks once and takes the first answer.
            data.saveFile(out e, out l, path);

            using (TestMainForm main = new TestMainForm())
            {
                main.answers = new[] { "pw" };
                main.openFile(path);
                Assert.Equal(path, main.filePath);
                CompanyData company;
                main.dataset.companyData.get(out e, out l, out company);
                Assert.Equal("山田商店", company.name);
                Assert.Equal(4, company.month);
                TabData cash;
                main.dataset.tab.getByOrder(out e, out l, out cash, 0);
                Assert.Equal("現金出納帳", cash.name);
                Assert.Equal(10000m, cash.initialBalance);
                // The template's cash book plus the added bank book.
                Assert.Equal(2u, main.dataset.tab.count);
                Assert.Equal(3u, main.dataset.taxingDistrict.count);
                // A ledger that was just opened has no unsaved changes.
                Assert.False(main.dataset.isChanged);
                TransactionData entry;
                main.dataset.transactionData.getByOrder(out e, out l, out entry, 0);
                Assert.Equal("りんご", entry.memo);
                // The template holds one transfer title for each book kind.
                for (int kind = 0; kind <= 4; kind++)
                {
                    AccountTitleData transfer;
                    Assert.Equal(0, main.dataset.accountTitle.getByTabKind(out e, out l, out transfer, kind));
                }
            }
        }

        [Fact]
        public void Password_AskedAtMostThreeTimes()
        {
            using (TestMainForm main = new TestMainForm())
            {
                main.answers = new[] { "a", "b", "c", "pw" };
                // Three wrong answers use up every attempt; the fourth answer, the right one, is
                // never reached.
                Assert.False(main.passwordCheck("pw"));
                Assert.Equal(TabCST.PASSWORD_TRY_NUM, main.asked);

                main.answers = new[] { "a", "pw" };
                main.asked = 0;
                // A wrong answer followed by the right one is accepted.
                Assert.True(main.passwordCheck("pw"));

                main.answers = new string[] { null };
                main.asked = 0;
                // A null answer counts as cancel and stops the asking.
                Assert.False(main.passwordCheck("pw"));
                // With an empty stored password no answer is read; the list's only answer is
                // already used, so asking again would fail.
                Assert.True(main.passwordCheck(""));
            }
        }

        [Fact]
        public void Save_KeepsTheNewestBackups()
        {
            string dir = Helper.TempDir();
            string path = Path.Combine(dir, "ledger.gsv3");
            using (MainForm main = new MainForm())
            {
                main.dataset = Helper.NewLedger();
                main.filePath = path;
                main.saveFile();
                string backup = dir + "/MelvoVex/Genkinsuitouchou3/backup";
                // The first save makes no backup.
                Assert.False(Directory.Exists(backup));
                for (int i = 0; i < TabCST.MAX_BACKUP_FILE_NUM + 2; i++)
                {
                    // A short pause between saves, so each save happens at a distinct time.
                    Thread.Sleep(2);
                    main.saveFile();
                }
                // MAX + 2 further saves each make a backup, but only the newest MAX are kept and
                // the ledger itself stays.
                Assert.Equal(TabCST.MAX_BACKUP_FILE_NUM, Directory.GetFiles(backup, "ledger_*.gsv3").Length);
                Assert.True(File.Exists(path));
            }
        }
    }
}
