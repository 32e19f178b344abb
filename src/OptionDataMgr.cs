/*
 * Holds the user's display and startup options and the widths of twelve view columns, and stores
 * them as one binary block. Each setter replaces one group of values. write emits a leading marker
 * number and then every field in a fixed order, and read consumes the same fields in the same
 * order, discarding the marker. The constructor does not set the column widths, so they are 0
 * until setViewColWidth or read assigns them.
 */
using System.IO;

namespace ElnoZo
{
    //※※※確認※※※
    //1）新しいデータを追加したらNew()とwrite()とread()を修正すること
    //2）各Writeの間にバイトサイズを入れたらread()のバイトサイズを同様に修正すること
    public class OptionDataMgr
    {
        private bool flgDspBalanceAllLine;  //「┃」を表示するかどうか
        private bool flgAutoOpenFile;       //プログラム起動時に自動的に指定のファイルを開くかどうか
        private string openFilePath;        //指定のファイルのパス
        /// <summary>
        /// Widths are stored exactly as given; nothing here checks their range.
        /// </summary>
        private int cwDateInput;    //列幅の情報
        private int cwMonth;
        private int cwDay;
        private int cwTabKind;
        private int cwTabName;
        private int cwAccountTitle;
        private int cwMemo;
        private int cwFreeMemo;
        private int cwTaxingDistrict;
        private int cwDebtor;
        private int cwCreditor;
        private int cwBalance;

        public OptionDataMgr()
        {
            flgDspBalanceAllLine = false;
            flgAutoOpenFile      = false;
            openFilePath         = "";
        }

        //オプションの表示設定を変更
        public int setDspSettings(out string errMsg, out string logMsg, bool dspBalanceAllLine)
        {
            errMsg = "";
            logMsg = "";

            flgDspBalanceAllLine = dspBalanceAllLine;

            return (0);
        }
        //オプションの起動時のファイルを開く設定を変更
        public int setAutoOpenFileSettings(out string errMsg, out string logMsg, bool autoOpenFile, string filePath)
        {
            errMsg = "";
            logMsg = "";

            // The flag and path are replaced together, so passing false with a path still stores
            // the path.
            flgAutoOpenFile = autoOpenFile;
            openFilePath    = filePath;

            return (0);
        }
        //表示の列幅を設定
        public int setViewColWidth(out string errMsg, out string logMsg, int dateInput, int month, int day, int tabKind, int tabName, int accountTitle, int memo, int freeMemo, int taxingDistrict, int debtor, int creditor, int balance)
        {
            errMsg = "";
            logMsg = "";

            // Each argument goes to the field of its column by position, so callers must keep the
            // parameter order exactly. All twelve widths are replaced on every call.
            cwDateInput     = dateInput;
            cwMonth         = month;
            cwDay           = day;
            cwTabKind       = tabKind;
            cwTabName       = tabName;
            cwAccountTitle  = accountTitle;
            cwMemo          = memo;
            cwFreeMemo      = freeMemo;
            cwTaxingDistrict = taxingDistrict;
            cwDebtor        = debtor;
            cwCreditor      = creditor;
            cwBalance       = balance;

            return (0);
        }


        //書き込み
        public int write(out string errMsg, out string logMsg, BinaryWriter writeFile)
        {
            errMsg = "";
            logMsg = "";

            // read skips this number without looking at it, so parsing depends only on the field
            // order below.
            writeFile.Write((uint)100);                                         //subversion milistone

            // Byte layout: 4 bytes for the marker, 1 per bool, the path as a length prefix plus
            // UTF-8 bytes, then 12 four-byte ints. A 10-character ASCII path gives 4 + 1 + 1 + 11
            // + 48 = 65 bytes.
            writeFile.Write(flgDspBalanceAllLine);                              //1-----小計線の表示設定
            writeFile.Write(flgAutoOpenFile);                                   //指定のファイルを自動で開くかどうか
            // openFilePath must not be null here, because BinaryWriter.Write(string) throws on
            // null.
            writeFile.Write(openFilePath);                                      //指定のファイルのパス

            writeFile.Write(cwDateInput);                                       //3-----
            writeFile.Write(cwMonth);                                           //表示の列幅の情報

            writeFile.Write(cwDay);         //4-----
            writeFile.Write(cwTabKind);

            writeFile.Write(cwTabName);     //5-----
            writeFile.Write(cwAccountTitle);

            writeFile.Write(cwMemo);        //6-----
            writeFile.Write(cwFreeMemo);

            writeFile.Write(cwTaxingDistrict); //7-----

            writeFile.Write(cwDebtor);      //8-----
            writeFile.Write(cwCreditor);

            writeFile.Write(cwBalance);


            return (0);
        }

        //読み込み
        public int read(out string errMsg, out string logMsg, BinaryReader readFile)
        {
            errMsg = "";
            logMsg = "";

            // The marker must still be consumed so the next read starts at the first flag.
            readFile.ReadUInt32();                                              //サブバージョンマイルストーンの読み込み（使用しない）

            // Each Read must match the type and position of its Write in write(); reading a field
            // out of order, or with another size, shifts every later value.
            flgDspBalanceAllLine    = readFile.ReadBoolean();                   //1-----小計線の表示設定
            flgAutoOpenFile         = readFile.ReadBoolean();                   //指定のファイルを自動で開くかどうか
            openFilePath            = readFile.ReadString();                    //指定のファイルのパス

            cwDateInput             = readFile.ReadInt32();                     //3-----表示の列幅の情報
            cwMonth                 = readFile.ReadInt32();

            cwDay                   = readFile.ReadInt32();                     //4-----
            cwTabKind               = readFile.ReadInt32();

            cwTabName               = readFile.ReadInt32();                     //5-----
            cwAccountTitle          = readFile.ReadInt32();

            cwMemo                  = readFile.ReadInt32();                     //6-----
            cwFreeMemo              = readFile.ReadInt32();

            cwTaxingDistrict        = readFile.ReadInt32();                     //7-----

            cwDebtor                = readFile.ReadInt32();                     //8-----
            cwCreditor              = readFile.ReadInt32();

            // The reader now sits just past the option block, ready for whatever the caller reads
            // next.
            cwBalance               = readFile.ReadInt32();

            return (0);
        }

        //小計線表示設定の取得
        public bool dspBalanceAllLine
        {
            get { return flgDspBalanceAllLine; }
        }
        //起動時にファイルを開く設定を取得
        public bool autoOpenFile
        {
            get { return flgAutoOpenFile; }
        }
        //開くファイルのパスを取得
        public string openFile
        {
            get { return openFilePath; }
        }
        //表示の列幅
        public int colWidthDateInput { get { return cwDateInput; } }
        public int colWidthMonth { get { return cwMonth; } }
        public int colWidthDay { get { return cwDay; } }
        public int colWidthTabKind { get { return cwTabKind; } }
        public int colWidthTabName { get { return cwTabName; } }
        public int colWidthAccountTitle { get { return cwAccountTitle; } }
        public int colWidthMemo { get { return cwMemo; } }
        public int colWidthFreeMemo { get { return cwFreeMemo; } }
        public int colWidthTaxingDistrict { get { return cwTaxingDistrict; } }
        public int colWidthDebtor { get { return cwDebtor; } }
        public int colWidthCreditor { get { return cwCreditor; } }
        public int colWidthBalance { get { return cwBalance; } }
    }
}
