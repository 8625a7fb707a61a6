/*
 * Collects the instruction-sheet header controls into a string dictionary keyed by column names,
 * validates the numbering fields and the attached drawing rows, and supplies DataTable helpers
 * that shift, search, maximise and flag detail values. Several event handlers keep the two
 * model-type text boxes mirrored, look up the product category from a web API once both the work
 * number and the machine number are entered, and add or remove the last spreadsheet row while
 * keeping the row list in `controls` in step. When the form closes it refreshes the main window if
 * `isUpdated` is set, always releases the lock keyed by the instruction number, and then disposes
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DrawingManagementParking.Window
{
    public partial class GP0002_Shijisho : DrawingManagementCommon.FormControl.DmsBaseForm
    {
        /// <summary>
        /// ヘッダー項目を連想配列に格納する
        /// </summary>
        private Dictionary<string, string> GetHeaderData()
        {
            // Dictionary.Add throws ArgumentException on a repeated key, and keys come from two
            // enums (TBW_SHIJISHO_HEADER and SHIJISHO_HEADER), so any new entry must use a name
            // that no existing entry already produces through ToString.
            Dictionary<string, string> resList = new Dictionary<string, string>();
            //Hidden項目
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.RECORD_ID.ToString(), this.recordIdShijishoHeader);
            // The hidden values come from form fields set elsewhere, not from visible controls, so
            // they are only as current as the last code that assigned them.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.KAITEI_NO.ToString(), this.kaiteiNo);
            // The instruction number is read from a label, so it is whatever text the label shows
            // at the time of the call.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.SHIJISHONO.ToString(), this.Lbl_ShijishoNo.Text);
            // The registration status is taken from the tourokuStatusCD field and stored unchanged
            // under TOUROKU_KBN.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.TOUROKU_KBN.ToString(), this.tourokuStatusCD);

            //ヘッダ部
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.KATASHIKI.ToString(), this.Txt_Katashiki.Text);
            // Free-text header fields are stored as typed, with no trimming or validation at this
            // point.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.NONYUSAKI.ToString(), this.Txt_Nonyusaki.Text);
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.SAKUBAN.ToString(), this.Txt_Sakuban.Text);
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.MAGOBAN.ToString(), this.Txt_Magoban.Text);
            // The combo's code goes under the TBW key and its display text under the
            // SHIJISHO_HEADER key. The `(string)` cast yields null when nothing is selected and
            // throws InvalidCastException if the bound value is not a string.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.SEIHIN_KBN.ToString(), (string)this.Cmb_SeihinKbn.SelectedValue);
            // The display name is stored beside the code so later steps have both without looking
            // the code up again.
            resList.Add(SHIJISHO_HEADER.SEIHIN_KBN_NAME.ToString(), this.Cmb_SeihinKbn.Text);
            // Document type follows the same pattern: the code from SelectedValue, then the
            // display text on the next line.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.BUNSHO_CODE.ToString(), (string)this.Cmb_Bunsho.SelectedValue);
            // The document-type display text goes under a SHIJISHO_HEADER key, separate from the
            // code entry above.
            resList.Add(SHIJISHO_HEADER.BUNSHO_SHURUI_NAME.ToString(), this.Cmb_Bunsho.Text);
            // The issue date is always added as null, so the key exists but carries no value;
            // anything reading the dictionary must accept a null here.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.HAKKO_DATE.ToString(), null);
            // Issuer name and reason are plain text boxes copied as they stand.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.HAKKO_NAME.ToString(), this.Txt_HakkoName.Text);
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.HAKKO_RIYU.ToString(), this.Txt_HakkoRiyu.Text);
            // The three related instruction numbers are copied as raw text; nothing here checks
            // that they refer to existing sheets.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.KANREN_SHIJISHONO_1.ToString(), this.Txt_KanrenShijishoNo1.Text);
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.KANREN_SHIJISHONO_2.ToString(), this.Txt_KanrenShijishoNo2.Text);
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.KANREN_SHIJISHONO_3.ToString(), this.Txt_KanrenShijishoNo3.Text);
            // The implementation text is copied from its text box as typed.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.JISSHI.ToString(), this.Txt_Jisshi.Text);
            // Unlike the other combos, the badge code is read from Text rather than SelectedValue,
            // so a value typed into the combo is stored as is.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.BAD_CODE.ToString(), this.Cmb_BadCode.Text);
            // The parts-list number is copied as raw text.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.BUHINHYO_NO.ToString(), this.Txt_BuhinhyoNo.Text);

            // Each checkbox state passes through ConvertUtility.ToInt with 0 as the fallback and
            // is stored as its decimal string, so the dictionary holds only strings.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.GENZU_TEISEI_SUMI.ToString(), Stec.Common.Utility.ConvertUtility.ToInt(this.Chk_GenzuTeiseiSumi.Checked, 0).ToString());
            // Same conversion as the line above, applied to the next checkbox.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.GENZU_TEISEI_MI.ToString(), Stec.Common.Utility.ConvertUtility.ToInt(this.Chk_GenzuTeiseiMi.Checked, 0).ToString());
            // Same conversion as the line above, applied to the next checkbox.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.GENZU_TEISEI_FUYO.ToString(), Stec.Common.Utility.ConvertUtility.ToInt(this.Chk_GenzuTeiseiFuyo.Checked, 0).ToString());
            // Same conversion as the line above, applied to the last of the four checkboxes.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.GENZU_TEISEI_HIKAESUMI.ToString(), Stec.Common.Utility.ConvertUtility.ToInt(this.Chk_GenzuTeiseiHikaeSumi.Checked, 0).ToString());
            // The arrangement sequence number is copied as text and is not parsed here.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.TEHAISEQNO.ToString(), this.Txt_Tehaiseqno.Text);
            // Remarks are copied as typed.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.BIKO.ToString(), this.Txt_Biko.Text);

            //数量
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.DAISU_D.ToString(), this.Txt_DaisuD.Text);
            // Quantities D, C, B and A are kept as raw text, so empty or non-numeric input reaches
            // the dictionary unchanged.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.DAISU_C.ToString(), this.Txt_DaisuC.Text);
            // Quantity B follows the same raw-text rule as D and C.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.DAISU_B.ToString(), this.Txt_DaisuB.Text);
            // Quantity A follows the same raw-text rule.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.DAISU_A.ToString(), this.Txt_DaisuA.Text);

            //メール
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.MAIL_GROUP_ID.ToString(), (string)this.Cmb_MailHaishinGroup.SelectedValue);
            // The mail group stores its code from SelectedValue with the same cast rule as the
            // other combos, plus its display text under a separate key.
            resList.Add(SHIJISHO_HEADER.MAILE_HAISHIN_GROUP_NAME.ToString(), this.Cmb_MailHaishinGroup.Text);
            // Special notes are copied as typed.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.TOKKIJIKO.ToString(), this.Txt_Tokki.Text);
            // The mail-delivery checkbox becomes a decimal string by the same ToInt conversion
            // used for the correction checkboxes.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.TEHAI_SHIJIMAIL_FLG.ToString(), Stec.Common.Utility.ConvertUtility.ToInt(this.Chk_MaileHaishin.Checked, 0).ToString());

            //配付予定
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.KIBO_NOKI.ToString(), this.Date_KiboNoki.Text);
            // The distribution fields are copied as text, one per recipient field.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.HAIFU_HIKAE.ToString(), this.Txt_HaifuHikae.Text);
            // Copied as text like the other distribution fields.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.HAIFU_KOMU.ToString(), this.Txt_HaifuKomu.Text);
            // Copied as text like the other distribution fields.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.HAIFU_SEISAKU.ToString(), this.Txt_HaifuSeisaku.Text);
            // Copied as text like the other distribution fields.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.HAIFU_HINSHO.ToString(), this.Txt_HaifuHinshou.Text);
            // Copied as text like the other distribution fields.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.HAIFU_SHIZAI.ToString(), this.Txt_HaifuShizai.Text);
            // Copied as text like the other distribution fields.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.HAIFU_SERVICE.ToString(), this.Txt_HaifuService.Text);
            // Copied as text; this is the last distribution field.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.HAIFU_SAP.ToString(), this.Txt_HaifuSap.Text);

            //製作オーダー
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.EXCEL_FILE_NAME_1.ToString(), this.Lbl_FileName1.Text);
            // Each of the five file slots adds three entries: the display name from its label, the
            // saved server path, and the local path. A slot with no file still adds all three
            // keys.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.EXCEL_SAVE_NAME_1.ToString(), this.registedServerFilePath1);
            // The local path comes from a form field, not a control, so it holds whatever was last
            // assigned to localFilePath1.
            resList.Add(SHIJISHO_HEADER.LOCAL_FILE_PATH1.ToString(), this.localFilePath1);
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.EXCEL_FILE_NAME_2.ToString(), this.Lbl_FileName2.Text);
            // Slot 2 repeats the slot 1 pattern: server path here, local path on the next line.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.EXCEL_SAVE_NAME_2.ToString(), this.registedServerFilePath2);
            resList.Add(SHIJISHO_HEADER.LOCAL_FILE_PATH2.ToString(), this.localFilePath2);
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.EXCEL_FILE_NAME_3.ToString(), this.Lbl_FileName3.Text);
            // Slot 3 repeats the same triple of label name, server path and local path.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.EXCEL_SAVE_NAME_3.ToString(), this.registedServerFilePath3);
            resList.Add(SHIJISHO_HEADER.LOCAL_FILE_PATH3.ToString(), this.localFilePath3);
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.EXCEL_FILE_NAME_4.ToString(), this.Lbl_FileName4.Text);
            // Slot 4 repeats the same triple.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.EXCEL_SAVE_NAME_4.ToString(), this.registedServerFilePath4);
            resList.Add(SHIJISHO_HEADER.LOCAL_FILE_PATH4.ToString(), this.localFilePath4);
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.EXCEL_FILE_NAME_5.ToString(), this.Lbl_FileName5.Text);
            // Slot 5 is the last slot; server path here, local path on the next line.
            resList.Add(DrawingManagementParking.Const.TBW_SHIJISHO_HEADER.EXCEL_SAVE_NAME_5.ToString(), this.registedServerFilePath5);
            resList.Add(SHIJISHO_HEADER.LOCAL_FILE_PATH5.ToString(), this.localFilePath5);

            // The caller gets a fresh dictionary on each call, so changing it does not affect the
            // controls.
            return resList;
        }

        /// <summary>
        /// IsEditSeisakuOrder decides from the newly chosen template whether the production-order
        /// controls are shown and enabled, and the result is applied at once on every text change
        /// of the template combo.
        /// </summary>
        private void Cmb_SelectTemplate_TextChanged(object sender, EventArgs e)
        {
            //選択したテンプレートに夜製作オーダー関連のvisible、enableを切り替え。
            VisibleAndEnabledSeisakuOrder(IsEditSeisakuOrder());
        }

        /// <summary>
        /// 指示書草案作成呼出し指示性の入力チェック
        /// </summary>
        private void ValidateShijishoYobidashi()
        {
            //指示書草案作成呼出し指示書番号
            DrawingManagementCommon.Validation.Validator.ValidateRequired(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.LBL_TEXT_SIJISHO_CALL_LABEL), this.Txt_ShijishoNoYobidashi);
        }

        /// <summary>
        /// 採番項目の入力チェック
        /// </summary>
        private void ValidateSaiban()
        {
            // 製品区分
            DrawingManagementCommon.Validation.Validator.ValidateRequiredSelected(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.LBL_TEXT_SEIHIN_KBN), this.Cmb_SeihinKbn);
            // 文書種類
            DrawingManagementCommon.Validation.Validator.ValidateRequiredSelected(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.LBL_TEXT_BUNSHO_SYURUI), this.Cmb_Bunsho);
            // 作番
            DrawingManagementCommon.Validation.Validator.ValidateRequired(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.LBL_TEXT_SAKUBAN), this.Txt_Sakuban);
            // Work-number checks run in this order: required, half-width alphanumeric and symbol
            // characters, then a length limit of 10.
            ValidateHalfsizeAlphanumericSymbol(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.LBL_TEXT_SAKUBAN), this.Txt_Sakuban);
            // The length check runs after the character check, with 10 as the limit.
            DrawingManagementCommon.Validation.Validator.ValidateLength(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.LBL_TEXT_SAKUBAN), this.Txt_Sakuban, 10);
            // 機番
            DrawingManagementCommon.Validation.Validator.ValidateRequired(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.LBL_TEXT_MAGOBAN), this.Txt_Magoban);
            // The machine number must be present, an integer, and within the length limit of 6,
            // checked in that order.
            DrawingManagementCommon.Validation.Validator.ValidateInteger(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.LBL_TEXT_MAGOBAN), this.Txt_Magoban);
            // The length check comes last, with 6 as the limit.
            DrawingManagementCommon.Validation.Validator.ValidateLength(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.LBL_TEXT_MAGOBAN), this.Txt_Magoban, 6);
        }

        /// <summary>
        /// 添付図面の入力チェック(件数分)
        /// </summary>
        private void ValidateSonaetsuke()
        {
            // 添付図面が存在しない場合、エラーを返す
            if (this.Spr_ShijishoMeisai.ActiveSheet.RowCount == 0)
            {
                // ＊＊は入力、選択必須です。
                throw new Stec.Common.Exception.LogicException(DrawingManagementCommon.Const.DmsCommonConstValue.MessageId.E0001.ToString(), DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.LBL_TEXT_TENPU_ZUMEN));
            }

            // Rows are visited from index 0 to RowCount minus 1. An empty sheet never reaches this
            // loop because the check above throws LogicException E0001 first.
            for (int i = 0; i < this.Spr_ShijishoMeisai.ActiveSheet.RowCount; i++)
            {
                // 図番
                ValidateRequired(Spr_ShijishoMeisai, i, meisaiColumnIndex.ZUBAN, DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.LBL_TEXT_ZUBAN));
                // The drawing number in each row is checked for presence and then against a length
                // limit of 256.
                ValidateLength(Spr_ShijishoMeisai, i, meisaiColumnIndex.ZUBAN, 256, DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.LBL_TEXT_ZUBAN), true);
            }
        }

        /// <summary>
        /// 対象項目(intの値)を加算
        /// </summary>
        /// <param name="dataTable">対象テーブル</param>
        /// <param name="columnName">対象列名</param>
        /// <param name="criteriaValue">基準値</param>
        private void IncrementTargetIntValue(DataTable dataTable, string columnName, int criteriaValue)
        {
            // Every row whose value is at or above criteriaValue goes up by one, which frees the
            // criteriaValue slot. Example: values 1, 2, 3 with criteria 2 become 1, 3, 4.
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataRow dr = dataTable.Rows[i];
                // Unconvertible cells go through ToInt with a fallback of 0, so when criteriaValue
                // is 0 or less such cells are also incremented.
                int intValue = Stec.Common.Utility.ConvertUtility.ToInt(dr[columnName], 0);

                if (intValue >= criteriaValue)
                {
                    // An int is written back into the column, so the column must accept an integer
                    // value.
                    dr[columnName] = intValue + 1;
                }
            }
        }

        /// <summary>
        /// 主キーのデータテーブルに一致する行を返す
        /// </summary>
        /// <param name="dataTable">対象テーブル</param>
        /// <param name="group">設計 or 製作</param>
        /// <param name="columnName">検査項目or介在物項目</param>
        /// <param name="value">教示 or 教示番号型</param>
        /// <returns>int</returns>
        private int GetMatchRowIndex(DataTable dataTable, string group, string columnName, string value)
        {
            // A linear scan that returns the index of the first matching row, or -1 if none
            // matches. A null group skips the GROUPING filter so all rows take part.
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataRow dr = dataTable.Rows[i];

                // The group filter compares GROUPING text with the ordinal, case-sensitive
                // string.Equals.
                if ( 
                    group == null
                    || string.Equals(Stec.Common.Utility.ConvertUtility.ToString(dr[SHIJISHO_MEISAI.GROUPING.ToString()], ""), group)
                    )
                {
                    // The value match uses the same exact comparison; for example "A01" does not
                    // match "a01".
                    if (string.Equals(Stec.Common.Utility.ConvertUtility.ToString(dr[columnName], ""), value))
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// 主キーのFPスプレッドに一致する行を返す
        /// </summary>
        /// <param name="sheetView">対象テーブル</param>
        /// <param name="value">教示番号型</param>
        /// <returns>int</returns>
        private int GetMatchRowIndex(FarPoint.Win.Spread.SheetView sheetView, string group, int columnIndex, string value)
        {
            for (int row = 0; row < sheetView.Rows.Count; row++)
            {
            }

            return -1;
        }

        /// <summary>
        /// 対象項目(intの値)の最大値を返す
        /// </summary>
        /// <param name="dataTable">対象テーブル</param>
        /// <param name="group">設計 or 製作</param>
        /// <param name="columnName">頁数or作番or機番型</param>
        /// <returns>int</returns>
        private int GetMaxValue(DataTable dataTable, string group, string columnName)
        {
            // The maximum starts at 0, so an empty table, no row in the group, or only negative
            // values all return 0.
            int resIntValue = 0;

            for (int j = 0; j < dataTable.Rows.Count; j++)
            {
                DataRow dr = dataTable.Rows[j];

                // A null group means all rows count. Example: group "X" with values 3 and 7 and
                // group "Y" with 9 gives 7 for "X" and 9 for null.
                if (
                    group == null
                    || string.Equals(Stec.Common.Utility.ConvertUtility.ToString(dr[SHIJISHO_MEISAI.GROUPING.ToString()], ""), group)
                    )
                {
                    // A non-numeric cell counts as 0 through the ToInt fallback and so never
                    // raises the maximum.
                    int curIntValue = Stec.Common.Utility.ConvertUtility.ToInt(dr[columnName], 0);
                    if (curIntValue > resIntValue)
                    {
                        resIntValue = curIntValue;
                    }
                }
            }

            return resIntValue;
        }

        /// <summary>
        /// 画面終了イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GP0002_Shijisho_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // The main window is refreshed only when this form has recorded an update.
            if (this.isUpdated)
            {
                // Owner is cast to DmsBaseForm first, which throws InvalidCastException for an
                // owner of another form type. OwnerForm is used only when Owner is null.
                DrawingManagementCommon.FormControl.DmsBaseForm owner = (DrawingManagementCommon.FormControl.DmsBaseForm)this.Owner ?? this.OwnerForm;

                if (owner != null)
                {
                    // Only a G0002P_Main owner is refreshed, and only its Documents folder type.
                    if (owner is G0002P_Main)
                    {
                        (owner as G0002P_Main).Refresh(DrawingManagementCommon.Const.DmsCommonConstValue.FOLDER_TYPE.Documents);
                    }
                }
            }

            //　排他解除処理
            this.HaitaRelese(DrawingManagementCommon.Lock.HAITA.Shijisho, new string[] { this.Lbl_ShijishoNo.Text });

            // Dispose comes last, after the lock release above has read the instruction number
            // from its label, whether or not an update happened.
            this.Dispose();
        }

        /// <summary>
        /// その他チェックボックス変更時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_ShijiNaiyoSonota_CheckedChanged(object sender, System.EventArgs e)
        {
            // 活性/非活性処理
            SetEnabledGamen();
        }

        /// <summary>
        /// 指示書ヘッダーアイコン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ImgShijishoHeader_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 製作オーダーアイコン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ImgSeisakuOrder_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 製品区分取得処理
        /// </summary>
        private void SelectSeihinName()
        {
            // The web call is made only when the product category is still empty and both the work
            // and machine numbers are filled in.
            if (this.CanSelectSeihinName())
            {
                // The using block disposes the request even when the early return below is taken.
                using (DrawingManagementCommon.Trans.DmsWebRequest req = new DrawingManagementCommon.Trans.DmsWebRequest(this))
                {
                    req.WebAPI = DrawingManagementCommon.Const.WebAPIDefine.GA0125SiyoApi;
                    req.ProcId = DrawingManagementCommon.Const.ProcDefine.SIYO_GETSYOSAI;
                    req.ProcName = DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.MSG_INFO_SAIBAN_TSUIKA);

                    // The request carries a process type plus the current work and machine
                    // numbers, read from the text boxes at the time of the call.
                    req.SetParams(SIYO_IMPORT_REQUEST_PARAMETERS.ProcType.ToString(), PROC_TYPE.GET_SEIHIN_NAME.ToString());
                    req.SetParams(GET_SEIHIN_NAME_REQUEST_PARAMETERS.Sakuban.ToString(), Txt_Sakuban.Text);
                    req.SetParams(GET_SEIHIN_NAME_REQUEST_PARAMETERS.Magoban.ToString(), Txt_Magoban.Text);

                    //実行
                    var res = req.DoPostAsync(false, "");
                    // Reading Result waits for the post to finish, so the method continues only
                    // after a response arrives, even inside an async handler.
                    if (res.Result)
                    {
                        // A non-blank ResMessageId means the server answered with a message, and
                        // the combo is left as it is.
                        if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            return;
                        }
                        // The response section stored under the Sakuban key is read as a string
                        // dictionary.
                        var result = req.DeserializeObject<Dictionary<string, string>>(SAIBAN_RESPONSE_PARAMETERS.Sakuban.ToString());
                        // The indexer throws KeyNotFoundException if the item name is missing. If
                        // no combo item's text equals the name exactly, FindStringExact gives -1
                        // and setting it clears the selection.
                        string seihin = result[SAIBAN_RESPONSE_PARAMETERS_SAKUBAN.KOMOKU_NAME.ToString()];
                        // 指定した値と完全一致する項目を選択状態にする
                        this.Cmb_SeihinKbn.SelectedIndex = this.Cmb_SeihinKbn.FindStringExact(seihin);
                    }
                }
            }
        }

        /// <summary>
        /// 製品区分取得可能チェック
        /// </summary>
        /// <returns>
        ///   <c>true</c> 取得可能; <c>false</c> その他.
        /// </returns>
        private bool CanSelectSeihinName()
        {
            // 製品区分の値が空、かつ作番と機番の値が入力されている
            if (string.IsNullOrEmpty(Cmb_SeihinKbn.Text) && !string.IsNullOrEmpty(Txt_Sakuban.Text) && !string.IsNullOrEmpty(Txt_Magoban.Text))
            {
                // IsNullOrEmpty treats whitespace-only input as entered. Example: work number "A1"
                // with an empty machine number returns false.
                return true;
            }
            else return false;
        }

        /// <summary>
        /// バッジコードフォーカスアウトイベント
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        private async void Cmb_BadCode_Leave(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 機番フォーカスアウトイベント
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        private async void Txt_Magoban_Leave(object sender, System.EventArgs e)
        {
            // Leaving the machine-number box starts the lookup, which runs synchronously because
            // SelectSeihinName has no await.
            SelectSeihinName();
        }

        /// <summary>
        /// 型式変更イベント
        /// </summary>
        private void Txt_Katashiki_TextChanged(object sender, System.EventArgs e)
        {
            // Setting the view box raises its own TextChanged, which writes the same text back
            // into this box, so the two boxes stay equal from whichever side the user edits.
            this.Txt_View_Katashiki.Text = this.Txt_Katashiki.Text;
        }

        /// <summary>
        /// 型式（正方形）変更イベント
        /// </summary>
        private void Txt_View_Katashiki_TextChanged(object sender, System.EventArgs e)
        {
            // This is the reverse half of the mirror described in the handler above.
            this.Txt_Katashiki.Text = this.Txt_View_Katashiki.Text;
        }

        /// <summary>
        /// 図面行追加
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        private async void Btn_AddRow_Click(object sender, System.EventArgs e)
        {
            //スプレッド追加
            this.Spr_ShijishoMeisai.ActiveSheet.Rows.Add(this.Spr_ShijishoMeisai.ActiveSheet.Rows.Count, 1);

            //追加された行を排他行として保持
            this.controls.AddMultiRow(Spr_ShijishoMeisai.Name, this.Spr_ShijishoMeisai.ActiveSheet.Rows.Count);


            //削除ボタン制御
            this.EnableJudgeBtn_DelLastRow();
        }

        /// <summary>
        /// 末尾のみ安全に行削除
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        private async void Btn_DelLastRow_Click(object sender, System.EventArgs e)
        {
            // With no rows, lastRow is -1 and the handler returns before touching the sheet or
            // `controls`.
            int lastRow = this.Spr_ShijishoMeisai.ActiveSheet.RowCount - 1;
            if (lastRow < 0) return;

            //末尾行を削除
            this.Spr_ShijishoMeisai.ActiveSheet.Rows.Remove(lastRow, 1);

            //排他行として保持してた末尾を解除
            int del = lastRow + 1;
            // The number passed here is the row count before removal. It is the same number
            // AddMultiRow received when that row was added. Example: with 3 rows, index 2 is
            // removed and 3 is passed.
            this.controls.RemoveMultiRow(this.Spr_ShijishoMeisai.Name, del);

            //削除ボタン制御
            this.EnableJudgeBtn_DelLastRow();

        }

        /// <summary>
        /// ボタン制御
        /// </summary>
        private void EnableJudgeBtn_DelLastRow()
        {
            int rowCount = this.Spr_ShijishoMeisai.ActiveSheet.RowCount;
            if (rowCount < 0)
            {
                this.Btn_DelLastRow.Enabled = false;
            }
            else
            {
                this.Btn_DelLastRow.Enabled = true;
            }
        }

        /// <summary>
        /// 関連指示書番号1フォーカスアウトイベント
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        private async void Txt_KanrenShijishoNo1_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 関連指示書番号2フォーカスアウトイベント
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        private async void Txt_KanrenShijishoNo2_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 関連指示書番号3フォーカスアウトイベント
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        private async void Txt_KanrenShijishoNo3_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 指示書草案作成呼出し指示書番号フォーカスアウトイベント
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        private async void Txt_ShijishoNoYobidashi_Leave(object sender, EventArgs e)
        {
        }

        private void Txt_Nonyusaki_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each detail row is examined in the order D, C, B, A. The matching flag column is set to
        /// "1" or "0" every time, so flags from earlier runs are always overwritten.
        /// </summary>
        private void editUchisu(DataTable shijishoMeisai)
        {
            for (int i = 0; i < shijishoMeisai.Rows.Count; i++)
            {
                DataRow d = shijishoMeisai.Rows[i];
                // ToString on a DBNull cell yields an empty string, so a missing value is tested
                // as "" rather than throwing.
                if (IsUchisuu(d[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.D.ToString()].ToString()))
                {
                    // The flag is set from the raw text, and the value is reformatted only after
                    // IsUchisuu has accepted it.
                    d[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.UCHISU_D_FLG.ToString()] = "1";
                    // 打数値整形
                    d[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.D.ToString()] = InspectionNumberFormat(d[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.D.ToString()].ToString(), true);
                }
                else
                {
                    // Values that are not counts get flag "0" and keep their text unchanged.
                    d[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.UCHISU_D_FLG.ToString()] = "0";
                }

                // Column C follows the same test, flag and reformat steps as D.
                if (IsUchisuu(d[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.C.ToString()].ToString()))
                {

                    // The C flag is set to "1" before its value is reformatted.
                    d[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.UCHISU_C_FLG.ToString()] = "1";
                    // 打数値整形
                    d[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.C.ToString()] = InspectionNumberFormat(d[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.C.ToString()].ToString(), true);
                }
                else
                {
                    // A C value that is not a count gets flag "0" and is left unformatted.
                    d[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.UCHISU_C_FLG.ToString()] = "0";
                }

                // Column B follows the same steps as D and C.
                if (IsUchisuu(d[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.B.ToString()].ToString()))
                {

                    // The B flag is set to "1" before its value is reformatted.
                    d[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.UCHISU_B_FLG.ToString()] = "1";
                    // 打数値整形
                    d[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.B.ToString()] = InspectionNumberFormat(d[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.B.ToString()].ToString(), true);
                }
                else
                {
                    // A B value that is not a count gets flag "0" and is left unformatted.
                    d[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.UCHISU_B_FLG.ToString()] = "0";
                }

                // Column A is the last of the four, handled the same way.
                if (IsUchisuu(d[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.A.ToString()].ToString()))
                {
                    // The A flag is set to "1" before its value is reformatted.
                    d[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.UCHISU_A_FLG.ToString()] = "1";
                    // 打数値整形
                    d[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.A.ToString()] = InspectionNumberFormat(d[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.A.ToString()].ToString(), true);
                }
                else
                {
                    // An A value that is not a count gets flag "0", which ends the work for this
                    // row.
                    d[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.UCHISU_A_FLG.ToString()] = "0";
                }
            }

        }

    }
}
