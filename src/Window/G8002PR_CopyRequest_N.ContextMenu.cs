/*
 * Turns edits on the copy-request form into values on the shared `header` object and the `meisai`
 * row list, and runs the right-click menu of the `Spr_Detail` spread. Checkbox changes become
 * "1"/"0" or code strings on `header`, and some of them also enable, disable or reset other
 * controls. Text and combo boxes copy their text into `header` when focus leaves them. For the
 * spread, the right-clicked row is made active first, the menu then enables items by that row's
 * document type, and each expansion item posts the row to a web API and inserts the returned rows
 * under it. The sort item reorders `meisai` by `SORT_KEY` and binds the new list back to the
 * spread.
 */
using DrawingManagementCommon.FormControl;
using DmsWindow = DrawingManagementCommon.FormControl.DmsBaseForm;
using System;
using DmsLbl = DrawingManagementCommon.Lang.LabelId;
using DmsLang = DrawingManagementCommon.Lang.DmsLanguage;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Const;
using DrawingManagementCommon;
using Newtonsoft.Json;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using DrawingManagementParking.Common;
using DrawingManagementParking.Data;
using System.Data;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;
using static DrawingManagementParking.Common.CopyRequestCommonFunc;


namespace DrawingManagementParking.Window
{
    public partial class G8002PR_CopyRequest_N : DmsWindow
    {
        

