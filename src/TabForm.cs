/*
 * Lists the ledgers of one kind held by TabMgr in a read-only grid and lets the user add, edit,
 * delete and reorder them. The kind passed to the constructor sets the title, hides the cutoff and
 * payment columns for kinds 1 and 2, and filters which ledgers DISP copies into the bound table.
 * Every handler that changes TabMgr then calls DISP, which clears and refills the table, so a
 * handler that wants to keep a selection reselects a row by index afterwards. Deleting a ledger
 * also deletes each transaction in TransactionDataMgr whose idTab matches its ID.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace ElnoZo
{
    public partial class TabForm : Form
    {
        /// <summary>
        /// Holds the single table TabsAdm that the grid is bound to.
        /// </summary>
        private DataSet DGV_DATA = new DataSet();

        private TabMgr tabMgrRef;
		private TransactionDataMgr transactionDataMgrRef;
		/// <summary>
		/// Also filters the rows shown by DISP and is passed on as the kind of any ledger added
		/// here.
		/// </summary>
		private	int state;//小口現金=1 預金=2 売掛=3 買掛=4

        //コンストラクタ
		public TabForm( int s, TabMgr Tab, TransactionDataMgr Tran ){

            InitializeComponent();

			tabMgrRef = Tab;
			transactionDataMgrRef = Tran;
			state = s;   //現状態を保存

			GridCompat.keepColumnsAndCurrentRow(DGV);
			// The columns must exist before STATUS_CHANGE hides some of them, and DISP needs the
			// table, so this order is required.
			NewDataSet();//DataSet生成
			STATUS_CHANGE( state );//状態変更
			DISP();//表示
		}

        //Datasetの作成
		private void NewDataSet()
		{
			//最初に列の設定をしておく
			DGV_DATA.Tables.Add("TabsAdm");
			// Columns.Add with only a name creates string columns, so the ID is stored as text and
			// the handlers read it back by casting to string and calling uint.Parse.
			DGV_DATA.Tables["TabsAdm"].Columns.Add("名称");
			DGV_DATA.Tables["TabsAdm"].Columns.Add("期首残高");
			DGV_DATA.Tables["TabsAdm"].Columns.Add("メモ");
			DGV_DATA.Tables["TabsAdm"].Columns.Add("締め日");
			DGV_DATA.Tables["TabsAdm"].Columns.Add("支払・回収日");
			DGV_DATA.Tables["TabsAdm"].Columns.Add("帳簿データＩＤ");
			// Binding generates grid columns named after the table columns, and the width settings
			// below look them up by those names.
			DGV.DataSource = DGV_DATA;
			DGV.DataMember = "TabsAdm";

			//ＤＧＶのカラム幅
			DGV.Columns["名称"].Width					= 190;
			DGV.Columns["期首残高"].Width					= 110;
			DGV.Columns["メモ"].Width						= 110;
			DGV.Columns["締め日"].Width					= 80;
			DGV.Columns["支払・回収日"].Width				= 140;
			DGV.Columns["帳簿データＩＤ"].Width				= 30;

			for( int i=0; i<DGV.Columns.Count; i++ ){

				// Sorting is disabled so the grid row order stays the TabMgr order, because the up
				// and down buttons swap a ledger with its neighbouring row by position.
				DGV.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;//ソートモード
				DGV.Columns[i].HeaderCell.Style.WrapMode = DataGridViewTriState.False;
			}

			//ＩＤは表示しない
			DGV.Columns["帳簿データＩＤ"].Visible = false;
		}

		//状態遷移
		private void STATUS_CHANGE( int state )
		{
			// Kinds outside 1 to 4 keep the designer title and show every column.
			switch( state )
			{
				case 1:
					PETTY_CASH_State();
					break;
				case 2:
					CREDIT_State();
					break;
				case 3:
					CREDIT_SALES_State();
					break;
				case 4:
					PAYABLE_State();
					break;
				default :break;
			}
		}

		//小口現金状態
		private void PETTY_CASH_State()
		{
			this.Text						= "小口現金出納帳編集";
			DGV.Columns["締め日"].Visible	= false;
			DGV.Columns["支払・回収日"].Visible	= false;
		}

		//預金状態
		private void CREDIT_State()
		{
			this.Text						= "預金出納帳編集";
			DGV.Columns["締め日"].Visible	= false;
			DGV.Columns["支払・回収日"].Visible	= false;
		}

		//売掛状態
		private void CREDIT_SALES_State()
		{
			this.Text						= "売掛帳編集";
		}

		//買掛状態
		private void PAYABLE_State()
		{
			this.Text						= "買掛帳編集";
		}

		//ＤＧＶ表示
        private void DISP()
        {
			// The table is rebuilt from scratch on each call, which resets the current row.
			DGV_DATA.Tables["TabsAdm"].Rows.Clear();

            for (uint i = 0; i < tabMgrRef.count; i++)
            {
                string errMsg;
                string logMsg;
                TabData tabDataTmp;

				string tmpPayMonth			= "";
				string tmpPayDay			= "";
				string tmpPayManagement		= "";
				string tmpCutoffDate		= "";

				tmpPayManagement = "";
				tmpCutoffDate	= "";

				System.Data.DataRow dr = DGV_DATA.Tables["TabsAdm"].NewRow();

                tabMgrRef.getByOrder(out errMsg, out logMsg, out tabDataTmp, i );
				
				// Only ledgers whose kind equals this form's state are listed, so grid rows cover
				// a filtered subset of TabMgr's order.
				if( state == tabDataTmp.kind  ){
					switch( tabDataTmp.cutoffDate ){
					case 0:tmpCutoffDate = "";
							break;
					case 1:tmpCutoffDate = "月末";
							break;
					default :
							// cutoffDate is stored one above the day: 0 means none, 1 means
							// month-end, and 21, for example, shows as day 20.
							tmpCutoffDate = ( tabDataTmp.cutoffDate - 1)+ "日" ;
							break;
					}
					// Without a cutoff date the payment column stays empty.
					if( tabDataTmp.cutoffDate != 0 ){
						// payMonth values outside 0 to 6 leave the month text empty, but the day
						// and the suffix are still written.
						switch( tabDataTmp.payMonth ){
						case 0:	tmpPayMonth = "当月";
								break;
						case 1:	tmpPayMonth = "翌月";
								break;
						case 2:	tmpPayMonth = "翌々月";
								break;
						case 3:	tmpPayMonth = "３ヵ月後";
								break;
						case 4:	tmpPayMonth = "４ヵ月後";
								break;
						case 5:	tmpPayMonth = "５ヵ月後";
								break;
						case 6:	tmpPayMonth = "６ヵ月後";
								break;
						}

						// Unlike cutoffDate, payDate uses 0 for month-end and the plain day number
						// for everything else.
						if( tabDataTmp.payDate==0 ){
							tmpPayDay = "月末";
						}
						else{
							tmpPayDay = ( tabDataTmp.payDate ) + "日" ;
						}

						// Kind 3 gets the collection suffix and every other kind gets the payment
						// suffix.
						tmpPayManagement = tmpPayMonth + " " + tmpPayDay + ( tabDataTmp.kind == 3 ? "回収":"払い"  ) ;
					}
					dr["名称"]					= tabDataTmp.name;
					dr["期首残高"]				= tabDataTmp.initialBalance.ToString();
					dr["メモ"]					= tabDataTmp.memo; 
					dr["締め日"]				= tmpCutoffDate;
					dr["支払・回収日"]			= tmpPayManagement;
					dr["帳簿データＩＤ"]		= tabDataTmp.id;
					DGV_DATA.Tables["TabsAdm"].Rows.Add(dr);
				}
			}
		}

		//イベント

		//追加ボタンクリック
		private void Tab_Btn_add_Click(object sender, EventArgs e)
		{
				int DialogResult;
				string errMsg;
				string logMsg;

				TabEditForm tabForm = new TabEditForm( state, tabMgrRef );
				DialogResult = (int)tabForm.ShowDialog( this );

				// 1 is DialogResult.OK.
				if( DialogResult==1 ){
					tabMgrRef.add( out errMsg, out logMsg, state, tabForm.TabName, tabForm.TabinitialBalance, tabForm.Tabmemo, tabForm.TabCutoffdate, tabForm.TabPayMonth, tabForm.TabPayDay);

					DISP();
					tabForm.Close();
				}
				tabForm.Dispose();
		}

		//変更ボタンクリック
		private void Tab_Btn_chg_Click(object sender, EventArgs e)
		{
				int DialogResult;
				uint id;
				TabData tabDataTmp = new TabData();

				if( DGV.Rows.Count == 0 ) return;
				// The row index is kept so the same position can be reselected after DISP rebuilds
				// the grid.
				uint CurrentRowIndex = uint.Parse( DGV.CurrentRow.Index.ToString() );

				id = uint.Parse( (string)( DGV.SelectedRows[0].Cells["帳簿データＩＤ"].Value) );

				string errMsg;
				string logMsg;
				
				tabMgrRef.getById( out errMsg, out logMsg, out tabDataTmp, id );

				TabEditForm tabForm = new TabEditForm( tabDataTmp, 1, state, tabMgrRef );

				DialogResult = (int)tabForm.ShowDialog( this );

				if( DialogResult == 1 ){
					tabMgrRef.change( out errMsg, out logMsg, id, tabForm.TabName, tabForm.TabinitialBalance, tabForm.Tabmemo, tabForm.TabCutoffdate, tabForm.TabPayMonth, tabForm.TabPayDay);

					DISP();
					DGV.CurrentCell = DGV["名称",(int)CurrentRowIndex];
				}

				// Close and Dispose run whatever the dialog returned.
				tabForm.Close();
				tabForm.Dispose();
		}

		//削除ボタンクリック
		private void Tab_Btn_del_Click(object sender, EventArgs e)
		{
				if( DGV.Rows.Count == 0 )return;

				uint id; 
				uint idTmp; 
				string DGV_Name;

				DGV_Name = (string)DGV["名称",DGV.CurrentRow.Index].Value;

				// Two confirmations are required, and Cancel on either leaves the ledger and its
				// transactions unchanged.
				if( MessageBox.Show( "帳簿『"+DGV_Name+"』を削除します。\n宜しいですか？",
										"確認", MessageBoxButtons.OKCancel ) == DialogResult.Cancel )
				{
					return;
				}

				if( MessageBox.Show( "本当に削除しても宜しいですか？\n帳簿『"+DGV_Name+"』を削除すると元に戻すことが出来ません",
										"確認", MessageBoxButtons.OKCancel ) == DialogResult.Cancel )
				{
					return;
				}
				
				id = uint.Parse( (string)DGV["帳簿データＩＤ",DGV.CurrentRow.Index].Value );

				string errMsg;
				string logMsg;
				
				tabMgrRef.delete( out errMsg, out logMsg, id );

				TransactionData transactionDataTmp = new TransactionData();

				for( uint i = 0; i<transactionDataMgrRef.count; i++ ){

					transactionDataMgrRef.getByOrder( out errMsg, out logMsg, out transactionDataTmp, i );

					if( transactionDataTmp.idTab == id ){

						idTmp = transactionDataTmp.id;
					
						transactionDataMgrRef.delete( out errMsg, out logMsg, idTmp );
						// After a delete, this decrement offsets the loop's increment so the same
						// position is read again on the next pass; at 0 the uint wraps to its
						// maximum, and the increment brings it back to 0.
						i--;
					}
				}
				DISP();
		}

		//上ボタンクリック
		private void Tab_Btn_up_Click(object sender, EventArgs e)
		{
				if( DGV.Rows.Count <= 1 )return;

				uint idFirst;
				uint idBefore;
				uint idCurrent;
				uint idNext;

				uint rowIndex			= (uint)DGV.CurrentRow.Index;
				idFirst					= uint.Parse( rowIndex.ToString() );
				idBefore				= uint.Parse(DGV.CurrentRow.Index.ToString())-1;

				// Row 0 has nothing above it, and this check also keeps the wrapped idBefore from
				// being used.
				if(idFirst!=0)
				{
					idCurrent				= uint.Parse((string)(DGV.SelectedRows[0].Cells["帳簿データＩＤ"].Value));
					idNext					= uint.Parse( (string)DGV["帳簿データＩＤ",(int)idBefore].Value );

					string errMsg;
					string logMsg;

					// changeOrder receives ledger IDs rather than positions, and the moved ledger
					// is then reselected at its new row.
					tabMgrRef.changeOrder( out errMsg, out logMsg, idCurrent, idNext );

					DISP();
					DGV.CurrentCell = DGV["名称",(int)idBefore];
				}
		}

		//下ボタンクリック
		private void Tab_Btn_down_Click(object sender, EventArgs e)
		{
				if( DGV.Rows.Count <= 1 )return;

				uint idCurrent;
				uint idNext;
				uint idLast;
				uint idBefore;

				uint rowIndex			= (uint)DGV.CurrentRow.Index;
				idCurrent				= uint.Parse( rowIndex.ToString() );
				idNext					= uint.Parse(DGV.CurrentRow.Index.ToString())+1;

				// The last row cannot move down.
				if(idCurrent!=DGV.Rows.Count-1)
				{
					idBefore				= uint.Parse((string)(DGV.SelectedRows[0].Cells["帳簿データＩＤ"].Value));
					idLast					= uint.Parse( (string)DGV["帳簿データＩＤ",(int)idNext].Value );

					string errMsg;
					string logMsg;

					tabMgrRef.changeOrder( out errMsg, out logMsg, idBefore, idLast );

					DISP();
					DGV.CurrentCell = DGV["名称",(int)idNext];
				}
		}

		//閉じるボタンクリック
		private void Tab_Btn_close_Click(object sender, EventArgs e)
		{
			this.Close();
		}
    }
}
