/*
 * Handles the start of a cell edit in the detail spreadsheet and holds this form's private enums.
 * EditStarting looks up the edited column and hands the active sheet, the row and the shared
 * header or detail data to matching fnc helpers for the assignee check or moving a row up or down.
 * Any exception is reported with the user id and form name.
 */
using System;
using System.Net.Http;
using System.Security.Cryptography;
using System.Windows.Forms;

using DrawingManagementCommon;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Log;
using DrawingManagementParking.Common;

using FarPoint.Win.Spread.CellType;

using Newtonsoft.Json;

using NPOI.Util;


namespace DrawingManagementParking.Window 
{
	public partial class G8002PA_CopyRequest_N : DmsBaseForm 
	{

		/// <summary>
		/// 列挙型（脳内構造用ハッシュキー）
		/// </summary>
		private enum BRAIN_KEY {
			PATH,               //サーバーパス
			COMMON_SETTING      //共有設定ファイルパス
		}

		/// <summary>
		/// 列挙型(右クリック用)
		/// </summary>
		private enum CONTEXT_MENU {
			ADD_ROW,            //行挿入
			DELETE_ROW,         //行削除
			TENKAI,             //依頼書展開
			SORT                //並び替え
		}

		/// <summary>
		/// 列挙型テーブル(メインデータベースの検索先)
		/// </summary>
		private enum TABLE {
			TBW_SAGYO_LINK,
			TBW_LINK,
		}

		/// <summary>
		/// Being async void, the handler has no caller that could catch a fault, so it catches
		/// every exception itself.
		/// </summary>
		private async void EditStarting(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e) {
			try {

				//FarPoint.Win.Spread.SheetView.EditStartingは開始時に何かを
				//書き換えるとエラーが発生する

				FarPoint.Win.Spread.SheetView cloneSheet = ((FarPoint.Win.Spread.FpSpread)Spr_Detail).ActiveSheet;
				String editValue = e.EditingControl.Text;
				int rowNum = e.Row;

				// Column indexes come from colIdxList, keyed by the enum member's name. The three
				// checks are separate ifs, so one column index can trigger more than one helper.
				if (e.Column == colIdxList[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.TARGET.ToString()]) {
					//担当者チェック
					fnc.checkTarget(cloneSheet, colIdxList, meisai, rowNum);
				}

				if(e.Column == colIdxList[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.CHANGESORTUP.ToString()]) {
					//上段へドラッグ
					fnc.changeSortUp(cloneSheet, header, meisai, rowNum);
				}

				if(e.Column == colIdxList[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.CHANGESORTDOWN.ToString()]) {
					//下段へドラッグ
					fnc.changeSortDown(cloneSheet, header, meisai, rowNum);
				}

				cloneSheet = null;
				editValue = null;

			}
			catch (Exception ex) {
				// The catch awaits the report, so the handler ends only after the exception has
				// been sent.
				await DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, Name);
			}
		}
	}
}
