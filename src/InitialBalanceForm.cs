/*
 * Dialog for editing a tab's opening balance. It shows TabData.initialBalance and restricts the
 * text box to money input. The change button returns DialogResult.OK only after validation, and
 * the caller then reads InitialBalance.
 */
using System;
using System.Windows.Forms;
using CompLib;


namespace ElnoZo
{
    public partial class InitialBalanceForm : Form
    {
        private TabData Data;
        /// <summary>
        /// Text box contents captured by KeyDown and KeyPress before an edit lands, so TextChanged
        /// can roll back to them.
        /// </summary>
        private string strTempMoneyInput;

        /// <summary>
        /// Constructor
        /// </summary>
        public InitialBalanceForm(TabData d)
        {
            InitializeComponent();
            Data = d;

            // 画面表示
            DISP();
        }

        /// <summary>
        /// メニューボタン[変更] ボタンクリック
        /// </summary>
        private void Btn_change_Click(object sender, EventArgs e)
        {
            // エラーチェック
            if (this.textBox.Text == "")
            {
                MessageBox.Show("金額が入力されていません。");
                this.textBox.Focus();
                return;
            }
            if (CompLib.StrCheck.isMoney(textBox.Text) == false)
            {
                MessageBox.Show("金額の入力が正しくありません。");
                this.textBox.Focus();
                return;
            }

            // 変更
            DialogResult = DialogResult.OK;

            // DialogResult is set before Close so ShowDialog reports OK; the Enter key reaches
            // this handler too, through the form's AcceptButton. Cancel comes from the
            // DialogResult the designer gives Btn_cancel.
            this.Close();
        }


        private void Btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// 戻り値
        /// </summary>
        public decimal InitialBalance
        {
            // Decimal.Parse uses NumberStyles.Number, so comma group separators added by
            // Leave_MoneyInput parse under a culture whose group separator is a comma. Text that
            // fails to parse throws FormatException, so read this only after the dialog returns
            // OK.
            get { return Decimal.Parse(this.textBox.Text); }
        }

        /// <summary>
        /// 画面表示
        /// </summary>
        public void DISP()
        {
            // Textboxにフィールドデータを入れる
            this.textBox.Text = Data.initialBalance.ToString();
        }


        /// <summary>
        /// 金額欄任意KeyDown処理イベント
        /// </summary>
        /// <remarks>
        /// 入力チェック用
        /// </remarks>
        private void KeyDown_MoneyInput(object sender, KeyEventArgs e)
        {
            this.strTempMoneyInput = ((TextBox)sender).Text;
        }

        /// <summary>
        /// 金額欄任意KeyPress処理イベント
        /// </summary>
        /// <remarks>
        /// 入力チェック用
        /// </remarks>
        private void KeyPress_MoneyInput(object sender, KeyPressEventArgs e)
        {
            this.strTempMoneyInput = ((TextBox)sender).Text ;
        }

        /// <summary>
        /// 金額欄任意TextChanged処理イベント
        /// </summary>
        /// <remarks>
        /// 入力チェック用
        /// </remarks>
        private void TextChanged_MoneyInput(object sender, EventArgs e)
        {
            string inputValue = ((TextBox)sender).Text;
            
            // Empty text and a lone minus sign pass as unfinished input. Anything else isMoney
            // rejects is replaced by the snapshot, and that assignment raises TextChanged again
            // with the earlier text.
            if (inputValue != "" && inputValue != "-" && CompLib.StrCheck.isMoney(inputValue) == false)
            {
                ((TextBox)sender).Text = this.strTempMoneyInput;
            }
        }

        /// <summary>
        /// 金額欄任意Enter処理イベント
        /// </summary>
        /// <remarks>
        /// コンマを除去する
        /// </remarks>
        private void Enter_MoneyInput(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = ((TextBox)sender).Text.Replace(",", "");
        }

        /// <summary>
        /// 金額欄任意Leave処理イベント
        /// </summary>
        /// <remarks>
        /// 文字変換＆コンマ挿入
        /// </remarks>
        private void Leave_MoneyInput(object sender, EventArgs e)
        {
            ((TextBox)sender).Text = CompLib.StrConv.toCommaMoney(((TextBox)sender).Text);
        }
    }
}
