/*
 * Keeps an in-memory list of tax categories, each with a name, keyword, rate and rounding
 * position, and saves and loads that list through binary streams. TaxingDistrictMgr hands out IDs
 * from a counter and finds entries with a linear ID search in listCheck. Every add, delete, edit
 * or swap marks the manager as changed, and only write clears that flag. Its write emits the
 * counter and the entry count before each entry's own fields, and read consumes the same layout in
 * the same order, so the two must be kept in step. Every method returns 0 on success or the
 * notFound code, and leaves both message outputs empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CompLib;

namespace ElnoZo
{
    //課税区分構造体
    public struct TaxingDistrictData
    {
        //データID
        public uint id;

        //課税区分名
        public String name;

        //キーワード登録用文字
        public String keyword;

        //税率
        public decimal rate;

        //四捨五入桁位置
        public Int32 roundingOff;

        //データをストリームに保存する。
        public int write(out String errMsg, out String logMsg,
                         BinaryWriter writeFile)
        {
            errMsg = "";
            logMsg = "";

            // Fields are written in a fixed order that read mirrors. Adding, removing or
            // reordering a field here needs the same change in read, or every later field and
            // entry in the stream is misread.
            writeFile.Write(id);
            // Strings pass through StrConv.encryptionXor before they are written, and read passes
            // the stored text back through the same call.
            writeFile.Write(StrConv.encryptionXor(name));
            writeFile.Write(StrConv.encryptionXor(keyword));
            writeFile.Write(rate);
            writeFile.Write(roundingOff);

            return 0;
        }

        //ストリームからデータを読み込む。
        public int read(out String errMsg, out String logMsg,
                        BinaryReader readFile, uint version)
        {
            errMsg = "";
            logMsg = "";

            // Reads one entry in exactly the field order that write used; the version argument
            // does not change the layout read here.
            id = readFile.ReadUInt32();
            name = StrConv.encryptionXor(readFile.ReadString());
            keyword = StrConv.encryptionXor(readFile.ReadString());
            rate = readFile.ReadDecimal();
            roundingOff = readFile.ReadInt32();

            return 0;

        }
    }

    //課税区分管理クラス
    public class TaxingDistrictMgr
    {
        //課税区分IDカウンタ変数
        private uint idCount;

        //課税区分データ一覧
        private List<TaxingDistrictData> listData = new List<TaxingDistrictData>();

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
                // The list size is converted to uint so that it compares directly with the uint
                // positions that getByOrder receives.
                return Convert.ToUInt32(listData.Count);
            }
        }

        //コンストラクタ
        public TaxingDistrictMgr()
        {
            // IDs start at 0. The add method takes the current value and then increments it, and
            // delete never lowers it.
            idCount = 0;
        }

        //データを追加する
        public int add(out String errMsg, out String logMsg,
                       String name, String keyword, decimal intemdTab, int roundingOff)
        {
            errMsg = "";
            logMsg = "";

            //課税区分情報を生成
            TaxingDistrictData taxDat = new TaxingDistrictData();

            //引数の情報を課税区分情報にセット
            taxDat.name = name;
            taxDat.keyword = keyword;
            taxDat.rate = intemdTab;
            taxDat.roundingOff = roundingOff;

            // The ID comes from the counter rather than the list size. For example, with IDs 0, 1
            // and 2, deleting 1 and then adding gives 3, not a second 2.
            taxDat.id = idCount;

            //IDカウンタを加算
            idCount++;

            //リストに課税区分情報を追加する
            listData.Add(taxDat);

            //変更があったことを記録
            Change = true;

            return 0;
        }

        //データを削除する
        public int delete(out String errMsg, out String logMsg,
                          uint id)
        {
            errMsg = "";
            logMsg = "";

            int ret, pos;
            // listCheck returns the entry's list index, which RemoveAt needs. Later entries shift
            // down one place but keep their IDs.
            ret = listCheck(id, out pos);
            if (ret == (int)CommonDefine.ErrCode.notFound)
            {
                return (int)CommonDefine.ErrCode.notFound;
            }

            //リストから削除
            listData.RemoveAt(pos);

            //変更があったことを記録
            Change = true;

            return 0;
        }

        //データを変更する
        public int change(out String errMsg, out String logMsg,
                                uint id, String name, String keyword, decimal intemdTab, int roundingOff)
        {
            errMsg = "";
            logMsg = "";

            int ret, pos;
            ret = listCheck(id, out pos);
            if (ret == (int)CommonDefine.ErrCode.notFound)
            {
                return (int)CommonDefine.ErrCode.notFound;
            }

            TaxingDistrictData taxDat = new TaxingDistrictData();

            // The List indexer returns a copy of the struct, so the copy is edited and then
            // written back into the same slot; its id is left unchanged.
            taxDat = listData[(int)pos];
            taxDat.name = name;
            taxDat.keyword = keyword;
            taxDat.rate = intemdTab;
            taxDat.roundingOff = roundingOff;
            listData[(int)pos] = taxDat;

            //変更があったことを記録
            Change = true;

            return 0;
        }

        //IDから課税区分情報を取得する
        public int getById(out String errMsg, out String logMsg,
                        out TaxingDistrictData data, uint id)
        {
            errMsg = "";
            logMsg = "";

            // A default struct is assigned first so the out parameter is set even on the notFound
            // return.
            data = new TaxingDistrictData();

            int ret, pos;
            ret = listCheck(id, out pos);
            if (ret == (int)CommonDefine.ErrCode.notFound)
            {
                return (int)CommonDefine.ErrCode.notFound;
            }

            //課税区分情報を取得する
            data = listData[(int)pos];

            return 0;
        }

        //登録順序から課税区分を取得する
        public int getByOrder(out String errMsg, out String logMsg, 
            out TaxingDistrictData data, uint pos)
        {
            errMsg = "";
            logMsg = "";

            data = new TaxingDistrictData();

            // pos is a 0-based list index, so with 3 entries only 0 to 2 succeed; 3 or more return
            // notFound with a default struct.
            if (pos >= count)
            {
                return (int)CommonDefine.ErrCode.notFound;
            }

            //課税区分情報を取得する
            data = listData[(int)pos];

            return 0;
        }


        //表示順序を変更する
        public int changeOrder(out String errMsg, out String logMsg, uint id_1, uint id_2)
        {
            errMsg = "";
            logMsg = "";

            int ret;
            int pos_1;
            int pos_2;
            TaxingDistrictData swapData = new TaxingDistrictData();

            //IDから位置を取得
            ret = listCheck(id_1, out pos_1);
            if (ret == (int)CommonDefine.ErrCode.notFound)
            {
                return (int)CommonDefine.ErrCode.notFound;
            }
            ret = listCheck(id_2, out pos_2);
            if (ret == (int)CommonDefine.ErrCode.notFound)
            {
                return (int)CommonDefine.ErrCode.notFound;
            }

            //課税区分を交換する
            swapData = listData[(int)pos_2];
            // Swapping positions changes display order only, and each ID stays with its entry. If
            // both IDs are the same, the list is unchanged but Change is still set.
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
            // The ID counter is stored first so a reload continues numbering where it left off;
            // the count then tells read how many entries follow.
            writeFile.Write(count);

            foreach (TaxingDistrictData data in listData)
            {
                // Each entry's write overwrites errMsg and logMsg, so the outputs hold whatever
                // the last entry set.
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

            // Reads the counter and the count in the order write stored them. Entries are appended
            // to whatever listData already holds, and Change is not modified.
            idCount = readFile.ReadUInt32();
            uint count = readFile.ReadUInt32();

            for (int i = 0; i < count; i++)
            {
                TaxingDistrictData data = new TaxingDistrictData();
                data.read(out errMsg, out logMsg, readFile, version);
                listData.Add(data);
            }

            return 0;
        }

        //指定したIDが存在するかどうかチェックする
        private int listCheck(uint id, out Int32 ret_id)
        {
            // Linear search from the front: the first entry with a matching ID wins, and a miss
            // sets the position to -1.
            for (int i = 0; i < count; i++)
            {
                if (listData[i].id == id)
                {
                    //指定IDと同じだった場合は、そのポジションを返す
                    ret_id = i;
                    return 0;
                }
            }

            ret_id = -1;
            return (int)CommonDefine.ErrCode.notFound;
        }
    }
}
