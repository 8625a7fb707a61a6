/*
 * Handles the instruction-sheet form's events and holds a few DataTable helpers for its detail
 * rows. Clipboard keys on the detail spread pass through fnc checks, then either fill the
 * clipboard or replay edits through the spread's change and button-click handlers, adding rows
 * first when a paste runs past the last row. The sakuban and BK equipment search dialogs write
 * their results into the four work text boxes A to D and into Txt_Jisshi, and choosing an assembly
 * copies one assyCodeList row into the header fields. The shared fields isCheckOut, isUpdated and
 * isAssyCodeSelectedChanged decide whether edits are allowed, whether the owner form is refreshed
 * on close, and whether assembly autofill runs. Closing asks before dropping added local files,
 * then empties the temporary PDF folder.
 */
using DrawingManagement;
using DrawingManagement.Form;
using DrawingManagement.Util;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementParking.Common;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Stec.Common.Utility;
using Stec.FormControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using EventArgs = System.EventArgs;
using LabelId = DrawingManagementCommon.Lang.LabelId;
using Object = System.Object;


namespace DrawingManagementParking.Window
{
	public partial class GP0002R_Shijisho : DmsBaseForm
	{
		/// <summary>
		/// 指定列の値(Int型)を条件値にて置き換えする
		/// </summary>
		/// <param name="dataTable">検索対象のDataTable</param>
		/// <param name="columnName">置き変え対象の列名（Int型のみ）</param>
		/// <param name="criteriaValue">値</param>
		private void IncrementTargetIntValue(DataTable dataTable, string columnName, int criteriaValue)
		{
			// Every row whose value is at or above criteriaValue is shifted up by one, and lower
			// rows are left alone. For example, with values 1, 2, 3 and criteriaValue 2, the
			// column becomes 1, 3, 4, which opens a free slot at 2. A cell that
			// ConvertUtility.ToInt cannot read is taken as 0.
			for (int rowidx = 0; rowidx < dataTable.Rows.Count; rowidx++)
			{
				DataRow row = dataTable.Rows[rowidx];
				int targetValue = ConvertUtility.ToInt(row[columnName], 0);
				if (targetValue >= criteriaValue)
				{
					row[columnName] = targetValue + 1;
				}
			}
		}

		/// <summary>
		/// 指定列（Indexで指定）の値を検索し,rowindexを返す
		/// </summary>
		/// <param name="dataTable">検索対象のDataTable</param>
		/// <param name="group">グルーピング項目（指回の場合のみ）</param>
		/// <param name="columnName">検索列名</param>
		/// <param name="value">検索値</param>
		/// <returns>integer</returns>
		private int GetMatchRowIndex(DataTable dataTable, string group, string columnName, string value)
		{
			// Returns the index of the first row whose text in columnName equals value, or -1 when
			// no row matches or the table is empty. The comparison is ordinal and case-sensitive.
			for (int rowidx = 0; rowidx < dataTable.Rows.Count; rowidx++)
			{
				DataRow row = dataTable.Rows[rowidx];
				// A null group searches every row. Otherwise only rows whose GROUPING text equals
				// group are considered.
				if (group != null)
				{
					if (!string.Equals(ConvertUtility.ToString(row[ShijishoCommonFunc.SHIJISHO_MEISAI.GROUPING.ToString()], ""), group)) continue;
				}
				if (string.Equals(ConvertUtility.ToString(row[columnName], ""), value))
				{
					return rowidx;
				}
			}
			return -1;
		}

		/// <summary>
		/// Spreadの行を走査する（一致する行は返さず、常に-1を返す）
		/// </summary>
		/// <param name="group">グルーピング区分,通常利用の場合はnull,指回出力の場合は1で探索する</param>
		/// <param name="sheetView"></param>
		/// <returns></returns>
		private int GetMatchRowIndex(SheetView sheetView, string group, int columnIndex, string value)
		{
			int rowidx = 0;
			while(rowidx < sheetView.Rows.Count)
			{
				rowidx++;
			}
			return -1;
		}

