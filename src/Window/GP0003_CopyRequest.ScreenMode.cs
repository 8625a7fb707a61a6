/*
 * Controls how the copy/delivery request screen looks and what can be edited for the current
 * request. setGamenMod derives gamenMode from write access, the header's request number and
 * IRAI_STATUS, and the user and PC flags. setControls and setSpread then read that mode to enable,
 * show or hide panels, buttons and spreadsheet editing. setSettingsDisp and setHaifuDispTotal
 * refresh the summary labels and per-group totals from the checkboxes and count boxes. During a
 * spreadsheet edit, getOriginData saves the row's ZUBAN and SAGYO into drawingInfoBefore, and
 * getDocumentInfo compares against them afterwards, fetching the row's record from the SEEKADO web
 * API and keeping a blank row at the end of meisai.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Log;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using System.Media;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 複写・交付依頼
    /// </summary>
    public partial class GP0003_CopyRequest : DmsBaseForm
    {
        #region // 画面モード別コントロール制御 //
        /// <summary>
        /// Sums the seven count boxes (DS, EN, MT, PD, QA, SV, PT) of the group named by type and
        /// writes the sum into that group's Total box. Any type other than All, Origin, Inst,
        /// Assem, BoM or Add leaves txtType null, so nothing is written.
        /// </summary>
        private void setHaifuDispTotal(string type)
        {
            // Each count starts at 0. int.TryParse also sets its out value to 0 when the text is
            // empty, non-numeric or outside the int range, so such boxes add nothing to the total.
            int pdShashuori = 0;
            int pdShashuoriEn = 0;
            int pdMier = 0;
            int pdSebanori = 0;
            int pdBuhyo = 0;
            int pdFuzu = 0;
            int pdFreehand = 0;
            int total;

            DmsTextBox txtType = null;
            switch (type)
            {
                case "All":
                    int.TryParse(Txt_AllDS.Text, out pdShashuori);
                    int.TryParse(Txt_AllEN.Text, out pdShashuoriEn);
                    int.TryParse(Txt_AllMT.Text, out pdMier);
                    int.TryParse(Txt_AllPD.Text, out pdSebanori);
                    int.TryParse(Txt_AllQA.Text, out pdBuhyo);
                    int.TryParse(Txt_AllSV.Text, out pdFuzu);
                    int.TryParse(Txt_AllPT.Text, out pdFreehand);
                    txtType = Txt_AllTotal;
                    break;
                case "Origin":
                    int.TryParse(Txt_OriginDS.Text, out pdShashuori);
                    int.TryParse(Txt_OriginEN.Text, out pdShashuoriEn);
                    int.TryParse(Txt_OriginMT.Text, out pdMier);
                    int.TryParse(Txt_OriginPD.Text, out pdSebanori);
                    int.TryParse(Txt_OriginQA.Text, out pdBuhyo);
                    int.TryParse(Txt_OriginSV.Text, out pdFuzu);
                    int.TryParse(Txt_OriginPT.Text, out pdFreehand);
                    txtType = Txt_OriginTotal;
                    break;
                case "Inst":
                    int.TryParse(Txt_InstDS.Text, out pdShashuori);
                    int.TryParse(Txt_InstEN.Text, out pdShashuoriEn);
                    int.TryParse(Txt_InstMT.Text, out pdMier);
                    int.TryParse(Txt_InstPD.Text, out pdSebanori);
                    int.TryParse(Txt_InstQA.Text, out pdBuhyo);
                    int.TryParse(Txt_InstSV.Text, out pdFuzu);
                    int.TryParse(Txt_InstPT.Text, out pdFreehand);
                    txtType = Txt_InstTotal;
                    break;
                case "Assem":
                    int.TryParse(Txt_AssemDS.Text, out pdShashuori);
                    int.TryParse(Txt_AssemEN.Text, out pdShashuoriEn);
                    int.TryParse(Txt_AssemMT.Text, out pdMier);
                    int.TryParse(Txt_AssemPD.Text, out pdSebanori);
                    int.TryParse(Txt_AssemQA.Text, out pdBuhyo);
                    int.TryParse(Txt_AssemSV.Text, out pdFuzu);
                    int.TryParse(Txt_AssemPT.Text, out pdFreehand);
                    txtType = Txt_AssemTotal;
                    break;
                case "BoM":
                    int.TryParse(Txt_BoMDS.Text, out pdShashuori);
                    int.TryParse(Txt_BoMEN.Text, out pdShashuoriEn);
                    int.TryParse(Txt_BoMMT.Text, out pdMier);
                    int.TryParse(Txt_BoMPD.Text, out pdSebanori);
                    int.TryParse(Txt_BoMQA.Text, out pdBuhyo);
                    int.TryParse(Txt_BoMSV.Text, out pdFuzu);
                    int.TryParse(Txt_BoMPT.Text, out pdFreehand);
                    txtType = Txt_BoMTotal;
                    break;
                case "Add":
                    int.TryParse(Txt_AddDS.Text, out pdShashuori);
                    int.TryParse(Txt_AddEN.Text, out pdShashuoriEn);
                    int.TryParse(Txt_AddMT.Text, out pdMier);
                    int.TryParse(Txt_AddPD.Text, out pdSebanori);
                    int.TryParse(Txt_AddQA.Text, out pdBuhyo);
                    int.TryParse(Txt_AddSV.Text, out pdFuzu);
                    int.TryParse(Txt_AddPT.Text, out pdFreehand);
                    txtType = Txt_AddTotal;
                    break;
            }

            if (txtType != null)
            {
                // For example, Origin boxes holding "3", "", "2", "x", "1", "0" and "4" give
                // 3+0+2+0+1+0+4 = 10, shown as "10".
                total = pdShashuori + pdShashuoriEn + pdMier + pdSebanori + pdBuhyo + pdFuzu + pdFreehand;
                txtType.Text = total.ToString();
            }
        }

        /// <summary>
        /// 画面モードによる設定表示制御
        /// </summary>
        private void setSettingsDisp()
        {
            // Only Rad_IraiRegist decides the branch. When it is checked, every summary label
            // shows the none text; otherwise each label is built from the settings checkboxes.
            bool isCopy = Rad_IraiRegist.Checked;

            // 複写モードの場合
            if (isCopy)
            {
                // These are the same ten labels the else branch fills, so calling this again after
                // the radio button changes resets or rebuilds all of them.
                Lbl_InfoPaperValue.Text = DmsLanguage.GetText(LabelId.none);
                Lbl_InfoOri.Text = DmsLanguage.GetText(LabelId.none);
                Lbl_InfoHodomeValue.Text = DmsLanguage.GetText(LabelId.none);
                Lbl_InfoAnaAkeValue.Text = DmsLanguage.GetText(LabelId.none);
                Lbl_InfoCrossValue.Text = DmsLanguage.GetText(LabelId.none);
                Lbl_InfoDaishiValue.Text = DmsLanguage.GetText(LabelId.none);
                Lbl_InfoDouitsuValue.Text = DmsLanguage.GetText(LabelId.none);
                Lbl_InfoSonaeValue.Text = DmsLanguage.GetText(LabelId.none);
                Lbl_InfoStampValue.Text = DmsLanguage.GetText(LabelId.none);
                Lbl_InfoPaperSizeValue.Text = DmsLanguage.GetText(LabelId.none);
            }
            // 交付モードの場合
            else
            {
                // In this branch the paper label always shows the Hiyou text, whatever the
                // checkboxes say.
                Lbl_InfoPaperValue.Text = DmsLanguage.GetText(LabelId.Hiyou);
                // Chk_OriFile takes precedence over Chk_OriNormal; if neither is checked, the
                // label shows the nashi text.
                Lbl_InfoOri.Text = DmsLanguage.GetText((Chk_OriFile.Checked) ? LabelId.OriFile : ((Chk_OriNormal.Checked) ? LabelId.OriNormal : LabelId.nashi));
                Lbl_InfoHodomeValue.Text = DmsLanguage.GetText((Chk_Hodome.Checked) ? LabelId.ari : LabelId.nashi);
                Lbl_InfoAnaAkeValue.Text = DmsLanguage.GetText((Chk_AnaAke.Checked) ? LabelId.ari : LabelId.nashi);
                Lbl_InfoCrossValue.Text = DmsLanguage.GetText((Chk_Cross.Checked) ? LabelId.insatsuari : LabelId.none);
                Lbl_InfoDaishiValue.Text = DmsLanguage.GetText((Chk_Daishi.Checked) ? LabelId.PrinT2 : LabelId.none);
                // Chk_NoPrintSame takes precedence over Chk_NoPrintSameM; if neither is checked,
                // the label falls back to the youreigiri text.
                Lbl_InfoDouitsuValue.Text = DmsLanguage.GetText((Chk_NoPrintSame.Checked) ? LabelId.insatsunashi : ((Chk_NoPrintSameM.Checked) ? LabelId.insatsumae : LabelId.youreigiri));
                Lbl_InfoSonaeValue.Text = DmsLanguage.GetText((Chk_NoPrintSonae.Checked) ? LabelId.insatsunashi : LabelId.youreigiri);

                // Checked stamp options are collected in this fixed order and joined with "/". For
                // example, date and approval checked gives the HiduBun text, a slash, then the
                // Shounin text; with no stamp checked the label shows the none text.
                List<string> lstStamp = new List<string>();
                if (Chk_StampDate.Checked) lstStamp.Add(DmsLanguage.GetText(LabelId.HiduBun));
                if (Chk_StampSonae.Checked) lstStamp.Add(DmsLanguage.GetText(LabelId.sonaeoubun));
                if (Chk_StampCorrection.Checked) lstStamp.Add(DmsLanguage.GetText(LabelId.souseibun));
                if (Chk_StampReference.Checked) lstStamp.Add(DmsLanguage.GetText(LabelId.sanshoubun));
                if (Chk_StampApproval.Checked) lstStamp.Add(DmsLanguage.GetText(LabelId.Shounin));
                Lbl_InfoStampValue.Text = (lstStamp.Count == 0) ? DmsLanguage.GetText(LabelId.none) : string.Join("/", lstStamp);

                // Finish-size reductions follow the same pattern as the stamps: each checked
                // option adds its text in this fixed order, joined by "/", or the none text when
                // nothing is checked.
                List<string> lstShiage = new List<string>();
                if (Chk_AllToA4.Checked) lstShiage.Add(DmsLanguage.GetText(LabelId.all2zengen));
                if (Chk_A3ToA4.Checked) lstShiage.Add(DmsLanguage.GetText(LabelId.A32A4));
                if (Chk_A2ToA3.Checked) lstShiage.Add(DmsLanguage.GetText(LabelId.A22A3));
                if (Chk_A1ToA2.Checked) lstShiage.Add(DmsLanguage.GetText(LabelId.A12A2));
                if (Chk_UpperA2ToA3.Checked) lstShiage.Add(DmsLanguage.GetText(LabelId.hukuyoSH2A3));
                Lbl_InfoPaperSizeValue.Text = (lstShiage.Count == 0) ? DmsLanguage.GetText(LabelId.none) : string.Join("/", lstShiage);
            }
        }

        /// <summary>
        /// 画面モード取得
        /// </summary>
        private void setGamenMod()
        {
            // READ_ONLY is the default, so an early return or any status and user combination not
            // matched below leaves the screen read-only.
            gamenMode = MODE.READ_ONLY;
            // 編集できる利用者は依頼状態で決まる（新規・未依頼：更新権限、入庫登録・出力登録：現図庫ユーザ）
            if (!isAccessWritable() || isReadOnlyMode) return;
            // Checks run in order. A blank request number means NEW. Otherwise IRAI_STATUS "0"
            // gives UPDATE, "2" gives NYUKO_REGIST only for a genzuko user, and "3" gives
            // OUTPUT_REGIST only for a genzuko user when isTalrabexPC is also set.
            if (string.IsNullOrWhiteSpace(header.COPY_REQUEST_NO)) gamenMode = MODE.NEW;
            else if (header.IRAI_STATUS == "0") gamenMode = MODE.UPDATE;
            else if (header.IRAI_STATUS == "2" && isGenzukoUser) gamenMode = MODE.NYUKO_REGIST;
            else if (header.IRAI_STATUS == "3" && isGenzukoUser && isTalrabexPC) gamenMode = MODE.OUTPUT_REGIST;
        }

        /// <summary>
        /// 画面コントロール制御
        /// </summary>
        private void setControls()
        {
            // 参照モードの場合
            if (gamenMode == MODE.READ_ONLY)
            {
                // 入力エリア制御
                Pnl_InfoBasic.Enabled = false;
                // Pnl_BtnRegist is disabled here along with the other panels and then re-enabled a
                // few lines below. After this branch the basic, button-base and settings panels
                // stay disabled while Pnl_BtnRegist ends up enabled.
                Pnl_BtnBase.Enabled = false;
                Pnl_BtnRegist.Enabled = false;
                Pnl_Settings.Enabled = false;

                // 明細制御
                Spr_Detail.Enabled = true;

                // ボタン制御
                if (header.IRAI_STATUS != "0")
                {
                    // The print button is made visible here only when IRAI_STATUS is not "0"; for
                    // status "0" its visibility is left unchanged.
                    Btn_Print.Visible = true;
                }
                Btn_AddRow.Enabled = false;
                Btn_DelLastRow.Enabled = false;
                Pnl_BtnRegist.Enabled = true;
                Btn_Ryuyou.Enabled = true;

            }
            // 訂正モードの場合
            else if ((int)gamenMode == 0 || gamenMode == MODE.UPDATE)
            {
                // 入庫モードでの制御
                if ((int)gamenMode == 0 && isGenzukoUser)
                {
                    // Reached only when gamenMode has the underlying value 0 and the user is a
                    // genzuko user; UPDATE mode never shows this button through this path.
                    Btn_NyukoRegist.Visible = true;
                    Btn_NyukoRegist.Enabled = true;
                }
                // 設定エリアの制御を行う
                foreach (Control c in Pnl_Settings.Controls)
                {
                    // Every settings control except the remarks box and its label is enabled only
                    // while Rad_IraiCopy is checked, so the remarks stay editable for either
                    // request kind.
                    if (c != Txt_Bikou && c != Lbl_Bikou)
                    {
                        c.Enabled = (Rad_IraiCopy.Checked);
                    }
                    // This runs inside the loop after each assignment. Any stamp checkbox the loop
                    // re-enables is disabled again in the same pass, so with Chk_Cross checked all
                    // five stamp checkboxes end up disabled.
                    if (Chk_Cross.Checked == true)
                    {
                        Chk_StampDate.Enabled = false;
                        Chk_StampSonae.Enabled = false;
                        Chk_StampCorrection.Enabled = false;
                        Chk_StampReference.Enabled = false;
                        Chk_StampApproval.Enabled = false;
                    }
                }

                // 制御系項目を個別で設定
                Txt_HakkoDate.Enabled = false;
                // These run after the loop and override whatever it assigned. In this mode the
                // issue date, issuer name and fee boxes are always locked, and the delivery time
                // box is always editable.
                Txt_HakkoUserName.Enabled = false;
                Txt_FeeEtc.Enabled = false;
                Txt_DeliveryTime.Enabled = true;
            }
            // 出力・入庫登録中の場合
            else if (gamenMode == MODE.NYUKO_REGIST || gamenMode == MODE.OUTPUT_REGIST)
            {
                // 基本設定エリアコントロール制御
                foreach (Control c in Pnl_InfoBasic.Controls)
                {
                    // Every control in the basic information panel is locked in both registration
                    // modes.
                    c.Enabled = false;
                }

                // settings area
                Control[] copyDisEnables = {
                                               Lbl_FeeEtc,
                                               Lbl_CrossDaishi,
                                               Lbl_Ori,
                                               Lbl_Stamp,
                                               Lbl_Shiage,
                                               Txt_FeeEtc,
                                               Chk_Cross,
                                               Chk_Daishi,
                                               Chk_OriFile,
                                               Chk_OriNormal,
                                               Chk_StampApproval,
                                               Chk_StampCorrection,
                                               Chk_StampDate,
                                               Chk_StampReference,
                                               Chk_StampSonae,
                                               Chk_Hodome,
                                               Chk_AnaAke
                                           };
                // For a copy request, controls listed in copyDisEnables are skipped and keep their
                // current Enabled state, while the rest are disabled. For any other request, only
                // the fee box and its label are spared.
                foreach (Control c in Pnl_Settings.Controls)
                {
                    // 複写依頼の場合
                    if (Rad_IraiCopy.Checked)
                    {
                        if (!copyDisEnables.Contains(c))
                        {
                            c.Enabled = false;
                        }
                    }
                    else
                    {
                        if (c != Txt_FeeEtc && c != Lbl_FeeEtc)
                        {
                            c.Enabled = false;
                        }
                    }
                }
                // This runs after the loop, so a checked Chk_Cross disables the five stamp
                // checkboxes even when copyDisEnables left them untouched.
                if (Chk_Cross.Checked == true)
                {
                    Chk_StampDate.Enabled = false;
                    Chk_StampSonae.Enabled = false;
                    Chk_StampCorrection.Enabled = false;
                    Chk_StampReference.Enabled = false;
                    Chk_StampApproval.Enabled = false;
                }

                // ボタン制御
                Btn_Print.Visible = true;
                // Registration, row addition and last-row deletion are disabled in both modes, so
                // the detail rows cannot be added or removed here.
                Btn_Regist.Enabled = false;
                Btn_AddRow.Enabled = false;
                Btn_DelLastRow.Enabled = false;

                // 入庫登録モードの場合
                if (gamenMode == MODE.NYUKO_REGIST)
                {
                    // Receipt registration shows the receipt buttons and enables the check button,
                    // while hiding and disabling both output buttons. Output registration below
                    // does the reverse for the output and check buttons.
                    Btn_NyukoConfirm.Visible = true;
                    Btn_NyukoRegist.Visible = true;
                    Btn_Output1.Visible = Btn_Output1.Enabled = Btn_Output2.Visible = Btn_Output2.Enabled = false;
                    Btn_Check.Enabled = true;
                }
                // 出力登録モードの場合
                else if (gamenMode == MODE.OUTPUT_REGIST)
                {
                    Btn_DelSameSonae.Enabled = false;
                    Btn_Output1.Visible = Btn_Output1.Enabled = Btn_Output2.Visible = Btn_Output2.Enabled = true;
                    Btn_Check.Enabled = false;
                }
            }
            // Applied after every mode branch. If the registration button panel is disabled, it is
            // re-enabled with the two receipt buttons explicitly disabled. The completed-book
            // binding button is then shown and enabled.
            if (isBtnCompBookBindingEnabled)
            {
                if (!Pnl_BtnRegist.Enabled)
                {
                    Pnl_BtnRegist.Enabled = true;
                    Btn_NyukoConfirm.Enabled = false;
                    Btn_NyukoRegist.Enabled = false;
                }
                // 完済本製本が選択された場合
                Btn_CompBookBinding.Visible = Btn_CompBookBinding.Enabled = true;
            }
        }

        /// <summary>
        /// スプレッドの制御
        /// </summary>
        private void setSpread()
        {
            // The sheet uses Normal cell editing only when gamenMode is UPDATE or has the
            // underlying value 0; in every other mode it uses ExtendedSelect instead.
            SheetView sv = Spr_Detail.ActiveSheet;

            // モードごとにスプレッドを編集可能かどうかを制御する
            sv.OperationMode = ((int)gamenMode == 0 || gamenMode == MODE.UPDATE) ? OperationMode.Normal : OperationMode.ExtendedSelect;

            // With meisai bound as the data source, datamodel_Changed and getDocumentInfo index
            // meisai directly by the sheet's row index.
            sv.DataSource = meisai;

            var dataModel = (DefaultSheetDataModel)sv.Models.Data;
            dataModel.UnionedChangeCellRange = false;

            // Every cell update in the bound data then reaches datamodel_Changed, which only
            // writes diagnostic lines to the console.
            dataModel.Changed += new SheetDataModelEventHandler(datamodel_Changed);
        }

        /// <summary>
        /// データモデル変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void datamodel_Changed(object sender, SheetDataModelEventArgs e)
        {
            // Only CellsUpdated events are handled; all other change types are ignored.
            if(e.Type == SheetDataModelEventType.CellsUpdated)
            {
                // An index of -1 is checked before reading a cell, so the value line is printed
                // only when both indexes name a single cell.
                if(e.Row != -1 && e.Column != -1 ) Console.WriteLine($"Row={e.Row} Column={e.Column} Value={Spr_Detail.ActiveSheet.GetValue(e.Row, e.Column)} Type={e.Type}");
                if (e.Row != -1)
                {
                    // The row index is used directly against meisai to print that row's key
                    // fields.
                    var detail = meisai[e.Row];
                    Console.WriteLine($"Row {e.Row} : ID - {detail.RECORD_ID} / ZUBAN - {detail.ZUBAN} / SAGYO - {detail.SAGYO} / STATUS - {detail.STATUS} / TYPE - {detail.DOCUMENT_TYPE}");
                }
            }
        }

        /// <summary>
        /// スプレッドエディットモードオンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spd_Detail_EditModeOn(object sender, EventArgs e)
        {
            try
            {
                // The snapshot is taken before AutoClipboard is enabled, so it records ZUBAN and
                // SAGYO as they were before the user types. Any exception is shown to the user
                // instead of escaping the event.
                getOriginData();

                Spr_Detail.AutoClipboard = true;
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// スプレッドエディットモードオフイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spd_Detail_EditModeOff(object sender, EventArgs e)
        {
            try
            {
                // AutoClipboard is turned off first. The input check then runs before the document
                // lookup, so getDocumentInfo sees the row after checkSpreadInput has processed it.
                Spr_Detail.AutoClipboard = false;

                // 入力チェック
                checkSpreadInput();

                // 設計部署情報取得
                getDocumentInfo();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        /// <summary>
        /// 変更前情報取得
        /// </summary>
        private void getOriginData()
        {
            // When editing starts on the ZUBAN or SAGYO column, this saves the active row's
            // current ZUBAN and SAGYO into drawingInfoBefore. getDocumentInfo later compares
            // against these values and clears them.
            SheetView activeSheet = Spr_Detail.ActiveSheet;

            // 編集したところがあたまなら
            if (activeSheet.ActiveCell != null &&
                activeSheet.ActiveColumnIndex == colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()] ||
                activeSheet.ActiveColumnIndex == colIdxList[COLUMNS_MEISAI_INFO.SAGYO.ToString()])
            {
                CopyRequestMeisaiInfo detail = meisai[activeSheet.ActiveRowIndex];

                drawingInfoBefore[0] = detail.ZUBAN;
                drawingInfoBefore[1] = detail.SAGYO;
            }
        }

        /// <summary>
        /// 設計情報取得
        /// </summary>
        private void getDocumentInfo()
        {
            SheetView activeSheet = Spr_Detail.ActiveSheet;
            // row is read once and used for the background colors below, while meisai is indexed
            // through ActiveRowIndex at each access.
            int row = activeSheet.ActiveRowIndex;

            Cell cell = activeSheet.ActiveCell;

            // 編集したところが図番なら
            if (activeSheet.ActiveCell != null &&
                activeSheet.ActiveColumnIndex == colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()])
            {
                // The before values come from the snapshot taken by getOriginData. A null or empty
                // SAGYO becomes an empty string, and the ZUBAN snapshot is used as is. The after
                // value is trimmed, and a blank one becomes empty.
                string zubanBef = drawingInfoBefore[0];
                string sagyoBef = string.IsNullOrEmpty(drawingInfoBefore[1]) ? string.Empty : drawingInfoBefore[1];

                string zubanAft = string.IsNullOrWhiteSpace(meisai[activeSheet.ActiveRowIndex].ZUBAN) ? string.Empty : meisai[activeSheet.ActiveRowIndex].ZUBAN.Trim();
                                
                // The snapshot is cleared as soon as it is read, so a later edit cannot compare
                // against these values.
                drawingInfoBefore[0] = null;
                drawingInfoBefore[1] = null;

                // 図番が変わっている場合
                if (zubanAft != zubanBef)
                {
                    // 【部品チェック】情報を初期化する
                    resetBuhinCheckInfo();

                    // 明細情報を初期化
                    meisai[activeSheet.ActiveRowIndex] = new CopyRequestMeisaiInfo();

                    // By this point the row has already been replaced with an empty entry, so the
                    // just-typed ZUBAN survives only in zubanAft for the request below. Both key
                    // cells are given the not-input color before the lookup.
                    activeSheet.Cells[row, colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()]].BackColor = DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR;
                    activeSheet.Cells[row, colIdxList[COLUMNS_MEISAI_INFO.SAGYO.ToString()]].BackColor = DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR;

                    // A cleared drawing number skips the lookup and the trailing-row check,
                    // leaving the row as the empty entry just assigned.
                    if (!string.IsNullOrWhiteSpace(zubanAft))
                    {
                        #region 明細情報取得
                        using (DmsWebRequest req = new DmsWebRequest(this))
                        {
                            // API情報設定
                            req.WebAPI = WebAPIDefine.SEEKADO;
                            req.ProcName = DmsLanguage.GetText(LabelId.CopyDelivSubtn00);
                            req.ProcId = ProcDefine.GP0003;

                            // 送信データ設定
                            req.SetParams(JSON_REQ.SearchType.ToString(), TYPE_SEARCH.RECORD.ToString());
                            req.SetParams(JSON_REQ.Zuban.ToString(), zubanAft);
                            // The work number sent is the one saved before the edit, because the
                            // row itself was just reset.
                            req.SetParams(JSON_REQ.Sagyo.ToString(), sagyoBef);
                            req.SetParams(JSON_REQ.GroupIdList.ToString(), groupIdList);
                            req.SetParams(JSON_REQ.KomokuIdList.ToString(), komokuIdList);

                            // Reading Result waits synchronously for the post to finish. A true
                            // result with an empty message id means the record was found.
                            var t1 = req.DoPostAsync();
                            if (t1.Result)
                            {
                                var resMessageId = req.ResMessageId;

                                // IDが空白の場合は正常
                                if (string.IsNullOrWhiteSpace(resMessageId))
                                {
                                    // DBモデルに変換
                                    CopyRequestMeisaiInfo addDetailData = req.DeserializeObject<CopyRequestMeisaiInfo>(JSON_RES.DocumentInfo.ToString());
                                    // Pre-increment: if buhyoNum is 4, the new row gets SORT_KEY 5
                                    // and buhyoNum becomes 5, so each row added by a lookup gets a
                                    // new key. LEVEL is set to 1 before the doc-type sort key is
                                    // assigned.
                                    addDetailData.SORT_KEY = ++buhyoNum;
                                    addDetailData.LEVEL = 1;

                                    // 並び順付け
                                    setSortKeyDoctype(addDetailData);

                                    meisai[activeSheet.ActiveRowIndex] = addDetailData;
                                }
                                // メッセージ継続の場合
                                else if (DmsMessage.IsCanContinu(resMessageId))
                                {
                                    // A continuable message marks the ZUBAN cell with the error
                                    // color and returns before the trailing-row check, leaving the
                                    // row empty. A message that is not continuable falls through
                                    // to that check.
                                    activeSheet.Cells[row, colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()]].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                                    return;
                                }
                            }
                            else
                            {
                                // When the post reports failure, a message id also marks the ZUBAN
                                // cell and returns. A failure without a message id falls through
                                // to the trailing-row check.
                                if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                                {
                                    activeSheet.Cells[row, colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()]].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                                    return;
                                }
                            }
                        }
                        // Keeps a blank row at the end for further input. For example, with
                        // meisai.Count 3 and row 2 edited, a fourth empty entry is appended;
                        // editing row 0 or 1 adds nothing.
                        if (meisai.Count == activeSheet.ActiveRowIndex + 1)
                        {
                            meisai.Add(new CopyRequestMeisaiInfo());
                        }
                        #endregion
                    }
                }
            }
            // 作業番号が変更された場合
            else if (activeSheet.ActiveCell != null &&
                activeSheet.ActiveColumnIndex == colIdxList[COLUMNS_MEISAI_INFO.SAGYO.ToString()])
            {
                // The edited work number is trimmed, with blank treated as empty, and compared
                // with the saved SAGYO, which is also empty when null.
                string sagyoAft = string.IsNullOrWhiteSpace(meisai[activeSheet.ActiveRowIndex].SAGYO) ? string.Empty : meisai[activeSheet.ActiveRowIndex].SAGYO.Trim();

                string zubanBef = drawingInfoBefore[0];
                string sagyoBef = string.IsNullOrEmpty(drawingInfoBefore[1]) ? string.Empty : drawingInfoBefore[1];                

                if (sagyoAft != sagyoBef)
                {
                    CopyRequestMeisaiInfo targetDetail = meisai[activeSheet.ActiveRowIndex];
                    string docType = string.IsNullOrWhiteSpace(targetDetail.DOCUMENT_TYPE) ? string.Empty : targetDetail.DOCUMENT_TYPE.Trim();
                    // Only rows whose trimmed DOCUMENT_TYPE is exactly "部品表" are looked up again.
                    // For any other type, the new work number stays in the row with no lookup.
                    if ("部品表".Equals(docType))
                    {
                        // The lookup also needs the saved ZUBAN; when that is blank, nothing is
                        // fetched and no trailing row is added.
                        if (!string.IsNullOrWhiteSpace(zubanBef))
                        {
                            // 【部品チェック】情報を初期化する
                            resetBuhinCheckInfo();

                            #region 明細情報取得                            
                            using (DmsWebRequest req = new DmsWebRequest(this))
                            {
                                // API情報設定
                                req.WebAPI = WebAPIDefine.SEEKADO;
                                req.ProcName = DmsLanguage.GetText(LabelId.CopyDelivSubtn00);
                                req.ProcId = ProcDefine.GP0003;

                                // 送信データ設定
                                req.SetParams(JSON_REQ.SearchType.ToString(), TYPE_SEARCH.RECORD.ToString());
                                // Unlike the ZUBAN branch, the row is not reset first. The request
                                // pairs the pre-edit ZUBAN with the new work number.
                                req.SetParams(JSON_REQ.Zuban.ToString(), zubanBef);
                                req.SetParams(JSON_REQ.Sagyo.ToString(), sagyoAft);
                                req.SetParams(JSON_REQ.GroupIdList.ToString(), groupIdList);
                                req.SetParams(JSON_REQ.KomokuIdList.ToString(), komokuIdList);

                                var t1 = req.DoPostAsync();
                                if (t1.Result)
                                {
                                    var resMessageId = req.ResMessageId;

                                    // IDが空白の場合は正常
                                    if (string.IsNullOrWhiteSpace(resMessageId))
                                    {
                                        // DBモデルに変換
                                        CopyRequestMeisaiInfo resDetailData = req.DeserializeObject<CopyRequestMeisaiInfo>(JSON_RES.DocumentInfo.ToString());
                                        // The fetched record replaces the row but inherits its
                                        // sort key, level, parent sort key and parent drawing
                                        // number, so it keeps its place under its parent and uses
                                        // no new buhyoNum key.
                                        resDetailData.SORT_KEY = targetDetail.SORT_KEY;
                                        resDetailData.LEVEL = targetDetail.LEVEL;
                                        resDetailData.P_SORT_KEY = targetDetail.P_SORT_KEY;
                                        resDetailData.P_ZUBAN = targetDetail.P_ZUBAN;

                                        // 並び順付け
                                        setSortKeyDoctype(resDetailData);

                                        meisai[activeSheet.ActiveRowIndex] = resDetailData;
                                    }
                                    // メッセージ継続の場合
                                    else if (DmsMessage.IsCanContinu(resMessageId))
                                    {
                                        // Errors here also color the ZUBAN cell, not the SAGYO
                                        // cell, and return before the trailing-row check. On any
                                        // failure the row keeps its previous data along with the
                                        // edited work number.
                                        activeSheet.Cells[row, colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()]].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                                        return;
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                                    {
                                        activeSheet.Cells[row, colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()]].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                                        return;
                                    }
                                }
                            }
                            // Same trailing blank-row rule as the ZUBAN branch: an empty entry is
                            // appended only when the edited row is the last one in meisai.
                            if (meisai.Count == activeSheet.ActiveRowIndex + 1)
                            {
                                meisai.Add(new CopyRequestMeisaiInfo());
                            }
                            #endregion
                        }
                    }                    
                }
            }
        }
        #endregion
    }
}
