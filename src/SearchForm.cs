/*
 * Implements a filter dialog for the ledger: the caller runs init to reset every control, load the
 * account list and set the searchable date bounds, then shows the form and reads the get-only
 * properties, which read the controls live. Each checkbox's CheckedChanged handler turns its
 * paired input on or off, so unchecked filters cannot be edited. The minDate and maxDate fields
 * set by init are shared with the calendar handlers: CalDropDown narrows a period picker's range
 * to them while its calendar is open, and CalCloseUp widens it again afterwards.
 */
using System;
using System.Windows.Forms;

namespace ElnoZo
{
    public partial class SearchForm:Form
    {
        // ダイヤログ終了時、入力データを返す変数とプロパティ
        public bool allTab{        //全部のタブから絞り込む;
            // None of these properties cache anything; each reads its control at the moment it is
            // called, so the caller must read them while the form and its controls still exist.
            get{ return this.chkBox_AllTab.Checked; }
        }
        public bool allAccountTitle{        //全部の科目から絞り込む;
            get{ return this.chkBox_AllAccountTitle.Checked; }
        }
        public uint selectAccountTitle{    //選択された科目のインデックス;
            // SelectedIndex is -1 when nothing is selected, and the unchecked cast turns that into
            // uint.MaxValue (4294967295) rather than failing.
            get{  return (uint)this.cmBox_AccountTitle.SelectedIndex; }
        }
        public bool searchMemo{                //摘要欄に含む文字で絞り込むか;
            get{ return this.chkBox_SearchMemo.Checked; }
        }
        public string memo{         //摘要欄に含む文字;
            get{ return this.texBox_Memo.Text; }
        }
        public bool searchFreeMemo{            //自由項目欄に含む文字で絞り込むか;
            get{ return this.chkBox_SearchFreeMemo.Checked; }
        }
        public string freeMemo{     //自由項目欄に含む文字;
            get{ return this.texBox_FreeMemo.Text; }
        }
        public bool searchDate{                //期間で絞り込むか;
            get{ return this.chkBox_SearchDate.Checked; }
        }
        public Int32 startDate{     //検索最初の日付;
            // Both period bounds go through dateTimeToInt, so the caller receives comparable
            // integers, not DateTime values.
            get{ return dateTimeToInt(this.dtPicker_Date1.Value); }
        }
        public Int32 endDate{       //検索最後の日付;
            get{ return dateTimeToInt(this.dtPicker_Date2.Value); }
        }
        //以下、上三つのデータの入力日版
        public bool searchInputDate
        {                //入力日で絞り込むか;
            get { return this.chkBox_SearchInputDate.Checked; }
        }
        public Int32 startInputDate
        {     //検索最初の日付;
            get { return dateTimeToInt(this.dtPicker_InputDate1.Value); }
        }
        public Int32 endInputDate
        {       //検索最後の日付;
            get { return dateTimeToInt(this.dtPicker_InputDate2.Value); }
        }
        //日時を年月日の数値に変える
        private Int32 dateTimeToInt(DateTime data){
            // Packs the date into decimal digits yyyymmdd and drops the time of day; for example,
            // year 2000, month 3, day 5 becomes 20000000 + 300 + 5 = 20000305. Integer order then
            // matches date order.
            return data.Year * 10000 + data.Month * 100 + data.Day;
        }
        public SearchForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// （ダイアログ起動時）
        /// コントロール等を初期状態に設定する。
        /// <param name="accountTitleList">科目リスト。　</param>
        /// <param name="freeMemoName">自由項目の名前。　</param>
        /// <param name="dateMin">検索できる最古の日付。　</param>
        /// <param name="dateMax">検索できる最新の日付。　</param>
        /// </summary>
        public void init(string[] accountTitleList,string freeMemoName,DateTime dateMin,DateTime dateMax)
        {
            //全部のタブから絞り込む
            this.chkBox_AllTab.Checked = false;
            //全部の科目から絞り込む
            this.chkBox_AllAccountTitle.Checked = false;
            // Set explicitly because assigning Checked = false raises CheckedChanged only when the
            // value actually changes, so the handler cannot be relied on to re-enable the combo.
            this.cmBox_AccountTitle.Enabled = true;
            //科目一覧表示コンボボックス
            this.cmBox_AccountTitle.Items.Clear();
            // An empty accountTitleList makes the next line throw, because SelectedIndex 0 is out
            // of range for an empty combo box.
            foreach (string s in accountTitleList) this.cmBox_AccountTitle.Items.Add(s);
            this.cmBox_AccountTitle.SelectedIndex = 0;
            //摘要欄の絞り込み
            this.chkBox_SearchMemo.Checked = false;
            // Disabled directly for the same reason: Check3_CheckedChanged runs only if the box
            // was previously checked.
            this.texBox_Memo.Enabled = false;
            this.texBox_Memo.Text = "";
            //自由項目欄の絞り込み
            this.chkBox_SearchFreeMemo.Text = freeMemoName+"に含む文字で絞り込む";
            this.chkBox_SearchFreeMemo.Checked = false;
            this.texBox_FreeMemo.Enabled = false ;
            this.texBox_FreeMemo.Text = "";
            //期間で絞り込む
            this.minDate = dateMin;
            this.maxDate = dateMax;
            this.chkBox_SearchDate.Checked = false;
            this.dtPicker_Date1.Enabled = false;
            this.dtPicker_Date2.Enabled =false;
            // A DateTimePicker rejects a Value outside its current MinDate..MaxDate range, so
            // dateMin and dateMax must fall within the range left by the designer or by the last
            // CalCloseUp.
            this.dtPicker_Date1.Value = dateMin;
            this.dtPicker_Date2.Value = dateMax;
            //入力日での絞り込み
            this.chkBox_SearchInputDate.Checked = false;
            this.dtPicker_InputDate1.Enabled = false;
            this.dtPicker_InputDate2.Enabled = false;
        }
        /// <summary>
        /// キャンセルボタンを押すと、ダイヤログを閉じる。
        /// </summary>
        private void Search_Btn_can_Click(object sender, EventArgs e)
        {
            // Btn_cancel also carries DialogResult.Cancel, so the caller sees Cancel whether the
            // dialog closes through this call or through the button's result.
            this.Close();
        }
        /// <summary>
        /// OKボタンを押すと、ダイヤログを閉じる。
        /// </summary>
        private void Search_Btn_Ok_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// 摘要欄に含む文字で絞り込むのチェックボックスがチェックされた時、
        /// 対応するテキストボックスを編集可能化する。
        /// </summary>
        private void Check3_CheckedChanged(object sender, EventArgs e)
        {
            // The textbox's Enabled state always mirrors the checkbox; the same pattern repeats in
            // the three handlers below.
            if (this.chkBox_SearchMemo.Checked == true) this.texBox_Memo.Enabled = true;
            else this.texBox_Memo.Enabled = false;
        }
        /// <summary>
        ///　自由項目欄に含む文字で絞り込むのチェックボックスがチェックされた時、
        /// 対応するテキストボックスを編集可能化する。
        /// </summary>
        private void Check4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBox_SearchFreeMemo.Checked == true) this.texBox_FreeMemo.Enabled = true;
            else this.texBox_FreeMemo.Enabled = false;
        }
        /// <summary>
        /// 期間で絞り込むのチェックボックスがチェックされた時、
        /// 対応するDateTimePickerを編集可能化する。
        /// </summary>
        private void Check5_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBox_SearchDate.Checked == true){
                this.dtPicker_Date1.Enabled = true;
                this.dtPicker_Date2.Enabled = true;
            }
            else{
                this.dtPicker_Date1.Enabled = false;
                this.dtPicker_Date2.Enabled = false;
            }
        }
        /// <summary>
        /// データの入力日で絞り込むのチェックボックスがチェックされた時、
        /// 対応するDateTimePickerを編集可能化する。
        /// </summary>
        private void Check6_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkBox_SearchInputDate.Checked == true)
            {
                this.dtPicker_InputDate1.Enabled = true;
                this.dtPicker_InputDate2.Enabled = true;
            }
            else
            {
                this.dtPicker_InputDate1.Enabled = false;
                this.dtPicker_InputDate2.Enabled = false;
            }
        }
        /// <summary>
        /// （科目）全ての科目から絞り込むにチェックをいれると科目選択にlockがかかる
        /// </summary>
        private void chkBox_AllAccountTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the combo keeps its selection, so selectAccountTitle still reports the
            // last index while allAccountTitle is true.
            if (this.chkBox_AllAccountTitle.Checked == true) this.cmBox_AccountTitle.Enabled = false;
            else this.cmBox_AccountTitle.Enabled = true;
        }



        /// <summary>
        /// Filled only by init; used as the calendar range while a period picker is dropped down.
        /// </summary>
        private DateTime maxDate;       //検索できる最新の日付
        private DateTime minDate;       //検索できる最古の日付

        /// <summary>
        /// DateTimePickerに日付を入力させる時の挙動の設定
        /// </summary>
        // カレンダーがドロップした時
        private void CalDropDown(object sender, System.EventArgs e)
        {
            // The order of the two assignments matters because MinDate may never exceed MaxDate.
            // If the picker's current MaxDate is already at or above minDate, raising MinDate
            // first is allowed. Otherwise MaxDate is moved up to maxDate first so that the new
            // MinDate does not overtake it.
            if (((DateTimePicker)sender).MaxDate >= this.minDate) {                //もし、マックスデートがミンデート以上なら
                ((DateTimePicker)sender).MinDate = this.minDate;
                ((DateTimePicker)sender).MaxDate = this.maxDate;
            }
            else {                                              //もしそうじゃなかったら
                ((DateTimePicker)sender).MaxDate = this.maxDate;
                ((DateTimePicker)sender).MinDate = this.minDate;
            }
        }
        // カレンダーがクローズした時
        private void CalCloseUp(object sender, System.EventArgs e)
        {
            ((DateTimePicker)sender).MinDate = new DateTime(1900, 1, 1);
            ((DateTimePicker)sender).MaxDate = new DateTime(2100, 1, 1);
        }

        // キー入力を全て無効化
        private void CalKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Marking every key as handled discards typed input, so the period pickers change only
            // through the calendar.
            e.Handled = true;
        }
    }
}
