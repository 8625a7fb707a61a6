/*
 * Handles events of the copy-request entry form by keeping the shared `header` object in step with
 * its checkboxes and count text boxes, and by driving the right-click menu of the detail sheet.
 * Checkbox changes go through changeSettingStatus, which writes flag codes or counts into
 * `header`. Some options also end in resetBuhinCheckInfo. For numeric boxes the order of calls
 * matters: onFocusEnter stores the current header value in the shared `inputBefore` field, and
 * onFocusLeave later validates the text and writes `header` only when the value differs from that
 * stored one. The sheet's menu handlers all read the sheet's ActiveRowIndex, which
 * Spd_Detail_CellClick sets before showing the menu. They use it to index the `meisai` list, to
 * insert or remove rows, or to start an expansion through getTenkaiInfo.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using DrawingManagementCommon;
using DrawingManagementCommon.Validation;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.FormControl;
using System.Data.SqlClient;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 複写依頼入力のフォーム
    /// </summary>
    public partial class GP0003_CopyRequest : DmsBaseForm
    {
        /// <summary>
        /// チェックボックスをチェックした際の処理。
        /// </summary>
        /// <param name="control">チェックボックスのインスタンス</param>
        private void changeSettingStatus(DmsCheckbox control)
        {
            // Options that affect the parts-check information set this flag. resetBuhinCheckInfo
            // then runs once at the very end, after every header field for this change has been
            // written.
            bool reset = false;
            // 追加1～3は一つのチェックボックスで管理しているため共通処理に行く
            if (control == Chk_AddElec || control == Chk_AddMachine)
            {
                // Both additional-count checkboxes share one set of text boxes (Txt_Add +
                // two-letter suffix). Each box's value goes to the DENKI field when Chk_AddElec is
                // checked and to the KIKAI field when Chk_AddMachine is checked; a field whose box
                // is unchecked gets 0. Example: Txt_AddDS "3" with only Chk_AddElec checked gives
                // HAIFU_SEKKEI_DENKI 3 and HAIFU_SEKKEI_KIKAI 0; with both checked, both become 3.
                reset = true;
                
                // Blank or whitespace text counts as 0. int.Parse throws on any other non-numeric
                // text, and nothing in this method catches that exception.
                int elecVal = string.IsNullOrWhiteSpace(Txt_AddDS.Text) ? 0 : int.Parse(Txt_AddDS.Text);   // 設計_追加1：電機
                int elecKom = string.IsNullOrWhiteSpace(Txt_AddEN.Text) ? 0 : int.Parse(Txt_AddEN.Text);   // 工務_追加1：電機
                int elecMat = string.IsNullOrWhiteSpace(Txt_AddMT.Text) ? 0 : int.Parse(Txt_AddMT.Text);   // 資材_追加1：電機
                int elecMfg = string.IsNullOrWhiteSpace(Txt_AddPD.Text) ? 0 : int.Parse(Txt_AddPD.Text);   // 製作_追加1：電機
                int elecQa = string.IsNullOrWhiteSpace(Txt_AddQA.Text) ? 0 : int.Parse(Txt_AddQA.Text);   // 品保_追加1：電機
                int elecSv = string.IsNullOrWhiteSpace(Txt_AddSV.Text) ? 0 : int.Parse(Txt_AddSV.Text);   // SV_追加1：電機
                int elecSap = string.IsNullOrWhiteSpace(Txt_AddPT.Text) ? 0 : int.Parse(Txt_AddPT.Text);   // SAP担当_追加1：電機

                // 条件に合致しない場合は、初期値を代入する。
                header.HAIFU_SEKKEI_DENKI = Chk_AddElec.Checked ? elecVal : 0;  // 設計_追加1：電機
                header.HAIFU_SEKKEI_KIKAI = Chk_AddMachine.Checked ? elecVal : 0;  // 設計_追加1：機械

                header.HAIFU_KOMU_DENKI = Chk_AddElec.Checked ? elecKom : 0;  // 工務_追加1：電機
                header.HAIFU_KOMU_KIKAI = Chk_AddMachine.Checked ? elecKom : 0;  // 工務_追加1：機械

                header.HAIFU_SHIZAI_DENKI = Chk_AddElec.Checked ? elecMat : 0;  // 資材_追加1：電機
                header.HAIFU_SHIZAI_KIKAI = Chk_AddMachine.Checked ? elecMat : 0;  // 資材_追加1：機械

                header.HAIFU_SEISAKU_DENKI = Chk_AddElec.Checked ? elecMfg : 0;  // 製作_追加1：電機
                header.HAIFU_SEISAKU_KIKAI = Chk_AddMachine.Checked ? elecMfg : 0;  // 製作_追加1：機械

                header.HAIFU_HIN_DENKI = Chk_AddElec.Checked ? elecQa : 0;  // 品保_追加1：電機
                header.HAIFU_HIN_KIKAI = Chk_AddMachine.Checked ? elecQa : 0;  // 品保_追加1：機械

                header.HAIFU_SERVICE_DENKI = Chk_AddElec.Checked ? elecSv : 0;  // SV_追加1：電機
                header.HAIFU_SERVICE_KIKAI = Chk_AddMachine.Checked ? elecSv : 0;  // SV_追加1：機械

                header.HAIFU_SAP_DENKI = Chk_AddElec.Checked ? elecSap : 0;  // SAP担当_追加1：電機
                header.HAIFU_SAP_KIKAI = Chk_AddMachine.Checked ? elecSap : 0;  // SAP担当_追加1：機械
            }
            else
            {
                // Every other checkbox is matched by its Name string, so the case labels must
                // equal the designer names. A name with no case changes no header field but still
                // reaches setSettings(false).
                switch (control.Name)
                {
                    case "Chk_OriNormal":
                        // Chk_OriNormal and Chk_OriFile both write ORI_KBN, so the field reflects
                        // whichever box was toggled last. Example: checking OriNormal gives "4",
                        // then checking OriFile gives "2", and unchecking OriFile gives "1" even
                        // while OriNormal stays checked.
                        header.ORI_KBN = Chk_OriNormal.Checked ? "4" : "1";
                        break;

                    case "Chk_OriFile":
                        header.ORI_KBN = Chk_OriFile.Checked ? "2" : "1";
                        break;

                    case "Chk_Hodome":
                        // The finishing, stamp and backing-paper flags below all use the same
                        // mapping: checked gives "1" and unchecked gives "0".
                        header.SHIAGE_HODOME = Chk_Hodome.Checked ? "1" : "0";
                        break;

                    case "Chk_AnaAke":
                        header.SHIAGE_ANAAKE = Chk_AnaAke.Checked ? "1" : "0";
                        break;

                    case "Chk_Cross":
                        header.CROSS = Chk_Cross.Checked ? "1" : "0";
                        // Checking Cross forces all five stamp flags to "0" and disables their
                        // checkboxes. Unchecking only re-enables the checkboxes and leaves the
                        // flags at "0", so each stamp has to be checked again before its flag
                        // becomes "1".
                        if (Chk_Cross.Checked)
                        {
                            header.IN_HIDUKE = "0";
                            header.IN_SONAE = "0";
                            header.IN_TEIKOU = "0";
                            header.IN_SANKOU = "0";
                            header.IN_SHONIN = "0";
                            Chk_StampDate.Enabled = false;
                            Chk_StampSonae.Enabled = false;
                            Chk_StampCorrection.Enabled = false;
                            Chk_StampReference.Enabled = false;
                            Chk_StampApproval.Enabled = false;
                        }
                        else
                        {
                            Chk_StampDate.Enabled = true;
                            Chk_StampSonae.Enabled = true;
                            Chk_StampCorrection.Enabled = true;
                            Chk_StampReference.Enabled = true;
                            Chk_StampApproval.Enabled = true;
                        }
                        break;

                    case "Chk_Daishi":
                        header.DAISHI = Chk_Daishi.Checked ? "1" : "0";
                        break;

                    case "Chk_StampDate":
                        header.IN_HIDUKE = Chk_StampDate.Checked ? "1" : "0";
                        break;

                    case "Chk_StampSonae":
                        header.IN_SONAE = Chk_StampSonae.Checked ? "1" : "0";
                        break;

                    case "Chk_StampCorrection":
                        header.IN_TEIKOU = Chk_StampCorrection.Checked ? "1" : "0";
                        break;

                    case "Chk_StampReference":
                        header.IN_SANKOU = Chk_StampReference.Checked ? "1" : "0";
                        break;

                    case "Chk_StampApproval":
                        header.IN_SHONIN = Chk_StampApproval.Checked ? "1" : "0";
                        break;

                    case "Chk_NoPrintSame":
                        // Chk_NoPrintSame and Chk_NoPrintSameM share SAME_ZUMEN_OUTPUT. Checking
                        // the first gives "0", checking the second gives "1", and unchecking
                        // either one gives "2".
                        reset = true;
                        header.SAME_ZUMEN_OUTPUT = Chk_NoPrintSame.Checked ? "0" : "2";
                        break;

                    case "Chk_NoPrintSameM":
                        reset = true;
                        header.SAME_ZUMEN_OUTPUT = Chk_NoPrintSameM.Checked ? "1" : "2";
                        break;

                    case "Chk_NoPrintSonae":
                        reset = true;
                        // The mapping is inverted here: checked gives "0" and unchecked gives "1".
                        header.SONAE_ZUMEN_OUTPUT = Chk_NoPrintSonae.Checked ? "0" : "1";
                        break;

                    case "Chk_AllToA4":
                        reset = true;
                        // The size-reduction cases keep the SIZE_ flags consistent with each
                        // other. Reducing everything to A4 clears the A3→A4, A2→A3 and A1→A2
                        // flags. Unchecking it clears only SIZE_A4ALL and leaves the others at
                        // "0".
                        if (Chk_AllToA4.Checked)
                        {
                            header.SIZE_A4ALL = "1";
                            header.SIZE_A3TOA4 = "0";
                            header.SIZE_A2TOA3 = "0";
                            header.SIZE_A1TOA2 = "0";
                        }
                        else
                        {
                            header.SIZE_A4ALL = "0";
                        }
                        break;

                    case "Chk_A3ToA4":
                        reset = true;
                        // A3→A4 clears only the all-A4 flag, so it can stay set together with the
                        // A2→A3 and A1→A2 flags.
                        if (Chk_A3ToA4.Checked)
                        {
                            header.SIZE_A4ALL = "0";
                            header.SIZE_A3TOA4 = "1";
                        }
                        else
                        {
                            header.SIZE_A3TOA4 = "0";
                        }
                        break;

                    case "Chk_A2ToA3":
                        reset = true;
                        // Setting A2→A3 by itself clears SIZE_A1TOA3, the flag owned by the
                        // combined upper option in the Chk_UpperA2ToA3 case.
                        if (Chk_A2ToA3.Checked)
                        {
                            header.SIZE_A4ALL = "0";
                            header.SIZE_A2TOA3 = "1";
                            header.SIZE_A1TOA3 = "0";
                        }
                        else
                        {
                            header.SIZE_A2TOA3 = "0";
                        }
                        break;

                    case "Chk_A1ToA2":
                        reset = true;
                        // A1→A2 clears the all-A4 and A1→A3 flags. If the combined upper option is
                        // still checked, SIZE_A2TOA3 is cleared as well, because that option had
                        // set it to "1".
                        if (Chk_A1ToA2.Checked)
                        {
                            header.SIZE_A4ALL = "0";
                            header.SIZE_A1TOA2 = "1";
                            header.SIZE_A1TOA3 = "0";
                            if (Chk_UpperA2ToA3.Checked)
                            {
                                header.SIZE_A2TOA3 = "0";
                            }
                        }
                        else
                        {
                            header.SIZE_A1TOA2 = "0";
                        }
                        break;

                    case "Chk_UpperA2ToA3":
                        reset = true;
                        // The combined upper option sets both SIZE_A1TOA3 and SIZE_A2TOA3 to "1"
                        // and clears A1→A2 and all-A4. Unchecking it clears both of its flags,
                        // whichever checkbox had set SIZE_A2TOA3.
                        if (Chk_UpperA2ToA3.Checked)
                        {
                            header.SIZE_A4ALL = "0";
                            header.SIZE_A1TOA2 = "0";
                            header.SIZE_A1TOA3 = "1";
                            header.SIZE_A2TOA3 = "1";
                        }
                        else
                        {
                            header.SIZE_A1TOA3 = "0";
                            header.SIZE_A2TOA3 = "0";
                        }
                        break;
                }

                // Runs after the header has been updated, so setSettings sees the new values. The
                // additional-count branch above does not call it.
                setSettings(false);
            }

            if (reset)
            {
                // Runs only after all header writes for this checkbox are complete.
                resetBuhinCheckInfo();
            }
        }

        // フォーカスが入った時の処理
        private void onFocusEnter(object sender, EventArgs e)
        {
            try
            {
                // The sender must be a DmsTextBox. If the event is wired to any other control, the
                // cast throws, and the catch below reports the exception through ShowException.
                DmsTextBox txt = (DmsTextBox)sender;
                getOriginValue(txt);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// フォーカスが入った時、値を判定して変更記録用の変数に保存する。
        /// </summary>
        /// <param name="num">コントロールのインスタンス</param>
        private void getOriginValue(DmsTextBox num)
        {
            // Reset first, so a text box with no matching case leaves `inputBefore` at 0.
            // Txt_FeeEtc is matched by reference, not by name.
            inputBefore = 0;
            if (num == Txt_FeeEtc)
            {
                inputBefore = header.FEE_ETC;
            }
            else
            {
                // Maps each count box to the header field that checkNumber writes for it. Names
                // are "Txt_" + type (All, Origin, Inst, Assem, BoM, Add) + a two-letter suffix,
                // and this table must stay in step with the switch in checkNumber.
                switch (num.Name)
                {
                    case "Txt_AllDS":
                        inputBefore = header.HAIFU_SEKKEI_ALL;
                        break;
                    case "Txt_OriginDS":
                        inputBefore = header.HAIFU_SEKKEI_GENSUN;
                        break;
                    case "Txt_InstDS":
                        inputBefore = header.HAIFU_SEKKEI_SHIJISHO;
                        break;
                    case "Txt_AssemDS":
                        inputBefore = header.HAIFU_SEKKEI_KUMIZU;
                        break;
                    case "Txt_BoMDS":
                        inputBefore = header.HAIFU_SEKKEI_BUHYO;
                        break;
                    case "Txt_AddDS":
                        // For additional boxes the KIKAI value wins when both checkboxes are
                        // checked, because the second assignment overwrites the first. When
                        // neither is checked, `inputBefore` stays 0. checkNumber writes the same
                        // value to every checked field, so both candidates are normally equal.
                        inputBefore = Chk_AddElec.Checked ? header.HAIFU_SEKKEI_DENKI : inputBefore;
                        inputBefore = Chk_AddMachine.Checked ? header.HAIFU_SEKKEI_KIKAI : inputBefore;
                        break;
                    case "Txt_AllEN":
                        inputBefore = header.HAIFU_KOMU_ALL;
                        break;
                    case "Txt_OriginEN":
                        inputBefore = header.HAIFU_KOMU_GENSUN;
                        break;
                    case "Txt_InstEN":
                        inputBefore = header.HAIFU_KOMU_SHIJISHO;
                        break;
                    case "Txt_AssemEN":
                        inputBefore = header.HAIFU_KOMU_KUMIZU;
                        break;
                    case "Txt_BoMEN":
                        inputBefore = header.HAIFU_KOMU_BUHYO;
                        break;
                    case "Txt_AddEN":
                        // Same DENKI/KIKAI rule as the Txt_AddDS case, applied to this column's
                        // header fields.
                        inputBefore = Chk_AddElec.Checked ? header.HAIFU_KOMU_DENKI : inputBefore;
                        inputBefore = Chk_AddMachine.Checked ? header.HAIFU_KOMU_KIKAI : inputBefore;
                        break;
                    case "Txt_AllMT":
                        inputBefore = header.HAIFU_SHIZAI_ALL;
                        break;
                    case "Txt_OriginMT":
                        inputBefore = header.HAIFU_SHIZAI_GENSUN;
                        break;
                    case "Txt_InstMT":
                        inputBefore = header.HAIFU_SHIZAI_SHIJISHO;
                        break;
                    case "Txt_AssemMT":
                        inputBefore = header.HAIFU_SHIZAI_KUMIZU;
                        break;
                    case "Txt_BoMMT":
                        inputBefore = header.HAIFU_SHIZAI_BUHYO;
                        break;
                    case "Txt_AddMT":
                        inputBefore = Chk_AddElec.Checked ? header.HAIFU_SHIZAI_DENKI : inputBefore;
                        inputBefore = Chk_AddMachine.Checked ? header.HAIFU_SHIZAI_KIKAI : inputBefore;
                        break;
                    case "Txt_AllPD":
                        inputBefore = header.HAIFU_SEISAKU_ALL;
                        break;
                    case "Txt_OriginPD":
                        inputBefore = header.HAIFU_SEISAKU_GENSUN;
                        break;
                    case "Txt_InstPD":
                        inputBefore = header.HAIFU_SEISAKU_SHIJISHO;
                        break;
                    case "Txt_AssemPD":
                        inputBefore = header.HAIFU_SEISAKU_KUMIZU;
                        break;
                    case "Txt_BoMPD":
                        inputBefore = header.HAIFU_SEISAKU_BUHYO;
                        break;
                    case "Txt_AddPD":
                        inputBefore = Chk_AddElec.Checked ? header.HAIFU_SEISAKU_DENKI : inputBefore;
                        inputBefore = Chk_AddMachine.Checked ? header.HAIFU_SEISAKU_KIKAI : inputBefore;
                        break;
                    case "Txt_AllQA":
                        inputBefore = header.HAIFU_HIN_ALL;
                        break;
                    case "Txt_OriginQA":
                        inputBefore = header.HAIFU_HIN_GENSUN;
                        break;
                    case "Txt_InstQA":
                        inputBefore = header.HAIFU_HIN_SHIJISHO;
                        break;
                    case "Txt_AssemQA":
                        inputBefore = header.HAIFU_HIN_KUMIZU;
                        break;
                    case "Txt_BoMQA":
                        inputBefore = header.HAIFU_HIN_BUHYO;
                        break;
                    case "Txt_AddQA":
                        inputBefore = Chk_AddElec.Checked ? header.HAIFU_HIN_DENKI : inputBefore;
                        inputBefore = Chk_AddMachine.Checked ? header.HAIFU_HIN_KIKAI : inputBefore;
                        break;
                    case "Txt_AllSV":
                        inputBefore = header.HAIFU_SERVICE_ALL;
                        break;
                    case "Txt_OriginSV":
                        inputBefore = header.HAIFU_SERVICE_GENSUN;
                        break;
                    case "Txt_InstSV":
                        inputBefore = header.HAIFU_SERVICE_SHIJISHO;
                        break;
                    case "Txt_AssemSV":
                        inputBefore = header.HAIFU_SERVICE_KUMIZU;
                        break;
                    case "Txt_BoMSV":
                        inputBefore = header.HAIFU_SERVICE_BUHYO;
                        break;
                    case "Txt_AddSV":
                        inputBefore = Chk_AddElec.Checked ? header.HAIFU_SERVICE_DENKI : inputBefore;
                        inputBefore = Chk_AddMachine.Checked ? header.HAIFU_SERVICE_KIKAI : inputBefore;
                        break;
                    case "Txt_AllPT":
                        inputBefore = header.HAIFU_SAP_ALL;
                        break;
                    case "Txt_OriginPT":
                        inputBefore = header.HAIFU_SAP_GENSUN;
                        break;
                    case "Txt_InstPT":
                        inputBefore = header.HAIFU_SAP_SHIJISHO;
                        break;
                    case "Txt_AssemPT":
                        inputBefore = header.HAIFU_SAP_KUMIZU;
                        break;
                    case "Txt_BoMPT":
                        inputBefore = header.HAIFU_SAP_BUHYO;
                        break;
                    case "Txt_AddPT":
                        inputBefore = Chk_AddElec.Checked ? header.HAIFU_SAP_DENKI : inputBefore;
                        inputBefore = Chk_AddMachine.Checked ? header.HAIFU_SAP_KIKAI : inputBefore;
                        break;
                }
            }
        }

        // テキストボックスからフォーカスが抜けた時の処理
        private void onFocusLeaveText(object sender, EventArgs e)
        {
            try
            {
                // Status text is reset before the sender is read, so it is cleared even when the
                // cast fails.
                resetStatusTxt();
                DmsTextBox txt = (DmsTextBox)sender;
                // Whitespace-only input is stored as an empty string. Txt_Bikou is the only name
                // with a case, so any other text box wired here changes nothing in `header`.
                string text = string.IsNullOrWhiteSpace(txt.Text) ? string.Empty : txt.Text;
                switch (txt.Name)
                {
                    case "Txt_Bikou":
                        header.BIKOU = text;
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// フォーカスが抜けた時の処理。
        /// </summary>
        private void onFocusLeave(object sender, EventArgs e)
        {
            try
            {
                // Clears the status text before validation, so a message from an earlier field
                // does not linger.
                resetStatusTxt();
                DmsTextBox num = (DmsTextBox)sender;
                // Parsing, validation and the write to `header` all happen in checkNumber. Any
                // exception it throws is shown by the catch below.
                checkNumber(num);

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 数値チェック処理。範囲を検証し、変更があればヘッダーに反映する。
        /// </summary>
        /// <param name="num">テキストのインスタンス</param>
        private void checkNumber(DmsTextBox num)
        {
            // The error color is cleared before validation, so a box that now passes no longer
            // looks faulty.
            num.ResetErrorColor();
            string name = num.Name;
            string haifuType = "";
            // Count boxes accept 0 to 999. Txt_FeeEtc switches the limit to 99999 below.
            int maxNum = 999;
            string label = "";

            if (num != Txt_FeeEtc)
            {
                // The box name is split into its suffix and type. Example: "Txt_AssemDS" has
                // length 11, so dep = Substring(9, 2) = "DS" and haifuType = Substring(4, 5) =
                // "Assem". Every count box wired here must follow this pattern, and both parts
                // must be keys in LABEL_DEP and LABEL_HAIFU_TYPE, which supply the label used in
                // validation messages.
                string dep = name.Substring(name.Length - 2, 2);
                haifuType = name.Substring(4, name.Length - 6);
                label = DmsLanguage.GetText(LABEL_DEP[dep]) + " - " + DmsLanguage.GetText(LABEL_HAIFU_TYPE[haifuType]);
            }
            else
            {
                // The fee box uses its own visible label text and keeps haifuType empty, so
                // setHaifuDispTotal is skipped for it.
                label = Lbl_FeeEtc.Text;
                maxNum = 99999;
            }

            // 数値チェック
            Validator.ValidateIntegerRange(label, num, 0, maxNum, true);

            // Runs only for count boxes, with the type part of the name, for example "Assem". It
            // runs after the range check and before the value is compared with `inputBefore`.
            if (!string.IsNullOrWhiteSpace(haifuType))
            {
                setHaifuDispTotal(haifuType);
            }

            // Blank text counts as 0. The value is compared with `inputBefore`, captured by
            // getOriginValue when focus entered. Example: header holds 3 and the box is left at
            // "3", so nothing is written and resetBuhinCheckInfo is not called; changing it to "5"
            // writes 5 and resets the parts-check information.
            int outVal = string.IsNullOrWhiteSpace(num.Text) ? 0 : int.Parse(num.Text);

            if (outVal != inputBefore)
            {
                if (num == Txt_FeeEtc)
                {
                    // A fee change is written directly and does not call resetBuhinCheckInfo.
                    header.FEE_ETC = outVal;
                }
                else
                {
                    // Any change to a distribution count clears the parts-check information before
                    // the new count is stored.
                    resetBuhinCheckInfo();
                    switch (name)
                    {
                        case "Txt_AllDS":
                            header.HAIFU_SEKKEI_ALL = outVal;
                            break;
                        case "Txt_OriginDS":
                            header.HAIFU_SEKKEI_GENSUN = outVal;
                            break;
                        case "Txt_InstDS":
                            header.HAIFU_SEKKEI_SHIJISHO = outVal;
                            break;
                        case "Txt_AssemDS":
                            header.HAIFU_SEKKEI_KUMIZU = outVal;
                            break;
                        case "Txt_BoMDS":
                            header.HAIFU_SEKKEI_BUHYO = outVal;
                            break;
                        case "Txt_AddDS":
                            // Same DENKI/KIKAI routing as in changeSettingStatus: the value goes
                            // to each checked kind, and an unchecked kind is set to 0.
                            header.HAIFU_SEKKEI_DENKI = Chk_AddElec.Checked ? outVal : 0;
                            header.HAIFU_SEKKEI_KIKAI = Chk_AddMachine.Checked ? outVal : 0;
                            break;
                        case "Txt_AllEN":
                            header.HAIFU_KOMU_ALL = outVal;
                            break;
                        case "Txt_OriginEN":
                            header.HAIFU_KOMU_GENSUN = outVal;
                            break;
                        case "Txt_InstEN":
                            header.HAIFU_KOMU_SHIJISHO = outVal;
                            break;
                        case "Txt_AssemEN":
                            header.HAIFU_KOMU_KUMIZU = outVal;
                            break;
                        case "Txt_BoMEN":
                            header.HAIFU_KOMU_BUHYO = outVal;
                            break;
                        case "Txt_AddEN":
                            // As in the Txt_AddDS case, the DENKI and KIKAI fields follow their
                            // checkboxes, and a field whose box is unchecked gets 0.
                            header.HAIFU_KOMU_DENKI = Chk_AddElec.Checked ? outVal : 0;
                            header.HAIFU_KOMU_KIKAI = Chk_AddMachine.Checked ? outVal : 0;
                            break;
                        case "Txt_AllMT":
                            header.HAIFU_SHIZAI_ALL = outVal;
                            break;
                        case "Txt_OriginMT":
                            header.HAIFU_SHIZAI_GENSUN = outVal;
                            break;
                        case "Txt_InstMT":
                            header.HAIFU_SHIZAI_SHIJISHO = outVal;
                            break;
                        case "Txt_AssemMT":
                            header.HAIFU_SHIZAI_KUMIZU = outVal;
                            break;
                        case "Txt_BoMMT":
                            header.HAIFU_SHIZAI_BUHYO = outVal;
                            break;
                        case "Txt_AddMT":
                            header.HAIFU_SHIZAI_DENKI = Chk_AddElec.Checked ? outVal : 0;
                            header.HAIFU_SHIZAI_KIKAI = Chk_AddMachine.Checked ? outVal : 0;
                            break;
                        case "Txt_AllPD":
                            header.HAIFU_SEISAKU_ALL = outVal;
                            break;
                        case "Txt_OriginPD":
                            header.HAIFU_SEISAKU_GENSUN = outVal;
                            break;
                        case "Txt_InstPD":
                            header.HAIFU_SEISAKU_SHIJISHO = outVal;
                            break;
                        case "Txt_AssemPD":
                            header.HAIFU_SEISAKU_KUMIZU = outVal;
                            break;
                        case "Txt_BoMPD":
                            header.HAIFU_SEISAKU_BUHYO = outVal;
                            break;
                        case "Txt_AddPD":
                            header.HAIFU_SEISAKU_DENKI = Chk_AddElec.Checked ? outVal : 0;
                            header.HAIFU_SEISAKU_KIKAI = Chk_AddMachine.Checked ? outVal : 0;
                            break;
                        case "Txt_AllQA":
                            header.HAIFU_HIN_ALL = outVal;
                            break;
                        case "Txt_OriginQA":
                            header.HAIFU_HIN_GENSUN = outVal;
                            break;
                        case "Txt_InstQA":
                            header.HAIFU_HIN_SHIJISHO = outVal;
                            break;
                        case "Txt_AssemQA":
                            header.HAIFU_HIN_KUMIZU = outVal;
                            break;
                        case "Txt_BoMQA":
                            header.HAIFU_HIN_BUHYO = outVal;
                            break;
                        case "Txt_AddQA":
                            header.HAIFU_HIN_DENKI = Chk_AddElec.Checked ? outVal : 0;
                            header.HAIFU_HIN_KIKAI = Chk_AddMachine.Checked ? outVal : 0;
                            break;
                        case "Txt_AllSV":
                            header.HAIFU_SERVICE_ALL = outVal;
                            break;
                        case "Txt_OriginSV":
                            header.HAIFU_SERVICE_GENSUN = outVal;
                            break;
                        case "Txt_InstSV":
                            header.HAIFU_SERVICE_SHIJISHO = outVal;
                            break;
                        case "Txt_AssemSV":
                            header.HAIFU_SERVICE_KUMIZU = outVal;
                            break;
                        case "Txt_BoMSV":
                            header.HAIFU_SERVICE_BUHYO = outVal;
                            break;
                        case "Txt_AddSV":
                            header.HAIFU_SERVICE_DENKI = Chk_AddElec.Checked ? outVal : 0;
                            header.HAIFU_SERVICE_KIKAI = Chk_AddMachine.Checked ? outVal : 0;
                            break;
                        case "Txt_AllPT":
                            header.HAIFU_SAP_ALL = outVal;
                            break;
                        case "Txt_OriginPT":
                            header.HAIFU_SAP_GENSUN = outVal;
                            break;
                        case "Txt_InstPT":
                            header.HAIFU_SAP_SHIJISHO = outVal;
                            break;
                        case "Txt_AssemPT":
                            header.HAIFU_SAP_KUMIZU = outVal;
                            break;
                        case "Txt_BoMPT":
                            header.HAIFU_SAP_BUHYO = outVal;
                            break;
                        case "Txt_AddPT":
                            header.HAIFU_SAP_DENKI = Chk_AddElec.Checked ? outVal : 0;
                            header.HAIFU_SAP_KIKAI = Chk_AddMachine.Checked ? outVal : 0;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// セルクリック時の処理
        /// </summary>
        private void Spd_Detail_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // 新規を選択した際の挙動に対応
                if (gamenMode == MODE.NEW || gamenMode == MODE.UPDATE)	// 新規モードもしくは修正モードの場合
                {
                    // The context menu opens only in new or update mode, only for the right mouse
                    // button, and never for column-header clicks.
                    if (e.Button == System.Windows.Forms.MouseButtons.Right)	// 右クリックが押された場合
                    {
                        if (!e.ColumnHeader)	// ヘッダーが押された場合は処理を行わない
                        {
                            SheetView sheet = Spr_Detail.ActiveSheet;
                            // The clicked row must become the active row before the menu is shown.
                            // contextOpening and every menu action read ActiveRowIndex to find
                            // their `meisai` entry.
                            sheet.ActiveRowIndex = e.Row;
                            context.Show(Spr_Detail, e.X, e.Y);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 右クリックコンテキスト開始時の処理
        /// </summary>
        private void contextOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SheetView sheet = Spr_Detail.ActiveSheet;
            int nRow = sheet.ActiveRowIndex;
            // Reads the entry at the sheet's active row, so the sheet's rows must line up with the
            // `meisai` list index for index.
            string documentType = meisai[nRow].DOCUMENT_TYPE;
            string sagyo = meisai[nRow].SAGYO;

            // Items[2] is the expansion submenu, as contextTenkaiOpening's cast shows, and it is
            // picked by position. It is enabled only for 部品表 or 指示書 rows that have a non-blank
            // SAGYO value.
            context.Items[2].Enabled = ("部品表" == documentType || "指示書" == documentType) && !string.IsNullOrWhiteSpace(sagyo);
        }

        /// <summary>
        /// 右クリックコンテキストの「展開」開始時の処理
        /// </summary>
        private void contextTenkaiOpening(object sender, EventArgs e)
        {
            SheetView sheet = Spr_Detail.ActiveSheet;
            int nRow = sheet.ActiveRowIndex;
            // Sub-item 0 is enabled only for 指示書 rows, and sub-items 1 and 2 only for 部品表 rows.
            // All three are found by position in the DropDownItems list.
            string documentType = meisai[nRow].DOCUMENT_TYPE;

            ((DmsToolStripMenuItem)context.Items[2]).DropDownItems[0].Enabled = ("指示書" == documentType);
            ((DmsToolStripMenuItem)context.Items[2]).DropDownItems[1].Enabled = ("部品表" == documentType);
            ((DmsToolStripMenuItem)context.Items[2]).DropDownItems[2].Enabled = ("部品表" == documentType);

        }

        /// <summary>
        /// 右クリックコンテキスト「行を追加する」クリック時の処理
        /// </summary>
        private void menuAdd_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView sheet = Spr_Detail.ActiveSheet;
                int nRow = sheet.ActiveRowIndex;
                // A blank entry is inserted at the active index, pushing the current row down by
                // one. The new entry then sits at nRow, so the ZUBAN cell activated next is on the
                // inserted row, and editing starts there at once.
                meisai.Insert(sheet.ActiveRowIndex, new CopyRequestMeisaiInfo());
                sheet.SetActiveCell(nRow, colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()]);
                Spr_Detail.StartCellEditing(null, false);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 右クリックコンテキスト「行を削除する」クリック時の処理
        /// </summary>
        private void menuDelete_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView sheet = Spr_Detail.ActiveSheet;
                int nRow = sheet.ActiveRowIndex;

                // The processing division is read before RemoveAt, because the entry cannot be
                // reached after it is removed.
                string div = meisai[nRow].SHORI_KBN;

                meisai.RemoveAt(nRow);
                sheet.ClearSelection(); // 削除しているうちに見ている行が消えてエラーになる不具合を修正

                // Only removing a row whose division is "出力する" clears the parts-check information.
                if ("出力する".Equals(div))
                {
                    resetBuhinCheckInfo();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
            finally
            {
                // Runs in finally, so even after an exception the list is left with at least one
                // row. Deleting the last row replaces it with a blank entry.
                if (meisai.Count == 0)
                {
                    meisai.Add(new CopyRequestMeisaiInfo());
                }
            }
        }

        /// <summary>
        /// 右クリックコンテキスト「指示書」
        /// </summary>
        private void menuTenkaiShiji_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView sheet = Spr_Detail.ActiveSheet;
                int nRow = sheet.ActiveRowIndex;
                // checkSagyo runs first, and getTenkaiInfo runs only if checkSagyo returns
                // normally. An exception from either is reported through ShowException.
                checkSagyo(nRow);

                // The three expansion handlers differ only in the TENKAI value passed here: SHIJI
                // for 指示書, BUHIN and BUHIN_ALL for the two 部品表 entries.
                getTenkaiInfo(TENKAI.SHIJI);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 右クリックコンテキスト「部品表（選択手配用）」
        /// </summary>
        private void menuTenkaiBuhin_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView sheet = Spr_Detail.ActiveSheet;
                int nRow = sheet.ActiveRowIndex;
                checkSagyo(nRow);

                // Same flow as menuTenkaiShiji_Click, using BUHIN for the selective-ordering 部品表
                // expansion.
                getTenkaiInfo(TENKAI.BUHIN);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 右クリックコンテキスト「部品表（配布用）」
        /// </summary>
        private void menuTenkaiBuhinAll_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView sheet = Spr_Detail.ActiveSheet;
                int nRow = sheet.ActiveRowIndex;
                checkSagyo(nRow);

                // Same flow again, using BUHIN_ALL for the distribution 部品表 expansion.
                getTenkaiInfo(TENKAI.BUHIN_ALL);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
    }
}
