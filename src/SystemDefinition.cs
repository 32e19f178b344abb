/*
 * Holds shared constants: a mutex name string, file format version numbers, data and backup path
 * fragments, limits, and column names and captions grouped by class. Because they are const,
 * changing a string changes it everywhere the constant is referenced.
 */
using System.Windows.Forms;

namespace ElnoZo
{
    /// <summary>
    /// TAB_KIND_NAME has five entries, so a kind index outside 0 to 4 throws
    /// IndexOutOfRangeException; readonly fixes only the array reference, not its elements.
    /// </summary>
    internal class TabCST
    {
        public const string MUTEX_STR = "MutexGenkinsuitouchou3";

        /// <summary>
        /// Each file kind has its own version constant, so one can change without the others; all
        /// three are 100 here.
        /// </summary>
        public const uint TAB_FILE_VIRSION = 100;

        public const uint DEFAULT_FILE_VIRSION = 100;

        public const uint OPTION_FILE_VIRSION = 100;

        /// <summary>
        /// These paths and BACKUP_FILE_SAVE_FOLDER begin with a backslash and carry no drive letter
        /// or base folder.
        /// </summary>
        public const string DEFAULT_FILE_PATH = @"\MelvoVex\Genkinsuitouchou3\defaultData.dat";

        public const string OPTION_FILE_PATH = @"\MelvoVex\Genkinsuitouchou3\optionData.dat";

        public const int ENCODE_STR_CHAR = 211;

        public const int PASSWORD_TRY_NUM = 3;//パスワード試行回数
        public const int MAX_BACKUP_FILE_NUM = 10;//自動保存する過去分のバックアップファイルの個数

        public const string BACKUP_FILE_SAVE_FOLDER = @"\MelvoVex\Genkinsuitouchou3\backup";//自動保存する過去分のバックアップファイルの保存先


        /// <summary>
        /// RN_DEBTOR, RN_CREDITOR and RN_ACCOUNT_TITLE hold the same text as AccountTitleCST's
        /// AT_DEBTOR, AT_CREDITOR and AT_ACCOUNT_TITLE, and RN_NAME equals KeyWordViewCST.RN_NAME,
        /// so the strings alone do not tell these apart.
        /// </summary>
        public const string RN_DATE_INPUT = "入力日";
        public const string RN_MONTH = "月";
        public const string RN_DAY = "日";
        public const string RN_TAB_KIND = "帳簿種類";
        public const string RN_TAB_NAME = "帳簿名";
        public const string RN_ACCOUNT_TITLE = "科目";
        public const string RN_MEMO = "摘要";
        public const string RN_FREE_MEMO = "自由項目";
        public const string RN_TAXING_DISTRICT = "課税区分";
        public const string RN_DEBTOR = "借方";
        public const string RN_CREDITOR = "貸方";
        public const string RN_BALANCE = "残高";
        public const string RN_ID = "取引データＩＤ";
        public const string RN_ID_TAB = "帳簿データＩＤ";
        public const string RN_NAME = "名称";
        public const string RN_INITIALBALANCE = "期首残高";
        public const string RN_TEXT_MEMO = "メモ";
        public const string RN_CUTOFFDATA = "締め日";
        public const string RN_PAYDATE = "支払・回収日";

        public const string RN_PAYMENT_IN = "入金";
        public const string RN_PAYMENT_OUT = "出金";
        public const string RN_DEPOSITING = "預入";
        public const string RN_HIDE = "引出";

        public const string RN_SALES = "売上";
        public const string RN_STOCKING = "仕入";

        public const string RN_PAY = "支払";

        /// <summary>
        /// 帳簿の種類の名称（添字は帳簿の種類 0～4）
        /// </summary>
        public static readonly string[] TAB_KIND_NAME = { "現金出納帳", "小口現金出納帳", "預金出納帳", "売掛帳", "買掛帳" };

    }
    /// <summary>
    /// RN_INDEX is ASCII while the other two names are Japanese text.
    /// </summary>
    internal class KeyWordViewCST
    {
        public const string RN_INDEX = "INDEX";
        public const string RN_NAME = "名称";
        public const string RN_KEYWORD = "キーワード";
    }

    /// <summary>
    /// 科目データ・・・ＤａｔａＳｅｔ・カラム名称
    /// </summary>
    internal class AccountTitleCST
    {
        public const string AT_NO = "No";
        public const string AT_ACCOUNT_TITLE = "科目";
        public const string AT_KEYID = "短縮ID";
        public const string AT_DEBTOR = "借方";
        public const string AT_CREDITOR = "貸方";
        public const string AT_ID = "科目データＩＤ";
        public const string AT_MEMO = "摘要";
        public const string AT_USE = "使用/不使用";
        public const string USE = "○";
    }

    /// <summary>
    /// 画面コントロール
    /// </summary>
    internal class ControlCST
    {
        public const string CR_CASH = "現金出納帳";
        public const string CR_PETTY_CASH = "小口現金出納帳編集";
        public const string CR_CREDIT = "預金出納帳編集";
        public const string CR_CREDIT_SALES = "売掛帳編集";
        public const string CR_PAYABLE = "買掛帳編集";
        public const string CR_CHANGE = "変更";
        public const string CR_ADD = "追加";
        public const string CR_NEW = "新規作成";
        public const string CR_ADDTAB = "帳簿の追加";
        public const string CR_CHANGETAB = "帳簿の変更";
        public const string CR_ATPETTY_CASH = "小口現金出納帳の摘要を登録・編集";
        public const string CR_ATCREDIT = "預金出納帳の摘要を登録・編集";
        public const string CR_ATCREDIT_SALES = "売掛金元帳の摘要を登録・編集";
        public const string CR_ATPAYABLE = "買掛金元帳の摘要を登録・編集";
        public const string CR_MONTH = "月";
    }
}