        /// <summary>
        /// Chooses the branch by the control's `Name`, so a renamed checkbox silently matches no
        /// case and only the status refresh after the switch runs. Branches for output target,
        /// `SUETSUKE`, binding size and print paper size raise `isSettingsChanged`, and only those
        /// lead to `fnc.resetBuhinCheckInfo` at the end.
        /// </summary>
        private void changeCheckBoxSettingStatus(DmsCheckbox control)
        {
            // Stays false for the `KAISYU`, finishing, binding type, binding on/off and stamp
            // boxes, so toggling them leaves the part check info on `header` and `meisai` as it
            // was.
            var isSettingsChanged = false;
            switch (control.Name)
            {
                case "Chk_Kaisyu":
                    header.KAISYU = Chk_Kaisyu.Checked ? "1" : "0";
                    break;
                // Sets `SHIAGE_FUYO` to "1" whether the box is being checked or unchecked, and
                // clears both `HODOME` and `ANAAKE`, so this box only ever turns the other two
                // off.
                case "Chk_ShiageFuyo":
                    header.SHIAGE_FUYO = "1";
                    header.SHIAGE_HODOME = "0";
                    header.SHIAGE_ANAAKE = "0";
                    break;
                case "Chk_Hodome":
                    header.SHIAGE_HODOME = Chk_Hodome.Checked ? "1" : "0";
                    // `SHIAGE_FUYO` is derived, not read from its box: it is "0" when either
                    // `HODOME` or `ANAAKE` is "1", otherwise "1". Example: with `ANAAKE` "0",
                    // checking `Chk_Hodome` gives `FUYO` "0", and unchecking it again gives "1".
                    header.SHIAGE_FUYO = (header.SHIAGE_HODOME == "1" || header.SHIAGE_ANAAKE == "1") ? "0" : "1";
                    break;
                case "Chk_AnaAke":
                    header.SHIAGE_ANAAKE = Chk_AnaAke.Checked ? "1" : "0";
                    // Uses the same rule as the `Chk_Hodome` branch. Example: with `HODOME` "1",
                    // unchecking `Chk_AnaAke` keeps `FUYO` at "0".
                    header.SHIAGE_FUYO = (header.SHIAGE_HODOME == "1" || header.SHIAGE_ANAAKE == "1") ? "0" : "1";
                    break;
                case "Chk_Unspecified":
                    // The four output-target flags form a group. Checking one sets it and zeroes
                    // the other three, while unchecking only clears its own flag, so all four can
                    // end up "0" at the same time.
                    header.OUTPUT_TARGET_ALL = Chk_Unspecified.Checked ? "1" : "0";
                    if (Chk_Unspecified.Checked)
                    {
                        header.OUTPUT_TARGET_HONTAI = "0";
                        header.OUTPUT_TARGET_KOJI = "0";
                        header.OUTPUT_TARGET_HOSYU = "0";
                    }
                    isSettingsChanged = true;
                    break;
                case "Chk_Hontai":
                    header.OUTPUT_TARGET_HONTAI = Chk_Hontai.Checked ? "1" : "0";
                    if (Chk_Hontai.Checked)
                    {
                        header.OUTPUT_TARGET_ALL = "0";
                        header.OUTPUT_TARGET_KOJI = "0";
                        header.OUTPUT_TARGET_HOSYU = "0";
                    }
                    isSettingsChanged = true;
                    break;
                case "Chk_Koji":
                    header.OUTPUT_TARGET_KOJI = Chk_Koji.Checked ? "1" : "0";
                    if (Chk_Koji.Checked)
                    {
                        header.OUTPUT_TARGET_HONTAI = "0";
                        header.OUTPUT_TARGET_ALL = "0";
                        header.OUTPUT_TARGET_HOSYU = "0";
                    }
                    isSettingsChanged = true;
                    break;
                case "Chk_Hosyu":
                    header.OUTPUT_TARGET_HOSYU = Chk_Hosyu.Checked ? "1" : "0";
                    if (Chk_Hosyu.Checked)
                    {
                        header.OUTPUT_TARGET_HONTAI = "0";
                        header.OUTPUT_TARGET_KOJI = "0";
                        header.OUTPUT_TARGET_ALL = "0";
                    }
                    isSettingsChanged = true;
                    break;
                case "Chk_Suetsuke":
                    // `header.SUETSUKE` must be assigned before `suetsukeSetting` runs, because
                    // that method branches on the header value and not on the checkbox.
                    header.SUETSUKE = Chk_Suetsuke.Checked ? "1" : "0";
                    isSettingsChanged = true;
                    suetsukeSetting();
                    break;
                case "Chk_Seihon":
                    // As with `SUETSUKE`, the header flag is written first because `seihonSetting`
                    // reads `header.SEIHON` to pick its branch.
                    header.SEIHON = Chk_Seihon.Checked ? "1" : "0";
                    seihonSetting();
                    break;
                case "Chk_CrossSeihon":
                    // The three binding-type boxes map to codes "0", "1" and "2" whatever their
                    // new `Checked` state is, so the last one clicked decides `SEIHON_SHURUI`.
                    header.SEIHON_SHURUI = "0";
                    break;
                case "Chk_SebariSeihon":
                    header.SEIHON_SHURUI = "1";
                    break;
                case "Chk_Manual":
                    header.SEIHON_SHURUI = "2";
                    break;
                case "Chk_SeihonSizeA1":
                    // Binding size codes "1" to "3" are written regardless of `Checked`, in the
                    // same way as the binding type. Unlike the type, a size change triggers the
                    // part check reset.
                    header.SEIHON_SIZE = "1";
                    isSettingsChanged = true;
                    break;
                case "Chk_SeihonSizeA2":
                    header.SEIHON_SIZE = "2";
                    isSettingsChanged = true;
                    break;
                case "Chk_SeihonSizeA3":
                    header.SEIHON_SIZE = "3";
                    isSettingsChanged = true;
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
                case "Chk_StampEibun":
                    header.IN_EIBUN = Chk_StampEibun.Checked ? "1" : "0";
                    break;
                case "Chk_PrintPaperSizeA1toA1":
                    isSettingsChanged = true;
                    // Each source size (A1 to A4) has one header field holding the target size
                    // digit "1" to "4", or "" when the box is unchecked. Example: checking
                    // `A1toA3` gives `SIZE_A1` = "3`, and unchecking any of the four A1 boxes sets
                    // `SIZE_A1` to "".
                    header.SIZE_A1 = Chk_PrintPaperSizeA1toA1.Checked ? "1" : "";
                    break;
                case "Chk_PrintPaperSizeA1toA2":
                    isSettingsChanged = true;
                    header.SIZE_A1 = Chk_PrintPaperSizeA1toA2.Checked ? "2" : "";
                    break;
                case "Chk_PrintPaperSizeA1toA3":
                    isSettingsChanged = true;
                    header.SIZE_A1 = Chk_PrintPaperSizeA1toA3.Checked ? "3" : "";
                    break;
                case "Chk_PrintPaperSizeA1toA4":
                    isSettingsChanged = true;
                    header.SIZE_A1 = Chk_PrintPaperSizeA1toA4.Checked ? "4" : "";
                    break;
                case "Chk_PrintPaperSizeA2toA1":
                    isSettingsChanged = true;
                    header.SIZE_A2 = Chk_PrintPaperSizeA2toA1.Checked ? "1" : "";
                    break;
                case "Chk_PrintPaperSizeA2toA2":
                    isSettingsChanged = true;
                    header.SIZE_A2 = Chk_PrintPaperSizeA2toA2.Checked ? "2" : "";
                    break;
                case "Chk_PrintPaperSizeA2toA3":
                    isSettingsChanged = true;
                    header.SIZE_A2 = Chk_PrintPaperSizeA2toA3.Checked ? "3" : "";
                    break;
                case "Chk_PrintPaperSizeA2toA4":
                    isSettingsChanged = true;
                    header.SIZE_A2 = Chk_PrintPaperSizeA2toA4.Checked ? "4" : "";
                    break;
                case "Chk_PrintPaperSizeA3toA1":
                    isSettingsChanged = true;
                    header.SIZE_A3 = Chk_PrintPaperSizeA3toA1.Checked ? "1" : "";
                    break;
                case "Chk_PrintPaperSizeA3toA2":
                    isSettingsChanged = true;
                    header.SIZE_A3 = Chk_PrintPaperSizeA3toA2.Checked ? "2" : "";
                    break;
                case "Chk_PrintPaperSizeA3toA3":
                    isSettingsChanged = true;
                    header.SIZE_A3 = Chk_PrintPaperSizeA3toA3.Checked ? "3" : "";
                    break;
                case "Chk_PrintPaperSizeA3toA4":
                    isSettingsChanged = true;
                    header.SIZE_A3 = Chk_PrintPaperSizeA3toA4.Checked ? "4" : "";
                    break;
                case "Chk_PrintPaperSizeA4toA1":
                    isSettingsChanged = true;
                    header.SIZE_A4 = Chk_PrintPaperSizeA4toA1.Checked ? "1" : "";
                    break;
                case "Chk_PrintPaperSizeA4toA2":
                    isSettingsChanged = true;
                    header.SIZE_A4 = Chk_PrintPaperSizeA4toA2.Checked ? "2" : "";
                    break;
                case "Chk_PrintPaperSizeA4toA3":
                    isSettingsChanged = true;
                    header.SIZE_A4 = Chk_PrintPaperSizeA4toA3.Checked ? "3" : "";
                    break;
                case "Chk_PrintPaperSizeA4toA4":
                    isSettingsChanged = true;
                    header.SIZE_A4 = Chk_PrintPaperSizeA4toA4.Checked ? "4" : "";
                    break;
            }
            // 状態表示を更新
            setSettings(false);

            // 部品チェック情報をリセットする
            if(isSettingsChanged)
            {
                // Runs after the refresh above and only for changes flagged in the switch. It
                // passes both `header` and the `meisai` rows so the helper can clear the check
                // info kept on them.
                fnc.resetBuhinCheckInfo(this.header, meisai);
            }
        }

