/*
 * Checks every input on the instruction form before it is saved, and answers whether the save may
 * go ahead. ValidateSave reads the header controls, then each row of the Spr_ShijishoMeisai detail
 * grid. Every failure it finds marks the offending control or cell and throws a LogicException
 * carrying a message id. A check-in save adds stricter rules and then asks fnc for server-side
 * information about the row drawing numbers; that step can return false after showing its own
 * messages. The private and static helpers below hold the per-cell and per-control rules that
 * ValidateSave calls, each following the same mark, focus and throw pattern.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 指示書　フォーム
    /// </summary>
    public partial class GP0002A_Shijisho : DrawingManagementCommon.FormControl.DmsBaseForm
    {
        #region チェックイン共通処理

        /// <summary>
        /// 保存処理の入力チェックを行います。
        /// </summary>
        /// <param name="type">保存タイプ</param>
        /// <returns></returns>
        private bool ValidateSave(Common.ShijishoCommonFunc.SAVE_TYPE type)
        {
            // ValidateSaiban runs before any field check, so its rules take effect first whatever
            // the save type.
            ValidateSaiban();

            // Check-in adds rules that an ordinary save skips: the half-width character checks, at
            // least one of the four quantities, the delivery ranges, required work and item name,
            // and the drawing number lookup at the end.
            bool isCheckIn = (type == Common.ShijishoCommonFunc.SAVE_TYPE.CHECKIN);

            // Header text fields are optional, so each one is length-checked only when it has
            // text; the limit is the number passed to Validator.ValidateLength.
            if (!string.IsNullOrEmpty(Txt_HakkoName.Text))
            {
                DrawingManagementCommon.Validation.Validator.ValidateLength(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.IDS_LBL_HAKKO_MEI.ToString()), Txt_HakkoName, 80);
            }

            if (!string.IsNullOrEmpty(Txt_HakkoRiyu.Text))
            {
                DrawingManagementCommon.Validation.Validator.ValidateLength(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.IDS_LBL_HAKKO_RIYU.ToString()), Txt_HakkoRiyu, 256);
            }

            //関連指示書連番
            for (int i = 1; i <= 3; i++)
            {
                // For i = 1 to 3 this builds Txt_KanrenShijishoNo1 to Txt_KanrenShijishoNo3 and
                // looks each one up under the title label's parent, so all three boxes must sit in
                // that same container.
                string itemName = string.Format("Txt_KanrenShijishoNo{0}", i);
                DrawingManagementCommon.FormControl.DmsTextBox control = fnc.GetControl<DrawingManagementCommon.FormControl.DmsTextBox>(Lbl_KanrenShijishoTitle.Parent, itemName);
                if (!string.IsNullOrEmpty(control.Text))
                {
                    if (isCheckIn)
                    {
                        // Only on check-in must a related number be half-width alphanumeric or
                        // symbol; the 15 limit applies to both save types.
                        ValidateHalfsizeAlphanumericSymbol(Lbl_KanrenShijishoTitle.Text, control);
                    }
                    DrawingManagementCommon.Validation.Validator.ValidateLength(Lbl_KanrenShijishoTitle.Text, control, 15);
                }
            }

            //実施日
            if (!string.IsNullOrEmpty(Txt_Jisshi.Text))
            {
                DrawingManagementCommon.Validation.Validator.ValidateLength(Lbl_JisshiTitle.Text, Txt_Jisshi, 30);
            }

            if (!string.IsNullOrEmpty(Cmb_BadCode.Text))
            {
                //文字数
                DrawingManagementCommon.Validation.Validator.ValidateLength(Lbl_FuryoCode.Text, Cmb_BadCode.Text, 6);
                // The pattern accepts digits, ASCII letters, '~' and '-' only, so "AB-1~" passes
                // and "AB_1" fails. Unlike the other checks, the exception gets the label id
                // string instead of the label text.
                if (!Stec.Common.Utility.StringUtility.IsMatch(Cmb_BadCode.Text, "^[0-9a-zA-Z~-]*$"))
                {
                    Cmb_BadCode.SetErrorColor();
                    Cmb_BadCode.Focus();
                    throw new Stec.Common.Exception.LogicException("ES0023", DrawingManagementCommon.Lang.LabelId.IDS_LBL_FURYO_CODE.ToString());
                }
            }

            //部品票№
            if (!string.IsNullOrEmpty(Txt_BuhinhyoNo.Text))
            {
                DrawingManagementCommon.Validation.Validator.ValidateLength(Lbl_BuhinhyoNo.Text, Txt_BuhinhyoNo, 30);
            }

            //備考
            if (!string.IsNullOrEmpty(Txt_Biko.Text))
            {
                DrawingManagementCommon.Validation.Validator.ValidateLength(Lbl_BikoTitle.Text, Txt_Biko, 256);

                // Lines.Length counts the lines of the multiline text. With a limit of 5 and six
                // lines entered, EP0046 reports the title, 5 and 6.
                int lineCount = Txt_Biko.Lines.Length;
                if (lineCount > maxLineBiko)
                {
                    Txt_Biko.SetErrorColor();
                    throw new Stec.Common.Exception.LogicException("EP0046", Lbl_BikoTitle.Text, maxLineBiko.ToString(), lineCount.ToString());
                }
            }

            // The mail checkbox and the mail group work as a pair: ticking the box requires a
            // selected group, and the next block requires the box whenever the group has text.
            if (Chk_MaileHaishin.Checked == true)
            {
                DrawingManagementCommon.Validation.Validator.ValidateRequiredSelected(Lbl_mailTehaiGroup.Text, Cmb_MailHaishinGroup);
            }

            if (!string.IsNullOrEmpty(Cmb_MailHaishinGroup.Text))
            {
                CheckboxValidateRequired(Lbl_maileHaishin.Text, Chk_MaileHaishin);
            }

            //配置数
            bool isAllDaisuEmpty = true;
            for (int i = 0; i < 4; i++)
            {
                // 'A' + i gives the letters A to D, so the loop checks Txt_DaisuA to Txt_DaisuD,
                // all of them found under the quantity title's parent.
                char alphabet = (char)('A' + i);
                var control = fnc.GetControl<DrawingManagementCommon.FormControl.DmsTextBox>(Lbl_DaisuTitle.Parent, string.Format("Txt_Daisu{0}", alphabet));
                if (!string.IsNullOrEmpty(control.Text))
                {
                    // The item name shown in messages joins the quantity title and the translated
                    // letter.
                    string daisuTitle = Lbl_DaisuTitle.Text + DrawingManagementCommon.Lang.DmsLanguage.GetText(alphabet.ToString());
                    DrawingManagementCommon.Validation.Validator.ValidateInteger(daisuTitle, control);
                    DrawingManagementCommon.Validation.Validator.ValidateLength(daisuTitle, control, 5);
                    // A single non-empty box is enough to clear the flag. The flag is only read
                    // for check-in.
                    isAllDaisuEmpty = false;
                }
            }
            // On check-in, four empty boxes colour all four, put focus on A and throw ES0019,
            // meaning at least one of A to D is required.
            if (isCheckIn && isAllDaisuEmpty)
            {
                Txt_DaisuD.SetErrorColor();
                Txt_DaisuC.SetErrorColor();
                Txt_DaisuB.SetErrorColor();
                Txt_DaisuA.SetErrorColor();
                Txt_DaisuA.Focus();
                //配置数Aから配置数Dのうち少なくともいずれか1つは入力してください。
                throw new Stec.Common.Exception.LogicException("ES0019");
            }

            //受領期限
            if (!string.IsNullOrEmpty(Date_KiboNoki.Text))
            {
                DrawingManagementCommon.Validation.Validator.ValidateLength(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.IDS_LBL_JUURYOU_KIGEN.ToString()), Date_KiboNoki, 256);
            }

            //配布引当
            if (!string.IsNullOrEmpty(Txt_HaifuHikae.Text))
            {
                // The allocation value must be an integer of at most 2 by the length rule;
                // check-in further limits it to 0 to 99.
                DrawingManagementCommon.Validation.Validator.ValidateInteger(Lbl_HaifuHikae.Text, Txt_HaifuHikae);
                DrawingManagementCommon.Validation.Validator.ValidateLength(Lbl_HaifuHikae.Text, Txt_HaifuHikae, 2);

                if (isCheckIn)
                {
                    DrawingManagementCommon.Validation.Validator.ValidateIntegerRange(Lbl_HaifuHikae.Text, Txt_HaifuHikae, 0, 99, true);
                }
            }

            //配布先
            for (int i = 2; i < 8; i++)
            {
                // i runs from 2 to 7, six delivery rows. Each row has a name box Txt_Haifu{i}Name
                // and a count box Txt_Haifu{i} inside Lay_Haifusaki, and its message label comes
                // from the language key haifu{i}.
                string haifu = DrawingManagementCommon.Lang.DmsLanguage.GetText($"haifu{i}");
                var name = fnc.GetControl<DrawingManagementCommon.FormControl.DmsTextBox>(Lay_Haifusaki, string.Format("Txt_Haifu{0}Name", i));
                var val = fnc.GetControl<DrawingManagementCommon.FormControl.DmsTextBox>(Lay_Haifusaki, string.Format("Txt_Haifu{0}", i));

                if (!string.IsNullOrEmpty(name.Text))
                {
                    // A name is length-checked whenever it is present, even with no count.
                    DrawingManagementCommon.Validation.Validator.ValidateLength(haifu, name, 12);
                }
                if (!string.IsNullOrEmpty(val.Text))
                {
                    //数値チェック
                    DrawingManagementCommon.Validation.Validator.ValidateInteger(haifu, val);
                    //文字数
                    DrawingManagementCommon.Validation.Validator.ValidateLength(haifu, val, 2);

                    if (isCheckIn)
                    {
                        //範囲チェック
                        DrawingManagementCommon.Validation.Validator.ValidateIntegerRange(haifu, val, 0, 99, true);

                        // int.Parse is reached only after the Validator integer and range calls on
                        // the same text.
                        int value = int.Parse(val.Text);
                        if (value != 0)
                        {
                            // A non-zero count needs a destination name. "5" with an empty name
                            // fails here, while "0" with an empty name passes.
                            DrawingManagementCommon.Validation.Validator.ValidateRequired(haifu, name);
                        }
                    }
                }
            }

            //型式
            if (!string.IsNullOrEmpty(Txt_Katashiki.Text))
            {
                //文字数
                DrawingManagementCommon.Validation.Validator.ValidateLength(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.IDS_LBL_KATASHIKI.ToString()), Txt_Katashiki, 100);
            }

            //納入先
            if (!string.IsNullOrEmpty(Txt_Nonyusaki.Text))
            {
                //文字数
                DrawingManagementCommon.Validation.Validator.ValidateLength(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.IDS_LBL_NONYUSAKI.ToString()), Txt_Nonyusaki, 200);
            }

            //特記事項
            if (!string.IsNullOrEmpty(Txt_Tokki.Text))
            {
                // The special notes field has the largest header limit, 3000.
                DrawingManagementCommon.Validation.Validator.ValidateLength(Lbl_Tokki.Text, Txt_Tokki, 3000);
            }

            // The row loop runs over the grid's active sheet by index, so rows are checked top to
            // bottom and the first failing row stops the save.
            FarPoint.Win.Spread.SheetView sheet = Spr_ShijishoMeisai.ActiveSheet;
            for (int i = 0; i < sheet.RowCount; i++)
            {
                // fnc.RemoveLineCodes runs on each row before the empty test, so both the
                // emptiness decision and every later check see the row as it is after that call.
                fnc.RemoveLineCodes(i);
                // Rows that fnc treats as empty are skipped completely, so trailing blank rows
                // never fail.
                if (fnc.IsEmptyMeisaiRecord(i)) continue;

                //D～A
                ValidateIntegerRange(Spr_ShijishoMeisai, i, meisaiColumnIndex.D, -999999, 999999, DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.IDS_LBL_HAISUU_D), isUchisu: true);
                // The four quantity columns D to A take -999999 to 999999. isUchisu sends the text
                // through InspectionNumberFormat before parsing, and empty cells pass.
                ValidateIntegerRange(Spr_ShijishoMeisai, i, meisaiColumnIndex.C, -999999, 999999, DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.IDS_LBL_HAISUU_C), isUchisu: true);
                ValidateIntegerRange(Spr_ShijishoMeisai, i, meisaiColumnIndex.B, -999999, 999999, DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.IDS_LBL_HAISUU_B), isUchisu: true);
                ValidateIntegerRange(Spr_ShijishoMeisai, i, meisaiColumnIndex.A, -999999, 999999, DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.IDS_LBL_HAISUU_A), isUchisu: true);
                //コード文字数
                ValidateLength(Spr_ShijishoMeisai, i, meisaiColumnIndex.CODE, 3, DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.IDS_LBL_HINMEI_CODE));

                //図面番号
                ValidateLength(Spr_ShijishoMeisai, i, meisaiColumnIndex.ZUBAN, 20, DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.IDS_LBL_ZUBAN_NO));
                if (isCheckIn)
                {
                    //半角英数記号
                    validateSpreadHalfAlphaNumberKigou(Spr_ShijishoMeisai, i, meisaiColumnIndex.ZUBAN, DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.IDS_LBL_ZUBAN_NO));
                }

                //作業
                if (isCheckIn)
                {
                    // The work cell gets its letter rule only on check-in, but the 1-length limit
                    // applies to every save.
                    ValidateSagyo(Spr_ShijishoMeisai, i, meisaiColumnIndex.SAGYO, DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.IDS_LBL_SAGYO));
                }
                ValidateLength(Spr_ShijishoMeisai, i, meisaiColumnIndex.SAGYO, 1, DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.IDS_LBL_SAGYO));

                //品名
                if (isCheckIn)
                {
                    // The item name is required only on check-in. Its 80 limit and the limits on
                    // the code, drawing number, material, model and note columns apply to both
                    // save types.
                    ValidateRequired(Spr_ShijishoMeisai, i, meisaiColumnIndex.HINMEI, DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.IDS_LBL_HINMEI_NO));
                }
                ValidateLength(Spr_ShijishoMeisai, i, meisaiColumnIndex.HINMEI, 80, DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.IDS_LBL_HINMEI_NO));

                //材質
                ValidateLength(Spr_ShijishoMeisai, i, meisaiColumnIndex.ZAISHITSU, 60, DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.IDS_LBL_ZAISHITSU));
                ValidateLength(Spr_ShijishoMeisai, i, meisaiColumnIndex.KATASHIKI, 120, DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.IDS_LBL_KATASHIKI));

                // The drawing number and model text are read through fnc rather than from the
                // sheet directly, and they drive the model rule below.
                string zuban = fnc.GetCellText(i, meisaiColumnIndex.ZUBAN);
                string katashiki = fnc.GetCellText(i, meisaiColumnIndex.KATASHIKI);

                if (isCheckIn)
                {
                    // 図面番号が入力されていない場合には型式をチェック
                    if (string.IsNullOrWhiteSpace(zuban) && !string.IsNullOrWhiteSpace(katashiki))
                    {
                        // A model is held to the half-width rule only when it stands in for a
                        // missing drawing number. When a drawing number exists, that number
                        // already got the check above.
                        validateSpreadHalfAlphaNumberKigou(Spr_ShijishoMeisai, i, meisaiColumnIndex.KATASHIKI, DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.IDS_LBL_KATASHIKI));
                    }
                }

                //備考 
                ValidateLength(Spr_ShijishoMeisai, i, meisaiColumnIndex.BIKO, 1208, DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.IDS_LBL_BIKO));

                //属性改訂番号
                if (!string.IsNullOrWhiteSpace(fnc.GetCellText(i, meisaiColumnIndex.ZOKUSEI_KAITEI_NO)))
                {
                    // The attribute revision number is range-checked (0 to 99999) only when it is
                    // not blank or whitespace.
                    ValidateIntegerRange(Spr_ShijishoMeisai, i, meisaiColumnIndex.ZOKUSEI_KAITEI_NO, 0, 99999, DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.IDS_LBL_ZOKUSEI_KAITEI_NO));
                }
            }
            // 指示書登録時のみ、品番存在チェック
            if (!isCheckIn)
            {
                // Past this point only check-in remains. An ordinary save succeeds once every
                // field and row rule has passed.
                return true;
            }

            List<string> zubanList = fnc.GetZubanList();
            // With no drawing numbers collected from the grid there is nothing to look up, so
            // check-in succeeds without calling the server.
            if (zubanList.Count == 0) return true;

            Dictionary<Enum, object> retParam;
            // A failed lookup returns false with no exception. retParam is then read under three
            // keys: the rejected numbers, the checked-out numbers and the latest revision list.
            if (!fnc.GetBeforeCheckInInfo(zubanList, out retParam)) return false;
            List<string> ngZubanList = (List<string>)retParam[Common.ShijishoCommonFunc.REQ_SHIJI.NGZubanList];
            DataTable checkOutTable = (DataTable)retParam[Common.ShijishoCommonFunc.REQ_SHIJI.OnCheckOutZubanList];
            // 最新改訂情報
            List<Common.ShijishoCommonFunc.LatestKaiteiInfo> latestKaiteiInfos = (List<Common.ShijishoCommonFunc.LatestKaiteiInfo>)retParam[Common.ShijishoCommonFunc.REQ_SHIJI.LatestKaiteiList];
            // 改訂相違情報DataTableを作成
            DataTable kaiteiDiffInfoTable = fnc.SetLatestKaiteiInfo(latestKaiteiInfos, false, true);
            // When the revision comparison yields rows, the difference list is shown before the
            // rejection checks. It therefore still appears on a check-in that then returns false.
            if ((kaiteiDiffInfoTable.Rows.Count > 0))
            {
                //改訂差異が存在した場合、改訂相違一覧画面を前面表示する
                fnc.ShowKaiteiChangeList(kaiteiDiffInfoTable);
            }
            // Both message kinds are shown before the single return, so a user with rejected and
            // checked-out numbers sees both lists at once.
            bool isNotCheinCheckIn = false;
            if (ngZubanList.Count > 0)
            {
                fnc.DispNGZubanMessage(ngZubanList);
                isNotCheinCheckIn = true;
            }
            if (checkOutTable.Rows.Count > 0)
            {
                fnc.DispCheckOutZubanMessage(checkOutTable);
                isNotCheinCheckIn = true;
            }
            if (isNotCheinCheckIn) return false;

            // チェックイン可能だった場合、最新改訂差異のある品番（編集可能）が存在する場合
            // 配置数が0以上で図番未入力の行に未入力メッセージ、条件はチェックイン処理に合わせる
            if ((kaiteiDiffInfoTable.Rows.Count > 0))
            {
                // This final gate runs only when revision differences exist. It returns false when
                // fnc's check on those differences and the grid columns fails.
                if (!fnc.CheckHasKaiteiDiffTehai(kaiteiDiffInfoTable, meisaiColumnIndex))
                {
                    return false;
                }
            }
            return true;
        }
        #region 各書式設定のバリデーションチェック

        /// <summary>
        /// 半角英数記号チェック（文字列チェック）
        /// </summary>
        /// <param name="itemName">項目名</param>
        /// <param name="control"></param>
        public static void ValidateHalfsizeAlphanumericSymbol(string itemName, object control)
        {
            //文字列取得
            string text = string.Empty;
            // A null control, or any type other than DmsTextBox, passes silently. Empty text also
            // passes, because the pattern uses '*'.
            if (control != null)
            {
                if (control is DrawingManagementCommon.FormControl.DmsTextBox)
                {
                    text = ((DrawingManagementCommon.FormControl.DmsTextBox)control).Text;
                    // The range '!' to '~' covers all printable ASCII except space, so "AB-12/3"
                    // passes while a space or any full-width character fails.
                    if (!Stec.Common.Utility.StringUtility.IsMatch(text, "^[0-9a-zA-Z!-~]*$"))
                    {
                        ((DrawingManagementCommon.FormControl.DmsTextBox)control).SetErrorColor();
                        ((DrawingManagementCommon.FormControl.DmsTextBox)control).Focus();
                        throw new Stec.Common.Exception.LogicException("ES0023", itemName);
                    }
                }
            }
        }


        /// <summary>
        /// チェックボックス空チェック
        /// </summary>
        /// <param name="itemName">項目名</param>
        /// <param name="control"></param>
        public static void CheckboxValidateRequired(string itemName, object control)
        {
            // The checkbox counterpart of the required check: it passes silently for null or for
            // anything that is not a DmsCheckbox, and throws E0001 only for an unticked one.
            bool text = false;
            if (control != null)
            {
                if (control is DrawingManagementCommon.FormControl.DmsCheckbox)
                {
                    text = ((DrawingManagementCommon.FormControl.DmsCheckbox)control).Checked;
                    if (text == false)
                    {
                        ((DrawingManagementCommon.FormControl.DmsCheckbox)control).SetErrorColor();
                        ((DrawingManagementCommon.FormControl.DmsCheckbox)control).Focus();
                        throw new Stec.Common.Exception.LogicException("E0001", itemName);
                    }
                }
            }
        }


        /// <summary>
        /// 整数型チェック
        /// </summary>
        /// <param name="rowIndex">行インデックス</param>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="isEmptyOK">空OK区分</param>
        /// <param name="isUchisu">数値チェックをUチェックに置き換える区分</param>
        /// <param name="itemName">項目名</param>
        private void ValidateInteger(DrawingManagementCommon.FormControl.DmsSpread spread, int rowIndex, int columnIndex, string itemName, bool isEmptyOK = true, bool isUchisu = false)
        {
            // Grid integer check. It reads the cell text, may replace it with a formatted value,
            // and on failure marks the cell and brings it into view before throwing E0006 with the
            // rejected text.
            FarPoint.Win.Spread.SheetView sheet = spread.ActiveSheet;

            string value = sheet.Cells[rowIndex, columnIndex].Text;

            if (isUchisu)
            {
                // With isUchisu, the InspectionNumberFormat result replaces the raw text only when
                // it is non-empty. An empty result leaves the raw cell text to be checked.
                if (!InspectionNumberFormat(sheet.Cells[rowIndex, columnIndex].Text, true).Equals(String.Empty))
                {
                    value = InspectionNumberFormat(sheet.Cells[rowIndex, columnIndex].Text, true);
                }
            }

            // The empty test runs after the formatting step, so it looks at whichever value was
            // chosen above.
            if (isEmptyOK && string.IsNullOrEmpty(value))
            {
                return;
            }

            //整数チェック
            if (!Stec.Common.Utility.NumberUtility.IsIntParse(value))
            {
                // Every spread helper in this file uses the same failure sequence: error back
                // colour, active cell, scroll into view, throw. The user therefore lands on the
                // offending cell.
                sheet.Cells[rowIndex, columnIndex].BackColor = DrawingManagementCommon.Const.DmsConstColor.ERROR_BACK_COLOR;
                sheet.SetActiveCell(rowIndex, columnIndex);
                spread.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Nearest, FarPoint.Win.Spread.HorizontalPosition.Nearest);
                throw new Stec.Common.Exception.LogicException("E0006", itemName, value);
            }
        }
        /// <summary>
        /// 整数型（範囲）チェック
        /// </summary>
        /// <param name="rowIndex">行インデックス</param>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <param name="itemName">項目名</param>
        /// <param name="isEmptyOK">空OK区分</param>
        /// <param name="isUchisu">数値チェックをUチェックに置き換える区分</param>
        private void ValidateIntegerRange(DrawingManagementCommon.FormControl.DmsSpread spread, int rowIndex, int columnIndex, int min, int max, string itemName, bool isEmptyOK = true, bool isUchisu = false)
        {
            // Range check built on ValidateInteger. The type check runs first so that the
            // int.Parse below receives text that passed it.
            FarPoint.Win.Spread.SheetView sheet = spread.ActiveSheet;

            //型
            ValidateInteger(spread, rowIndex, columnIndex, itemName, isEmptyOK, isUchisu);

            string value = sheet.Cells[rowIndex, columnIndex].Text;

            if (isUchisu)
            {
                // Here the formatted value is used even when InspectionNumberFormat returns empty.
                // With isEmptyOK that empty result returns early.
                value = InspectionNumberFormat(sheet.Cells[rowIndex, columnIndex].Text, true);
            }

            if (isEmptyOK && string.IsNullOrEmpty(value))
            {
                return;
            }

            int val = int.Parse(value);
            // Both bounds are inclusive. With min -999999 and max 999999, "999999" passes and
            // "1000000" throws E0007 with the min, the max and the entered text.
            if (val < min || max < val)
            {
                sheet.Cells[rowIndex, columnIndex].BackColor = DrawingManagementCommon.Const.DmsConstColor.ERROR_BACK_COLOR;
                sheet.SetActiveCell(rowIndex, columnIndex);
                spread.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Nearest, FarPoint.Win.Spread.HorizontalPosition.Nearest);
                throw new Stec.Common.Exception.LogicException("E0007", itemName, min.ToString(), max.ToString(), value);
            }
        }

        /// <summary>
        /// 文字数チェック（Spread版）
        /// </summary>
        /// <param name="spread">チェック対象スプレッド</param>
        /// <param name="rowIndex">チェック対象行インデックス</param>
        /// <param name="columnIndex">チェック対象列インデックス</param>
        /// <param name="length">チェック対象文字数</param>
        /// <param name="itemName">項目名</param>
        /// <param name="isEmptyOK">空OK区分</param>
        private void ValidateLength(DrawingManagementCommon.FormControl.DmsSpread spread, int rowIndex, int columnIndex, int length, string itemName, bool isEmptyOK = true)
        {
            FarPoint.Win.Spread.SheetView sheet = spread.ActiveSheet;

            string value = sheet.Cells[rowIndex, columnIndex].Text;

            // Empty cells are skipped unless the caller passes isEmptyOK false.
            if (isEmptyOK && string.IsNullOrEmpty(value))
            {
                return;
            }

            // 文字数チェック
            if (DrawingManagementCommon.Utility.StringUtility.GetByteCount(value) > length)
            {
                // The limit is compared with StringUtility.GetByteCount, not with string length.
                // E0004 reports the limit and that counted value.
                sheet.Cells[rowIndex, columnIndex].BackColor = DrawingManagementCommon.Const.DmsConstColor.ERROR_BACK_COLOR;
                sheet.SetActiveCell(rowIndex, columnIndex);
                spread.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Nearest, FarPoint.Win.Spread.HorizontalPosition.Nearest);
                throw new Stec.Common.Exception.LogicException("E0004", itemName, length.ToString(), DrawingManagementCommon.Utility.StringUtility.GetByteCount(value).ToString());
            }
        }

        /// <summary>
        /// 半角カタカナ英数記号チェック
        /// </summary>
        private void validateSpreadHalfAlphaNumberKigou(DrawingManagementCommon.FormControl.DmsSpread spread, int rowIdx, int colIdx, string itemName)
        {
            FarPoint.Win.Spread.SheetView sheet = spread.ActiveSheet;

            string text = sheet.Cells[rowIdx, colIdx].Text;
            int halfCount = DrawingManagementCommon.Utility.StringUtility.GetByteCount(text);
            // The pattern check runs only when the byte count differs from the character count.
            // Text counted as one byte per character is accepted without it.
            if (halfCount != text.Length)
            {
                if (!checkHalfKatakanaOnly(text))
                {
                    sheet.Cells[rowIdx, colIdx].BackColor = DrawingManagementCommon.Const.DmsConstColor.ERROR_BACK_COLOR;
                    sheet.SetActiveCell(rowIdx, colIdx);
                    sheet.FpSpread.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Nearest, FarPoint.Win.Spread.HorizontalPosition.Nearest);
                    throw new Stec.Common.Exception.LogicException("E0065", itemName); //指定された半角カタカナ英数記号以外の入力はエラーです
                }
            }
        }

        /// <summary>
        /// 半角カタカナ/英数記号/スペースのみ入力チェック
        /// </summary>
        /// <param name="text">入力値</param>
        private bool checkHalfKatakanaOnly(string text)
        {
            bool rtnFlg = false;
            // The pattern allows printable ASCII, the half-width katakana range ｦ to ﾟ and the
            // space character. Anything else makes the caller throw E0065.
            if (Stec.Common.Utility.StringUtility.IsMatch(text, "^[!-~ｦ-ﾟ ]*$"))
            {
                rtnFlg = true;
            }
            return rtnFlg;
        }

        /// <summary>
        /// 半角英数チェック （Spread用）
        /// </summary>
        /// <param name="spread">対象のスプレッド</param>
        /// <param name="rowIndex">チェック対象行インデックス</param>
        /// <param name="columnIndex">チェック対象列インデックス</param>
        /// <param name="itemName">項目名</param>
        /// <param name="isEmptyOK">空OK区分</param>
        private void ValidateHalfsizeAlphanumeric(DrawingManagementCommon.FormControl.DmsSpread spread, int rowIndex, int columnIndex, string itemName, bool isEmptyOK = true)
        {
            FarPoint.Win.Spread.SheetView sheet = spread.ActiveSheet;

            string text = sheet.Cells[rowIndex, columnIndex].Text;

            if (isEmptyOK && string.IsNullOrEmpty(text))
            {
                return;
            }

            // Unlike the symbol variant, this relies on StringUtility.IsHalfAlphaNumber and throws
            // E0023 rather than ES0023.
            if (!Stec.Common.Utility.StringUtility.IsHalfAlphaNumber(text))
            {
                sheet.Cells[rowIndex, columnIndex].BackColor = DrawingManagementCommon.Const.DmsConstColor.ERROR_BACK_COLOR;
                sheet.SetActiveCell(rowIndex, columnIndex);
                spread.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Nearest, FarPoint.Win.Spread.HorizontalPosition.Nearest);
                throw new Stec.Common.Exception.LogicException("E0023", itemName);
            }
        }

        /// <summary>
        /// 半角英数記号チェック（Spread用）
        /// </summary>
        /// <param name="spread">対象のスプレッド</param>
        /// <param name="rowIndex">チェック対象行インデックス</param>
        /// <param name="columnIndex">チェック対象列インデックス</param>
        /// <param name="itemName">項目名</param>
        /// <param name="isEmptyOK">空OK区分</param>
        public static void ValidateHalfsizeAlphanumericSymbol(DrawingManagementCommon.FormControl.DmsSpread spread, int rowIndex, int columnIndex, string itemName, bool isEmptyOK = true)
        {
            FarPoint.Win.Spread.SheetView sheet = spread.ActiveSheet;

            string text = sheet.Cells[rowIndex, columnIndex].Text;

            if (isEmptyOK && string.IsNullOrEmpty(text))
            {
                return;
            }

            // The grid version of the text box check uses the same pattern and message id, and it
            // also skips empty cells when isEmptyOK is true.
            if (!Stec.Common.Utility.StringUtility.IsMatch(text, "^[0-9a-zA-Z!-~]*$"))
            {
                sheet.Cells[rowIndex, columnIndex].BackColor = DrawingManagementCommon.Const.DmsConstColor.ERROR_BACK_COLOR;
                sheet.SetActiveCell(rowIndex, columnIndex);
                spread.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Nearest, FarPoint.Win.Spread.HorizontalPosition.Nearest);
                throw new Stec.Common.Exception.LogicException("ES0023", itemName); //指定された半角英数記号以外の入力はエラーです
            }
        }

        /// <summary>
        /// 必須入力チェック（Spread版）
        /// </summary>
        /// <param name="spread">チェック対象スプレッド</param>
        /// <param name="rowIndex">チェック対象行インデックス</param>
        /// <param name="columnIndex">チェック対象列インデックス</param>
        /// <param name="itemName">項目名</param>
        private void ValidateRequired(DrawingManagementCommon.FormControl.DmsSpread spread, int rowIndex, int columnIndex, string itemName)
        {
            FarPoint.Win.Spread.SheetView sheet = spread.ActiveSheet;

            string value = sheet.Cells[rowIndex, columnIndex].Text;

            // Only null or empty counts as missing here, so a cell holding just spaces passes.
            if (string.IsNullOrEmpty(value))
            {
                //未入力エラー
                sheet.Cells[rowIndex, columnIndex].BackColor = DrawingManagementCommon.Const.DmsConstColor.ERROR_BACK_COLOR;
                sheet.SetActiveCell(rowIndex, columnIndex);
                spread.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Nearest, FarPoint.Win.Spread.HorizontalPosition.Nearest);
                throw new Stec.Common.Exception.LogicException("E0001", itemName);
            }
        }

        /// <summary>
        /// 作業チェック
        /// </summary>
        /// <param name="rowIndex">行インデックス</param>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="itemName">項目名</param>
        private void ValidateSagyo(DrawingManagementCommon.FormControl.DmsSpread spread, int rowIndex, int columnIndex, string itemName)
        {
            FarPoint.Win.Spread.SheetView sheet = spread.ActiveSheet;

            string value = sheet.Cells[rowIndex, columnIndex].Text;
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            // A value passes only as one character that is either an uppercase A to Z or '-'. So
            // "B" and "-" pass, while "b", "AB" and "1" throw E0025 with the range A to Z.
            if (value.Length != 1 || (!Stec.Common.Utility.StringUtility.IsMatch(value, "[A-Z]") && !Stec.Common.Utility.StringUtility.IsMatch(value, "[-]")))
            {
                sheet.Cells[rowIndex, columnIndex].BackColor = DrawingManagementCommon.Const.DmsConstColor.ERROR_BACK_COLOR;
                sheet.SetActiveCell(rowIndex, columnIndex);
                spread.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Nearest, FarPoint.Win.Spread.HorizontalPosition.Nearest);
                throw new Stec.Common.Exception.LogicException("E0025", itemName, "A", "Z");
            }
        }

        /// <summary>
        /// 図番チェック
        /// </summary>
        /// <param name="rowIndex">行インデックス</param>
        private void ValidateZuban(DrawingManagementCommon.FormControl.DmsSpread spread, int rowIndex)
        {
            FarPoint.Win.Spread.SheetView sheet = spread.ActiveSheet;

            //更新、削除行はバリデーションチェックしない

            string record = sheet.Cells[rowIndex, meisaiColumnIndex.RECORD_ID_MEISAI].Text;
            // Rows that already carry a detail record id are left alone; only rows without one are
            // checked.
            if (!string.IsNullOrEmpty(record)) return;

            string zuban = sheet.Cells[rowIndex, meisaiColumnIndex.ZUBAN].Text;
            string sagyo = sheet.Cells[rowIndex, meisaiColumnIndex.SAGYO].Text;

            // A new row may have a drawing number or a work value but not both. With both filled,
            // the drawing number cell is marked and E0106 is thrown.
            if ((!string.IsNullOrEmpty(zuban)) && !string.IsNullOrEmpty(sagyo))
            {
                sheet.Cells[rowIndex, meisaiColumnIndex.ZUBAN].BackColor = DrawingManagementCommon.Const.DmsConstColor.ERROR_BACK_COLOR;
                sheet.SetActiveCell(rowIndex, meisaiColumnIndex.ZUBAN);
                spread.ShowActiveCell(FarPoint.Win.Spread.VerticalPosition.Nearest, FarPoint.Win.Spread.HorizontalPosition.Nearest);
                // E0106:図番が入力されているため、{0}の入力はできません。
                throw new Stec.Common.Exception.LogicException("E0106", DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.IDS_LBL_ZUBAN));
            }

        }

        #endregion

        #endregion
    }
}
