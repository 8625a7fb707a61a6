/*
 * Turns the parts-list screen into data for the server and handles the screen's events. The header
 * text boxes, the revision grid and the detail grid are each copied into their own DataTable.
 * registData validates, sends those tables to the web API and turns the reply into a result.
 * Helper methods convert quantity text between the bracketed display form and a plain value plus a
 * flag, and read CSV text by encoding, separator and quoting. The event handlers cover reuse
 * registration, clipboard keys in the detail grid, and refreshing the main screen when this form
 * closes after a save.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Utility;
using DrawingManagementCommon.Validation;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Stec.Common.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    public partial class GP0001_Buhinhyo : DmsBaseForm
    {
        #region メソッド

        /// <summary>
        /// 画面データからDATATABLEを作成(部品表リストより取得する明細以外)
        /// </summary>
        /// <returns>DataTable</returns>
        private DataTable ScreenToData_Header()
        {
            // Builds a table that always has exactly one row, holding the header fields shown on
            // the screen.
            var headerData = new DataTable();

            headerData.Columns.Add(Const.TBW_E_BOM_HEADER.RECORD_ID.ToString());
            headerData.Columns.Add(Const.TBW_E_BOM_HEADER.KAITEI_NO.ToString());
            headerData.Columns.Add(Const.TBW_E_BOM_HEADER.ZUBAN.ToString());
            headerData.Columns.Add(Const.TBW_E_BOM_HEADER.SEIHIN_TYPE.ToString());
            headerData.Columns.Add(Const.TBW_E_BOM_HEADER.HINMEI.ToString());
            headerData.Columns.Add(Const.TBW_E_BOM_HEADER.KATASHIKI.ToString());
            headerData.Columns.Add(Const.TBW_E_BOM_HEADER.DRAFTING_NAME.ToString());
            headerData.Columns.Add(Const.TBW_E_BOM_HEADER.DRAFTING_DATE.ToString());
            headerData.Columns.Add(Const.TBW_E_BOM_HEADER.SAGYONAIYO_A.ToString());
            headerData.Columns.Add(Const.TBW_E_BOM_HEADER.SAGYONAIYO_B.ToString());
            headerData.Columns.Add(Const.TBW_E_BOM_HEADER.SAGYONAIYO_C.ToString());
            headerData.Columns.Add(Const.TBW_E_BOM_HEADER.SAGYONAIYO_D.ToString());
            headerData.Columns.Add(Const.TBW_E_BOM_HEADER.KIJI.ToString());
            // This extra column holds the product combo's display text, while SEIHIN_TYPE holds
            // its SelectedValue, so both the code and the label travel with the header.
            headerData.Columns.Add(CON_HEADER_SEIHIN_TEXT);

            var row = headerData.NewRow();
            // Record id and revision number come from form fields, not from controls, because the
            // user cannot edit them here.
            row[Const.TBW_E_BOM_HEADER.RECORD_ID.ToString()] = this.receiveRecordId;
            row[Const.TBW_E_BOM_HEADER.KAITEI_NO.ToString()] = this.recordKaiteiNo;
            row[Const.TBW_E_BOM_HEADER.ZUBAN.ToString()] = this.Lbl_Zuban.Text;
            row[Const.TBW_E_BOM_HEADER.SEIHIN_TYPE.ToString()] = ConvertUtility.ToString(this.Cmb_Seihin.SelectedValue);
            row[Const.TBW_E_BOM_HEADER.HINMEI.ToString()] = ConvertUtility.ToString(this.Txt_Hinmei.Text);
            row[Const.TBW_E_BOM_HEADER.KATASHIKI.ToString()] = ConvertUtility.ToString(this.Txt_Katashiki.Text);
            row[Const.TBW_E_BOM_HEADER.DRAFTING_NAME.ToString()] = ConvertUtility.ToString(this.Txt_DraftingName.Text);
            row[Const.TBW_E_BOM_HEADER.DRAFTING_DATE.ToString()] = ConvertUtility.ToString(this.Txt_DraftingDate.Text);
            row[Const.TBW_E_BOM_HEADER.SAGYONAIYO_A.ToString()] = ConvertUtility.ToString(this.Txt_WorkA.Text);
            row[Const.TBW_E_BOM_HEADER.SAGYONAIYO_B.ToString()] = ConvertUtility.ToString(this.Txt_WorkB.Text);
            row[Const.TBW_E_BOM_HEADER.SAGYONAIYO_C.ToString()] = ConvertUtility.ToString(this.Txt_WorkC.Text);
            row[Const.TBW_E_BOM_HEADER.SAGYONAIYO_D.ToString()] = ConvertUtility.ToString(this.Txt_WorkD.Text);
            // Unlike the other text fields, the notes text is stored as-is without going through
            // ConvertUtility.ToString.
            row[Const.TBW_E_BOM_HEADER.KIJI.ToString()] = this.Txt_Kiji.Text;
            row[CON_HEADER_SEIHIN_TEXT] = this.Cmb_Seihin.Text;
            headerData.Rows.Add(row);
            return headerData;
        }

        /// <summary>
        /// 画面データからDATATABLEを作成(履歴グリッド)
        /// </summary>
        /// <returns></returns>
        private DataTable ScreenToData_Kaitei()
        {
            ((DataTable)Spr_Kaitei.DataSource).AcceptChanges();

            // 値のコピー用にテーブル作成
            var kaiteiData = ((DataTable)Spr_Kaitei.DataSource).Clone();

            // Clone copied only the schema, so the rows are imported one by one. AcceptChanges has
            // already run, so deleted rows are gone and every imported row is in the Unchanged
            // state.
            foreach (DataRow srcRow in ((DataTable)Spr_Kaitei.DataSource).Rows)
            {
                kaiteiData.ImportRow(srcRow);
            }

            // Only cells whose current value is a string are passed through
            // ConvertUtility.ToString. DBNull and non-string values are left untouched.
            foreach (DataRow row in kaiteiData.Rows)
            {
                // 文字型列を走査する
                foreach (DataColumn column in kaiteiData.Columns)
                {
                    object value = row[column];
                    if (value != null && value.GetType() == typeof(string))
                    {
                        row[column] = ConvertUtility.ToString(value);
                    }
                }
            }

            return kaiteiData;
        }

        /// <summary>
        /// 画面データからDATATABLEを作成(履歴以外)
        /// </summary>
        /// <returns>DataTable</returns>
        private DataTable ScreenToData_Meisai()
        {
            // Grouping is turned off first so the sheet rows line up with the rows of the bound
            // DataTable. groupOnSpread below turns it back on, so the two calls must stay paired
            // around the copy.
            groupOffSpread();

            ((DataTable)Spr_Result.DataSource).AcceptChanges();

            // The active sheet's row count limits how many rows are copied from the bound table,
            // and rows are read by index.
            SheetView mainSheet = Spr_Result.ActiveSheet;

            // 値のコピー用にテーブル作成
            var screenData = ((DataTable)Spr_Result.DataSource).Clone();

            // Copies the table rows from index 0 up to the sheet's row count into the schema-only
            // clone.
            for (int rowIdx = 0; rowIdx < mainSheet.Rows.Count; rowIdx++)
            {
                screenData.ImportRow(((DataTable)Spr_Result.DataSource).Rows[rowIdx]);
            }

            // Same string normalisation as for the revision grid, applied to every string-valued
            // cell.
            foreach (DataRow row in screenData.Rows)
            {
                // 文字型列を走査する
                foreach (DataColumn column in screenData.Columns)
                {
                    object value = row[column];
                    if (value != null && value.GetType() == typeof(string))
                    {
                        row[column] = ConvertUtility.ToString(value);
                    }
                }
            }

            // Only the A flag column is checked. If it is missing, all four flag columns (A to D)
            // are added together so uchisuEditAlpha can write to each of them.
            if (!screenData.Columns.Contains(Const.TBW_E_BOM_MEISAI.UCHISU_A_FLG.ToString()))
            {
                // 打ち数フラグ列がない場合
                screenData.Columns.Add(Const.TBW_E_BOM_MEISAI.UCHISU_A_FLG.ToString());
                screenData.Columns.Add(Const.TBW_E_BOM_MEISAI.UCHISU_B_FLG.ToString());
                screenData.Columns.Add(Const.TBW_E_BOM_MEISAI.UCHISU_C_FLG.ToString());
                screenData.Columns.Add(Const.TBW_E_BOM_MEISAI.UCHISU_D_FLG.ToString());
            }

            // DataRowのuchisu系項目を編集
            foreach (DataRow dr in screenData.Rows)
            {
                // Strips the brackets from each quantity and sets the matching flag. For example,
                // a quantity of "(5)" in column A becomes "5" with flag A set to "1".
                uchisuEdit(dr);
            }

            // Restores the grouped display once the rows have been copied and edited.
            groupOnSpread();

            if (screenData.Rows.Count > 0)
            {
                var idx = screenData.Columns.IndexOf($"{Const.TBW_E_BOM_MEISAI.MEISAI_ID}");
                // Sorts rows numerically by MEISAI_ID, so "10" comes after "9". Every MEISAI_ID
                // must parse as an int or int.Parse throws.
                screenData = screenData.AsEnumerable().OrderBy(s => int.Parse(s[idx].ToString())).CopyToDataTable();
                return screenData;
            }
            else
            {
                // An empty grid yields a table with no columns at all, not an empty copy of the
                // schema.
                return new DataTable();
            }
        }

        /// <summary>
        /// (登録用)数量の括弧を外し、打ち数フラグを設定
        /// </summary>
        /// <param name="dr"></param>
        private DataRow uchisuEdit(DataRow dr)
        {
            // 表面
            dr = uchisuEditAlpha(dr, "A");
            // 裏面
            dr = uchisuEditAlpha(dr, "B");
            // 側面
            dr = uchisuEditAlpha(dr, "C");
            // その他
            dr = uchisuEditAlpha(dr, "D");

            // Runs the four sides in the order A, B, C, D. Each call edits the same row in place
            // and returns it.
            return dr;
        }

        /// <summary>
        /// (画面編集用)上面・裏面・側面・その他ごとの編集処理
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="alpha"></param>
        private DataRow uchisuEditAlpha(DataRow dr, string alpha)
        {
            //　文字の最初が"("の場合は左右の"("と")"を削除して、対象項目に"1"を設定。
            if (dr[CON_CONTROL_SURYO + alpha].ToString().StartsWith("("))
            {
                // Every "(" and ")" in the value is removed, not only the outer pair. For example,
                // "(12)" becomes "12", and flag column alpha is then set to "1".
                dr[CON_CONTROL_SURYO + alpha] = dr[CON_CONTROL_SURYO + alpha].ToString().Replace("(", "").Replace(")", "");
                dr[CON_CONTROL_UCHISU + alpha + CON_CONTROL_FLG] = "1";
            }
            else
            {
                // Any value that does not start with "(" gets flag "0", including an empty value.
                // The quantity itself is left as it is.
                dr[CON_CONTROL_UCHISU + alpha + CON_CONTROL_FLG] = "0";
            }

            // The row is changed in place, and returning it only allows the calls in uchisuEdit to
            // be chained.
            return dr;
        }

        /// <summary>
        /// 登録処理
        /// </summary>
        /// <param name="checkIn">チェックイン確認</param>
        /// <returns>true:登録可能　false:登録不可</returns>
        private bool registData(bool checkIn)
        {
            // Detail ids and revision ids are renumbered before any check or copy, so the tables
            // sent below carry the renumbered ids.
            resetMeisaiId(false);
            reorderKaiteiMeisaiId();

            // チェックインの場合はエラーチェックを実施
            if (checkIn)
            {
                // 採番チェック
                validateSaiban();

                // 型式
                Validator.ValidateRequired(DmsLanguage.GetText(LabelId.labKatashiki), Txt_Katashiki);
            }
            // グリッド制御
            if (!validateRegist(checkIn))
                return false;

            // 抜けもれチェック
            if (checkIn)
            {
                // listZuban collects drawing numbers that have no work entry, and listZubanSagyo
                // collects "drawing number + space + work" pairs. Both lists skip duplicates.
                List<string> listZuban = new List<string>();
                List<string> listZubanSagyo = new List<string>();
                // Only unregistered rows are checked: not group headers, status text "0", no
                // record id, and a non-empty drawing number.
                SheetView sheet = Spr_Result.ActiveSheet;
                for (int rowIdx = 0; rowIdx < sheet.Rows.Count; rowIdx++)
                {
                    // スプレッドの現在行がグループ行の場合はスキップする
                    if (isGroupHeader(rowIdx))
                        continue;

                    // Rows whose status cell text is anything other than "0" are left out of the
                    // check.
                    if (sheet.Cells[rowIdx, colIdx_MEISAI_STATUS].Text != "0")
                        continue;

                    // 登録済みか確認
                    if (!string.IsNullOrEmpty(sheet.Cells[rowIdx, colIdx_RECORD_ID].Text))
                        continue;

                    // A row with no drawing number cannot be reported, so it is skipped.
                    if (string.IsNullOrEmpty(sheet.Cells[rowIdx, colIdx_Zuban].Text))
                        continue;

                    // Whether the work cell is empty decides which list the row goes into, and
                    // that decides between blocking the save and only asking the user.
                    if (string.IsNullOrEmpty(sheet.Cells[rowIdx, colIdx_SAGYO].Text))
                    {
                        var zubanValue = sheet.Cells[rowIdx, colIdx_Zuban].Text;
                        if (!listZuban.Contains(zubanValue))
                        {
                            listZuban.Add(zubanValue);
                        }
                    }
                    else
                    {
                        // Combines drawing number and work with one space, for example "Z1" and
                        // "W" give "Z1 W".
                        var zubanSagyoValue = $"{sheet.Cells[rowIdx, colIdx_Zuban].Text} {sheet.Cells[rowIdx, colIdx_SAGYO].Text}";
                        if (!listZubanSagyo.Contains(zubanSagyoValue))
                        {
                            listZubanSagyo.Add(zubanSagyoValue);
                        }
                    }
                }

                // Pairs that include work block the save with error ES0026. When there are none,
                // rows with only a drawing number lead to question QS0003, and answering No
                // cancels the save.
                if (listZubanSagyo.Count > 0)
                {
                    // Each entry is indented by three spaces and followed by "\r". For example,
                    // ["A","B"] becomes "   A\r   B\r".
                    string zubanSagyoText = $"   {String.Join("\r   ", listZubanSagyo)}\r";
                    DMSMessageBox.ShowMessage("ES0026", new string[] { zubanSagyoText });
                    return false;
                }
                else if (listZuban.Count > 0)
                {
                    // Same formatting as above, used for the yes/no question.
                    string zubanText = $"   {String.Join("\r   ", listZuban)}\r";
                    if (DMSMessageBox.ShowMessage("QS0003", new string[] { zubanText }) == DialogResult.No)
                        return false;
                }
            }

            // サーバ登録
            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                // Check-in and temporary save use the same process id and web API, and differ only
                // in ProcType and in the label used as ProcName.
                request.ProcId = ProcDefine.PROC_OP75_BUHINHYO_SINKKI;
                request.ProcName = DmsLanguage.GetText(checkIn ? LabelId.labBtnTouRoku : LabelId.labBtnTempReg);
                request.WebAPI = WebAPIDefine.WEBAPI_OP75_BUHINHYO_SINKKI;
                // ProcType tells the server which action to run: "CHECKIN" for check-in,
                // "SAVETEMP" for a temporary save.
                request.SetParams(SAVE_REQ_PARAMS.ProcType.ToString(), checkIn ? "CHECKIN" : "SAVETEMP");
                request.SetParams(SAVE_REQ_PARAMS.DisplayKaiteiNo.ToString(), displayKaiteiNo);
                // The three tables are built only here, after validation. Building the detail
                // table toggles grid grouping off and on.
                DataTable header = this.ScreenToData_Header();
                request.SetParams(SAVE_REQ_PARAMS.Header.ToString(), header);
                DataTable kaitei = this.ScreenToData_Kaitei();
                request.SetParams(SAVE_REQ_PARAMS.Kaitei.ToString(), kaitei);
                DataTable meisai = this.ScreenToData_Meisai();
                request.SetParams(SAVE_REQ_PARAMS.Meisai.ToString(), meisai);

                // The argument is false during reuse registration and true otherwise. Reading
                // task.Result below waits for the request to finish on this thread.
                Task<bool> task = this.isRyuyo ? request.DoPostAsync(false) : request.DoPostAsync(true);

                // The checks below run only after a successful request. A failed request falls
                // through and returns false.
                if (task.Result)
                {
                    // チェーンの影響があるか確認
                    if (!DmsMessage.IsCanContinu(request.ResMessageId))
                    {
                        // 次処理阻害
                        Close();
                        // When the server's message id says processing cannot go on, the form is
                        // closed and the save is reported as failed.
                        return false;
                    }

                    // エラーレコードがある場合はレコード付けでエラーメッセージを返す。
                    List<DmsRecordFile> errorRecords = request.DeserializeObject<List<DmsRecordFile>>(SAVE_RES_PARAMS.ErrorRecords.ToString());
                    // Errors tied to individual records are shown together in one dialog, and the
                    // save counts as failed.
                    if (errorRecords != null && errorRecords.Count > 0)
                    {
                        DMSMessageBox.ShowProccessErrorBulk(request.ProcName, errorRecords);
                        return false;
                    }

                    // Any message id other than empty or "I0001" means failure. During reuse
                    // registration the message is shown here. Otherwise false is returned without
                    // showing it.
                    if (this.isRyuyo && !string.IsNullOrWhiteSpace(request.ResMessageId) && !request.ResMessageId.Equals("I0001"))
                    {
                        // 流用時で情報系のメッセージが返ってきたら表示メッセージを返す。
                        DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                        return false;
                    }
                    else if (!string.IsNullOrWhiteSpace(request.ResMessageId) && !request.ResMessageId.Equals("I0001"))
                    {
                        return false;
                    }
                }
                // Reaching this line after the checks means the request succeeded with no blocking
                // message, so true is returned.
                return task.Result;
            }
        }

        /// <summary>
        /// 複数行にまたがる状態で選択されているかをチェック
        /// </summary>
        /// <param name="spread">チェック対象のスプレッド</param>
        /// <returns>true:複数行にまたがる状態 false:複数行にまたがっていない</returns>
        private bool isMultiRow(DmsSpread spread)
        {
            // Walks every selection range on the active sheet and compares their start rows.
            SheetView sheet = spread.ActiveSheet;

            // -1 means no range has been seen yet.
            int rowIdx = -1;

            // For example, ranges starting at row 2 and row 2 (one row each) give false, while
            // ranges starting at row 2 and row 5 give true.
            for (int i = 0; i < sheet.SelectionCount; i++)
            {
                CellRange cell = sheet.GetSelection(i);

                // 複数行が選択されている場合は複数行にまたがる状態
                if (cell.RowCount > 1)
                    return true;

                // 選択範囲ごとの開始行が異なる場合も複数行にまたがる状態
                if (rowIdx == -1)
                {
                    // The first range's start row becomes the reference row for all later ranges.
                    rowIdx = cell.Row;
                }
                else if (rowIdx != cell.Row)
                {
                    // A later range that starts on a different row means the selection spans rows,
                    // even if each range is only one row high.
                    return true;
                }
            }

            // No selection, or every range on the same single row, counts as not spanning rows.
            return false;
        }

        /// <summary>
        /// 数量の編集内容を整形
        /// </summary>
        /// <param name="suryo">数量の編集前内容</param>
        /// <returns>数量の編集後内容</returns>
        private string editSuryo(string suryo)
        {
            // Null, empty or whitespace-only input is returned as an empty string.
            if (string.IsNullOrWhiteSpace(suryo))
                return string.Empty;

            // Steps run in order: a leading minus becomes brackets, then full-width brackets
            // become half-width, then full-width digits become half-width.
            string ret = suryo;

            // 数量の先頭が「-」の場合は「手打ち」項目（括弧付き数字）に「-」を除いた数値を入力
            if (ret.StartsWith("-"))
            {
                // A leading "-" marks a bracketed quantity. For example, "-3" becomes "(3)". The
                // minus check runs before any full-width conversion.
                ret = "(" + ret.Substring(1) + ")";
            }

            // 括弧を半角に変換
            ret = ret.Replace("（", "(").Replace("）", ")");

            // 全角数字を半角に変換
            ret = Regex.Replace(ret, @"[０-９]", match => ((char)(match.Value[0] - '０' + '0')).ToString());

            // For example, "（１２）" becomes "(12)", because the digit character minus '０' plus '0'
            // maps '５' to '5'.
            return ret;
        }

        /// <summary>
        /// 日付のフォーマットを整える
        /// </summary>
        /// <param name="value">日付</param>
        /// <param name="isErrClear">エラー時に空白にするか</param>
        /// <returns>再編集後の日付</returns>
        private string reEditDate(string value, bool isErrClear)
        {
            // DateTime.TryParse without a culture argument parses using the current culture's
            // settings.
            DateTime date = new DateTime();
            if (DateTime.TryParse(value, out date))
            {
                // A parsed date is always rewritten as four-digit year, two-digit month and
                // two-digit day separated by slashes.
                return date.ToString("yyyy/MM/dd");
            }
            else
            {
                // When parsing fails, isErrClear chooses between clearing the value and returning
                // the input unchanged.
                return isErrClear ? string.Empty : value;
            }
        }
        #endregion

        #region イベント

        /// <summary>
        /// 流用登録ボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Ryuyo_Click(object sender, EventArgs e)
        {
            // サーバ登録
            this.isRyuyo = true;
            // isRyuyo is true only while this call runs, which changes the request argument and
            // how server messages are shown in registData. Reuse registration always runs the
            // check-in checks.
            var isSaved = this.registData(true);
            this.isRyuyo = false;

            // 流用登録正常時
            if (isSaved)
            {
                // I0001 is shown on success. isUpdated makes the closing handler refresh the main
                // screen later.
                DMSMessageBox.ShowMessage("I0001", new string[] { });
                isUpdated = true;
                // Clearing the record id means the next save is treated as a new record.
                this.receiveRecordId = string.Empty;
                // The revision number must be numeric. For example, "03" becomes 3 + 1 = 4,
                // formatted as "04".
                this.recordKaiteiNo = ConvertUtility.ToString((int.Parse(this.recordKaiteiNo) + 1).ToString("D2"));
                // The screen is re-initialised with the cleared id and the new revision number.
                await formInitAsync();
            }
        }
        /// <summary>
        /// (画面表示用)打ち数フラグが立っている数量に括弧を付ける
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="alpha"></param>
        private void uchisuReEditAlpha(DataRow dr, string alpha)
        {
            // Reverses uchisuEditAlpha for display. Only a flag value equal to the string "1"
            // wraps the quantity, so "5" becomes "(5)".
            if (dr[CON_CONTROL_UCHISU + alpha + CON_CONTROL_FLG].Equals("1"))
            {
                // 打ち数項目が"1"の場合は数量に括弧を入力する
                dr[CON_CONTROL_SURYO + alpha] = "(" + dr[CON_CONTROL_SURYO + alpha].ToString() + ")";
            }
        }


        /// <summary>
        /// 画面クローズ時に図番入力画面のデータを更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GP0001_Buhinhyo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Nothing is refreshed unless a save set isUpdated while this form was open.
            if (isUpdated)
            {
                // Owner is preferred, and OwnerForm is used when Owner is null.
                Form openerForm = Owner ?? OwnerForm;
                // メインよりダイレクトに遷移してきた場合はそのまま更新
                if(openerForm is G0002P_Main)
                {
                    ((G0002P_Main)openerForm).Refresh(new List<DmsCommonConstValue.FOLDER_TYPE>());
                }
                else
                {
                    // 部品表画面より図番入力画面が開かれた場合はメイン画面を取得してメイン画面を更新
                    DmsBaseForm mainForm = getMainForm((DmsBaseForm)openerForm);
                    // The walk up the owner chain can end without finding the main screen. In that
                    // case no refresh is done.
                    if (mainForm != null)
                    {
                        ((G0002P_Main)mainForm).Refresh(new List<DmsCommonConstValue.FOLDER_TYPE>());
                    }
                }
            }
        }

        /// <summary>
        /// 図番入力画面の画面を取得(ネストしている時も含め)
        /// </summary>
        /// <param name="currentOwner"></param>
        /// <returns></returns>
        private DmsBaseForm getMainForm(DmsBaseForm currentOwner)
        {
            // Stops the recursion once the chain runs out of owners.
            if (currentOwner == null)
            {
                return null;
            }
            // Moves one level up the ownership chain, preferring Owner over OwnerForm, as in the
            // closing handler.
            Form owner = currentOwner.Owner ?? currentOwner.OwnerForm;
            if (owner != null)
            {
                // The first G0002P_Main found while walking up is returned.
                if (owner is G0002P_Main)
                {
                    return (G0002P_Main)owner;
                }
            }

            // If owner is null, the next call returns null. Otherwise the search continues from
            // the owner, which is cast to DmsBaseForm.
            return getMainForm((DmsBaseForm)owner);
        }

        /// <summary>
        /// CSV判定用の文字コードの判定
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="enc"></param>
        private bool JudgeEndode(string filePath, out Encoding enc)
        {
            // enc stays null whenever the method returns false.
            enc = null;

            // The whole file is read into memory just to inspect its first three bytes.
            byte[] bArow = File.ReadAllBytes(filePath);

            // Files shorter than three bytes are rejected without choosing an encoding.
            if (bArow.Length < 3)
            {
                return false;
            }
            else if (bArow[0] == 0xEF && bArow[1] == 0xBB && bArow[2] == 0xBF)
            {
                // UTF-8のBOM付きの場合
                enc = new UTF8Encoding(true, true);
                return true;
            }
            else
            {
                // Any file without the UTF-8 byte order mark EF BB BF is read as Shift_JIS.
                enc = Encoding.GetEncoding("Shift_JIS");
                return true;
            }
        }

        /// <summary>
        /// CSV判定用の分割文字の判定
        /// </summary>
        /// <param name="sr"></param>
        /// <param name="line"></param>
        /// <param name="splitChar"></param>
        /// <returns></returns>
        private bool JudgeSplitChar(StreamReader sr, string line, out string splitChar)
        {
            // splitChar stays empty whenever the method returns false.
            splitChar = string.Empty;

            // 1行目がNullの場合は図番入力CSVのフォーマットエラー
            if (line == null)
            {
                // The caller passes in the first line. Null means the file has no lines at all.
                DMSMessageBox.ShowMessage("ES0015", new string[] { DmsLanguage.GetText(LabelId.labBtnInKT) });
                return false;
            }

            // 1行目が文字列「部品表データ」から始まっていない場合は図番入力CSVのフォーマットエラー
            int addLength = line.StartsWith("\"") ? 1 : 0;
            // addLength is 1 when the line starts with a quote, so the title is searched for after
            // that quote and must sit at the very start.
            if (line.Substring(addLength).IndexOf(CON_CSV_TITLE) != 0)
            {
                DMSMessageBox.ShowMessage("ES0015", new string[] { DmsLanguage.GetText(LabelId.labBtnInKT) });
                return false;
            }

            // 行が足りない場合は図番入力CSVのデータなしエラー
            string csvKanriNo = sr.ReadLine();
            // Reading the second line advances the caller's reader. The line must be long enough
            // for optional quotes around the label, the label itself, and one separator character.
            if (csvKanriNo == null || csvKanriNo.Length < (addLength * 2) + CON_CSV_KANRI_NO.Length + 1)
            {
                DMSMessageBox.ShowMessage("ES0015", new string[] { DmsLanguage.GetText(LabelId.labDataNo) });
                return false;
            }

            // The separator is the character right after the label and its closing quote. For a
            // quoted line the index is 1 + label length + 1.
            splitChar = csvKanriNo.Substring(addLength + CON_CSV_KANRI_NO.Length + addLength, 1);
            // 文字列「【管理NO】」の直後が「,」や「TAB」以外の場合
            if (!splitChar.Equals(",") && !splitChar.Equals("\t"))
            {
                // Only a comma or a tab is accepted as the separator.
                DMSMessageBox.ShowMessage("ES0015", new string[] { DmsLanguage.GetText(LabelId.labDataNo) });
                return false;
            }

            return true;
        }

        /// <summary>
        /// CSVの行を分割文字ごとに分け、配列に格納
        /// </summary>
        /// <param name="line"></param>
        /// <param name="splitChar"></param>
        private string[] splitLine(string line, string splitChar)
        {
            // 文字進めカウンター用
            string currentChar = string.Empty;
            // setChar builds the current field. isInQuot records whether the scan is between
            // quotes, where the separator counts as text.
            string setChar = string.Empty;
            // For example, a,"b,c",d with a comma separator gives three fields: a, then b,c, then
            // d.
            bool isInQuot = false;
            // Quote characters are never copied into a field, except for a doubled quote inside a
            // quoted section.
            var list = new List<string>();
            for (int i = 0; i < line.Length; i++)
            {
                // Reads one character at a time, so each quote, separator or other character is
                // handled on its own.
                currentChar = line.Substring(i, 1);
                // 　"　が出てきたらisInQuot(カンマ判定用フラグ）を切り替える
                if (currentChar.Equals("\""))
                {
                    // 引用符内で次の文字も「"」の場合は「"」を文字として扱う
                    if (isInQuot && i + 1 < line.Length && line.Substring(i + 1, 1).Equals("\""))
                    {
                        // For a doubled quote inside quotes, one quote is kept. The next character
                        // then reopens the quoted state, so "x""y" gives x"y.
                        setChar += currentChar;
                    }

                    // Every quote flips the quoted state, including the first quote of a doubled
                    // pair.
                    isInQuot = !isInQuot;
                }
                else if (currentChar.Equals(splitChar) & isInQuot)
                {
                    // A separator inside quotes is kept as part of the field.
                    setChar += currentChar;
                }
                else if (currentChar.Equals(splitChar) && !isInQuot)
                {
                    // A separator outside quotes ends the current field, even when the field is
                    // empty, so a,,b gives three fields.
                    list.Add(setChar);
                    setChar = string.Empty;
                }
                else
                {
                    // Any other character is appended to the field being built.
                    setChar += currentChar;
                }
            }
            // 最後に余った文字をリストに格納
            list.Add(setChar);

            // The final field is always added, so an empty line gives one empty field.
            return list.ToArray();
        }
        /// <summary>
        /// Handles copy, cut, paste and Delete for the active cell of the detail grid. Any edit it
        /// makes is passed on to the grid's change handler.
        /// </summary>
        private void Spr_Result_KeyDown(object sender, KeyEventArgs e)
        {
            // Group header rows are ignored, so these keys do nothing on them.
            SheetView sheet = Spr_Result.ActiveSheet;

            if (isGroupHeader(sheet.ActiveCell.Row.Index))
                return;

            bool isChange = false;        // 編集フラグ
            bool isReadOnly = false;      // 読み取り専用フラグ

            // When the active cell's column is hidden, the active cell moves to the KOBAN column
            // of the same row before any key is handled.
            if (!sheet.ActiveCell.Column.Visible)
            {
                sheet.SetActiveCell(sheet.ActiveCell.Row.Index, colIdx_KOBAN);
            }

            // 編集不可かどうか
            if (sheet.ActiveCell.Locked || sheet.ActiveRow.Locked || (sheet.OperationMode != OperationMode.Normal))
                isReadOnly = true;

            // Copying is allowed even on read-only cells. Empty or whitespace-only text is not
            // copied.
            if (e.Control && e.KeyCode == Keys.C)
            {
                // Ctrl+c（コピー）
                if (!string.IsNullOrWhiteSpace(sheet.ActiveCell.Text))
                {
                    Clipboard.SetText(sheet.ActiveCell.Text);
                }
            }

            // Cut always copies the text, but clears the cell only when the cell can be edited.
            if (e.Control && e.KeyCode == Keys.X)
            {
                // Ctrl+x（切り取り）
                if (!string.IsNullOrWhiteSpace(sheet.ActiveCell.Text))
                {
                    Clipboard.SetText(sheet.ActiveCell.Text);

                    // セルの編集が許可されている場合のみセルをクリア
                    if (!isReadOnly)
                    {
                        // ResetValue clears the cell's content.
                        sheet.ActiveCell.ResetValue();
                        isChange = true;
                    }
                }
            }

            // Paste is skipped when the cell is read-only or the clipboard holds no text.
            if (e.Control && e.KeyCode == Keys.V)
            {
                // Ctrl+v（貼り付け）
                if (Clipboard.ContainsText() 
                    && !isReadOnly) // セルが編集可能でない場合は貼り付け無効
                {
                    // The clipboard text is passed to replaceLineBreak with an empty replacement
                    // before being written to the cell.
                    string txt = this.replaceLineBreak(Clipboard.GetText(), string.Empty);
                    // Nothing is written and no change is reported when the pasted text equals the
                    // current text.
                    if (sheet.ActiveCell.Text != txt)
                    {
                        sheet.ActiveCell.Text = txt;
                        isChange = true;
                    }
                }
            }

            // Only Delete with no modifier keys is handled. e.Handled is set even when the cell is
            // read-only or empty.
            if (!e.Control && !e.Alt && !e.Shift && e.KeyCode == Keys.Delete)
            {
                // Deleteキー
                e.Handled = true;
                // セルの編集が許可されている場合のみセルをクリア
                if (!isReadOnly)
                {
                    // An already empty cell is not reset, so no change event is raised for it.
                    if (!string.IsNullOrEmpty(sheet.ActiveCell.Text))
                    {
                        sheet.ActiveCell.ResetValue();
                        isChange = true;
                    }
                }
            }

            // Edits made by code do not go through normal user editing, so the change handler is
            // called directly with the active cell's position.
            if (isChange)
            {
                // 変更時 
                Spr_Result_Change(sender, new ChangeEventArgs(Spr_Result.GetRootWorkbook(), sheet.ActiveCell.Row.Index, sheet.ActiveCell.Column.Index));
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer-created components container may be null. It is disposed only on an
            // explicit Dispose call.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class is always called last to release the form's own resources.
            base.Dispose(disposing);

        }
        #endregion
    }
}