        /// <summary>
        /// 末付けのCheckBoxの設定
        /// </summary>
        private void suetsukeSetting()
        {
            // With `SUETSUKE` on, binding is forced on and `Chk_Seihon` is locked. Print paper
            // sizes are cleared, the paper panel is disabled and both copy counts are zeroed and
            // disabled. Turning it off re-enables these controls and restores default paper sizes
            // but leaves `SEIHON` and its checkbox as they were.
            if ("1" == header.SUETSUKE)
            {
                header.SEIHON = "1";
                Chk_Seihon.Checked = true;
                Chk_Seihon.Enabled = false;
                Chk_CrossSeihon.Enabled = true;
                // The binding type and size defaults ("0" and "1") apply only when the field is
                // empty, so a choice made before `SUETSUKE` was turned on is kept. `seihonSetting`
                // leaves these fields empty when binding is off.
                if (header.SEIHON_SHURUI == "") { Chk_CrossSeihon.Checked = true; header.SEIHON_SHURUI = "0"; }
                Chk_SebariSeihon.Enabled = true;
                Chk_Manual.Enabled = true;
                Chk_SeihonSizeA1.Enabled = true;
                if (header.SEIHON_SIZE == "") { Chk_SeihonSizeA1.Checked = true; header.SEIHON_SIZE = "1"; };
                Chk_SeihonSizeA2.Enabled = true;
                Chk_SeihonSizeA3.Enabled = true;
                Btn_Sakusei.Enabled = true;
                // `HYOSHI_FLG` is changed only when `HYOSHI_SAKUBAN` has a non-blank value.
                // Otherwise it keeps whatever it held before.
                if (!string.IsNullOrWhiteSpace(header.HYOSHI_SAKUBAN))
                {
                    header.HYOSHI_FLG = "1";
                }
                // 印刷用紙サイズの処理
                header.SIZE_A1 = "";
                Chk_PrintPaperSizeA1toA1.Checked = false;
                Chk_PrintPaperSizeA1toA2.Checked = false;
                Chk_PrintPaperSizeA1toA3.Checked = false;
                Chk_PrintPaperSizeA1toA4.Checked = false;
                header.SIZE_A2 = "";
                Chk_PrintPaperSizeA2toA1.Checked = false;
                Chk_PrintPaperSizeA2toA2.Checked = false;
                Chk_PrintPaperSizeA2toA3.Checked = false;
                Chk_PrintPaperSizeA2toA4.Checked = false;
                header.SIZE_A3 = "";
                Chk_PrintPaperSizeA3toA1.Checked = false;
                Chk_PrintPaperSizeA3toA2.Checked = false;
                Chk_PrintPaperSizeA3toA3.Checked = false;
                Chk_PrintPaperSizeA3toA4.Checked = false;
                header.SIZE_A4 = "";
                Chk_PrintPaperSizeA4toA1.Checked = false;
                Chk_PrintPaperSizeA4toA2.Checked = false;
                Chk_PrintPaperSizeA4toA3.Checked = false;
                Chk_PrintPaperSizeA4toA4.Checked = false;
                Pnl_PrintPaperSize.Enabled = false;
                // 部・部品表・指示書添付の処理
                header.BUSU_BUHINHYO_SHIJISHO = 0;
                Txt_BusuBuhinhyoAndShijisho.Text = "";
                Txt_BusuBuhinhyoAndShijisho.Enabled = false;
                header.BUSU_SHIJISHO = 0;
                Txt_BusuShijisho.Text = "";
                Txt_BusuShijisho.Enabled = false;

                // Called in both branches after `header` has been changed, so the spread is
                // redrawn from the updated values.
                setSpread();
            }
            else
            {
                // `Chk_Seihon` is only re-enabled, not unchecked, so binding that was forced on by
                // `SUETSUKE` stays on until the user clears it.
                Chk_Seihon.Enabled = true;
                // 印刷用紙サイズの処理
                header.SIZE_A1 = "2";
                Chk_PrintPaperSizeA1toA2.Checked = true;
                header.SIZE_A2 = "3";
                Chk_PrintPaperSizeA2toA3.Checked = true;
                header.SIZE_A3 = "3";
                Chk_PrintPaperSizeA3toA3.Checked = true;
                header.SIZE_A4 = "4";
                Chk_PrintPaperSizeA4toA4.Checked = true;
                Pnl_PrintPaperSize.Enabled = true;
                // 部・部品表・指示書添付の処理
                Txt_BusuBuhinhyoAndShijisho.Enabled = true;
                Txt_BusuShijisho.Enabled = true;
                setSpread();
            }
        }

