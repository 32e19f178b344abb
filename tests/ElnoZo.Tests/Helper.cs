using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElnoZo.Tests
{
    /// <summary>
    /// Shared set-up: a ledger made from the shipped template, and access to the forms' own
    /// controls and handlers.
    /// </summary>
    static class Helper
    {
        /// <summary>A new ledger as 新規作成 makes it: 山田商店, 2024, from April, 10,000 in cash.</summary>
        public static ElnoZoDatasetMgr NewLedger(string password = "")
        {
            string e, l;
            ElnoZoDatasetMgr data = new ElnoZoDatasetMgr();
            string dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            data.createNewData(out e, out l, "山田商店", 2024, 4, password, 10000m, dir + TabCST.DEFAULT_FILE_PATH);
            return data;
        }

        /// <summary>A folder of its own, also used as the application-data folder.</summary>
        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "elnozo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            return dir;
        }

        /// <summary>The id of the first title, in the cash book's order, with this name.</summary>
        public static uint TitleId(ElnoZoDatasetMgr data, string name)
        {
            string e, l;
            for (uint i = 0; i < data.accountTitle.count; i++)
            {
                AccountTitleData t;
                data.accountTitle.getByOrder(out e, out l, out t, 0, i);
                if (t.name == name) return t.id;
            }
            throw new ArgumentException(name);
        }

        /// <summary>Adds an entry as TransactionDataForm does for one that is not a transfer.</summary>
        public static void Add(ElnoZoDatasetMgr data, uint idTab, int date, string title, decimal debtor, decimal creditor, string memo = "")
        {
            string e, l;
            data.transactionData.add(out e, out l, date, memo, "", idTab, TitleId(data, title), 0, debtor, creditor, 20241201, false, 0, 0, 0, 0);
        }

        /// <summary>The main window with this ledger open (as after 開く), showing its cash book.</summary>
        public static TestMainForm OpenMain(ElnoZoDatasetMgr data)
        {
            TempDir();      // default options
            TestMainForm main = new TestMainForm();
            main.dataset = data;
            main.filePath = "ledger.gsv3";
            main.DISP();
            return main;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static string Cell(DataGridView dgv, string column, int row)
        {
            return (string)dgv[column, row].Value;
        }
    }

    /// <summary>
    /// The main window with the password dialog answered from a list (null = キャンセル).
    /// </summary>
    class TestMainForm : MainForm
    {
        public string[] answers = new string[0];
        public int asked;

        static TestMainForm()
        {
            Helper.TempDir();       // no option file of the machine's own
        }

        protected override string inputPassword(string message)
        {
            return answers[asked++];
        }
    }
}
