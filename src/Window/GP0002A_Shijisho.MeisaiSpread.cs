/*
 * Handles the detail grid of the instruction form: it screens edit errors and header
 * double-clicks, and reacts to cell edits. It colours rows from their flags and tells whether a
 * selection spans more than one row. On an edit it marks the row as changed and refreshes
 * dependent cells from the server: attributes, maker and model after a drawing-number change, and
 * the assembly drawing into the remarks column after a quantity or work change. Each server lookup
 * builds a DmsWebRequest for WebAPI__Parking and Proc__Parking_Shijisho, with a PROC_TYPE and
 * DataKbn, and blocks on DoPostAsync().Result. Enable state and numeric-pattern handling are
 * passed to this.fnc for the edited row.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Common;
using DrawingManagementParking.Const;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.FormControl;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using DrawingManagementCommon.Common;

namespace DrawingManagementParking.Window
{
    public partial class GP0002A_Shijisho : DmsBaseForm
    {
        #region スプレッド
        /// <summary>
        /// スプレッドエラー
        /// </summary>
        private void Spr_ShijishoMeisai_Error(object sender, FarPoint.Win.Spread.ErrorEventArgs e)
        {
            try
            {
                // 数値項目以外に数値を入力されないように制御
                if (e.EditError == EditError.Format)
                {
                    // Only format errors are cancelled; any other EditError value passes through
                    // this handler unchanged.
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                // The grid event handlers here show errors through ShowException, while the change
                // handler reports them another way.
                ShowException(ex);
            }
        }

        /// <summary>
        /// セル状態変化
        /// </summary>
        private void Spr_ShijishoDetailInfo_Change(object sender, ChangeEventArgs e)
        {
            try
            {
                // 識別順入ずバンはすべて大文字で返す
                if (e.Column == this.meisaiColumnIndex.ZUBAN)
                {
                    // The upper-cased value is written back before the lookups below run, so
                    // SetZubanZokuseiInfo and SetMakerAndHacchuJouhou read the upper-case drawing
                    // number.
                    this.Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, e.Column].Text = this.Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, e.Column].Text.ToUpper();
                }

                //表示明細表行追加フラグに1をセット
                if (!this.Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, e.Column].Locked)
                {
                    // A row is marked as changed only when the edited cell is unlocked and sits in
                    // one of these ten data columns. For example, editing BIKO on an unlocked row
                    // sets ROW_ADD_FLG to "1", while editing a locked cell or a hidden flag column
                    // leaves it as it was.
                    if ((e.Column == meisaiColumnIndex.A)
                        || (e.Column == meisaiColumnIndex.B)
                        || (e.Column == meisaiColumnIndex.C)
                        || (e.Column == meisaiColumnIndex.D)
                        || (e.Column == meisaiColumnIndex.ZUBAN)
                        || (e.Column == meisaiColumnIndex.SAGYO)
                        || (e.Column == meisaiColumnIndex.HINMEI)
                        || (e.Column == meisaiColumnIndex.ZAISHITSU)
                        || (e.Column == meisaiColumnIndex.KATASHIKI)
                        || (e.Column == meisaiColumnIndex.BIKO)
                    )
                    {
                        // The flag is only ever set to "1" here; no branch in this handler clears
                        // it.
                        this.Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, meisaiColumnIndex.ROW_ADD_FLG].Text = "1";
                    }
                }

                //図番変更時
                if (e.Column == meisaiColumnIndex.ZUBAN)
                {
                    // 図番属性
                    SetZubanZokuseiInfo(e.Row);

                    // メーカー、発注情報も再取得
                    SetMakerAndHacchuJouhou(e.Row);
                }

                //作業変更時
                if (e.Column == meisaiColumnIndex.SAGYO)
                {
                    // A work change refreshes maker and model. The block below then also refreshes
                    // the assembly drawing, so a SAGYO edit makes two server calls in this order.
                    // A ZUBAN edit makes attribute and maker calls but no assembly-drawing call.
                    SetMakerAndHacchuJouhou(e.Row);
                }

                //A、B、C、D、作業変更時
                if (e.Column == meisaiColumnIndex.A
                    || e.Column == meisaiColumnIndex.B
                    || e.Column == meisaiColumnIndex.C
                    || e.Column == meisaiColumnIndex.D
                    || e.Column == meisaiColumnIndex.SAGYO)
                {
                    // The assembly-drawing lookup is skipped while SAGYO is blank. Example: typing
                    // a quantity into column A with no work entered leaves BIKO untouched.
                    if (!string.IsNullOrWhiteSpace((this.Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, meisaiColumnIndex.SAGYO].Text)))
                    {
                        //組図と備考を更新
                        this.SetKumizu(e.Row);
                    }
                }

                //品名
                if (e.Column == meisaiColumnIndex.HINMEI)
                {
                    // Aquamarine marks a hand-edited name, material or model cell.
                    // SetMakerAndHacchuJouhou resets the material and model colours when it
                    // refills them, but it runs only for ZUBAN or SAGYO edits, so the colour set
                    // here for a direct edit stays.
                    this.Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, meisaiColumnIndex.HINMEI].BackColor = Color.Aquamarine;
                }
                //材質
                if (e.Column == meisaiColumnIndex.ZAISHITSU)
                {
                    // Same highlight for a direct edit of the material column.
                    this.Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, meisaiColumnIndex.ZAISHITSU].BackColor = Color.Aquamarine;
                }
                //型式
                if (e.Column == meisaiColumnIndex.KATASHIKI)
                {
                    // Same highlight for a direct edit of the model column.
                    this.Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, meisaiColumnIndex.KATASHIKI].BackColor = Color.Aquamarine;
                }
                // セル状態に合わせてEnableを制御
                this.fnc.EnabledShijishoMaisaiSpread(e.Row, !this.Btn_Regist.Enabled);

                //数値パターン判定後の処理
                this.ChangeValue(e.Row);
            }
            catch (Exception ex)
            {
                // Failures in the change handler go to DmsSendException with the current user id
                // and the form name. The handler waits on that call before returning, instead of
                // calling ShowException as the other handlers do.
                DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name).Wait();
            }
        }

        /// <summary>
        /// 図番属性を取得して、画面情報に反映する
        /// </summary>
        /// <param name="rowIndex">対象行番号</param>
        /// <param name="isFileImport">取込によって呼ばれた時はtrue</param>
        private void SetZubanZokuseiInfo(int rowIndex, bool isFileImport = false)
        {
            // Thin wrapper that passes the row and the import flag to the shared helper, so screen
            // edits and file import use the same attribute logic.
            this.fnc.SetZubanZokuseiInfo(rowIndex, isFileImport);
        }
        /// <summary>
        /// 属性情報取得
        /// </summary>
        /// <param name="kataban">図番</param>
        /// <param name="sagyo">作業</param>
        /// <param name="suuA">A数量</param>
        /// <param name="suuB">B数量</param>
        /// <param name="suuC">C数量</param>
        /// <param name="suuD">D数量</param>
        /// <returns>属性情報取</returns>
        private Dictionary<string, string> SelectZokusei(string kataban, string sagyo, string suuA
            , string suuB, string suuC, string suuD
            , string uchisu_A_Flg, string uchisu_B_Flg, string uchisu_C_Flg, string uchisu_D_Flg
        )
        {
            // The using block disposes the request on every return path, including the early null
            // returns.
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                //WEB API設定
                req.WebAPI = WebAPIDefine.WebAPI__Parking;

                //プロセスマネージャ設定
                req.ProcId = ProcDefine.Proc__Parking_Shijisho;

                //処理名設定
                req.ProcName = (DmsLanguage.GetText(LabelId.label__0339));

                //パラメータ設定
                req.SetParams(ConstValueParking.ReqParams.ProcType.ToString(), ShijishoCommonFunc.PROC_TYPE.GET_ZOKUSEI.ToString());
                // The drawing number, work, four quantities and four per-quantity flags are sent
                // under fixed REQ_SHIJI keys, with DataKbn from the form.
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

                // POST送信
                var resTask = req.DoPostAsync();
                // Reading Result blocks the calling thread until the POST finishes; called from a
                // grid event, the form waits for the server.
                bool result = resTask.Result;

                if (result == true)
                {
                    // A response that succeeds but carries a message id is treated like a failed
                    // POST, so callers get null in both cases and cannot tell them apart.
                    if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        return null;
                    }
                    //情報取得
                    List<Dictionary<string, string>> zokuseiList = req.DeserializeObject<List<Dictionary<string, string>>>(ShijishoCommonFunc.REQ_SHIJI.ZUBAN_ZOKUSEI_LIST.ToString());
                    // Only the first attribute entry is used; an empty list falls through to the
                    // final null.
                    if (zokuseiList.Count >= 1)
                    {
                        return zokuseiList[0];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// メーカー、発注情報を取得して画面に反映
        /// </summary>
        /// <param name="rowIndex">対象行番号</param>
        /// <param name="isZaishitsuKatashikiUpdate">メーカーのセルの値を更新する場合はtrue</param>
        private void SetMakerAndHacchuJouhou(int rowIndex, bool isZaishitsuKatashikiUpdate = true)
        {
            // 画面情報
            string shijishoNo = Lbl_ShijishoNo.Text;
            // The drawing number, record id and work are read from the grid at call time, so the
            // values upper-cased and written by the change handler are the ones sent.
            string kataban = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.ZUBAN].Text;
            string recordId = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.RECORD_ID_MEISAI].Text;
            string sagyo = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.SAGYO].Text;

            // Returns null when the server sends a message id. It returns an empty dictionary when
            // the POST itself fails, and both cases skip the update below.
            Dictionary<string, string> getInfo = SelectMakerAndHacchuJouhou(shijishoNo, kataban, recordId, sagyo);

            // 取得情報を反映
            if (getInfo != null && getInfo.Count > 0)
            {
                // When the flag is false, nothing in the row is touched even if data came back.
                if (isZaishitsuKatashikiUpdate)
                {
                    if (!String.IsNullOrWhiteSpace(kataban))
                    {
                        // The maker name goes into the material column. When the server found no
                        // maker rows, both values are empty strings, so a non-blank drawing number
                        // clears the cell.
                        Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.ZAISHITSU].Text = getInfo[ShijishoCommonFunc.REQ_SHIJI.MAKER_NAME.ToString()];
                    }
                    // The colour is reset even when the drawing number is blank and the text is
                    // kept, which removes any Aquamarine highlight from a hand edit.
                    Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.ZAISHITSU].ResetBackColor();
                }
                if (isZaishitsuKatashikiUpdate)
                {
                    if (!String.IsNullOrWhiteSpace(kataban))
                    {
                        // The model number goes into the model column, cleared in the same way
                        // when the server returned no rows.
                        Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.KATASHIKI].Text = getInfo[ShijishoCommonFunc.REQ_SHIJI.MODEL_NUMBER.ToString()];
                    }
                    // The highlight is reset under the same rule as the material column.
                    Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.KATASHIKI].ResetBackColor();
                }
            }
        }



        /// <summary>
        /// メーカー、発注情報を取得
        /// </summary>
        /// <param name="shijishoNo">識別順NO</param>
        /// <param name="kataban">図番</param>
        /// <param name="recordId">明細ID</param>
        /// <param name="sagyo">作業</param>
        /// <returns>メーカー、発注情報</returns>
        private Dictionary<string, string> SelectMakerAndHacchuJouhou(string shijishoNo, string kataban, string recordId, string sagyo)
        {
            // Stays empty when the POST fails, and the caller treats that as nothing to apply.
            Dictionary<string, string> returnInfo = new Dictionary<string, string>();

            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                //WEB API設定
                req.WebAPI = WebAPIDefine.WebAPI__Parking;

                //プロセスマネージャ設定
                req.ProcId = ProcDefine.Proc__Parking_Shijisho;

                //処理名設定
                req.ProcName = (DmsLanguage.GetText(LabelId.label__0434));

                //パラメータ設定
                req.SetParams(ConstValueParking.ReqParams.ProcType.ToString(), ShijishoCommonFunc.PROC_TYPE.GET_MAKER.ToString());
                // Unlike the attribute and assembly lookups, this one sends the instruction number
                // and the detail record id, so the server can resolve maker data for this row.
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.ShijishoNo.ToString(), shijishoNo);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.Zuban.ToString(), kataban);
                req.SetParams(ConstValueParking.ReqParams.RecordId.ToString(), recordId);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.Sagyo.ToString(), sagyo);
                req.SetParams(ShijishoCommonFunc.REQ_SHIJI.DATA_KBN, DataKbn);

                // POST送信
                var resTask = req.DoPostAsync();
                // Blocks the calling thread until the POST completes.
                bool result = resTask.Result;

                if (result == true)
                {
                    // A server message id makes this method return null rather than the empty
                    // dictionary returned on failure.
                    if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        return null;
                    }
                    //情報取得
                    List<Dictionary<string, string>> hacchuInfoList = req.DeserializeObject<List<Dictionary<string, string>>>(ShijishoCommonFunc.REQ_SHIJI.MakerList.ToString());

                    // Only the first maker row is used, and both of its keys must be present, or
                    // the indexer throws and the exception reaches the caller's catch.
                    if (hacchuInfoList != null && hacchuInfoList.Count > 0)
                    {
                        returnInfo.Add(ShijishoCommonFunc.REQ_SHIJI.MAKER_NAME.ToString(), hacchuInfoList[0][ShijishoCommonFunc.REQ_SHIJI.MAKER_NAME.ToString()]);
                        returnInfo.Add(ShijishoCommonFunc.REQ_SHIJI.MODEL_NUMBER.ToString(), hacchuInfoList[0][ShijishoCommonFunc.REQ_SHIJI.MODEL_NUMBER.ToString()]);
                    }
                    else
                    {
                        // No maker rows gives empty strings for both keys, so the caller clears
                        // material and model instead of keeping the old values.
                        returnInfo.Add(ShijishoCommonFunc.REQ_SHIJI.MAKER_NAME.ToString(), string.Empty);
                        returnInfo.Add(ShijishoCommonFunc.REQ_SHIJI.MODEL_NUMBER.ToString(), string.Empty);
                    }
                }
            }
            // Holds exactly the two keys MAKER_NAME and MODEL_NUMBER after a successful POST, and
            // no keys after a failed one.
            return returnInfo;
        }

        /// <summary>
        /// 組図を取得して画面に反映
        /// </summary>
        /// <param name="rowIndex">対象行番号</param>
        private void SetKumizu(int rowIndex)
        {
            // 画面情報
            string kataban = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.ZUBAN].Text;
            // SAGYO is non-blank here because the change handler calls this only after that check.
            string sagyo = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.SAGYO].Text;
            // Each quantity cell is passed through InspectionNumberFormat with true before it is
            // sent.
            string suuA = InspectionNumberFormat(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.A].Text, true);
            string suuB = InspectionNumberFormat(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.B].Text, true);
            string suuC = InspectionNumberFormat(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.C].Text, true);
            string suuD = InspectionNumberFormat(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.D].Text, true);
            // Each of the four quantity cells also yields a flag, "1" or "0", from IsUchisuu, sent
            // next to its quantity.
            string uchisu_A_Flg = IsUchisuu(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.A].Text) ? "1" : "0";
            string uchisu_B_Flg = IsUchisuu(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.B].Text) ? "1" : "0";
            string uchisu_C_Flg = IsUchisuu(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.C].Text) ? "1" : "0";
            string uchisu_D_Flg = IsUchisuu(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.D].Text) ? "1" : "0";

            // 組図情報を取得
            var getKumizuInfo = SelectKumizuJouhou(kataban, sagyo, suuA, suuB, suuC, suuD,
                uchisu_A_Flg, uchisu_B_Flg, uchisu_C_Flg, uchisu_D_Flg);
            // Null means a failed POST or a server message, and the row is left as it was.
            if (getKumizuInfo != null)
            {
                string kumizuZuban = string.Empty;
                // 組図を取得
                if (getKumizuInfo.ContainsKey(ShijishoCommonFunc.REQ_SHIJI.KUMIZU_ZUBAN.ToString()))
                {
                    // Missing keys leave the value as an empty string, which is what happens when
                    // the server returned an empty dictionary.
                    kumizuZuban = getKumizuInfo[ShijishoCommonFunc.REQ_SHIJI.KUMIZU_ZUBAN.ToString()];
                }
                string kumizuSagyo = string.Empty;
                // 組図の作業を取得
                if (getKumizuInfo.ContainsKey(ShijishoCommonFunc.REQ_SHIJI.KUMIZU_SAGYO.ToString()))
                {
                    // The work part of the assembly drawing is read under the same missing-key
                    // rule.
                    kumizuSagyo = getKumizuInfo[ShijishoCommonFunc.REQ_SHIJI.KUMIZU_SAGYO.ToString()];
                }
                // 取得された値がある場合
                if (!String.IsNullOrEmpty(kumizuZuban) || !String.IsNullOrEmpty(kumizuSagyo))
                {
                    // BIKO is overwritten with the two parts joined with no separator; for example
                    // "K-10" and "S" give "K-10S". When both parts are empty, the existing remarks
                    // are kept.
                    Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.BIKO].Text = kumizuZuban + kumizuSagyo;
                }
            }
        }

        /// <summary>
        /// 組図を取得
        /// </summary>
        /// <param name="kataban">図番</param>
        /// <param name="sagyo">作業</param>
        /// <param name="suuA">A数量</param>
        /// <param name="suuB">B数量</param>
        /// <param name="suuC">C数量</param>
        /// <param name="suuD">D数量</param>
        /// <returns>組図</returns>
        private Dictionary<string, string> SelectKumizuJouhou(string kataban, string sagyo, string suuA
            , string suuB, string suuC, string suuD
            , string uchisu_A_Flg, string uchisu_B_Flg, string uchisu_C_Flg, string uchisu_D_Flg
        )
        {
            // Same request pattern as the attribute lookup, but with the GET_BUHINHYO process
            // type, and the result is read from KumizuList.
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                //WEB API設定
                req.WebAPI = WebAPIDefine.WebAPI__Parking;

                //プロセスマネージャ設定
                req.ProcId = ProcDefine.Proc__Parking_Shijisho;

                //処理名設定
                req.ProcName = (DmsLanguage.GetText(LabelId.label__0560));

                //パラメータ設定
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

                // POST送信
                var resTask = req.DoPostAsync();
                // Blocks until the POST completes.
                bool result = resTask.Result;

                if (result == true)
                {
                    // A server message id turns the reply into null, the same as a failed POST.
                    if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        return null;
                    }
                    //情報取得
                    List<Dictionary<string, string>> kumizuInfoList = req.DeserializeObject<List<Dictionary<string, string>>>(ShijishoCommonFunc.REQ_SHIJI.KumizuList.ToString());

                    // Unlike SelectZokusei, an empty list gives an empty dictionary instead of
                    // null. SetKumizu then finds no keys and leaves BIKO alone.
                    if (kumizuInfoList.Count > 0)
                    {
                        return kumizuInfoList[0];
                    }
                    else
                    {
                        return new Dictionary<string, string>();

                    }
                }
                // Reached only when the POST reports failure.
                return null;
            }
        }

        /// <summary>
        /// セルダブルクリック時
        /// </summary>
        private void Spr_ShijishoMeisai_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            // Double-clicks on data cells pass through; only column-header double-clicks are
            // cancelled.
            try
            {
                //ヘッダーのダブルクリックは無効とする
                if (e.ColumnHeader) e.Cancel = true;
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 複数行の操作判定処理
        /// </summary>
        /// <param name="spread">スプレッド</param>
        /// <returns>false：単行 true：複数行</returns>
        private bool isMultiRow(DmsSpread spread)
        {
            // Checks every selection range on the active sheet, in order, and returns as soon as
            // one of two rules shows more than one row.
            SheetView sheetView = spread.ActiveSheet;
            // クリックされた行数を記憶しておく。
            int beforeRow = -1;

            // Selectionは、クリックされた範囲ぶんあるので、1つずつ取り出して調査。
            for (int i = 0; i < sheetView.SelectionCount; i++)
            {
                // Selectionを取得する。
                CellRange myCellRage = sheetView.GetSelection(i);

                // Rule one: any single range covering more than one row counts as a multi-row
                // selection.
                if (myCellRage.RowCount > 1)
                {
                    // 行数が１よりおおきければ、複数行なのでtrue。
                    return true;
                }
                // Rule two: the first range's starting row is remembered, and a later range
                // starting on another row counts as multi-row. For example, ranges on row 3 and
                // then row 3 again give false, while row 3 and then row 5 give true.
                if (beforeRow == -1)
                {
                    // ループが初めてであれば、クリックされた位置を記憶しておく。
                    beforeRow = myCellRage.Row;
                }
                else
                {
                    // クリックされた位置が、前と違っていればtrue。
                    if (beforeRow != myCellRage.Row)
                    {
                        // Ranges in different columns of the same row still count as a single row,
                        // because only the starting row is compared.
                        return true;
                    }
                }
            }
            // Also returned when nothing is selected, since the loop body never runs.
            return false;
        }

        /// <summary>
        /// EnableをUtilに合わせて変更
        /// </summary>
        private void EnabledShijishoMaisaiSpread(bool isAllLock = false)
        {
            // Parameterless overload that applies the enable state to the whole grid. isAllLock is
            // passed as given, where the change handler passes a row plus the negated enabled
            // state of the register button.
            this.fnc.EnabledShijishoMaisaiSpread(isAllLock);
        }
        /// <summary>
        /// 明細スプレッドの背景色を行ごとに変更
        /// </summary>
        private void ChangeBackColorMaisaiSpread()
        {
            // 行分回す
            for (int i = 0; i < this.Spr_ShijishoMeisai.ActiveSheet.RowCount; i++)
            {
                // Repaints each row in turn by the per-row rules below.
                this.ChangeBackColorMaisaiSpread(i);
            }
        }
        /// <summary>
        /// 明細スプレッドの背景色を行ごとに変更
        /// </summary>
        private void ChangeBackColorMaisaiSpread(int row)
        {
            // The colour comes only from these three flag cells, so a flag must be written before
            // this is called for the row.
            string rowAddFlgView = Spr_ShijishoMeisai.ActiveSheet.Cells[row, meisaiColumnIndex.ROW_ADD_FLG_VIEW].Text;
            string deleteFlg = Spr_ShijishoMeisai.ActiveSheet.Cells[row, meisaiColumnIndex.ROW_DELETE_FLG].Text;
            // Priority is deleted, then cancelled, then added; a row that is both deleted and
            // cancelled shows as deleted.
            string torikeshiFlg = Spr_ShijishoMeisai.ActiveSheet.Cells[row, meisaiColumnIndex.TEHAI_TORIKESHI_FLG].Text;
            // 削除されているなら
            if (!string.IsNullOrEmpty(deleteFlg) && "1".Equals(deleteFlg))
            {
                // 色を黒にする
                Spr_ShijishoMeisai.ActiveSheet.Rows[row].BackColor = Color.Black;
                // Only the deleted state changes the text colour, to white for contrast on black.
                Spr_ShijishoMeisai.ActiveSheet.Rows[row].ForeColor = Color.White;
            }
            // 手配取消されているなら
            else if (!string.IsNullOrEmpty(torikeshiFlg) && "1".Equals(torikeshiFlg))
            {
                // 色をピンクにする
                Spr_ShijishoMeisai.ActiveSheet.Rows[row].BackColor = Color.Pink;
            }
            // 追加されているなら
            else if ("*".Equals(rowAddFlgView))
            {
                // 色を薄い黄色にする
                Spr_ShijishoMeisai.ActiveSheet.Rows[row].BackColor = Color.LightYellow;
            }
            // 上記以外
            else
            {
                // 色を戻す
                Spr_ShijishoMeisai.ActiveSheet.Rows[row].ResetBackColor();
                // The row-level colours are reset here.
                Spr_ShijishoMeisai.ActiveSheet.Rows[row].ResetForeColor();
                // Every cell's own colours are reset too, which also clears the Aquamarine
                // hand-edit highlights on the row.
                for (int i = 0; i < this.Spr_ShijishoMeisai.ActiveSheet.Columns.Count; i++)
                {
                    Spr_ShijishoMeisai.ActiveSheet.Cells[row, i].ResetBackColor();
                    // Cell text colours are reset along with the back colours.
                    Spr_ShijishoMeisai.ActiveSheet.Cells[row, i].ResetForeColor();
                }
            }
        }

        /// <summary>
        /// 全行の数値パターン判定処理
        /// </summary>
        private void ChangeValue()
        {
            // 行分回す
            for (int i = 0; i < this.Spr_ShijishoMeisai.ActiveSheet.RowCount; i++)
            {
                // Runs the numeric-pattern handling once per row, top to bottom.
                this.ChangeValue(i);
            }
        }
        /// <summary>
        /// 数値パターン判定
        /// </summary>
        /// <param name="row">対象行番号</param>
        private void ChangeValue(int row)
        {
            // The shared helper gets the active sheet and the column index map along with the row,
            // so it works on this grid's layout.
            this.fnc.ChangeValue(Spr_ShijishoMeisai.ActiveSheet, meisaiColumnIndex, row);
        }
        #endregion
    }
}
