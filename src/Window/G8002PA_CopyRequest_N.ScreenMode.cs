/*
 * Works out the copy-request screen's mode and applies it to the summary labels, the input
 * controls and the detail spread. setGamenMod reads the header's request number and status, the
 * access check, isReadOnlyMode and the user/PC flags to choose gamenMode. Before it grants any
 * editable mode it takes an exclusive lock on the record, and it also sets
 * isBtnCompBookBindingEnabled. setControls and setSpread only read gamenMode and that flag, so
 * they depend on setGamenMod having run first. setSettingsDisp is independent of the mode and
 * turns the settings checkboxes into the text of the Lbl_Info*Value summary labels.
 */
namespace DrawingManagementParking.Window
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using DrawingManagementCommon.FormControl;
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using FarPoint.Win.Spread.Model;
    using DrawingManagementCommon;
    using DrawingManagementCommon.Data;
    using DrawingManagementCommon.Lock;
    using DrawingManagementCommon.Lang;
    using DrawingManagementParking.Common;
    using DrawingManagementParking.Data;
    using NPOI.HSSF.UserModel;

    public partial class G8002PA_CopyRequest_N : DmsBaseForm
    {
        /// <summary>
        /// 各種設定表示制御
        /// </summary>
        private void setSettingsDisp()
        {
            // For the registration and work request types, each of the nine copy-setting summary
            // labels gets the same placeholder text. Only the in/out and return labels below can
            // carry a real value, and only for the work type.
            if (Rad_IraiRegist.Checked || Rad_IraiSagyo.Checked)
            {// 登内または入内作業の場合
             // 表示するラベルに"-"を設定
                this.Lbl_InfoPaperValue.Text = DmsLanguage.GetText(LabelId.DMS2_SINA_042);
                this.Lbl_InfoOriValue.Text = DmsLanguage.GetText(LabelId.DMS2_SINA_042);
                this.Lbl_InfoHodomeValue.Text = DmsLanguage.GetText(LabelId.DMS2_SINA_042);
                this.Lbl_InfoAnaAkeValue.Text = DmsLanguage.GetText(LabelId.DMS2_SINA_042);
                this.Lbl_InfoDaishiValue.Text = DmsLanguage.GetText(LabelId.DMS2_SINA_042);
                this.Lbl_InfoColorValue.Text = DmsLanguage.GetText(LabelId.DMS2_SINA_042);
                this.Lbl_InfoDouitsuValue.Text = DmsLanguage.GetText(LabelId.DMS2_SINA_042);
                this.Lbl_InfoPaperSizeValue.Text = DmsLanguage.GetText(LabelId.DMS2_SINA_042);
                this.Lbl_InfoStampValue.Text = DmsLanguage.GetText(LabelId.DMS2_SINA_042);

                if (Rad_IraiSagyo.Checked)
                { 
                    // The nested ternary gives priority to "not needed" over Nyuko. When neither
                    // box is checked, the third text is used, whether or not Chk_Syukko is
                    // checked. Example: Fuyo and Nyuko both checked gives LANG_0468.
                    this.Lbl_InfoNyusyukoValue.Text = DmsLanguage.GetText(Chk_NyushukkoFuyo.Checked ? LabelId.DMS2_LANG_0468 : Chk_Nyuko.Checked ? LabelId.DMS2_LANG_0988 : LabelId.DMS2_LANG_0989);
                    // The return label is two-way. Chk_HenkyakuFuyo alone decides it, and
                    // Chk_HenkyakuYo is not read here.
                    this.Lbl_InfoHenkyakuValue.Text = DmsLanguage.GetText(Chk_HenkyakuFuyo.Checked ? LabelId.DMS2_LANG_0468 : LabelId.DMS2_LANG_0986);
                }
                else
                {
                    // The registration type shows the placeholder for in/out and return as well,
                    // so all eleven labels are identical in this branch.
                    this.Lbl_InfoNyusyukoValue.Text = DmsLanguage.GetText(LabelId.DMS2_SINA_042);
                    this.Lbl_InfoHenkyakuValue.Text = DmsLanguage.GetText(LabelId.DMS2_SINA_042);
                }
            }
            else
            {// コピー依頼の場合
                // The paper label gets a fixed text here that no checkbox in this method changes.
                this.Lbl_InfoPaperValue.Text = DmsLanguage.GetText(LabelId.DMS2_LANG_0385);
                // The checks run in order: file fold first, then normal fold. If neither is
                // checked, LANG_0468 is used, the same text the "not needed" choices produce in
                // the other labels.
                this.Lbl_InfoOriValue.Text = DmsLanguage.GetText(Chk_OriFile.Checked ? LabelId.DMS2_KEN_0108 : Chk_OriNormal.Checked ? LabelId.DMS2_LANG_0387 : LabelId.DMS2_LANG_0468);
                this.Lbl_InfoHodomeValue.Text = DmsLanguage.GetText(Chk_Hodome.Checked ? LabelId.DMS2_LANG_0341 : LabelId.DMS2_LANG_0468);
                this.Lbl_InfoAnaAkeValue.Text = DmsLanguage.GetText(Chk_AnaAke.Checked ? LabelId.DMS2_LANG_0341 : LabelId.DMS2_LANG_0468);
                // The checks run in order: Fuyo, then Daishi, then Vinyl. When none of the three
                // is checked, the label falls back to KEN_0108, the same ID the fold label uses
                // for its file case.
                this.Lbl_InfoDaishiValue.Text = DmsLanguage.GetText(Chk_DaishiFuyo.Checked ? LabelId.DMS2_LANG_0468 : Chk_Daishi.Checked ? LabelId.DMS2_LANG_0393 : Chk_Vinyl.Checked ? LabelId.DMS2_LANG_0981 : LabelId.DMS2_KEN_0108);
                // Only null or "" counts as empty here. A color of spaces only is not empty, so it
                // is shown as typed instead of the fixed text.
                if (string.IsNullOrEmpty(Txt_DaishiColor.Text))
                {
                    this.Lbl_InfoColorValue.Text = DmsLanguage.GetText(LabelId.DMS2_LANG_0342);
                }
                else
                {
                    this.Lbl_InfoColorValue.Text = Txt_DaishiColor.Text;
                }
                // The same-print label is two-way and driven only by Chk_NoPrintSame.
                this.Lbl_InfoDouitsuValue.Text = DmsLanguage.GetText(Chk_NoPrintSame.Checked ? LabelId.DMS2_LANG_0396 : LabelId.DMS2_LANG_0987);
                this.Lbl_InfoNyusyukoValue.Text = DmsLanguage.GetText(Chk_NyushukkoFuyo.Checked ? LabelId.DMS2_LANG_0468 : Chk_Nyuko.Checked ? LabelId.DMS2_LANG_0988 : LabelId.DMS2_LANG_0989);
                this.Lbl_InfoHenkyakuValue.Text = DmsLanguage.GetText(Chk_HenkyakuFuyo.Checked ? LabelId.DMS2_LANG_0468 : LabelId.DMS2_LANG_0986);

                // スタンプ
                var letters = new System.Collections.Generic.List<string>();
                // Stamp texts are appended in this fixed order, whatever order the boxes were
                // checked in.
                if (Chk_StampDate.Checked)       letters.Add(DmsLanguage.GetText(LabelId.DMS2_LANG_0092));
                if (Chk_StampSonae.Checked)      letters.Add(DmsLanguage.GetText(LabelId.DMS2_LANG_0399));
                if (Chk_StampCorrection.Checked) letters.Add(DmsLanguage.GetText(LabelId.DMS2_LANG_0400));
                if (Chk_StampReference.Checked)  letters.Add(DmsLanguage.GetText(LabelId.DMS2_LANG_0401));
                if (Chk_StampEibun.Checked)      letters.Add(DmsLanguage.GetText(LabelId.DMS2_LANG_0967));
                // The stamp texts are joined with "/". Example: Date and Eibun checked gives
                // "<0092 text>/<0967 text>". With no stamp checked, the placeholder is shown
                // instead of an empty string.
                this.Lbl_InfoStampValue.Text = (letters.Count == 0)
                    ? DmsLanguage.GetText(LabelId.DMS2_SINA_042)
                    : string.Join("/", letters);

                // 印刷ｻｲｽﾞ(A1toA1, A1toA2, A1toA3, A1toA4, A2toA1, A2toA2, A2toA3, A2toA4, A3toA1, A3toA2, A3toA3, A3toA4, A4toA1, A4toA2, A4toA3, A4toA4)
                var sizes = new System.Collections.Generic.List<string>();
                // Each of the sixteen size-conversion checkboxes adds its own text, in source-size
                // then target-size order, so the joined result always follows this list order.
                if (Chk_PrintPaperSizeA1toA1.Checked) sizes.Add(DmsLanguage.GetText(LabelId.DMS2_SEI_0968)); 
                if (Chk_PrintPaperSizeA1toA2.Checked) sizes.Add(DmsLanguage.GetText(LabelId.DMS2_LANG_0406));
                if (Chk_PrintPaperSizeA1toA3.Checked) sizes.Add(DmsLanguage.GetText(LabelId.DMS2_SEI_0969));
                if (Chk_PrintPaperSizeA1toA4.Checked) sizes.Add(DmsLanguage.GetText(LabelId.DMS2_SEI_0970));
                if (Chk_PrintPaperSizeA2toA1.Checked) sizes.Add(DmsLanguage.GetText(LabelId.DMS2_SEI_0971));
                if (Chk_PrintPaperSizeA2toA2.Checked) sizes.Add(DmsLanguage.GetText(LabelId.DMS2_SEI_0972));
                if (Chk_PrintPaperSizeA2toA3.Checked) sizes.Add(DmsLanguage.GetText(LabelId.DMS2_LANG_0405));
                if (Chk_PrintPaperSizeA2toA4.Checked) sizes.Add(DmsLanguage.GetText(LabelId.DMS2_SEI_0973));
                if (Chk_PrintPaperSizeA3toA1.Checked) sizes.Add(DmsLanguage.GetText(LabelId.DMS2_SEI_0974));
                if (Chk_PrintPaperSizeA3toA2.Checked) sizes.Add(DmsLanguage.GetText(LabelId.DMS2_SEI_0975));
                if (Chk_PrintPaperSizeA3toA3.Checked) sizes.Add(DmsLanguage.GetText(LabelId.DMS2_SEI_0976));
                if (Chk_PrintPaperSizeA3toA4.Checked) sizes.Add(DmsLanguage.GetText(LabelId.DMS2_LANG_0404));
                if (Chk_PrintPaperSizeA4toA1.Checked) sizes.Add(DmsLanguage.GetText(LabelId.DMS2_SEI_0977));
                if (Chk_PrintPaperSizeA4toA2.Checked) sizes.Add(DmsLanguage.GetText(LabelId.DMS2_SEI_0978));
                if (Chk_PrintPaperSizeA4toA3.Checked) sizes.Add(DmsLanguage.GetText(LabelId.DMS2_SEI_0979));
                if (Chk_PrintPaperSizeA4toA4.Checked) sizes.Add(DmsLanguage.GetText(LabelId.DMS2_SEI_0980));
                // The size texts are joined the same way as the stamps. Example: A1toA1 and A4toA4
                // checked gives two texts separated by "/". With none checked, the placeholder is
                // shown.
                this.Lbl_InfoPaperSizeValue.Text = (sizes.Count == 0) ? DmsLanguage.GetText(LabelId.DMS2_SINA_042) : string.Join("/", sizes);
            }
        }
        
        /// <summary>
        /// 画面モードをセットする
        /// 印刷依頼書、依頼番号（取扱依頼内容）、依頼状態、編集者IDより
        /// </summary>
        private void setGamenMod()
        {
            // 依頼番号、依頼状態、編集者IDより「ReadOnly」「登録」「入内登録」「出内登録」「更新」のいずれかをセットする

            if (String.IsNullOrWhiteSpace(header.COPY_REQUEST_NO))
            {// 依頼番号が未登録の場合
                // With no request number, NEW is set only for writable access. Otherwise gamenMode
                // keeps whatever value it already held. isBtnCompBookBindingEnabled is also left
                // untouched in this branch.
                if (isAccessWritable())
                {
                    gamenMode = CopyRequestCommonFunc.MODE.NEW;
                }
            }
            else
            {
                // 依頼状態に応じて画面モードを決定する
                string request_status = header.IRAI_STATUS;
                // isMod records whether the user may edit. modeToBe is the mode adopted if the
                // lock succeeds, and it stays READ_ONLY unless a status case changes it.
                bool isMod = false;
                var modeToBe = CopyRequestCommonFunc.MODE.READ_ONLY;
                // The flag is reset on every call that has a request number, so a previous status
                // cannot leave the bind button on. Only status "3" can set it back to true.
                isBtnCompBookBindingEnabled = false;  // 完アポ背表紙ボタン有効化フラグ

                // The status is compared as a string. Any other value, including null, falls to
                // default, which leaves isMod false and modeToBe READ_ONLY, so the screen becomes
                // read-only with no message.
                switch (request_status)
                {
                    // Status "0" allows editing for any writable user who is not in read-only
                    // mode, whether or not isGenzukoUser is set.
                    case "0":// 依頼状態が依頼中の場合
                        if (isAccessWritable())
                        {
                            isMod = !isReadOnlyMode;
                        }
                        // 「更新」モードとする
                        modeToBe = CopyRequestCommonFunc.MODE.UPDATE;
                        break;
                    case "2":// 依頼状態が入内登録済の場合
                        // Status "2" additionally requires isGenzukoUser. A writable user without
                        // it ends up in the read-only branch below.
                        if (isAccessWritable() && isGenzukoUser)
                        {// 書込可 and 現図ﾕｰｻﾞ の場合
                            isMod = !isReadOnlyMode;
                        }
                        // 「出内登録」モードとする
                        modeToBe = CopyRequestCommonFunc.MODE.NYUKO_REGIST;
                        break;
                    case "3":// 依頼状態が出内登録済の場合
                        if (isAccessWritable() && isGenzukoUser && !isReadOnlyMode)
                        {// 書込可 and 現図ﾕｰｻﾞ の場合
                            // For statuses "3" and "4" editing also needs isTalrabexPC; without it
                            // the flow takes the read-only path even for a writable user.
                            isMod = isTalrabexPC;
                        }
                        // The bind button uses the same conditions as the block above minus
                        // isTalrabexPC, so it can be enabled while the screen itself stays
                        // read-only.
                        isBtnCompBookBindingEnabled = isAccessWritable() && isGenzukoUser && !isReadOnlyMode;
                        // Status "3" becomes OUTPUT_REGIST whether or not isMod is set. The mode
                        // only takes effect if the lock below succeeds.
                        modeToBe = CopyRequestCommonFunc.MODE.OUTPUT_REGIST;
                        break;
                    case "4":// 依頼状態が完了済の場合
                        // Status "4" uses the same edit conditions as status "3" but never enables
                        // the bind button. COMPLETED is laid out by setControls like READ_ONLY,
                        // except for the output controls.
                        if (isAccessWritable() && isGenzukoUser && !isReadOnlyMode)
                        {// 書込可 and 現図ﾕｰｻﾞ の場合
                            isMod = isTalrabexPC;
                        }
                        modeToBe = CopyRequestCommonFunc.MODE.COMPLETED;
                        break;
                    default:
                        break;
                }
                // The lock is only attempted when editing is allowed. It targets the COPY_REQUEST
                // record _recordId_CopyRequest. If isHaitaEditable reports failure, the screen
                // falls back to READ_ONLY and E0011 is shown.
                if (isMod)
                {
                    // 入力可なら背反ロックを行う
                    // 背反ロック
                    HaitaLock(HAITA.COPY_REQUEST, new string[] { _recordId_CopyRequest }, true);
                    // ロックが獲得できた場合 isHaitaEditable()は true
                    if (isHaitaEditable())
                    {
                        gamenMode = modeToBe;
                    }
                    else
                    {
                        gamenMode = CopyRequestCommonFunc.MODE.READ_ONLY;// 入力不可は「ReadOnly」
                        DMSMessageBox.ShowMessage("E0011", DmsLanguage.GetText(LabelId.DMS2_LANG_0103));
                    }
                }
                else
                {// あきらめる
                    // Without edit rights, a message is shown only when isReadOnlyMode is set and
                    // the status produced a non-READ_ONLY mode. Example: status "3" with
                    // isReadOnlyMode gives E0073. Status "0" with isReadOnlyMode gives E0014, but
                    // only if coUserId is not blank.
                    switch (modeToBe)
                    {
                        case CopyRequestCommonFunc.MODE.READ_ONLY:
                            break;
                        default:
                            if (isReadOnlyMode)
                            {
                                switch (modeToBe)
                                {
                                    case CopyRequestCommonFunc.MODE.NYUKO_REGIST:
                                    case CopyRequestCommonFunc.MODE.OUTPUT_REGIST:
                                    case CopyRequestCommonFunc.MODE.COMPLETED:
                                        DMSMessageBox.ShowMessage("E0073", DmsLanguage.GetText(LabelId.DMS2_LANG_0103));
                                        break;
                                    case CopyRequestCommonFunc.MODE.UPDATE:
                                        if (!string.IsNullOrWhiteSpace(coUserId))
                                        {
                                            DMSMessageBox.ShowMessage("E0014", DmsLanguage.GetText(LabelId.DMS2_LANG_0103));
                                        }
                                        break;
                                }
                            }
                            break;
                    }
                    // Every path through this branch ends in READ_ONLY. For example, status "3"
                    // for a writable isGenzukoUser user with isTalrabexPC false shows no message
                    // and stays read-only, yet the bind button flag is still true.
                    modeToBe = CopyRequestCommonFunc.MODE.READ_ONLY;// 入力不可は「ReadOnly」
                    gamenMode = modeToBe;
                }
            }
        }

        /// <summary>
        /// 依頼状態、及び、編集状態に応じて、コントロールを設定する(モードから決定される状態に設定する)
        /// </summary>
        private void setControls()
        {
            // COMPLETED shares the read-only layout. The only difference is the output controls
            // that may be shown further down.
            if (gamenMode == CopyRequestCommonFunc.MODE.READ_ONLY
                || gamenMode == CopyRequestCommonFunc.MODE.COMPLETED)
            {
                // 目次以下、すべて非活性化
                Pnl_BasicInfo.Enabled = false;
                Pnl_BtnBase.Enabled = false;
                Pnl_Settings.Enabled = false;
                Pnl_BusuInfo.Enabled = false;

                // スプレッドは活性化
                Spr_Detail.Enabled = true;

                // 印刷依頼書ボタンのみ、使用可能
                if (this.header.IRAI_STATUS != "0")
                {
                    // The print button is made visible only when the status is not "0". Nothing
                    // here hides it, so for status "0" it keeps its earlier visibility.
                    this.Btn_Print.Visible = true;
                }

                // 行追加、行削除は非活性化
                this.Btn_AddRow.Enabled = false;
                this.Btn_DelLastRow.Enabled = false;

                // 備考以下の更新系のボタン（下部の"取消と戻る"(endWindow以下)）以外はすべて非活性化
                foreach (Control ctl in Pnl_BtnRegist.Controls)
                {
                    // Btn_Ryuyou is skipped by the blanket disable. It keeps its current state for
                    // writable access and is disabled otherwise, while every other direct child of
                    // Pnl_BtnRegist is disabled.
                    if (ctl == Btn_Ryuyou)
                    {
                        if (!isAccessWritable())
                        {
                            ctl.Enabled = false;
                        }
                        continue;
                    }
                    ctl.Enabled = false;
                }

                // Only COMPLETED, for isGenzukoUser on an isTalrabexPC machine, brings back the
                // two output buttons and the print, completed and remaining count fields.
                if (gamenMode == CopyRequestCommonFunc.MODE.COMPLETED && isGenzukoUser && isTalrabexPC)
                {
                    this.Btn_Output1.Enabled = this.Btn_Output1.Visible = true;
                    this.Btn_Output2.Enabled = this.Btn_Output2.Visible = true;

                    this.Txt_PrintBusu.Enabled = this.Txt_PrintBusu.Visible = true;
                    this.Lbl_PrintBusu.Visible = true;

                    this.Lbl_CompletePrintBusu.Visible = true;
                    this.Txt_CompletePrintBusu.Visible = true;

                    this.Lbl_RemainBusu.Visible = true;
                    this.Txt_RemainBusu.Visible = true;
                }
            }
            else if (gamenMode == CopyRequestCommonFunc.MODE.NEW
                || gamenMode == CopyRequestCommonFunc.MODE.UPDATE)
            {
                // The NEW mode shows the Nyuko registration button for isGenzukoUser users. UPDATE
                // does not touch the button, so it keeps its existing state.
                if (gamenMode == CopyRequestCommonFunc.MODE.NEW && isGenzukoUser)
                {
                    this.Btn_NyukoRegist.Visible = true;
                    this.Btn_NyukoRegist.Enabled = true;
                }

                // Each direct child of Pnl_Settings is first enabled, then disabled unless the
                // selected request type allows it. The copy type keeps all of them enabled, and
                // controls nested inside child panels follow their panel.
                foreach (Control setControl in this.Pnl_Settings.Controls)
                {
                    // 一旦有効
                    setControl.Enabled = true;

                    // 登内の場合は、納品希望日、納期時間、備考の編集のみ可能
                    if (Rad_IraiRegist.Checked)
                    {
                        if (!(setControl == Lbl_DeliveryDate
                          || setControl == Txt_DeliveryTime
                          || setControl == Lbl_Bikou
                          || setControl == Txt_Bikou))
                        {
                            setControl.Enabled = false;
                        }
                    }
                    // 入内作業の場合は、納品希望日、納期時間、入内出内、返却、備考の編集のみ可能
                    if (Rad_IraiSagyo.Checked)
                    {
                        if (!(setControl == Lbl_Nyushukko
                         || setControl == Pnl_Nyushukko
                         || setControl == Chk_NyushukkoFuyo
                         || setControl == Chk_Nyuko
                         || setControl == Chk_Syukko
                         || setControl == Pnl_Henkyaku
                         || setControl == Lbl_Henkyaku
                         || setControl == Chk_HenkyakuYo
                         || setControl == Lbl_HenkyakuMessage
                         || setControl == Lbl_DeliveryDate
                         || setControl == Txt_DeliveryTime
                         || setControl == Lbl_Bikou
                         || setControl == Txt_Bikou))
                        {
                            setControl.Enabled = false;
                        }
                    }
                }

                if (Rad_IraiCopy.Checked)
                {
                    // For copy requests, the color text box is editable only while Chk_DaishiFile
                    // is checked.
                    this.Txt_DaishiColor.Enabled = this.Chk_DaishiFile.Checked;
                }

                // 部数情報は、コピー依頼の場合のみ、有効
                Pnl_BusuInfo.Enabled = Rad_IraiCopy.Checked;

                // 入内作業の場合でかつ、「入内」なら明細情報を非活性にする
                if (Rad_IraiSagyo.Checked && header.NYUSHUKKO == "0")
                {
                    Spr_Detail.Enabled = false;
                }
                else
                {
                    Spr_Detail.Enabled = true;
                }

                // 「行追加」「行削除」ボタンに関しては、編集モード時は「コピー依頼」か「登内」に選択されていない場合は非活性にする
                Btn_AddRow.Enabled = Rad_IraiCopy.Checked || Rad_IraiRegist.Checked;
                Btn_DelLastRow.Enabled = Rad_IraiCopy.Checked || Rad_IraiRegist.Checked;

                // 発行日、発行者、料金備考を編集不可
                this.Txt_HakkoDate.Enabled = false;
                // These fields stay disabled in the editable modes because the loop above may have
                // enabled them as children of Pnl_Settings.
                this.Txt_HakkoUserName.Enabled = false;
                this.Txt_FeeEtc.Enabled = false;
            }
            else if (gamenMode == CopyRequestCommonFunc.MODE.NYUKO_REGIST ||
                    gamenMode == CopyRequestCommonFunc.MODE.OUTPUT_REGIST)
            {
                // 入内/出内登録モードは、目次は何も編集できないようにしておく
                foreach (Control topCtrl in Pnl_BasicInfo.Controls)
                {
                    // Each child of Pnl_BasicInfo is disabled individually while the panel itself
                    // stays enabled.
                    topCtrl.Enabled = false;
                }
                // For copy requests, these controls are not disabled. They are also not set to
                // enabled, so they keep whatever state they already had.
                Control[] inputTarget = { Lbl_Ori, Lbl_Shiage, Lbl_Daishi, Lbl_Stamp, Lbl_FeeEtc, Pnl_Ori, Pnl_Shiage, Pnl_Daishi, Pnl_Stamp, Txt_FeeEtc };
                foreach (Control setControl in Pnl_Settings.Controls)
                {
                    if (Rad_IraiCopy.Checked)
                    {
                        if (!inputTarget.Contains(setControl))
                        {
                            // 何も編集できないようにしておく
                            setControl.Enabled = false;
                        }
                        else
                        {
                            // Within the allowed set, only the backing-paper panel gets extra
                            // handling: its color text follows Chk_DaishiFile, as in the editable
                            // modes.
                            if (setControl == Pnl_Daishi)
                            {
                                this.Txt_DaishiColor.Enabled = this.Chk_DaishiFile.Checked;
                            }
                        }
                    }
                    else// コピー依頼以外
                    {
                        // For the other request types, only the fee label and the fee text are
                        // left untouched.
                        if (!(setControl == Txt_FeeEtc || setControl == Lbl_FeeEtc))
                        {
                            // 何も編集できないようにしておく
                            setControl.Enabled = false;
                        }
                    }
                }

                // Both registration modes show the print button, whatever the status string is.
                Btn_Print.Visible = true;

                // 登録、保留は活性化しない
                Btn_Regist.Enabled = false;
                Btn_Ryuyou.Enabled = false;

                // NYUKO_REGIST locks the counts, rows and spread, hides the output buttons, and
                // leaves only the confirmation, registration and check actions.
                if (gamenMode == CopyRequestCommonFunc.MODE.NYUKO_REGIST)
                {
                    Pnl_BusuInfo.Enabled = false;

                    Btn_NyukoConfirm.Visible = true;
                    Btn_NyukoRegist.Visible = true;

                    Btn_Output1.Enabled = Btn_Output1.Visible = false;
                    Btn_Output2.Enabled = Btn_Output2.Visible = false;

                    Btn_Check.Enabled = true;

                    // 「行追加」「行削除」ボタンは活性化しない
                    Btn_AddRow.Enabled = false;
                    Btn_DelLastRow.Enabled = false;
                    Spr_Detail.Enabled = false;     // スプレッドも非活性化
                }
                else if (gamenMode == CopyRequestCommonFunc.MODE.OUTPUT_REGIST)
                {
                    // OUTPUT_REGIST makes the count inputs read-only and shows the print,
                    // completed and remaining counts for entering the output.
                    Btn_DelSameSonae.Enabled = false;
                    Lbl_PrintBusu.Enabled = Lbl_PrintBusu.Visible = true;
                    Txt_PrintBusu.Enabled = Txt_PrintBusu.Visible = true;
                    Txt_BusuAll.ReadOnly = true;
                    Txt_BusuShijisho.ReadOnly = true;
                    Txt_BusuBuhinhyoAndShijisho.ReadOnly = true;
                    Lbl_GenzukoKomoku.Enabled = Lbl_GenzukoKomoku.Visible = true;
                    Lbl_CompletePrintBusu.Enabled = Lbl_CompletePrintBusu.Visible = true;
                    // The chained assignment runs right to left: ReadOnly is set true, then
                    // Visible, then Enabled, so all three end up true.
                    Txt_CompletePrintBusu.Enabled = Txt_CompletePrintBusu.Visible = Txt_CompletePrintBusu.ReadOnly = true;

                    Lbl_RemainBusu.Enabled = Lbl_RemainBusu.Visible = true;
                    Txt_RemainBusu.Enabled = Txt_RemainBusu.Visible = Txt_RemainBusu.ReadOnly = true;

                    Btn_Check.Enabled = false;

                    // 「行追加」「行削除」ボタンは活性化しない
                    Btn_AddRow.Enabled = false;
                    Btn_DelLastRow.Enabled = false;

                    // The output buttons are turned on only for isGenzukoUser on an isTalrabexPC
                    // machine. Otherwise they keep their previous state.
                    if (isGenzukoUser && isTalrabexPC)
                    {
                        Btn_Output1.Enabled = Btn_Output1.Visible = true;
                        Btn_Output2.Enabled = Btn_Output2.Visible = true;
                    }
                }
            }

            // This block runs after the mode branches, so it can enable the bind button even on a
            // screen that was just made read-only. Status "3" without isTalrabexPC is such a case.
            if (isBtnCompBookBindingEnabled)
            {// 完アポ背表紙ボタン制御

                // If Pnl_BtnRegist itself is disabled, it is re-enabled so the bind button can be
                // used, and the two Nyuko buttons are explicitly disabled because they would
                // otherwise keep their earlier state.
                if (!Pnl_BtnRegist.Enabled)
                {
                    Pnl_BtnRegist.Enabled = true;
                    Btn_NyukoConfirm.Enabled = false;
                    Btn_NyukoRegist.Enabled = false;
                }

                this.Btn_CompBookBinding.Enabled = this.Btn_CompBookBinding.Visible = true;
            }
        }
        
        /// <summary>
        /// スプレッドの制御を行う
        /// </summary>
        private void setSpread()
        {
            SheetView currentSheet = Spr_Detail.ActiveSheet;
            // The five modes that can be reached by a real request get Normal. Only READ_ONLY, or
            // any other value, gets ExtendedSelect.
            currentSheet.OperationMode = (gamenMode == CopyRequestCommonFunc.MODE.NEW
                                        || gamenMode == CopyRequestCommonFunc.MODE.UPDATE
                                        || gamenMode == CopyRequestCommonFunc.MODE.NYUKO_REGIST
                                        || gamenMode == CopyRequestCommonFunc.MODE.OUTPUT_REGIST
                                        || gamenMode == CopyRequestCommonFunc.MODE.COMPLETED
                                        ) ? OperationMode.Normal : OperationMode.ExtendedSelect;

            #region スプレッド関連

            #region A1表示文言対応のための処理

            // When SUETSUKE is "1", every detail row's PAPER_SIZE is overwritten with "-" in
            // meisai itself before binding. The change therefore also lives in the list the sheet
            // is bound to.
            if ("1" == header.SUETSUKE)
            {
                // 貼付であるなら
                if (meisai.Count > 0)
                {
                    // 行数分ループ
                    for (int i = 0; i < meisai.Count; i++)
                    {
                        // The row is taken by index. This only alters the data as expected when
                        // the list holds reference-type rows, since the assignment goes through
                        // info.
                        CopyRequestMeisaiInfo info = meisai[i];

                        // 明細行の用紙サイズ
                        // 常にハイフンに
                        info.PAPER_SIZE = "-";
                    }
                }
            }

            #endregion

            // データソースの設定を行う
            currentSheet.DataSource = this.meisai;

            // Unionemdの変更はだめ
            DefaultSheetDataModel dataModel = (DefaultSheetDataModel)currentSheet.Models.Data;
            // The cast throws InvalidCastException if the sheet's data model is not a
            // DefaultSheetDataModel. The Changed handler datamodel_Changed is attached after
            // DataSource has been set.
            dataModel.UnionedChangeCellRange = false;

            // データの変更時に呼ばれるイベントに登録
            dataModel.Changed += new SheetDataModelEventHandler(datamodel_Changed);
            #endregion
        }

    }
}
