/*
 * Dialog for adding a book (first constructor) or changing one (second constructor, prefilled from
 * a TabData). Edit runs inputCheck and closes with DialogResult.OK only when it returns an empty
 * string. The caller then reads the entered values from the public properties, which report 0 for
 * the cutoff and payment fields unless the book kind is 3 or 4. The money-input handlers keep the
 * initial-balance box a valid amount: each key snapshots the text, an invalid edit is rolled back,
 * commas are removed on focus and added back on leaving.
 */
using System;
using System.Windows.Forms;

namespace ElnoZo
{
    public partial class TabEditForm : Form
    {
        private TabMgr tabMgrRef;
        private int state;      //帳簿の種類（締め日と支払・回収日は売掛=3 買掛=4 のみ）
        private int MODE;       //0:追加 1:変更
        /// <summary>
        /// Set only by the change constructor. inputCheck uses it to skip the book being edited.
        /// </summary>
        private uint id;        //変更する帳簿のＩＤ
        /// <summary>
        /// Field text as it was before the latest key, restored when an edit leaves it invalid.
        /// </summary>
        private string strTempMoneyInput;

        /// <summary>
        /// 帳簿の追加
        /// </summary>
        public TabEditForm(int s, TabMgr Tab)
        {
            InitializeComponent();
            tabMgrRef = Tab;
            state = s;
            MODE = 0;
            this.Text = ControlCST.CR_ADDTAB;
            Btn_edit.Text = ControlCST.CR_ADD;
            cmBox_CutoffDate.SelectedIndex = 0;
            cmBox_PayMonth.SelectedIndex = 0;
            cmBox_PayDay.SelectedIndex = 0;
            STATUS_CHANGE();
        }

        /// <summary>
        /// 帳簿の変更
        /// </summary>
        public TabEditForm(TabData d, int M, int s, TabMgr Tab)
        {
            InitializeComponent();
            tabMgrRef = Tab;
            state = s;
            MODE = M;
            id = d.id;
            this.Text = ControlCST.CR_CHANGETAB;
            Btn_edit.Text = ControlCST.CR_CHANGE;
            texBox_Name.Text = d.name;
            texBox_InitialBalance.Text = CompLib.StrConv.toCommaMoney(d.initialBalance.ToString());
            texBox_Memo.Text = d.memo;
            // The stored indexes must fall within the item lists (0–31, 0–6, 0–30). Otherwise
            // setting SelectedIndex throws.
            cmBox_CutoffDate.SelectedIndex = d.cutoffDate;
            cmBox_PayMonth.SelectedIndex = d.payMonth;
            cmBox_PayDay.SelectedIndex = d.payDate;
            STATUS_CHANGE();
        }

        //締め日と支払・回収日は売掛帳・買掛帳のみ
        private bool isCredit { get { return state == 3 || state == 4; } }

        private void STATUS_CHANGE()
        {
            Lb4.Visible = cmBox_CutoffDate.Visible = isCredit;
            Lb5.Visible = cmBox_PayMonth.Visible = cmBox_PayDay.Visible = isCredit;
            // Kind 3 is labelled as a collection date; any other kind shows the payment-date
            // label.
            Lb5.Text = (state == 3) ? "回収日" : "支払日";
        }

        /// <summary>
        /// 入力チェック（エラーの時はメッセージ、正しければ空文字）
        /// </summary>
        internal string inputCheck()
        {
            // Trim rejects names that are only whitespace. The duplicate check below compares the
            // untrimmed text.
            if (texBox_Name.Text.Trim() == "")
            {
                texBox_Name.Focus();
                return "帳簿名を入力してください";
            }
            for (uint i = 0; i < tabMgrRef.count; i++)
            {
                string errMsg, logMsg;
                TabData data;
                tabMgrRef.getByOrder(out errMsg, out logMsg, out data, i);
                // In add mode any equal name is a duplicate. In change mode the book with its own
                // id is skipped, so keeping an unchanged name passes.
                if (data.name == texBox_Name.Text && (MODE == 0 || data.id != id))
                {
                    texBox_Name.Focus();
                    return "同じ名前の帳簿が存在します。\n別の帳簿名で登録して下さい";
                }
            }
            // Checks run in a fixed order (name, duplicate, amount). Only the first failure is
            // focused and reported.
            if (!CompLib.StrCheck.isMoney(texBox_InitialBalance.Text))
            {
                texBox_InitialBalance.Focus();
                return "金額の入力が正しくありません。";
            }
            return "";
        }

        private void Btn_edit_Click(object sender, EventArgs e)
        {
            string message = inputCheck();
            if (message != "")
            {
                MessageBox.Show(message);
                return;
            }
            // DialogResult is set before Close so the caller sees OK. Cancel closes with the
            // Cancel result set on the button.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        //
        //  プロパティの定義（DialogResult.OK の時に読む）
        //
        public string TabName { get { return texBox_Name.Text; } }
        /// <summary>
        /// decimal.Parse(string) uses NumberStyles.Number, which accepts thousands separators. Text
        /// formatted with commas by Leave therefore parses under a culture whose group separator is
        /// a comma.
        /// </summary>
        public decimal TabinitialBalance { get { return decimal.Parse(texBox_InitialBalance.Text); } }
        public string Tabmemo { get { return texBox_Memo.Text; } }
        /// <summary>0: なし、1: 月末、n + 1: n日</summary>
        public int TabCutoffdate { get { return isCredit ? cmBox_CutoffDate.SelectedIndex : 0; } }
        /// <summary>0: 当月 ～ 6: ６ヵ月後</summary>
        public int TabPayMonth { get { return isCredit ? cmBox_PayMonth.SelectedIndex : 0; } }
        /// <summary>0: 月末、それ以外は日</summary>
        public int TabPayDay { get { return isCredit ? cmBox_PayDay.SelectedIndex : 0; } }

        //-- 金額入力用ＳＥＴ -----------------------
        private void KeyDown_MoneyInput(object sender, KeyEventArgs e)
        {
            // KeyDown and KeyPress both save the text as it was before the key changes it.
            this.strTempMoneyInput = ((TextBox)sender).Text;
        }

        private void KeyPress_MoneyInput(object sender, KeyPressEventArgs e)
        {
            this.strTempMoneyInput = ((TextBox)sender).Text;
        }

        private void TextChanged_MoneyInput(object sender, EventArgs e)
        {
            string inputValue = ((TextBox)sender).Text;
            // An empty field and a lone "-" are let through so the user can clear the box or start
            // a negative amount. Writing back the snapshot raises TextChanged again, this time
            // with the earlier, accepted text.
            if (inputValue != "" && inputValue != "-" && CompLib.StrCheck.isMoney(inputValue) == false)
            {
                ((TextBox)sender).Text = this.strTempMoneyInput;
            }
        }

        /// <summary>
        /// Strips grouping commas for editing, so "1,234,000" becomes "1234000".
        /// </summary>
        private void Enter_MoneyInput(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = ((TextBox)sender).Text.Replace(",", "");
        }

        private void Leave_MoneyInput(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = CompLib.StrConv.toCommaMoney(((TextBox)sender).Text);
        }
    }
}
