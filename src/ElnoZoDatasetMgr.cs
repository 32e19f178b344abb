/*
 * Owns the five setting and data managers of one book file and drives their lifecycle. init
 * replaces every manager with a new instance, and createNewData, openFile and close all start from
 * init, so old data is dropped before anything is loaded. saveFile writes a leading version
 * number, then the company, tab, account-title, taxing-district and transaction sections. openFile
 * reads them back in that same order and hands the version to each reader. getSearchData filters
 * the transaction manager's records by a set of optional criteria.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ElnoZo
{
    public class ElnoZoDatasetMgr
    {
        //====================================
        //Variables
        private TabMgr tabMgr;                          //勘定科目設定マネージャ
        private AccountTitleMgr accountTitleMgr;        //摘要設定マネージャ
        private TaxingDistrictMgr taxingDistrictMgr;    //課税区分設定マネージャ
        private TransactionDataMgr transactionDataMgr;  //取引データマネージャ
        private CompanyDataMgr companyDataMgr;          //会社データマネージャ
        //------------------------------------
        //According to specifications of C#. To renew know hot to handle sepecial variables.
        //The special ones are this.tabMgr for example.
        public TabMgr tab { get { return tabMgr; } }
        public AccountTitleMgr accountTitle { get { return accountTitleMgr; } }
        public TaxingDistrictMgr taxingDistrict { get { return taxingDistrictMgr; } }
        public TransactionDataMgr transactionData { get { return transactionDataMgr; } }
        public CompanyDataMgr companyData { get { return companyDataMgr; } }
        /// <summary>
        /// Uses the non-short-circuit | so every manager's isChanged is read, and the result is
        /// true if any one of the five reports a change. Because it reads all five managers, it
        /// throws a NullReferenceException if called before init, createNewData or openFile has
        /// created them.
        /// </summary>
        public bool isChanged { get { return (tabMgr.isChanged | accountTitleMgr.isChanged | taxingDistrictMgr.isChanged | transactionDataMgr.isChanged | companyDataMgr.isChanged); } }
        //------------------------------------
        //帳簿の種類
        public class Tab
        {
            /// <summary>
            /// The explicit numbers fix each kind's integer value, 0 to 4, whatever the member
            /// order.
            /// </summary>
            public enum TabKind
            {
                TAB_KIND_CASH = 0,                  //現金出納帳
                TAB_KIND_PETTY_CASH = 1,            //小口現金出納帳
                TAB_KIND_ACCOUNT = 2,               //預金出納帳
                TAB_KIND_ACCOUNTS_RECEVABLE = 3,    //売掛帳
                TAB_KIND_ACCOUNTS_PAYABLE = 4,      //買掛帳
            }
        }
        //課税区分の端数計算方法
        public class TaxingDistrict
        {
            /// <summary>
            /// Likewise fixes the three rounding modes at 0 to 2.
            /// </summary>
            public enum RoundingOff
            {
                ROUNDING_OFF_CUT = 0,           //切捨て
                ROUNDING_OFF_UP = 1,            //切上げ
                ROUNDING_OFF_SHIKAGONYU = 2,    //四捨五入
            }
        }
        //====================================
        //==========================
        //初期化
        //--------------------------
        public int init(out string errMsg, out string logMsg)
        {
            errMsg = "";
            logMsg = "";

            // Assigning new instances discards the previous managers and everything they held;
            // createNewData, openFile and close rely on this to reset state.
            tabMgr = new TabMgr();                  //勘定科目設定マネージャのインスタンス化
            accountTitleMgr = new AccountTitleMgr();    //摘要設定マネージャのインスタンス化
            taxingDistrictMgr = new TaxingDistrictMgr();    //課税区分設定マネージャのインスタンス化
            transactionDataMgr = new TransactionDataMgr();  //取引データマネージャのインスタンス化
            companyDataMgr = new CompanyDataMgr();          //会社データマネージャのインスタンス化

            return (0);
        }
        //==========================
        //==========================
        //新規データの作成
        //--------------------------
        public int createNewData(out string errMsg, out string logMsg, string companyName, int year, int month, string password, decimal initialBalance, string defaultFilePath)
        {
            // Each sub-call below rewrites errMsg and logMsg, so the messages that reach the
            // caller come from the last call made.
            errMsg = "";
            logMsg = "";

            //初期化
            init(out errMsg, out logMsg);

            //====================
            //データの取り込み
            companyDataMgr.change(out errMsg, out logMsg, companyName, year, month, password, false, "伝票番号");             //会社名・集計開始年月の変更（保存データの変更内容を無視して初期化）

            //====================
            tabMgr.add(out errMsg, out logMsg, 0, "現金出納帳", initialBalance, "", 0, 0, 0);            //デフォルトの勘定科目

            // The default file is read from its first byte with no version number in front, unlike
            // openFile. It must therefore start directly with an account-title section followed by
            // a taxing-district section, and 0 is passed as the version to both readers.
            // FileMode.Open throws if the path does not exist.
            using (FileStream r = new FileStream(defaultFilePath, FileMode.Open, FileAccess.Read))
            using (BinaryReader readFile = new BinaryReader(r)) {
                //摘要勘定設定のリスト
                accountTitleMgr.read(out errMsg, out logMsg, readFile, 0u);                                                   //摘要勘定設定のリスト

                //課税区分設定のリスト
                taxingDistrictMgr.read(out errMsg, out logMsg, readFile, 0u);                                                 //課税区分設定のリスト
            }

            return (0);
        }
        //==========================
        //==========================
        //再集計
        //--------------------------
        public int clearTransactionData(out string errMsg, out string logMsg)
        {
            errMsg = "";
            logMsg = "";

            // Only the transaction manager is replaced; company, tab, account-title and
            // taxing-district settings are kept.
            transactionDataMgr = new TransactionDataMgr();  //取引データマネージャのインスタンス化

            return (0);
        }
        //==========================
        //==========================
        //ファイルの書き込み
        //--------------------------
        public int saveFile(out string errMsg, out string logMsg, string filePath)
        {
            errMsg = "";
            logMsg = "";

            // FileMode.Create overwrites any existing file from scratch, and disposing the writer
            // at the end of the block flushes the bytes and closes the stream.
            using (FileStream w = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            using (BinaryWriter writeFile = new BinaryWriter(w))
            {

                // openFile reads this number first, and the order of the sections below must stay
                // identical to the read order in openFile.
                writeFile.Write((uint)100);                                                 //データファイルバージョン

                //会社設定
                companyDataMgr.write(out errMsg, out logMsg, writeFile);

                //勘定科目設定のリスト
                tabMgr.write(out errMsg, out logMsg, writeFile);                                                         //勘定科目設定のリスト

                //摘要勘定設定のリスト
                accountTitleMgr.write(out errMsg, out logMsg, writeFile);                                                   //摘要勘定設定のリスト

                //課税区分設定のリスト
                taxingDistrictMgr.write(out errMsg, out logMsg, writeFile);                                                 //課税区分設定のリスト

                //取引データのリスト
                transactionDataMgr.write(out errMsg, out logMsg, writeFile);                                                //取引データのリスト
            }
            return (0);
        }
        //==========================
        //==========================
        //ファイルの読み込み
        //--------------------------
        public int openFile(out string errMsg, out string logMsg, string filePath)
        {
            errMsg = "";
            logMsg = "";

            //初期化
            init(out errMsg, out logMsg);

            // Reads the sections in the order saveFile writes them.
            using (FileStream r = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            using (BinaryReader readFile = new BinaryReader(r))
            {
                // The value is handed on unchanged to every section reader below.
                uint version = readFile.ReadUInt32();                                      //データファイルバージョン

                companyDataMgr.read(out errMsg, out logMsg, readFile, version);             //会社設定
                tabMgr.read(out errMsg, out logMsg, readFile, version);                     //勘定科目設定のリスト
                accountTitleMgr.read(out errMsg, out logMsg, readFile, version);            //摘要勘定設定のリスト
                taxingDistrictMgr.read(out errMsg, out logMsg, readFile, version);          //課税区分設定のリスト
                transactionDataMgr.read(out errMsg, out logMsg, readFile, version);         //取引データのリスト
            }
            return (0);
        }
        //==========================
        //==========================
        //終了
        //--------------------------
        public int close(out string errMsg, out string logMsg)
        {
            errMsg = "";
            logMsg = "";

            // Resets to fresh empty managers rather than null, so the properties and isChanged
            // stay callable after close.
            init(out errMsg, out logMsg);       //初期化

            return (0);
        }
        //==========================
        //==========================
        //検索データ一覧表の取得
        //--------------------------
        public int getSearchData(out string errMsg, out string logMsg, out List<TransactionData> data, bool selectAllTab, uint idTab, bool selectAllAccountTitle, uint idAccountTitle, bool selectMemo, string memo, bool selectFreeMemo, string freeMemo, bool selectDate, int dateStart, int dateEnd, bool selectInputDate, int inputDateStart, int inputDateEnd)
        {
            // Walks the transactions by position from 0 to count-1 and keeps one only if it passes
            // every enabled filter. A filter whose select flag is off, or whose selectAll flag is
            // on, lets every record through. Results keep the manager's order.
            errMsg = "";
            logMsg = "";
            data = new List<TransactionData>();

            TransactionData transactionData;

            for (uint i = 0; i < transactionDataMgr.count; i++)
            {
                // This new instance is replaced by the out argument of getByOrder, so each pass
                // adds whatever object getByOrder returns.
                transactionData = new TransactionData();

                transactionDataMgr.getByOrder(out errMsg, out logMsg, out transactionData, i);

                if (selectAllTab || transactionData.idTab == idTab)                                                         //勘定が「すべて」または選択した勘定
                {
                    if (selectAllAccountTitle || transactionData.idAccountTitle == idAccountTitle)                          //摘要が「すべて」または選択した摘要
                    {
                        // Contains is an ordinal, case-sensitive substring test, so memo "abc"
                        // matches "xabcx" but not "ABC"; the free-memo filter works the same way.
                        if (!selectMemo || transactionData.memo.Contains(memo))                                             //摘要指定なしまたは摘要指定が一致
                        {
                            if (!selectFreeMemo || transactionData.freeMemo.Contains(freeMemo))                             //フリー摘要指定なしまたはフリー摘要指定が一致
                            {
                                // Both ends are inclusive: with dateStart 10 and dateEnd 20, dates
                                // 10 and 20 are kept while 9 and 21 are dropped. The input-date
                                // filter below works the same way.
                                if (!selectDate || (transactionData.date >= dateStart && transactionData.date <= dateEnd))  //日付指定なしまたは日付指定一致
                                {
                                    if (!selectInputDate || (transactionData.dateInput >= inputDateStart && transactionData.dateInput <= inputDateEnd))                          //日付指定なしまたは日付指定一致
                                    {
                                        data.Add(transactionData);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return (0);
        }
        //==========================
    }
}
