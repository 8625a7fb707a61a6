/*
 * Implements the event handlers and helpers of the GP0002A_Shijisho form, which edits a 指示書 made
 * of header fields and a detail grid (Spr_ShijishoMeisai). GetHeaderData copies the header
 * controls into a dictionary keyed by TBW_SHIJISHO_HEADER and SHIJISHO_HEADER member names. The
 * Validate methods check the call-up number, the key header fields and the grid rows. The
 * DataTable helpers locate, number and shift rows by an optional GROUPING value. The remaining
 * handlers keep the two 形式 boxes and the delete-last-row button in step, expand short BAD code
 * input, run the call-up on leave, and clean up the working folder on close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Stec.Common.Utility;
using Stec.Common.Exception;
using DrawingManagement.Form;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Validation;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Lang;
using Common = DrawingManagementParking.Common.ShijishoCommonFunc;
using Const = DrawingManagementParking.Const;
using DrawingManagementParking.Common;
using FarPoint.Win.Spread;
using Form = System.Windows.Forms.Form;
using Stec.Common;
using FarPoint.Win.Spread.CellType;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// GP0002A_指示書
    /// </summary>
    public partial class GP0002A_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// ヘッダー情報データ取得
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetHeaderData()
        {
            // Each header column gets one entry, keyed by its enum member name as a string. Text
            // boxes and combo display text go in as typed, and combo keys go in as SelectedValue
            // cast to string. Each checkbox is stored as the string of ConvertUtility.ToInt
            // applied to its Checked state, with fallback 0. 発行日付 is left null. 手配発行区分 is fixed to
            // "1", 補修 and 末付 flags to "0", and the remaining 配布, local file path, FREE, 索番 and 管理
            // fields to empty strings, so every key is present whatever the screen holds.
            Dictionary<string, string> dic = new Dictionary<string, string>();

            //識別子
            dic.Add(Const.TBW_SHIJISHO_HEADER.RECORD_ID.ToString(), this.recordIdShijishoHeader);
            //改訂No
            dic.Add(Const.TBW_SHIJISHO_HEADER.KAITEI_NO.ToString(), this.kaiteiNo);
            //指示書No
            dic.Add(Const.TBW_SHIJISHO_HEADER.SHIJISHONO.ToString(), Lbl_ShijishoNo.Text);
            //登録状態区分設定
            dic.Add(Const.TBW_SHIJISHO_HEADER.TOUROKU_KBN.ToString(), tourokuStatusCD);
            //形式
            dic.Add(Const.TBW_SHIJISHO_HEADER.KATASHIKI.ToString(), Txt_Katashiki.Text);
            //納入先
            dic.Add(Const.TBW_SHIJISHO_HEADER.NONYUSAKI.ToString(), Txt_Nonyusaki.Text);
            //索番
            dic.Add(Const.TBW_SHIJISHO_HEADER.SAKUBAN.ToString(), Txt_Sakuban.Text);
            //MA品番（MAGOBAN）
            dic.Add(Const.TBW_SHIJISHO_HEADER.MAGOBAN.ToString(), Txt_Magoban.Text);
            //製品区分
            dic.Add(Const.TBW_SHIJISHO_HEADER.SEIHIN_KBN.ToString(), (string)Cmb_SeihinKbn.SelectedValue);
            //製品区分名称
            dic.Add(Common.ShijishoCommonFunc.SHIJISHO_HEADER.SEIHIN_KBN_NAME.ToString(), Cmb_SeihinKbn.Text);
            //文書コード
            dic.Add(Const.TBW_SHIJISHO_HEADER.BUNSHO_CODE.ToString(), (string)Cmb_Bunsho.SelectedValue);
            //文書種類名称
            dic.Add(Common.ShijishoCommonFunc.SHIJISHO_HEADER.BUNSHO_SHURUI_NAME.ToString(), Cmb_Bunsho.Text);
            //発行日付
            dic.Add(Const.TBW_SHIJISHO_HEADER.HAKKO_DATE.ToString(), null);
            //発行者名
            dic.Add(Const.TBW_SHIJISHO_HEADER.HAKKO_NAME.ToString(), Txt_HakkoName.Text);
            //発行理由
            dic.Add(Const.TBW_SHIJISHO_HEADER.HAKKO_RIYU.ToString(), Txt_HakkoRiyu.Text);
            //関連指示書No.1
            dic.Add(Const.TBW_SHIJISHO_HEADER.KANREN_SHIJISHONO_1.ToString(), Txt_KanrenShijishoNo1.Text);
            //関連指示書No.2
            dic.Add(Const.TBW_SHIJISHO_HEADER.KANREN_SHIJISHONO_2.ToString(), Txt_KanrenShijishoNo2.Text);
            //関連指示書No.3
            dic.Add(Const.TBW_SHIJISHO_HEADER.KANREN_SHIJISHONO_3.ToString(), Txt_KanrenShijishoNo3.Text);
            //実施事項
            dic.Add(Const.TBW_SHIJISHO_HEADER.JISSHI.ToString(), Txt_Jisshi.Text);
            //BAD Code
            dic.Add(Const.TBW_SHIJISHO_HEADER.BAD_CODE.ToString(), Cmb_BadCode.Text);
            //部品表No
            dic.Add(Const.TBW_SHIJISHO_HEADER.BUHINHYO_NO.ToString(), Txt_BuhinhyoNo.Text);
            //原図訂正済
            dic.Add(Const.TBW_SHIJISHO_HEADER.GENZU_TEISEI_SUMI.ToString(), Stec.Common.Utility.ConvertUtility.ToInt(Chk_GenzuTeiseiSumi.Checked, 0).ToString());
            //原図訂正未
            dic.Add(Const.TBW_SHIJISHO_HEADER.GENZU_TEISEI_MI.ToString(), Stec.Common.Utility.ConvertUtility.ToInt(Chk_GenzuTeiseiMi.Checked, 0).ToString());
            //原図訂正不要
            dic.Add(Const.TBW_SHIJISHO_HEADER.GENZU_TEISEI_FUYO.ToString(), Stec.Common.Utility.ConvertUtility.ToInt(Chk_GenzuTeiseiFuyo.Checked, 0).ToString());
            //原図訂正控済
            dic.Add(Const.TBW_SHIJISHO_HEADER.GENZU_TEISEI_HIKAESUMI.ToString(), Stec.Common.Utility.ConvertUtility.ToInt(Chk_GenzuTeiseiHikaeSumi.Checked, 0).ToString());
            //手配SEQNo
            dic.Add(Const.TBW_SHIJISHO_HEADER.TEHAISEQNO.ToString(), Txt_Tehaiseqno.Text);
            //備考
            dic.Add(Const.TBW_SHIJISHO_HEADER.BIKO.ToString(), Txt_Biko.Text);
            //D代数
            dic.Add(Const.TBW_SHIJISHO_HEADER.DAISU_D.ToString(), Txt_DaisuD.Text);
            //C代数
            dic.Add(Const.TBW_SHIJISHO_HEADER.DAISU_C.ToString(), Txt_DaisuC.Text);
            //B代数
            dic.Add(Const.TBW_SHIJISHO_HEADER.DAISU_B.ToString(), Txt_DaisuB.Text);
            //A代数
            dic.Add(Const.TBW_SHIJISHO_HEADER.DAISU_A.ToString(), Txt_DaisuA.Text);
            //メール配信グループID
            dic.Add(Const.TBW_SHIJISHO_HEADER.MAIL_GROUP_ID.ToString(), (string)Cmb_MailHaishinGroup.SelectedValue);
            //メール配信グループ名
            dic.Add(Common.ShijishoCommonFunc.SHIJISHO_HEADER.MAILE_HAISHIN_GROUP_NAME.ToString(), Cmb_MailHaishinGroup.Text);
            //特記事項
            dic.Add(Const.TBW_SHIJISHO_HEADER.TOKKIJIKO.ToString(), Txt_Tokki.Text);
            //手配指示メール配信フラグ
            dic.Add(Const.TBW_SHIJISHO_HEADER.TEHAI_SHIJIMAIL_FLG.ToString(), Stec.Common.Utility.ConvertUtility.ToInt(Chk_MaileHaishin.Checked, 0).ToString());
            //希望納期
            dic.Add(Const.TBW_SHIJISHO_HEADER.KIBO_NOKI.ToString(), Date_KiboNoki.Text);
            //配布控
            dic.Add(Const.TBW_SHIJISHO_HEADER.HAIFU_HIKAE.ToString(), Txt_HaifuHikae.Text);
            //配布名2
            dic.Add(Const.TBW_SHIJISHO_HEADER.HAIFU_2_NAME.ToString(), Txt_Haifu2Name.Text);
            //配布2
            dic.Add(Const.TBW_SHIJISHO_HEADER.HAIFU_2.ToString(), Txt_Haifu2.Text);
            //配布名3
            dic.Add(Const.TBW_SHIJISHO_HEADER.HAIFU_3_NAME.ToString(), Txt_Haifu3Name.Text);
            //配布3
            dic.Add(Const.TBW_SHIJISHO_HEADER.HAIFU_3.ToString(), Txt_Haifu3.Text);
            //配布名4
            dic.Add(Const.TBW_SHIJISHO_HEADER.HAIFU_4_NAME.ToString(), Txt_Haifu4Name.Text);
            //配布4
            dic.Add(Const.TBW_SHIJISHO_HEADER.HAIFU_4.ToString(), Txt_Haifu4.Text);
            //配布名5
            dic.Add(Const.TBW_SHIJISHO_HEADER.HAIFU_5_NAME.ToString(), Txt_Haifu5Name.Text);
            //配布5
            dic.Add(Const.TBW_SHIJISHO_HEADER.HAIFU_5.ToString(), Txt_Haifu5.Text);
            //配布名6
            dic.Add(Const.TBW_SHIJISHO_HEADER.HAIFU_6_NAME.ToString(), Txt_Haifu6Name.Text);
            //配布6
            dic.Add(Const.TBW_SHIJISHO_HEADER.HAIFU_6.ToString(), Txt_Haifu6.Text);
            //配布名7
            dic.Add(Const.TBW_SHIJISHO_HEADER.HAIFU_7_NAME.ToString(), Txt_Haifu7Name.Text);
            //配布7
            dic.Add(Const.TBW_SHIJISHO_HEADER.HAIFU_7.ToString(), Txt_Haifu7.Text);
            //配布名8
            dic.Add(Const.TBW_SHIJISHO_HEADER.HAIFU_8_NAME.ToString(), string.Empty);
            //配布8
            dic.Add(Const.TBW_SHIJISHO_HEADER.HAIFU_8.ToString(), string.Empty);
            //配布名9
            dic.Add(Const.TBW_SHIJISHO_HEADER.HAIFU_9_NAME.ToString(), string.Empty);
            //配布9
            dic.Add(Const.TBW_SHIJISHO_HEADER.HAIFU_9.ToString(), string.Empty);
            //ローカルファイルパス1
            dic.Add(Common.ShijishoCommonFunc.SHIJISHO_HEADER.LOCAL_FILE_PATH1.ToString(), string.Empty);
            //ローカルファイルパス2
            dic.Add(Common.ShijishoCommonFunc.SHIJISHO_HEADER.LOCAL_FILE_PATH2.ToString(), string.Empty);
            //ローカルファイルパス3
            dic.Add(Common.ShijishoCommonFunc.SHIJISHO_HEADER.LOCAL_FILE_PATH3.ToString(), string.Empty);
            //ローカルファイルパス4
            dic.Add(Common.ShijishoCommonFunc.SHIJISHO_HEADER.LOCAL_FILE_PATH4.ToString(), string.Empty);
            //ローカルファイルパス5
            dic.Add(Common.ShijishoCommonFunc.SHIJISHO_HEADER.LOCAL_FILE_PATH5.ToString(), string.Empty);
            //手配発行区分
            dic.Add(Const.TBW_SHIJISHO_HEADER.TEHAI_HAKKO_KBN.ToString(), "1");
            //補修FLG
            dic.Add(Const.TBW_SHIJISHO_HEADER.HOSYU_FLG.ToString(), "0");
            //末付FLG
            dic.Add(Const.TBW_SHIJISHO_HEADER.SUETSUKE_FLG.ToString(), "0");
            //管理コード
            dic.Add(Const.TBW_SHIJISHO_HEADER.KANRI_CODE.ToString(), string.Empty);
            //表面処理
            dic.Add(Const.TBW_SHIJISHO_HEADER.HYOMEN_SYORI.ToString(), string.Empty);
            //ASSYコード
            dic.Add(Const.TBW_SHIJISHO_HEADER.ASSY_CODE.ToString(), string.Empty);
            //現品処理
            dic.Add(Const.TBW_SHIJISHO_HEADER.GENPIN_SYORI.ToString(), string.Empty);
            //FREE項目A
            dic.Add(Const.TBW_SHIJISHO_HEADER.FREE_A.ToString(), string.Empty);
            //索番A
            dic.Add(Const.TBW_SHIJISHO_HEADER.SAKUBAN_A.ToString(), string.Empty);
            //管理能番
            dic.Add(Const.TBW_SHIJISHO_HEADER.KANRI_NO_A.ToString(), string.Empty);
            //FREE項目B
            dic.Add(Const.TBW_SHIJISHO_HEADER.FREE_B.ToString(), string.Empty);
            //索番B
            dic.Add(Const.TBW_SHIJISHO_HEADER.SAKUBAN_B.ToString(), string.Empty);
            //管理能番
            dic.Add(Const.TBW_SHIJISHO_HEADER.KANRI_NO_B.ToString(), string.Empty);
            //FREE項目C
            dic.Add(Const.TBW_SHIJISHO_HEADER.FREE_C.ToString(), string.Empty);
            //索番C
            dic.Add(Const.TBW_SHIJISHO_HEADER.SAKUBAN_C.ToString(), string.Empty);
            //管理能番
            dic.Add(Const.TBW_SHIJISHO_HEADER.KANRI_NO_C.ToString(), string.Empty);
            //FREE項目D
            dic.Add(Const.TBW_SHIJISHO_HEADER.FREE_D.ToString(), string.Empty);
            //索番D
            dic.Add(Const.TBW_SHIJISHO_HEADER.SAKUBAN_D.ToString(), string.Empty);

            // The caller gets a new dictionary on each call, so changing it does not touch the
            // form controls.
            return dic;
        }

        /// <summary>
        /// 指示書呼出しが入力されているか
        /// </summary>
        private void ValidateShijishoYobidashi()
        {
            //指示書呼出し
            DrawingManagementCommon.Validation.Validator.ValidateRequired(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.shijishoYobidashi), Txt_ShijishoNoYobidashi);
        }

        /// <summary>
        /// 索番入力チェック
        /// </summary>
        private void ValidateSaiban()
        {
            //製品区分入力チェック
            DrawingManagementCommon.Validation.Validator.ValidateRequiredSelected(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.seihinKbn), Cmb_SeihinKbn);

            //文書種類入力チェック
            DrawingManagementCommon.Validation.Validator.ValidateRequiredSelected(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.bunshoShurui), Cmb_Bunsho);
            //索番の存在チェック
            DrawingManagementCommon.Validation.Validator.ValidateRequired(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.sakuban), Txt_Sakuban);
            //索番半角英数記号チェック
            ValidateHalfsizeAlphanumericSymbol(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.sakuban), Txt_Sakuban);
            //索番バイト数チェック
            DrawingManagementCommon.Validation.Validator.ValidateLength(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.sakuban), Txt_Sakuban, 10);
            //MA品番
            DrawingManagementCommon.Validation.Validator.ValidateRequired(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.magoban), Txt_Magoban);
            //MA品番
            DrawingManagementCommon.Validation.Validator.ValidateInteger(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.magoban), Txt_Magoban);
            //MA品番
            DrawingManagementCommon.Validation.Validator.ValidateLength(DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.magoban), Txt_Magoban, 6);
        }
        /// <summary>
        /// 明細の入力チェック
        /// </summary>
        private void ValidateSonaetsuke()
        {
            //明細の存在チェック
            if (Spr_ShijishoMeisai.ActiveSheet.RowCount == 0)
            {
                // An empty grid is rejected before the row loop; error E0001 is raised with the
                // localized 資料 label as its message parameter.
                throw new Stec.Common.Exception.LogicException(
                    "E0001",
                    new string[] {DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.datashiryou)});
            }

            //明細行の入力チェック
            for (int i = 0; i < Spr_ShijishoMeisai.ActiveSheet.RowCount; i++)
            {
                //図番
                this.ValidateRequired(this.Spr_ShijishoMeisai, i, meisaiColumnIndex.ZUBAN, DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.zuban));
                // Each row's 図番 cell must be filled, then held to a length limit of 256. The first
                // failing row stops the check.
                this.ValidateLength(this.Spr_ShijishoMeisai, i, meisaiColumnIndex.ZUBAN, 256, DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.zuban), true);
            }
        }

        /// <summary>
        /// 数量加算
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="columnName"></param>
        /// <param name="criteriaValue"></param>
        private void IncrementTargetIntValue(DataTable dataTable, string columnName, int criteriaValue)
        {
            // Walks every row, not only rows in one GROUPING, so the shift applies across the
            // whole table.
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataRow row = dataTable.Rows[i];
                // A cell that ConvertUtility.ToInt cannot convert is read as 0.
                int value = Stec.Common.Utility.ConvertUtility.ToInt(row[columnName], 0);
                //指定した値以上の場合
                if (value >= criteriaValue)
                {
                    // Every value at or above the criterion moves up by one, which frees that
                    // number for a new row. Example: values 1, 2, 3 with criteriaValue 2 become 1,
                    // 3, 4.
                    row[columnName] = value + 1;
                }
            }
        }

        /// <summary>
        /// 一致行取得
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="group"></param>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private int GetMatchRowIndex(DataTable dataTable, string group, string columnName, string value)
        {
            // Rows are scanned from the top, so when several rows match, the lowest index wins.
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataRow row = dataTable.Rows[i];
                // A null group disables the GROUPING filter; otherwise the row's GROUPING, read as
                // "" when ConvertUtility.ToString falls back, must equal group exactly.
                // string.Equals is ordinal and case-sensitive.
                if (group == null || string.Equals(Stec.Common.Utility.ConvertUtility.ToString(row[Common.ShijishoCommonFunc.SHIJISHO_MEISAI.GROUPING.ToString()], ""), group))
                {
                    // The target cell is compared the same way, so "" matches a row whose cell
                    // converts to the fallback "".
                    if (string.Equals(Stec.Common.Utility.ConvertUtility.ToString(row[columnName], ""), value))
                    {
                        return i;
                    }
                }
            }
            // -1 means no row in the given group carries the value, including when the table is
            // empty.
            return -1;
        }

        /// <summary>
        /// 最大値(整数値)
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="group"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        private int GetMaxValue(DataTable dataTable, string group, string columnName)
        {
            // Starting at 0 means an empty table, a group with no rows, or only zero, negative or
            // unparsable values all return 0. Example: values 3, -1, "x" return 3; values -2 and
            // -5 return 0.
            int max = 0;
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataRow row = dataTable.Rows[i];
                // Uses the same GROUPING filter as GetMatchRowIndex, with null meaning all rows.
                if (group == null || string.Equals(Stec.Common.Utility.ConvertUtility.ToString(row[Common.ShijishoCommonFunc.SHIJISHO_MEISAI.GROUPING.ToString()], ""), group))
                {
                    // Unparsable cells count as 0, so they never raise the maximum.
                    int value = Stec.Common.Utility.ConvertUtility.ToInt(row[columnName], 0);
                    if (value > max)
                    {
                        max = value;
                    }
                }
            }
            return max;
        }

        /// <summary>
        /// フォームクローズイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GP0002A_Shijisho_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any exception below is shown through ShowException. e.Cancel is then left unset, so
            // the close still goes ahead.
            try
            {
                // In the designer the handler does nothing, so no dialog, refresh or file deletion
                // runs at design time.
                if (base.DesignMode) return;

                DataTable dtFiles = Con_AddedFiles.AllRows;

                if(dtFiles.Rows.Count > 0)
                {
                    string pathLocal = Common.ShijishoCommonFunc.COLUMNS.LOCAL_PATH.ToString();
                    // Counts attached-file rows whose LOCAL_PATH is not an empty string. The
                    // warning below depends on this count.
                    int localFileCount = dtFiles.Select($"{pathLocal} <> ''").Length;

                    //ローカルファイルが存在する場合
                    if (localFileCount > 0)
                    {
                        // The user is asked to confirm only when such rows exist; a close with
                        // only uploaded files skips the question.
                        DialogResult confirm = DrawingManagementCommon.DMSMessageBox.ShowMessage("QP0008");　//アップロードしていないファイルが存在しています。\n画面を閉じますか？

                        //確認画面でNoを押した場合
                        if (confirm != DialogResult.Yes)
                        {
                            // Any answer other than Yes cancels the close and leaves the form, the
                            // files and the working folder as they are.
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                //更新フラグ
                if (isUpdated == true)
                {
                    //前画面のフォームオブジェクトを取得し、画面リフレッシュ
                    DmsBaseForm owner = (DmsBaseForm)this.Owner ?? OwnerForm;
                    // isUpdated set while editing causes the owning window, or OwnerForm when
                    // Owner is null, to reload its 指示書 folder. The reload happens only when that
                    // window is a G0002P_Main.
                    if (owner != null)
                    {
                        if (owner is G0002P_Main)
                        {
                            ((G0002P_Main)owner).Refresh(DrawingManagementCommon.Const.DmsCommonConstValue.FOLDER_TYPE.FOLDER_TYPE_SHIJISHO);
                        }
                    }
                }
                #region 作業用フォルダの削除
                // The PDF-conversion root from fnc is emptied each time the form closes. The
                // folder itself is kept; only its contents are removed.
                var folderPath = fnc.GetPdfConvertRoot();
                if (System.IO.Directory.Exists(folderPath))
                {
                    var folder = new System.IO.DirectoryInfo(folderPath);
                    // 配下全てのファイル
                    System.IO.FileInfo[] fis = folder.GetFiles();
                    foreach (System.IO.FileInfo fi in fis)
                    {
                        // Each top-level file is removed first, then each subfolder recursively.
                        // An error here is caught below.
                        fi.Delete();
                    }

                    // 配下の全てのフォルダ
                    System.IO.DirectoryInfo[] dis = folder.GetDirectories();
                    foreach (System.IO.DirectoryInfo di in dis)
                    {
                        di.Delete(true);
                    }
                }
                #endregion
                // Dispose is called from inside the closing handler, after the checks above, so it
                // runs only when the close was not cancelled.
                base.Dispose();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// BADコード入力短縮チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Cmb_BadCode_Leave(object sender, EventArgs e)
        {
            //未入力もしくはBADコードの2文字のみの場合スキップ
            if (string.IsNullOrWhiteSpace(Cmb_BadCode.Text) || Cmb_BadCode.Text.Length == 2)
            {
                // Blank input and exact two-character codes are left alone. Only longer input, or
                // a single character, goes on to the lookup.
                return;
            }
            //先頭2文字の整合チェック
            string badCodeFirst2 = Cmb_BadCode.Text.Length < 2 ? Cmb_BadCode.Text : Cmb_BadCode.Text.Substring(0, 2);
            // The combo's DataSource must be a DataTable with a string column ITEM_DATA holding
            // the valid codes.
            DataTable dt = (DataTable)Cmb_BadCode.DataSource;
            // The first two characters, or the whole text when it has only one, must equal an
            // ITEM_DATA value exactly.
            if (Array.Exists(dt.AsEnumerable().Select(r => r.Field<string>("ITEM_DATA")).ToArray(), s => s == badCodeFirst2))
            {
                string badCodeAll = Cmb_BadCode.Text;
                // Selecting the two-character code resets the combo text, so the typed text is
                // saved first and written back. Example: "AB123" selects item "AB" while the box
                // still shows "AB123", and GetHeaderData later stores "AB123" as the BAD code.
                Cmb_BadCode.SelectedValue = badCodeFirst2;
                Cmb_BadCode.Text = badCodeAll;
                return;
            }
            else
            {
                   //指定したBADコードがマスタに存在しません。
                    await DrawingManagementCommon.DMSMessageBox.ShowErrorAsync("E0016");
                    // After error E0016 is shown, both the selection and the text are cleared, and
                    // focus returns to the combo for another try.
                    Cmb_BadCode.SelectedIndex = -1;
                    Cmb_BadCode.Text = null;
                    Cmb_BadCode.Focus();
                    return;
            }
        }

        /// <summary>
        /// 形式TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_Katashiki_TextChanged(object sender, EventArgs e)
        {
            // This handler and the next copy 形式 between Txt_Katashiki and Txt_View_Katashiki, so
            // an edit in either box shows in both.
            this.Txt_View_Katashiki.Text = this.Txt_Katashiki.Text;
        }

        /// <summary>
        /// 形式TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_View_Katashiki_TextChanged(object sender, EventArgs e)
        {
            this.Txt_Katashiki.Text = this.Txt_View_Katashiki.Text;
        }

        /// <summary>
        /// 最終行削除Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_DelLastRow_Click(object sender, EventArgs e)
        {
            //最終行を削除
            int delRow = Spr_ShijishoMeisai.ActiveSheet.RowCount - 1;
            // The grid's current last row is removed.
            Spr_ShijishoMeisai.ActiveSheet.RemoveRows(delRow, 1);

            // The grid is saved through FpSpreadUtility after the removal.
            await Stec.Common.FpSpreadUtility.Save(this.Spr_ShijishoMeisai);

            //*最終行削除ボタン活性化
            EnableJudgeBtn_DelLastRow();
        }
        /// <summary>
        /// *最終行削除ボタン活性化
        /// </summary>
        private void EnableJudgeBtn_DelLastRow()
        {
            // The button is enabled only while at least one row remains, so it turns off once the
            // grid is emptied.
            int currentRow = Spr_ShijishoMeisai.ActiveSheet.RowCount;
            if (currentRow > 0)
            {
                Btn_DelLastRow.Enabled = true;
            }
            else
            {
                Btn_DelLastRow.Enabled = false;
            }
        }
        /// <summary>
        /// 指示書呼出しLeave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Txt_ShijishoNoYobidashi_Leave(object sender, EventArgs e)
        {
            // Leaving a blank call-up box does nothing. A non-blank number runs the same load as
            // the call-up button, replacing the screen with the 指示書 it names.
            if (string.IsNullOrWhiteSpace(this.Txt_ShijishoNoYobidashi.Text))
            {
                return;
            }
            // 呼出し指示書の内容を画面に取り込む（呼出ボタンと同じ処理）
            Yobidasi_ClickAsync(sender, e);
        }

        /// <summary>
        /// 数値変換
        /// </summary>
        /// <param name="shijishoMeisai"></param>
        private void editUchisu(DataTable shijishoMeisai)
        {
            // Each detail row is checked in four columns, D, C, B and A. Each column has its own
            // UCHISU_*_FLG column.
            for (int i = 0; i < shijishoMeisai.Rows.Count; i++)
            {
                DataRow row = shijishoMeisai.Rows[i];

                // When IsUchisuu accepts the D text, its flag is set to "1" and the value is
                // rewritten through InspectionNumberFormat with true. Otherwise the flag is set to
                // "0" and the value is left as it is.
                if (IsUchisuu(row[Const.TBW_SHIJISHO_MEISAI.D.ToString()].ToString()))
                {
                    row[Const.TBW_SHIJISHO_MEISAI.UCHISU_D_FLG.ToString()] = "1";
                    row[Const.TBW_SHIJISHO_MEISAI.D.ToString()] = InspectionNumberFormat(row[Const.TBW_SHIJISHO_MEISAI.D.ToString()].ToString(), true);
                }
                else
                {
                    row[Const.TBW_SHIJISHO_MEISAI.UCHISU_D_FLG.ToString()] = "0";
                }

                // The same handling is applied to column C and its flag.
                if (IsUchisuu(row[Const.TBW_SHIJISHO_MEISAI.C.ToString()].ToString()))
                {
                    row[Const.TBW_SHIJISHO_MEISAI.UCHISU_C_FLG.ToString()] = "1";
                    row[Const.TBW_SHIJISHO_MEISAI.C.ToString()] = InspectionNumberFormat(row[Const.TBW_SHIJISHO_MEISAI.C.ToString()].ToString(), true);
                }
                else
                {
                    row[Const.TBW_SHIJISHO_MEISAI.UCHISU_C_FLG.ToString()] = "0";
                }
                // The same handling is applied to column B and its flag.
                if (IsUchisuu(row[Const.TBW_SHIJISHO_MEISAI.B.ToString()].ToString()))
                {
                    row[Const.TBW_SHIJISHO_MEISAI.UCHISU_B_FLG.ToString()] = "1";
                    row[Const.TBW_SHIJISHO_MEISAI.B.ToString()] = InspectionNumberFormat(row[Const.TBW_SHIJISHO_MEISAI.B.ToString()].ToString(), true);
                }
                else
                {
                    row[Const.TBW_SHIJISHO_MEISAI.UCHISU_B_FLG.ToString()] = "0";
                }
                // The same handling is applied to column A and its flag. Every row therefore
                // leaves the loop with all four flags set explicitly to "0" or "1".
                if (IsUchisuu(row[Const.TBW_SHIJISHO_MEISAI.A.ToString()].ToString()))
                {
                    row[Const.TBW_SHIJISHO_MEISAI.UCHISU_A_FLG.ToString()] = "1";
                    row[Const.TBW_SHIJISHO_MEISAI.A.ToString()] = InspectionNumberFormat(row[Const.TBW_SHIJISHO_MEISAI.A.ToString()].ToString(), true);
                }
                else
                {
                    row[Const.TBW_SHIJISHO_MEISAI.UCHISU_A_FLG.ToString()] = "0";
                }
            }
        }
    }
}
