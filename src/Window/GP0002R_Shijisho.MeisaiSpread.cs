/*
 * Handles edits and clicks on the detail spread of the instruction-sheet form. When a cell
 * changes, Spr_ShijishoDetailInfo_Change does several things: it upper-cases the drawing number
 * and marks editable rows as changed. Depending on the column, it then asks the server for
 * maker/model and assembly-drawing data and writes the answers back into the same row. Each lookup
 * builds a DmsWebRequest to the Drawing web API under process GP0002, distinguished by its
 * ProcType, and blocks on DoPostAsync(...).Result. After the lookups, the handler relocks cells
 * and recalculates the row through the shared fnc object, while separate helpers colour rows from
 * their delete, cancellation and added-row flag columns.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.IO;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Common;
using DrawingManagementParking.Const;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 指示書（最終）フォーム
    /// </summary>
    public partial class GP0002R_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// セルを変更したときに発生する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spr_ShijishoDetailInfo_Change(object sender, FarPoint.Win.Spread.ChangeEventArgs e)
        {
            // Any exception in the handler is passed to DmsSendException together with the user id
            // and form name, instead of being shown with ShowException as the double-click handler
            // does.
            try
            {
                // The drawing number is upper-cased before anything else, so the attribute, maker
                // and assembly-drawing lookups further down all read the upper-cased text from the
                // cell.
                if (e.Column == meisaiColumnIndex.ZUBAN)
                {
                    // 図番を大文字にする
                    Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, e.Column].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, e.Column].Text.ToUpper();
                }

                // Only an unlocked cell in one of the listed editable columns sets the row's
                // change flag; edits to other columns, or to locked cells, leave ROW_ADD_FLG as it
                // was.
                if (!Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row,e.Column].Locked
                    && (e.Column == meisaiColumnIndex.A
                        || e.Column == meisaiColumnIndex.B
                        || e.Column == meisaiColumnIndex.C
                        || e.Column == meisaiColumnIndex.D
                        || e.Column == meisaiColumnIndex.ZUBAN
                        || e.Column == meisaiColumnIndex.SAGYO
                        || e.Column == meisaiColumnIndex.HINMEI
                        || e.Column == meisaiColumnIndex.ZAISHITSU
                        || e.Column == meisaiColumnIndex.KATASHIKI
                        || e.Column == meisaiColumnIndex.BIKO))
                {
                    // Writing "1" here is the row-level record that the user touched this detail
                    // line; nothing in this handler clears it again.
                    Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, meisaiColumnIndex.ROW_ADD_FLG].Text = "1";
                }

                // A drawing-number edit runs the attribute lookup first and then the maker lookup,
                // both on the row that just changed and both reading the already upper-cased
                // number.
                if (e.Column == meisaiColumnIndex.ZUBAN)
                {
                    // 属性を設定する
                    SetZubanZokuseiInfo(e.Row);

                    // 材質、型式を変更した場合、表示する
                    SetMakerAndHacchuJouhou(e.Row);
                }

                // The work value is one of the parameters of the maker lookup, so changing it
                // refreshes the ZAISHITSU and KATASHIKI cells just as a drawing-number change
                // does.
                if (e.Column == meisaiColumnIndex.SAGYO)
                {
                    // 材質と型式情報
                    SetMakerAndHacchuJouhou(e.Row);
                }

                // Quantities A to D and the work value are the inputs of SelectKumizuJouhou, so
                // editing any of them refreshes BIKO. The refresh happens only when SAGYO is
                // non-blank; for example, editing A while SAGYO is empty sends no request.
                if (e.Column == meisaiColumnIndex.A
                    || e.Column == meisaiColumnIndex.B
                    || e.Column == meisaiColumnIndex.C
                    || e.Column == meisaiColumnIndex.D
                    || e.Column == meisaiColumnIndex.SAGYO)
                {
                    // 組図を設定する
                    if (!string.IsNullOrWhiteSpace(Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, meisaiColumnIndex.SAGYO].Text))
                    {
                        // SetKumizu reads the whole row again rather than only the edited cell, so
                        // all four quantities and their inner-count flags are sent together.
                        SetKumizu(e.Row);
                    }
                }

                if (e.Column == meisaiColumnIndex.HINMEI)
                {
                    // A hand-edited product name is tinted Aquamarine; no lookup in this file
                    // resets HINMEI's colour, so it stays until ChangeBackColorMaisaiSpread clears
                    // the row.
                    Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, meisaiColumnIndex.HINMEI].BackColor = System.Drawing.Color.Aquamarine;
                }
                if (e.Column == meisaiColumnIndex.ZAISHITSU)
                {
                    // This tint is undone by SetMakerAndHacchuJouhou, which resets ZAISHITSU's
                    // back colour whenever a later drawing-number or work edit brings back a maker
                    // result.
                    Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, meisaiColumnIndex.ZAISHITSU].BackColor = System.Drawing.Color.Aquamarine;
                }
                if (e.Column == meisaiColumnIndex.KATASHIKI)
                {
                    // Same as ZAISHITSU: a later successful maker lookup resets this colour.
                    Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, meisaiColumnIndex.KATASHIKI].BackColor = System.Drawing.Color.Aquamarine;
                }

                // The second argument is true exactly when Btn_Regist is disabled, so the register
                // button's state decides the locking mode passed to fnc for this row.
                fnc.EnabledShijishoMaisaiSpread(e.Row, !Btn_Regist.Enabled);

                // The row calculation runs last so it sees every value the lookups above have
                // written into the row.
                ChangeValue(e.Row);
            }
            catch (Exception ex)
            {
                // Wait blocks the UI thread until the report has been sent.
                DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name).Wait();
            }
        }

        /// <summary>
        /// 指示書属性を設定する
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        private void SetZubanZokuseiInfo(int rowIndex, bool isFileImport = false)
        {
            // The flag is passed through unchanged; interactive edits rely on the default false.
            fnc.SetZubanZokuseiInfo(rowIndex, isFileImport);
        }

        /// <summary>
        /// (T44)[業務仕様書_0146]図番情報取得
        /// </summary>
        /// <param name="kataban"></param>
        /// <param name="sagyo"></param>
        /// <param name="suuA"></param>
        /// <param name="suuB"></param>
        /// <param name="suuC"></param>
        /// <param name="suuD"></param>
        /// <param name="uchisu_A_Flg"></param>
        /// <param name="uchisu_B_Flg"></param>
        /// <param name="uchisu_C_Flg"></param>
        /// <param name="uchisu_D_Flg"></param>
        /// <returns></returns>
        private Dictionary<string, string> SelectZokusei(string kataban, string sagyo, string suuA, string suuB, string suuC, string suuD, string uchisu_A_Flg, string uchisu_B_Flg, string uchisu_C_Flg, string uchisu_D_Flg)
        {
            // Builds a GET_ZOKUSEI request carrying the drawing number, work value, four
            // quantities, four inner-count flags and DataKbn.
            using (var req = new DmsWebRequest(this))
            {
                req.WebAPI = WebAPIDefine.Drawing;
                req.ProcId = ProcDefine.GP0002;
                req.ProcName = DmsLanguage.GetText(LabelId.id_00339);
                req.SetParams(ConstValueParking.ReqParams.ProcType.ToString(), ShijishoCommonFunc.PROC_TYPE.GET_ZOKUSEI.ToString());
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.Zuban.ToString(), kataban);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.Sagyo.ToString(), sagyo);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.SuuA.ToString(), suuA);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.SuuB.ToString(), suuB);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.SuuC.ToString(), suuC);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.SuuD.ToString(), suuD);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.Uchisu_A_Flg.ToString(), uchisu_A_Flg);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.Uchisu_B_Flg.ToString(), uchisu_B_Flg);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.Uchisu_C_Flg.ToString(), uchisu_C_Flg);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.Uchisu_D_Flg.ToString(), uchisu_D_Flg);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.DATA_KBN, DataKbn);
                // Result blocks the calling thread until the post completes; false means the post
                // itself failed.
                bool result = req.DoPostAsync(true).Result;
                if (result)
                {
                    // A non-blank message id means the server answered with a message instead of
                    // data, and that case yields null.
                    if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        return null;
                    }

                    // The list is read from the ZUBAN_ZOKUSEI_LIST field of the response, and only
                    // its first entry is used.
                    var data = req.DeserializeObject<List<Dictionary<string, string>>>(ShijishoCommonFunc.REQ_SHIJI.ZUBAN_ZOKUSEI_LIST.ToString());

                    if (data.Count >= 1)
                    {
                        return data[0];
                    }
                }
            }

            // Reached when the post fails or the list is empty; unlike SelectKumizuJouhou, an
            // empty list also gives null here.
            return null;
        }

        /// <summary>
        /// (T44)[業務仕様書_0146]型式/材質を更新します
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="isZaishitsuKatashikiUpdate"></param>
        private void SetMakerAndHacchuJouhou(int rowIndex, bool isZaishitsuKatashikiUpdate = true)
        {
            // The sheet number shown on the form is sent so the server can resolve the maker in
            // the context of this instruction sheet.
            string shijishoNo = Lbl_ShijishoNo.Text;

            string kataban = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.ZUBAN].Text;
            // The detail record id identifies the row on the server side; new rows send whatever
            // text the hidden column holds.
            string recordId = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.RECORD_ID_MEISAI].Text;
            string sagyo = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.SAGYO].Text;

            // 図番から情報取得
            Dictionary<string, string> ret = SelectMakerAndHacchuJouhou(shijishoNo, kataban, recordId, sagyo);

            // null means the server returned a message, and an empty result a failed post, so the
            // row is left untouched.
            if (ret != null && 0 < ret.Count)
            {
                // With the default true, the cells are refilled; passing false skips every write,
                // so the call then changes nothing on the sheet.
                if (isZaishitsuKatashikiUpdate)
                {
                    // ZAISHITSU receives the MAKER_NAME value. With a blank drawing number the
                    // text is kept, but the back colour is still reset below. If the server found
                    // no maker, the value is an empty string and the cell is cleared; for example,
                    // drawing number "ABC" with no match sets ZAISHITSU to "".
                    if (!string.IsNullOrWhiteSpace(kataban))
                    {
                        Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.ZAISHITSU].Text = ret[ShijishoCommonFunc.REQ_SHIJI.MAKER_NAME.ToString()];
                    }
                    // 背景黄色を解除する
                    Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.ZAISHITSU].ResetBackColor();
                }

                if (isZaishitsuKatashikiUpdate)
                {
                    if (!string.IsNullOrWhiteSpace(kataban))
                    {
                        // KATASHIKI receives MODEL_NUMBER under the same rules as ZAISHITSU above.
                        Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.KATASHIKI].Text = ret[ShijishoCommonFunc.REQ_SHIJI.MODEL_NUMBER.ToString()];
                    }
                    // 背景黄色を解除する
                    Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.KATASHIKI].ResetBackColor();
                }
            }
        }

        /// <summary>
        /// (T01)[業務仕様書_0146]板図図番から情報取得
        /// </summary>
        /// <param name="shijishoNo"></param>
        /// <param name="kataban"></param>
        /// <param name="recordId"></param>
        /// <param name="sagyo"></param>
        /// <returns></returns>
        private Dictionary<string, string> SelectMakerAndHacchuJouhou(string shijishoNo, string kataban, string recordId, string sagyo)
        {
            // The dictionary starts empty and stays empty when the post fails, which the caller
            // reads as "no change".
            Dictionary<string, string> ret = new Dictionary<string, string>();
            using (var req = new DmsWebRequest(this))
            {
                req.WebAPI = WebAPIDefine.Drawing;
                req.ProcId = ProcDefine.GP0002;
                req.ProcName = DmsLanguage.GetText(LabelId.id_00434);
                // GET_MAKER differs from the other lookups by also sending the sheet number and
                // record id, and by sending no quantities.
                req.SetParams(ConstValueParking.ReqParams.ProcType.ToString(), ShijishoCommonFunc.PROC_TYPE.GET_MAKER.ToString());
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.ShijishoNo.ToString(), shijishoNo);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.Zuban.ToString(), kataban);
                req.SetParams(ConstValueParking.ReqParams.RecordId.ToString(), recordId);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.Sagyo.ToString(), sagyo);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.DATA_KBN, DataKbn);

                bool result = req.DoPostAsync(true).Result;
                if (result)
                {
                    if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        return null;
                    }

                    // The maker list comes from the MakerList field; only its first entry is used.
                    var data = req.DeserializeObject<List<Dictionary<string, string>>>(ShijishoCommonFunc.REQ_SHIJI.MakerList.ToString());

                    if (data != null && data.Count > 0)
                    {
                        // Only MAKER_NAME and MODEL_NUMBER are copied from the first entry; any
                        // other fields in it are dropped.
                        ret.Add(ShijishoCommonFunc.REQ_SHIJI.MAKER_NAME.ToString(), data[0][ShijishoCommonFunc.REQ_SHIJI.MAKER_NAME.ToString()]);
                        ret.Add(ShijishoCommonFunc.REQ_SHIJI.MODEL_NUMBER.ToString(), data[0][ShijishoCommonFunc.REQ_SHIJI.MODEL_NUMBER.ToString()]);
                    }
                    else
                    {
                        // When no maker is found, both keys are still added with empty strings.
                        // This means every successful post gives the caller both keys, which is
                        // why SetMakerAndHacchuJouhou can index them without ContainsKey.
                        ret.Add(ShijishoCommonFunc.REQ_SHIJI.MAKER_NAME.ToString(), string.Empty);
                        ret.Add(ShijishoCommonFunc.REQ_SHIJI.MODEL_NUMBER.ToString(), string.Empty);
                    }
                }
            }

            // Three outcomes reach the caller: null for a server message, an empty dictionary for
            // a failed post, and two keys otherwise.
            return ret;
        }

        /// <summary>
        /// (T43)[業務仕様書_0147]組図情報取得
        /// </summary>
        /// <param name="rowIndex"></param>
        private void SetKumizu(int rowIndex)
        {
            // Drawing number and work value are sent as they stand in the cells.
            string kataban = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.ZUBAN].Text;
            string sagyo = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.SAGYO].Text;
            // Each quantity cell's text goes through InspectionNumberFormat with true before being
            // sent.
            string suuA = InspectionNumberFormat(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.A].Text, true);
            string suuB = InspectionNumberFormat(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.B].Text, true);
            string suuC = InspectionNumberFormat(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.C].Text, true);
            string suuD = InspectionNumberFormat(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.D].Text, true);
            // The inner-count flag for each column is sent as the string "1" or "0", depending on
            // IsUchisuu applied to the same cell text.
            string uchisu_A_Flg = IsUchisuu(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.A].Text) ? "1" : "0";
            string uchisu_B_Flg = IsUchisuu(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.B].Text) ? "1" : "0";
            string uchisu_C_Flg = IsUchisuu(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.C].Text) ? "1" : "0";
            string uchisu_D_Flg = IsUchisuu(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.D].Text) ? "1" : "0";

            Dictionary<string, string> ret = SelectKumizuJouhou(kataban, sagyo, suuA, suuB, suuC, suuD, uchisu_A_Flg, uchisu_B_Flg, uchisu_C_Flg, uchisu_D_Flg);

            // A null result, from a server message or a failed post, leaves BIKO untouched.
            if (ret != null)
            {
                string bikoValue = string.Empty;
                // Either key may be missing from the server's entry; a missing key, or the empty
                // dictionary returned for an empty list, counts as an empty string.
                if (ret.ContainsKey(ShijishoCommonFunc.REQ_SHIJI.KUMIZU_ZUBAN.ToString()))
                {
                    bikoValue = ret[ShijishoCommonFunc.REQ_SHIJI.KUMIZU_ZUBAN.ToString()];
                }
                string sagyoValue = string.Empty;
                if (ret.ContainsKey(ShijishoCommonFunc.REQ_SHIJI.KUMIZU_SAGYO.ToString()))
                {
                    sagyoValue = ret[ShijishoCommonFunc.REQ_SHIJI.KUMIZU_SAGYO.ToString()];
                }
                // BIKO is overwritten only if at least one part is non-empty, and the parts are
                // joined with no separator. For example, drawing "K-100" with work "" gives
                // "K-100", while two empty parts keep BIKO's old text.
                if (!string.IsNullOrEmpty(bikoValue) || !string.IsNullOrEmpty(sagyoValue))
                {
                    Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.BIKO].Text = bikoValue + sagyoValue;
                }
            }
        }

        /// <summary>
        /// (T42)[業務仕様書_0148]組図情報取得
        /// </summary>
        /// <param name="kataban"></param>
        /// <param name="sagyo"></param>
        /// <param name="suuA"></param>
        /// <param name="suuB"></param>
        /// <param name="suuC"></param>
        /// <param name="suuD"></param>
        /// <param name="uchisu_A_Flg"></param>
        /// <param name="uchisu_B_Flg"></param>
        /// <param name="uchisu_C_Flg"></param>
        /// <param name="uchisu_D_Flg"></param>
        /// <returns></returns>
        private Dictionary<string, string> SelectKumizuJouhou(string kataban, string sagyo, string suuA, string suuB, string suuC, string suuD, string uchisu_A_Flg, string uchisu_B_Flg, string uchisu_C_Flg, string uchisu_D_Flg)
        {
            using (var req = new DmsWebRequest(this))
            {
                req.WebAPI = WebAPIDefine.Drawing;
                req.ProcId = ProcDefine.GP0002;
                req.ProcName = DmsLanguage.GetText(LabelId.id_00560);
                // GET_BUHINHYO takes the same parameter set as the attribute lookup, but the
                // result is read from a different list.
                req.SetParams(ConstValueParking.ReqParams.ProcType.ToString(), ShijishoCommonFunc.PROC_TYPE.GET_BUHINHYO.ToString());
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.Zuban.ToString(), kataban);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.Sagyo.ToString(), sagyo);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.SuuA.ToString(), suuA);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.SuuB.ToString(), suuB);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.SuuC.ToString(), suuC);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.SuuD.ToString(), suuD);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.Uchisu_A_Flg.ToString(), uchisu_A_Flg);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.Uchisu_B_Flg.ToString(), uchisu_B_Flg);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.Uchisu_C_Flg.ToString(), uchisu_C_Flg);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.Uchisu_D_Flg.ToString(), uchisu_D_Flg);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.DATA_KBN, DataKbn);
                bool result = req.DoPostAsync(true).Result;
                if (result)
                {
                    if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        return null;
                    }

                    // The assembly-drawing data comes from the KumizuList field of the response.
                    var data = req.DeserializeObject<List<Dictionary<string, string>>>(ShijishoCommonFunc.REQ_SHIJI.KumizuList.ToString());
                    if (data.Count > 0)
                    {
                        return data[0];
                    }
                    // An empty list yields an empty dictionary rather than null; SetKumizu then
                    // finds neither key and leaves BIKO as it is.
                    return new Dictionary<string, string>();
                }
            }

            // Reached only when the post itself fails.
            return null;
        }

        /// <summary>
        /// 明細セルをクリックしたときに発生する
        /// </summary>
        private async void Spr_ShijishoDetailInfo_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // 明細セルをクリックしたら行選択状態にする
            Spr_ShijishoMeisai.ActiveSheet.ClearSelection();
            // The new selection is one row high, starts at the clicked column and is Columns.Count
            // columns wide.
            Spr_ShijishoMeisai.ActiveSheet.AddSelection(e.Row, e.Column, 1, Spr_ShijishoMeisai.ActiveSheet.Columns.Count);

            // Single clicks are routed through the double-click handler, so its header check
            // applies to them as well.
            Spr_ShijishoMeisai_CellDoubleClick(Spr_ShijishoMeisai, e);
        }

        /// <summary>
        /// 明細セルをダブルクリックした場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spr_ShijishoMeisai_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                // ヘッダーをダブルクリックした場合、行の挿入が走るので、処理を抜ける
                if (e.ColumnHeader)
                {
                    // Only column-header clicks are cancelled; clicks on body cells pass through
                    // without any change.
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // Errors here are shown to the user through the base form instead of being sent as
                // in the Change handler.
                base.ShowException(ex);
            }
        }

        /// <summary>
        /// 複数行の選択を行っているかをチェック
        /// </summary>
        /// <param name="spread"></param>
        /// <returns></returns>
        private bool isMultiRow(DmsSpread spread)
        {
            FarPoint.Win.Spread.SheetView activeSheet = spread.ActiveSheet;

            // -1 is the sentinel for "no selection range seen yet".
            int selectedRow = -1;
            // Every selection range on the active sheet is checked in order, and the loop stops at
            // the first multi-row finding.
            for (int idx = 0; idx < activeSheet.SelectionCount; idx++)
            {
                FarPoint.Win.Spread.Model.CellRange range = activeSheet.GetSelection(idx);

                // 選択した行数
                if (range.RowCount > 1)
                {
                    // A single range that spans more than one row is enough to count as multi-row.
                    return true;
                }

                // 複数行選択チェック
                if (selectedRow == -1)
                {
                    // 初回登録
                    selectedRow = range.Row;
                }
                else
                {
                    // 2回目以降は異なる行がないかチェックする
                    if (selectedRow != range.Row)
                    {
                        // Two ranges that start on different rows count as multi-row. For example,
                        // ranges starting at rows 3 and 3 pass this check, while rows 3 and 5
                        // return true.
                        return true;
                    }
                }
            }

            // No selection at all, or ranges that are each one row high and all start on the same
            // row, give false.
            return false;
        }

        /// <summary>
        /// 指示書明細情報スプレッドを使用できない状態にする
        /// </summary>
        private void EnabledShijishoMaisaiSpread(bool isAllLock = false)
        {
            // This overload uses fnc's one-argument form, unlike the row-specific call made from
            // the Change handler.
            fnc.EnabledShijishoMaisaiSpread(isAllLock);
        }

        #region 共通
        /// <summary>
        /// 指示書明細情報スプレッドの背景色を設定
        /// </summary>
        private void ChangeBackColorMaisaiSpread()
        {
            // 明細行
            for (int idx = 0; idx < Spr_ShijishoMeisai.ActiveSheet.RowCount; idx++)
            {
                // Applies the single-row colouring to every row in turn, top to bottom.
                ChangeBackColorMaisaiSpread(idx);
            }
        }

        /// <summary>
        /// 指示書明細情報スプレッドの背景色を設定
        /// </summary>
        private void ChangeBackColorMaisaiSpread(int row)
        {
            // 行表示行追加フラグ
            string viewFlg = Spr_ShijishoMeisai.ActiveSheet.Cells[row, meisaiColumnIndex.ROW_ADD_FLG_VIEW].Text;
            // 行削除フラグ
            string rowDeleteFlg = Spr_ShijishoMeisai.ActiveSheet.Cells[row, meisaiColumnIndex.ROW_DELETE_FLG].Text;
            // 手配取消フラグ
            string tehaiTorikesiFlg = Spr_ShijishoMeisai.ActiveSheet.Cells[row, meisaiColumnIndex.TEHAI_TORIKESHI_FLG].Text;

            // The flags are checked in a fixed precedence: deleted first, then arrangement
            // cancelled, then added. A row with both the delete and the cancel flag set is
            // therefore shown black.
            if (!string.IsNullOrEmpty(rowDeleteFlg) && "1".Equals(rowDeleteFlg))
            {
                // 削除行をマークする
                // 行削除フラグが「1」は黒(文字白)

                Spr_ShijishoMeisai.ActiveSheet.Rows[row].BackColor = System.Drawing.Color.Black;
                // Only the deleted state changes the text colour; the pink and light-yellow
                // branches leave the foreground as it was.
                Spr_ShijishoMeisai.ActiveSheet.Rows[row].ForeColor = System.Drawing.Color.White;
            }
            else if (!string.IsNullOrEmpty(tehaiTorikesiFlg) && "1".Equals(tehaiTorikesiFlg))
            {
                // 手配取消行をマークする
                // 手配取消フラグ「1」は桜色(文字黒)

                Spr_ShijishoMeisai.ActiveSheet.Rows[row].BackColor = System.Drawing.Color.Pink;
            }
            else if ("*".Equals(viewFlg))
            {
                // 追加行をマークする
                // 表示行追加フラグ「*」は淡黄色

                Spr_ShijishoMeisai.ActiveSheet.Rows[row].BackColor = System.Drawing.Color.LightYellow;
            }
            else
            {
                // The row's own colours are reset first, then every cell in the row, so cell-level
                // tints such as the Aquamarine set on edit are cleared as well.
                Spr_ShijishoMeisai.ActiveSheet.Rows[row].ResetBackColor();
                Spr_ShijishoMeisai.ActiveSheet.Rows[row].ResetForeColor();

                // Columns.Count covers every column of the sheet, including hidden flag columns.
                for (int column = 0; column < Spr_ShijishoMeisai.ActiveSheet.Columns.Count; column++)
                {
                    // 背景黄色を解除する
                    Spr_ShijishoMeisai.ActiveSheet.Cells[row, column].ResetBackColor();
                    Spr_ShijishoMeisai.ActiveSheet.Cells[row, column].ResetForeColor();
                }
            }
        }
        #endregion

        #region ステータスセル連動関連
        /// <summary>
        /// フォーム初期表示時の計算を行う
        /// </summary>
        private void ChangeValue()
        {
            // 明細行
            for (int idx = 0; idx < Spr_ShijishoMeisai.ActiveSheet.RowCount; idx++)
            {
                // 明細行 計算処理
                ChangeValue(idx);
            }
        }
        /// <summary>
        /// 明細行 計算処理
        /// </summary>
        private void ChangeValue(int row)
        {
            // The sheet and the column-index map are handed to fnc, which does the per-row
            // calculation.
            fnc.ChangeValue(Spr_ShijishoMeisai.ActiveSheet, this.meisaiColumnIndex, row);
        }
        #endregion
    }
}
