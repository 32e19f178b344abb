/*
 * Holds transactions in a single list kept in date order and saves and loads them through binary
 * streams. A transaction may have a companion row: add and change create, rewrite or remove a
 * second row with the same id, swapped tab IDs, the companion account title and, depending on the
 * two tab kinds, swapped debit and credit amounts. Because two rows can share an id, findPos
 * matches on both id and tab ID, while delete removes every row with that id. Every mutation sets
 * the changed flag, write clears it, and read must consume exactly the layout that write emits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CompLib;

namespace ElnoZo
{
    //取引データ構造体
    public struct TransactionData
    {
        //データID
        public uint id;

        //日付
        public Int32 date;

        //メモ
        public String memo;

        //備考
        public String freeMemo;

        //帳簿ID
        public uint idTab;

        //勘定科目ID
        public uint idAccountTitle;

        //課税区分ID
        public uint idTaxingDistrict;

        //借方
        public decimal debtor;

        //貸方
        public decimal creditor;

        //入力日付
        public Int32 dateInput;

        //相手勘定を使用するかどうかのフラグ
        public bool companionTab;

        //相手帳簿ID
        public uint idCompanionTab;

        //データをストリームに保存する
        public int write(out String errMsg, out String logMsg, BinaryWriter writeFile)
        {
            errMsg = "";
            logMsg = "";

            // This field order defines the stream layout and must match read exactly. Both memo
            // strings go through StrConv.encryptionXor, and read runs the stored text back through
            // the same call.
            writeFile.Write(id);
            writeFile.Write(date);
            writeFile.Write(StrConv.encryptionXor(memo));
            writeFile.Write(StrConv.encryptionXor(freeMemo));
            writeFile.Write(idTab);
            writeFile.Write(idAccountTitle);
            writeFile.Write(idTaxingDistrict);
            writeFile.Write(debtor);
            writeFile.Write(creditor);
            writeFile.Write(dateInput);
            writeFile.Write(companionTab);
            writeFile.Write(idCompanionTab);

            return 0;

        }


        //ストリームからデータを読み込む。
        public int read(out String errMsg, out String logMsg, BinaryReader readFile, uint version)
        {
            errMsg = "";
            logMsg = "";

            // Reads the fields in the same order write stored them, including the boolean
            // companion flag before the companion tab ID.
            id = readFile.ReadUInt32();
            date = readFile.ReadInt32();
            memo = StrConv.encryptionXor(readFile.ReadString());
            freeMemo = StrConv.encryptionXor(readFile.ReadString());
            idTab = readFile.ReadUInt32();
            idAccountTitle = readFile.ReadUInt32();
            idTaxingDistrict = readFile.ReadUInt32();
            debtor = readFile.ReadDecimal();
            creditor = readFile.ReadDecimal();
            dateInput = readFile.ReadInt32();
            companionTab = readFile.ReadBoolean();
            idCompanionTab = readFile.ReadUInt32();

            return 0;

        }

    }

    //取引データ管理クラス
    public class TransactionDataMgr
    {
        //IDカウンタ変数
        private uint idCount;

        //データ一覧
        private List<TransactionData> listData = new List<TransactionData>();

        //変更があったかどうか
        private bool Change;

        //変更があったかどうかプロパティ
        public bool isChanged
        {
            get
            {
                return Change;
            }
        }

        //登録数を返すプロパティ
        public uint count
        {
            get
            {
                return Convert.ToUInt32(listData.Count);
            }
        }

        //コンストラクタ
        public TransactionDataMgr()
        {
            // IDs come from this counter. One add consumes a single ID even when it also inserts a
            // companion row, because both rows take the same value.
            idCount = 0;
        }

        //データを追加する
        public int add(out String errMsg, out String logMsg,
            Int32 date, String memo, String freeMemo, uint idTab, uint idAccountTitle,
            uint idTaxingDistrict, decimal debtor, decimal creditor, Int32 dateInput,
            Boolean companionTab, uint idCompanionAccountTitle, uint idCompanionTab,
            int tabKind, int tabKindCompanion)
        {
            errMsg = "";
            logMsg = "";

            TransactionData data = new TransactionData();

            //引数をデータにセット
            data.date = date;
            data.memo = memo;
            data.freeMemo = freeMemo;
            data.idTab = idTab;
            data.idAccountTitle = idAccountTitle;
            data.idTaxingDistrict = idTaxingDistrict;
            data.debtor = debtor;
            data.creditor = creditor;
            data.dateInput = dateInput;
            data.companionTab = companionTab;
            data.idCompanionTab = idCompanionTab;

            // The companion row built below is a copy of this struct, so it carries the same id;
            // only idTab tells the two rows apart.
            data.id = idCount;

            //末尾から順に日付を比較し、
            // 追加するデータの日付が入力日付と同じか以降だったら、ここに挿入する
            int i;
            int ins_pos = 0;

            // Scans backward from the last row for the first one dated on or before the new date,
            // then inserts right after it, so rows with equal dates keep their entry order. For
            // example, with dates 10, 20, 20, 30 and a new date of 20, index 3 (30) fails, index 2
            // (20) matches, and the row goes in at index 3, after both 20s.
            for (i = ((int)count - 1); 0 <= i; i--)
            {
                if (listData[i].date <= data.date)
                {
                    listData.Insert(i + 1, data);
                    ins_pos = (int)i + 1;             //相手勘定取引データを挿入する位置
                    break;
                }
            }

            //i==-1で探していた比較対象が無い(先頭に挿入) -> 先頭に挿入
            if (i == -1)
            {
                // Reached when the list is empty or every existing date is later, so the new row
                // goes first.
                listData.Insert(0, data);
                ins_pos = 0;                        //相手勘定取引データを挿入する位置

            }

            //相手勘定がある場合、追加処理
            if (companionTab == true)
            {
                //取引データ情報を、相手用に生成
                data.idAccountTitle = idCompanionAccountTitle;

                //idTabとidCompanionを交換
                uint idSwap;
                // The companion row lives in the other tab and points back at the original tab as
                // its companion.
                idSwap = data.idTab;
                data.idTab = data.idCompanionTab;
                data.idCompanionTab = idSwap;

                //帳簿の種類が、入金、出金、仕訳の時の処理は、借方貸方を逆にする
                if ((tabKind != (int)CommonDefine.TabKind.cash && tabKindCompanion != (int)CommonDefine.TabKind.cash)
                    || (tabKind == (int)CommonDefine.TabKind.cash)
                    && (tabKindCompanion == (int)CommonDefine.TabKind.cash))
                {
                    // Since && binds tighter than ||, the test reads as (both kinds not cash) or
                    // (both cash). Amounts are swapped in those cases and kept as given when
                    // exactly one side is cash. For example, debtor 1000 and creditor 0 with two
                    // non-cash tabs gives a companion with debtor 0 and creditor 1000.
                    decimal deb;
                    deb = data.creditor;
                    data.creditor = data.debtor;
                    data.debtor = deb;
                }

                //取引データを挿入する
                listData.Insert(ins_pos + 1, data);
            }

            //IDカウンタを加算
            idCount++;

            //変更があったことを記録
            Change = true;

            return 0;
        }

        //データを削除する
        public int delete(out String errMsg, out String logMsg, uint id)
        {
            errMsg = "";
            logMsg = "";

            int delCount = 0;

            // The index advances only when nothing is removed, because RemoveAt shifts the next
            // row into slot i. Every row with the id is taken out, so a transaction with a
            // companion gives a delCount of 2.
            for (int i = 0; i < listData.Count; )
            {
                if (listData[i].id == id)
                {
                    listData.RemoveAt(i);   //削除
                    delCount++;
                }
                else
                {
                    i++;
                }
            }

            //削除できてない場合はエラー
            if (delCount <= 0)
            {
                return (int)CommonDefine.ErrCode.notFound;
            }

            //変更があったことを記録
            Change = true;

            return 0;
        }

        //データを変更する
        public int change(out String errMsg, out String logMsg,
            uint id, Int32 date, String memo, String freeMemo, uint idTab, uint idAccountTitle,
            uint idTaxingDistrict, decimal debtor, decimal creditor, Int32 dateInput,
            Boolean companionTab, uint idCompanionAccountTitle, uint idCompanionTab,
            int tabKind, int tabKindCompanion)
        {
            errMsg = "";
            logMsg = "";

            TransactionData old = new TransactionData();
            TransactionData data = new TransactionData();

            int ret;
            int changePos = 0;
            int changePosCompan = 0;
            int delPosCompan = 0;

            //idで探す
            ret = findPos(id, idTab, out changePos);
            // The row is found by id and the given idTab, and that same idTab is written back
            // below, so the caller must pass the tab of the row being edited.
            if (ret == (int)CommonDefine.ErrCode.notFound)
            {
                return (int)CommonDefine.ErrCode.notFound;
            }

            //旧データを取得しておく
            old = listData[changePos];
            // old keeps the previous values for the date and companion-flag comparisons below,
            // while data starts as a copy whose fields are then replaced.
            data = listData[changePos];

            //引数のデータを入力
            data.id = id;
            data.date = date;
            data.memo = memo;
            data.freeMemo = freeMemo;
            data.idTab = idTab;
            data.idAccountTitle = idAccountTitle;
            data.idTaxingDistrict = idTaxingDistrict;
            data.debtor = debtor;
            data.creditor = creditor;
            data.dateInput = dateInput;
            data.companionTab = companionTab;
            data.idCompanionTab = idCompanionTab;
            // Written back before any move, so if the date is unchanged the row keeps its
            // position.
            listData[changePos] = data;

            //日付が変更された場合は、位置を変更する
            if (old.date != data.date)
            {
                int i;
                // After the row is removed, the same backward scan as in add finds the slot after
                // the last row dated on or before the new date. changePos then holds the row's new
                // index, which case 1 below uses to place the companion.
                listData.RemoveAt(changePos);   //旧データを削除

                //末尾から順に日付を比較し、
                // 変更するデータの日付が入力日付と同じか以降だったら、ここに挿入する
                for (i = (listData.Count - 1); 0 <= i; i--)
                {
                    if (data.date >= listData[i].date)
                    {
                        changePos = (int)i + 1;
                        break;
                    }
                }

                //i==-1で探していた比較対象が無い(先頭に挿入) -> 先頭に挿入
                if (i == -1)
                {
                    // Every remaining row is dated later, or the list held only this row.
                    changePos = 0;
                }
                listData.Insert(changePos, data);   //挿入
            }

            //一覧の位置と相手勘定情報で処理分け

            //1.旧(相手勘定無し)と新(相手勘定あり)が、相手勘定を持たない -> 新しい方に精算仕訳データを追加
            //調べる
            if (old.companionTab == false && companionTab != false)
            {
                // Case 1: a companion is newly turned on. A row is built from the edited one with
                // swapped tab IDs and the companion account title, then placed directly after it.
                TransactionData comData = new TransactionData();
                comData = data;

                //情報を作る
                comData.idAccountTitle = idCompanionAccountTitle;

                //idTabとidCompanionを交換
                uint idSwap;
                idSwap = comData.idTab;
                comData.idTab = comData.idCompanionTab;
                comData.idCompanionTab = idSwap;

                //帳簿の種類が、入金、出金、仕訳の時の処理は、借方貸方を逆にする
                if ((tabKind != (int)CommonDefine.TabKind.cash && tabKindCompanion != (int)CommonDefine.TabKind.cash)
                    || (tabKind == (int)CommonDefine.TabKind.cash)
                    && (tabKindCompanion == (int)CommonDefine.TabKind.cash))
                {
                    // Uses the same tab-kind test as add: amounts are swapped when both tabs are
                    // non-cash or both are cash.
                    decimal deb;
                    deb = comData.creditor;
                    comData.creditor = comData.debtor;
                    comData.debtor = deb;
                }

                //挿入する
                listData.Insert(changePos + 1, comData);
            }

            //2.旧(相手勘定あり)と新(相手勘定あり)が、相手勘定を持つ -> 精算仕訳データを編集
            else if (old.companionTab == true && companionTab != false)
            {
                //相手先の取引データを編集する必要があるのでポジションを取得しておく
                ret = findPos(id, old.idCompanionTab, out changePosCompan);
                // The existing companion row is found by id and the old companion tab, because the
                // caller may have set a new companion tab.
                if (ret == (int)CommonDefine.ErrCode.notFound)
                {
                    return (int)CommonDefine.ErrCode.notFound;
                }

                //相手の取引データを生成する
                TransactionData comData = new TransactionData();
                // Case 2: the companion is rebuilt from the edited row, so it takes on the new
                // date, memos, tax category and amounts, then overwrites the old companion row in
                // place.
                comData = data;

                comData.idAccountTitle = idCompanionAccountTitle;

                //idTabとidCompanionを交換
                uint idSwap;
                idSwap = comData.idTab;
                comData.idTab = comData.idCompanionTab;     //変更帳簿とは逆転
                comData.idCompanionTab = idSwap;

                //帳簿の種類が、入金、出金、仕訳の時の処理は、借方貸方を逆にする
                if ((tabKind != (int)CommonDefine.TabKind.cash && tabKindCompanion != (int)CommonDefine.TabKind.cash)
                    || (tabKind == (int)CommonDefine.TabKind.cash)
                    && (tabKindCompanion == (int)CommonDefine.TabKind.cash))
                {
                    // Same swap rule as the other two places: swap only when both kinds are cash
                    // or neither is.
                    decimal deb;
                    deb = comData.creditor;
                    comData.creditor = comData.debtor;
                    comData.debtor = deb;
                }

                //上書き
                listData[changePosCompan] = comData;

                //日付が変更された場合は、位置を変更する
                if (old.date != data.date)
                {
                    int i;
                    // When the date changed, the companion row is removed and the backward scan
                    // finds the slot after the last row dated on or before the new date.
                    listData.RemoveAt(changePosCompan);   //旧データを削除

                    //末尾から順に相手勘定データを比較し、
                    // 変更するデータの日付が入力日付と同じか以降だったら、ここに挿入する
                    for (i = (listData.Count - 1); 0 <= i; i--)
                    {
                        if (comData.date >= listData[i].date)
                        {
                            changePosCompan = i + 1;
                            break;
                        }
                    }

                    //i==-1で探していた比較対象が無い(先頭に挿入) -> 先頭に挿入
                    if (i == -1)
                    {
                        changePosCompan = 0;
                    }
                    listData.Insert(changePos, comData);   //挿入
                }

            }
            //3.旧(相手勘定有り)と新(相手勘定無し)が、相手勘定を持つ -> 精算仕訳データを削除
            else if (old.companionTab == true && companionTab == false)
            {
                //相手先の取引データを編集する必要があるのでポジションを取得しておく
                ret = findPos(id, old.idCompanionTab, out delPosCompan);
                if (ret == (int)CommonDefine.ErrCode.notFound)
                {
                    return (int)CommonDefine.ErrCode.notFound;
                }

                // Case 3: the companion flag was turned off, so the old companion row, located
                // through the old companion tab, is removed. When both the old and new flags are
                // false, none of the three cases runs.
                listData.RemoveAt(delPosCompan);
            }

            //変更があったことを記録
            Change = true;

            return 0;
        }

        //IDと帳簿IDから取引データ情報を取得する
        public int getById(out String errMsg, out String logMsg,
            out TransactionData data, uint id, uint idTab)
        {
            errMsg = "";
            logMsg = "";

            // A default struct is assigned first so the out parameter is set even when nothing
            // matches.
            data = new TransactionData();

            //指定したものが見つかるかどうかを簡単に確認
            int ret;
            int pos;
            // Both id and idTab are needed because a transaction and its companion share an id.
            ret = findPos(id, idTab, out pos);
            if (ret == (int)CommonDefine.ErrCode.notFound)
            {
                return (int)CommonDefine.ErrCode.notFound;
            }

            data = listData[(int)pos];

            return 0;
        }

        //登録順序から取引データを取得する
        public int getByOrder(out String errMsg, out String logMsg,
            out TransactionData data, uint pos)
        {
            errMsg = "";
            logMsg = "";

            data = new TransactionData();

            // pos is a 0-based index into the date-ordered list, so any value equal to or above
            // count returns notFound.
            if (pos >= count)
            {
                return (int)CommonDefine.ErrCode.notFound;
            }

            //取引データ情報を取得する
            data = listData[(int)pos];

            return 0;
        }

        //表示順序を変更する
        public int changeOrder(out String errMsg, out String logMsg, uint id_1, uint idTab_1, uint id_2, uint idTab_2)
        {
            errMsg = "";
            logMsg = "";

            int ret;
            int pos_1 = 0;
            int pos_2 = 0;
            TransactionData swapData = new TransactionData();

            //IDから位置を取得
            ret = findPos(id_1, idTab_1, out pos_1);
            if (ret == (int)CommonDefine.ErrCode.notFound)
            {
                return (int)CommonDefine.ErrCode.notFound;
            }
            ret = findPos(id_2, idTab_2, out pos_2);
            if (ret == (int)CommonDefine.ErrCode.notFound)
            {
                return (int)CommonDefine.ErrCode.notFound;
            }

            //取引データを交換する
            swapData = listData[(int)pos_2];
            // Only the two positions are swapped and no date re-sort follows, so afterwards these
            // rows sit wherever the swap puts them, regardless of date.
            listData[(int)pos_2] = listData[(int)pos_1];
            listData[(int)pos_1] = swapData;

            //変更があったことを記録
            Change = true;

            return 0;
        }

        //ファイルに保存する
        public int write(out String errMsg, out String logMsg, BinaryWriter writeFile)
        {
            errMsg = "";
            logMsg = "";

            //データカウント
            writeFile.Write(idCount);
            // The counter is stored first so a reload continues numbering, then the count tells
            // read how many rows follow.
            writeFile.Write(count);

            foreach (TransactionData data in listData)
            {
                data.write(out errMsg, out logMsg, writeFile);
            }

            //変更無し状態をセットする
            Change = false;

            return 0;
        }

        //ファイルを読み込む
        public int read(out String errMsg, out String logMsg, BinaryReader readFile, uint version)
        {
            errMsg = "";
            logMsg = "";

            // Reads the counter and count in write's order. Rows are appended to whatever listData
            // already holds, and Change is not modified.
            idCount = readFile.ReadUInt32();
            uint count = readFile.ReadUInt32();

            for (int i = 0; i < count; i++)
            {
                TransactionData data = new TransactionData();
                data.read(out errMsg, out logMsg, readFile, version);
                listData.Add(data);
            }

            return 0;
        }

        //引数のものと一致する位置を返す
        private int findPos(uint id, uint idTab, out int pos)
        {
            // Linear search from the front: the first row matching both id and idTab wins, and a
            // miss sets pos to -1.
            for (int i = 0; i < count; i++)
            {
                if (listData[i].id == id && listData[i].idTab == idTab)         //IDと帳簿IDが一致しているか
                {
                    //指定IDと同じだった場合は、そのポジションを返す
                    pos = i;
                    return 0;
                }
            }

            pos = -1;
            return (int)CommonDefine.ErrCode.notFound;
        }
    }
}
