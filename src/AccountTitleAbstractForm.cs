/*
 * Lets the user edit and reorder a fixed list of 100 memo entries for one account title, then hand
 * them back. The constructor builds 100 numbered empty rows and fills the memo column from the
 * newline-separated memoList of the given data. The up and down buttons swap a row's text with its
 * neighbour. AccountTitleMemoList joins the 100 cells back into one newline-separated string for
 * the caller to read after the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace ElnoZo
{
    public class AccountTitleAbstractForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountTitleAbstractForm));
            this.label1 = new System.Windows.Forms.Label();
            this.splitVertical = new System.Windows.Forms.SplitContainer();
            this.splitSide = new System.Windows.Forms.SplitContainer();
            this.DGV = new System.Windows.Forms.DataGridView();
            this.No = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.摘要 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Btn_cancel = new System.Windows.Forms.Button();
            this.Btn_change = new System.Windows.Forms.Button();
            this.Btn_down = new System.Windows.Forms.Button();
            this.Btn_up = new System.Windows.Forms.Button();
            this.splitVertical.Panel1.SuspendLayout();
            this.splitVertical.Panel2.SuspendLayout();
            this.splitVertical.SuspendLayout();
            this.splitSide.Panel1.SuspendLayout();
            this.splitSide.Panel2.SuspendLayout();
            this.splitSide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(161, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "***の摘要を登録・編集";
            // 
            // splitVertical
            // 
            this.splitVertical.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitVertical.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitVertical.IsSplitterFixed = true;
            this.splitVertical.Location = new System.Drawing.Point(0, 0);
            this.splitVertical.Name = "splitVertical";
            this.splitVertical.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitVertical.Panel1
            // 
            this.splitVertical.Panel1.Controls.Add(this.label1);
            // 
            // splitVertical.Panel2
            // 
            this.splitVertical.Panel2.Controls.Add(this.splitSide);
            this.splitVertical.Size = new System.Drawing.Size(522, 566);
            this.splitVertical.SplitterDistance = 31;
            this.splitVertical.TabIndex = 1;
            this.splitVertical.TabStop = false;
            // 
            // splitSide
            // 
            this.splitSide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitSide.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitSide.IsSplitterFixed = true;
            this.splitSide.Location = new System.Drawing.Point(0, 0);
            this.splitSide.Name = "splitSide";
            // 
            // splitSide.Panel1
            // 
            this.splitSide.Panel1.Controls.Add(this.DGV);
            // 
            // splitSide.Panel2
            // 
            this.splitSide.Panel2.Controls.Add(this.Btn_cancel);
            this.splitSide.Panel2.Controls.Add(this.Btn_change);
            this.splitSide.Panel2.Controls.Add(this.Btn_down);
            this.splitSide.Panel2.Controls.Add(this.Btn_up);
            this.splitSide.Size = new System.Drawing.Size(522, 531);
            this.splitSide.SplitterDistance = 390;
            this.splitSide.TabIndex = 0;
            // 
            // DGV
            // 
            this.DGV.AllowUserToAddRows = false;
            this.DGV.AllowUserToDeleteRows = false;
            this.DGV.AllowUserToResizeColumns = false;
            this.DGV.AllowUserToResizeRows = false;
            this.DGV.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.No,
            this.摘要});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGV.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV.Location = new System.Drawing.Point(0, 0);
            this.DGV.MultiSelect = false;
            this.DGV.Name = "DGV";
            this.DGV.RowHeadersVisible = false;
            this.DGV.RowTemplate.Height = 21;
            this.DGV.Size = new System.Drawing.Size(390, 531);
            this.DGV.StandardTab = true;
            this.DGV.TabIndex = 0;
            // 
            // No
            // 
            this.No.HeaderText = "No";
            this.No.Name = "No";
            this.No.Width = 35;
            // 
            // 摘要
            // 
            this.摘要.HeaderText = "摘要";
            this.摘要.Name = "摘要";
            this.摘要.Width = 310;
            // 
            // Btn_cancel
            // 
            this.Btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_cancel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_cancel.Location = new System.Drawing.Point(12, 465);
            this.Btn_cancel.Name = "Btn_cancel";
            this.Btn_cancel.Size = new System.Drawing.Size(101, 30);
            this.Btn_cancel.TabIndex = 4;
            this.Btn_cancel.Text = "キャンセル";
            this.Btn_cancel.UseVisualStyleBackColor = true;
            this.Btn_cancel.Click += new System.EventHandler(this.Btn_cancel_Click);
            // 
            // Btn_change
            // 
            this.Btn_change.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Btn_change.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_change.Location = new System.Drawing.Point(12, 429);
            this.Btn_change.Name = "Btn_change";
            this.Btn_change.Size = new System.Drawing.Size(101, 30);
            this.Btn_change.TabIndex = 3;
            this.Btn_change.Text = "変更";
            this.Btn_change.UseVisualStyleBackColor = true;
            this.Btn_change.Click += new System.EventHandler(this.Btn_change_Click);
            // 
            // Btn_down
            // 
            this.Btn_down.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_down.Location = new System.Drawing.Point(12, 85);
            this.Btn_down.Name = "Btn_down";
            this.Btn_down.Size = new System.Drawing.Size(101, 30);
            this.Btn_down.TabIndex = 2;
            this.Btn_down.Text = "↓";
            this.Btn_down.UseVisualStyleBackColor = true;
            this.Btn_down.Click += new System.EventHandler(this.Btn_down_Click);
            // 
            // Btn_up
            // 
            this.Btn_up.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_up.Location = new System.Drawing.Point(12, 49);
            this.Btn_up.Name = "Btn_up";
            this.Btn_up.Size = new System.Drawing.Size(101, 30);
            this.Btn_up.TabIndex = 1;
            this.Btn_up.Text = "↑";
            this.Btn_up.UseVisualStyleBackColor = true;
            this.Btn_up.Click += new System.EventHandler(this.Btn_up_Click);
            // 
            // AccountTitleAbstractForm
            // 
            this.AcceptButton = this.Btn_change;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 566);
            this.Controls.Add(this.splitVertical);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(530, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(530, 600);
            this.Name = "AccountTitleAbstractForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "摘要編集";
            this.splitVertical.Panel1.ResumeLayout(false);
            this.splitVertical.Panel1.PerformLayout();
            this.splitVertical.Panel2.ResumeLayout(false);
            this.splitVertical.ResumeLayout(false);
            this.splitSide.Panel1.ResumeLayout(false);
            this.splitSide.Panel2.ResumeLayout(false);
            this.splitSide.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Data passed to the constructor; DISP reads only its memoList.
        /// </summary>
        private AccountTitleData Data;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitVertical;
        private System.Windows.Forms.SplitContainer splitSide;
        private System.Windows.Forms.Button Btn_cancel;
        private System.Windows.Forms.Button Btn_change;
        private System.Windows.Forms.Button Btn_down;
        private System.Windows.Forms.Button Btn_up;
        public System.Windows.Forms.DataGridView DGV;
        private System.Windows.Forms.DataGridViewTextBoxColumn No;
        private System.Windows.Forms.DataGridViewTextBoxColumn 摘要;


        /// <summary>
        /// InitializeComponent must run first because it creates the grid, and NewDataGridView must
        /// run before DISP because DISP writes into rows that only NewDataGridView adds.
        /// </summary>
        public AccountTitleAbstractForm(AccountTitleData a, string accountTitleName)
        {
            InitializeComponent();

            this.Data = a;
            label1.Text = accountTitleName + "の摘要を登録・編集";

            NewDataGridView();
            DISP();
        }

        private void Btn_change_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void Btn_cancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Swaps only the memo text, so the No column keeps fixed positions. For example, with row
        /// 5 current, rows 5 and 4 swap text and row 4 becomes current, so the selection follows
        /// the moved entry. Row 0 has no row above and is left alone.
        /// </summary>
        private void Btn_up_Click(object sender, EventArgs e)
        {
            if (DGV.CurrentRow.Index != 0)
            {
                string date;
                string date_;
                uint i = uint.Parse(DGV.CurrentRow.Index.ToString()) - 1;

                date = (string)DGV["摘要", DGV.CurrentRow.Index].Value;
                date_ = (string)DGV["摘要", (int)i].Value;

                DGV["摘要", DGV.CurrentRow.Index].Value = date_;
                DGV["摘要", (int)i].Value = date;

                //フォーカスをそのままにする
                DGV.CurrentCell = DGV["摘要", (int)i];
            }
        }

        /// <summary>
        /// Mirrors Btn_up_Click; row 99 is the last of the 100 rows NewDataGridView adds, so it is
        /// not moved further down.
        /// </summary>
        private void Btn_down_Click(object sender, EventArgs e)
        {
            if (DGV.CurrentRow.Index != 99)
            {
                string date;
                string date_;
                uint i = uint.Parse(DGV.CurrentRow.Index.ToString()) + 1;

                date = (string)DGV["摘要", DGV.CurrentRow.Index].Value;
                date_ = (string)DGV["摘要", (int)i].Value;

                DGV["摘要", DGV.CurrentRow.Index].Value = date_;
                DGV["摘要", (int)i].Value = date;

                //フォーカスをそのままにする
                DGV.CurrentCell = DGV["摘要", (int)i];
            }
        }

        //編集した摘要勘定設定のリストを取得
        public string AccountTitleMemoList
        {
            // Convert.ToString turns a null cell into an empty string. "\n" goes between entries
            // but not after the last, so the result always has 99 separators and splits back into
            // exactly 100 pieces in DISP.
            get
            {
                string s = "";
                string[] list = new string[100];
                for (int i = 0; i < 100; i++)
                {
                    list[i] = Convert.ToString(DGV["摘要", i].Value);
                    s += list[i];
                    if (i < (100 - 1))
                    {
                        s += "\n";
                    }
                }
                return s;
            }
        }


        private void NewDataGridView()
        {
            //各セルに値を追加
            int no;
            for (int i = 0; i < 100; i++)
            {
                no = i + 1;
                //行を追加
                DGV.Rows.Add();
                DGV["No", i].Value = no.ToString();
                DGV["摘要", i].Value = "";
            }

            //並び替え禁止
            for (int i = 0; i < DGV.Columns.Count; i++)
            {
                // Sorting is disabled so a row's index stays its position in the list that
                // AccountTitleMemoList reads back in index order.
                DGV.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                DGV.Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.False;
            }

            //指定した列（およびそれ以下の列）の変更禁止
            DGV.Columns["No"].ReadOnly = true;

            //初期のフォーカス
            DGV.CurrentCell = DGV["摘要", 0];
        }

        private void DISP()
        {
            // Piece i of the split goes to row i, so entry order in memoList becomes row order;
            // rows past the last piece keep the empty text NewDataGridView set.
            string str = Data.memoList;
            uint i = 0;
            string[] list = str.Split('\n');
            for (i = 0; i < list.GetLength(0); i++)
            {
                DGV["摘要", (int)i].Value = list[i];
            }
        }
    }
}
