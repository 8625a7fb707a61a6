/*
 * Handles the copy-request form's user actions and keeps the shared `header` object and the
 * `meisai` row list in step with them. Radio-button, check-box, text-box and combo-box handlers
 * write values into `header`, and the radio and check-box handlers then call setSettings to redraw
 * the form. Changing a paper-size choice also clears component-check data through
 * fnc.resetBuhinCheckInfo. The detail grid Spr_Detail is indexed in parallel with `meisai`; its
 * context menu inserts, deletes or expands rows, and several paths re-add one empty row whenever
 * `meisai` becomes empty. addPrintCount adds per-size page totals into `header`, while
 * confirmNyuko and compBookBindingRequest move header.IRAI_STATUS forward after a Yes answer and
 * lock controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Stec.Common.Exception;

using DrawingManagementCommon;
using DrawingManagementCommon.FormControl;
using DrawingManagementParking.Window;
using DrawingManagementParking.Data;
using DrawingManagementParking.Common;
using DrawingManagementCommon.Lang;
using FarPoint.Win.Spread;

namespace DrawingManagementParking.Window
{
    public partial class G8002PA_CopyRequest_N : DmsBaseForm
    {
        /// <summary>
        /// 印刷部数を部数印刷枚数に加算
        /// </summary>
        /// <param name="item"></param>
        /// <param name="meisaiCount"></param>
        private void addPrintCount(CopyRequestMeisaiInfo item, int meisaiCount)
        {
            // Each branch adds to the header totals and never resets them, so the totals grow with
            // every call.
            string paperSize = item.PAPER_SIZE;
            string sizePerPage = item.SIZE_PER_PAGE;

            // SIZE_PER_PAGE must be non-null here because Split is called on it directly; an empty
            // string yields a one-element array.
            string[] pageArray = sizePerPage.Split(new string[] { "," }, StringSplitOptions.None);

            // PAPER_SIZE picks the counting rule. "原寸" spreads the item's separate
            // PAGECOUNT_A1..A4 values over the four size buckets. "A1".."A4" put the whole
            // PAGECOUNT_TOTAL into that one bucket. Any other value, including null or empty, adds
            // nothing.
            switch (paperSize)
            {
                // Each per-size page count is multiplied by the matching header copy count.
                // Example: PAGECOUNT_A1 = 2, PAGECOUNT_A4 = 3 and BUSU_ALL = 4 add 8 to
                // BUSU_ALL_A1 and 12 to BUSU_ALL_A4, while the A2 and A3 totals grow only by their
                // own counts times 4.
                case "原寸":
                    #region
                    // 部数全部の枚数を部数印刷枚数へ加算
                    header.BUSU_ALL_A1 += (item.PAGECOUNT_A1) * header.BUSU_ALL;
                    header.BUSU_ALL_A2 += (item.PAGECOUNT_A2) * header.BUSU_ALL;
                    header.BUSU_ALL_A3 += (item.PAGECOUNT_A3) * header.BUSU_ALL;
                    header.BUSU_ALL_A4 += (item.PAGECOUNT_A4) * header.BUSU_ALL;

                    // An item of type "指示書" is counted twice: once here in the SHIJISHO totals,
                    // and again in the BUHINHYO_SHIJISHO totals by the next condition.
                    if ("指示書".Equals(item.DOCUMENT_TYPE))
                    {
                        header.BUSU_SHIJISHO_A1 += (item.PAGECOUNT_A1) * header.BUSU_SHIJISHO;
                        header.BUSU_SHIJISHO_A2 += (item.PAGECOUNT_A2) * header.BUSU_SHIJISHO;
                        header.BUSU_SHIJISHO_A3 += (item.PAGECOUNT_A3) * header.BUSU_SHIJISHO;
                        header.BUSU_SHIJISHO_A4 += (item.PAGECOUNT_A4) * header.BUSU_SHIJISHO;
                    }
                    // Three document types ("部品表", "(PG)購入仕様書" and "指示書") feed the
                    // BUHINHYO_SHIJISHO totals, each multiplied by header.BUSU_BUHINHYO_SHIJISHO.
                    if ("部品表".Equals(item.DOCUMENT_TYPE) || "(PG)購入仕様書".Equals(item.DOCUMENT_TYPE) || "指示書".Equals(item.DOCUMENT_TYPE))
                    {
                        header.BUSU_BUHINHYO_SHIJISHO_A1 += (item.PAGECOUNT_A1) * header.BUSU_BUHINHYO_SHIJISHO;
                        header.BUSU_BUHINHYO_SHIJISHO_A2 += (item.PAGECOUNT_A2) * header.BUSU_BUHINHYO_SHIJISHO;
                        header.BUSU_BUHINHYO_SHIJISHO_A3 += (item.PAGECOUNT_A3) * header.BUSU_BUHINHYO_SHIJISHO;
                        header.BUSU_BUHINHYO_SHIJISHO_A4 += (item.PAGECOUNT_A4) * header.BUSU_BUHINHYO_SHIJISHO;
                    }

                    #endregion
                    break;
                default:
                    #region
                    // This inner switch tests the same paperSize as the outer one, so only the
                    // exact strings "A1", "A2", "A3" and "A4" reach a case. Example: "A3" with
                    // PAGECOUNT_TOTAL 5 and BUSU_ALL 2 adds 10 to BUSU_ALL_A3.
                    switch (paperSize)
                    {
                        // With DOCUMENT_TYPE "指示書", BUSU_SHIJISHO 1 and BUSU_BUHINHYO_SHIJISHO 3,
                        // a 5-page A1 item adds 5 to BUSU_SHIJISHO_A1 and 15 to
                        // BUSU_BUHINHYO_SHIJISHO_A1, on top of its BUSU_ALL_A1 share.
                        case "A1":
                            // 部数全部の枚数を部数印刷枚数へ加算
                            header.BUSU_ALL_A1 += (item.PAGECOUNT_TOTAL) * header.BUSU_ALL;

                            if ("指示書".Equals(item.DOCUMENT_TYPE))
                            {
                                header.BUSU_SHIJISHO_A1 += (item.PAGECOUNT_TOTAL) * header.BUSU_SHIJISHO;
                            }
                            if ("部品表".Equals(item.DOCUMENT_TYPE) || "(PG)購入仕様書".Equals(item.DOCUMENT_TYPE) || "指示書".Equals(item.DOCUMENT_TYPE))
                            {
                                header.BUSU_BUHINHYO_SHIJISHO_A1 += (item.PAGECOUNT_TOTAL) * header.BUSU_BUHINHYO_SHIJISHO;
                            }
                            break;
                        case "A2":
                            // 部数全部の枚数を部数印刷枚数へ加算
                            header.BUSU_ALL_A2 += (item.PAGECOUNT_TOTAL) * header.BUSU_ALL;

                            if ("指示書".Equals(item.DOCUMENT_TYPE))
                            {
                                header.BUSU_SHIJISHO_A2 += (item.PAGECOUNT_TOTAL) * header.BUSU_SHIJISHO;
                            }
                            if ("部品表".Equals(item.DOCUMENT_TYPE) || "(PG)購入仕様書".Equals(item.DOCUMENT_TYPE) || "指示書".Equals(item.DOCUMENT_TYPE))
                            {
                                header.BUSU_BUHINHYO_SHIJISHO_A2 += (item.PAGECOUNT_TOTAL) * header.BUSU_BUHINHYO_SHIJISHO;
                            }
                            break;
                        case "A3":
                            // 部数全部の枚数を部数印刷枚数へ加算
                            header.BUSU_ALL_A3 += (item.PAGECOUNT_TOTAL) * header.BUSU_ALL;

                            if ("指示書".Equals(item.DOCUMENT_TYPE))
                            {
                                header.BUSU_SHIJISHO_A3 += (item.PAGECOUNT_TOTAL) * header.BUSU_SHIJISHO;
                            }
                            if ("部品表".Equals(item.DOCUMENT_TYPE) || "(PG)購入仕様書".Equals(item.DOCUMENT_TYPE) || "指示書".Equals(item.DOCUMENT_TYPE))
                            {
                                header.BUSU_BUHINHYO_SHIJISHO_A3 += (item.PAGECOUNT_TOTAL) * header.BUSU_BUHINHYO_SHIJISHO;
                            }
                            break;
                        case "A4":
                            // 部数全部の枚数を部数印刷枚数へ加算
                            header.BUSU_ALL_A4 += (item.PAGECOUNT_TOTAL) * header.BUSU_ALL;
                            // The A4 case follows the same three-step pattern as A1 to A3:
                            // all-copies total, then the "指示書" total, then the combined
                            // component/instruction total.
                            if ("指示書".Equals(item.DOCUMENT_TYPE))
                            {
                                header.BUSU_SHIJISHO_A4 += (item.PAGECOUNT_TOTAL) * header.BUSU_SHIJISHO;
                            }
                            if ("部品表".Equals(item.DOCUMENT_TYPE) || "(PG)購入仕様書".Equals(item.DOCUMENT_TYPE) || "指示書".Equals(item.DOCUMENT_TYPE))
                            {
                                header.BUSU_BUHINHYO_SHIJISHO_A4 += (item.PAGECOUNT_TOTAL) * header.BUSU_BUHINHYO_SHIJISHO;
                            }
                            break;
                    }
                    #endregion
                    break;
            }
        }

        #region 同一図面未出力削除
        /// <summary>
        /// 同一図面未出力削除
        /// </summary>
        private void deleteSameSonae()
        {
            // The blank-row delete and the SHORI_KBN check run in order, so rows with no drawing
            // number are dropped before they could count as rows with a blank processing type.
            try
            {
                // ブランクを除く
                fnc.deleteBlankZubanRows(meisai);

                // 処理区分が空欄の行があるかどうか
                int blankCount = meisai.Where(s => string.IsNullOrWhiteSpace(s.SHORI_KBN)).Count();
                // If any remaining row lacks SHORI_KBN, LogicException ES0018 is thrown before
                // anything else is removed. The finally block still runs on this path.
                if (blankCount > 0)
                {
                    throw new LogicException(MessageIdConstant.Logic.ES0018);
                }

                // Rows are removed only for "コピー依頼" requests. For other request kinds the method
                // only validates and drops blank rows.
                if ("コピー依頼".Equals(header.REQUEST_KBN))
                {
                    //「備付図面未出力」「同一図面未出力」の処理区分をもつ
                    List<CopyRequestMeisaiInfo> sameSonaekList = meisai.Where(s => "備付図面未出力".Equals(s.SHORI_KBN) || "同一図面未出力".Equals(s.SHORI_KBN)).ToList();
                    // The grid layout is suspended while rows leave `meisai`, so the grid can
                    // update once when ResumeLayout runs.
                    Spr_Detail.SuspendLayout();

                    // The loop walks a ToList snapshot, not `meisai` itself. Removing items from a
                    // List while enumerating a live query over it would throw
                    // InvalidOperationException.
                    for (int i = 0; i < sameSonaekList.Count; i++)
                    {
                        CopyRequestMeisaiInfo item = sameSonaekList[i];

                        //除外
                        meisai.Remove(item);
                    }
                    Spr_Detail.ResumeLayout();
                }
            }
            finally
            {
                // Runs on success and after an exception alike, so the grid always keeps at least
                // one empty row to type into.
                if (meisai.Count == 0)
                {
                    // 明細行を1つ空けておく
                    meisai.Add(new CopyRequestMeisaiInfo());
                }
            }
        }
        #endregion

        /// <summary>
        /// 入稿確認
        /// </summary>
        private void confirmNyuko()
        {
            // Nothing changes unless the user answers Yes to confirmation dialog Q0002.
            if (System.Windows.Forms.DialogResult.Yes == DMSMessageBox.ShowMessage(MessageIdConstant.Dialog.Q0002
                                                        , DmsLanguage.GetText(LabelId.ID000282)
                                                        , DmsLanguage.GetText(LabelId.ID000009)))
            {
                // The status depends on request kind: "コピー依頼" gets "3"; "作業依頼" and "登録依頼" get "4".
                // Any other REQUEST_KBN leaves IRAI_STATUS unchanged, but the button and grid
                // locking below still applies.
                if ("コピー依頼" == header.REQUEST_KBN)
                {
                    header.IRAI_STATUS = "3";
                }
                else if ("作業依頼" == header.REQUEST_KBN)
                {
                    header.IRAI_STATUS = "4";      //作業依頼は入稿確認を押さずに製本作業完了するため
                }
                else if ("登録依頼" == header.REQUEST_KBN)
                {
                    header.IRAI_STATUS = "4";      //登録依頼は入稿確認を押さずに製本作業完了するため
                }

                //ボタンの制御
                Btn_NyukoConfirm.Enabled = Btn_NyukoRegist.Enabled = false;
                // After confirmation Btn_Regist is the only one of these actions left enabled. Row
                // add and delete are turned off, and the next line disables the whole detail grid.
                Btn_Regist.Enabled = true;
                Btn_AddRow.Enabled = false;
                Btn_DelLastRow.Enabled = false;
                // 整番行全体を修正できないようにする
                Spr_Detail.Enabled = false;
            }
        }

        /// <summary>
        /// 製本作業依頼
        /// </summary>
        private void compBookBindingRequest()
        {
            // Both header changes and all the control locking below happen only after a Yes answer
            // to dialog Q0002.
            if (System.Windows.Forms.DialogResult.Yes == DMSMessageBox.ShowMessage(MessageIdConstant.Dialog.Q0002
                                                        , DmsLanguage.GetText(LabelId.ID000273)
                                                        , DmsLanguage.GetText(LabelId.ID000009)))
            {
                //製本完了
                header.IRAI_STATUS = "4";

                //脳死で印刷する場合いはフラグを立てる
                header.BRAIN_NG_FLG = "1";

                //ボタンの制御
                Btn_CompBookBinding.Enabled = false;
                // Output and print-count controls are disabled so no further printing is started
                // from this screen once the status is "4".
                Btn_Output1.Enabled = Btn_Output2.Enabled = false;
                Lbl_PrintBusu.Enabled = Txt_PrintBusu.Enabled = false;
                Lbl_GenzukoKomoku.Enabled = false;
                Lbl_CompletePrintBusu.Enabled = Txt_CompletePrintBusu.Enabled = false;
                Lbl_RemainBusu.Enabled = Txt_RemainBusu.Enabled = false;

                // If the button panel was disabled, it is turned back on so Btn_Regist can be
                // used. Btn_Check and Btn_DelSameSonae are kept off in that case.
                if (!Pnl_BtnBase.Enabled)
                {
                    Pnl_BtnBase.Enabled = true;
                    Btn_Check.Enabled = false;
                    Btn_DelSameSonae.Enabled = false;
                }

                Btn_Regist.Enabled = true;

            }
        }

        /// <summary>
        /// 流用
        /// </summary>
        private void ryuyou()
        {
            // Opens a second instance of this same form, passing the current header and meisai
            // objects to its constructor, and shows it through ShowForm(null, true).
            G8002PA_CopyRequest_N f = new G8002PA_CopyRequest_N(header, meisai);
            f.ShowForm(null, true);
        }
        #region ラジオボタンセッティングイベント
        /// <summary>
        /// ラジオボタンセッティングイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">データ</param>
        private void onRadioButtonClick(object sender, EventArgs e)
        {
            // Any exception from the cast or from the setting change is caught and shown through
            // ShowException, so a click never escapes the form.
            try
            {
                // メッセージをクリア
                resetStatusTxt();

                // The sender must be a DmsRadioButton; wiring this handler to another control type
                // throws InvalidCastException, which the catch reports.
                DmsRadioButton radio = (DmsRadioButton)sender;
                changeRadioButtonSettingStatus(radio);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region ラジオボタンヘッダ関連の設定変更
        /// <summary>
        /// ラジオボタンヘッダ関連の設定変更
        /// </summary>
        /// <param name="control">コントロール</param>
        private void changeRadioButtonSettingStatus(DmsRadioButton control)
        {
            //部品整理とのチェック
            bool isCheck = false;

            // Controls are matched by their Name against TargetCmts constants. A name with no case
            // leaves `header` untouched, but setSettings still runs with isCheck false.
            string name = control.Name;

            switch (name)
            {
                //------------------
                // 依頼区分
                //------------------
                case TargetCmts.Rad_IraiCopy:
                    // All three request-kind buttons go to changeRequestKbn. That method may
                    // already call setSettings(true), and setSettings(false) then runs again after
                    // the switch.
                    changeRequestKbn(control);
                    break;
                case TargetCmts.Rad_IraiSagyo:
                    changeRequestKbn(control);
                    break;
                case TargetCmts.Rad_IraiRegist:
                    changeRequestKbn(control);
                    break;
                //-----------------
                //原紙指定
                //-----------------
                case TargetCmts.Chk_OriFuyo:
                    // ORI_KBN codes are stored as given here: "1", "4" and "2".
                    header.ORI_KBN = "1";
                    break;
                case TargetCmts.Chk_OriNormal:
                    header.ORI_KBN = "4";
                    break;
                case TargetCmts.Chk_OriFile:
                    header.ORI_KBN = "2";
                    break;

                //-----------------
                //台紙・ビニール指定
                //-----------------
                case TargetCmts.Chk_DaishiFuyo:
                    // DAISHI choices "0", "1" and "2" clear DAISHI_COLOR and disable its text box,
                    // so a color never stays attached to these choices.
                    header.DAISHI = "0";
                    header.DAISHI_COLOR = string.Empty;
                    Txt_DaishiColor.Enabled = false;
                    break;
                case TargetCmts.Chk_Daishi:
                    header.DAISHI = "1";
                    header.DAISHI_COLOR = string.Empty;
                    Txt_DaishiColor.Enabled = false;
                    break;
                case TargetCmts.Chk_Vinyl:
                    header.DAISHI = "2";
                    header.DAISHI_COLOR = string.Empty;
                    Txt_DaishiColor.Enabled = false;
                    break;
                // DAISHI "3" enables the color box but keeps whatever DAISHI_COLOR is already set;
                // it is written on focus-out of Txt_DaishiColor.
                case TargetCmts.Chk_DaishiFile:
                    header.DAISHI = "3";
                    Txt_DaishiColor.Enabled = true;
                    break;

                //-----------------
                //同一図面出力
                //-----------------
                case TargetCmts.Chk_NoPrintSame:
                    isCheck = true;
                    // Traced codes: Chk_NoPrintSame gives "0" when checked and "2" when not;
                    // Chk_DoPrintSame gives "2" when checked and "1" when not. Both set isCheck,
                    // so setSettings gets true.
                    header.SAME_ZUMEN_OUTPUT = ((RadioButton)control).Checked ? "0" : "2";
                    break;
                case TargetCmts.Chk_DoPrintSame:
                    isCheck = true;
                    header.SAME_ZUMEN_OUTPUT = ((RadioButton)control).Checked ? "2" : "1";
                    break;

                //-----------------
                //入出庫指定
                //-----------------
                case TargetCmts.Chk_NyushukkoFuyo:
                    // For "作業依頼" only, NYUSHUKKO "0" locks the detail grid and row buttons, while
                    // "1" and "2" unlock them. Other request kinds leave the grid state as it is.
                    isCheck = true;
                    header.NYUSHUKKO = "0";
                    if (header.REQUEST_KBN == "作業依頼")
                    {
                        Spr_Detail.Enabled = false;
                        Btn_AddRow.Enabled = false;
                        Btn_DelLastRow.Enabled = false;
                    }
                    break;
                case TargetCmts.Chk_Nyuko:
                    isCheck = true;
                    header.NYUSHUKKO = "1";
                    if (header.REQUEST_KBN == "作業依頼")
                    {
                        Spr_Detail.Enabled = true;
                        Btn_AddRow.Enabled = true;
                        Btn_DelLastRow.Enabled = true;
                    }
                    break;
                case TargetCmts.Chk_Syukko:
                    isCheck = true;
                    header.NYUSHUKKO = "2";
                    if (header.REQUEST_KBN == "作業依頼")
                    {
                        Spr_Detail.Enabled = true;
                        Btn_AddRow.Enabled = true;
                        Btn_DelLastRow.Enabled = true;
                    }
                    break;

                //-----------------
                //返却指定
                //-----------------
                case TargetCmts.Chk_HenkyakuFuyo:
                    // HENKYAKU is "0" or "1" and also sets isCheck for setSettings.
                    isCheck = true;
                    header.HENKYAKU = "0";
                    break;
                case TargetCmts.Chk_HenkyakuYo:
                    isCheck = true;
                    header.HENKYAKU = "1";
                    break;

            }

            //セッティング
            setSettings(isCheck);
        }

        #endregion

        #region 依頼区分切替
        /// <summary>
        /// 依頼区分切替
        /// </summary>
        /// <param name="radio">ラジオボタン</param>
        private void changeRequestKbn(DmsRadioButton radio)
        {
            string requestKbn = "";
            // The kind is chosen by reference comparison with the form's own controls. Any radio
            // other than Rad_IraiCopy or Rad_IraiSagyo falls through to "登録依頼".
            if (radio == Rad_IraiCopy)//コピー
            {
                requestKbn = "コピー依頼";
            }
            else if (radio == Rad_IraiSagyo)//作業
            {
                requestKbn = "作業依頼";
            }
            else//登録
            {
                requestKbn = "登録依頼";
            }

            //依頼区分の変更時は特別な処理
            if (header.REQUEST_KBN != requestKbn)
            {
                // Runs only when the kind really changes, so clicking the current kind does
                // nothing. Component-check data is reset against the old header before that header
                // is replaced.
                fnc.resetBuhinCheckInfo(header,meisai);

                //ヘッダー情報の作成
                CopyRequestHeaderInfo newHeader = new CopyRequestHeaderInfo();
                // Non-copy requests start with SIZE_A1..A4 set to "1".."4", so each size prints to
                // itself; these are the codes the A1toA1, A2toA2, A3toA3 and A4toA4 check boxes
                // write. Copy requests leave these fields at their defaults.
                if (!requestKbn.Equals("コピー依頼"))
                {
                    newHeader.SIZE_A1 = "1";
                    newHeader.SIZE_A2 = "2";
                    newHeader.SIZE_A3 = "3";
                    newHeader.SIZE_A4 = "4";
                }

                //依頼画面からの作成では共通項目はコピーする
                newHeader.REQUEST_KBN = requestKbn;
                // Only COPY_REQUEST_NO, BIKOU (blank becomes empty), FEE_ETC, SAKUBAN, FUTAN_CODE
                // and HAIFUSAKI carry over. Every other setting, IRAI_STATUS included, starts from
                // a fresh CopyRequestHeaderInfo.
                newHeader.COPY_REQUEST_NO = header.COPY_REQUEST_NO;
                newHeader.BIKOU = string.IsNullOrWhiteSpace(header.BIKOU) ? string.Empty : header.BIKOU;
                newHeader.FEE_ETC = header.FEE_ETC;
                newHeader.SAKUBAN = header.SAKUBAN;
                newHeader.FUTAN_CODE = header.FUTAN_CODE;
                newHeader.HAIFUSAKI = header.HAIFUSAKI;

                // The field now points to a new object, so any code still holding the previous
                // header reference keeps seeing the old values.
                header = newHeader;

                //ここから設定する
                Pnl_Display.SuspendLayout();

                // Order matters: settings are applied to the new header first, then
                // fnc.setBusuCopyCount fills its copy counts, then setControls redraws. All of
                // this runs while Pnl_Display layout is suspended.
                setSettings(true);

                //部品整理情報を取得
                fnc.setBusuCopyCount(header);

                setControls();
                Pnl_Display.ResumeLayout();
            }
        }

        #endregion

        #region チェックボックスセッティングイベント
        /// <summary>
        /// チェックボックスセッティングイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">データ</param>
        private void onCheckBoxClick(object sender, EventArgs e)
        {
            try
            {
                // メッセージをクリア
                resetStatusTxt();

                // The sender must be a DmsCheckbox; any cast or setting failure is reported
                // through ShowException.
                DmsCheckbox chk = (DmsCheckbox)sender;
                changeCheckBoxSettingStatus(chk);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region チェックボックスヘッダ関連の設定変更
        /// <summary>
        /// チェックボックスヘッダ関連の設定変更
        /// </summary>
        /// <param name="control">コントロール</param>
        private void changeCheckBoxSettingStatus(DmsCheckbox control)
        {
            //部品整理とのチェック
            bool isCheck = false;
            // isCheck becomes true only for the paper-size cases, and only those trigger the
            // component-check reset at the end.
            string name = control.Name;

            switch (name)
            {
                //-----------------
                //仕上
                //-----------------
                case TargetCmts.Chk_ShiageFuyo:
                    // Checking Chk_ShiageFuyo forces FUYO to "1" and clears both finishing
                    // options, whatever its checked state.
                    header.SHIAGE_FUYO = "1";
                    header.SHIAGE_HODOME = "0";
                    header.SHIAGE_ANAAKE = "0";
                    break;
                case TargetCmts.Chk_Hodome:
                    // SHIAGE_FUYO is derived: "0" if either HODOME or ANAAKE is "1", otherwise
                    // "1". Example: checking Chk_Hodome with ANAAKE "0" gives FUYO "0"; unchecking
                    // it again makes both "0" and FUYO "1".
                    header.SHIAGE_HODOME = ((CheckBox)control).Checked ? "1" : "0";
                    header.SHIAGE_FUYO = (header.SHIAGE_HODOME == "1" || header.SHIAGE_ANAAKE == "1") ? "0" : "1";
                    break;
                case TargetCmts.Chk_AnaAke:
                    header.SHIAGE_ANAAKE = ((CheckBox)control).Checked ? "1" : "0";
                    header.SHIAGE_FUYO = (header.SHIAGE_HODOME == "1" || header.SHIAGE_ANAAKE == "1") ? "0" : "1";
                    break;

                //-----------------
                //入力印
                //-----------------
                case TargetCmts.Chk_StampDate:
                    // Each stamp flag maps checked to "1" and unchecked to "0".
                    header.IN_HIDUKE = ((CheckBox)control).Checked ? "1" : "0";
                    break;
                case TargetCmts.Chk_StampSonae:
                    header.IN_SONAE = ((CheckBox)control).Checked ? "1" : "0";
                    break;
                case TargetCmts.Chk_StampCorrection:
                    header.IN_TEIKOU = ((CheckBox)control).Checked ? "1" : "0";
                    break;
                case TargetCmts.Chk_StampReference:
                    header.IN_SANKOU = ((CheckBox)control).Checked ? "1" : "0";
                    break;
                case TargetCmts.Chk_StampEibun:
                    header.IN_EIBUN = ((CheckBox)control).Checked ? "1" : "0";
                    break;

                //-----------------
                //印刷指示
                //-----------------
                case TargetCmts.Chk_PrintPaperSizeA1toA1:
                    // SIZE_Ax stores the target size code "1".."4" for source size Ax. Unchecking
                    // any box in that row sets the field to empty, whichever code it held before.
                    isCheck = true;
                    header.SIZE_A1 = ((CheckBox)control).Checked ? "1" : string.Empty;
                    break;
                case TargetCmts.Chk_PrintPaperSizeA1toA2:
                    isCheck = true;
                    header.SIZE_A1 = ((CheckBox)control).Checked ? "2" : string.Empty;
                    break;
                case TargetCmts.Chk_PrintPaperSizeA1toA3:
                    isCheck = true;
                    header.SIZE_A1 = ((CheckBox)control).Checked ? "3" : string.Empty;
                    break;
                case TargetCmts.Chk_PrintPaperSizeA1toA4:
                    isCheck = true;
                    header.SIZE_A1 = ((CheckBox)control).Checked ? "4" : string.Empty;
                    break;
                case TargetCmts.Chk_PrintPaperSizeA2toA1:
                    isCheck = true;
                    header.SIZE_A2 = ((CheckBox)control).Checked ? "1" : string.Empty;
                    break;
                case TargetCmts.Chk_PrintPaperSizeA2toA2:
                    isCheck = true;
                    header.SIZE_A2 = ((CheckBox)control).Checked ? "2" : string.Empty;
                    break;
                case TargetCmts.Chk_PrintPaperSizeA2toA3:
                    isCheck = true;
                    header.SIZE_A2 = ((CheckBox)control).Checked ? "3" : string.Empty;
                    break;
                case TargetCmts.Chk_PrintPaperSizeA2toA4:
                    isCheck = true;
                    header.SIZE_A2 = ((CheckBox)control).Checked ? "4" : string.Empty;
                    break;
                case TargetCmts.Chk_PrintPaperSizeA3toA1:
                    isCheck = true;
                    header.SIZE_A3 = ((CheckBox)control).Checked ? "1" : string.Empty;
                    break;
                case TargetCmts.Chk_PrintPaperSizeA3toA2:
                    isCheck = true;
                    header.SIZE_A3 = ((CheckBox)control).Checked ? "2" : string.Empty;
                    break;
                case TargetCmts.Chk_PrintPaperSizeA3toA3:
                    isCheck = true;
                    header.SIZE_A3 = ((CheckBox)control).Checked ? "3" : string.Empty;
                    break;
                case TargetCmts.Chk_PrintPaperSizeA3toA4:
                    isCheck = true;
                    header.SIZE_A3 = ((CheckBox)control).Checked ? "4" : string.Empty;
                    break;
                case TargetCmts.Chk_PrintPaperSizeA4toA1:
                    isCheck = true;
                    header.SIZE_A4 = ((CheckBox)control).Checked ? "1" : string.Empty;
                    break;
                case TargetCmts.Chk_PrintPaperSizeA4toA2:
                    isCheck = true;
                    header.SIZE_A4 = ((CheckBox)control).Checked ? "2" : string.Empty;
                    break;
                case TargetCmts.Chk_PrintPaperSizeA4toA3:
                    isCheck = true;
                    header.SIZE_A4 = ((CheckBox)control).Checked ? "3" : string.Empty;
                    break;
                case TargetCmts.Chk_PrintPaperSizeA4toA4:
                    isCheck = true;
                    header.SIZE_A4 = ((CheckBox)control).Checked ? "4" : string.Empty;
                    break;
            }
            //セッティング
            setSettings(false);

            //部品整理情報を削除する
            if (isCheck)
            {
                // The reset runs after setSettings(false), so the form is refreshed from the new
                // size before component-check data is cleared.
                fnc.resetBuhinCheckInfo(header,meisai);
            }
        }
        #endregion

        #region 旧値取得イベント
        /// <summary>
        /// 旧値・・・前回よりチェックを変えていればフォーカスアウト時に設定を実施
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">データ</param>
        private void onFocusEnter(object sender, EventArgs e)
        {
            try
            {
                // On entry, before any edit, the text box and header go to fnc.getOriginValue; the
                // focus-leave handlers run later.
                DmsTextBox txt = (DmsTextBox)sender;
                fnc.getOriginValue(txt, header);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region フォーカスアウト時にチェックするイベント（テキストボックス）
        /// <summary>
        /// フォーカスイベントメソッド(テキストボックス)
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">データ</param>
        private void onFocusLeaveText(object sender, EventArgs e)
        {
            try
            {
                // メッセージをクリア
                resetStatusTxt();

                DmsTextBox txt = (DmsTextBox)sender;

                // Whitespace-only input is stored as an empty string, never as spaces or null.
                string value = string.IsNullOrWhiteSpace(txt.Text) ? string.Empty : txt.Text;

                // Boxes whose name has no case here are ignored.
                switch (txt.Name)
                {
                    //-----------------
                    //備考
                    //-----------------
                    case TargetCmts.Txt_Bikou:
                        header.BIKOU = value;
                        break;

                    //-----------------
                    //納期
                    //-----------------
                    case TargetCmts.Txt_DeliveryTime:
                        header.KIBO_NOKI = value;
                        break;

                    //-----------------
                    //台紙色
                    //-----------------
                    case TargetCmts.Txt_DaishiColor:
                        // A color change also calls setSettingsDisp so the displayed settings show
                        // the new color.
                        header.DAISHI_COLOR = value;
                        setSettingsDisp();
                        break;

                    //-----------------
                    //作番
                    //-----------------
                    case TargetCmts.Txt_Sakuban:
                        header.SAKUBAN = value;
                        break;

                    //-----------------
                    //負担コード
                    //-----------------
                    case TargetCmts.Txt_HutanCode:
                        header.FUTAN_CODE = value;
                        break;

                    //-----------------
                    //電話内線番号
                    //-----------------
                    case TargetCmts.Txt_Tel:
                        // The Txt_Tel box is stored in header.HAIFUSAKI.
                        header.HAIFUSAKI = value;
                        break;
                }

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region フォーカスアウト時にチェックするイベント（コンボボックス）
        /// <summary>
        /// フォーカスアウトイベント（コンボボックス）
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">データ</param>
        private void onFocusLeaveCmb(object sender, EventArgs e)
        {
            try
            {
                // メッセージをクリア
                resetStatusTxt();

                DmsComboBox cmb = (DmsComboBox)sender;
                // The product branch reads cmb.SelectedValue directly. When nothing is selected,
                // SelectedValue is null and ToString throws; the catch reports that.
                string value = string.IsNullOrWhiteSpace(cmb.Text) ? string.Empty : cmb.Text;

                switch (cmb.Name)
                {
                    //-----------------
                    //製品区分
                    //-----------------
                    case "Cmb_ProductKbn":
                        // The combo's Name is matched against the literal "Cmb_ProductKbn". Both
                        // the selected ID and its display text are kept in header.
                        header.PRODUCT_KBN_ID = cmb.SelectedValue.ToString();
                        header.PRODUCT_KBN_VALUE = cmb.Text.ToString();
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region フォーカスアウト時にチェックするイベント
        /// <summary>
        /// フォーカスイベントメソッド(テキストボックス)
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">データ</param>
        private void onFocusLeave(object sender, EventArgs e)
        {
            try
            {
                // メッセージをクリア
                resetStatusTxt();

                DmsTextBox txt = (DmsTextBox)sender;

                // Number validation and any resulting header or meisai updates are delegated to
                // fnc.checkNumber; a thrown error is shown and focus handling goes on.
                fnc.checkNumber(txt, header, meisai);

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region セルクリック時のメニュー表示
        /// <summary>
        /// セルのクリックイベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">データ</param>
        private void Spd_Detail_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // The row menu is offered only in NEW, UPDATE and NYUKO_REGIST modes; other modes
                // ignore the click.
                if (this.gamenMode == CopyRequestCommonFunc.MODE.NEW || this.gamenMode == CopyRequestCommonFunc.MODE.UPDATE || this.gamenMode == CopyRequestCommonFunc.MODE.NYUKO_REGIST)//新規モード,変更モード,入稿後登録モードのみ可
                {
                    //右クリック
                    if (e.Button == System.Windows.Forms.MouseButtons.Right)
                    {
                        if (!e.ColumnHeader)
                        {
                            SheetView sheet = Spr_Detail.ActiveSheet;
                            // The clicked row becomes the active row before the menu opens,
                            // because contextOpening and every menu handler act on ActiveRowIndex.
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
        #endregion

        #region コンテキスト制御
        /// <summary>
        /// 開くときのコンテキスト制御
        /// </summary>
        private void contextOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // ActiveRowIndex is used directly as an index into `meisai`, so grid rows and list
            // items must line up one-to-one; an index past the list end throws here.
            SheetView activeSheet = Spr_Detail.ActiveSheet;
            int activerow = activeSheet.ActiveRowIndex;
            string docType = meisai[activerow].DOCUMENT_TYPE;
            string syorikbn = meisai[activerow].SAGYO;

            //作業依頼がなければ展開しない。
            context.Items[2].Enabled = (("部品表" == docType || "指示書" == docType) && !string.IsNullOrWhiteSpace(syorikbn));
            // Item 2, the expansion submenu, is enabled only for "部品表" or "指示書" rows with a
            // non-blank SAGYO. Item 0 is enabled only for rows whose LV is 1.
            context.Items[0].Enabled = meisai[activerow].LV == 1;
        }
        /// <summary>
        /// 部品展開を開くときの制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextTenkaiOpening(object sender, EventArgs e)
        {
            // Within the submenu, entry 0 is enabled only for "指示書" rows, and entries 1 and 2 only
            // for "部品表" rows.
            SheetView activeSheet = Spr_Detail.ActiveSheet;
            int activerow = activeSheet.ActiveRowIndex;
            string docType = meisai[activerow].DOCUMENT_TYPE;
            ((DmsToolStripMenuItem)context.Items[2]).DropDownItems[0].Enabled = "指示書" == docType;
            ((DmsToolStripMenuItem)context.Items[2]).DropDownItems[1].Enabled = "部品表" == docType;
            ((DmsToolStripMenuItem)context.Items[2]).DropDownItems[2].Enabled = "部品表" == docType;
        }
        #endregion

        #region コンテキストメニュー

        /// <summary>
        /// 追加メニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuAdd_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView sheet = Spr_Detail.ActiveSheet;
                int rowindex = sheet.ActiveRowIndex;

                // The new empty item is inserted at the active index, pushing the current row down
                // one. The same index then points at the new row, whose ZUBAN cell is activated
                // and opened for editing.
                meisai.Insert(sheet.ActiveRowIndex, new CopyRequestMeisaiInfo());
                sheet.SetActiveCell(rowindex, colIdxList[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.ZUBAN.ToString()]);
                Spr_Detail.StartCellEditing(null, false);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 削除メニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuDelete_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView sheet = Spr_Detail.ActiveSheet;
                // Row removal is left to fnc.deleteTargetRow, which also receives the column index
                // map and header.
                fnc.deleteTargetRow(sheet, colIdxList, meisai, header);

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
            finally
            {
                // As in deleteSameSonae, this runs even after a failed delete, so the grid never
                // ends with zero rows.
                if (meisai.Count == 0)
                {
                    // 明細行を1つ空けておく
                    meisai.Add(new CopyRequestMeisaiInfo());
                }
            }
        }


        /// <summary>
        /// メニュー展開
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuTenkaiShiji_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView sheet = Spr_Detail.ActiveSheet;
                int rowindex = sheet.ActiveRowIndex;
                // checkSagyo validates the active row before expansion; if it throws,
                // getTenkaiInfo is skipped and the message is shown.
                CopyRequestCommonFunc.checkSagyo(sheet, colIdxList, rowindex);
                getTenkaiInfo(CopyRequestCommonFunc.TENKAI.SHIJI, TABLE.TBW_SAGYO_LINK);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void menuTenkaiBuhin_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView sheet = Spr_Detail.ActiveSheet;
                int rowindex = sheet.ActiveRowIndex;
                CopyRequestCommonFunc.checkSagyo(sheet, colIdxList, rowindex);
                // Same flow as the instruction expansion, but with TENKAI.BUHIN against
                // TABLE.TBW_SAGYO_LINK.
                getTenkaiInfo(CopyRequestCommonFunc.TENKAI.BUHIN, TABLE.TBW_SAGYO_LINK);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// メニュー展開
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuTenkaiBuhinAll_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView sheet = Spr_Detail.ActiveSheet;
                int rowindex = sheet.ActiveRowIndex;
                CopyRequestCommonFunc.checkSagyo(sheet, colIdxList, rowindex);
                // Uses TENKAI.BUHIN_ALL after the same checkSagyo validation of the active row.
                getTenkaiInfo(CopyRequestCommonFunc.TENKAI.BUHIN_ALL, TABLE.TBW_SAGYO_LINK);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        #endregion
    }
}
