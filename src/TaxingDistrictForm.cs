/*
 * Shows the taxing-district records of a TaxingDistrictMgr in a read-only grid and lets the user
 * add, change, delete and reorder them. Each button handler writes straight to the manager and
 * then calls DISP, which clears the bound DataSet table and rebuilds every row from the manager in
 * its list order. A hidden column holds each record's id, and the handlers use it to map a
 * selected row back to a record. After a rebuild, most handlers move the current cell back to the
 * row the user was on.
 */
using System;
using System.Windows.Forms;
namespace ElnoZo
{
	public class TaxingDistrictForm : Form
	{
		/// <summary>
		/// Shared with the caller. Edits are made on this manager directly, and the grid is only a
		/// copy that is rebuilt from it.
		/// </summary>
		private TaxingDistrictMgr taxingDistrictMgrRef;
		private TransactionDataMgr transactionDataMgrRef;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SplitContainer split;
		private System.Windows.Forms.DataGridView DGV;
		private System.Windows.Forms.Button Btn_down;
		private System.Windows.Forms.Button Btn_up;
		private System.Windows.Forms.Button Btn_close;
		private System.Windows.Forms.Button Btn_del;
		private System.Windows.Forms.Button Btn_chg;
		private System.Windows.Forms.Button Btn_add;
		private System.Data.DataSet DGV_DATA = new System.Data.DataSet();
		/// <summary>
		/// NewDataSet must run before DISP, because DISP fills the "TaxingDistrictCfg" table that NewDataSet
		/// creates.
		/// </summary>
		public TaxingDistrictForm(TaxingDistrictMgr tax, TransactionDataMgr tran)
		{
			this.InitializeComponent();
			this.taxingDistrictMgrRef = tax;
			this.transactionDataMgrRef = tran;
			GridCompat.keepColumnsAndCurrentRow(this.DGV);
			this.NewDataSet();
			this.DISP();
		}
		private void Btn_add_Click(object sender, EventArgs e)
		{
			// Stays 0 when the list is empty, because CurrentRow would then be null.
			uint currentRowIndex = 0u;
			if (this.taxingDistrictMgrRef.count != 0u)
			{
				// Parsing the index text turns the grid's int index into a uint.
				currentRowIndex = uint.Parse(this.DGV.CurrentRow.Index.ToString());
			}
			TaxingDistrictData taxingDistrictData = default(TaxingDistrictData);
			string errMsg;
			string logMsg;
			// Mode 0 opens the editor with empty default data; the change handler passes 1
			// together with an existing record.
			TaxingDistrictEditForm editForm = new TaxingDistrictEditForm(taxingDistrictData, 0);
			System.Windows.Forms.DialogResult dialogResult = editForm.ShowDialog(this);
			if (dialogResult == System.Windows.Forms.DialogResult.OK)
			{
				this.taxingDistrictMgrRef.add(out errMsg, out logMsg, editForm.TaxingDistrictName, editForm.TaxingDistrictKeyWord, editForm.TaxingDistrictTax, editForm.TaxingDistrictRounding);
				this.DISP();
				// A remembered index of 0 is not restored, so the cursor stays where the rebuilt
				// grid puts it.
				if (currentRowIndex != 0u)
				{
					this.DGV.CurrentCell = this.DGV["NO", (int)currentRowIndex];
				}
			}
			// The dialog is closed and disposed whether the user confirmed or cancelled.
			editForm.Close();
			editForm.Dispose();
		}
		private void Btn_chg_Click(object sender, EventArgs e)
		{
			if (this.DGV.CurrentRow == null) return;	// 一覧が空
			uint currentRowIndex = uint.Parse(this.DGV.CurrentRow.Index.ToString());
			// The hidden id cell holds a string, because columns added by name alone are string
			// columns, so this cast and parse read back the id that DISP stored.
			uint id = uint.Parse((string)this.DGV.SelectedRows[0].Cells["課税区分データＩＤ"].Value);
			string errMsg;
			string logMsg;
			TaxingDistrictData taxingDistrictData;
			this.taxingDistrictMgrRef.getById(out errMsg, out logMsg, out taxingDistrictData, id);
			TaxingDistrictEditForm editForm = new TaxingDistrictEditForm(taxingDistrictData, 1);
			System.Windows.Forms.DialogResult dialogResult = editForm.ShowDialog(this);
			if (dialogResult == System.Windows.Forms.DialogResult.OK)
			{
				this.taxingDistrictMgrRef.change(out errMsg, out logMsg, id, editForm.TaxingDistrictName, editForm.TaxingDistrictKeyWord, editForm.TaxingDistrictTax, editForm.TaxingDistrictRounding);
				this.DISP();
				if (currentRowIndex != 0u)
				{
					this.DGV.CurrentCell = this.DGV["NO", (int)currentRowIndex];
				}
			}
			editForm.Close();
			editForm.Dispose();
		}
		private void Btn_close_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		private void Btn_del_Click(object sender, EventArgs e)
		{
			// Refuses to delete when one record or none is left, so this form never removes the
			// last taxing district.
			if (this.DGV.RowCount <= 1)
			{
				MessageBox.Show("課税区分は1件以上登録されている必要があります", "確認");
				return;
			}
			if (MessageBox.Show("課税区分を削除します。\n宜しいですか？", "確認", System.Windows.Forms.MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
			{
				return;
			}
			// The id is read from the current row's hidden column. The cursor position is not
			// restored after the rebuild.
			uint id = uint.Parse((string)this.DGV["課税区分データＩＤ", this.DGV.CurrentRow.Index].Value);
			string errMsg;
			string logMsg;
			this.taxingDistrictMgrRef.delete(out errMsg, out logMsg, id);
			this.DISP();
		}
		private void Btn_up_Click(object sender, EventArgs e)
		{
			if (this.DGV.CurrentRow == null) return;	// 一覧が空
			uint currentIndex = uint.Parse(this.DGV.CurrentRow.Index.ToString());
			// For row 0 this subtraction wraps to uint.MaxValue, but the check below keeps that
			// value from being used.
			uint upperRowIndex = uint.Parse(this.DGV.CurrentRow.Index.ToString()) - 1u;
			if (currentIndex != 0u)
			{
				uint id = uint.Parse((string)this.DGV.SelectedRows[0].Cells["課税区分データＩＤ"].Value);
				uint id2 = uint.Parse((string)this.DGV["課税区分データＩＤ", (int)upperRowIndex].Value);
				string errMsg;
				string logMsg;
				// For example, with row 2 selected, the records shown as rows 2 and 1 swap places
				// and the cursor moves to row 1, so it stays on the moved record.
				this.taxingDistrictMgrRef.changeOrder(out errMsg, out logMsg, id, id2);
				this.DISP();
				this.DGV.CurrentCell = this.DGV["NO", (int)upperRowIndex];
			}
		}
		private void Btn_down_Click(object sender, EventArgs e)
		{
			if (this.DGV.CurrentRow == null) return;	// 一覧が空
			uint lowerRowIndex = uint.Parse(this.DGV.CurrentRow.Index.ToString()) + 1u;
			// With 3 records and row 2 selected, lowerRowIndex is 3, which is not below the count,
			// so the last row does not move.
			if (lowerRowIndex < this.taxingDistrictMgrRef.count)
			{
				uint id = uint.Parse((string)this.DGV.SelectedRows[0].Cells["課税区分データＩＤ"].Value);
				uint id2 = uint.Parse((string)this.DGV["課税区分データＩＤ", (int)lowerRowIndex].Value);
				string errMsg;
				string logMsg;
				this.taxingDistrictMgrRef.changeOrder(out errMsg, out logMsg, id, id2);
				this.DISP();
				this.DGV.CurrentCell = this.DGV["NO", (int)lowerRowIndex];
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Lays out a fixed-size 700 by 400 dialog with the grid above and the buttons below a
		/// splitter that cannot be moved.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(TaxingDistrictForm));
			this.split = new System.Windows.Forms.SplitContainer();
			this.DGV = new System.Windows.Forms.DataGridView();
			this.Btn_down = new System.Windows.Forms.Button();
			this.Btn_up = new System.Windows.Forms.Button();
			this.Btn_close = new System.Windows.Forms.Button();
			this.Btn_del = new System.Windows.Forms.Button();
			this.Btn_chg = new System.Windows.Forms.Button();
			this.Btn_add = new System.Windows.Forms.Button();
			this.split.Panel1.SuspendLayout();
			this.split.Panel2.SuspendLayout();
			this.split.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.DGV).BeginInit();
			base.SuspendLayout();
			this.split.Dock = System.Windows.Forms.DockStyle.Fill;
			this.split.IsSplitterFixed = true;
			this.split.Location = new System.Drawing.Point(0, 0);
			this.split.Name = "split";
			this.split.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.split.Panel1.Controls.Add(this.DGV);
			this.split.Panel2.Controls.Add(this.Btn_down);
			this.split.Panel2.Controls.Add(this.Btn_up);
			this.split.Panel2.Controls.Add(this.Btn_close);
			this.split.Panel2.Controls.Add(this.Btn_del);
			this.split.Panel2.Controls.Add(this.Btn_chg);
			this.split.Panel2.Controls.Add(this.Btn_add);
			this.split.Size = new System.Drawing.Size(692, 366);
			this.split.SplitterDistance = 300;
			this.split.TabIndex = 1;
			this.DGV.AllowUserToAddRows = false;
			this.DGV.AllowUserToDeleteRows = false;
			this.DGV.AllowUserToResizeRows = false;
			this.DGV.BackgroundColor = System.Drawing.Color.White;
			this.DGV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.DGV.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.DGV.DefaultCellStyle = dataGridViewCellStyle2;
			this.DGV.Location = new System.Drawing.Point(12, 12);
			this.DGV.MultiSelect = false;
			this.DGV.Name = "DGV";
			this.DGV.ReadOnly = true;
			this.DGV.RowHeadersVisible = false;
			this.DGV.RowTemplate.Height = 21;
			this.DGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.DGV.Size = new System.Drawing.Size(668, 284);
			this.DGV.StandardTab = true;
			this.DGV.TabIndex = 0;
			this.Btn_down.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.Btn_down.Location = new System.Drawing.Point(472, 13);
			this.Btn_down.Name = "Btn_down";
			this.Btn_down.Size = new System.Drawing.Size(59, 38);
			this.Btn_down.TabIndex = 5;
			this.Btn_down.Text = "▼";
			this.Btn_down.UseVisualStyleBackColor = true;
			this.Btn_down.Click += new EventHandler(this.Btn_down_Click);
			this.Btn_up.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.Btn_up.Location = new System.Drawing.Point(392, 13);
			this.Btn_up.Name = "Btn_up";
			this.Btn_up.Size = new System.Drawing.Size(59, 38);
			this.Btn_up.TabIndex = 4;
			this.Btn_up.Text = "▲";
			this.Btn_up.UseVisualStyleBackColor = true;
			this.Btn_up.Click += new EventHandler(this.Btn_up_Click);
			this.Btn_close.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.Btn_close.Location = new System.Drawing.Point(579, 13);
			this.Btn_close.Name = "Btn_close";
			this.Btn_close.Size = new System.Drawing.Size(101, 38);
			this.Btn_close.TabIndex = 6;
			this.Btn_close.Text = "閉じる";
			this.Btn_close.UseVisualStyleBackColor = true;
			this.Btn_close.Click += new EventHandler(this.Btn_close_Click);
			this.Btn_del.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.Btn_del.Location = new System.Drawing.Point(252, 13);
			this.Btn_del.Name = "Btn_del";
			this.Btn_del.Size = new System.Drawing.Size(101, 38);
			this.Btn_del.TabIndex = 3;
			this.Btn_del.Text = "削除";
			this.Btn_del.UseVisualStyleBackColor = true;
			this.Btn_del.Click += new EventHandler(this.Btn_del_Click);
			this.Btn_chg.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.Btn_chg.Location = new System.Drawing.Point(132, 13);
			this.Btn_chg.Name = "Btn_chg";
			this.Btn_chg.Size = new System.Drawing.Size(101, 38);
			this.Btn_chg.TabIndex = 2;
			this.Btn_chg.Text = "変更";
			this.Btn_chg.UseVisualStyleBackColor = true;
			this.Btn_chg.Click += new EventHandler(this.Btn_chg_Click);
			this.Btn_add.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			this.Btn_add.Location = new System.Drawing.Point(12, 13);
			this.Btn_add.Name = "Btn_add";
			this.Btn_add.Size = new System.Drawing.Size(101, 38);
			this.Btn_add.TabIndex = 1;
			this.Btn_add.Text = "追加";
			this.Btn_add.UseVisualStyleBackColor = true;
			this.Btn_add.Click += new EventHandler(this.Btn_add_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(692, 366);
			base.Controls.Add(this.split);
			base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(700, 400);
			base.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(700, 400);
			base.Name = "TaxingDistrictForm";
			base.ShowInTaskbar = false;
			base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "課税区分設定";
			this.split.Panel1.ResumeLayout(false);
			this.split.Panel2.ResumeLayout(false);
			this.split.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.DGV).EndInit();
			base.ResumeLayout(false);
		}
		private void NewDataSet()
		{
			// Every column is added by name only, which makes it a string column, so the values
			// DISP assigns are stored as text.
			this.DGV_DATA.Tables.Add("TaxingDistrictCfg");
			this.DGV_DATA.Tables["TaxingDistrictCfg"].Columns.Add("NO");
			this.DGV_DATA.Tables["TaxingDistrictCfg"].Columns.Add("名称");
			this.DGV_DATA.Tables["TaxingDistrictCfg"].Columns.Add("短縮ID");
			this.DGV_DATA.Tables["TaxingDistrictCfg"].Columns.Add("税率");
			this.DGV_DATA.Tables["TaxingDistrictCfg"].Columns.Add("端数計算方法");
			this.DGV_DATA.Tables["TaxingDistrictCfg"].Columns.Add("課税区分データＩＤ");
			this.DGV.DataSource = this.DGV_DATA;
			this.DGV.DataMember = "TaxingDistrictCfg";
			this.DGV.Columns["NO"].Width = 40;
			this.DGV.Columns["名称"].Width = 150;
			this.DGV.Columns["短縮ID"].Width = 150;
			this.DGV.Columns["税率"].Width = 100;
			this.DGV.Columns["端数計算方法"].Width = 140;
			this.DGV.Columns["課税区分データＩＤ"].Width = 30;
			// Sorting is turned off so the grid order stays the manager's order, which the up,
			// down and row-restoring logic depends on.
			for (int i = 0; i < this.DGV.Columns.Count; i++)
			{
				this.DGV.Columns[i].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
				this.DGV.Columns[i].HeaderCell.Style.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			}
			// The id column is kept but hidden, because the handlers read record ids from it.
			this.DGV.Columns["課税区分データＩＤ"].Visible = false;
		}
		private void DISP()
		{
			uint order = 0u;
			string errMsg;
			string logMsg;
			string value = "";
			// Clears and refills the whole table on every call, so earlier rows and the previous
			// selection are gone.
			this.DGV_DATA.Tables["TaxingDistrictCfg"].Rows.Clear();
			while (order < this.taxingDistrictMgrRef.count)
			{
				System.Data.DataRow dataRow = this.DGV_DATA.Tables["TaxingDistrictCfg"].NewRow();
				TaxingDistrictData taxingDistrictData;
				this.taxingDistrictMgrRef.getByOrder(out errMsg, out logMsg, out taxingDistrictData, order);
				// NO is the one-based display position; for example, the record at order 0 shows
				// as 1.
				uint no = order + 1u;
				// value is declared outside the loop, so a roundingOff other than 0, 1 or 2 keeps
				// the previous row's label, or stays empty on the first row.
				switch (taxingDistrictData.roundingOff)
				{
				case 0:
					value = "切捨て";
					break;
				case 1:
					value = "切上げ";
					break;
				case 2:
					value = "四捨五入";
					break;
				}
				dataRow["NO"] = no.ToString();
				dataRow["名称"] = taxingDistrictData.name;
				dataRow["短縮ID"] = taxingDistrictData.keyword;
				dataRow["税率"] = taxingDistrictData.rate;
				dataRow["端数計算方法"] = value;
				dataRow["課税区分データＩＤ"] = taxingDistrictData.id;
				this.DGV_DATA.Tables["TaxingDistrictCfg"].Rows.Add(dataRow);
				order += 1u;
			}
		}
	}
}
