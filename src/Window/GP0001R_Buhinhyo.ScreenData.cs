/*
 * Gathers and checks the parts-list screen's data. It validates one detail row's drawing number
 * through a web API call and assigns a revision symbol in the revision grid. It also builds
 * string-column DataTables from the form controls and the two spread grids, and quotes text for
 * CSV output. checkZuban reports a failed check by colouring the offending cell and throwing
 * LogicException, so the caller's flow stops there. numberKaiteiNo reads displayKaiteiNo and may
 * add a row to Spr_Kaitei. The ScreenToData methods run AcceptChanges on the grids' bound tables
 * and return detached copies; the detail version turns grouping off while it reads rows and turns
 * it back on afterwards.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Utility;
using DrawingManagementCommon;
using DrawingManagementParking.Const;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Stec.Common.Exception;
using Stec.Common.Utility;
using System;
using System.Data;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 部品表画面クラス
    /// </summary>
    public partial class GP0001R_Buhinhyo : DmsBaseForm
    {

        /// <summary>
        /// 図番チェック
        /// </summary>
        /// <param name="rowIdx"></param>
        private void checkZuban(int rowIdx)
        {
            // Both the cells read and the cells coloured below come from the result grid's active
            // sheet, so rowIdx must be a row index of that sheet.
            SheetView sheet = this.Spr_Result.ActiveSheet;

            string checkZuban = sheet.Cells[rowIdx, colIdx_Zuban].Text;

            // Only rows whose status cell text is exactly "0" are checked; any other status, blank
            // included, returns without contacting the server.
            if (!sheet.Cells[rowIdx, colIdx_MEISAI_STATUS].Text.Equals("0"))
            {
                return;
            }

            // The request object is disposed when the using block ends, including on each early
            // return and on the exceptions thrown inside it.
            using (DmsWebRequest dms = new DmsWebRequest(this))
            {

                dms.ProcId = ProcDefine.P000;
                dms.WebAPI = WebAPIDefine.W0095;

                dms.SetParams(SEARCH_REQ_PARAMS.Zuban.ToString(), checkZuban);

                // A blank or whitespace-only drawing number ends the check here, before anything
                // is posted.
                if (string.IsNullOrWhiteSpace(checkZuban))
                {
                    return;
                }
                dms.SetParams(SEARCH_REQ_PARAMS.ProcType.ToString(), "ZUBAN_CHECK");

                // 処理を行う為の情報とか諸々取得
                var task = dms.DoPostAsync(true, "");
                // Reading Result blocks the calling thread until the post completes; when it
                // reports false, the method ends without colouring or throwing.
                if (task.Result)
                {
                    // A message id that DmsMessage does not allow to continue closes this form and
                    // ends the check.
                    if (!DmsMessage.IsCanContinu(dms.ResMessageId))
                    {
                        // メッセージを表示して終了
                        this.Close();
                        return;
                    }

                    // A continuable but non-empty message id is shown to the user, and the drawing
                    // number is then left unjudged.
                    if (!string.IsNullOrWhiteSpace(dms.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage(dms.ResMessageId, dms.ResMessageArgs);
                        return;
                    }

                    // 部品表テンプレート区分情報を取得
                    DataTable dt = dms.DeserializeObject<DataTable>(CHECK_ZUBAN_PARAMS.DataKbn.ToString());
                    // With no category table in the response there is nothing to judge, so the row
                    // passes silently.
                    if (dt == null)
                    {
                        return;
                    }

                    // flg records whether the drawing number is accepted; it starts false and only
                    // the category scan or the model-number flag can set it.
                    bool flg = false;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        DataRow row = dt.Rows[i];
                        string recordId = row[TMP_ZOKUSEI_GROUP_P.DATA_KBN.ToString()].ToString();
                        // A category row of "A" or "R" accepts the number, and the first match
                        // ends the scan. For example, categories "B" then "R" set flg on the
                        // second row.
                        if ("A".Equals(recordId) || "R".Equals(recordId))
                        {
                            flg = true;
                            break;
                        }
                    }

                    // The server returns this flag as a string, and only the exact value "1"
                    // counts as set.
                    var katabanhinFlg = dms.DeserializeObject<string>(CHECK_ZUBAN_PARAMS.KatabanhinFlg.ToString()).Equals("1");

                    if (katabanhinFlg == true)
                    {
                        // A set model-number flag accepts the drawing number whatever the
                        // categories were, and skips the work-cell requirement below.
                        flg = true;
                    }
                    // 一部専用と型番品の一部を存在チェックからはずす

                    else
                    {
                        // 情報が取得出来ていない場合以下処理実行しない
                        if (string.IsNullOrWhiteSpace(sheet.Cells[rowIdx, colIdx_SAGYO].Value?.ToString() ?? ""))
                        {
                            // Without the flag, an empty work cell (a null Value is treated as "")
                            // is coloured and raises E0001 with a label text. This happens before
                            // the flg test, so E0001 wins even when the category check would also
                            // fail.
                            sheet.Cells[rowIdx, colIdx_SAGYO].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                            throw new LogicException("E0001", DmsLanguage.GetText(LabelId.Lbl1158));
                        }
                    }
                    if (flg == false)
                    {
                        // エラーメッセージ表示
                        sheet.Cells[rowIdx, colIdx_Zuban].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                        // When neither a category row nor the model flag accepted the number, the
                        // drawing cell is coloured and EP0017 is thrown. Its argument is the
                        // drawing number on a new line.
                        throw new LogicException("EP0017", "\r\n" + sheet.Cells[rowIdx, colIdx_Zuban].Text);
                    }
                }
            }
        }

        /// <summary>
        /// 改訂Noを採番
        /// </summary>
        /// <returns></returns>
        private String numberKaiteiNo()
        {
            SheetView sheet = this.Spr_Result.ActiveSheet;
            // 空白の改訂番号を入力しているすべての明細に設定
            String kaiteiNoStr = int.Parse(this.displayKaiteiNo).ToString("00") + "-";

            // The prefix above comes from displayKaiteiNo parsed as an integer and padded to two
            // digits plus a hyphen: "3" gives "03-" and "12" gives "12-". A non-numeric value
            // makes int.Parse throw. From here on only the revision grid is used.
            sheet = this.Spr_Kaitei.ActiveSheet;

            //改訂記号セット
            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                // If any revision row's symbol already starts with the prefix, it is returned with
                // the grid unchanged, so repeated calls for the same revision add no rows.
                if (sheet.Cells[i, colIdx_Kaitei_kaitei_Kigou].Text.StartsWith(kaiteiNoStr))
                {
                    return kaiteiNoStr;
                }
            }

            int kaiteiRow = -1;
            // Otherwise the first row that isBlankKaitei reports as blank is reused, in
            // top-to-bottom order.
            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                if (this.isBlankKaitei(i))
                {
                    kaiteiRow = i;
                    break;
                }
            }

            //マイナス1の場合に改訂情報内に一行追加する
            if (kaiteiRow == -1)
            {
                // With no blank row, one row is appended at the end. Its No is displayKaiteiNo and
                // its detail ID is the new row count, e.g. 4 existing rows give index 4 and ID 5.
                sheet.Rows.Add(sheet.Rows.Count, 1);
                kaiteiRow = sheet.Rows.Count - 1;

                // 改訂Noに該当とNoを設定
                sheet.Cells[kaiteiRow, colIdx_Kaitei_No].Value = this.displayKaiteiNo;
                sheet.Cells[kaiteiRow, colIdx_Kaitei_Meisai_ID].Value = sheet.Rows.Count;
            }

            // The symbol, today's date as yyyy/MM/dd and the logged-in user's name go into the
            // chosen row. A reused blank row keeps whatever No and ID it already had.
            sheet.Cells[kaiteiRow, colIdx_Kaitei_kaitei_Kigou].Value = kaiteiNoStr;
            sheet.Cells[kaiteiRow, colIdx_Kaitei_Date].Value = DateTime.Today.ToString("yyyy/MM/dd");
            sheet.Cells[kaiteiRow, colIdx_Kaitei_Name].Value = UserInfo.GetInstance().UserName;

            // The same prefix string is returned whether an existing row matched, a blank row was
            // filled or a row was added.
            return kaiteiNoStr;
        }

        /// <summary>
        /// 部品表明細インポートデータ作成
        /// </summary>
        /// <returns></returns>
        private DataTable initMeisaiImportColumns()
        {
            // The table is created with no rows, and every column is added by name only, so each
            // holds strings.
            DataTable dt = new DataTable();

            // 使用数設定
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_Z.ToString());
            // Quantity columns go in from Z down to A, so SURYO_Z is column 0 and SURYO_A is
            // column 25.
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_Y.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_X.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_W.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_V.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_U.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_T.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_S.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_R.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_Q.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_P.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_O.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_N.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_M.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_L.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_K.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_J.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_I.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_H.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_G.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_F.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_E.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_D.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_C.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_B.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SURYO_A.ToString());

            // Nine descriptive columns follow at positions 26 to 34.
            dt.Columns.Add(TBW_E_BOM_MEISAI.KUMIZU.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.KOBAN.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.KOJI_KBN.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.ZUBAN.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SAGYOU.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.HINMEI.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.ZAISHITSU.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.SUNPOU.ToString());

            // Seven status and flag columns take positions 35 to 41.
            dt.Columns.Add(TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.BIKOU.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.DELTA_NO.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.HONTAI_FLG.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.HOSYU_FLG.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.KOJI_FLG.ToString());
            dt.Columns.Add(TBW_E_BOM_MEISAI.HYOJUN.ToString());
            // The record id sits at 42 and the attribute revision column at 43, for 44 columns in
            // all.
            dt.Columns.Add(TBW_RECORD.RECORD_ID.ToString());
            dt.Columns.Add(CON_COLUMN_ZOKUSEI_KAITEI_NO);

            return dt;
        }

        /// <summary>
        /// Builds a quoted CSV section heading from a label's text, e.g. a label reading X becomes
        /// "【X】" including the double quotes.
        /// </summary>
        private string getCSVHeader(LabelId labelid)
        {
            return "\"【" + DmsLanguage.GetText(labelid) + "】\"";
        }

        /// <summary>
        /// 数値、文字列ならダブルクォーテーション囲み、
        /// 改行コードは半角スペースへ変換してcsv出力時に
        /// 改行しないように修正
        /// </summary>
        /// <param name="value">対象とするセル値</param>
        /// <returns></returns>
        private string csvEdit(string value)
        {
            // Line feeds become spaces and each double quote is doubled before wrapping, so a"b +
            // LF + c becomes "a""b c" and stays on one CSV line.
            return "\"" + value.Replace("\n", " ").Replace("\"", "\"\"") + "\"";
        }

        #region "CSV出力用"
        /// <summary>
        /// DataSource作成
        /// </summary>
        /// <returns></returns>
        private System.Data.DataTable ScreenToData_Header()
        {

            // 参照先フィールドの作成
            System.Data.DataTable dt = new System.Data.DataTable();
            // Builds a one-row table from the header controls, with every column a string. The
            // columns run from record id, revision and drawing number, through product type, name,
            // model and drafter, then the 26 work-content fields A to Z, the note, the product
            // display text and two attachment names.
            dt.Columns.Add(TBW_E_BOM_HEADER.RECORD_ID.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.KAITEI_NO.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.ZUBAN.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SEIHIN_TYPE.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.HINMEI.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.KATASHIKI.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.DRAFTING_NAME.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.DRAFTING_DATE.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_A.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_B.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_C.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_D.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_E.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_F.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_G.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_H.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_I.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_J.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_K.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_L.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_M.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_N.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_O.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_P.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_Q.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_R.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_S.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_T.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_U.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_V.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_W.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_X.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_Y.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.SAGYONAIYO_Z.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.KIJI.ToString());
            dt.Columns.Add(CON_HEADER_SEIHIN_TEXT);
            dt.Columns.Add(TBW_E_BOM_HEADER.ATTACH_FILE_NAME.ToString());
            dt.Columns.Add(TBW_E_BOM_HEADER.ATTACH_SAVE_NAME.ToString());

            DataRow newRow = dt.NewRow();

            // Record id and revision number are taken from the form's state fields rather than
            // from input controls.
            newRow[TBW_E_BOM_HEADER.RECORD_ID.ToString()] = receiveRecordId;
            newRow[TBW_E_BOM_HEADER.KAITEI_NO.ToString()] = recordKaiteiNo;
            newRow[TBW_E_BOM_HEADER.ZUBAN.ToString()] = Lbl_Zuban.Text;
            // The product type stores the combo's selected value, while CON_HEADER_SEIHIN_TEXT
            // below stores its displayed text, so both the code and the label reach the output.
            newRow[TBW_E_BOM_HEADER.SEIHIN_TYPE.ToString()] = ConvertUtility.ToString(Cmb_Seihin.SelectedValue, "");
            newRow[TBW_E_BOM_HEADER.HINMEI.ToString()] = ConvertUtility.ToString(Txt_Hinmei.Text, "");
            newRow[TBW_E_BOM_HEADER.KATASHIKI.ToString()] = ConvertUtility.ToString(Txt_Katashiki.Text, "");
            newRow[TBW_E_BOM_HEADER.DRAFTING_NAME.ToString()] = ConvertUtility.ToString(Txt_DraftingName.Text, "");
            newRow[TBW_E_BOM_HEADER.DRAFTING_DATE.ToString()] = ConvertUtility.ToString(Txt_DraftingDate.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_A.ToString()] = ConvertUtility.ToString(Txt_WorkA.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_B.ToString()] = ConvertUtility.ToString(Txt_WorkB.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_C.ToString()] = ConvertUtility.ToString(Txt_WorkC.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_D.ToString()] = ConvertUtility.ToString(Txt_WorkD.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_E.ToString()] = ConvertUtility.ToString(Txt_WorkE.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_F.ToString()] = ConvertUtility.ToString(Txt_WorkF.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_G.ToString()] = ConvertUtility.ToString(Txt_WorkG.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_H.ToString()] = ConvertUtility.ToString(Txt_WorkH.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_I.ToString()] = ConvertUtility.ToString(Txt_WorkI.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_J.ToString()] = ConvertUtility.ToString(Txt_WorkJ.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_K.ToString()] = ConvertUtility.ToString(Txt_WorkK.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_L.ToString()] = ConvertUtility.ToString(Txt_WorkL.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_M.ToString()] = ConvertUtility.ToString(Txt_WorkM.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_N.ToString()] = ConvertUtility.ToString(Txt_WorkN.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_O.ToString()] = ConvertUtility.ToString(Txt_WorkO.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_P.ToString()] = ConvertUtility.ToString(Txt_WorkP.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_Q.ToString()] = ConvertUtility.ToString(Txt_WorkQ.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_R.ToString()] = ConvertUtility.ToString(Txt_WorkR.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_S.ToString()] = ConvertUtility.ToString(Txt_WorkS.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_T.ToString()] = ConvertUtility.ToString(Txt_WorkT.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_U.ToString()] = ConvertUtility.ToString(Txt_WorkU.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_V.ToString()] = ConvertUtility.ToString(Txt_WorkV.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_W.ToString()] = ConvertUtility.ToString(Txt_WorkW.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_X.ToString()] = ConvertUtility.ToString(Txt_WorkX.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_Y.ToString()] = ConvertUtility.ToString(Txt_WorkY.Text, "");
            newRow[TBW_E_BOM_HEADER.SAGYONAIYO_Z.ToString()] = ConvertUtility.ToString(Txt_WorkZ.Text, "");
            // The note is copied as the raw control text, without the ConvertUtility conversion
            // used for the other text boxes.
            newRow[TBW_E_BOM_HEADER.KIJI.ToString()] = Txt_Kiji.Text;
            newRow[CON_HEADER_SEIHIN_TEXT] = Cmb_Seihin.Text;
            // The attachment columns are filled only when a main file is shown and stay DBNull
            // otherwise. The save name is recordRecordName plus the shown file's extension, e.g.
            // "a.pdf" gives recordRecordName + ".pdf".
            if (!string.IsNullOrWhiteSpace(Lbl_MainFile.Text))
            {
                newRow[TBW_E_BOM_HEADER.ATTACH_FILE_NAME.ToString()] = Lbl_MainFile.Text;
                newRow[TBW_E_BOM_HEADER.ATTACH_SAVE_NAME.ToString()] = recordRecordName + Path.GetExtension(Lbl_MainFile.Text);
            }

            dt.Rows.Add(newRow);

            return dt;
        }

        /// <summary>
        /// AcceptChanges commits pending edits on the grid's bound table and drops rows marked
        /// deleted. This resets that table's change tracking as a side effect, and Clone then
        /// copies only its schema.
        /// </summary>
        private System.Data.DataTable ScreenToData_Kaitei()
        {
            // DataSourceの変更履歴をAcceptChanges
            ((System.Data.DataTable)this.Spr_Kaitei.DataSource).AcceptChanges();

            // 改訂情報
            System.Data.DataTable kDt = ((System.Data.DataTable)this.Spr_Kaitei.DataSource).Clone();

            foreach (DataRow row in ((System.Data.DataTable)this.Spr_Kaitei.DataSource).Rows)
            {
                // ImportRow copies each row's values into the schema-only clone, so later edits to
                // the returned table do not reach the grid.
                kDt.ImportRow(row);
            }

            foreach (DataRow row in kDt.Rows)
            {
                foreach (DataColumn column in kDt.Columns)
                {
                    object valueObject = row[column];
                    // Only values whose runtime type is string are passed through
                    // ConvertUtility.ToString; DBNull and other types are left as they are.
                    if (valueObject != null && valueObject.GetType() == typeof(string))
                    {
                        row[column] = ConvertUtility.ToString(valueObject, "");
                    }
                }
            }

            return kDt;
        }

        private System.Data.DataTable ScreenToData_Meisai()
        {
            // Grouping is turned off before rows are read and back on at the end of the method.
            // Any new early return in between needs a matching groupOnSpread.
            groupOffSpread();

            // DataSourceの変更履歴をAcceptChanges
            ((System.Data.DataTable)this.Spr_Result.DataSource).AcceptChanges();

            SheetView sheet = this.Spr_Result.ActiveSheet;
            // The clone copies only the bound table's columns; rows are imported below.
            System.Data.DataTable meisaiDt = ((System.Data.DataTable)this.Spr_Result.DataSource).Clone();

            int j = 0;
            // The loop runs over the sheet's row count but indexes the bound table's rows, so it
            // relies on both having the same count and order once grouping is off.
            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                meisaiDt.ImportRow(((System.Data.DataTable)this.Spr_Result.DataSource).Rows[i]);
            }

            foreach (DataRow row in meisaiDt.Rows)
            {
                foreach (DataColumn column in meisaiDt.Columns)
                {
                    object valueObject = row[column];
                    // As in the revision copy, only string-typed values are normalised, and DBNull
                    // is skipped.
                    if (valueObject != null && valueObject.GetType() == typeof(string))
                    {
                        row[column] = ConvertUtility.ToString(valueObject, "");
                    }
                }
            }

            // Only the A flag column is tested, and its absence is taken to mean all 26 UCHISU
            // flag columns A to Z are missing. The added columns start as DBNull.
            if (!meisaiDt.Columns.Contains(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_A_FLG.ToString()))
            {
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_A_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_B_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_C_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_D_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_E_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_F_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_G_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_H_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_I_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_J_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_K_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_L_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_M_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_N_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_O_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_P_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_Q_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_R_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_S_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_T_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_U_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_V_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_W_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_X_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_Y_FLG.ToString());
                meisaiDt.Columns.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.UCHISU_Z_FLG.ToString());
            }

            // 明細情報 
            j = 0;
            foreach (DataRow row in meisaiDt.Rows)
            {
                // meisaiEdit receives each copied row with its zero-based position, which follows
                // the sheet's row order before sorting.
                this.meisaiEdit(row, j);

                j++;
            }

            // Grouping is restored before the sort, which works on a new table detached from the
            // grid.
            groupOnSpread();

            if (meisaiDt.Rows.Count > 0)
            {
                // 名細ID順でソート
                int colIdx = (meisaiDt.Columns.IndexOf(string.Format("{0}", TBW_E_BOM_MEISAI.MEISAI_ID)));
                // Rows are sorted by MEISAI_ID as an integer, so IDs 3, 10, 2 come out as 2, 3,
                // 10. A blank or non-numeric ID makes int.Parse throw. CopyToDataTable builds a
                // new table.
                return meisaiDt.AsEnumerable().OrderBy(s => int.Parse(s[colIdx].ToString())).CopyToDataTable();
            }
            else
            {
                // CopyToDataTable throws on an empty sequence, so no rows yields a fresh table
                // that has no columns at all rather than the cloned schema.
                return new System.Data.DataTable();
            }
        }
        #endregion
    }
}