		/// <summary>
		/// 検査報告番号の最大値を取得する
		/// </summary>
		/// <param name="dataTable"></param>
		/// <returns></returns>
		private int GetMaxValue(DataTable dataTable, string group, string columnName)
		{
			// The maximum starts at 0, so an empty table, a table with no rows in the group, or a
			// table of only non-positive or unreadable values all return 0. For example, values 3,
			// 7 and "x" give 7.
			int max = 0;
			for (int rowIdx = 0; rowIdx < dataTable.Rows.Count; rowIdx++)
			{
				DataRow row = dataTable.Rows[rowIdx];
				// The group filter works as in GetMatchRowIndex: null means all rows.
				if (group != null)
				{
					if (!string.Equals(ConvertUtility.ToString(row[ShijishoCommonFunc.SHIJISHO_MEISAI.GROUPING.ToString()], ""), group)) continue;
				}
				int numVal = ConvertUtility.ToInt(row[columnName], 0);
				if (numVal > max)
				{
					max = numVal;
				}
			}
			return max;
		}

		/// <summary>
		/// 画面のクローズイベント
		/// </summary>
		private void GP0002_Shijisho_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				if (DesignMode) { return; }

				// A row with a non-empty LOCAL_PATH is treated as a file that was added locally.
				// The user must confirm with Yes before those entries are discarded.
				DataTable dt = this.Con_AddedFiles.AllRows;
				if (dt.Rows.Count > 0)
				{
					string localPathKey = ShijishoCommonFunc.COLUMNS.LOCAL_PATH.ToString();
					int localPathCnt = dt.Select(string.Format("{0} <> ''", localPathKey)).Length;
					if (localPathCnt > 0)
					{
						DialogResult dresult = DMSMessageBox.ShowMessage("QP0008");
						if (dresult != DialogResult.Yes)
						{
							// Setting Cancel keeps the form open, and returning here skips the
							// owner refresh and the temp-folder cleanup.
							e.Cancel = true;
							return;
						}
					}
				}


				// After an update, only a G0002P_Main owner is told to reload its DEBACHIG folder
				// view. Any other owner is not refreshed.
				if (isUpdated)
				{
					DmsBaseForm ownerForm = (DmsBaseForm)(Owner ?? this.OwnerForm);
					if(ownerForm != null)
					{
						if (ownerForm is G0002P_Main)
						{
							((G0002P_Main)ownerForm).Refresh(DmsCommonConstValue.FOLDER_TYPE.DEBACHIG);
						}
					}
				}

