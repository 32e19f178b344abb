/*
 * Allows only one running instance by holding a named mutex created with initial ownership. If the
 * mutex already existed, it shows a message and exits. Otherwise the mutex stays held inside the
 * using block until the main form closes.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace ElnoZo
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイント（多重起動は不可）
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool createdNew;
            using (Mutex mutex = new Mutex(true, TabCST.MUTEX_STR, out createdNew))
            {
                if (!createdNew)
                {
                    MessageBox.Show("既に起動しています");
                    return;
                }
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());
            }
        }
    }
}