        /// <summary>
        /// 製本のCheckBoxの設定
        /// </summary>
        private void seihonSetting()
        {
            // Unlike the `SUETSUKE` path, turning binding on always resets type to "0" (cross) and
            // size to "1" (A1), overwriting any earlier choice. Turning it off empties both fields
            // and disables the type, size and `Btn_Sakusei` controls.
            if ("1" == header.SEIHON)
            {
                Chk_CrossSeihon.Enabled = true;
                Chk_CrossSeihon.Checked = true;
                header.SEIHON_SHURUI = "0";
                Chk_SebariSeihon.Enabled = true;
                Chk_Manual.Enabled = true;
                Chk_SeihonSizeA1.Enabled = true;
                Chk_SeihonSizeA1.Checked = true;
                header.SEIHON_SIZE = "1";
                Chk_SeihonSizeA2.Enabled = true;
                Chk_SeihonSizeA3.Enabled = true;
                Btn_Sakusei.Enabled = true;
                if (!string.IsNullOrWhiteSpace(header.HYOSHI_SAKUBAN))
                {
                    header.HYOSHI_FLG = "1";
                }
            }
            else
            {
                Chk_CrossSeihon.Enabled = false;
                Chk_SebariSeihon.Enabled = false;
                Chk_Manual.Enabled = false;
                Chk_SeihonSizeA1.Enabled = false;
                Chk_SeihonSizeA2.Enabled = false;
                Chk_SeihonSizeA3.Enabled = false;
                // These empty strings are the values `suetsukeSetting` tests for when it decides
                // whether to apply its defaults.
                header.SEIHON_SHURUI = "";
                header.SEIHON_SIZE = "";
                Btn_Sakusei.Enabled = false;
                if (!string.IsNullOrWhiteSpace(header.HYOSHI_SAKUBAN))
                {
                    // Mirrors the on branch: `HYOSHI_FLG` follows the binding state only when
                    // `HYOSHI_SAKUBAN` is non-blank.
                    header.HYOSHI_FLG = "0";
                }
            }
        }



