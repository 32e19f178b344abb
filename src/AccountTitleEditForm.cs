/*
 * A modal dialog that adds or changes one account title within one book. The constructor stores
 * the title, mode, book index, manager and id, then STATUS_CHANGE fills the controls. Add mode
 * only relabels the button. Change mode copies the title's name, keyword, book flags and that
 * book's deposit/withdrawal setting into the controls. Both modes then relabel the radio buttons
 * for the book. Btn_edit_Click validates the name and closes with OK, after which the caller reads
 * the entered values through the read-only properties.
 */
namespace ElnoZo
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// AccountTitleEditForm の概要の説明です。
	/// </summary>
	public class AccountTitleEditForm : System.Windows.Forms.Form
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.GroupBox groupBox2;
		public System.Windows.Forms.GroupBox groupBox3;
		public System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.TextBox NameTB;
		private System.Windows.Forms.CheckBox PAYABLECB;
		private System.Windows.Forms.CheckBox CREDITSALESCB;
		private System.Windows.Forms.CheckBox CREDITCB;
		private System.Windows.Forms.CheckBox PETTY_CASHCB;
		private System.Windows.Forms.CheckBox CASHCB;
		private System.Windows.Forms.TextBox KeyTB;
		private System.Windows.Forms.Button Btn_edit;
		private System.Windows.Forms.Button Btn_cancel;
		private System.Windows.Forms.RadioButton radioBtn_Debtor;
		private System.Windows.Forms.RadioButton radioBtn_Creditor;
		private System.Windows.Forms.RadioButton radioBtn_Both;

		private AccountTitleMgr accountTitleMgrRef;
		private AccountTitleData Data;
		/// <summary>
		/// Book index 0 to 4; it selects which book's setting and radio labels are used, and which
		/// list the duplicate-name check scans.
		/// </summary>
		private int state;
		/// <summary>
		/// 0 means add; any other value shows the change state.
		/// </summary>
		private int MODE;
		/// <summary>
		/// Id of the title being changed; it is excluded from the duplicate-name check only when
		/// MODE is 1.
		/// </summary>
		private uint id;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountTitleEditForm));
			this.NameTB = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.KeyTB = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.CREDITCB = new System.Windows.Forms.CheckBox();
			this.PETTY_CASHCB = new System.Windows.Forms.CheckBox();
			this.CASHCB = new System.Windows.Forms.CheckBox();
			this.PAYABLECB = new System.Windows.Forms.CheckBox();
			this.CREDITSALESCB = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.radioBtn_Both = new System.Windows.Forms.RadioButton();
			this.radioBtn_Creditor = new System.Windows.Forms.RadioButton();
			this.radioBtn_Debtor = new System.Windows.Forms.RadioButton();
			this.Btn_edit = new System.Windows.Forms.Button();
			this.Btn_cancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// NameTB
			// 
			this.NameTB.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.NameTB.Location = new System.Drawing.Point(18, 22);
			this.NameTB.Name = "NameTB";
			this.NameTB.Size = new System.Drawing.Size(100, 23);
			this.NameTB.TabIndex = 1;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.NameTB);
			this.groupBox1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.groupBox1.ForeColor = System.Drawing.Color.Black;
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(135, 60);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "科目";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.KeyTB);
			this.groupBox2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.groupBox2.ForeColor = System.Drawing.Color.Black;
			this.groupBox2.Location = new System.Drawing.Point(12, 78);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(135, 59);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "短縮ID";
			// 
			// KeyTB
			// 
			this.KeyTB.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.KeyTB.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.KeyTB.Location = new System.Drawing.Point(18, 20);
			this.KeyTB.Name = "KeyTB";
			this.KeyTB.ShortcutsEnabled = false;
			this.KeyTB.Size = new System.Drawing.Size(100, 23);
			this.KeyTB.TabIndex = 1;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.CREDITCB);
			this.groupBox3.Controls.Add(this.PETTY_CASHCB);
			this.groupBox3.Controls.Add(this.CASHCB);
			this.groupBox3.Controls.Add(this.PAYABLECB);
			this.groupBox3.Controls.Add(this.CREDITSALESCB);
			this.groupBox3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.groupBox3.ForeColor = System.Drawing.Color.Black;
			this.groupBox3.Location = new System.Drawing.Point(153, 12);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(164, 125);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "使用帳簿";
			// 
			// CREDITCB
			// 
			this.CREDITCB.AutoSize = true;
			this.CREDITCB.Checked = true;
			this.CREDITCB.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CREDITCB.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.CREDITCB.Location = new System.Drawing.Point(20, 81);
			this.CREDITCB.Name = "CREDITCB";
			this.CREDITCB.Size = new System.Drawing.Size(107, 20);
			this.CREDITCB.TabIndex = 3;
			this.CREDITCB.Text = "預金出納帳";
			this.CREDITCB.UseVisualStyleBackColor = true;
			// 
			// PETTY_CASHCB
			// 
			this.PETTY_CASHCB.AutoSize = true;
			this.PETTY_CASHCB.Checked = true;
			this.PETTY_CASHCB.CheckState = System.Windows.Forms.CheckState.Checked;
			this.PETTY_CASHCB.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.PETTY_CASHCB.Location = new System.Drawing.Point(20, 55);
			this.PETTY_CASHCB.Name = "PETTY_CASHCB";
			this.PETTY_CASHCB.Size = new System.Drawing.Size(139, 20);
			this.PETTY_CASHCB.TabIndex = 2;
			this.PETTY_CASHCB.Text = "小口現金出納帳";
			this.PETTY_CASHCB.UseVisualStyleBackColor = true;
			// 
			// CASHCB
			// 
			this.CASHCB.AutoSize = true;
			this.CASHCB.Checked = true;
			this.CASHCB.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CASHCB.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.CASHCB.Location = new System.Drawing.Point(20, 29);
			this.CASHCB.Name = "CASHCB";
			this.CASHCB.Size = new System.Drawing.Size(107, 20);
			this.CASHCB.TabIndex = 1;
			this.CASHCB.Text = "現金出納帳";
			this.CASHCB.UseVisualStyleBackColor = true;
			// 
			// PAYABLECB
			// 
			this.PAYABLECB.AutoSize = true;
			this.PAYABLECB.Checked = true;
			this.PAYABLECB.CheckState = System.Windows.Forms.CheckState.Checked;
			this.PAYABLECB.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.PAYABLECB.Location = new System.Drawing.Point(52, 56);
			this.PAYABLECB.Name = "PAYABLECB";
			this.PAYABLECB.Size = new System.Drawing.Size(75, 20);
			this.PAYABLECB.TabIndex = 5;
			this.PAYABLECB.Text = "買掛帳";
			this.PAYABLECB.UseVisualStyleBackColor = true;
			this.PAYABLECB.Visible = false;
			// 
			// CREDITSALESCB
			// 
			this.CREDITSALESCB.AutoSize = true;
			this.CREDITSALESCB.Checked = true;
			this.CREDITSALESCB.CheckState = System.Windows.Forms.CheckState.Checked;
			this.CREDITSALESCB.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.CREDITSALESCB.Location = new System.Drawing.Point(52, 28);
			this.CREDITSALESCB.Name = "CREDITSALESCB";
			this.CREDITSALESCB.Size = new System.Drawing.Size(75, 20);
			this.CREDITSALESCB.TabIndex = 4;
			this.CREDITSALESCB.Text = "売掛帳";
			this.CREDITSALESCB.UseVisualStyleBackColor = true;
			this.CREDITSALESCB.Visible = false;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.radioBtn_Both);
			this.groupBox4.Controls.Add(this.radioBtn_Creditor);
			this.groupBox4.Controls.Add(this.radioBtn_Debtor);
			this.groupBox4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.groupBox4.ForeColor = System.Drawing.Color.Black;
			this.groupBox4.Location = new System.Drawing.Point(323, 12);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(120, 125);
			this.groupBox4.TabIndex = 4;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "入金・出金";
			// 
			// radioBtn_Both
			// 
			this.radioBtn_Both.AutoSize = true;
			this.radioBtn_Both.Checked = true;
			this.radioBtn_Both.Font = new System.Drawing.Font("MS UI Gothic", 12F);
			this.radioBtn_Both.Location = new System.Drawing.Point(18, 81);
			this.radioBtn_Both.Name = "radioBtn_Both";
			this.radioBtn_Both.Size = new System.Drawing.Size(58, 20);
			this.radioBtn_Both.TabIndex = 6;
			this.radioBtn_Both.TabStop = true;
			this.radioBtn_Both.Text = "両方";
			this.radioBtn_Both.UseVisualStyleBackColor = true;
			// 
			// radioBtn_Creditor
			// 
			this.radioBtn_Creditor.AutoSize = true;
			this.radioBtn_Creditor.Font = new System.Drawing.Font("MS UI Gothic", 12F);
			this.radioBtn_Creditor.Location = new System.Drawing.Point(18, 55);
			this.radioBtn_Creditor.Name = "radioBtn_Creditor";
			this.radioBtn_Creditor.Size = new System.Drawing.Size(58, 20);
			this.radioBtn_Creditor.TabIndex = 5;
			this.radioBtn_Creditor.TabStop = true;
			this.radioBtn_Creditor.Text = "出金";
			this.radioBtn_Creditor.UseVisualStyleBackColor = true;
			// 
			// radioBtn_Debtor
			// 
			this.radioBtn_Debtor.AutoSize = true;
			this.radioBtn_Debtor.Font = new System.Drawing.Font("MS UI Gothic", 12F);
			this.radioBtn_Debtor.Location = new System.Drawing.Point(18, 27);
			this.radioBtn_Debtor.Name = "radioBtn_Debtor";
			this.radioBtn_Debtor.Size = new System.Drawing.Size(58, 20);
			this.radioBtn_Debtor.TabIndex = 4;
			this.radioBtn_Debtor.TabStop = true;
			this.radioBtn_Debtor.Text = "入金";
			this.radioBtn_Debtor.UseVisualStyleBackColor = true;
			// 
			// Btn_edit
			// 
			this.Btn_edit.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.Btn_edit.Location = new System.Drawing.Point(206, 152);
			this.Btn_edit.Name = "Btn_edit";
			this.Btn_edit.Size = new System.Drawing.Size(115, 32);
			this.Btn_edit.TabIndex = 5;
			this.Btn_edit.Text = "追加/変更";
			this.Btn_edit.UseVisualStyleBackColor = true;
			this.Btn_edit.Click += new System.EventHandler(this.Btn_edit_Click);
			// 
			// Btn_cancel
			// 
			this.Btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Btn_cancel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.Btn_cancel.Location = new System.Drawing.Point(327, 152);
			this.Btn_cancel.Name = "Btn_cancel";
			this.Btn_cancel.Size = new System.Drawing.Size(115, 32);
			this.Btn_cancel.TabIndex = 6;
			this.Btn_cancel.Text = "キャンセル";
			this.Btn_cancel.UseVisualStyleBackColor = true;
			this.Btn_cancel.Click += new System.EventHandler(this.Btn_cancel_Click);
			// 
			// AccountTitleEditForm
			// 
			this.AcceptButton = this.Btn_edit;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(462, 196);
			this.Controls.Add(this.Btn_cancel);
			this.Controls.Add(this.Btn_edit);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(470, 230);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(470, 230);
			this.Name = "AccountTitleEditForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "科目変更・追加";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		public AccountTitleEditForm( AccountTitleData a, int M, int s, AccountTitleMgr am, uint ID)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			Data = a;
			state=s;
			accountTitleMgrRef=am;
			MODE=M;
			id=ID;

			// Must run after InitializeComponent and the field assignments, because it writes to
			// controls and reads Data and state.
			STATUS_CHANGE();
		}

		private void ADD_State()
		{
			this.Btn_edit.Text = "追加";
		}


		private void CHG_State()
		{
			this.Btn_edit.Text = "変更";

			this.NameTB.Text = Data.name;
			this.KeyTB.Text = Data.keyword;

			this.CASHCB.Checked = Data.CfgCash.use;
			this.PETTY_CASHCB.Checked = Data.CfgPettyCash.use;
			this.CREDITCB.Checked = Data.CfgCredit.use;
			// The receivable and payable boxes are hidden by the designer, yet their Checked
			// values are still set here and still returned by the properties.
			this.CREDITSALESCB.Checked = Data.CfgCreditSales.use;
			this.PAYABLECB.Checked = Data.CfgPayable.use;

			// A state or dispBPArea value outside these cases changes no radio button, so the
			// designer default, radioBtn_Both, stays checked.
			switch(state)
			{
				case 0:   //現金
					{
						switch(Data.CfgCash.dispBPArea)
						{
							case 0:   //debtor
								STATE_DEBTOR();
								break;
							case 1:   //creditor
								STATE_CREDITOR();
								break;
							case 2:   //both
								STATE_BOTH();
								break;
						}

						break;
					}
				case 1:   //小口現金
					{
						switch(Data.CfgPettyCash.dispBPArea)
						{
							case 0:   //debtor
								STATE_DEBTOR();
								break;
							case 1:   //creditor
								STATE_CREDITOR();
								break;
							case 2:   //both
								STATE_BOTH();
								break;
						}

						break;
					}
				case 2:   //預金
					{
						switch( Data.CfgCredit.dispBPArea)
						{
							case 0:   //debtor
								STATE_DEBTOR();
								break;
							case 1:   //creditor
								STATE_CREDITOR();
								break;
							case 2:   //both
								STATE_BOTH();
								break;
						}
						break;
					}
				case 3:   //売掛金
					{
						switch( Data.CfgCreditSales.dispBPArea )
						{
							case 0:   //debtor
								STATE_DEBTOR();
								break;
							case 1:   //creditor
								STATE_CREDITOR();
								break;
							case 2:   //both
								STATE_BOTH();
								break;
						}

						break;
					}
				case 4:   //買掛金
					{
						// For the payable book the stored values 0 and 1 select the opposite radio
						// buttons from the other books, e.g. 0 checks radioBtn_Creditor.
						switch( Data.CfgPayable.dispBPArea)
						{
							case 0:   //debtor
								STATE_CREDITOR();
								break;
							case 1:   //creditor
								STATE_DEBTOR();
								break;
							case 2:   //both
								STATE_BOTH();
								break;
						}
						break;
					}
			}
		}

		private void STATUS_CHANGE()
		{
			if(MODE==0)   //add
			{
				 ADD_State();
			}
			else	 //chg
			{
				 CHG_State();
			}

			switch(state)
			{
				case 0:   //現金
					radioBtn_Debtor.Text = "入金";
					radioBtn_Creditor.Text = "出金";
					break;
				case 1:   //小口
					radioBtn_Debtor.Text = "入金";
					radioBtn_Creditor.Text = "出金";
					break;
				case 2:   //預金
					radioBtn_Debtor.Text = "預入";
					radioBtn_Creditor.Text = "引出";
					break;
				case 3:   //売掛金
					radioBtn_Debtor.Text = "売上";
					radioBtn_Creditor.Text = "入金";
					break;
				case 4:   //買掛金
					radioBtn_Debtor.Text = "支払";
					radioBtn_Creditor.Text = "仕入";
					break;
			}
		}


		private void STATE_DEBTOR()
		{
			radioBtn_Debtor.Checked  = true;
		}

		private void STATE_CREDITOR()
		{
			radioBtn_Creditor.Checked  = true;
		}

		private void STATE_BOTH()
		{
			radioBtn_Both.Checked  = true;
		}

		private void Btn_edit_Click(object sender, System.EventArgs e)
		{
			//チェック
			//科目名が空か？
			if(NameTB.Text == "")
			{
				// Only an exactly empty name is refused; a name made of spaces passes.
				MessageBox.Show("科目名を入力して下さい");
			    NameTB.Focus();
				return;
			}

			// Scans every title of the current book by position; names are compared with exact,
			// case-sensitive string equality.
			for(uint i=0;i<accountTitleMgrRef.count;i++)
			{
				string errMsg,logMsg;
				AccountTitleData other;   // Data は変更前の科目のまま残す
				accountTitleMgrRef.getByOrder( out errMsg, out logMsg, out other, state, i);

				// When changing, the title's own entry is skipped by id, so keeping the same name
				// is allowed; on a clash the box is reset to the old name.
				if(MODE==1)
				{
					if(( AccountTitleName == other.name )&&( this.id != other.id))
					{
						MessageBox.Show( "同じ名前の科目が存在します。\n別の科目名で登録して下さい");
						NameTB.Text = Data.name;
						NameTB.Focus();
						return;
					}
				}
				else
				{
					if( AccountTitleName == other.name )
					{
						MessageBox.Show( "同じ名前の科目が存在します。\n別の科目名で登録して下さい");
						NameTB.Focus();
						return;
					}
				}
			}

			// Setting DialogResult before Close makes ShowDialog return OK, which tells the caller
			// that the properties hold accepted input.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void Btn_cancel_Click(object sender, System.EventArgs e)
		{
			// Btn_cancel has DialogResult Cancel from the designer, so the caller sees Cancel.
			Close();
		}

		//
		//  プロパティの定義
		//

		public string AccountTitleName
		{
			get{
				return NameTB.Text;
			}
		}

		public string AccountTitleKeyWord
		{
			get{
				return KeyTB.Text;
			}
		}

		public bool AccountTitleCASHChacked
		{
			get{
				return CASHCB.Checked;
			}
		}

		public bool AccountTitlePETTY_CASHChacked
		{
			get{
				return PETTY_CASHCB.Checked;
			}
		}

		public bool AccountTitleCREDITChacked
		{
			get{
				return CREDITCB.Checked;
			}
		}

		public bool AccountTitleCREDIT_SALESChacked
		{
			get{
				return CREDITSALESCB.Checked;
			}
		}

		public bool AccountTitlePAYABLEChacked
		{
			get{
				return PAYABLECB.Checked;
			}
		}

		/// <summary>
		/// Returns 0 when the first radio button is checked, 1 for the second, otherwise 2,
		/// whatever the book is.
		/// </summary>
		public int AccountTitleBalanceState{
			get{
				if(radioBtn_Debtor.Checked)
					return 0;
				else if(radioBtn_Creditor.Checked)
					return 1;
				else
					return 2;
			}
		}
    }
}
