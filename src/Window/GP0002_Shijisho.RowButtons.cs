/*
 * Holds the row-level handlers of the 指示書 screen: the startup load, the add, delete, cancel and
 * restore buttons for the detail spread, and the file preview opened from one detail cell. The
 * startup handler either asks the web API for defaults for a new instruction sheet or, when a
 * header record id is already set, hands off to SearchLoadUpd. The button handlers read the
 * spread's current selections through the column positions held in meisaiColumnIndex. After
 * changing a row, the cancel and restore handlers call ChangeBackColorMaisaiSpread and ChangeValue
 * for that row. Every handler catches its exceptions and reports them through DmsSendException.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Net.Http;
using System.Windows.Forms;
using System.Web;
using Stec.FormControl;
using Stec.Common;
using Stec.Common.Utility;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DrawingManagementCommon;
using System.IO.Packaging;
using ExcelDataReader;
using System.Data.Odbc;
using System.Data.OleDb;
using Deployment = System.Deployment.Application;
using DrawingManagementCommon.Files;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 指示書画面
    /// </summary>
    public partial class GP0002_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// 数値文字列の比較処理（空文字・"null"は-1として扱う）
        /// </summary>
        private class Comparer : IComparer
        {
            /// <summary>
            /// Sorts cells by integer value; an empty string or the text "null" counts as -1, so
            /// ("", "3") compares -1 with 3 and returns a negative result, and an empty cell ties
            /// with a real "-1". Text that is not an integer makes Convert.ToInt32 throw
            /// FormatException.
            /// </summary>
            public int Compare(object obj1, object obj2)
            {
                string value1 = Convert.ToString(obj1);
                string value2 = Convert.ToString(obj2);

                if (string.IsNullOrEmpty(value1) || "null".Equals(value1))
                {
                    value1 = "-1";
                }

                if (string.IsNullOrEmpty(value2) || "null".Equals(value2))
                {
                    value2 = "-1";
                }

                return Convert.ToInt32(value1).CompareTo(Convert.ToInt32(value2));
            }
        }

        /// <summary>
        /// 指示書明細スプレッドの列インデックス
        /// </summary>
        private class MeisaiColumnIndex
        {
            /// <summary>
            /// Every field starts at 0, so any index not assigned elsewhere points at the spread's
            /// first column.
            /// </summary>
            public int RECORD_ID = 0;
            public int SHIJISHO_KAITEI_NO = 0;
            public int RECORD_ID_MEISAI = 0;
            public int A = 0;
            public int B = 0;
            public int C = 0;
            public int D = 0;
            public int ZUBAN = 0;
            public int KAITEI_NO = 0;
            public int MEISAI = 0;
            public int SORT_NO_GAMMEN = 0;
            public int KATASHIKI = 0;
            public int ZUBAN_INFO_GET_FLG = 0;
            public int HINMEI = 0;
            public int BIKO = 0;
            public int ROW_ADD_FLG = 0;
            public int ROW_DELETE_FLG = 0;
            public int TEHAI_TORIKESHI_FLG = 0;
            public int UCHISU_A_FLG = 0;
            public int UCHISU_B_FLG = 0;
            public int UCHISU_C_FLG = 0;
            public int UCHISU_D_FLG = 0;
            public int CODE = 0;
            public int ROW_ADD_FLG_VIEW = 0;
            public int ROW_DELETE_FLG_VIEW = 0;
            public int TEHAI_TORIKESHI_FLG_VIEW = 0;
            public int SAGYO = 0;
            public int ZAISHITSU = 0;
            public int SOZAI = 0;
            public int SHIAGE = 0;
            public int KAITO_NOKI = 0;
            public int NONYU_DATE = 0;
            public int DALETE_MARK = 0;
            public int BUNSHO_SHURUI = 0;
            public int ZU = 0;
            public int SECURITY = 0;
            public int FILE_FLG = 0;
            public int ZOKUSEI_KAITEI_NO = 0;
            public int ZUBANNO = 0;
        }

        /// <summary>
        /// 指示書起動時にロードする非同期処理
        /// ※画面項目制御は同期処理しておくこと（PG上でIDをセットして非同期処理する可能性があるので）
        /// </summary>
        private async void Load_Shijisho_Init(object sender, EventArgs e)
        {
            try
            {
                // Inside the designer the body is skipped, but the finally block still runs the
                // screen mode and enable steps.
                if (this.DesignMode == false)
                {
                    // ローディング処理開始
                    this.Cursor = Cursors.WaitCursor;

                    // フォーム初期化処理
                    this.InitForm();

                    // No header record id means a new sheet: defaults come from the web API
                    // instead of a search.
                    if (string.IsNullOrEmpty(this.recordIdShijishoHeader))
                    {
                        this.Lbl_ShijishoNo.Text = string.Empty;

                        using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
                        {
                            // 指示書情報取得処理
                            // 引数設定
                            dmsWebRequest.ProcId = ProcDefine.F_INSERT;
                            // The request is sent with ProcId F_INSERT and ProcType LOAD_INS, so
                            // the server returns the new-sheet defaults.
                            dmsWebRequest.WebAPI =
                                WebAPIDefine.SHIJISHO_LOAD;
                            dmsWebRequest.SetParams(
                                LOAD_REQ_PARAMS.ProcType.ToString(),
                                PROC_TYPE.LOAD_INS.ToString()
                                );

                            // ウェブサービス実行
                            if (dmsWebRequest.DoPostAsync().Result)
                            {
                                // エラーチェック
                                if (!string.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId))
                                {
                                    // A message id in the response means the load failed on the
                                    // server side; returning here still runs the finally block, so
                                    // screen mode, enable state and cursor are reset.
                                    DMSMessageBox.ShowMessage(dmsWebRequest.ResMessageId, dmsWebRequest.ResMessageArgs);
                                    return;
                                }

                                // コンボボックスをセット
                                this.SetComboBox(dmsWebRequest);

                                // 工務フラグ取得
                                koumuFlg = dmsWebRequest.DeserializeObject<string>(LOAD_RES_PARAMS.KoumuFlg.ToString());

                                // 再払出フラグ初期化
                                this.isSaiban = false;

                                // ヘッダー情報取得
                                // 登録ステータス
                                Lbl_TourokuStatusName.Text = DmsLanguage.GetText(LabelId.F_CREATION);
                                // A new sheet starts with registration status, approval status,
                                // check-out flag and revision number all set to "0".
                                tourokuStatusCD = "0";

                                // 承認ステータス
                                Lbl_ShoninStatusName.Text = string.Empty;
                                shoninStatusCD = "0";

                                // チェックアウトフラグ取得
                                isCheckOut = "0";

                                // 改訂番号
                                kaiteiNo = "0";

                                // 初期表示時コンボボックスの並び順を[属性]とする(下部も同様の処理)
                                for (int i = 0; i < Cmb_Bunsho.Items.Count; i++)
                                {
                                    // Row i of the combo's DataTable is read for item i, so items
                                    // and table rows must stay in the same order. The first row
                                    // whose ZOKUSEI_SELECT_VALUE equals the localized attribute
                                    // label is selected; if none matches, the selection is left as
                                    // it was.
                                    if (((DataTable)Cmb_Bunsho.DataSource).Rows[i]["ZOKUSEI_SELECT_VALUE"].Equals(DmsLanguage.GetText(LabelId.F_ATTR)))
                                    {
                                        Cmb_Bunsho.SelectedIndex = i;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // 検索表示
                        SearchLoadUpd(null);
                    }

                    // ウィンドウサイズが自動設定されないようにする。
                    this.AutoSizeMode = AutoSizeMode.GrowOnly;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only reported; the finally block still restores the cursor and
                // screen state.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
            finally
            {
                // 画面モード設定処理
                this.SetGamenMode();

                // 画面活性制御処理
                this.SetEnabledGamen();

                // ローディング処理終了
                this.Cursor = Cursors.Default;
            }
        }

        #region 明細のスプレッドに行追加ボタン押下時の処理
        /// <summary>
        /// 指定した指示書明細のスプレッドに行追加ボタン押下時の処理
        /// </summary>
        private async void AddRow_Shijisho(object sender, EventArgs e)
        {
            try
            {
                // The new row is placed relative to the active row, not the selection, so the cell
                // cursor position decides where it goes.
                int currentRow = this.Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex;
                InsertRow(currentRow, true);
                // Runs after every insert so the button state reflects the new row count.
                this.EnableJudgeBtn_DelLastRow();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        #endregion

        #region 明細のスプレッドの指定行削除因子行削除ボタン押下時の処理
        /// <summary>
        /// 指定行削除ボタン押下時の処理
        /// </summary>
        private async void DelRow_Shijisho(object sender, EventArgs e)
        {
            try
            {
                // 選択行を削除
                var rangeList = Spr_ShijishoMeisai.ActiveSheet.GetSelections();
                // A first pass only marks the selected rows; removing them here would shift the
                // row numbers that the remaining selection ranges point to.
                foreach (var range in rangeList)
                {
                    for (int j = range.Row; j < (range.Row + range.RowCount); j++)
                    {
                        Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.DALETE_MARK].Text = "1";
                    }
                }

                // The second pass removes every row whose mark is "1", not only the rows just
                // selected, so a mark already present from earlier is also acted on.
                for (int i = 0; i < Spr_ShijishoMeisai.ActiveSheet.Rows.Count; i++)
                {
                    if ("1".Equals(Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.DALETE_MARK].Text))
                    {
                        Spr_ShijishoMeisai.ActiveSheet.Rows.Remove(i, 1);
                        // After Remove the next row moves up into index i, so i is stepped back to
                        // check that row too. Example: with rows 2 and 3 marked, row 2 is removed,
                        // old row 3 becomes row 2, and the loop visits index 2 again and removes
                        // it.
                        i--;
                    }
                }

                //現在行の削除により、行が無くなった場合は新しい行を追加する
                DataTable dtShijishoMeisai = (DataTable)this.Spr_ShijishoMeisai.DataSource;
                // AcceptChanges makes the pending edits in the bound table final, so removed rows
                // do not stay behind as deleted rows.
                dtShijishoMeisai.AcceptChanges();

                // The detail spread is never left empty: when the last row is removed, one blank
                // row is added and the table is bound again.
                if (this.Spr_ShijishoMeisai.ActiveSheet.Rows.Count == 0)
                {
                    AddEmptyRowMeisaiTable(dtShijishoMeisai);
                    this.Spr_ShijishoMeisai.DataSource = dtShijishoMeisai;
                }
                this.EnableJudgeBtn_DelLastRow();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        #endregion

        #region 取消ボタン押下時の処理
        /// <summary>
        /// 取消ボタン押下時の処理
        /// </summary>
        private async void btnRed_Shijisho(object sender, EventArgs e)
        {
            try
            {
                // Overlapping selection ranges can visit one row twice; the flag check below stops
                // the second visit from negating the quantities back.
                var rangeList = Spr_ShijishoMeisai.ActiveSheet.GetSelections();
                foreach (var range in rangeList)
                {
                    for (int j = range.Row; j < (range.Row + range.RowCount); j++)
                    {
                        // Rows already cancelled are skipped, so pressing the button again does
                        // not flip their signs a second time.
                        if ("1".Equals(this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.TEHAI_TORIKESHI_FLG].Text))
                        {
                            continue;
                        }

                        Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.TEHAI_TORIKESHI_FLG].Text = "1";

                        // Each of the four quantity columns A to D is negated only when it parses
                        // as an integer. Example: "5" becomes "-5", "-2" becomes "2", and an empty
                        // or non-numeric cell is left unchanged.
                        string sloatA = Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.A].Text;

                        if (!string.IsNullOrEmpty(sloatA) && NumberUtility.IsIntParse(sloatA))
                        {
                            Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.A].Text = (int.Parse(sloatA) * -1).ToString();
                        }

                        string sloatB = Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.B].Text;

                        if (!string.IsNullOrEmpty(sloatB) && NumberUtility.IsIntParse(sloatB))
                        {
                            Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.B].Text = (int.Parse(sloatB) * -1).ToString();
                        }

                        string sloatC = Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.C].Text;

                        if (!string.IsNullOrEmpty(sloatC) && NumberUtility.IsIntParse(sloatC))
                        {
                            Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.C].Text = (int.Parse(sloatC) * -1).ToString();
                        }

                        string sloatD = Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.D].Text;

                        if (!string.IsNullOrEmpty(sloatD) && NumberUtility.IsIntParse(sloatD))
                        {
                            Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.D].Text = (int.Parse(sloatD) * -1).ToString();
                        }
                        // Colouring runs after the flag and quantities change, so the row's new
                        // state can be shown.
                        ChangeBackColorMaisaiSpread(j);

                        // データ変更フラグより、フラグ設定を済ませる
                        ChangeValue(j);
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        #endregion

        #region 取消解除ボタン押下時の処理
        /// <summary>
        /// 取消サイクルボタン押下時の処理
        /// </summary>
        private async void btnRecycle_Shijisho(object sender, EventArgs e)
        {
            try
            {
                var rangeList = Spr_ShijishoMeisai.ActiveSheet.GetSelections();

                foreach (var range in rangeList)
                {
                    for (int j = range.Row; j < (range.Row + range.RowCount); j++)
                    {
                        // Only rows flagged "1" are restored; any other value, including an
                        // empty one, is skipped.
                        if (!"1".Equals(this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.TEHAI_TORIKESHI_FLG].Text))
                        {
                            continue;
                        }

                        // Clearing the flag to "0" lets the cancel button act on this row again.
                        Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.TEHAI_TORIKESHI_FLG].Text = "0";

                        // Negating again undoes the cancel: "-5" returns to "5". The sign is
                        // flipped whatever its current value, so a quantity edited while the row
                        // was cancelled is also negated.
                        string sloatA = Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.A].Text;

                        if (!string.IsNullOrEmpty(sloatA) && NumberUtility.IsIntParse(sloatA))
                        {
                            Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.A].Text = (int.Parse(sloatA) * -1).ToString();
                        }

                        string sloatB = Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.B].Text;

                        if (!string.IsNullOrEmpty(sloatB) && NumberUtility.IsIntParse(sloatB))
                        {
                            Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.B].Text = (int.Parse(sloatB) * -1).ToString();
                        }

                        string sloatC = Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.C].Text;

                        if (!string.IsNullOrEmpty(sloatC) && NumberUtility.IsIntParse(sloatC))
                        {
                            Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.C].Text = (int.Parse(sloatC) * -1).ToString();
                        }

                        string sloatD = Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.D].Text;

                        if (!string.IsNullOrEmpty(sloatD) && NumberUtility.IsIntParse(sloatD))
                        {
                            Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.D].Text = (int.Parse(sloatD) * -1).ToString();
                        }
                        // Colour and change flag are refreshed as in the cancel handler.
                        ChangeBackColorMaisaiSpread(j);

                        // データ変更フラグより、フラグ設定を済ませる
                        ChangeValue(j);
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        #endregion

        #region 検査結果イメージ表示
        /// <summary>
        /// [検査結果]のダブルクリック時の処理
        /// </summary>
        private async void Spr_ShijishoMeisai_EditChange(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            try
            {
                // Only edits in column index 44 are handled, and only when the row's FILE_FLG is
                // non-empty and not equal to FormConst.MAGNIFICATION.
                if (e.Column == 44
                    && !string.IsNullOrEmpty(Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, this.meisaiColumnIndex.FILE_FLG].Text)
                    && !FormConst.MAGNIFICATION.Equals(Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, this.meisaiColumnIndex.FILE_FLG].Text))
                {
                    // The three keys pass through NullTo("0") before int.Parse; text that is not
                    // an integer makes int.Parse throw, and the catch below reports the exception.
                    int recordId = int.Parse(Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, this.meisaiColumnIndex.RECORD_ID].Text.NullTo("0"));
                    int shijishoKaiteiNo = int.Parse(Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, this.meisaiColumnIndex.SHIJISHO_KAITEI_NO].Text.NullTo("0"));
                    int zokuseiKaiteiNo = int.Parse(Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, this.meisaiColumnIndex.ZOKUSEI_KAITEI_NO].Text.NullTo("0"));

                    string zuban = Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, this.meisaiColumnIndex.ZUBANNO].Text;
                    string fileType = Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, this.meisaiColumnIndex.FILE_FLG].Text;
                    // The source view follows the file type: TYPE_DRAWING uses the drawing view,
                    // TYPE_DOCUMENT the document view, and any other value the magnification view.
                    DmsRecordFile dmsRecordFile = new DmsRecordFile((FormConst.TYPE_DRAWING.Equals(fileType) ? DrawingDB.V_SHIJISHO_MEISAI_ZUBAN :
                                                                      (FormConst.TYPE_DOCUMENT.Equals(fileType) ? DrawingDB.V_SHIJISHO_MEISAI_DOCUMENT
                                                                                                                 : DrawingDB.V_SHIJISHO_MEISAI_MAGNIFICATION)), this);

                    // The local file name joins file type, record id and drawing number with no
                    // separator. Example: record 12 with drawing number "AB-1" gives the type text
                    // followed by "12AB-1".
                    string fileName = fileType + recordId + zuban;
                    // Record id and both revision numbers are sent as strings to look up the file
                    // URL.
                    string url = await dmsRecordFile.GetURLAsync(new { record_id = recordId.ToString(), shijisho_kaitei_no = shijishoKaiteiNo.ToString(), zokusei_kaitei_no = zokuseiKaiteiNo.ToString() });

                    if (string.IsNullOrEmpty(url))
                    {
                        // An empty URL shows an error whose label matches the same file type test
                        // used for the view.
                        DMSMessageBox.Show(this, string.Format(DmsLanguage.GetText(LabelId.E_INVALID_URL), DmsLanguage.GetText(
                                                          FormConst.TYPE_DRAWING.Equals(fileType) ? LabelId.F_DRAWING :
                                                          (FormConst.TYPE_DOCUMENT.Equals(fileType) ? LabelId.F_DOCUMENT : LabelId.F_RESULT_TB))));
                        return;
                    }

                    string downLoadPath = await dmsRecordFile.GetFileAsync(fileName);
                    // An empty download path ends the handler without a message.
                    if (string.IsNullOrEmpty(downLoadPath))
                    {
                        return;
                    }

                    // The preview opens as a modal dialog owned by this form, with TopMost turned
                    // off, so the handler resumes only after the preview is closed.
                    GP0004_TifPreview tifPreview = new GP0004_TifPreview(downLoadPath, this);
                    tifPreview.TopMost = false;
                    tifPreview.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        #endregion

    }
}