        #region テキストボックスイベント処理
        /// <summary>
        /// Records the text box's value on entry through `fnc.getOriginValue`, using `header`. If
        /// the cast fails because the sender is not a `DmsTextBox`, the exception goes to
        /// `ShowException`.
        /// </summary>
        private void onFocusEnter(object sender, EventArgs e)
        {
            try
            {
                var dt = (DmsTextBox)sender;

                // 初め取得された値を保存する
                fnc.getOriginValue(dt, header);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        /// <summary>
        /// Copies the text box's text into the matching header field when focus leaves. A box whose
        /// `Name` is not listed changes nothing, and `resetStatusTxt` runs first in every case.
        /// </summary>
        private void onFocusLeaveText(object sender, EventArgs e)
        {
            try
            {
                resetStatusTxt();
                var dt = (DmsTextBox)sender;
                // 編集データ保持
                var txt = String.IsNullOrWhiteSpace(dt.Text) ? string.Empty : dt.Text;
                switch (dt.Name)
                {
                    case "Txt_Bikou":
                        header.BIKOU = txt;
                        break;
                    case "Txt_DeliveryTime":
                        header.KIBO_NOKI = txt;
                        break;
                    case "Txt_DaishiColor":
                        header.DAISHI_COLOR = txt;
                        // After `DAISHI_COLOR` is set, the settings display is refreshed so it
                        // shows the new color text.
                        setSettingsDisp();
                        break;
                    case "Txt_Sakuban":
                        header.SAKUBAN = txt;
                        break;

                    case "Txt_HutanCode":
                        header.FUTAN_CODE = txt;
                        break;
                    case "Txt_Tel":
                        header.HAIFUSAKI = txt;
                        break;
                    case "Txt_Haitatsusaki":
                        header.HAITATSUSAKI = txt;
                        break;

                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// For `Cmb_ProductKbn`, `PRODUCT_KBN_ID` takes the bound `SelectedValue` and
        /// `PRODUCT_KBN_VALUE` takes the displayed text. An exception here, such as one raised with
        /// nothing selected, goes to `ShowException`.
        /// </summary>
        private void onFocusLeaveCmb(object sender, EventArgs e)
        {
            try
            {
                resetStatusTxt();
                var dt = (DmsComboBox)sender;
                // 編集データ保持
                var txt = String.IsNullOrWhiteSpace(dt.Text) ? string.Empty : dt.Text;
                switch (dt.Name)
                {
                    case "Cmb_ProductKbn":
                        header.PRODUCT_KBN_ID = dt.SelectedValue.ToString();
                        header.PRODUCT_KBN_VALUE = ((Control)dt).Text.ToString();
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// テキストボックスのイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onFocusLeave(object sender, EventArgs e)
        {
            // Numeric text boxes hand off to `fnc.checkNumber`, which receives both `header` and
            // `meisai`, so the check and the storing of the value happen there, not in this
            // handler.
            try
            {
                resetStatusTxt();
                var dt = (DmsTextBox)sender;

                // 編集データ保持
                fnc.checkNumber(dt, this.header, this.meisai);

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion


        #region 右クリックメニュー処理


        /// <summary>
        /// スプレッド右クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spd_Detail_CellClick(object sender, CellClickEventArgs e)
        {
            // The menu opens only in the `NEW`, `UPDATE` and `NYUKO_REGIST` modes, only for the
            // right mouse button and only outside the column header.
            try
            {
                // 原図複写申請・原図複写変更モード時
                if (gamenMode == CopyRequestCommonFunc.MODE.NEW || gamenMode == CopyRequestCommonFunc.MODE.UPDATE || gamenMode == CopyRequestCommonFunc.MODE.NYUKO_REGIST)
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        // カラムヘッダーをクリックした時は表示しない
                        if (e.ColumnHeader == false)
                        {
                            var sheet = Spr_Detail.ActiveSheet;
                            // The clicked row is made active before `context.Show`, because
                            // `contextOpening`, `contextTenkaiOpening` and every menu handler read
                            // `ActiveRowIndex` instead of receiving the row.
                            sheet.ActiveRowIndex = e.Row;

                            // 右クリックメニュー表示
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
        /// 右クリックメニューの項目の活性非活性制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextOpening(object sender, CancelEventArgs e)
        {
            // Relies on `Spd_Detail_CellClick` having set `ActiveRowIndex`, and indexes `meisai`
            // with it directly.
            var sheet = Spr_Detail.ActiveSheet;
            var rowIdx = sheet.ActiveRowIndex;
            var docType = meisai[rowIdx].DOCUMENT_TYPE;
            var sagyo = meisai[rowIdx].SAGYO;

            // `&&` binds tighter than `||`. Item 2 is enabled for the three parts-list or
            // instruction document types only when `SAGYO` is non-blank, but for the
            // drawing-catalog type regardless of `SAGYO`. Example: an instruction row with a blank
            // `SAGYO` is disabled, while a catalog row with a blank `SAGYO` is enabled.
            context.Items[2].Enabled = ("(PF)部品表" == docType || "(PG)購入仕様書" == docType || "指示書" == docType) && !string.IsNullOrWhiteSpace(sagyo) || "図面目録" == docType;
            // Item 0 is enabled only on level-1 rows.
            context.Items[0].Enabled = meisai[rowIdx].LV == 1;

        }
        /// <summary>
        /// 展開処理の場合、右クリックメニューの項目の活性非活性制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextTenkaiOpening(object sender, EventArgs e)
        {
            // Enables each sub-item of item 2 by the active row's document type. Sub-item 0 is for
            // instructions, sub-items 1 and 2 for the two parts-list types, and sub-item 3 for the
            // drawing catalog, so these positions must match the order in which the sub-menu was
            // built.
            var sheet = Spr_Detail.ActiveSheet;
            var rowIdx = sheet.ActiveRowIndex;
            var docType = meisai[rowIdx].DOCUMENT_TYPE;

            ((DmsToolStripMenuItem)context.Items[2]).DropDownItems[0].Enabled = ("指示書" == docType);
            ((DmsToolStripMenuItem)context.Items[2]).DropDownItems[1].Enabled = ("(PF)部品表" == docType || "(PG)購入仕様書" == docType);
            ((DmsToolStripMenuItem)context.Items[2]).DropDownItems[2].Enabled = ("(PF)部品表" == docType || "(PG)購入仕様書" == docType);
            ((DmsToolStripMenuItem)context.Items[2]).DropDownItems[3].Enabled = ("図面目録" == docType);
        }


        /// <summary>
        /// 右クリックメニュー 行追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuAdd_Click(object sender, EventArgs e)
        {
            // `rowIdx` is captured before the insert, so the active cell set afterwards lands on
            // the new empty row now sitting at that index, with editing started in its `ZUBAN`
            // column.
            try
            {
                var sheet = Spr_Detail.ActiveSheet;
                int rowIdx = sheet.ActiveRowIndex;

                // 起点行の下に空白行を追加
                meisai.Insert(sheet.ActiveRowIndex, new CopyRequestMeisaiInfo());

                // 図番カラムをアクティブにする
                sheet.SetActiveCell(rowIdx, colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()]);

                //編集モードに入る
                Spr_Detail.StartCellEditing(null, false);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 右クリックメニュー 行削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // `fnc.deleteTargetRow` removes the selected rows from `meisai` using the sheet
                // and the column index map.
                var sheet = Spr_Detail.ActiveSheet;
                // 選択された行を削除する
                fnc.deleteTargetRow(sheet, colIdxList, this.meisai, this.header);

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
            finally
            {
                // Runs even when the delete throws, so the list bound to the spread never ends up
                // empty and there is always a row to click.
                if (meisai.Count == 0)
                {
                    meisai.Add(new CopyRequestMeisaiInfo());
                }
            }


        }

        /// <summary>
        /// 右クリックメニュー 指示書の展開
        /// 選択された作業記号配下指示書を展開する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuTenkaiShiji_Click(object sender, EventArgs e)
        {
            try
            {
                var sheet = Spr_Detail.ActiveSheet;
                //作業記号が設定されているかチェック
                var rowIdx = sheet.ActiveRowIndex;
                // `checkSagyo` runs first, and if it throws, the expansion is skipped and the
                // exception is shown.
                checkSagyo(sheet, colIdxList, rowIdx);
                // 展開処理 指示書
                getTenkaiInfo(TENKAI.SHIJI, TABLE.TBW_SAGYO_LINK);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 右クリックメニュー (未取得分のみの）親部品表の展開
        /// 選択された作業記号配下の親部品表を展開する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuTenkaiBuhin_Click(object sender, EventArgs e)
        {
            try
            {
                var sheet = Spr_Detail.ActiveSheet;
                //作業記号が設定されているかチェック
                var rowIdx = sheet.ActiveRowIndex;
                checkSagyo(sheet, colIdxList, rowIdx);
                // 展開処理 部品表
                getTenkaiInfo(TENKAI.BUHIN, TABLE.TBW_SAGYO_LINK);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 右クリックメニュー 親部品表(全展開)の部品展開
        /// 選択された作業記号配下の親部品表を展開する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuTenkaiBuhinAll_Click(object sender, EventArgs e)
        {
            try
            {
                var sheet = Spr_Detail.ActiveSheet;
                //作業記号が設定されているかチェック
                var rowIdx = sheet.ActiveRowIndex;
                // Same steps as the parts-list item, but `BUHIN_ALL` is the only type that makes
                // `getTenkaiInfo` send `ZentenkaiFlg` "1".
                checkSagyo(sheet, colIdxList, rowIdx);
                // 展開処理 部品表全展開
                getTenkaiInfo(TENKAI.BUHIN_ALL, TABLE.TBW_SAGYO_LINK);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 右クリックメニュー 図面目録の展開
        /// 選択された図面目録を展開する。無い場合は、新規作成する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuTenkaiMokuroku_Click(object sender, EventArgs e)
        {
            try
            {
                // 展開処理 図面目録
                getTenkaiInfo(TENKAI.MOKUROKU, TABLE.TBW_LINK);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 右クリックメニュー 原図庫払出歴の展開
        /// 選択された原図庫払出歴の展開処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuGenzukoTenkai_Click(object sender, EventArgs e)
        {
            try
            {
                // 展開処理 原図庫払出歴処理
                getTenkaiInfo(TENKAI.GENZUKO, TABLE.TBW_LINK);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 右クリックメニューの展開処理 共通
        /// </summary>
        /// <param name="type">展開したい内容の種類</param>
        /// <param name="table">データの登録テーブル 作業記号展開なら作業記号明細、それ以外なら図面管理部品表明細</param>
        private void getTenkaiInfo(TENKAI type, TABLE table)
        {
            // Posts the active row's keys with flags derived from `type` and `table`, waits for
            // the reply, and inserts the returned rows directly below the active row in response
            // order. It then renumbers sort keys and, when needed, adds a trailing blank row.
            var sheet = Spr_Detail.ActiveSheet;
            var rowIdx = sheet.ActiveRowIndex;

            //右クリックした行を初期値として設定
            var insertRowIdx = rowIdx;
            // Nothing happens when there is no active cell or no valid row, such as index -1.
            if (sheet.ActiveCell != null && rowIdx >= 0)
            {
                var rowData = meisai[rowIdx];

                //その行のレコードIDを取得
                var recordId = rowData.RECORD_ID;
                var zuban = rowData.ZUBAN.Trim();
                var sagyo = rowData.SAGYO;
                var sortKey = rowData.SORT_KEY.ToString();
                var level = rowData.LV.ToString();

                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    //処理区分を設定する。
                    req.WebAPI = WebAPIDefine.G8xxWebApi;
                    req.ProcName = DmsLang.GetText(DmsLbl.kenGetMsg);
                    req.ProcId = ProcDefine.G8002;

                    req.SetParams(JSON_REQ.RecordId.ToString(), recordId); // レコードID
                    req.SetParams(JSON_REQ.Zuban.ToString(), zuban); // 図面番号
                    req.SetParams(JSON_REQ.Sagyo.ToString(), sagyo); // 作業記号
                    req.SetParams(JSON_REQ.SortKey.ToString(), sortKey); // ソートキー
                    req.SetParams(JSON_REQ.Level.ToString(), level); // レベル
                    req.SetParams(JSON_REQ.ProcType.ToString(), REQUEST_PROC_TYPE.TENKAI.ToString()); // 処理区分
                    // The flags are derived as follows. `BUHIN_ALL` → `ZentenkaiFlg` "1",
                    // `TBW_LINK` → `TableFlg` "1" and `MOKUROKU` → `MokurokuFlg` "1". Example:
                    // `GENZUKO` with `TBW_LINK` sends "0", "1", "0".
                    req.SetParams(JSON_REQ.ZentenkaiFlg.ToString(), type == TENKAI.BUHIN_ALL ? "1" : "0"); // 全展開フラグ
                    req.SetParams(JSON_REQ.TableFlg.ToString(), table == TABLE.TBW_LINK ? "1" : "0"); // テーブルフラグ
                    req.SetParams(JSON_REQ.MokurokuFlg.ToString(), type == TENKAI.MOKUROKU ? "1" : "0"); // 図面目録展開フラグ
                    req.SetParams(JSON_REQ.GroupIdList.ToString(), fnc.groupIdList); // グループIDリスト
                    req.SetParams(JSON_REQ.KomokuIdList.ToString(), fnc.komokuIdList); // 項目IDリスト
                    req.SetParams(JSON_REQ.DataKbn.ToString(), "R"); // データ区分

                    // Reading `task.Result` waits for the post to finish, so every insertion below
                    // happens inside this click handler.
                    var task = req.DoPostAsync(true, "");

                    if (task.Result)
                    {
                        // Returned rows are used only when the request succeeded and no message id
                        // came back. Otherwise nothing is inserted.
                        if (String.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            var tenkaiInfo = req.DeserializeObject<List<CopyRequestMeisaiInfo>>(JSON_RES.DocumentInfo.ToString());

                            if (tenkaiInfo.Count == 0)
                            {
                                DMSMessageBox.ShowMessage("E0010"); //該当データがありません
                            }
                            else
                            {
                                // The document type is read from the spread cell's display text,
                                // not from `meisai`. The origin row is colored `DodgerBlue` only
                                // for parts-list expansions of parts-list rows, and
                                // `menuSortBuhyo` resets that color.
                                var documentType = sheet.Cells[rowIdx, colIdxList[COLUMNS_MEISAI_INFO.DOCUMENT_TYPE.ToString()]].Text;
                                if ((TENKAI.BUHIN.Equals(type) || TENKAI.BUHIN_ALL.Equals(type)) && ("(PF)部品表".Equals(documentType) || "(PG)購入仕様書".Equals(documentType)))
                                {
                                    sheet.Rows[rowIdx].ForeColor = System.Drawing.Color.DodgerBlue;
                                }
                                // `rowIdx` is incremented before each insert, so the returned rows
                                // keep their order. Example: origin row 4 with three results
                                // inserts them at 5, 6 and 7, and the former row 5 moves to 8.
                                foreach (var insert in tenkaiInfo)
                                {
                                    // SORT_KEY、帳票区分のプロパティ設定処理
                                    setSortKeyDoctype(insert);
                                    // 挿入する行
                                    rowIdx++;
                                    // 展開して取得したデータにインデントを追加する
                                    insert.ZUBAN = fnc.addIndent(insert.ZUBAN, insert.LV);
                                    // 行を挿入する
                                    meisai.Insert(rowIdx, insert);
                                }
                                // 取得した配下部品の数だけ↑に挿入しているので、起点行以下の行のSortKeyをセットし直す
                                fnc.setSortKeyBuhyo(this.meisai, insertRowIdx, tenkaiInfo.Count);
                            }
                        }
                    }

                }
                //最終行で行を展開した時、空白行を生成する
                if (meisai.Count == sheet.ActiveRowIndex + 1)
                {
                    meisai.Add(new CopyRequestMeisaiInfo());
                }

            }
        }
        #endregion


        /// <summary>
        /// 右クリックメニュー 並び替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuSortBuhyo_Click(object sender, EventArgs e)
        {
            // Checks all non-blank rows, drops blank `ZUBAN` rows, sorts by `SORT_KEY`, binds the
            // new list and resets the row colors. If a step throws, the steps after it are
            // skipped, but the `finally` block still runs.
            var sheet = Spr_Detail.ActiveSheet;
            try
            {
                //空白行以外でエラーが無いか確認
                fnc.checkZubanAllRows(sheet, colIdxList, meisai);
                //空白行を削除
                fnc.deleteBlankZubanRows(meisai);
                //ソートをかける
                meisai = new BindingList<CopyRequestMeisaiInfo>(meisai.OrderBy(x => x.SORT_KEY).ToList());
                //ソート順をデータソースに反映
                Spr_Detail.ActiveSheet.DataSource = meisai;
                //全行の文字色を黒にリセット
                fnc.AllRowResetForeColor();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
            finally
            {
                // Keeps at least one row after blank rows are deleted. If an exception happened
                // before the reassignment, the row is added to the list that is still bound to the
                // spread.
                if (meisai.Count == 0)
                {
                    meisai.Add(new CopyRequestMeisaiInfo());
                }
            }
        }
    }
}
