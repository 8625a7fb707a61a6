/*
 * Fills and maintains rows of the instruction-sheet detail grid Spr_ShijishoMeisai. It posts three
 * kinds of lookup (drawing attributes, maker with order data, assembly drawing) to one web API
 * endpoint and writes the replies into cells of a given row. A cell click opens the WC0076_Zokusei
 * selection, and its completion handler fills the clicked row, then runs the assembly and maker
 * lookups for that row. Row-wide helpers set cell locks, row colours, flag display text and the ZU
 * cell type, and each of these has an overload that loops over every row. SetComboBox fills the
 * form's combo boxes from a load response. All grid access goes through the shared
 * meisaiColumnIndex column map and compares flags against the INT_1 and INT_0 string constants.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using DrawingManagementParking.Properties;
using System.Drawing;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 指示書作成画面クラス
    /// </summary>
    public partial class GP0002_Shijisho : DmsBaseForm
    {
        #region WEB_TOOL通信

        /// <summary>
        /// 図番情報取得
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
        private Dictionary<string, string> SelectZokusei(string kataban, string sagyo,
            string suuA, string suuB, string suuC, string suuD, string uchisu_A_Flg, string uchisu_B_Flg, string uchisu_C_Flg, string uchisu_D_Flg)
        {
            // The request sits in a using block, so it is disposed on every exit, including the
            // early return of the first list entry inside it. Each parameter key is an enum member
            // name turned into text by ToString, so renaming a member of
            // GET_ZOKUSEI_REQUEST_PARAMETERS changes the key that is sent.
            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                request.WebAPI = WebAPIDefine.ParkingReference;
                request.ProcId = ProcDefine.DRAWING_SYSTEM_CONTROL;
                request.ProcName = DmsLanguage.GetText(LabelId.GETTING_DRAWING_INFORMATION);
                // All three lookups in this region use the same WebAPI and ProcId. Only this
                // ProcType value tells the server which operation to run, so it must match the
                // response key read further down.
                request.SetParams(GET_ZOKUSEI_REQUEST_PARAMETERS.ProcType.ToString(), PROC_TYPE.GET_ZOKUSEI.ToString());
                request.SetParams(GET_ZOKUSEI_REQUEST_PARAMETERS.Zuban.ToString(), kataban);
                request.SetParams(GET_ZOKUSEI_REQUEST_PARAMETERS.Sagyo.ToString(), sagyo);
                request.SetParams(GET_ZOKUSEI_REQUEST_PARAMETERS.SuuA.ToString(), suuA);
                request.SetParams(GET_ZOKUSEI_REQUEST_PARAMETERS.SuuB.ToString(), suuB);
                request.SetParams(GET_ZOKUSEI_REQUEST_PARAMETERS.SuuC.ToString(), suuC);
                request.SetParams(GET_ZOKUSEI_REQUEST_PARAMETERS.SuuD.ToString(), suuD);
                request.SetParams(GET_ZOKUSEI_REQUEST_PARAMETERS.Uchisu_A_Flg.ToString(), uchisu_A_Flg);
                request.SetParams(GET_ZOKUSEI_REQUEST_PARAMETERS.Uchisu_B_Flg.ToString(), uchisu_B_Flg);
                request.SetParams(GET_ZOKUSEI_REQUEST_PARAMETERS.Uchisu_C_Flg.ToString(), uchisu_C_Flg);
                request.SetParams(GET_ZOKUSEI_REQUEST_PARAMETERS.Uchisu_D_Flg.ToString(), uchisu_D_Flg);

                // Reading Result blocks the calling thread until the post completes, so callers
                // get a finished answer synchronously. A false result means the post itself did
                // not succeed, and the method then falls through to return null.
                bool result = request.DoPostAsync().Result;
                if (result)
                {
                    // A non-blank ResMessageId means the server answered with a message instead of
                    // data. That case, a failed post and an empty list all end in the same null
                    // return, so callers cannot tell them apart.
                    if (string.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        var ret1 = request.DeserializeObject<List<Dictionary<string, string>>>(GET_ZOKUSEI_RESPONSE_PARAMETERS.ZUBAN_ZOKUSEI_LIST.ToString());
                        if (0 < ret1.Count)
                        {
                            // Only the first attribute entry is used, and any further matches in
                            // the list are ignored.
                            return ret1[0];
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// メーカー名と受注情報の取得とセット
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="isZaishitsuKatashikiUpdate"></param>
        private void SetMakerAndHacchuJouhou(int rowIndex, bool isZaishitsuKatashikiUpdate = true)
        {
            // The four request values come straight from the cell texts of the given row. A blank
            // ZUBAN is still sent, and the later writes check for that case.
            string shijishoNo = Lbl_ShijishoNo.Text;
            string kataban = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.ZUBAN].Text;
            string recordId = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.RECORD_ID_MEISAI].Text;
            string sagyo = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.SAGYO].Text;
            // Returns null only when the service returned a message; a failed post gives an empty
            // dictionary, which is skipped here like null.
            Dictionary<string, string> ret = SelectMakerAndHacchuJouhou(shijishoNo, kataban, recordId, sagyo);
            // After a successful post without a message, SelectMakerAndHacchuJouhou always fills
            // both the MAKER_NAME and MODEL_NUMBER keys, possibly with empty strings. That is why
            // the indexer reads below cannot miss a key once Count is above zero.
            if (ret != null && 0 < ret.Count)
            {
                // Passing false skips both cell writes below. The request is still made and its
                // result is discarded.
                if (isZaishitsuKatashikiUpdate)
                {
                    // With a blank drawing number, ZAISHITSU keeps its current text, but its cell
                    // back colour is still reset on the next line.
                    if (!string.IsNullOrWhiteSpace(kataban))
                    {
                        Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.ZAISHITSU].Text = ret[GET_MAKER_RESPONSE_PARAMETERS_MAKER_LIST.MAKER_NAME.ToString()];
                    }
                    // Resetting the cell colour removes any cell-level colour, so the row colour
                    // set by ChangeBackColorMaisaiSpread shows through again.
                    Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.ZAISHITSU].ResetBackColor();
                }
                if (isZaishitsuKatashikiUpdate)
                {
                    if (!string.IsNullOrWhiteSpace(kataban))
                    {
                        // KATASHIKI takes the model number under the same rules as ZAISHITSU. The
                        // KAITO_NOKI and NONYU_DATE values in the result are not written anywhere
                        // by this method.
                        Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.KATASHIKI].Text = ret[GET_MAKER_RESPONSE_PARAMETERS_MAKER_LIST.MODEL_NUMBER.ToString()];
                    }
                    Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.KATASHIKI].ResetBackColor();
                }
            }
        }

        /// <summary>
        /// メーカー名と受注情報の選択
        /// </summary>
        /// <param name="shijishoNo"></param>
        /// <param name="kataban"></param>
        /// <param name="recordId"></param>
        /// <param name="sagyo"></param>
        /// <returns></returns>
        private Dictionary<string, string> SelectMakerAndHacchuJouhou(string shijishoNo, string kataban, string recordId, string sagyo)
        {
            // The dictionary starts empty and is returned unchanged when the post fails. Callers
            // treat an empty dictionary as "nothing to set".
            Dictionary<string, string> returnValue = new Dictionary<string, string>();
            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                request.WebAPI = WebAPIDefine.ParkingReference;
                request.ProcId = ProcDefine.DRAWING_SYSTEM_CONTROL;
                request.ProcName = DmsLanguage.GetText(LabelId.GETTING_MAKER_INFORMATION);
                request.SetParams(GET_MAKER_REQUEST_PARAMETERS.ProcType.ToString(), PROC_TYPE.GET_MAKER.ToString());
                request.SetParams(GET_MAKER_REQUEST_PARAMETERS.ShihishoNo.ToString(), shijishoNo);
                request.SetParams(GET_MAKER_REQUEST_PARAMETERS.Zuban.ToString(), kataban);
                request.SetParams(GET_MAKER_REQUEST_PARAMETERS.RecordId.ToString(), recordId);
                request.SetParams(GET_MAKER_REQUEST_PARAMETERS.Sagyo.ToString(), sagyo);
                bool result = request.DoPostAsync().Result;
                if (result)
                {
                    // A server message returns null at once, before either list is read. This is
                    // the only path that yields null.
                    if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        return null;
                    }
                    // When the maker list has entries, its first entry must contain both
                    // MAKER_NAME and MODEL_NUMBER keys, or the indexer throws
                    // KeyNotFoundException.
                    var makerListRet = request.DeserializeObject<List<Dictionary<string, string>>>(GET_MAKER_RESPONSE_PARAMETERS.MakerList.ToString());
                    if (makerListRet != null && 0 < makerListRet.Count)
                    {
                        returnValue.Add(GET_MAKER_RESPONSE_PARAMETERS_MAKER_LIST.MAKER_NAME.ToString(), makerListRet[0][GET_MAKER_RESPONSE_PARAMETERS_MAKER_LIST.MAKER_NAME.ToString()]);
                        returnValue.Add(GET_MAKER_RESPONSE_PARAMETERS_MAKER_LIST.MODEL_NUMBER.ToString(), makerListRet[0][GET_MAKER_RESPONSE_PARAMETERS_MAKER_LIST.MODEL_NUMBER.ToString()]);
                    }
                    else
                    {
                        // Empty strings take the place of a missing maker so the two keys always
                        // exist. For example, a drawing with no maker entry ends up with blank
                        // ZAISHITSU and KATASHIKI cells in SetMakerAndHacchuJouhou.
                        returnValue.Add(GET_MAKER_RESPONSE_PARAMETERS_MAKER_LIST.MAKER_NAME.ToString(), string.Empty);
                        returnValue.Add(GET_MAKER_RESPONSE_PARAMETERS_MAKER_LIST.MODEL_NUMBER.ToString(), string.Empty);
                    }

                    // The order list is read independently of the maker list. A successful post
                    // therefore always yields exactly four keys, each added once, so Add cannot
                    // hit a duplicate key.
                    var hacchuListRet = request.DeserializeObject<List<Dictionary<string, string>>>(GET_MAKER_RESPONSE_PARAMETERS.HacchuList.ToString());
                    if (hacchuListRet != null && 0 < hacchuListRet.Count)
                    {
                        returnValue.Add(GET_MAKER_RESPONSE_PARAMETERS_HACCHU_LIST.KAITO_NOKI.ToString(), hacchuListRet[0][GET_MAKER_RESPONSE_PARAMETERS_HACCHU_LIST.KAITO_NOKI.ToString()]);
                        returnValue.Add(GET_MAKER_RESPONSE_PARAMETERS_HACCHU_LIST.NONYU_DATE.ToString(), hacchuListRet[0][GET_MAKER_RESPONSE_PARAMETERS_HACCHU_LIST.NONYU_DATE.ToString()]);
                    }
                    else
                    {
                        returnValue.Add(GET_MAKER_RESPONSE_PARAMETERS_HACCHU_LIST.KAITO_NOKI.ToString(), string.Empty);
                        returnValue.Add(GET_MAKER_RESPONSE_PARAMETERS_HACCHU_LIST.NONYU_DATE.ToString(), string.Empty);
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 組図情報の取得とセット
        /// </summary>
        /// <param name="rowIndex">行Index</param>
        private void SetKumizu(int rowIndex)
        {
            // The request values are read from the row's current cells. The quantity cells A to D
            // feed both the formatted quantities and the flags.
            string kataban = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.ZUBAN].Text;
            string sagyo = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.SAGYO].Text;
            // Each quantity text passes through InspectionNumberFormat before it is sent.
            string suuA = InspectionNumberFormat(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.A].Text);
            string suuB = InspectionNumberFormat(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.B].Text);
            string suuC = InspectionNumberFormat(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.C].Text);
            string suuD = InspectionNumberFormat(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.D].Text);
            // Each flag is computed by IsUchisuu from the raw, unformatted cell text and is sent
            // as INT_1 when true or INT_0 when false.
            string uchisu_A_Flg = IsUchisuu(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.A].Text) ? INT_1 : INT_0;
            string uchisu_B_Flg = IsUchisuu(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.B].Text) ? INT_1 : INT_0;
            string uchisu_C_Flg = IsUchisuu(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.C].Text) ? INT_1 : INT_0;
            string uchisu_D_Flg = IsUchisuu(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.D].Text) ? INT_1 : INT_0;
            // These parameters are the same ones SelectZokusei sends. The only difference in the
            // request is the GET_BUHINHYO proc type.
            Dictionary<string, string> ret = SelectKumizuJouhou(kataban, sagyo, suuA, suuB, suuC, suuD, uchisu_A_Flg, uchisu_B_Flg, uchisu_C_Flg, uchisu_D_Flg);
            // Null means the post failed or the server sent a message. An empty dictionary means
            // no assembly drawing was found, in which case both strings below stay empty and BIKO
            // is not touched.
            if (ret != null)
            {
                string kumizuKataban = string.Empty;
                if (ret.ContainsKey(GET_BUHINHYO_PARAMETERS_PARAMETERS_KUMIZU_LIST.KUMIZU_ZUBAN.ToString()))
                {
                    kumizuKataban = ret[GET_BUHINHYO_PARAMETERS_PARAMETERS_KUMIZU_LIST.KUMIZU_ZUBAN.ToString()];
                }
                string kumizuSagyo = string.Empty;
                if (ret.ContainsKey(GET_BUHINHYO_PARAMETERS_PARAMETERS_KUMIZU_LIST.KUMIZU_SAGYO.ToString()))
                {
                    kumizuSagyo = ret[GET_BUHINHYO_PARAMETERS_PARAMETERS_KUMIZU_LIST.KUMIZU_SAGYO.ToString()];
                }
                // The two values are joined with no separator. For example, KUMIZU_ZUBAN "AB12"
                // and KUMIZU_SAGYO "01" give BIKO "AB1201", and "AB12" with an empty KUMIZU_SAGYO
                // gives "AB12". When both are empty, BIKO keeps its current text.
                if (!string.IsNullOrEmpty(kumizuKataban) || !string.IsNullOrEmpty(kumizuSagyo))
                {
                    Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.BIKO].Text = kumizuKataban + kumizuSagyo;
                }
            }
        }

        /// <summary>
        /// 組図情報の選択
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
        private Dictionary<string, string> SelectKumizuJouhou(
            string kataban, string sagyo,
            string suuA, string suuB, string suuC, string suuD, string uchisu_A_Flg, string uchisu_B_Flg, string uchisu_C_Flg, string uchisu_D_Flg)
        {
            // Unlike SelectZokusei, this method separates "no data" (an empty dictionary) from
            // failure (null). SetKumizu depends on that difference only in that it skips writing
            // in both cases.
            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                request.WebAPI = WebAPIDefine.ParkingReference;
                request.ProcId = ProcDefine.DRAWING_SYSTEM_CONTROL;
                request.ProcName = DmsLanguage.GetText(LabelId.GETTING_KUMIZU);
                request.SetParams(GET_BUHINHYO_REQUEST_PARAMETERS.ProcType.ToString(), PROC_TYPE.GET_BUHINHYO.ToString());
                request.SetParams(GET_BUHINHYO_REQUEST_PARAMETERS.Zuban.ToString(), kataban);
                request.SetParams(GET_BUHINHYO_REQUEST_PARAMETERS.Sagyo.ToString(), sagyo);
                request.SetParams(GET_BUHINHYO_REQUEST_PARAMETERS.SuuA.ToString(), suuA);
                request.SetParams(GET_BUHINHYO_REQUEST_PARAMETERS.SuuB.ToString(), suuB);
                request.SetParams(GET_BUHINHYO_REQUEST_PARAMETERS.SuuC.ToString(), suuC);
                request.SetParams(GET_BUHINHYO_REQUEST_PARAMETERS.SuuD.ToString(), suuD);
                request.SetParams(GET_BUHINHYO_REQUEST_PARAMETERS.Uchisu_A_Flg.ToString(), uchisu_A_Flg);
                request.SetParams(GET_BUHINHYO_REQUEST_PARAMETERS.Uchisu_B_Flg.ToString(), uchisu_B_Flg);
                request.SetParams(GET_BUHINHYO_REQUEST_PARAMETERS.Uchisu_C_Flg.ToString(), uchisu_C_Flg);
                request.SetParams(GET_BUHINHYO_REQUEST_PARAMETERS.Uchisu_D_Flg.ToString(), uchisu_D_Flg);
                bool result = request.DoPostAsync().Result;
                if (result)
                {
                    // The server's message case drops out to the final null, just as a failed post
                    // does.
                    if (string.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        var ret = request.DeserializeObject<List<Dictionary<string, string>>>(GET_BUHINHYO_RESPONSE_PARAMETERS.KumizuList.ToString());
                        if (0 < ret.Count)
                        {
                            return ret[0];
                        }
                        // An empty list returns a new empty dictionary instead of null, so callers
                        // can run ContainsKey checks without a null test.
                        return new Dictionary<string, string>();
                    }
                }

            }
            return null;
        }
        #endregion

        #region イベントメソッド
        /// <summary>
        /// スプレッドシートセルクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spr_ShijishoDetailInfo_CellClick(object sender, CellClickEventArgs e)
        {
            // The sheet used for the selection check is Sheets[0], while every cell write in the
            // handler goes through Spr_ShijishoMeisai.ActiveSheet.
            FpSpread spread = (FpSpread)sender;
            SheetView sheet = spread.Sheets[0];
            // The clicked row index is captured by the completion closure below. Rows written
            // later are the row clicked here, even if the selection moves before the handler runs.
            int activeRowIndexValue = e.Location.Row;
            var selectArray = sheet.GetSelections();
            // More than one selection range stops the click handling. A single range that spans
            // several rows still passes this check.
            if (1 < selectArray.Length)
            {
                return;
            }

            // This handler runs when WC0076_Zokusei finishes a selection. All row updates happen
            // inside it, not in the click handler itself.
            WC0076_Zokusei.ZubanZokuseiSelectCompleteEvent complateEventHandler = (List<Dictionary<string, string>> zuban_zokuseiInfoList,
            List<Dictionary<string, string>> makerList, List<Dictionary<string, string>> hacchuList) =>
            {
                // Every cell write in this handler happens between this call and the
                // EndArgumentsInitialize call at its end.
                Spr_ShijishoMeisai.BeginArgumentsInitialize();
                // The row's cell locks are reset to the normal editable column set before any
                // values are written.
                EnabledShijishoMaisaiSpread(activeRowIndexValue, false);

                #region 図番の属性情報取得
                // When the list is empty, no attribute is written and SetKumizu is skipped, but
                // the maker lookup further down still runs.
                if (zuban_zokuseiInfoList.Count > 0)
                {
                    // An entry that contains the ERROR key sends control to the else branch, which
                    // leaves every listed cell with the text it already had.
                    if (!zuban_zokuseiInfoList[0].ContainsKey(ERROR))
                    {
                        // Every key read in this branch must be present in the first entry, or the
                        // indexer throws KeyNotFoundException partway through the row.
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.HINMEI].Text = zuban_zokuseiInfoList[0][MeisaiCol.HINMEI.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.A].Text = zuban_zokuseiInfoList[0][MeisaiCol.SU_A.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.B].Text = zuban_zokuseiInfoList[0][MeisaiCol.SU_B.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.C].Text = zuban_zokuseiInfoList[0][MeisaiCol.SU_C.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.D].Text = zuban_zokuseiInfoList[0][MeisaiCol.SU_D.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.E].Text = zuban_zokuseiInfoList[0][MeisaiCol.SU_E.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.F].Text = zuban_zokuseiInfoList[0][MeisaiCol.SU_F.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.G].Text = zuban_zokuseiInfoList[0][MeisaiCol.SU_G.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.SOZAI].Text = zuban_zokuseiInfoList[0][MeisaiCol.SOZAI.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.SHIAGE].Text = zuban_zokuseiInfoList[0][MeisaiCol.SHIAGE.ToString()];
                        // BIKO first receives the ZAIKOBI attribute. SetKumizu below may replace
                        // it with the assembly drawing number and work text.
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.BIKO].Text = zuban_zokuseiInfoList[0][MeisaiCol.ZAIKOBI.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.MUKE].Text = zuban_zokuseiInfoList[0][MeisaiCol.MUKE.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.DAIGAE].Text = zuban_zokuseiInfoList[0][MeisaiCol.DAIGAE.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.URIAGE].Text = zuban_zokuseiInfoList[0][MeisaiCol.URIAGE.ToString()];
                        //メーカー名と型番はシート上で編集可能なのでここではセットしない
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.MAKER_V_CODE].Text = zuban_zokuseiInfoList[0][MeisaiCol.MAKER_V_CODE.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.KAGATA].Text = zuban_zokuseiInfoList[0][MeisaiCol.KAGATA.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.HASSEIGENTMP].Text = zuban_zokuseiInfoList[0][MeisaiCol.HASSEIGENTMP.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.HASSEIGEN].Text = zuban_zokuseiInfoList[0][MeisaiCol.HASSEIGEN.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.KAKO_SIJI_NO].Text = zuban_zokuseiInfoList[0][MeisaiCol.KAKO_SIJI_NO.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.HIZUKE].Text = zuban_zokuseiInfoList[0][MeisaiCol.HIZUKE.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.SAGYO_KBN].Text = zuban_zokuseiInfoList[0][MeisaiCol.SAGYO_KBN.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.TORUCK].Text = zuban_zokuseiInfoList[0][MeisaiCol.TORUCK.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.SASHIZU_NO].Text = zuban_zokuseiInfoList[0][MeisaiCol.SASHIZU_NO.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.SHOYO_SHIYO_KB].Text = zuban_zokuseiInfoList[0][MeisaiCol.SHOYO_SHIYO_KB.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.BAN_NO].Text = zuban_zokuseiInfoList[0][MeisaiCol.BAN_NO.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.U0106].Text = zuban_zokuseiInfoList[0][MeisaiCol.U0106.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.U0107].Text = zuban_zokuseiInfoList[0][MeisaiCol.U0107.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.U0108].Text = zuban_zokuseiInfoList[0][MeisaiCol.U0108.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.F0109].Text = zuban_zokuseiInfoList[0][MeisaiCol.F0109.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.F0110].Text = zuban_zokuseiInfoList[0][MeisaiCol.F0110.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.ZAIRYO_KANRI_NO].Text = zuban_zokuseiInfoList[0][MeisaiCol.ZAIRYO_KANRI_NO.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.MOJIRETSU_DATA].Text = zuban_zokuseiInfoList[0][MeisaiCol.MOJIRETSU_DATA.ToString()];
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.EDA_NO].Text = zuban_zokuseiInfoList[0][MeisaiCol.EDA_NO.ToString()];
                    }
                    else
                    {
                        // Each cell's current text is written back to the same cell, so the
                        // visible values stay as they were. This list also covers ZAISHITSU and
                        // KATASHIKI, which the success branch does not write.
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.HINMEI].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.HINMEI].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.A].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.A].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.B].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.B].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.C].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.C].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.D].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.D].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.E].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.E].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.F].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.F].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.G].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.G].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.SOZAI].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.SOZAI].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.SHIAGE].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.SHIAGE].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.BIKO].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.BIKO].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.MUKE].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.MUKE].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.DAIGAE].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.DAIGAE].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.URIAGE].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.URIAGE].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.ZAISHITSU].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.ZAISHITSU].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.KATASHIKI].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.KATASHIKI].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.MAKER_V_CODE].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.MAKER_V_CODE].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.KAGATA].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.KAGATA].Text;

                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.HASSEIGENTMP].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.HASSEIGENTMP].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.HASSEIGEN].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.HASSEIGEN].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.KAKO_SIJI_NO].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.KAKO_SIJI_NO].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.HIZUKE].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.HIZUKE].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.SAGYO_KBN].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.SAGYO_KBN].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.TORUCK].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.TORUCK].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.SASHIZU_NO].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.SASHIZU_NO].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.SHOYO_SHIYO_KB].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.SHOYO_SHIYO_KB].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.BAN_NO].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.BAN_NO].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.U0106].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.U0106].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.U0107].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.U0107].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.U0108].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.U0108].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.F0109].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.F0109].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.F0110].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.F0110].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.ZAIRYO_KANRI_NO].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.ZAIRYO_KANRI_NO].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.MOJIRETSU_DATA].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.MOJIRETSU_DATA].Text;
                        Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.EDA_NO].Text = Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.EDA_NO].Text;
                    }
                    // The assembly lookup runs only for rows that already carry a RECORD_ID_MEISAI
                    // value.
                    if (!string.IsNullOrWhiteSpace(Spr_ShijishoMeisai.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.RECORD_ID_MEISAI].Text))
                    {
                        SetKumizu(activeRowIndexValue);
                    }
                }
                #endregion

                #region メーカー名、型番、納期の取得
                // This runs with the default isZaishitsuKatashikiUpdate of true, so ZAISHITSU and
                // KATASHIKI are overwritten with the server's maker name and model number whenever
                // the lookup returns data.
                SetMakerAndHacchuJouhou(activeRowIndexValue);

                #endregion
                Spr_ShijishoMeisai.EndArgumentsInitialize();
            };
            // The handler above is passed in here. The row is filled only when WC0076_Zokusei
            // raises it after StartZubanZokuseiSelect is given the row's drawing number.
            WC0076_Zokusei wc0076 = new WC0076_Zokusei(this, false, complateEventHandler);
            // WC0076起動

            wc0076.StartZubanZokuseiSelect(spread.ActiveSheet.Cells[activeRowIndexValue, this.meisaiColumnIndex.ZUBAN].Text);
        }

        /// <summary>
        /// スプレッダシートセルダブルクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">キー押下イベント引数</param>
        private void Spr_ShijishoMeisai_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            // ヘッダ部の場合、処理継続しない
            if (e.ColumnHeader) e.Cancel = true;
        }

        /// <summary>
        /// スプレッドで複数行が選択されているか判定する
        /// </summary>
        /// <param name="spread">判定するスプレッド</param>
        private bool isMultiRow(DmsSpread spread)
        {
            // Selections are scanned one range at a time, and only their row positions matter.
            // Ranges that differ only by column count as the same row.
            SheetView sv = spread.ActiveSheet;
            // -1 marks that no single-row range has been seen yet.
            int checkRowNo = -1;
            for (int i = 0; i < sv.SelectionCount; i++)
            {
                //選択範囲が一度に取得できる範囲
                CellRange cr = sv.GetSelection(i);
                // Any one range that covers two or more rows answers true at once.
                if (1 < cr.RowCount)
                {
                    return true;
                }
                else
                {
                    // The first single-row range sets the reference row. A later single-row range
                    // on another row gives true. For example, ranges on rows 3 and 3 give false,
                    // while rows 3 and 5 give true. With no selections the loop does not run and
                    // the result is false.
                    if (checkRowNo == -1)
                    {
                        checkRowNo = cr.Row;
                    }
                    else if (checkRowNo != cr.Row)
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// 指示書明細スプレッドシートのセルのセキュリティから編集可、不可を設定する
        /// </summary>
        /// <param name="isAllLock">true:すべて編集不可とする場合</param>
        private void EnabledShijishoMaisaiSpread(bool isAllLock = false)
        {
            // This applies the per-row rules to every row in the active sheet, using the same
            // isAllLock value for all of them.
            for (int i = 0; i < Spr_ShijishoMeisai.ActiveSheet.RowCount; i++)
            {
                EnabledShijishoMaisaiSpread(i, isAllLock);
            }
        }


        /// <summary>
        /// 指示書明細スプレッドシートのセルのセキュリティから編集可、不可を設定する
        /// </summary>
        /// <param name="row">セルのセキュリティから編集可、不可の判断をするVIEW_CPCA0042の行</param>
        /// <param name="isAllLock">true:すべて編集不可とする場合</param>
        private void EnabledShijishoMaisaiSpread(int row, bool isAllLock = false)
        {
            // The list collects the columns that stay editable. The last overload then locks every
            // other column of the row.
            List<int> columnList = new List<int>();

            //添付有り、かつセキュリティ見せない以外は添付ファイル編集可能
            string fileFlg = Spr_ShijishoMeisai.ActiveSheet.Cells[row, this.meisaiColumnIndex.FILE_FLG].Text;
            string secutiry = Spr_ShijishoMeisai.ActiveSheet.Cells[row, this.meisaiColumnIndex.SECURITY].Text;
            // ZU joins the list only when FILE_FLG equals INT_1 and SECURITY is not the text "0".
            // The check happens before the isAllLock branch, so it applies in both modes.
            if (string.Equals(fileFlg, INT_1) && !string.Equals(secutiry, "0"))
            {
                columnList.Add(this.meisaiColumnIndex.ZU);
            }

            // In all-lock mode, the only column left editable is ZU, and only when the condition
            // above added it.
            if (isAllLock)
            {
                EnabledShijishoMaisaiSpread(row, columnList);
            }
            else
            {
                string addFlg = Spr_ShijishoMeisai.ActiveSheet.Cells[row, this.meisaiColumnIndex.ROW_ADD_FLG].Text;
                string zubaninfoFlg = Spr_ShijishoMeisai.ActiveSheet.Cells[row, this.meisaiColumnIndex.ZUBAN_INFO_GET_FLG].Text;

                // In normal mode these thirteen columns are unlocked, together with ZU when it was
                // added above. To make another column editable, add its index here.
                columnList.Add(this.meisaiColumnIndex.A);
                columnList.Add(this.meisaiColumnIndex.B);
                columnList.Add(this.meisaiColumnIndex.C);
                columnList.Add(this.meisaiColumnIndex.D);
                columnList.Add(this.meisaiColumnIndex.CODE);
                columnList.Add(this.meisaiColumnIndex.ZUBAN);
                columnList.Add(this.meisaiColumnIndex.SAGYO);
                columnList.Add(this.meisaiColumnIndex.HINMEI);

                columnList.Add(this.meisaiColumnIndex.ZAISHITSU);
                columnList.Add(this.meisaiColumnIndex.BIKO);
                columnList.Add(this.meisaiColumnIndex.SOZAI);
                columnList.Add(this.meisaiColumnIndex.SHIAGE);

                columnList.Add(this.meisaiColumnIndex.KATASHIKI);

                EnabledShijishoMaisaiSpread(row, columnList);
            }
        }

        /// <summary>
        /// 指示書明細スプレッドシートのセルのセキュリティから編集可、不可を設定する
        /// </summary>
        /// <param name="row">セルのセキュリティから編集可、不可の判断をするVIEW_CPCA0042の行</param>
        /// <param name="enableColumnList">編集可能にする列のインデックス</param>
        private void EnabledShijishoMaisaiSpread(int row, List<int> enableColumnList)
        {
            // Every column of the row is set explicitly, so the result depends only on the list
            // and not on the cell's earlier lock state.
            for (int i = 0; i < Spr_ShijishoMeisai.ActiveSheet.ColumnCount; i++)
            {
                if (enableColumnList.Contains(i))
                {
                    Spr_ShijishoMeisai.ActiveSheet.Cells[row, i].Locked = false;
                }
                else
                {
                    Spr_ShijishoMeisai.ActiveSheet.Cells[row, i].Locked = true;
                }
            }
        }

        /// <summary>
        /// 指示書明細スプレッドシートの行に背景色を設定する
        /// </summary>
        private void ChangeBackColorMaisaiSpread()
        {
            for (int i = 0; i < Spr_ShijishoMeisai.ActiveSheet.RowCount; i++)
            {
                ChangeBackColorMaisaiSpread(i);
            }
        }

        /// <summary>
        /// 指示書明細スプレッドシートの行に背景色を設定する
        /// </summary>
        /// <param name="row"></param>
        private void ChangeBackColorMaisaiSpread(int row)
        {
            // The colour depends on flag texts already in the row, so ChangeValue must fill
            // ROW_ADD_FLG_VIEW before this method for added rows to show yellow.
            string addFlgView = Spr_ShijishoMeisai.ActiveSheet.Cells[row, this.meisaiColumnIndex.ROW_ADD_FLG_VIEW].Text;
            string deleteFlg = Spr_ShijishoMeisai.ActiveSheet.Cells[row, this.meisaiColumnIndex.ROW_DELETE_FLG].Text;
            string tehaiTorikesiFlg = Spr_ShijishoMeisai.ActiveSheet.Cells[row, this.meisaiColumnIndex.TEHAI_TORIKESHI_FLG].Text;
            // Deletion takes precedence over order cancellation, and cancellation takes precedence
            // over addition. For example, a row that is both deleted and added is shown black with
            // white text.
            if (!string.IsNullOrEmpty(deleteFlg) && INT_1.Equals(deleteFlg))
            {
                Spr_ShijishoMeisai.ActiveSheet.Rows[row].BackColor = Color.Black;
                Spr_ShijishoMeisai.ActiveSheet.Rows[row].ForeColor = Color.White;
            }
            else if (!string.IsNullOrEmpty(tehaiTorikesiFlg) && INT_1.Equals(tehaiTorikesiFlg))
            {
                // Only the deleted branch sets ForeColor. The Pink and LightYellow branches leave
                // the row's text colour as it was.
                Spr_ShijishoMeisai.ActiveSheet.Rows[row].BackColor = Color.Pink;
            }
            else if ("*".Equals(addFlgView))
            {
                Spr_ShijishoMeisai.ActiveSheet.Rows[row].BackColor = Color.LightYellow;
            }
            else
            {
                //通常背景色
                Spr_ShijishoMeisai.ActiveSheet.Rows[row].ResetBackColor();
                Spr_ShijishoMeisai.ActiveSheet.Rows[row].ResetForeColor();
                //セルに背景色がついていたら元に戻す
                for (int i = 0; i < Spr_ShijishoMeisai.ActiveSheet.Columns.Count; i++)
                {
                    Spr_ShijishoMeisai.ActiveSheet.Cells[row, i].ResetBackColor();
                    Spr_ShijishoMeisai.ActiveSheet.Cells[row, i].ResetForeColor();
                }
            }
        }

        /// <summary>
        /// 指示書明細スプレッドシートに取り消しの列に取消の文字列と図番添付ビューの列に添付可能か判断する
        /// </summary>
        private void ChangeValue()
        {
            for (int i = 0; i < Spr_ShijishoMeisai.ActiveSheet.RowCount; i++)
            {
                ChangeValue(i);
            }
        }

        /// <summary>
        /// 指示書明細スプレッドシートに取り消しの列に取消の文字列と図番添付ビューの列に添付可能か判断する
        /// </summary>
        /// <param name="row"></param>
        private void ChangeValue(int row)
        {
            // The flag columns hold text, and each flag counts as set only when its text equals
            // INT_1.
            string addFlg = Spr_ShijishoMeisai.ActiveSheet.Cells[row, this.meisaiColumnIndex.ROW_ADD_FLG].Text;
            string deleteFlg = Spr_ShijishoMeisai.ActiveSheet.Cells[row, this.meisaiColumnIndex.ROW_DELETE_FLG].Text;
            string tehaiTorikesiFlg = Spr_ShijishoMeisai.ActiveSheet.Cells[row, this.meisaiColumnIndex.TEHAI_TORIKESHI_FLG].Text;

            // The "*" marker is written when the add flag is set and is never cleared here. A row
            // that loses its add flag keeps the marker until something else overwrites it.
            if (!string.IsNullOrEmpty(addFlg) && INT_1.Equals(addFlg))
            {
                Spr_ShijishoMeisai.ActiveSheet.Cells[row, this.meisaiColumnIndex.ROW_ADD_FLG_VIEW].Text = "*";
            }

            if (!string.IsNullOrEmpty(deleteFlg) && INT_1.Equals(deleteFlg))
            {
                Spr_ShijishoMeisai.ActiveSheet.Cells[row, this.meisaiColumnIndex.ROW_DELETE_FLG_VIEW].Text = ROW_DELETE_VIEW_STRING;
            }
            // Unlike the add and delete markers, the cancellation text is cleared whenever the
            // flag is not set.
            if (!string.IsNullOrEmpty(tehaiTorikesiFlg) && INT_1.Equals(tehaiTorikesiFlg))
            {
                Spr_ShijishoMeisai.ActiveSheet.Cells[row, this.meisaiColumnIndex.TEHAI_TORIKESHI_FLG_VIEW].Text = TEHAI_TORIKESHI_VIEW_STRING;
            }
            else
            {
                Spr_ShijishoMeisai.ActiveSheet.Cells[row, this.meisaiColumnIndex.TEHAI_TORIKESHI_FLG_VIEW].Text = string.Empty;
            }


            //添付可能ならハイパーリンクとする
            string fileFlg = Spr_ShijishoMeisai.ActiveSheet.Cells[row, this.meisaiColumnIndex.FILE_FLG].Text;
            string secutiry = Spr_ShijishoMeisai.ActiveSheet.Cells[row, this.meisaiColumnIndex.SECURITY].Text;
            // This check compares SECURITY with the description of the temporary security value,
            // while EnabledShijishoMaisaiSpread compares it with "0". Whichever of the two methods
            // runs last decides the ZU lock.
            if (string.Equals(fileFlg, INT_1) && !string.Equals(secutiry, DmsCommonConstValue.SECURITY.テンポラリー.GetDescription()))
            {
                // The hyperlink cell shows the preview image centred in ZU, which marks the
                // attachment as openable.
                HyperLinkCellType linkCellType = new HyperLinkCellType();
                linkCellType.BackgroundImage = new FarPoint.Win.Picture(Resources.preview);
                linkCellType.BackgroundImage.AlignHorz = FarPoint.Win.HorizontalAlignment.Center;
                Spr_ShijishoMeisai.ActiveSheet.Cells[row, this.meisaiColumnIndex.ZU].CellType = linkCellType;
                //添付ファイル参照できる場合は、すべて編集不可は解除する
                Spr_ShijishoMeisai.ActiveSheet.Cells[row, this.meisaiColumnIndex.ZU].Locked = false;
            }
            else
            {
                // Without an attachment, or under temporary security, ZU becomes a plain locked
                // text cell. This replaces any hyperlink cell type set earlier.
                Spr_ShijishoMeisai.ActiveSheet.Cells[row, this.meisaiColumnIndex.ZU].CellType = new TextCellType();
                Spr_ShijishoMeisai.ActiveSheet.Cells[row, this.meisaiColumnIndex.ZU].Locked = true;
            }
        }
        #endregion

        #region コンボボックス
        /// <summary>
        /// コンボボックスへデータテーブルをセット
        /// </summary>
        /// <param name="aReq"></param>
        private void SetComboBox(DmsWebRequest aReq)
        {
            // Each combo is initialised first and filled only when its table has rows. An empty
            // table therefore leaves the combo cleared.
            var seihinList = aReq.DeserializeObject<DataTable>(LOAD_RES_PARAMS.SeihinList.ToString());
            Cmb_SeihinKbn.Init();
            //データテーブルが取得できたら設定
            if (0 < seihinList.Rows.Count)
            {
                Cmb_SeihinKbn.setDataTable(seihinList, TBM_ZOKUSEI_SELECT.ID.ToString(), TBM_ZOKUSEI_SELECT.VALUE.ToString());
            }
            // The previous value is applied as the combo text whenever it is not exactly the empty
            // string.
            string zenkaitiValue = aReq.DeserializeObject<string>(LOAD_RES_PARAMS.ZenkaitiValue.ToString());
            if (!"".Equals(zenkaitiValue))
            {
                Cmb_SeihinKbn.Text = zenkaitiValue;
            }

            var badCodeList = aReq.DeserializeObject<DataTable>(LOAD_RES_PARAMS.BadCodeList.ToString());
            Cmb_BadCode.Init();
            //データテーブルが取得できたら設定
            if (0 < badCodeList.Rows.Count)
            {
                // KUBUN_ID serves as both the value column and the display column, so the bad-code
                // combo shows the IDs themselves.
                Cmb_BadCode.setDataTable(badCodeList, TBM_KUBUN.KUBUN_ID.ToString(), TBM_KUBUN.KUBUN_ID.ToString());
            }

            var makeHaishinGropuList = aReq.DeserializeObject<DataTable>(LOAD_RES_PARAMS.MaileHaishinGroupList.ToString());
            Cmb_MailHaishinGroup.Init();
            //データテーブルが取得できたら設定
            if (0 < makeHaishinGropuList.Rows.Count)
            {
                Cmb_MailHaishinGroup.setDataTable(makeHaishinGropuList, TBM_USER_GROUP.GROUP_ID.ToString(), TBM_USER_GROUP.NAME.ToString());
                // The mail group's previous value is read and applied only when the group list has
                // rows. The product combo, by contrast, applies its previous value regardless of
                // its list.
                string makeHaishinGropuValue = aReq.DeserializeObject<string>(LOAD_RES_PARAMS.MaileZenkaitiValue.ToString());
                if (!"".Equals(makeHaishinGropuValue))
                {
                    Cmb_MailHaishinGroup.Text = makeHaishinGropuValue;
                }
            }

            var bunshoList = aReq.DeserializeObject<DataTable>(LOAD_RES_PARAMS.BunshoList.ToString());
            Cmb_Bunsho.Init();
            // FirstBlank is turned off after Init for the document combo only. The other combos
            // keep whatever Init sets.
            Cmb_Bunsho.FirstBlank = false;
            //データテーブルが取得できたら設定
            if (0 < bunshoList.Rows.Count)
            {
                Cmb_Bunsho.setDataTable(bunshoList, TBM_ZOKUSEI_SELECT.ID.ToString(), TBM_ZOKUSEI_SELECT.VALUE.ToString());
            }
            DataTable resultTable = aReq.DeserializeObject<DataTable>(LOAD_RES_PARAMS.TemplateFileList.ToString());
            DataTable fileListInfo = new DataTable();
            // The rows built below index the FILE_NAME and FILE_PATH columns, so those columns
            // must exist on the table once this call returns.
            ComplementTemplateFile(fileListInfo);
            foreach (DataRow item in resultTable.Rows)
            {
                DataRow dataRow = fileListInfo.NewRow();
                // FILE_NAME keeps only the last path segment of VALUE2. For example,
                // "C:\tmpl\a.xlsx" becomes "a.xlsx". A VALUE2 that is not a string makes the cast
                // throw.
                dataRow[COLUMNS_CMB_TEMPLETE_FILE.FILE_NAME.ToString()] = Path.GetFileName((string)item[TBM_KUBUN.VALUE2.ToString()]);
                dataRow[COLUMNS_CMB_TEMPLETE_FILE.FILE_PATH.ToString()] = item[Path.GetFileName(TBM_KUBUN.VALUE2.ToString())];
                fileListInfo.Rows.Add(dataRow);
            }
        }
        #endregion

    }
}
