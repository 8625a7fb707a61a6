/*
 * Runs a search dialog for instruction-document records. On load it asks the web API for
 * product-category and document-code lists and fills the two combo boxes. The search button posts
 * the entered text and the combo values to the same API, then binds the returned DataTable to a
 * result grid whose columns are laid out from listConfAry. After a search, setImage turns the
 * reference column into preview links on the qualifying rows, and clicking one of those links
 * opens the record's reference file. Pressing a row's select button rebuilds retData from either
 * an API detail list or the record's downloaded Excel file, and then closes the dialog. The column
 * indexes that initSpread captures are shared state read by setImage and both grid handlers, so
 * initSpread must run before any of them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagementCommon;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using System.Data;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Drawing;
using FarPoint.Win;
using DrawingManagementParking.Const;
using System.IO;
using FarPoint.Win.Spread.Model;
using Newtonsoft.Json.Linq;
using ExcelDataReader;

using HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment;
using VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment;
using Properties = DrawingManagementParking.Properties;


namespace DrawingManagementParking.Window
{
	/// <summary>
	/// 指示書検索ダイアログ
	/// </summary>
	/// <remarks>yyyy.mm.dd 作成</remarks>
	public partial class GP0001_Dialog : DmsBaseForm
	{
	  ///********************************
	  #region member

	  //データベースから参照したデータテーブル
	  private DataTable retData;

	  /// <summary>
	  /// 選択した指示書明細データの取得・設定を行います。
	  /// </summary>
	  [
		  Browsable(true),
		  Category("ElsaTro Drawing System"),
		  Description("選択した指示書明細データ")
	  ]
	  public DataTable ShijishoList
	  {
		// Returns retData as it stands. It stays null until a select button is pressed, and each
		// press replaces it with a new table whose rows come from the API or from the Excel
		// import.
		get { return retData; }
	  }

	  //DM参照列情報
	  private string[,] listConfAry;
	  //DM参照列情報設定idx
	  private enum listConfIdx
	  {
		/// <summary>
		/// Positions in the second dimension of listConfAry. The declaration order must match the
		/// order of the four values in each array row.
		/// </summary>
		LIST_LABEL_ID,
		LIST_BIND_ID,
		LIST_WIDTH,
		LIST_VISIBLE
	  }
	  // 確認列番号
	  private const string COLUMN_NAME_CHECK = "SELECTCHECK";
	  // 列番号
	  private int colIdx_RECORD_ID = -1;
	  /// <summary>
	  /// The column indexes start at -1 and are set only when initSpread matches the label ids in
	  /// listConfAry. With the current table they resolve to 7, 8, 10, 9 and 3 (reference column).
	  /// </summary>
	  private int colIdx_KAITEI_NO = -1;
	  private int colIdx_FILE_FLG = -1;
	  private int colIdx_SECURITY = -1;
	  private int colIdx_Zu = -1;
	  // セキュリティ列名
	  private const string CON_COLUMN_IMAGE = "Image";
	  /// <summary>
	  /// Serves as both the label id and the bind name of a hidden grid column. setImage compares
	  /// that column's cell text with the description of SECURITY.開放.
	  /// </summary>
	  private const string CON_COLUMN_SECURITY = "Security";
	  private const string SEPARATE_CHARACTER_SAKUBAN_KOBAN = "-";

	  //WebAPIのパラメータ名称 検索用
	  private enum SEARCH_REQ_PARAMS
	  {
		/// <summary>
		/// Parameter keys are sent as these member names via ToString. ProcType chooses between the
		/// "SHIJISHO" list search and the "SHIJISHO_SELECT" detail fetch. Magoban is filled from
		/// the Txt_Nengetsu box.
		/// </summary>
		ProcType,
		Shijisho,
		Sakuban,
		Koban,
		Magoban,
		Seihin,
		DocCat,
		RecordId,
		KaiteiNo
	  }

	  //WebAPIのパラメータ名称 リクエスト(起動時情報取得用)
	  private enum LOAD_REQ_PARAMS
	  {
		/// <summary>
		/// The load request sends only this key, with the value "SHIJISHO".
		/// </summary>
		ProcType,
	  }

	  //WebAPIのパラメータ名称 レスポンス(起動時情報取得用)
	  private enum LOAD_RES_PARAMS
	  {
		/// <summary>
		/// Response keys read on load. Each one is deserialized into a DataTable whose display and
		/// value columns are named by TBM_ZOKUSEI_SELECT.
		/// </summary>
		SeihinList,
		DocCatList,
	  }

	  //WebAPIのパラメータ名称 レスポンス
	  private enum SEARCH_RES_PARAMS
	  {
		/// <summary>
		/// Response keys. ShijishoData feeds the grid after a search. ShijishoMeisaiFlg "1" means
		/// ShijishoMeisaiList carries the details; any other value means ShijishoFile describes an
		/// Excel file to import.
		/// </summary>
		ShijishoData,
		ShijishoMeisaiFlg,
		ShijishoMeisaiList,
		ShijishoFile,
	  }
	  #endregion

	  /// <summary>
	  /// コンストラクター
	  /// </summary>
	  /// <remarks>yyyy.mm.dd 作成</remarks>
	  public GP0001_Dialog()
		{
			// Each array row defines one grid column, and the grid column index equals the row
			// index. For example, row 3 (参照) becomes column 3, which initSpread stores in
			// colIdx_Zu. Widths are parsed with int.Parse, so they must stay integer strings. A
			// visibility value other than "1" hides the column, but the column is still bound so
			// its data can be read.
			listConfAry = new string[,]
					{
							//LIST_LABEL_ID															LIST_BIND_ID																LIST_WIDTH		LIST_VISIBLE
							{LabelId.郡内仕様書番号.ToString()                        ,TBW_SHIJISHO_HEADER.SHIJISHONO.ToString()                   ,"110"           ,"1"},
							{LabelId.プロジェクト番号.ToString()                      ,TBW_SHIJISHO_HEADER.SAKUBAN.ToString()                      ,"100"      ,"1"},
							{LabelId.図面番号.ToString()                              ,TBW_SHIJISHO_HEADER.MAGOBAN.ToString()                      ,"70"     ,"1"},
							{LabelId.参照.ToString()                                  ,CON_COLUMN_IMAGE                                            ,"20"      ,"1"},
							{LabelId.製品区分.ToString()                              ,TBW_SHIJISHO_HEADER.SEIHIN_KBN.ToString()                   ,"120"      ,"1"},
							{LabelId.文書記号.ToString()                              ,TBW_SHIJISHO_HEADER.BUNSHO_CODE.ToString()                  ,"120"      ,"1"},
							{LabelId.形式.ToString()                                  ,TBW_SHIJISHO_MEISAI.KATASHIKI.ToString()                    ,"150"      ,"1"},
							{TBW_RECORD.RECORD_ID.ToString()                          ,TBW_RECORD.RECORD_ID.ToString()                             ,"99"      ,"0"},
							{TBW_RECORD.KAITEI_NO.ToString()                          ,TBW_RECORD.KAITEI_NO.ToString()                             ,"99"      ,"0"},
							{CON_COLUMN_SECURITY                                      ,CON_COLUMN_SECURITY                                         ,"99"      ,"0"},
							{TBW_RECORD.FILE_FLG.ToString()                           ,TBW_RECORD.FILE_FLG.ToString()                              ,"99"       ,"0"},
							{LabelId.選択.ToString()                                  ,COLUMN_NAME_CHECK                                           ,"50"      ,"1"},
					};

			InitializeComponent();
		}

	  /// <summary>
	  /// ダイアログ起動時の処理
	  /// </summary>
	  /// <param name="sender"></param>
	  /// <param name="e"></param>
	  /// <remarks>yyyy.mm.dd 作成</remarks>
	  private async void GP0001_Dialog_Load(object sender, EventArgs e)
		{
			// Any exception from setup or the request is reported through DmsSendException with
			// the user id and the form name.
			try
			{
				//画面情報の初期化
				initControl();

				//共通APIによる情報取得
				using (var req = new DmsWebRequest(this))
				{
					// DoPostAsync().Result blocks the UI thread until the post finishes. A false
					// result skips the combo setup and shows nothing.
					req.ProcId = ProcDefine.Other;   // その他
					req.WebAPI = WebAPIDefine.SendHaisokuReq;
					// Only the processing type is sent on load. The response is expected to carry
					// both lists.
					req.SetParams(LOAD_REQ_PARAMS.ProcType.ToString(), "SHIJISHO");
					//リクエストの発行
					if (req.DoPostAsync().Result)
					{
						//エラーが無い場合、取得データを取得
						if (!String.IsNullOrWhiteSpace(req.ResMessageId))
						{
							// A server message ends loading before Init runs, so both combo boxes
							// keep their designer state.
							DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
							return;
						}
						else
						{
							//製品区分テーブル設定
							DataTable seihinList = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.SeihinList.ToString());
							// Init runs before the row check, so an empty list leaves the combo
							// cleared rather than holding stale items.
							Cmb_Seihin.Init();
							if (seihinList.Rows.Count > 0)
							{
								Cmb_Seihin.setDataTable(seihinList, TBM_ZOKUSEI_SELECT.COLUMN_DISP.ToString(), TBM_ZOKUSEI_SELECT.COLUMN_VALUE.ToString());
							}

							//文書記号テーブル設定
							DataTable docCatList = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.DocCatList.ToString());
							Cmb_Shurui.Init();
							if (docCatList.Rows.Count > 0)
							{
								Cmb_Shurui.setDataTable(docCatList, TBM_ZOKUSEI_SELECT.COLUMN_DISP.ToString(), TBM_ZOKUSEI_SELECT.COLUMN_VALUE.ToString());
							}

							// Drops the local references once the combo boxes have been given
							// their tables.
							seihinList = null;
							docCatList = null;
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Same reporting path as the other async event handlers in this class.
				await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
			}
		}

	  /// <summary>
	  /// 指示書番号のテキスト欄からフォーカスが外れた場合
	  /// </summary>
	  /// <param name="sender"></param>
	  /// <param name="e"></param>
	  /// <remarks>yyyy.mm.dd 作成</remarks>
	  private async void Txt_Shijisho_Leave(object sender, EventArgs e)
	  {
			try
			{
				// Upper-cases the text when focus leaves. Only this box and Txt_Sakuban are
				// normalized this way before they are sent to the search.
				Txt_Shijisho.Text = Txt_Shijisho.Text.ToUpper();
			}
			catch (Exception ex)
			{
				await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
			}
		}

	  /// <summary>
	  /// 作番のテキストボックスからフォーカスが外れた場合
	  /// </summary>
	  /// <param name="sender"></param>
	  /// <param name="e"></param>
	  /// <remarks>yyyy.mm.dd 作成</remarks>
	  private async void Txt_Sakuban_Leave(object sender, EventArgs e)
	  {
			try
			{
				// Upper-cases the text when focus leaves. Txt_Koban and Txt_Nengetsu are sent
				// exactly as typed.
				Txt_Sakuban.Text = Txt_Sakuban.Text.ToUpper();
			}
			catch (Exception ex)
			{
				await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);

			}
		}

	  /// <summary>
	  /// 指示書検索ボタン押下時処理
	  /// </summary>
	  /// <param name="sender"></param>
	  /// <param name="e"></param>
	  /// <remarks>yyyy.mm.dd 作成</remarks>
	  private async void Btn_ShijishoSearch_Click(object sender, EventArgs e)
	  {
			// validateSearch only clears the status message, so any input reaches the request.
			try
			{
				// チェック処理
				validateSearch();

				//共通APIによる指示書情報一覧取得
				using (var req = new DmsWebRequest(this))
				{
					// The three text boxes and the combo boxes' Text values are sent as they
					// stand. Empty boxes are sent as empty strings.
					req.ProcId = ProcDefine.Search;   // 検索
					req.ProcName = DmsLanguage.GetText(LabelId.検索);
					req.WebAPI = WebAPIDefine.SendHaisokuReq;
					req.SetParams(SEARCH_REQ_PARAMS.ProcType.ToString(), "SHIJISHO");
					req.SetParams(SEARCH_REQ_PARAMS.Shijisho.ToString(), Txt_Shijisho.Text);
					req.SetParams(SEARCH_REQ_PARAMS.Sakuban.ToString(), Txt_Sakuban.Text);
					req.SetParams(SEARCH_REQ_PARAMS.Koban.ToString(), Txt_Koban.Text);
					// The third text box is sent under the Magoban key.
					req.SetParams(SEARCH_REQ_PARAMS.Magoban.ToString(), Txt_Nengetsu.Text);
					req.SetParams(SEARCH_REQ_PARAMS.Seihin.ToString(), Cmb_Seihin.Text);
					req.SetParams(SEARCH_REQ_PARAMS.DocCat.ToString(), Cmb_Shurui.Text);
					//リクエストの発行
					if (req.DoPostAsync().Result)
					{
						//エラーが無い場合、取得データを取得
						if (!String.IsNullOrWhiteSpace(req.ResMessageId))
						{
							//該当データなし(S0005)以外のメッセージの場合は終了
							if (!req.ResMessageId.Equals("S0005"))
							{
								// Any server message other than S0005 stops here and leaves the
								// previous grid contents untouched. S0005 falls through and the
								// returned table is bound.
								return;
							}
						}

						// The API table is bound through the column bindings set in initSpread.
						// Its columns are matched by the bind names in listConfAry.
						Spr_Result.DataSource = req.DeserializeObject<DataTable>(SEARCH_RES_PARAMS.ShijishoData.ToString());
						// With zero rows the grid is disabled, E0010 is shown, and setImage is
						// skipped. Otherwise the grid is enabled.
						bool isNotShijisho = ((DataTable)Spr_Result.DataSource).Rows.Count == 0;
						Spr_Result.Enabled = !isNotShijisho;

						if (isNotShijisho)
						{
							DMSMessageBox.ShowMessage("E0010");
							return;
						}
					}
				}

				// Runs after a bound result. It also runs when DoPostAsync returns false, in which
				// case it recomputes over the rows already shown.
				setImage();
			}
			catch (Exception ex)
			{
				await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
			}
		}

	  /// <summary>
	  /// Prepares the screen before the load request: localized captions, a disabled grid, and the
	  /// grid column layout.
	  /// </summary>
	  private void initControl()
	  {
		  Grp_Kousei.Text = DmsLanguage.GetText(LabelId.指示書検索条件);

		  // Joins three localized texts with hyphens. For texts A, B and C the label reads
		  // "A-B-C", matching the three boxes separated by the "－" labels.
		  Lbl_SakubanKobanNengetsu.Text = DmsLanguage.GetText(LabelId.作番.ToString()) + "-" + DmsLanguage.GetText(LabelId.枝番.ToString())
									+ "-" + DmsLanguage.GetText(LabelId.年月度.ToString());
		  // Stays disabled until a search returns at least one row.
		  Spr_Result.Enabled = false;

		  initSpread();
	  }

	  /// <summary>
	  /// Spreadの初期化
	  /// </summary>
	  /// <remarks>yyyy.mm.dd 作成</remarks>
	  private void initSpread()
	  {

			//スプレッド初期化
			Spr_Result.InitializeSpread();

			// Every formatting step below applies to the active sheet, which is the one setImage
			// and the click handlers read later.
			SheetView view = Spr_Result.ActiveSheet;
			//シート内容をクリア
			view.ClearRange(0, 0, view.Rows.Count, view.Columns.Count, false);
			view.RowHeader.Visible = false;
			Spr_Result.PaintSelectionHeader = false;
			//列数を設定
			view.ColumnCount = listConfAry.GetLength(0);
			//行単位で選択するよう設定
			view.OperationMode = OperationMode.RowMode;
			Spr_Result.PaintActiveCellInSelection = true;
			//自動設定を解除
			view.AutoGenerateColumns = false;
			//Windowsテーマを適用しない(列見出し)
			view.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
			//選択行の強調を非表示
			Spr_Result.PaintSelectionHeader = false;
			//セルの描画方法を指定(列見出し)
			EnhancedColumnHeaderRenderer eStyle = new EnhancedColumnHeaderRenderer(SystemColors.Control, SystemColors.Control, SystemColors.ControlDark,
				SystemColors.Control, SystemColors.Control, SystemColors.Control, false);
			//Windowsテーマを適用しない
			eStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
			//スタイルを設定
			view.ColumnHeader.DefaultStyle.Renderer = eStyle;

			//仮テーブル
			DataTable dt = new DataTable();

			//データをシートに関連づけ
			for (int i = 0; i < listConfAry.GetLength(0); i++)
			{
				// Visible columns get a localized, left-aligned header and their configured width.
				// Hidden ones (RECORD_ID, KAITEI_NO, Security, FILE_FLG) are only hidden.
				if (listConfAry[i, (int)listConfIdx.LIST_VISIBLE].Equals("1"))
				{
					view.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(listConfAry[i, (int)listConfIdx.LIST_LABEL_ID]);
					view.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
					view.SetColumnWidth(i, int.Parse(listConfAry[i, (int)listConfIdx.LIST_WIDTH]));
				}
				else
				{
					view.Columns[i].Visible = false;

				}
				// Hidden columns are bound too, so that record id, revision, security and file
				// flag values reach cells the handlers can read.
				view.BindDataColumn(i, listConfAry[i, (int)listConfIdx.LIST_BIND_ID]);
				// Builds an empty table with the same column names, so the sheet has its structure
				// before any search.
				dt.Columns.Add(new DataColumn(listConfAry[i, (int)listConfIdx.LIST_BIND_ID]));

				// The 選択 column becomes an unlocked button column. Pressing one of its buttons
				// raises Spr_Result_ButtonClicked.
				if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.選択.ToString()))
				{

					// 「選択」ボタンをセルタイプボタンに入れ替え
					FarPoint.Win.Spread.CellType.ButtonCellType btnSelectbtn = new ButtonCellType();
					// ボタンのテキストをセット
					btnSelectbtn.Text = DmsLanguage.GetText(LabelId.選択.ToString());
					view.Columns[i].CellType = btnSelectbtn;
					view.Columns[i].Locked = false;
				}
				else
				{
					// Every other column is locked so its cells cannot be edited.
					view.Columns[i].Locked = true;
				}

				// Index capture compares label ids, not bind names. The hidden columns use the
				// same string for both, so either would match.
				if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.参照.ToString()))
				{
					// Column 3 with the current table. setImage and both click handlers depend on
					// it.
					colIdx_Zu = i;
				}

				if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(TBW_RECORD.RECORD_ID.ToString()))
				{
					colIdx_RECORD_ID = i;
				}
				if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(TBW_RECORD.KAITEI_NO.ToString()))
				{
					colIdx_KAITEI_NO = i;
				}
				if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(TBW_RECORD.FILE_FLG.ToString()))
				{
					colIdx_FILE_FLG = i;
				}

				if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(CON_COLUMN_SECURITY))
				{
					colIdx_SECURITY = i;
				}
			}
			//データをシートに関連づけ
			view.DataSource = dt.Copy();
	  }

	  /// <summary>
	  /// 検索チェック
	  /// </summary>
	  /// <remarks>yyyy.mm.dd 作成</remarks>
	  private void validateSearch()
	  {
		//使用エラー背景を解除
		resetErrorColor();
		//エラーメッセージを解除
		resetStatusTxt();
	  }

	  /// <summary>
	  /// 使用エラー背景を解除
	  /// </summary>
	  /// <remarks>yyyy.mm.dd 作成</remarks>
	  private void resetErrorColor()
	  {
	  }

	  /// <summary>
	  /// エラーメッセージを解除
	  /// </summary>
	  /// <remarks>yyyy.mm.dd 作成</remarks>
	  private void resetStatusTxt()
	  {
		// The base form's status message is cleared before each search.
		StatusMessage = string.Empty;
	  }

	  /// <summary>
	  /// 一覧に参照ボタンを付ける
	  /// </summary>
	  /// <remarks>yyyy.mm.dd 作成</remarks>
	  private void setImage()
	  {
			// Decides per row whether the reference column shows a preview link, using the hidden
			// security and file-flag cells.
			SheetView view = Spr_Result.ActiveSheet;

			for (int i = 0; i < view.Rows.Count; i++)
			{
				// A row gets a link only when its security text differs from the 開放 description
				// and its file flag is exactly "1". For example, security 開放 with flag "1" gets no
				// link, while any other security with flag "1" gets one.
				if (!view.Cells[i, colIdx_SECURITY].Text.ToString().Equals(DmsCommonConstValue.SECURITY.開放.GetDescription()) &&
					view.Cells[i, colIdx_FILE_FLG].Text.Equals("1"))
				{
					//ボタンを作成する
					FarPoint.Win.Spread.CellType.HyperLinkCellType hllnkBtn = new HyperLinkCellType();
					// A new link cell type with the preview image, centered horizontally, is
					// created for each qualifying row.
					hllnkBtn.BackgroundImage = new Picture(Properties.Resources.preview);
					hllnkBtn.BackgroundImage.AlignHorz = FarPoint.Win.HorizontalAlignment.Center;

					//セルにセルタイプを割当てる
					view.Cells[i, colIdx_Zu].CellType = hllnkBtn;
					// Unlocked so the link can be clicked. All other cells stay locked.
					view.Cells[i, colIdx_Zu].Locked = false;
				}
				else
				{
					// A general cell type with an empty value replaces any link left from an
					// earlier search, so stale links do not survive a new result.
					view.Cells[i, colIdx_Zu].CellType = new FarPoint.Win.Spread.CellType.GeneralCellType();
					view.Cells[i, colIdx_Zu].Value = string.Empty;
					view.Cells[i, colIdx_Zu].Locked = true;
				}
			}
	  }

	  /// <summary>
	  /// エラー時のイベント
	  /// </summary>
	  /// <param name="sender"></param>
	  /// <param name="e"></param>
	  /// <remarks>yyyy.mm.dd 作成</remarks>
	  private void Spr_Result_Error(object sender, FarPoint.Win.Spread.ErrorEventArgs e)
	  {
		//固定セル移動時にエラーが発生
		if (e.EditError == FarPoint.Win.Spread.EditError.NoCurrentCell)
		{
		  // Cancels the NoCurrentCell edit error instead of letting it surface. The comment above
		  // ties this to moving onto a locked cell.
		  e.Cancel = true;
		}
	  }

	  /// <summary>
	  /// セルクリック
	  /// </summary>
	  /// <param name="sender"></param>
	  /// <param name="e"></param>
	  /// <remarks>yyyy.mm.dd 作成</remarks>
	  private async void Spr_Result_CellClick(object sender, CellClickEventArgs e)
	  {
		try
		{
		  // Only clicks in the reference column are handled here. Clicks elsewhere do nothing.
		  if (e.Column == colIdx_Zu)
		  {
			SheetView view = Spr_Result.ActiveSheet;
			// Only cells that setImage turned into links open a file, so plain empty cells in the
			// same column are ignored.
			bool isRefCell = view.GetCellType(e.Row, e.Column) is FarPoint.Win.Spread.CellType.HyperLinkCellType;
			if (isRefCell)
			{
			  // レコードIDが無い場合は処理しない
			  string recordId = view.Cells[e.Row, colIdx_RECORD_ID].Text.ToString();
			  // A row with no record id opens nothing.
			  if (string.IsNullOrEmpty(recordId))
			  {
				return;
			  }

			  // Passes the single record id as a one-element array to the shared command object,
			  // with this form as owner.
			  DmsCommand.GetInstance().OpenRefFile(this, new string[] { recordId });

			  view = null;
			  recordId = null;
			}
		  }
		}
		catch (Exception ex)
		{
		  await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
		}
	  }

	/// <summary>
	/// Returns true and sets filePath when a local PDF or TIFF exists for the record and revision.
	/// Otherwise it returns false with filePath set to "".
	/// </summary>
	private bool checkPdfFilePath(string recordId,int kaiteiNo , out string filePath)
	{
	  bool isEnablePdf = false;
	  filePath = "";

	  // An empty or null record id returns false before any path is built.
	  if (string.IsNullOrEmpty(recordId)) return isEnablePdf;

	  //ファイルダウンロードログパス生成
	  DmsRecordFile recordFile = new DmsRecordFile();
	  recordFile.RECORD_ID = recordId;
	  recordFile.KAITEI_NO = kaiteiNo;
	  recordFile.SetHiddenPath();

	  // For record id R1 and revision 2 the base becomes Hidden_PdfPath + separator + "R1_2", and
	  // ".pdf" or ".tif" is appended.
	  string pdfPath = recordFile.Hidden_PdfPath + System.IO.Path.DirectorySeparatorChar + recordId + "_" + kaiteiNo;
	  // The PDF is preferred. The TIFF is checked only when no PDF exists.
	  if (File.Exists(pdfPath + ".pdf"))
	  {
		//PDFがあれば閲覧
		filePath = pdfPath + ".pdf";
		isEnablePdf = true;
	  }
	  else if (File.Exists(pdfPath + ".tif"))
	  {
		//tifが有れば閲覧
		filePath = pdfPath + ".tif";
		isEnablePdf = true;
	  }

	  return isEnablePdf;
	}

	private enum ExcelSenIgaiRow
	{
	  /// <summary> 個番のセル行番号 </summary>
	  Koban = 8,
	  /// <summary> 明細開始位置のセル行番号 </summary>
	  MeisaiStart = 10,
	  /// <summary> 関連指示書番号1のセル行番号 </summary>
	  KanrenShijishoNo1 = 1,
	  /// <summary> 関連指示書番号2のセル行番号 </summary>
	  KanrenShijishoNo2 = 2,
	  /// <summary> 発行理由のセル行番号 </summary>
	  HakkoRiyu = 2,
	  /// <summary> 実施のセル行番号 </summary>
	  Jisshi = 3,
	  /// <summary> 不良コードのセル行番号 </summary>
	  BadCode = 3,
	  /// <summary> 部品表番のセル行番号 </summary>
	  BuhinhyoNo = 4,
	  /// <summary> D台数のセル行番号 </summary>
	  DaisuD = 6,
	  /// <summary> C台数のセル行番号 </summary>
	  DaisuC = 6,
	  /// <summary> B台数のセル行番号 </summary>
	  DaisuB = 6,
	  /// <summary> A台数のセル行番号 </summary>
	  DaisuA = 6,
	  /// <summary> 配布先日研のセル行番号 </summary>
	  HaifusakiHikae = 27,
	  /// <summary> 配布先管理課のセル行番号 </summary>
	  HaifusakiKomu = 28,
	  /// <summary> 配布先製作課のセル行番号 </summary>
	  HaifusakiSeisaku = 29,
	  /// <summary> 配布先品証課のセル行番号 </summary>
	  HaifusakiHinsho = 30,
	  /// <summary> 配布先資材課のセル行番号 </summary>
	  HaifusakiShizai = 31,
	  /// <summary> 配布先SS課のセル行番号 </summary>
	  HaifusakiService = 33,
	  ///// <summary>
	  ///// 事前図面の修正済み(Yes)のセル行番号
	  ///// </summary>
	  GenzuTeiseiZumi = 1,
	  ///// <summary>
	  ///// 事前図面の修正有無の未定のセル行番号
	  ///// </summary>
	  GenzuTeiseiMi = 2,
	  ///// <summary> 不要のセル行番号 </summary>
	  GenzuTeiseiHuyou = 3,
	  ///// <summary> 図番変更を伴うののセル行番号 </summary>
	  GenzuTeiseiHikaeZumi = 4,
	  ///// <summary> 使用(台数を消し込む)のセル行番号 </summary>
	  GenpinShoriShiyo = 6,
	  ///// <summary> 廃却(入庫して廃却)のセル行番号 </summary>
	  GenpinShoriHaikyaku = 7,
	  ///// <summary> 流用(他品番に流用する)のセル行番号 </summary>
	  GenpinShoriRyuuyo = 8,
	  ///// <summary> 保管(次回使用時に消し込む)のセル行番号 </summary>
	  GenpinShoriHokan = 9,
	  ///// <summary> 手配済み(図面出力)のセル行番号 </summary>
	  ShijiNaiyoTehai = 11,
	  ///// <summary> 組立作業区への連絡(手配完了)のセル行番号 </summary>
	  ShijiNaiyoKumitate = 12,
	  ///// <summary> 図作区の作図への連絡のセル行番号 </summary>
	  ShijiNaiyoZutei = 13,
	  ///// <summary> 設計図面の訂正のセル行番号 </summary>
	  ShijiNaiyoTeisei = 14,
	  ///// <summary> 購入手配依頼のセル行番号 </summary>
	  ShijiNaiyoKounyu = 15,
	  ///// <summary> 試験製作手配のセル行番号 </summary>
	  ShijiNaiyoShiken = 16,
	  ///// <summary> 引当手配依頼のセル行番号 </summary>
	  ShijiNaiyoHikiate = 17,
	  ///// <summary> 振替手配依頼(別作番に部品を振替える)のセル行番号 </summary>
	  ShijiNaiyoFurikae = 18,
	  ///// <summary> 追加工手配(物を追加工する必要は無い)のセル行番号 </summary>
	  ShijiNaiyoTuikakou = 19,
	  ///// <summary> 出庫(部品出庫)／返却(部品再入庫)依頼のセル行番号 </summary>
	  ShijiNaiyoShukkoReinyu = 20,
	}

	  private enum ExcelSenIgaiColumn
	  {
		/// <summary> 郡内仕様書表題のセル列番号 </summary>
		Title = 13,
		/// <summary> 郡内仕様書様式のセル列番号 </summary>
		Form = 35,

		/// <summary> 関連指示書番号1のセル列番号 </summary>
		KanrenShijishoNo1 = 29,
		/// <summary> 関連指示書番号2のセル列番号 </summary>
		KanrenShijishoNo2 = 29,

		/// <summary> 発行理由のセル列番号 </summary>
		HakkoRiyu = 13,
		/// <summary> 実施のセル列番号 </summary>
		Jisshi = 13,
		/// <summary> 不良コードのセル列番号 </summary>
		BadCode = 25,
		/// <summary> 部品表番のセル列番号 </summary>
		BuhinhyoNo = 13,

		/// <summary> D台数のセル列番号 </summary>
		DaisuD = 5,
		/// <summary> C台数のセル列番号 </summary>
		DaisuC = 6,
		/// <summary> B台数のセル列番号 </summary>
		DaisuB = 7,
		/// <summary> A台数のセル列番号 </summary>
		DaisuA = 8,

		/// <summary> 配布先日研のセル列番号 </summary>
		HaifusakiHikae = 2,
		/// <summary> 配布先管理課のセル列番号 </summary>
		HaifusakiKomu = 2,
		/// <summary> 配布先製作課のセル列番号 </summary>
		HaifusakiSeisaku = 2,
		/// <summary> 配布先品証課のセル列番号 </summary>
		HaifusakiHinsho = 2,
		/// <summary> 配布先資材課のセル列番号 </summary>
		HaifusakiShizai = 2,
		/// <summary> 配布先SS課のセル列番号 </summary>
		HaifusakiService = 2,

		///// <summary>
		///// 事前図面の修正済み(Yes)のセル列番号
		///// </summary>
		GenzuTeiseiZumi = 2,
		///// <summary>
		///// 事前図面の修正有無の未定のセル列番号
		///// </summary>
		GenzuTeiseiMi = 2,
		///// <summary> 不要のセル列番号 </summary>
		GenzuTeiseiHuyou = 2,
		///// <summary> 図番変更を伴うののセル列番号 </summary>
		GenzuTeiseiHikaeZumi = 2,

		///// <summary> 使用(台数を消し込む)のセル列番号 </summary>
		GenpinShoriShiyo = 2,
		///// <summary> 廃却(入庫して廃却)のセル列番号 </summary>
		GenpinShoriHaikyaku = 2,
		///// <summary> 流用(他品番に流用する)のセル列番号 </summary>
		GenpinShoriRyuuyo = 2,
		///// <summary> 保管(次回使用時に消し込む)のセル列番号 </summary>
		GenpinShoriHokan = 2,

		///// <summary> 手配済み(図面出力)のセル列番号 </summary>
		ShijiNaiyoTehai = 2,
		///// <summary> 組立作業区への連絡(手配完了)のセル列番号 </summary>
		ShijiNaiyoKumitate = 2,
		///// <summary> 図作区の作図への連絡のセル列番号 </summary>
		ShijiNaiyoZutei = 2,
		///// <summary> 設計図面の訂正のセル列番号 </summary>
		ShijiNaiyoTeisei = 2,
		///// <summary> 購入手配依頼のセル列番号 </summary>
		ShijiNaiyoKounyu = 2,
		///// <summary> 試験製作手配のセル列番号 </summary>
		ShijiNaiyoShiken = 2,
		///// <summary> 引当手配依頼のセル列番号 </summary>
		ShijiNaiyoHikiate = 2,
		///// <summary> 振替手配依頼(別作番に部品を振替える)のセル列番号 </summary>
		ShijiNaiyoFurikae = 2,
		///// <summary> 追加工手配(物を追加工する必要は無い)のセル列番号 </summary>
		ShijiNaiyoTuikakou = 2,
		///// <summary> 出庫(部品出庫)／返却(部品再入庫)依頼のセル列番号 </summary>
		ShijiNaiyoShukkoReinyu = 2,
		/// <summary> 明細から取得した明細番号のセル列番号 </summary>
		Maisai_Koban = 3,
		/// <summary> 明細から取得した完成数量Aのセル列番号 </summary>
		Meisai_A = 8,
		/// <summary> 明細から取得した完成数量Bのセル列番号 </summary>
		Meisai_B = 7,
		/// <summary> 明細から取得した完成数量Cのセル列番号 </summary>
		Meisai_C = 6,
		/// <summary> 明細から取得した完成数量Dのセル列番号 </summary>
		Meisai_D = 5,
		/// <summary> 明細から取得したコードのセル列番号 </summary>
		Meisai_CODE = 9,
		/// <summary> 明細から取得した型番のセル列番号 </summary>
		Meisai_KATABAN = 10,
		/// <summary> 明細から取得した作業のセル列番号 </summary>
		Meisai_SAGYO = 15,
		/// <summary> 明細から取得した品名のセル列番号 </summary>
		Meisai_HINMEI = 16,
		/// <summary> 明細から取得した材質のセル列番号 </summary>
		Meisai_ZAISHITSU = 22,
		/// <summary> 明細から取得した形式のセル列番号 </summary>
		Meisai_KATASHIKI = 25,
		/// <summary> 明細から取得した素材のセル列番号 </summary>
		Meisai_SOZAI = 31,
		/// <summary> 明細から取得した仕上のセル列番号 </summary>
		Meisai_SIAGE = 32,
	}

	  /// <summary>
	  /// 指示書Excel(別様式)のセル列番号
	  /// </summary>
	  private enum ExcelSenShoriColumn
	  {
		KanrenShijishoNo1 = 27,
		KanrenShijishoNo2 = 27,
		HakkoRiyu = 11,
		Jisshi = 11,
		BadCode = 23,
		BuhinhyoNo = 11,
		DaisuD = 3,
		DaisuC = 4,
		DaisuB = 5,
		DaisuA = 6,
		KibouNoukiY = 5,
		KibouNoukiM = 8,
		KibouNoukiD = 11,
		HaifusakiHikae = 5,
		HaifusakiKomu = 6,
		HaifusakiSeisaku = 7,
		HaifusakiHinsho = 8,
		HaifusakiShizai = 9,
		HaifusakiService = 10,
		HaifusakiSeigi = 11,
		Meisai_Koban = 1,
		Meisai_A = 6,
		Meisai_B = 5,
		Meisai_C = 4,
		Meisai_D = 3,
		Meisai_CODE = 7,
		Meisai_KATABAN = 8,
		Meisai_SAGYO = 13,
		Meisai_HINMEI = 14,
		Meisai_ZAISHITSU = 20,
		Meisai_KATASHIKI = 23,
		Meisai_SOZAI = 29,
		Meisai_SIAGE = 30,
	  }

	  /// <summary>
	  /// 指示書Excel(別様式)のセル行番号
	  /// </summary>
	  private enum ExcelSenShoriRow
	  {
		Koban = 9,
		MeisaiStart = 11,
		KanrenShijishoNo1 = 1,
		KanrenShijishoNo2 = 2,
		HakkoRiyu = 2,
		Jisshi = 3,
		BadCode = 3,
		BuhinhyoNo = 4,
		DaisuD = 6,
		DaisuC = 6,
		DaisuB = 6,
		DaisuA = 6,
		HaifusakiHikae = 36,
		HaifusakiKomu = 36,
		HaifusakiSeisaku = 36,
		HaifusakiHinsho = 36,
		HaifusakiShizai = 36,
		HaifusakiService = 36,
		HaifusakiSeigi = 36,
		kibouNoukiY = 8,
		kibouNoukiM = 8,
		kibouNoukiD = 8,
	  }

	  /// <summary>
	  /// 部品表除く指示書のExcel用定数
	  /// </summary>
	  private static class SIJISHO_EXCEL
	  {
		/// <summary> 明細開始位置を探す際の列見出し </summary>
		public const string KOUBAN = "No.";
	  }

	  /// <summary>
	  /// 指示書明細取込処理
	  /// </summary>
	  /// <param name="mainFileInfo"></param>
	  /// <remarks>yyyy.mm.dd 作成</remarks>
	  private void ImportShijishoInfoFromMainFile(DmsRecordFile mainFileInfo)
	  {
			// Fills retData from the record's Excel file. The caller must already have created
			// retData with the detail columns.
			try
			{
				// DOC_KIND_KBN is compared as a lower-cased extension including the dot, so
				// ".XLSX" is accepted and anything other than .xls or .xlsx shows ES0020.
				string extension = mainFileInfo.DOC_KIND_KBN.ToLower();
				if (extension != ".xls" && extension != ".xlsx")
				{
					DMSMessageBox.ShowMessage("ES0020", DmsLanguage.GetText(LabelId.指示書明細));//指示書の明細の読み込みに失敗しました。
					return;
				}

				//一時フォルダに指示書ファイルをダウンロード
				mainFileInfo.SetHiddenPath();

				//本文ファイルのパスを一時保存パスに変更
				string hidden_filePath = mainFileInfo.Hidden_FilePath;
				// The status message is cleared before the download so earlier text is not shown
				// during it.
				StatusMessage = "";
				// When the download returns false the method ends without a message, and the wait
				// cursor was never set.
				if (mainFileInfo.DowonloadSaveTo(this, true, false))
				{
					Cursor.Current = Cursors.WaitCursor;
					//エクセルファイル読み込み
					DataSet ds = null;
					// Combines the hidden folder with the hidden file name to get the downloaded
					// file's full path.
					hidden_filePath = hidden_filePath + System.IO.Path.DirectorySeparatorChar + mainFileInfo.Hidden_FileName;
					// The file is opened read-only but allows sharing, so it can be read while
					// another handle has it open.
					using (var stream = File.Open(hidden_filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					{
						// CreateReader picks the format from the stream. AsDataSet makes one table
						// per worksheet with no header row, so the row and column indexes below
						// are zero-based sheet positions.
						using (var reader = ExcelDataReader.ExcelReaderFactory.CreateReader(stream))
						{
							ds = reader.AsDataSet();
						}
					};

					// 1枚目のシートを解析する
					DataTable sheet2 = ds.Tables[0];

					//列数が満たないなら処理しない。
					if (sheet2.Columns.Count < 4)
					{
						// Column index 3 is the widest position read before the detail loops, in
						// the second layout's header check, so a sheet narrower than four columns
						// is rejected.
						DMSMessageBox.ShowMessage("ES0020", DmsLanguage.GetText(LabelId.指示書明細));
						return;
					}

					//明細開始位置を確認し、値があれば処理実施
					if (sheet2.Rows.Count < 10)
					{
						// Ten rows guarantee that row index 9, read next, exists.
						DMSMessageBox.ShowMessage("ES0020", DmsLanguage.GetText(LabelId.指示書明細));
						return;
					}

					//明細取得
					string koban = sheet2.Rows[9].ItemArray[1].ToString();
					// "No." at row 9, column 1 identifies the layout described by ExcelSenShoriRow
					// and ExcelSenShoriColumn, whose details start at row 11.
					if (koban.Equals(SIJISHO_EXCEL.KOUBAN))//"No."
					{
						//部品表除く指示書の場合
						// 明細を収納します。
						for (int i = (int)ExcelSenShoriRow.MeisaiStart; i < sheet2.Rows.Count; i++)
						{
							// Rows whose number cell does not parse as a number, such as a blank
							// or "Total", are skipped in this layout only.
							string inspectionNumber = InspectionNumberFormat(sheet2.Rows[i].ItemArray[(int)ExcelSenShoriColumn.Meisai_Koban].ToString());
							if (string.IsNullOrEmpty(inspectionNumber))
							{
								// 番号が取得できない行は読み飛ばす
								continue;
							}

							//明細を格納するテーブル
							DataRow dr = retData.NewRow();

							// The Excel type column is stored under ZUBAN and the form column
							// under SUNPOU, the same target columns the API path uses.
							dr[TBW_E_BOM_MEISAI.SURYO_D.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenShoriColumn.Meisai_D].ToString();
							dr[TBW_E_BOM_MEISAI.SURYO_C.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenShoriColumn.Meisai_C].ToString();
							dr[TBW_E_BOM_MEISAI.SURYO_B.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenShoriColumn.Meisai_B].ToString();
							dr[TBW_E_BOM_MEISAI.SURYO_A.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenShoriColumn.Meisai_A].ToString();
							dr[TBW_E_BOM_MEISAI.KOBAN.ToString()] = inspectionNumber;
							dr[TBW_E_BOM_MEISAI.ZUBAN.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenShoriColumn.Meisai_KATABAN].ToString();
							dr[TBW_E_BOM_MEISAI.SAGYOU.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenShoriColumn.Meisai_SAGYO].ToString();
							dr[TBW_E_BOM_MEISAI.HINMEI.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenShoriColumn.Meisai_HINMEI].ToString();
							dr[TBW_E_BOM_MEISAI.ZAISHITSU.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenShoriColumn.Meisai_ZAISHITSU].ToString();
							dr[TBW_E_BOM_MEISAI.SUNPOU.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenShoriColumn.Meisai_KATASHIKI].ToString();
							dr[TBW_E_BOM_MEISAI.SOZAI.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenShoriColumn.Meisai_SOZAI].ToString();
							dr[TBW_E_BOM_MEISAI.SIAGE.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenShoriColumn.Meisai_SIAGE].ToString();
							// Rows whose fields other than the number are all blank are dropped,
							// even if they have a number.
							if (!isEmptyRow(dr))
							{
								retData.Rows.Add(dr);
							}
						}
					}
					else
					{
						// Otherwise "No." at row 8, column 3 identifies the other layout. Its
						// columns sit two places to the right, for example Meisai_A at 8 instead
						// of 6, and its details start at row 10.
						koban = sheet2.Rows[8].ItemArray[(int)ExcelSenIgaiColumn.Maisai_Koban].ToString();
						if (koban.Equals(SIJISHO_EXCEL.KOUBAN))
						{
							// This layout copies the number cell as read, without the numeric
							// check, so only isEmptyRow filters its rows.
							for (int i = (int)ExcelSenIgaiRow.MeisaiStart; i < sheet2.Rows.Count; i++)
							{
								//明細を格納するテーブル
								DataRow dr = retData.NewRow();

								dr[TBW_E_BOM_MEISAI.SURYO_D.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenIgaiColumn.Meisai_D].ToString();
								dr[TBW_E_BOM_MEISAI.SURYO_C.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenIgaiColumn.Meisai_C].ToString();
								dr[TBW_E_BOM_MEISAI.SURYO_B.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenIgaiColumn.Meisai_B].ToString();
								dr[TBW_E_BOM_MEISAI.SURYO_A.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenIgaiColumn.Meisai_A].ToString();
								dr[TBW_E_BOM_MEISAI.KOBAN.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenIgaiColumn.Maisai_Koban].ToString();
								dr[TBW_E_BOM_MEISAI.ZUBAN.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenIgaiColumn.Meisai_KATABAN].ToString();
								dr[TBW_E_BOM_MEISAI.SAGYOU.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenIgaiColumn.Meisai_SAGYO].ToString();
								dr[TBW_E_BOM_MEISAI.HINMEI.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenIgaiColumn.Meisai_HINMEI].ToString();
								dr[TBW_E_BOM_MEISAI.ZAISHITSU.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenIgaiColumn.Meisai_ZAISHITSU].ToString();
								dr[TBW_E_BOM_MEISAI.SUNPOU.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenIgaiColumn.Meisai_KATASHIKI].ToString();
								dr[TBW_E_BOM_MEISAI.SOZAI.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenIgaiColumn.Meisai_SOZAI].ToString();
								dr[TBW_E_BOM_MEISAI.SIAGE.ToString()] = sheet2.Rows[i].ItemArray[(int)ExcelSenIgaiColumn.Meisai_SIAGE].ToString();
								if (!isEmptyRow(dr))
								{
									retData.Rows.Add(dr);
								}
							}
						}
						else
						{
							// A sheet with "No." in neither position shows ES0020 and adds
							// nothing.
							DMSMessageBox.ShowMessage("ES0020", DmsLanguage.GetText(LabelId.指示書明細));
							return;
						}
					}

					// The completion message is shown whenever a layout matched, even if no rows
					// were added.
					DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.指示書明細取込));
				}
			}
			catch (Exception ex)
			{
				// Exceptions here are shown through ShowException instead of being sent with
				// DmsSendException.
				ShowException(ex);
			}
			finally
			{
				// Restores the cursor on every exit path, including the early returns after the
				// wait cursor was set.
				Cursor.Current = Cursors.Default;
			}
		}

	/// <summary>
	/// 検収用の番号形式にする。
	/// </summary>
	/// <param name="number"></param>
	/// <returns></returns>
	/// <remarks>yyyy.mm.dd 作成</remarks>
	private string InspectionNumberFormat(string number, bool isCheckUchisuu = false)
	{
			// Returns the input when it parses as a double and "" otherwise. For example, "12"
			// returns "12" and "A-1" returns "".
			string formatNumber = number;

			//数量の欄で括弧があった場合、括弧を除去
			//部品表以外の場合は括弧を除去しない
			if (isCheckUchisuu == true && IsUchisuu(formatNumber))
			{
				// Strips the outer parentheses only when isCheckUchisuu is true, so "(3)" becomes
				// "3". With the default false, "(3)" fails the parse below and returns "".
				formatNumber = formatNumber.Substring(1, formatNumber.Length - 2);
			}

			double doubleChk;
			// double.TryParse uses the current culture's Float and AllowThousands styles, so
			// "1,000" passes and parentheses do not.
			if (double.TryParse(formatNumber, out doubleChk))
			{
				return formatNumber;
			}
			else
			{
				return string.Empty;
			}
		}

	/// <summary>
	/// Reports whether the text is a number wrapped in one pair of parentheses.
	/// </summary>
	private bool IsUchisuu(string number)
	{
	  //@param:数量

	  if (string.IsNullOrEmpty(number))
	  {
		// Null or empty input is never a parenthesized number.
		return false;
	  }
	  //;先頭と末尾に括弧があるとき
	  else if (number[0].Equals('(') && number[number.Length - 1].Equals(')'))
	  {
		// The first and last characters must be "(" and ")". "()" leaves an empty inner string,
		// which fails the parse.
		double doubleChk;

		//括弧を除去して文字種をチェック
		string numberNoUchisuu = number.Substring(1, number.Length - 2);

		if (double.TryParse(numberNoUchisuu, out doubleChk))
		{
		  return true;
		}
		else
		{
		  return false;
		}
	  }
	  else
	  {
		return false;
	  }
	}

	/// <summary>
	/// Checks the eleven value columns and ignores KOBAN. An Excel cell read as DBNull turns into
	/// "" through ToString and counts as blank.
	/// </summary>
	private bool isEmptyRow(DataRow drOut)
	{
	  if (string.IsNullOrWhiteSpace(drOut[TBW_E_BOM_MEISAI.SURYO_D.ToString()].ToString())
		&& string.IsNullOrWhiteSpace(drOut[TBW_E_BOM_MEISAI.SURYO_C.ToString()].ToString())
		&& string.IsNullOrWhiteSpace(drOut[TBW_E_BOM_MEISAI.SURYO_B.ToString()].ToString())
		&& string.IsNullOrWhiteSpace(drOut[TBW_E_BOM_MEISAI.SURYO_A.ToString()].ToString())
		&& string.IsNullOrWhiteSpace(drOut[TBW_E_BOM_MEISAI.ZUBAN.ToString()].ToString())        //図番
		&& string.IsNullOrWhiteSpace(drOut[TBW_E_BOM_MEISAI.SAGYOU.ToString()].ToString())
		&& string.IsNullOrWhiteSpace(drOut[TBW_E_BOM_MEISAI.HINMEI.ToString()].ToString())
		&& string.IsNullOrWhiteSpace(drOut[TBW_E_BOM_MEISAI.ZAISHITSU.ToString()].ToString())
		&& string.IsNullOrWhiteSpace(drOut[TBW_E_BOM_MEISAI.SUNPOU.ToString()].ToString())
		&& string.IsNullOrWhiteSpace(drOut[TBW_E_BOM_MEISAI.SOZAI.ToString()].ToString())
		&& string.IsNullOrWhiteSpace(drOut[TBW_E_BOM_MEISAI.SIAGE.ToString()].ToString())
	  )
	  {
		// All checked fields are null, empty or whitespace, so the caller discards the row.
		return true;
	  }

	  return false;
	}

	  /// <summary>
	  /// セルクリック正時のイベント
	  /// </summary>
	  /// <param name="sender"></param>
	  /// <param name="e"></param>
	  /// <remarks>yyyy.mm.dd 作成</remarks>
	  private async void Spr_Result_ButtonClicked(object sender, EditorNotifyEventArgs e)
	  {
		// Handles the select button. It rebuilds the result table for the clicked row, loads the
		// details, and closes the dialog.
		try
		{
			// Button-style notifications from the reference column are ignored. That column is
			// handled by Spr_Result_CellClick.
			if (e.Column != colIdx_Zu)
			{
				//クリックしたセルのシートを取得
				SheetView view = Spr_Result.ActiveSheet;
				// A new table replaces any result from an earlier press. The thirteen columns
				// below are the schema that both detail paths fill.
				retData = new DataTable();

				retData.Columns.Add(TBW_E_BOM_MEISAI.SURYO_D.ToString());
				retData.Columns.Add(TBW_E_BOM_MEISAI.SURYO_C.ToString());
				retData.Columns.Add(TBW_E_BOM_MEISAI.SURYO_B.ToString());
				retData.Columns.Add(TBW_E_BOM_MEISAI.SURYO_A.ToString());
				retData.Columns.Add(TBW_E_BOM_MEISAI.KOBAN.ToString());
				retData.Columns.Add(TBW_E_BOM_MEISAI.ZUBAN.ToString());
				retData.Columns.Add(TBW_E_BOM_MEISAI.SAGYOU.ToString());
				retData.Columns.Add(TBW_E_BOM_MEISAI.HINMEI.ToString());
				retData.Columns.Add(TBW_E_BOM_MEISAI.ZAISHITSU.ToString());
				retData.Columns.Add(TBW_E_BOM_MEISAI.SUNPOU.ToString());
				retData.Columns.Add(TBW_E_BOM_MEISAI.SOZAI.ToString());
				retData.Columns.Add(TBW_E_BOM_MEISAI.SIAGE.ToString());
				// BIKOU is filled only on the API detail path. Excel-imported rows leave it empty.
				retData.Columns.Add(TBW_E_BOM_MEISAI.BIKOU.ToString());

				using (var req = new DmsWebRequest(this))
				{
					//プロシージャ、WebAPI、アクションを設定
					req.ProcId = ProcDefine.Search;  // 検索
					req.ProcName = DmsLanguage.GetText(LabelId.選択);
					req.WebAPI = WebAPIDefine.SendHaisokuReq;
					// The record id and revision come from the clicked row's hidden columns
					// captured in initSpread.
					req.SetParams(SEARCH_REQ_PARAMS.ProcType.ToString(), "SHIJISHO_SELECT");
					req.SetParams(SEARCH_REQ_PARAMS.RecordId.ToString(), view.Cells[e.Row, colIdx_RECORD_ID].Text);
					req.SetParams(SEARCH_REQ_PARAMS.KaiteiNo.ToString(), view.Cells[e.Row, colIdx_KAITEI_NO].Text);

					//リクエストの発行
					if (req.DoPostAsync().Result)
					{
						//エラーが無い場合、取得データを取得
						if (!String.IsNullOrWhiteSpace(req.ResMessageId))
						{
							// A server message returns before Close, leaving the dialog open with
							// an empty retData.
							return;
						}

						// 部品表指示書なのか参照
						string shijishoMeisaiFlg = req.ResJson[SEARCH_RES_PARAMS.ShijishoMeisaiFlg.ToString()].ToString();
						// Flag "1" means the server returned the detail rows directly. Any other
						// value means they must be read from the document's Excel file.
						if (shijishoMeisaiFlg.Equals("1"))
						{
							// 部品表指示書の場合

							//品番選択画面に表示するため、明細情報を編集
							DataTable selectedData = req.DeserializeObject<DataTable>(SEARCH_RES_PARAMS.ShijishoMeisaiList.ToString());
							//品番選択に表示する明細情報を作成
							foreach (DataRow drOut in selectedData.Rows)
							{
								// Maps each server detail row onto retData. MEISAI_NO goes to
								// KOBAN, KATASHIKI to SUNPOU and BIKO to BIKOU.
								DataRow drSetting = retData.NewRow();
								drSetting[TBW_E_BOM_MEISAI.SURYO_D.ToString()] = drOut[TBW_SHIJISHO_MEISAI.D.ToString()];
								drSetting[TBW_E_BOM_MEISAI.SURYO_C.ToString()] = drOut[TBW_SHIJISHO_MEISAI.C.ToString()];
								drSetting[TBW_E_BOM_MEISAI.SURYO_B.ToString()] = drOut[TBW_SHIJISHO_MEISAI.B.ToString()];
								drSetting[TBW_E_BOM_MEISAI.SURYO_A.ToString()] = drOut[TBW_SHIJISHO_MEISAI.A.ToString()];
								drSetting[TBW_E_BOM_MEISAI.KOBAN.ToString()] = drOut[TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()];
								drSetting[TBW_E_BOM_MEISAI.ZUBAN.ToString()] = drOut[TBW_SHIJISHO_MEISAI.ZUBAN.ToString()];
								drSetting[TBW_E_BOM_MEISAI.SAGYOU.ToString()] = drOut[TBW_SHIJISHO_MEISAI.SAGYO.ToString()];
								drSetting[TBW_E_BOM_MEISAI.HINMEI.ToString()] = drOut[TBW_SHIJISHO_MEISAI.HINMEI.ToString()];
								drSetting[TBW_E_BOM_MEISAI.ZAISHITSU.ToString()] = drOut[TBW_SHIJISHO_MEISAI.ZAISHITSU.ToString()];
								drSetting[TBW_E_BOM_MEISAI.SUNPOU.ToString()] = drOut[TBW_SHIJISHO_MEISAI.KATASHIKI.ToString()];
								drSetting[TBW_E_BOM_MEISAI.SOZAI.ToString()] = drOut[TBW_SHIJISHO_MEISAI.SOZAI.ToString()];
								drSetting[TBW_E_BOM_MEISAI.SIAGE.ToString()] = drOut[TBW_SHIJISHO_MEISAI.SIAGE.ToString()];
								drSetting[TBW_E_BOM_MEISAI.BIKOU.ToString()] = drOut[TBW_SHIJISHO_MEISAI.BIKO.ToString()];

								retData.Rows.Add(drSetting);
							}
						}
						else
						{
							// 部品表除く指示書の場合のファイル情報を取得
							DmsRecordFile shijisho = req.DeserializeObject<DmsRecordFile>(SEARCH_RES_PARAMS.ShijishoFile.ToString());
							// A missing file description skips the import, so retData stays with
							// columns only.
							if (shijisho != null)
							{
								// 郡内仕様書明細取込処理を呼ぶ
								ImportShijishoInfoFromMainFile(shijisho);
							}

							shijisho = null;
						}

						shijishoMeisaiFlg = null;
					}
					// Closes after any completed post, including when the Excel import showed an
					// error or DoPostAsync returned false. ShijishoList can therefore hold zero
					// rows after the dialog closes.
					Close();
				}

				view = null;
			}
		}
		catch (Exception ex)
		{
		  // Exceptions from the request or the mapping are reported here, and the dialog stays
		  // open.
		  await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
		}
	  }
	}
}
