/*
 * Dialog for adding or changing one tax category: mode 0 opens with empty fields and the add
 * caption, and any other mode fills the fields from the given data. The edit button runs
 * inputCheck and closes with DialogResult.OK only when it returns an empty string. The caller is
 * expected to read the properties only after OK, because TaxingDistrictTax parses the rate text
 * again.
 */
using System;
using System.Windows.Forms;

namespace ElnoZo
{
    /// <summary>
    /// 課税区分の追加（mode 0）・変更（mode 1）
    /// </summary>
    public partial class TaxingDistrictEditForm : Form
    {
        public TaxingDistrictEditForm(TaxingDistrictData data, int mode)
        {
            InitializeComponent();
            // Index 0 is the default for a new category; change mode overwrites it from the stored
            // value.
            cmBox_Rounding.SelectedIndex = 0;
            // In mode 0, data is never read.
            if (mode == 0)
            {
                this.Text = "課税区分の追加";
                Btn_edit.Text = ControlCST.CR_ADD;
            }
            else
            {
                this.Text = "課税区分の変更";
                Btn_edit.Text = ControlCST.CR_CHANGE;
                texBox_Name.Text = data.name;
                texBox_KeyWord.Text = data.keyword;
                texBox_Tax.Text = data.rate.ToString();
                cmBox_Rounding.SelectedIndex = data.roundingOff;
            }
        }

        /// <summary>
        /// 入力チェック（エラーの時はメッセージ、正しければ空文字）
        /// </summary>
        internal string inputCheck()
        {
            decimal rate;
            if (texBox_Name.Text.Trim() == "")
            {
                texBox_Name.Focus();
                return "課税区分名を入力してください";
            }
            // The name check runs first, so an empty name gets the focus even when the rate is
            // also bad. The same text is later read with decimal.Parse by TaxingDistrictTax, which
            // is safe only once this check has passed.
            if (!decimal.TryParse(texBox_Tax.Text, out rate))
            {
                texBox_Tax.Focus();
                return "税率は数値を入力してください";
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
            // OK is set before closing so the caller can tell a confirmed edit from a cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Btn_cancel_Click(object sender, EventArgs e)
        {
            // Closes without setting OK, so the caller ignores the typed values.
            Close();
        }

        //
        //  プロパティの定義（DialogResult.OK の時に読む）
        //
        public string TaxingDistrictName { get { return texBox_Name.Text; } }
        public string TaxingDistrictKeyWord { get { return texBox_KeyWord.Text; } }
        /// <summary>税率（%）</summary>
        public decimal TaxingDistrictTax { get { return decimal.Parse(texBox_Tax.Text); } }
        /// <summary>0: 切捨て、1: 切上げ、2: 四捨五入</summary>
        public int TaxingDistrictRounding { get { return cmBox_Rounding.SelectedIndex; } }
    }
}
