/*
 * Checks the instruction-sheet screen before it is saved. It covers the header text boxes, combo
 * boxes and check boxes, and then each row of the Spr_ShijishoMeisai detail sheet. For check-in
 * saves it goes on to ask fnc about the state of the drawing numbers, and it stops the save if any
 * rejection condition is found. The helper methods mark the bad control or cell in the error
 * colour, move to it and throw LogicException with a message id and arguments. ValidateSave lets
 * that exception propagate, so the first failing field ends validation. The closing transfer
 * section works differently: it shows its messages and returns false.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Validation;
using DrawingManagementParking.Common;
using FarPoint.Win.Spread;
using Stec.Common.Exception;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using DmsStringUtility = DrawingManagementCommon.Utility.StringUtility;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// Parking指示書画面
    /// </summary>
    public partial class GP0002R_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// 指示書保存チェック
        /// </summary>
        /// <param name="type">保存種別</param>
        /// <returns>チェック結果</returns>
        private bool ValidateSave(ShijishoCommonFunc.SAVE_TYPE type)
        {
            // Runs before every field check, so anything it throws is reported first. Only the
            // CHECKIN save type counts as a real save (isSave below). Other types get only the
            // length and numeric-format checks. CHECKIN adds the required, character-set and range
            // checks, plus the drawing-number transfer checks at the end.
            ValidateSaiban();

            //保存のみフラグ
            bool isSave = type == ShijishoCommonFunc.SAVE_TYPE.CHECKIN;

            // 発行名称
            if (!string.IsNullOrEmpty(Txt_HakkoName.Text))
            {
                // Each Validator call here is guarded by an IsNullOrEmpty test, so an empty box
                // skips its check entirely. The numbers passed are the limits handed to
                // Validator.ValidateLength.
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.IDCH01094.ToString()), Txt_HakkoName, 80);
            }
            // 発行理由
            if (!string.IsNullOrEmpty(Txt_HakkoRiyu.Text))
            {
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.IDCH01095.ToString()), Txt_HakkoRiyu, 256);
            }
            // 関連する指示書№
            for (int i = 1; i <= 3; i++)
            {
                // The three boxes are looked up by name, Txt_KanrenShijishoNo1 to
                // Txt_KanrenShijishoNo3, under the parent of the title label. These names and that
                // container must stay in step with the designer.
                DmsTextBox txt_KanrenShijishoNo = fnc.GetControl<DmsTextBox>(Lbl_KanrenShijishoTitle.Parent, string.Format("Txt_KanrenShijishoNo{0}", i));

                if (!string.IsNullOrEmpty(txt_KanrenShijishoNo.Text))
                {
                    if (isSave)
                    {
                        // The printable-ASCII rule applies only on a check-in save. The
                        // 15-character limit below applies to every save type.
                        ValidateHalfsizeAlphanumericSymbol(Lbl_KanrenShijishoTitle.Text, txt_KanrenShijishoNo);
                    }
                    Validator.ValidateLength(Lbl_KanrenShijishoTitle.Text, txt_KanrenShijishoNo, 15);
                }
            }
            // 実施
            if (!string.IsNullOrEmpty(Txt_Jisshi.Text))
            {
                Validator.ValidateLength(Lbl_JisshiTitle.Text, Txt_Jisshi, 150);
            }
            // 不良コード
            if (!string.IsNullOrEmpty(Cmb_BadCode.Text))
            {
                // This length check receives the combo text rather than the control. The value
                // held in BAD_CODE_TEHAI is exempt from the character check. Any other code may
                // contain only ASCII letters, digits, '~' and '-', and the trailing '-' in the
                // class is literal.
                Validator.ValidateLength(Lbl_FuryoCode.Text, Cmb_BadCode.Text, 6);
                //手配用の不良コード以外の場合、入力文字チェック
                if (!BAD_CODE_TEHAI.Equals(Cmb_BadCode.Text))
                {
                    //　半角英数字、「~」、「-」のみの入力かを確認する
                    if (!Stec.Common.Utility.StringUtility.IsMatch(Cmb_BadCode.Text, @"^[0-9a-zA-Z~-]*$"))
                    {
                        Cmb_BadCode.SetErrorColor();
                        Cmb_BadCode.Focus();
                        // The combo is coloured and focused before the throw, so the user lands on
                        // it. The message argument is the label id IDCH00707 itself, not the
                        // on-screen caption.
                        throw new Stec.Common.Exception.LogicException("ES0023", new string[] { LabelId.IDCH00707.ToString() });
                    }
                }
            }

            // メール配信グル-プ
            if (Chk_MaileHaishin.Checked)
            {
                // Together with the next check, this makes the checkbox and the group a pair. A
                // ticked box needs a selected group, and any group text needs the box ticked.
                Validator.ValidateRequiredSelected(Lbl_mailTehaiGroup.Text, Cmb_MailHaishinGroup);
            }
            if (!string.IsNullOrEmpty(Cmb_MailHaishinGroup.Text))
            {
                CheckboxValidateRequired(Lbl_maileHaishin.Text, Chk_MaileHaishin);

            }

            // 作業情報
            string txt = "Txt_Sagyo";
            for (int i = 0; i < 4; i++)
            {
                // Keys A to D come from adding the loop index 0 to 3 to 'A'. For example, i = 2
                // gives 'C' and the boxes Txt_SagyoC_Goki and Txt_SagyoC_Kanri.
                char key = (char)('A' + i);
                var txt_Goki = fnc.GetControl<DmsTextBox>(Grp_Sagyo, $@"{txt}{key}_Goki");
                if (!string.IsNullOrEmpty(txt_Goki.Text))
                {
                    // The caption uses the A-row label text for every row and appends the key,
                    // e.g. "<label> : C", so the error names which of the four rows failed.
                    string caption = $"{Lbl_SagyoA_Goki.Text} : {key}";
                    Validator.ValidateLength(caption, txt_Goki, 128);
                }
                var txt_Kanri = fnc.GetControl<DmsTextBox>(Grp_Sagyo, $@"{txt}{key}_Kanri");
                if (!string.IsNullOrEmpty(txt_Kanri.Text))
                {
                    string caption = $"{Lbl_SagyoA_Kanri.Text} : {key}";
                    Validator.ValidateLength(caption, txt_Kanri, 20);
                }
            }

            // 台数
            bool isDaisuAllNull = true;
            // isDaisuAllNull stays true only when all four boxes Txt_DaisuA to Txt_DaisuD are
            // empty.
            for (int i = 0; i < 4; i++)
            {
                char key = (char)('A' + i);
                string daisuControlName = string.Format("Txt_Daisu{0}", key);
                DmsTextBox txt_Daisu = fnc.GetControl<DmsTextBox>(Lbl_DaisuTitle.Parent, daisuControlName);

                if (!string.IsNullOrEmpty(txt_Daisu.Text))
                {
                    // The caption is the quantity title plus the localized text that DmsLanguage
                    // returns for the key letter used as an id.
                    string daisuCaption = Lbl_DaisuTitle.Text + DmsLanguage.GetText(key.ToString());
                    Validator.ValidateInteger(daisuCaption, txt_Daisu);
                    Validator.ValidateLength(daisuCaption, txt_Daisu, 5);

                    isDaisuAllNull = false;
                }
            }

            // 台数が全てnullならエラー
            if (isSave && isDaisuAllNull)
            {
                // On a check-in save with all four quantities empty, every quantity box is
                // coloured and focus goes to A before ES0019 is thrown. Other save types accept
                // empty quantities.
                Txt_DaisuD.SetErrorColor();
                Txt_DaisuC.SetErrorColor();
                Txt_DaisuB.SetErrorColor();
                Txt_DaisuA.SetErrorColor();
                Txt_DaisuA.Focus();
                throw new LogicException("ES0019");
            }

            // 希望納期
            if (!string.IsNullOrEmpty(Date_KiboNoki.Text))
            {
                // Only a length limit is applied here; the date text is not parsed.
                Validator.ValidateLength(Lbl_KiboNokiTitle.Text, Date_KiboNoki, 256);
            }

            // 配布枚数
            if (!string.IsNullOrEmpty(Txt_HaifuHikae.Text))
            {
                // The integer format and the 2-character length checks run for every save type.
                // The 0 to 99 range check runs only on check-in.
                Validator.ValidateInteger(Lbl_HaifuHikae.Text, Txt_HaifuHikae);
                Validator.ValidateLength(Lbl_HaifuHikae.Text, Txt_HaifuHikae, 2);
                if (isSave)
                {
                    Validator.ValidateIntegerRange(Lbl_HaifuHikae.Text, Txt_HaifuHikae, 0, 99, true);
                }
            }

            // 配布先
            for (int i = 2; i <= 9; i++)
            {
                // Distribution rows run from 2 to 9, eight rows in all. The caption id haifuN and
                // the control names Txt_HaifuNName and Txt_HaifuN are all built from the same
                // index.
                string haifuMeisho = DmsLanguage.GetText(string.Format("haifu{0}", i));    // 配布2～9
                var txt_HaifusakiName = fnc.GetControl<DmsTextBox>(Lay_Haifusaki, string.Format("Txt_Haifu{0}Name", i));

                if (!string.IsNullOrEmpty(txt_HaifusakiName.Text))
                {
                    Validator.ValidateLength(haifuMeisho, txt_HaifusakiName, 12);
                }
                DmsTextBox txt_Haifu = fnc.GetControl<DmsTextBox>(Lay_Haifusaki, string.Format("Txt_Haifu{0}", i));
                if (!string.IsNullOrEmpty(txt_Haifu.Text))
                {
                    Validator.ValidateInteger(haifuMeisho, txt_Haifu);
                    Validator.ValidateLength(haifuMeisho, txt_Haifu, 2);
                    if (isSave)
                    {
                        Validator.ValidateIntegerRange(haifuMeisho, txt_Haifu, 0, 99, true);
                        // int.Parse relies on the preceding integer and range checks having
                        // accepted the text. Example: a count of "3" makes the matching name box
                        // required, while "0" leaves it optional.
                        int cnt = int.Parse(txt_Haifu.Text);
                        // 部数欄に0以外の値が入った場合、配布先欄名称欄の必須入力チェック
                        if (cnt != 0)
                        {
                            Validator.ValidateRequired(haifuMeisho, txt_HaifusakiName);
                        }
                    }
                }
            }

            // 表面処理
            if (!string.IsNullOrEmpty(Txt_HyomenShori.Text))
            {
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.IDCH01060.ToString()), Txt_HyomenShori, 128);
            }

            // 型式
            if (!string.IsNullOrEmpty(Txt_Katashiki.Text))
            {
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.IDCH00824.ToString()), Txt_Katashiki, 100);
            }

            // 納入先
            if (!string.IsNullOrEmpty(Txt_Nonyusaki.Text))
            {
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.IDCH00818.ToString()), Txt_Nonyusaki, 200);
            }

            // 特記
            if (!string.IsNullOrEmpty(Txt_Tokki.Text))
            {
                Validator.ValidateLength(Lbl_Tokki.Text, Txt_Tokki, 3000);
            }

            // 指示書明細チェック
            for (var i = 0; i < Spr_ShijishoMeisai.ActiveSheet.RowCount; i++)
            {
                // Each row goes through fnc.RemoveLineCodes before the emptiness test, so the test
                // sees the row as that call left it. Rows reported empty skip every detail check.
                fnc.RemoveLineCodes(i);
                if (fnc.IsEmptyMeisaiRecord(i)) continue;

                // A～D(打数変換、負値を許可)
                ValidateIntegerRange(Spr_ShijishoMeisai, i, meisaiColumnIndex.D, -999999, 999999, DmsLanguage.GetText(LabelId.IDCH01038), true, true);
                // Columns D to A are checked in that order, each against -999999 to 999999 with
                // empty allowed and isUchisu set. When several are bad, the first flagged column
                // follows this order.
                ValidateIntegerRange(Spr_ShijishoMeisai, i, meisaiColumnIndex.C, -999999, 999999, DmsLanguage.GetText(LabelId.IDCH01037), true, true);
                ValidateIntegerRange(Spr_ShijishoMeisai, i, meisaiColumnIndex.B, -999999, 999999, DmsLanguage.GetText(LabelId.IDCH01036), true, true);
                ValidateIntegerRange(Spr_ShijishoMeisai, i, meisaiColumnIndex.A, -999999, 999999, DmsLanguage.GetText(LabelId.IDCH01035), true, true);

                // 指示区分
                if (isSave)
                {
                    // The instruction type is required only on check-in; an empty cell throws
                    // E0001.
                    ValidateRequired(Spr_ShijishoMeisai, i, meisaiColumnIndex.SHIJI_KBN, DmsLanguage.GetText(LabelId.IDCH01122));
                }
                // 図番
                ValidateLength(Spr_ShijishoMeisai, i, meisaiColumnIndex.ZUBAN, 20, DmsLanguage.GetText(LabelId.IDCH00441));
                if (isSave)
                {
                    // The drawing number gets the character test of
                    // validateSpreadHalfAlphaNumberKigou only on check-in. The 20-byte limit above
                    // applies to every save type.
                    validateSpreadHalfAlphaNumberKigou(Spr_ShijishoMeisai, i, meisaiColumnIndex.ZUBAN, DmsLanguage.GetText(LabelId.IDCH00441));
                }
                // 作業
                if (isSave)
                {
                    // ValidateSagyo runs only on check-in. The 1-byte limit below runs for every
                    // save type.
                    ValidateSagyo(Spr_ShijishoMeisai, i, meisaiColumnIndex.SAGYO, DmsLanguage.GetText(LabelId.IDCH00383));
                }
                ValidateLength(Spr_ShijishoMeisai, i, meisaiColumnIndex.SAGYO, 1, DmsLanguage.GetText(LabelId.IDCH00383));
                // 品名
                if (isSave)
                {
                    // The item name is required on check-in and limited to 80 bytes on every save.
                    // Material and model follow with limits of 60 and 120 bytes.
                    ValidateRequired(Spr_ShijishoMeisai, i, meisaiColumnIndex.HINMEI, DmsLanguage.GetText(LabelId.IDCH00480));
                }
                ValidateLength(Spr_ShijishoMeisai, i, meisaiColumnIndex.HINMEI, 80, DmsLanguage.GetText(LabelId.IDCH00480));
                ValidateLength(Spr_ShijishoMeisai, i, meisaiColumnIndex.ZAISHITSU, 60, DmsLanguage.GetText(LabelId.IDCH00481));
                ValidateLength(Spr_ShijishoMeisai, i, meisaiColumnIndex.KATASHIKI, 120, DmsLanguage.GetText(LabelId.IDCH00824));
                // 型式(半角英数字または半角英数字記号)
                if (isSave)
                {
                    string zuban = fnc.GetCellText(i, meisaiColumnIndex.ZUBAN);
                    string katashiki = fnc.GetCellText(i, meisaiColumnIndex.KATASHIKI);
                    // Model text gets the character test only when the row's drawing number is
                    // blank. Whitespace-only text counts as blank for both cells in this test.
                    if (string.IsNullOrWhiteSpace(zuban) && !string.IsNullOrWhiteSpace(katashiki))
                    {
                        validateSpreadHalfAlphaNumberKigou(Spr_ShijishoMeisai, i, meisaiColumnIndex.KATASHIKI, DmsLanguage.GetText(LabelId.IDCH00824));
                    }
                }
                // 備考
                ValidateLength(Spr_ShijishoMeisai, i, meisaiColumnIndex.BIKO, 1208, DmsLanguage.GetText(LabelId.IDCH00409));
                // 属性改訂№
                if (!string.IsNullOrWhiteSpace(fnc.GetCellText(i, meisaiColumnIndex.ZOKUSEI_KAITEI_NO)))
                {
                    // The revision number is range-checked from 0 to 99999 only when it is not
                    // blank, using the same InspectionNumberFormat conversion as columns A to D.
                    ValidateIntegerRange(Spr_ShijishoMeisai, i, meisaiColumnIndex.ZOKUSEI_KAITEI_NO, 0, 99999, DmsLanguage.GetText(LabelId.IDCH00205), true, true);
                }
                // 標準
                ValidateLength(Spr_ShijishoMeisai, i, meisaiColumnIndex.HYOJUN, 10, DmsLanguage.GetText(LabelId.IDCH00961));
            }

            // 保存以外の場合、以降のチェックは行わない
            if (!isSave)
                return true;

            // Only check-in reaches this point; other save types have already returned true.
            // fnc.GetZubanList(0) supplies the drawing numbers looked up below, and an empty list
            // ends validation with success.
            var zubanList = fnc.GetZubanList(0);

            #region 移管処理

            // 図番が空場合は、移管処理可否の確認チェックは行われない
            if (zubanList.Count == 0)
                return true;

            // 登録前チェック用の情報を取得
            Dictionary<Enum, object> retInfo;
            // A false result cancels the save with no further message here. On success, retInfo
            // must hold the three REQ_SHIJI entries that are cast below.
            if (false == fnc.GetBeforeCheckInInfo(zubanList, out retInfo))
                return false;

            // NG図番
            var ngZubanList = (List<string>)retInfo[ShijishoCommonFunc.REQ_SHIJI.NGZubanList];
            // 他で入庫している情報
            var onCheckOutInfo = (DataTable)retInfo[ShijishoCommonFunc.REQ_SHIJI.OnCheckOutZubanList];
            // 最新改訂
            List<ShijishoCommonFunc.LatestKaiteiInfo> latestKaiteInfo = (List<ShijishoCommonFunc.LatestKaiteiInfo>)retInfo[ShijishoCommonFunc.REQ_SHIJI.LatestKaiteiList];

            // dt holds the rows built from the latest-revision list. When it has rows, the change
            // list is shown now. If nothing below rejects the save, fnc.CheckHasKaiteiDiffTehai
            // makes the final decision.
            var dt = fnc.SetLatestKaiteiInfo(latestKaiteInfo, false, true);
            // 最新改訂の情報が存在する時、確認画面を起動
            if (dt.Rows.Count > 0)
            {
                fnc.ShowKaiteiChangeList(dt);
            }

            // hasReject collects four independent conditions instead of returning at the first
            // one, so each applicable message or list is produced before the save is stopped.
            bool hasReject = false;

            // NG図番が1件以上存在していた場合、アラートメッセージを出力して、画面を閉じずに編集を継続させる
            if (ngZubanList.Count > 0)
            {
                fnc.DispNGZubanMessage(ngZubanList);
                hasReject = true;
            }
            // この指示書の図番で、他の指示書での入庫状態が存在する場合、
            // 一覧表示して、変更理由を含む編集を継続できるように処理する
            if (onCheckOutInfo.Rows.Count > 0)
            {
                // Drawing numbers already checked out on another instruction sheet are listed, and
                // the save is held back so the user can keep editing.
                fnc.DispCheckOutZubanMessage(onCheckOutInfo);
                hasReject = true;
            }
            // 作業が空、かつ図番が設定されている状態で、
            // システムで最新配付先構成テーブルに紐付く枝番が存在する場合アラート表示
            if (fnc.HasEmptySagyoZuban(latestKaiteInfo))
            {
                hasReject = true;
            }
            // HasInitKaitei colours the offending revision cells and shows its own message before
            // returning true.
            if (HasInitKaitei())
            {
                hasReject = true;
            }

            // いずれかの場合、登録を中断する
            if (hasReject)
                return false;

            if (dt.Rows.Count > 0)
            {
                // This runs only when every rejection check passed and latest-revision rows exist.
                // A false result cancels the save.
                if (!fnc.CheckHasKaiteiDiffTehai(dt, meisaiColumnIndex))
                    return false;
            }

            #endregion 移管処理

            // Field-check failures never reach this line, because they leave the method as
            // LogicException.
            return true;
        }


        /// <summary>
        /// 初期取込の受注・見積明細について改訂NGが存在する場合にアラートを表示する
        /// </summary>
        /// <returns>チェック結果：有:true　無:false</returns>
        private bool HasInitKaitei()
        {
            // Scans every row of the active detail sheet, with no empty-row skip. Rows whose
            // revision cell holds exactly KAITEI_NG are grouped by drawing number.
            SheetView sheet = Spr_ShijishoMeisai.ActiveSheet;

            Dictionary<string, List<string>> dicZubanInfo = new Dictionary<string, List<string>>();
            for (int r = 0; r < sheet.Rows.Count; r++)
            {
                // 図番が空の場合、スルー
                string zuban = fnc.GetCellText(sheet, r, meisaiColumnIndex.ZUBAN);
                // Rows without a drawing number or without a revision number are ignored.
                if (string.IsNullOrEmpty(zuban))
                    continue;

                // 属性改訂№が空の場合、スルー
                string zokuseiKaiteiNo = fnc.GetCellText(r, meisaiColumnIndex.ZOKUSEI_KAITEI_NO);
                if (string.IsNullOrEmpty(zokuseiKaiteiNo))
                    continue;

                // 画面の行番号は0からのため、+1した値を設定
                string rowIndex = (r + 1).ToString();

                // 属性改訂№が改訂NGの場合、背景色をエラー色にする
                if (KAITEI_NG.Equals(zokuseiKaiteiNo))
                {
                    // Cells are coloured one by one while the rows are collected. Row numbers are
                    // stored 1-based, so sheet row 0 is listed as "1".
                    sheet.Cells[r, meisaiColumnIndex.ZOKUSEI_KAITEI_NO].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    // Rows that share a drawing number are appended to one list in sheet order.
                    if (dicZubanInfo.ContainsKey(zuban))
                    {
                        dicZubanInfo[zuban].Add(rowIndex);
                    }
                    else
                    {
                        dicZubanInfo.Add(zuban, new List<string>() { rowIndex });
                    }
                }
            }


            if (dicZubanInfo.Keys.Count == 0)
                return false;

            // Keys are sorted with the default string comparison before display. Example: NG cells
            // on rows 0 and 3 for "B2" and on row 1 for "A1" give a leading empty line, then "A1 :
            // 2" and "B2 : 1,4".
            List<string> tmpZuban = dicZubanInfo.Keys.ToList();
            // 表示用に図番順にソートして表示する
            tmpZuban.Sort();

            StringBuilder lstZuban = new StringBuilder().AppendLine();
            foreach (var zubanKey in tmpZuban)
            {
                string rowIndexStr = string.Join(",", dicZubanInfo[zubanKey]);
                lstZuban.AppendLine($"{zubanKey} : {rowIndexStr}");
            }
            // The message is shown here and true is returned, so ValidateSave counts this as a
            // rejection without showing another dialog.
            DMSMessageBox.ShowMessage(this, "EP0041", lstZuban.ToString());

            return true;
        }

        /// <summary>
        /// 指定したテキストボックスが半角英数字記号のみの入力であるかを検証する。検証失敗時は例外を発生させる。
        /// </summary>
        /// <param name="itemName">項目名称(エラー時のメッセージで使用する)</param>
        /// <param name="control">コントロール</param>
        /// <exception cref="LogicException" />
        public static void ValidateHalfsizeAlphanumericSymbol(string itemName, object control)
        {
            // Only a DmsTextBox is examined; null or any other control type returns without error.
            // The pattern allows ASCII 0x21 to 0x7E, which already contains the listed digit and
            // letter ranges, and excludes the space. An empty string matches.
            string controlValue = string.Empty;
            if (control != null)
            {

                if (control is DmsTextBox)
                {
                    controlValue = ((DmsTextBox)control).Text;
                    //　半角英数字記号のみの入力かを確認する
                    if (!Stec.Common.Utility.StringUtility.IsMatch(controlValue, @"^[0-9a-zA-Z!-~]*$"))
                    {
                        ((DmsTextBox)control).SetErrorColor();
                        ((DmsTextBox)control).Focus();
                        // The box is coloured and focused, then ES0023 is thrown with the caller's
                        // caption.
                        throw new Stec.Common.Exception.LogicException("ES0023", new string[] { itemName });
                    }
                }
            }

        }

        /// <summary>
        /// 指定したチェックボックスが必須入力であるかを検証する。検証失敗時は例外を発生させる。
        /// </summary>
        /// <param name="itemName">項目名称(エラー時のメッセージで使用する)</param>
        /// <param name="control">コントロール</param>
        /// <exception cref="LogicException" />
        public static void CheckboxValidateRequired(string itemName, object control)
        {
            // Null, or any control that is not a DmsCheckbox, passes silently. Only an unticked
            // DmsCheckbox fails, with E0001.
            bool controlValue = false;
            if (control != null)
            {

                if (control is DmsCheckbox)
                {
                    controlValue = ((DmsCheckbox)control).Checked;
                    if (!controlValue)
                    {
                        ((DmsCheckbox)control).SetErrorColor();
                        ((DmsCheckbox)control).Focus();
                        throw new Stec.Common.Exception.LogicException("E0001", new string[] { itemName });
                    }
                }
            }
        }

        /// <summary>
        /// 指定したスプレッドの入力値が数値型であるかを検証する。検証失敗時は例外を発生させる。
        /// </summary>
        /// <param name="spread">スプレッド</param>
        /// <param name="rowIndex">行位置</param>
        /// <param name="columnIndex">列位置</param>
        /// <param name="itemName">項目名称(エラー時のメッセージで使用する)</param>
        /// <param name="isEmptyOK">空を許可する場合はtrue</param>
        /// <param name="isUchisu">入力値を打数変換して判定する場合はtrue</param>
        /// <exception cref="LogicException" />
        private void ValidateInteger(DmsSpread spread, int rowIndex, int columnIndex, string itemName, bool isEmptyOK = true, bool isUchisu = false)
        {
            // Reads the cell's displayed Text. With isUchisu, InspectionNumberFormat is applied to
            // that text, and its result replaces the value only when it is not an empty string;
            // otherwise the raw text is tested.
            SheetView sheet = spread.ActiveSheet;
            string value = sheet.Cells[rowIndex, columnIndex].Text;

            // 打数変換が必要な場合
            if (isUchisu)
            {
                // 検査打数から不具合打数の変換を行う
                if (!InspectionNumberFormat(sheet.Cells[rowIndex, columnIndex].Text, true).Equals(string.Empty))
                {
                    value = InspectionNumberFormat(sheet.Cells[rowIndex, columnIndex].Text, true);
                }
            }

            // Empty is accepted only when isEmptyOK is true. When it is false, an empty value
            // falls through to IsIntParse.
            if (isEmptyOK && string.IsNullOrEmpty(value))
            {
                return;
            }

            if (!Stec.Common.Utility.NumberUtility.IsIntParse(value))
            {
                sheet.Cells[rowIndex, columnIndex].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                sheet.SetActiveCell(rowIndex, columnIndex);
                spread.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                // The failing cell is coloured, made active and scrolled to the centre, then E0006
                // is thrown with the caption and the tested value.
                throw new LogicException("E0006", new string[] { itemName, value });
            }
        }

        /// <summary>
        /// 指定したスプレッドの入力値が数値型であるかを検証する。検証失敗時は例外を発生させる。
        /// </summary>
        /// <param name="spread">スプレッド</param>
        /// <param name="rowIndex">行位置</param>
        /// <param name="columnIndex">列位置</param>
        /// <param name="itemName">項目名称(エラー時のメッセージで使用する)</param>
        /// <param name="isEmptyOK">空を許可する場合はtrue</param>
        /// <param name="isUchisu">入力値を打数変換して判定する場合はtrue</param>
        /// <exception cref="LogicException" />
        private void ValidateIntegerRange(DmsSpread spread, int rowIndex, int columnIndex, int min, int max, string itemName, bool isEmptyOK = true, bool isUchisu = false)
        {
            SheetView sheet = spread.ActiveSheet;

            // The integer format is checked first through ValidateInteger, which throws on text it
            // rejects.
            ValidateInteger(spread, rowIndex, columnIndex, itemName, isEmptyOK, isUchisu);

            string value = sheet.Cells[rowIndex, columnIndex].Text;
            // 打数変換が必要な場合
            if (isUchisu)
            {
                // Here the converted text replaces the raw text even when it is empty. An empty
                // result then returns early when isEmptyOK is true.
                value = InspectionNumberFormat(sheet.Cells[rowIndex, columnIndex].Text, true);
            }

            if (isEmptyOK && string.IsNullOrEmpty(value))
            {
                return;
            }

            // Bounds are inclusive. With -999999 to 999999, the value 999999 passes, while 1000000
            // raises E0007 with the caption, min, max and the value.
            int intval = int.Parse(value);
            if (intval < min || intval > max)
            {
                sheet.Cells[rowIndex, columnIndex].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                sheet.SetActiveCell(rowIndex, columnIndex);
                spread.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                throw new LogicException("E0007", new string[] { itemName, min.ToString(), max.ToString(), value });
            }
        }

        /// <summary>
        /// 指定したスプレッドの入力値が指定バイト数以内であるかどうかを検証する。
        /// 検証失敗時は例外を発生させる。
        /// </summary>
        /// <param name="spread">スプレッド</param>
        /// <param name="columnIndex">列位置</param>
        /// <param name="itemName">項目名称(エラー時のメッセージで使用する)</param>
        /// <param name="isEmptyOK">空を許可する場合はtrue、空を許可しない場合はfalse</param>
        private void ValidateLength(DmsSpread spread, int rowIndex, int columnIndex, int length, string itemName, bool isEmptyOK = true)
        {
            // The limit is in bytes as counted by DmsStringUtility.GetByteCount, not in
            // characters. Example: with length 20, a value of 23 bytes throws E0004 with "20" and
            // "23", while exactly 20 bytes passes.
            SheetView sheet = spread.ActiveSheet;
            string value = sheet.Cells[rowIndex, columnIndex].Text;

            // 空は許可する場合、文字数チェックは無しとする
            if (isEmptyOK && string.IsNullOrEmpty(value))
            {
                return;
            }

            if (DmsStringUtility.GetByteCount(value) > length)
            {
                sheet.Cells[rowIndex, columnIndex].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                sheet.SetActiveCell(rowIndex, columnIndex);
                spread.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                throw new LogicException("E0004", new string[] { itemName, length.ToString(), DmsStringUtility.GetByteCount(value).ToString() });
            }
        }

        /// <summary>
        /// 指定したスプレッドの半角英数字記号項目であるかを検証する。
        /// 検証失敗時は例外を発生させる。
        /// </summary>
        /// <param name="spread">スプレッド</param>
        /// <param name="rowIdx">行位置</param>
        /// <param name="colIdx">列位置</param>
        /// <param name="itemName">項目名称</param>
        private void validateSpreadHalfAlphaNumberKigou(DmsSpread spread, int rowIdx, int colIdx, string itemName)
        {
            var sheet = spread.ActiveSheet;

            var text = sheet.Cells[rowIdx, colIdx].Text;

            // Text passes untouched when its byte count equals its character count. Only when they
            // differ must it satisfy checkHalfKatakanaOnly, or E0065 is raised.
            int byteSize = DmsStringUtility.GetByteCount(text);
            // 入力文字列が半角カタカナの場合、バイト数と文字列長さが違くなる為、これで判断
            if (byteSize != text.Length)
            {
                // 半角カタカナが含有の入力を許可する
                if (!checkHalfKatakanaOnly(text))
                {
                    sheet.Cells[rowIdx, colIdx].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    sheet.SetActiveCell(rowIdx, colIdx);
                    sheet.FpSpread.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                    throw new LogicException("E0065", new string[] { itemName });
                }
            }
        }

        /// <summary>
        /// 入力文字全て半角カタカナ、空白、アルファベット、数字、記号場合はtrue、それ以外はfalse
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private bool checkHalfKatakanaOnly(string text)
        {
            bool matched = false;
            // The class combines ASCII 0x21 to 0x7E, the half-width katakana block ｦ to ﾟ, and a
            // space. An empty string matches, so blank text returns true.
            matched = Stec.Common.Utility.StringUtility.IsMatch(text, @"^[!-~ｦ-ﾟ ]*$");

            return matched;
        }

        /// <summary>
        /// 指定したスプレッドの英数字項目であるかを検証する。
        /// 入力値必須の場合、空値もエラー対象とする。
        /// 検証失敗時は例外を発生させる。
        /// </summary>
        /// <param name="spread">スプレッド</param>
        /// <param name="rowIndex">行位置</param>
        /// <param name="columnIndex">列位置</param>
        /// <param name="itemName">項目名称</param>
        /// <param name="isEmptyOK">空を許可する場合はtrue</param>
        /// <exception cref="LogicException" />
        private void ValidateHalfsizeAlphanumeric(DmsSpread spread, int rowIndex, int columnIndex, string itemName, bool isEmptyOK = true)
        {
            // Follows the same read, check, colour and throw pattern as the other spread helpers.
            // The character rule is StringUtility.IsHalfAlphaNumber, and a failure raises E0023.
            SheetView sheet = spread.ActiveSheet;
            string value = sheet.Cells[rowIndex, columnIndex].Text;

            if (isEmptyOK && string.IsNullOrEmpty(value))
            {
                return;
            }

            if (!Stec.Common.Utility.StringUtility.IsHalfAlphaNumber(value))
            {
                sheet.Cells[rowIndex, columnIndex].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                sheet.SetActiveCell(rowIndex, columnIndex);
                spread.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                throw new LogicException("E0023", new string[] { itemName });
            }
        }

        /// <summary>
        /// 指定したスプレッドが半角英数字記号項目であるかを検証する。
        /// 入力値必須の場合、空値もエラー対象とする。
        /// 検証失敗時は例外を発生させる。
        /// </summary>
        /// <param name="spread">スプレッド</param>
        /// <param name="rowIndex">行位置</param>
        /// <param name="columnIndex">列位置</param>
        /// <param name="itemName">項目名称(エラー時のメッセージで使用する)</param>
        /// <param name="isEmptyOK">空を許可する場合はtrue</param>
        /// <exception cref="LogicException" />
        public static void ValidateHalfsizeAlphanumericSymbol(DmsSpread spread, int rowIndex, int columnIndex, string itemName, bool isEmptyOK = true)
        {
            // Unlike the text-box overload, this one takes the cell position and honours
            // isEmptyOK. The character rule and the message id ES0023 are the same.
            SheetView sheet = spread.ActiveSheet;
            string value = sheet.Cells[rowIndex, columnIndex].Text;

            if (isEmptyOK && string.IsNullOrEmpty(value))
            {
                return;
            }

            //　半角英数字記号のみの入力かを確認する
            if (!Stec.Common.Utility.StringUtility.IsMatch(value, @"^[0-9a-zA-Z!-~]*$"))
            {
                sheet.Cells[rowIndex, columnIndex].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                sheet.SetActiveCell(rowIndex, columnIndex);
                spread.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                throw new LogicException("ES0023", new string[] { itemName });
            }
        }

        /// <summary>
        /// 指定したスプレッドが入力必須項目であるかを検証する。検証失敗時は例外を発生させる。
        /// </summary>
        /// <param name="spread">スプレッド</param>
        /// <param name="rowIndex">行位置</param>
        /// <param name="columnIndex">列位置</param>
        /// <param name="itemName">項目名称(エラー時のメッセージで使用する)</param>
        /// <exception cref="LogicException" />
        private void ValidateRequired(DmsSpread spread, int rowIndex, int columnIndex, string itemName)
        {
            SheetView sheet = spread.ActiveSheet;
            string value = sheet.Cells[rowIndex, columnIndex].Text;

            // Only null or empty Text fails, so a cell holding just spaces counts as filled.
            if (string.IsNullOrEmpty(value))
            {
                sheet.Cells[rowIndex, columnIndex].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                sheet.SetActiveCell(rowIndex, columnIndex);
                spread.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                throw new LogicException("E0001", new string[] { itemName });
            }
        }

        /// <summary>
        /// 指定したスプレッドの作業の入力値であるかを検証する。
        /// 検証失敗時は例外を発生させる。
        /// </summary>
        /// <param name="spread">スプレッド</param>
        /// <param name="rowIndex">行位置</param>
        /// <param name="columnIndex">列位置</param>
        /// <param name="itemName">項目名称(エラー時のメッセージで使用する)</param>
        /// <exception cref="LogicException" />
        private void ValidateSagyo(DmsSpread spread, int rowIndex, int columnIndex, string itemName)
        {
            SheetView sheet = spread.ActiveSheet;
            string value = sheet.Cells[rowIndex, columnIndex].Text;

            // Empty is always accepted.
            if (string.IsNullOrEmpty(value))
            {
                return;
            }

            // The text must be one character long and contain A to Z or '-'. Both patterns are
            // unanchored, so the length test is what limits the input to that single character.
            // Example: "B" and "-" pass, while "AB" raises E0025.
            if ((value.Length != 1) || ((!Stec.Common.Utility.StringUtility.IsMatch(value, @"[A-Z]")) && (!Stec.Common.Utility.StringUtility.IsMatch(value, @"[-]"))))
            {
                sheet.Cells[rowIndex, columnIndex].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                sheet.SetActiveCell(rowIndex, columnIndex);
                spread.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                // The message arguments are the literal bounds "A" and "Z"; '-' is accepted but
                // not named.
                throw new LogicException("E0025", new string[] { itemName, "A", "Z" });
            }
        }

        /// <summary>
        /// 指定した図番と作業の入力値の入力チェック
        /// 図番と作業を同時に入力した場合は、エラー
        /// </summary>
        /// <param name="spread">スプレッド</param>
        /// <param name="rowIndex">行位置</param>
        /// <exception cref="LogicException" />
        private void ValidateZuban(DmsSpread spread, int rowIndex)
        {
            SheetView sheet = spread.ActiveSheet;

            // 明細データ有の場合、チェックしない
            string record_id = sheet.Cells[rowIndex, meisaiColumnIndex.RECORD_ID_MEISAI].Text;
            // Rows whose RECORD_ID_MEISAI cell has text are skipped. For other rows, the drawing
            // number and the work value may not both be filled, and the drawing-number cell is the
            // one flagged with E0106.
            if (!string.IsNullOrEmpty(record_id))
            {
                return;
            }
            // 図番と作業の入力チェック
            string zuban = sheet.Cells[rowIndex, meisaiColumnIndex.ZUBAN].Text;
            string sagyo = sheet.Cells[rowIndex, meisaiColumnIndex.SAGYO].Text;
            if (!string.IsNullOrEmpty(zuban) && !string.IsNullOrEmpty(sagyo))
            {
                sheet.Cells[rowIndex, meisaiColumnIndex.ZUBAN].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                sheet.SetActiveCell(rowIndex, meisaiColumnIndex.ZUBAN);
                spread.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                throw new LogicException("E0106", new string[] { DmsLanguage.GetText(LabelId.IDCH00130) });
            }
        }

    }
}