				//テンポラリのPDFフォルダの中身を削除
				string toFolder = fnc.GetPdfConvertFolder();
				// Only the contents of the temporary PDF folder are deleted, and subdirectories
				// are removed recursively. The folder itself is kept.
				if (Directory.Exists(toFolder))
				{
					DirectoryInfo dirInfo = new DirectoryInfo(toFolder);
					foreach (var file in dirInfo.GetFiles())
					{
						file.Delete();
					}
					foreach (var directory in dirInfo.GetDirectories())
					{
						directory.Delete(true);
					}
				}
				this.Dispose();
			}
			catch (Exception ex)
			{
				// If anything above throws, the exception is shown and Cancel stays unset, so the
				// close goes ahead.
				base.ShowException(ex);
			}
		}

		/// <summary>
		/// 備考コードのカーソル設定
		/// </summary>
		private async void Cmb_BadCode_Leave(object sender, EventArgs e)
		{
			await Task.CompletedTask;
		}

		/// <summary>
		/// 型式の変更イベント
		/// </summary>
		private void Txt_Katashiki_TextChanged(object sender, EventArgs e)
		{

			// This handler and the one below copy text each way, so Txt_Katashiki and
			// Txt_View_Katashiki always show the same type string, whichever one the user edits.
			Txt_View_Katashiki.Text = Txt_Katashiki.Text;

		}

		/// <summary>
		/// 型式（表示用）の変更イベント
		/// </summary>
		private void Txt_View_Katashiki_TextChanged(object sender, EventArgs e)
		{

			Txt_Katashiki.Text = Txt_View_Katashiki.Text;

		}

		private void EnableJudgeBtn_DelLastRow()
		{
			int rowCount = Spr_ShijishoMeisai.ActiveSheet.RowCount;
			if (rowCount >= 0)
			{
				Btn_DelLastRow.Enabled = true;
			}
			else
			{
				Btn_DelLastRow.Enabled = false;
			}
		}

		/// <summary>
		/// 明細の内製・外注の判定処理（数値に装飾をつける必要があるor削除する必要があるか判定する）
		/// </summary>
		private void editUchisu(DataTable shijishoMeisai)
		{
			// Columns D, C, B and A are each checked alone. When IsUchisuu accepts the cell text,
			// the matching UCHISU_*_FLG becomes "1" and the value is rewritten through
			// InspectionNumberFormat. Otherwise the flag becomes "0" and the value is left
			// unchanged.
			for (int rowidx = 0; rowidx < shijishoMeisai.Rows.Count; rowidx++)
			{
				DataRow row = shijishoMeisai.Rows[rowidx];
				if (IsUchisuu(row[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.D.ToString()].ToString()))
				{
					row[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.UCHISU_D_FLG.ToString()] = "1";
					row[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.D.ToString()] = InspectionNumberFormat(row[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.D.ToString()].ToString(), true);
				}
				else
				{
					row[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.UCHISU_D_FLG.ToString()] = "0";
				}
				if (IsUchisuu(row[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.C.ToString()].ToString()))
				{
					row[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.UCHISU_C_FLG.ToString()] = "1";
					row[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.C.ToString()] = InspectionNumberFormat(row[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.C.ToString()].ToString(), true);
				}
				else
				{
					row[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.UCHISU_C_FLG.ToString()] = "0";
				}
				if (IsUchisuu(row[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.B.ToString()].ToString()))
				{
					row[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.UCHISU_B_FLG.ToString()] = "1";
					row[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.B.ToString()] = InspectionNumberFormat(row[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.B.ToString()].ToString(), true);
				}
				else
				{
					row[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.UCHISU_B_FLG.ToString()] = "0";
				}
				if (IsUchisuu(row[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.A.ToString()].ToString()))
				{
					row[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.UCHISU_A_FLG.ToString()] = "1";
					row[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.A.ToString()] = InspectionNumberFormat(row[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.A.ToString()].ToString(), true);
				}
				else
				{
					row[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.UCHISU_A_FLG.ToString()] = "0";
				}
			}
		}

		/// <summary>
		/// Function that handles key presses on the spreadsheet.
		/// </summary>
		private void Spr_ShijishoMeisai_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
                if (DesignMode) { return; }
				// Declare a sheet view instance and assign the active sheet in Spr_ShijishoMeisai to it.
				var sheet = Spr_ShijishoMeisai.ActiveSheet;

				// Get the selection range for the first index of the active sheet in Spr_ShijishoMeisai.
				var range = Spr_ShijishoMeisai.ActiveSheet.GetSelection(0);

				DrawingManagementParking.Common.ShijishoCommonFunc.KEY_TYPE kType;
				// kType records which clipboard action the key stands for. Any other key leaves
				// the handler at once.
				bool isClipBoardKey = fnc.IsClipBoardProc(e, out kType);

				if (!isClipBoardKey) { return; }

				// Check if the MeisaiCheckAndCopy function in the fnc object returns false when passed the sheet and kType values.
				// If true, the copied value is stored in the 'copiedValue' object.
				string copiedValue;
				if (!fnc.MeisaiCheckAndCopy(sheet, kType, out copiedValue))
				{
					// If the check fails, the function returns control to the caller.
					return;
				}

				if (kType == ShijishoCommonFunc.KEY_TYPE.COPY || kType == ShijishoCommonFunc.KEY_TYPE.CUT)
				{
					// Blank text is not put on the clipboard, so an empty copy keeps the
					// clipboard's earlier contents.
					if (!string.IsNullOrWhiteSpace(copiedValue))
					{
						Clipboard.SetText(copiedValue);
					}

					// A copy operation ends here.
					if (kType == ShijishoCommonFunc.KEY_TYPE.COPY) { return; }
				}

				// If the checkout flag is not one, the function should return here.
				if (!"1".Equals(isCheckOut)) { return; }

				// Declare a dictionary object.
				Dictionary<string, int> selectedRange;
				// Get the selected cell range and assign it to the KEY_RANGE object or the dictionary object.
				var rangeIndexList = fnc.GetSelectedRange(range, out selectedRange);
				// The selection bounds are read from the list that fnc returns. Only fromRow and
				// fromCol are used below.
				int fromRow = rangeIndexList[ShijishoCommonFunc.KEY_RANGE.RowFrom];
				int toRow = rangeIndexList[ShijishoCommonFunc.KEY_RANGE.RowTo];
				int fromCol = rangeIndexList[ShijishoCommonFunc.KEY_RANGE.ColFrom];
				int toCol = rangeIndexList[ShijishoCommonFunc.KEY_RANGE.ColTo];

				if (kType == ShijishoCommonFunc.KEY_TYPE.CUT || kType == ShijishoCommonFunc.KEY_TYPE.DELETE)
				{
					// Each entry is a "row,column" string. Each one is replayed through the detail
					// change handler as if the user had edited that cell, so the usual change
					// logic runs for every cleared cell.
					List<string> valueList = fnc.GetResetValueList(rangeIndexList);
					foreach (var index in valueList)
					{
						string[] keys = index.Split(',');
						Spr_ShijishoDetailInfo_Change(sender, new ChangeEventArgs(Spr_ShijishoMeisai.GetRootWorkbook(), int.Parse(keys[0]), int.Parse(keys[1])));
					}
					return;
				}
				if (kType == ShijishoCommonFunc.KEY_TYPE.PASTE)
				{
					if (!Clipboard.ContainsText()) { return; }

					var values = new string[1][];
					if (!fnc.GetClipboardPasteString(out values)) { return; }

					// This counts how many clipboard rows do not fit below fromRow. For example,
					// with 10 rows, fromRow 8 and 5 pasted rows: 5 - (10 - 8) = 3, so the
					// add-empty-row handler is called 3 times before the values are written.
					int remainRows = values.Length - (sheet.RowCount - fromRow);
					// add row
					if (remainRows > 0)
					{
						for (int cnt = 0; cnt < remainRows; cnt++)
						{
							Btn_AddEmptyRow_Click(sender, new EventArgs());
						}
					}
					fnc.SetPasteValueList(values, fromRow, fromCol);
					return;
				}
			}
			catch (Exception ex)
			{
				ShowException(ex);
			}
		}

		public void ProcCellValueChange( int rowIdx,  int colIdx, bool isCheckBoxType)
        {
            // Checkbox cells go through the ButtonClicked handler with a fresh FpCheckBox editor.
            // All other cells go through the change handler, so a caller can start the same logic
            // as a user edit.
            if (isCheckBoxType)
            {
                var cell = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIdx, colIdx];
                Spr_ShijishoMeisai_ButtonClicked(this.Spr_ShijishoMeisai, new EditorNotifyEventArgs(
                    Spr_ShijishoMeisai.GetRootWorkbook(), 
                    new FpCheckBox(),
                    rowIdx, colIdx)); 

            }
            else
            {
				Spr_ShijishoDetailInfo_Change(Spr_ShijishoMeisai, new ChangeEventArgs(Spr_ShijishoMeisai.GetRootWorkbook(), rowIdx, colIdx));
            }

        }

        /// <summary>
        /// 明細のSOZAI, SIAGE, ROW_DEL_FLGを初期化
        /// </summary>
        private void resetNonUsingColumnData(DataTable shijishoMeisai)
		{
			// Every detail row gets empty SOZAI and SIAGE and a ROW_DEL_FLG of "0".
			foreach (DataRow SM_Record in shijishoMeisai.Rows)
			{
				SM_Record[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.SOZAI.ToString()] = string.Empty;
				SM_Record[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.SIAGE.ToString()] = string.Empty;
				SM_Record[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString()] = "0";
			}
		}

		/// <summary>
		/// 「メール配信」クリック
		/// </summary>
		private void Chk_MaileHaishin_ClickEvent(object sender, EventArgs e)
		{
			try
			{
				// The handler runs after the click has already toggled the box. Unchecking asks
				// QP0002: Yes clears the mail group and shows the LBL_ID0812 notice, and any other
				// answer checks the box again.
				if (!Chk_MaileHaishin.Checked)
				{
					// 「メール配信しない」場合の処理

					// 配信をしない場合メール配信ボタンで使う情報をリセットする。
					// 確認メッセージ
					var trueFalse = DMSMessageBox.ShowMessage("QP0002");
					if (DialogResult.Yes == trueFalse)
					{
						Chk_MaileHaishin.Checked = false;
						Cmb_MailHaishinGroup.Text = "";
						Lbl_MaileHaishinMessage.LabelTypeId = LabelId.LBL_ID0812;
					}
					else
					{
						Chk_MaileHaishin.Checked = true;
					}
				}
				else
				{
					// 「メール配信する」場合の処理

					// メール配信の案内を非表示にする
					Lbl_MaileHaishinMessage.LabelTypeId = LabelId.NON_DISP;
				}
			}
			catch (Exception ex)
			{
				base.ShowException(ex);
			}
		}

		/// <summary>
		///作番呼出：作番呼出ボタンイベント
		/// </summary>
		private void Btn_SakubanBKSearch_Click(object sender, EventArgs e)
		{
			try
			{
				GP0002_SakubanSearch sakubanSearch = new GP0002_SakubanSearch
				{
					Sakuban = Txt_Sakuban.Text,
					BukkenName = Txt_Jisshi.Text
				};

				// Fields are filled only when the dialog closes with OK.
				sakubanSearch.ShowDialog(this);
				if (sakubanSearch.DialogResult == DialogResult.OK)
				{
					Dictionary<string, List<string>> selectedList = sakubanSearch.GetResult();
					// 作業列挙を数値で回してデータを貼り付ける
					for (int i = 0; i < 4; i++)
					{
						// Adding i to 65 gives the letters A to D, which build the control names
						// Txt_SagyoA_Kanri to Txt_SagyoD_Kanri inside Grp_Sagyo.
						string alphabeticalOrderRyaku = ((char)(65 + i)).ToString();
						// 作番検索画面は A～D の選択を見出しのラベルID（A:LBL_0476～D:LBL_0479）で返す
						string selectedKey = new[] { LabelId.LBL_0476, LabelId.LBL_0477, LabelId.LBL_0478, LabelId.LBL_0479 }[i].ToString();
						if (selectedList.ContainsKey(selectedKey))
						{
							var item = selectedList[selectedKey];
							// 管理検討NOのみ貼る
							string kanriKentoNoStr = item[1];
							DmsTextBox txt = fnc.GetControl<DmsTextBox>(Grp_Sagyo, $"Txt_Sagyo{alphabeticalOrderRyaku}_Kanri");
							txt.Text = kanriKentoNoStr;
						}
					}

					// BK名を指示書No.の下に貼る
					string paramBukkenName = DrawingManagementParking.Const.VW_RICHU_SAKUBAN_RENKEI.BK_NAME.ToString();
					if (selectedList.ContainsKey(paramBukkenName))
					{
						// The first element of the BK_NAME entry replaces the Jisshi text.
						string bukkenName = selectedList[paramBukkenName][0];
						Txt_Jisshi.Text = bukkenName;
					}
				}
			}
			catch (Exception ex)
			{
				ShowException(ex);
			}
		}

		/// <summary>
		/// BK設備呼出：BK設備呼出ボタンイベント
		/// </summary>
		private void Btn_BKSetsubiSearch_Click(object sender, EventArgs e)
		{
			try
			{
				GP0002_BukkenSearch setsubiSearch = new GP0002_BukkenSearch
				{
					BukkenName = Txt_Jisshi.Text
				};

				// This dialog returns one string per key, so each value goes straight into the
				// work box for letters A to D.
				setsubiSearch.ShowDialog(this);
				if (setsubiSearch.DialogResult == DialogResult.OK)
				{
					// BK・設備データ呼出画面結果の取得,作業列挙を数値で回して貼り付け
					Dictionary<string, string> selectedList = setsubiSearch.GetResult();
					for (int i = 0; i < 4; i++)
					{
						string alphabeticalOrderRyaku = ((char)(65 + i)).ToString();
						// 物件設備検索画面は A～D の選択をラベルID（A1～D1）で返す
						string selectedKey = new[] { LabelId.A1, LabelId.B1, LabelId.C1, LabelId.D1 }[i].ToString();
						if (selectedList.ContainsKey(selectedKey))
						{
							string setsubiName = selectedList[selectedKey];
							DmsTextBox txt = fnc.GetControl<DmsTextBox>(Grp_Sagyo, $"Txt_Sagyo{alphabeticalOrderRyaku}_Kanri");
							txt.Text = setsubiName;
						}
					}

					// BK名を指示書No.の下に貼る
					String paramBukkenName = DrawingManagementParking.Const.VW_RICHU_SAKUBAN_RENKEI.BK_NAME.ToString();
					if (selectedList.ContainsKey(paramBukkenName))
					{
						Txt_Jisshi.Text = selectedList[paramBukkenName];
					}
				}
			}
			catch (Exception ex)
			{
				ShowException(ex);
			}
		}

		/// <summary>
		/// 判例(凡例)呼出ボタン
		/// </summary>
		private void Lbl_Hanrei_Click(object sender, EventArgs e)
		{
			try
			{
				fnc.ShowExplanatory();
			}
			catch (Exception ex)
			{
				ShowException(ex);
			}
		}


		/// <summary>
		/// アッセン選択イベント
		/// </summary>
		private void Cmb_AssyCode_SelectedValueChanged(object sender, EventArgs e)
		{
			try
			{
				// The guard flag stops autofill while isAssyCodeSelectedChanged is false. Only the
				// first row whose ASSY_CODE matches is copied.
				if (this.isAssyCodeSelectedChanged)
				{
					string assycode = Cmb_AssyCode.SelectedValue.ToString();
					foreach (DataRow row in this.assyCodeList.Rows)
					{
						if (assycode == row["ASSY_CODE"].ToString())
						{
							Cmb_KanriCode.SelectedValue = row["KANRI_CODE"].ToString();
							Txt_Tokki.Text = row["TOKKIJIKO"].ToString();
							Txt_HaifuHikae.Text = row["HAIFU_HIKAE"].ToString();

							// The source columns are offset by one: HAIFU_1 fills Txt_Haifu2, and
							// so on up to HAIFU_5, which fills Txt_Haifu6.
							Txt_Haifu2Name.Text = row["HAIFU_1_NAME"].ToString();
							Txt_Haifu2.Text = row["HAIFU_1"].ToString();

							Txt_Haifu3Name.Text = row["HAIFU_2_NAME"].ToString();
							Txt_Haifu3.Text = row["HAIFU_2"].ToString();

							Txt_Haifu4Name.Text = row["HAIFU_3_NAME"].ToString();
							Txt_Haifu4.Text = row["HAIFU_3"].ToString();

							Txt_Haifu5Name.Text = row["HAIFU_4_NAME"].ToString();
							Txt_Haifu5.Text = row["HAIFU_4"].ToString();

							Txt_Haifu6Name.Text = row["HAIFU_5_NAME"].ToString();
							Txt_Haifu6.Text = row["HAIFU_5"].ToString();

							break;
						}
					}
				}

			}
			catch (Exception ex)
			{
				ShowException(ex);
			}
		}

		private void Spr_ShijishoMeisai_ComboSelChange(object sender, EditorNotifyEventArgs e)
		{
			try
			{
				// Only changes in the SHIJI_KBN column are acted on. Combo changes in other
				// columns are ignored.
				if (e.Column == meisaiColumnIndex.SHIJI_KBN)
				{
					ChangeShijiKbn(e.Row);
				}
			}
			catch (Exception ex)
			{
				ShowException(ex);
			}
		}

		private void ChangeShijiKbn(int rowIdx)
        {

			

			// If the category text is in noRequestList, COPY_FLG is forced to "0". In every case,
			// the row's enabled state and copy-flag display are then refreshed.
			if (noRequestList.Contains(fnc.GetCellText(rowIdx, meisaiColumnIndex.SHIJI_KBN)))
			{
				//依頼でない場合はコピー出力しない
				fnc.SetCellText(fnc.GetMeisaiSheet(), rowIdx, meisaiColumnIndex.COPY_FLG, "0");
				
			}
			fnc.EnabledShijishoMaisaiSpread(rowIdx, false);
			fnc.SetCopyFlgDisp(rowIdx);
			

		}

		private void Form_KeyDown(object sender, KeyEventArgs e)
		{
			try
            {
            // Form-level key presses are passed to the shared shortcut handler, and any exception
            // it throws is shown to the user.
            DrawingManagementParking.Common.SetShortcutKeys.ShortcutKeyOpen(e);
            }catch (Exception ex)
            {
				base.ShowException(ex);
            }
        }

        private void Grp_ShijishoHeader_Enter(object sender, EventArgs e)
        {

        }

		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit dispose, and base disposal
			// always follows.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
    }
}
