/*
 * Keeps the account titles in memory and saves them to a binary stream. AccountTitleMgr owns a
 * private list of AccountTitleData records; each holds name, keyword and memo text plus five
 * AccountTitleCfgData blocks, one per tab, whose order field is the title's position in that tab.
 * add, delete, change, setMemoList and changeOrder edit the list and set the change flag. write
 * stores the id counter, the count and each record, then clears the flag; read appends records
 * from the same layout. Every public method returns 0 on success or CommonDefine.ErrCode.notFound,
 * and leaves its message outputs empty.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CompLib;

namespace ElnoZo
{
    /// <summary>
    /// One tab's settings for a title: its position in that tab, whether it is used there, and
    /// dispBPArea. It is stored as 9 bytes: a 4-byte uint, a 1-byte bool and a 4-byte int.
    /// </summary>
    public struct AccountTitleCfgData
    {
        public uint order;
        public bool use;
        public int dispBPArea;

        /// <summary>
        /// The field order here is the file format, and read must take the fields back in the same
        /// order. AccountTitleData writes five of these blocks back to back, 45 bytes in all.
        /// </summary>
        public int write(out string errMsg, out string logMsg,  BinaryWriter writeFile)
        {
            errMsg = "";
            logMsg = "";

            writeFile.Write(order);
            writeFile.Write(use);
            writeFile.Write(dispBPArea);

            return 0;
        }

        /// <summary>
        /// The version argument does not change what is read.
        /// </summary>
        public int read(out string errMsg, out string logMsg,  BinaryReader readFile, uint version)
        {
            errMsg = ""; 
            logMsg = "";

            order = readFile.ReadUInt32();
            use = readFile.ReadBoolean();
            dispBPArea = readFile.ReadInt32();

            return 0;
        }
    }

    /// <summary>
    /// One account title. id is the key AccountTitleMgr looks entries up by. Wherever the manager
    /// takes a tab-kind number 0 to 4, it selects the Cfg blocks in field order: Cash, PettyCash,
    /// Credit, CreditSales, Payable.
    /// </summary>
    public struct AccountTitleData
    {
        public uint id;
        public string name;
        public string keyword;
        public bool intendTab;
        public int tabKind;
        public string memoList;
        public AccountTitleCfgData CfgCash;
        public AccountTitleCfgData CfgPettyCash;
        public AccountTitleCfgData CfgCredit;
        public AccountTitleCfgData CfgCreditSales;
        public AccountTitleCfgData CfgPayable;


        /// <summary>
        /// The three strings go through CompLib.StrConv.encryptionXor and are written
        /// length-prefixed by BinaryWriter, which throws ArgumentNullException on null, so name,
        /// keyword and memoList must be set. Adding or moving a field changes the layout, and read
        /// must change with it.
        /// </summary>
        public int write(out string errMsg, out string logMsg, BinaryWriter writeFile)
        {
            errMsg = "";
            logMsg = "";

            writeFile.Write(id);
            writeFile.Write(CompLib.StrConv.encryptionXor(name));
            writeFile.Write(CompLib.StrConv.encryptionXor(keyword));
            writeFile.Write(intendTab);
            writeFile.Write(tabKind);
            writeFile.Write(CompLib.StrConv.encryptionXor(memoList));
            CfgCash.write(out errMsg, out logMsg, writeFile);
            CfgPettyCash.write(out errMsg, out logMsg, writeFile);
            CfgCredit.write(out errMsg, out logMsg, writeFile);
            CfgCreditSales.write(out errMsg, out logMsg, writeFile);
            CfgPayable.write(out errMsg, out logMsg, writeFile);

            return 0;
        }

        /// <summary>
        /// Reads in exactly the order write emits, and passes each stored string through the same
        /// encryptionXor call.
        /// </summary>
        public int read(out string errMsg, out string logMsg, BinaryReader readFile, uint version)
        {
            errMsg = ""; 
            logMsg = "";

            id = readFile.ReadUInt32();
            name = CompLib.StrConv.encryptionXor(readFile.ReadString());
            keyword = CompLib.StrConv.encryptionXor(readFile.ReadString());
            intendTab = readFile.ReadBoolean();
            tabKind = readFile.ReadInt32();
            memoList = CompLib.StrConv.encryptionXor(readFile.ReadString());
            CfgCash.read(out errMsg, out logMsg, readFile, version);
            CfgPettyCash.read(out errMsg, out logMsg, readFile, version);
            CfgCredit.read(out errMsg, out logMsg, readFile, version);
            CfgCreditSales.read(out errMsg, out logMsg, readFile, version);
            CfgPayable.read(out errMsg, out logMsg, readFile, version);

            return 0;
        }
    }

    public class AccountTitleMgr
    {
        /// <summary>
        /// True from any edit until the next write; read does not change it.
        /// </summary>
        public bool isChanged { get { return Change; } }
        public uint count { get { return (uint)listData.Count; } }

        /// <summary>
        /// Next id to hand out. It only grows and is saved with the list, so ids are not reused
        /// after deletes: with ids 0, 1 and 2 and id 1 deleted, the next add still gets 3.
        /// </summary>
        private uint idCount;
        /// <summary>
        /// Holds structs, so the indexer returns a copy whose fields can't be assigned in place.
        /// Every edit below copies an entry, changes the copy and stores it back.
        /// </summary>
        private List<AccountTitleData> listData = new List<AccountTitleData>();
        private bool Change;

        public AccountTitleMgr()
        {
            idCount = 0;
        }

        //科目登録
        public int add(out string errMsg, out string logMsg, string name, string keyword, bool useCash, bool usePettyCash, bool useCredit, bool CreditSales, bool Payable, int dispBPArea)
        {
            // A new title goes last in every tab because each order is set to count before the
            // entry is added. With three titles (orders 0 to 2), the new one gets order 3 in all
            // five blocks.
            errMsg = "";
            logMsg = "";
            AccountTitleData tData;
            tData = new AccountTitleData();

            tData.name = name;
            tData.keyword = keyword;
            tData.intendTab = false;
            tData.memoList = "";

            tData.CfgCash.order = count;
            tData.CfgCash.use = useCash;
            tData.CfgCash.dispBPArea = dispBPArea;

            tData.CfgPettyCash.order = count;
            tData.CfgPettyCash.use = usePettyCash;
            tData.CfgPettyCash.dispBPArea = dispBPArea;

            tData.CfgCredit.order = count;
            tData.CfgCredit.use = useCredit;
            tData.CfgCredit.dispBPArea = dispBPArea;

            tData.CfgCreditSales.order = count;
            tData.CfgCreditSales.use = CreditSales;
            tData.CfgCreditSales.dispBPArea = dispBPArea;

            tData.CfgPayable.order = count;
            tData.CfgPayable.use = Payable;
            // Payable maps dispBPArea on its own: 0 becomes 1, 2 stays 2, and any other value, 1
            // included, becomes 0. The other four blocks take the value unchanged. change repeats
            // this mapping.
            switch (dispBPArea)
            {
                case 0:
                    tData.CfgPayable.dispBPArea = 1;
                    break;
                case 2:
                    tData.CfgPayable.dispBPArea = 2;
                    break;
                default:
                    tData.CfgPayable.dispBPArea = 0;
                    break;
            }

            tData.id = idCount++;

            listData.Add(tData);
            Change = true;

            return 0;
        }

        //科目削除
        public int delete(out string errMsg, out string logMsg, uint id)
        {
            errMsg = "";
            logMsg = "";

            int pos;
            int ret = listCheck(id, out pos);
            if (ret == (int)CommonDefine.ErrCode.notFound) return (int)CommonDefine.ErrCode.notFound;

            AccountTitleData orgData, tData;
            orgData = new AccountTitleData();
            tData = new AccountTitleData();

            orgData = listData[pos];
            // RemoveAt runs first, so count in the loop is already one smaller and the loop covers
            // only the remaining entries.
            listData.RemoveAt(pos);
            // Closes the gap in each tab separately: an entry whose order in that tab is at or
            // above the removed one's moves down by one. Orders 0, 1, 2, 3 with order 1 removed
            // leave 0, 2, 3, which become 0, 1, 2.
            for (int i = 0; i < count; i++)
            {
                tData = listData[i];
                if (orgData.CfgCash.order <= listData[i].CfgCash.order)
                {
                    tData.CfgCash.order -= 1;
                }
                if (orgData.CfgPettyCash.order <= listData[i].CfgPettyCash.order)
                {
                    tData.CfgPettyCash.order -= 1;
                }
                if (orgData.CfgCredit.order <= listData[i].CfgCredit.order)
                {
                    tData.CfgCredit.order -= 1;
                }
                if (orgData.CfgCreditSales.order <= listData[i].CfgCreditSales.order)
                {
                    tData.CfgCreditSales.order -= 1;
                }
                if (orgData.CfgPayable.order <= listData[i].CfgPayable.order)
                {
                    tData.CfgPayable.order -= 1;
                }
                listData[i] = tData;
            }

            Change = true;

            return 0;
        }

        //科目変更
        public int change(out string errMsg, out string logMsg, uint id, string name, string keyword, bool useCash, bool usePettyCash, bool useCredit, bool CreditSales, bool Payable, int dispBPArea)
        {
            // Overwrites name, keyword, and the use and dispBPArea of all five blocks. id, the
            // orders, memoList, intendTab and tabKind keep their stored values.
            errMsg = "";
            logMsg = "";

            AccountTitleData wkData;
            wkData = new AccountTitleData();

            int pos;
            int ret = listCheck(id, out pos);
            if (ret == (int)CommonDefine.ErrCode.notFound) return (int)CommonDefine.ErrCode.notFound;

            wkData = listData[pos];
            wkData.name = name;
            wkData.keyword = keyword;
            wkData.CfgCash.use = useCash;
            wkData.CfgCash.dispBPArea = dispBPArea;
            wkData.CfgPettyCash.use = usePettyCash;
            wkData.CfgPettyCash.dispBPArea = dispBPArea;
            wkData.CfgCredit.use = useCredit;
            wkData.CfgCredit.dispBPArea = dispBPArea;
            wkData.CfgCreditSales.use = CreditSales;
            wkData.CfgCreditSales.dispBPArea = dispBPArea;
            wkData.CfgPayable.use = Payable;
            switch (dispBPArea)
            {
                case 0:
                    wkData.CfgPayable.dispBPArea = 1;
                    break;
                case 2:
                    wkData.CfgPayable.dispBPArea = 2;
                    break;
                default:
                    wkData.CfgPayable.dispBPArea = 0;
                    break;
            }            
            listData[pos] = wkData;

            Change = true;

            return 0;
        }

        //科目取得
        public int getById(out string errMsg, out string logMsg, out AccountTitleData data, uint id)
        {
            errMsg = "";
            logMsg = "";
            // On notFound the caller gets a default struct whose strings are null. On success it
            // gets a copy, so editing it leaves the stored entry alone.
            data = new AccountTitleData();

            int pos;
            int ret = listCheck(id, out pos);
            if (ret == (int)CommonDefine.ErrCode.notFound) return (int)CommonDefine.ErrCode.notFound;

            data = listData[pos];

            return 0;
        }

        public int getByOrder(out string errMsg, out string logMsg, out AccountTitleData data, int tabKind, uint pos)
        {
            // Scans for the first entry whose order equals pos in the block chosen by tabKind: 0
            // Cash, 1 PettyCash, 2 Credit, 3 CreditSales, 4 Payable. Any other tabKind matches
            // nothing and gives notFound.
            errMsg = "";
            logMsg = "";
            data = new AccountTitleData();

            for (int Loop = 0; Loop < count; Loop++)
            {
                switch (tabKind)
                {
                    case 0:
                        if (listData[Loop].CfgCash.order == pos)
                        {
                            data = listData[Loop];
                            return 0;
                        }
                        break;

                    case 1:
                        if (listData[Loop].CfgPettyCash.order == pos)
                        {
                            data = listData[Loop];
                            return 0;
                        }
                        break;

                    case 2:
                        if (listData[Loop].CfgCredit.order == pos)
                        {
                            data = listData[Loop];
                            return 0;
                        }
                        break;

                    case 3:
                        if (listData[Loop].CfgCreditSales.order == pos)
                        {
                            data = listData[Loop];
                            return 0;
                        }
                        break;

                    case 4:
                        if (listData[Loop].CfgPayable.order == pos)
                        {
                            data = listData[Loop];
                            return 0;
                        }
                        break;
                }
            }

            return (int)CommonDefine.ErrCode.notFound;
        }

        public int getByTabKind( out string errMsg, out string logMsg, out AccountTitleData data, int tabKind)
        {
            errMsg = "";
            logMsg = "";
            data = new AccountTitleData();

            for (int index = 0; index < count; index++)
            {
                // Needs intendTab set as well as a matching tabKind. add always creates entries
                // with intendTab false, and apart from read no method sets it, so only records
                // loaded by read can match.
                if (listData[index].intendTab && listData[index].tabKind == tabKind)
                {
                    data = listData[index];
                    return 0;
                }
            }

            return (int)CommonDefine.ErrCode.notFound;
        }

        //科目摘要設定
        public int setMemoList(out string errMsg, out string logMsg, uint id, string memoList)
        {
            errMsg = "";
            logMsg = "";

            int pos;
            int ret = listCheck(id, out pos);
            if (ret == (int)CommonDefine.ErrCode.notFound) return (int)CommonDefine.ErrCode.notFound;

            AccountTitleData wkData;
            wkData = new AccountTitleData();

            wkData = listData[pos];
            // memoList is stored as given; it must not be null, because write hands it to
            // BinaryWriter.
            wkData.memoList = memoList;
            listData[pos] = wkData;

            Change = true;

            return 0;
        }

        //順序変更
        public int changeOrder(out string errMsg, out string logMsg, uint id_1, uint id_2, int tabKind)
        {
            errMsg = "";
            logMsg = "";

            int pos_1, pos_2;
            int ret;
            ret = listCheck(id_1, out pos_1);
            if (ret == (int)CommonDefine.ErrCode.notFound) return (int)CommonDefine.ErrCode.notFound;

            ret = listCheck(id_2, out pos_2);
            if (ret == (int)CommonDefine.ErrCode.notFound) return (int)CommonDefine.ErrCode.notFound;
            
            AccountTitleData wkData_1, wkData_2;
            wkData_1 = new AccountTitleData();
            wkData_2 = new AccountTitleData();

            wkData_1 = listData[pos_1];
            wkData_2 = listData[pos_2];

            uint wkOrder;
            // Swaps the two titles' order values in the one block chosen by tabKind, using the
            // same 0 to 4 mapping as getByOrder; the other tabs keep their orders. Values are read
            // from listData rather than the working copies, so the result does not depend on
            // assignment order. With orders 2 and 5 in Cash, the titles end with 5 and 2.
            switch (tabKind)
            {
                case 0:
                    wkOrder = listData[pos_2].CfgCash.order;
                    wkData_2.CfgCash.order = listData[pos_1].CfgCash.order;
                    wkData_1.CfgCash.order = wkOrder;
                    break;
                case 1:
                    wkOrder = listData[pos_2].CfgPettyCash.order;
                    wkData_2.CfgPettyCash.order = listData[pos_1].CfgPettyCash.order;
                    wkData_1.CfgPettyCash.order = wkOrder;
                    break;
                case 2:
                    wkOrder = listData[pos_2].CfgCredit.order;
                    wkData_2.CfgCredit.order = listData[pos_1].CfgCredit.order;
                    wkData_1.CfgCredit.order = wkOrder;
                    break;
                case 3:
                    wkOrder = listData[pos_2].CfgCreditSales.order;
                    wkData_2.CfgCreditSales.order = listData[pos_1].CfgCreditSales.order;
                    wkData_1.CfgCreditSales.order = wkOrder;
                    break;
                case 4:
                    wkOrder = listData[pos_2].CfgPayable.order;
                    wkData_2.CfgPayable.order = listData[pos_1].CfgPayable.order;
                    wkData_1.CfgPayable.order = wkOrder;
                    break;
            }

            listData[pos_1] = wkData_1;
            listData[pos_2] = wkData_2;

            // Set even when tabKind hits no case and nothing moved.
            Change = true;

            return 0;
        }

        public int write(out string errMsg, out string logMsg, BinaryWriter writeFile)
        {
            errMsg = "";
            logMsg = "";

            // Layout: idCount, then the entry count as a uint, then each record as
            // AccountTitleData.write lays it out. Clearing Change afterwards marks the list as
            // saved.
            writeFile.Write(idCount);
            writeFile.Write(count);
            foreach (AccountTitleData tg in listData)
            {
                tg.write(out errMsg, out logMsg, writeFile);
            }

            Change = false;

            return 0;
        }

        public int read(out string errMsg, out string logMsg, BinaryReader readFile, uint version)
        {
            errMsg = "";
            logMsg = "";

            // Expects the layout write produces. Records are appended to the list as it stands,
            // and idCount is taken from the stream.
            idCount = readFile.ReadUInt32();
            // This local count shadows the count property: it is the number stored in the stream,
            // not the list size.
            uint count = readFile.ReadUInt32();
            for (int i = 0; i < count; i++)
            {
                AccountTitleData tg;
                tg = new AccountTitleData();

                tg.read(out errMsg, out logMsg, readFile, version);
                listData.Add(tg);
            }

            return 0;
        }

        private int listCheck(uint id, out int ret_id)
        {
            // Linear search by id. On a match, ret_id is the list index and the result is 0;
            // otherwise ret_id is -1 and the result is notFound, which callers test before using
            // the index.
            for (int Loop = 0; Loop < count; Loop++)
            {
                if (listData[Loop].id == id)
                {
                    ret_id = Loop;
                    return 0;
                }
            }

            ret_id = -1;
            return (int)CommonDefine.ErrCode.notFound;
        }
    }
}
