/*
 * Saves the form's header fields, detail grid rows and attached-file rows through a web API,
 * either as a check-in or as a temporary save, and opens the copy-request window. DoSaveProcess
 * runs the whole save in order: validate, upload changed attachments, run the check-in checks on
 * detail rows, convert Excel to PDF when needed, renumber and normalise the detail rows, then post
 * GetHeaderData's dictionary with the detail and attachment tables. A PDF result changes which API
 * is called. On success it sets the shared isUpdated flag. The remaining methods are small helpers
 * that read or validate controls on the same form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DrawingManagementCommon;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using DrawingManagementCommon.Lang;
using DrawingManagementParking.Common;
using DrawingManagementParking.Const;
using Stec.Common;
using Stec.Common.Exception;
using Stec.Common.Utility;
using Stec.FormControl;
using FarPoint.Win.Spread;
using System.Reflection.Emit;
using System.Linq;

namespace DrawingManagementParking.Window
{
    public partial class GP0002R_Shijisho : DmsBaseForm
    {
        #region イベント

        /// <summary>
        /// 指示書登録（一時保存）の処理を実行します。
        /// </summary>

        #region ユーザー定義関数

        private bool DoSaveProcess(ShijishoCommonFunc.SAVE_TYPE type, bool isShowMessage = true)
        {
            // エラークリア
            Validator.ResetErrorColor(this);
            // 明細の色をクリアする
            ChangeBackColorMaisaiSpread();

            // 検証
            if (!ValidateSave(type))
            {
                // Error colours were reset just above, so only errors from this validation pass
                // stay highlighted.
                return false;
            }

            // Only CHECKIN counts as an update, so PREVIEW and temporary saves skip the detail-row
            // checks below.
            bool isUpdate = (type == ShijishoCommonFunc.SAVE_TYPE.CHECKIN);

            // PDF保存
            List<DmsFileUploadItem> items = new List<DmsFileUploadItem>();

            // 途中保存の画像取込で、プレビューした場合
            if (isPreview)
            {
                DataTable dt = Con_AddedFiles.AllRows;
                // Any attachment row with a non-blank LOCAL_PATH clears isPreview. Since this is
                // form state, it stays false for later calls; only the check-in rule below reads
                // it.
                foreach (DataRow dr in dt.Rows)
                {
                    if(!string.IsNullOrWhiteSpace(dr["LOCAL_PATH"].ToString()))
                    {
                        isPreview = false;
                    }
                }
            }

            // 画像ファイル変更時はファイルアップロード処理
            if (Con_AddedFiles.HasUpdateData())
            {
                //ファイルアップロード処理
                if (!Con_AddedFiles.Upload())
                {
                    // An upload failure ends the save here, before any database request is built.
                    return false;
                }

                // Runs only after Upload has returned true.
                Con_AddedFiles.SetRecordId();
            }

            if (isUpdate && !isPreview)
            {
                // On a check-in that is not a preview, any attachment row blocks the save with
                // EP0032. This check runs after the upload above.
                if (Con_AddedFiles.AllRows.Rows.Count > 0)
                {
                    // 登録ボタン押下時の処理の既登録の添付ファイルエラー
                    var mes = DMSMessageBox.ShowMessage("EP0032");
                    return false;
                }
            }

            if (isUpdate)
            {
                // blank collects ZUBAN values from new rows with an empty SAGYO. zubanSagyo
                // collects "ZUBAN SAGYO" pairs. The Contains checks keep one entry per value.
                List<string> blank = new List<string>();
                List<string> zubanSagyo = new List<string>();
                for (int i = 0; i < Spr_ShijishoMeisai.ActiveSheet.RowCount; i++)
                {
                    // Rows that fnc reports as empty are ignored entirely.
                    if (fnc.IsEmptyMeisaiRecord(i))
                    {
                        continue;
                    }

                    // Only rows with no RECORD_ID_MEISAI take part in these checks; rows that
                    // already carry an id are not listed.
                    if (string.IsNullOrEmpty(Spr_ShijishoMeisai.ActiveSheet.Cells[i, meisaiColumnIndex.RECORD_ID_MEISAI].Text))
                    {
                        var zuban = Spr_ShijishoMeisai.ActiveSheet.Cells[i, meisaiColumnIndex.ZUBAN].Text;
                        var sagyoyobi = Spr_ShijishoMeisai.ActiveSheet.Cells[i, meisaiColumnIndex.SAGYO].Text;
                        if (string.IsNullOrEmpty(zuban))
                        {
                            continue;
                        }
                        else if ("*".Equals(zuban))
                        {
                            // A ZUBAN of "*" is skipped like an empty one.
                            continue;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(sagyoyobi))
                            {
                                var value = zuban;
                                if (!blank.Contains(value))
                                {
                                    blank.Add(value);
                                }
                            }
                            else
                            {
                                // 図番／作業呼び
                                var value = zuban + " " + sagyoyobi;
                                if (!zubanSagyo.Contains(value))
                                {
                                    zubanSagyo.Add(value);
                                }
                            }
                        }
                    }
                }
                // Pairs take priority over blanks. For example, new rows "A1"/"X" and "B2"/"" give
                // the error ES0026 for "A1 X" and abort, and "B2" is never asked about.
                if (zubanSagyo.Count > 0)
                {
                    // Each entry goes on its own line, indented three spaces and ending in "\r".
                    // For example, ["A X","B Y"] becomes "   A X\r   B Y\r".
                    var message = "   " + String.Join("\r   ", zubanSagyo) + "\r";
                    var result = DMSMessageBox.ShowMessage("ES0026", message);
                    return false;
                }
                else if (blank.Count > 0)
                {
                    var message = "   " + String.Join("\r   ", blank) + "\r";
                    // Answering No to QS0003 aborts the save; any other answer lets the check-in
                    // continue despite the blank rows.
                    if(DMSMessageBox.ShowMessage("QS0003", message) == DialogResult.No)
                    {
                        return false;
                    }
                }
            }

            if (type == ShijishoCommonFunc.SAVE_TYPE.CHECKIN || type == ShijishoCommonFunc.SAVE_TYPE.PREVIEW)
            {
                // Only CHECKIN and PREVIEW fill items with PDFs. Other types leave items empty,
                // which later selects the plain save API with no file upload.
                if (!fnc.ConvertExcelToPdf(out items))
                {
                    return false;
                }
            }

            StatusMessage = "";
            var headers = GetHeaderData();

            var uploadItems = items;

            // 明細データに変更なしがあるので、保存するが、本番変更時に必要な箇所の変更を行う
            DataTable dtMeisai = (DataTable)Spr_ShijishoMeisai.DataSource;
            // AcceptChanges drops rows marked deleted and marks the rest unchanged. The loop below
            // therefore edits the grid's own bound table in place, and deleted rows get no number.
            dtMeisai.AcceptChanges();
            // The "1=1" filter matches every current row; the sort follows the on-screen order
            // column.
            DataRow[] rowsMeisai = dtMeisai.Select("1=1", ShijishoCommonFunc.SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString());

            // For example, rows with screen sort numbers 5, 2 and 9 get MEISAI_NO "2", "1" and "3"
            // respectively.
            var meisaiNo = 1; // マイナスはテンポラリなので１から
            foreach (DataRow rw in rowsMeisai)
            {
                // 削除した行もあるので、取得する時にも番号付け改めてする
                rw[TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = meisaiNo.ToString();

                // mail送信チェック「コピー」
                if (bool.Parse(rw[ShijishoCommonFunc.SHIJISHO_MEISAI.COPY_FLG_VIEW.ToString()].ToString()))
                {
                    // The view column must hold text that bool.Parse accepts ("True"/"False"); any
                    // other text, including the empty string from DBNull, makes it throw.
                    rw[TBW_SHIJISHO_MEISAI.COPY_FLG.ToString()] = "1";
                }
                else
                {
                    rw[TBW_SHIJISHO_MEISAI.COPY_FLG.ToString()] = "0";
                }
                // The first kubun row whose code equals SHIJI_KBN replaces the code with its name.
                // If no code matches, the value is left unchanged.
                foreach (DataRow rwKbn in kbnShijiKbnList.Rows)
                {
                    if (rwKbn[TBM_KUBUN.KUBUN_CODE.ToString()].ToString() == rw[TBW_SHIJISHO_MEISAI.SHIJI_KBN.ToString()].ToString())
                    {
                        rw[TBW_SHIJISHO_MEISAI.SHIJI_KBN.ToString()] = rwKbn[TBM_KUBUN.KUBUN_NAME.ToString()].ToString();
                        break;
                    }
                }
                meisaiNo++;
            }
            // 直接行のObjectを渡すと、型が違う？？？うまくいかないみたい？？？
            var cmit = rowsMeisai.CopyToDataTable();
            resetNonUsingColumnData(cmit);
            editUchisu(cmit);

            // The using block disposes the request on every return path inside it.
            using (var request = new DmsWebRequest(this))
            {
                // The file-upload endpoint is used only when PDFs were produced above.
                request.WebAPI = uploadItems.Count > 0 ? WebAPIDefine.FileuploadShijishoSaveDB : WebAPIDefine.ShijishoSaveDB;

                request.ProcId = ProcDefine.ShijishoToroku;
                // CHECKIN sends PROC_TYPE SAVE; every other type, including PREVIEW, sends
                // SAVETEMP.
                if (type == ShijishoCommonFunc.SAVE_TYPE.CHECKIN)
                {
                    request.ProcName = DmsLanguage.GetText(LabelId.LBL_ID222);
                    request.SetParams(ConstValueParking.ReqParams.ProcType.ToString(), ShijishoCommonFunc.PROC_TYPE.SAVE.ToString());
                }
                else
                {
                    request.ProcName = DmsLanguage.GetText(LabelId.LBL_ID302);
                    request.SetParams(ConstValueParking.ReqParams.ProcType.ToString(), ShijishoCommonFunc.PROC_TYPE.SAVETEMP.ToString());
                }
                request.SetParams(ShijishoCommonFunc.REQ_SHIJI.ShijishoHeader.ToString(), headers);
                request.SetParams(ShijishoCommonFunc.REQ_SHIJI.ShijishoMeisai.ToString(), cmit);
                request.SetParams(ShijishoCommonFunc.REQ_SHIJI.ShijishoAddedFiles.ToString(), Con_AddedFiles.AllRows);
                request.SetParams(ShijishoCommonFunc.REQ_SHIJI.DATA_KBN , DataKbn);

                // Reading task.Result blocks the calling thread until the request completes.
                var task = uploadItems.Count > 0 ? request.FileuploadAsync(uploadItems, false) : request.DoPostAsync(false);
                if (task.Result)
                {
                    if (type == ShijishoCommonFunc.SAVE_TYPE.CHECKIN)
                    {
                        // Only a check-in reads the error records the server returns; a non-empty
                        // list is shown in bulk and the save counts as failed.
                        var errorResult = request.DeserializeObject<List<DmsRecordFile>>(ConstValueParking.ReqParams.ErrorRecords);
                        if (errorResult != null && errorResult.Count > 0)
                        {
                            DMSMessageBox.ShowProccessErrorBulk(request.ProcName, errorResult);
                            return false;
                        }
                    }
                    // A message id in the response means the request went through but the server
                    // reported a message, so the save is treated as failed.
                    if (!String.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                        return false;
                    }

                    // isShowMessage lets callers suppress the completion message. isUpdated is
                    // still set either way.
                    if (isShowMessage)
                    {
                        DMSMessageBox.ShowMessage("I0001", request.ProcName);
                    }
                    isUpdated = true;
                }

                // The task has already completed, so this returns the same result without waiting
                // again.
                return task.Result;
            }
        }

        /// <summary>
        /// コピー依頼ボタンクリック時の処理を実行します。
        /// </summary>
        private void Btn_CopyRequest_Click(object sender, EventArgs e)
        {
            try
            {
                var isExitsForm = false;
                // Child windows are searched on Owner when it is set, otherwise on OwnerForm. Each
                // child is cast to DmsBaseForm.
                foreach (DmsBaseForm form in ((DmsBaseForm)Owner ?? OwnerForm).ChildWindows)
                {
                    // Any open, undisposed copy-request window of the three listed types is
                    // brought to the front instead of opening a new one.
                    if (form is GP0003_CopyRequest || form is G8002PA_CopyRequest_N || form is G8002PR_CopyRequest_N)
                    {
                        if (!form.IsDisposed)
                        {
                            isExitsForm = true;
                            form.Activate();
                        }
                    }
                }

                if (!isExitsForm)
                {
                    // The count is the sum of Haifu2 to Haifu9; HaifuHikae is not included.
                    int haifuCnt = 0;
                    haifuCnt += getHaifuCnt(Txt_Haifu2);
                    haifuCnt += getHaifuCnt(Txt_Haifu3);
                    haifuCnt += getHaifuCnt(Txt_Haifu4);
                    haifuCnt += getHaifuCnt(Txt_Haifu5);
                    haifuCnt += getHaifuCnt(Txt_Haifu6);
                    haifuCnt += getHaifuCnt(Txt_Haifu7);
                    haifuCnt += getHaifuCnt(Txt_Haifu8);
                    haifuCnt += getHaifuCnt(Txt_Haifu9);

                    var gp0003 = new G8002PR_CopyRequest_N(recordIdShijishoHeader, "A", Txt_Sakuban.Text, Cmb_SeihinKbn.Text, haifuCnt);
                    gp0003.ShowForm((DmsBaseForm)Owner ?? OwnerForm, false);
                }

                // The form closes whether an existing window was activated or a new one was
                // opened.
                Close();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private int getHaifuCnt(DrawingManagementCommon.FormControl.DmsTextBox con)
        {
            int rtn;
            // When parsing fails, rtn stays 0, so blank or non-numeric text adds nothing to the
            // total. For example, "3", "" and "x" sum to 3.
            int.TryParse(con.Text, out rtn);
            return rtn;
        }

        // 整数判断
        private bool IsUchisuu(string number)
        {
            // Delegates unchanged to fnc.IsUchisuu.
            return fnc.IsUchisuu(number);
        }

        /// <summary>
        /// 図番チェックフォーマットを行う
        /// </summary>
        private string InspectionNumberFormat(string number, bool isCheckUchisuu = false)
        {
            // Delegates unchanged to fnc.InspectionNumberFormat, passing the same flag through.
            return fnc.InspectionNumberFormat(number, isCheckUchisuu);
        }

        /// <summary>
        /// データテーブルの行が空かどうか(全部の列は空ですか)判定。
        /// </summary>
        private bool IsEmpty(DataRow row)
        {
            // Only string values count as content. A row holding only numbers or DBNull is
            // reported as empty.
            for (int i = 0; i < row.Table.Columns.Count; i++)
            {
                if (row[i] is string && !string.IsNullOrEmpty(((string)row[i])))
                {
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// 画面入力値
        /// </summary>
        private Dictionary<string, string> GetHeaderData()
        {
            // Keys come from enum names, and Dictionary.Add throws if a key repeats. Several
            // entries pair a selected value with a matching *_NAME key that carries the combo's
            // display text.
            var headers = new Dictionary<string, string>();

            #region 指示書ヘッダー
            headers.Add(TBW_SHIJISHO_HEADER.RECORD_ID.ToString(), recordIdShijishoHeader);
            headers.Add(TBW_SHIJISHO_HEADER.KAITEI_NO.ToString(), kaiteiNo);
            headers.Add(TBW_SHIJISHO_HEADER.SHIJISHONO.ToString(), Lbl_ShijishoNo.Text);
            headers.Add(TBW_SHIJISHO_HEADER.TOUROKU_KBN.ToString(), tourokuStatusCD);
            headers.Add(TBW_SHIJISHO_HEADER.KATASHIKI.ToString(), Txt_Katashiki.Text);
            headers.Add(TBW_SHIJISHO_HEADER.NONYUSAKI.ToString(), Txt_Nonyusaki.Text);
            headers.Add(TBW_SHIJISHO_HEADER.SAKUBAN.ToString(), Txt_Sakuban.Text);
            headers.Add(TBW_SHIJISHO_HEADER.MAGOBAN.ToString(), Txt_Magoban.Text);
            // The (string) cast gives null when nothing is selected, and the null is stored as the
            // value.
            headers.Add(TBW_SHIJISHO_HEADER.SEIHIN_KBN.ToString(), (string)Cmb_SeihinKbn.SelectedValue);
            headers.Add(ShijishoCommonFunc.SHIJISHO_HEADER.SEIHIN_KBN_NAME.ToString(), Cmb_SeihinKbn.Text);
            headers.Add(TBW_SHIJISHO_HEADER.BUNSHO_CODE.ToString(), (string)Cmb_Bunsho.SelectedValue);
            headers.Add(ShijishoCommonFunc.SHIJISHO_HEADER.BUNSHO_SHURUI_NAME.ToString(), Cmb_Bunsho.Text);
            // HAKKO_DATE is always sent as null; it is not taken from the screen.
            headers.Add(TBW_SHIJISHO_HEADER.HAKKO_DATE.ToString(), null);
            headers.Add(TBW_SHIJISHO_HEADER.HAKKO_NAME.ToString(), Txt_HakkoName.Text);
            headers.Add(TBW_SHIJISHO_HEADER.HAKKO_RIYU.ToString(), Txt_HakkoRiyu.Text);
            headers.Add(TBW_SHIJISHO_HEADER.KANREN_SHIJISHONO_1.ToString(), Txt_KanrenShijishoNo1.Text);
            headers.Add(TBW_SHIJISHO_HEADER.KANREN_SHIJISHONO_2.ToString(), Txt_KanrenShijishoNo2.Text);
            headers.Add(TBW_SHIJISHO_HEADER.KANREN_SHIJISHONO_3.ToString(), Txt_KanrenShijishoNo3.Text);
            headers.Add(TBW_SHIJISHO_HEADER.JISSHI.ToString(), Txt_Jisshi.Text);
            headers.Add(TBW_SHIJISHO_HEADER.BAD_CODE.ToString(), Cmb_BadCode.Text);
            // BUHINHYO_NO and the four GENZU_TEISEI flags are always sent with fixed values, not
            // taken from the screen.
            headers.Add(TBW_SHIJISHO_HEADER.BUHINHYO_NO.ToString(), string.Empty);
            headers.Add(TBW_SHIJISHO_HEADER.GENZU_TEISEI_SUMI.ToString(), "0");
            headers.Add(TBW_SHIJISHO_HEADER.GENZU_TEISEI_MI.ToString(), "0");
            headers.Add(TBW_SHIJISHO_HEADER.GENZU_TEISEI_FUYO.ToString(), "0");
            headers.Add(TBW_SHIJISHO_HEADER.GENZU_TEISEI_HIKAESUMI.ToString(), "0");
            headers.Add(TBW_SHIJISHO_HEADER.TEHAISEQNO.ToString(), Txt_Tehaiseqno.Text);
            headers.Add(TBW_SHIJISHO_HEADER.DAISU_D.ToString(), Txt_DaisuD.Text);
            headers.Add(TBW_SHIJISHO_HEADER.DAISU_C.ToString(), Txt_DaisuC.Text);
            headers.Add(TBW_SHIJISHO_HEADER.DAISU_B.ToString(), Txt_DaisuB.Text);
            headers.Add(TBW_SHIJISHO_HEADER.DAISU_A.ToString(), Txt_DaisuA.Text);
            headers.Add(TBW_SHIJISHO_HEADER.MAIL_GROUP_ID.ToString(), (string)Cmb_MailHaishinGroup.SelectedValue);
            headers.Add(ShijishoCommonFunc.SHIJISHO_HEADER.MAILE_HAISHIN_GROUP_NAME.ToString(), Cmb_MailHaishinGroup.Text);
            headers.Add(TBW_SHIJISHO_HEADER.TOKKIJIKO.ToString(), Txt_Tokki.Text);
            headers.Add(TBW_SHIJISHO_HEADER.TEHAI_SHIJIMAIL_FLG.ToString(), ConvertUtility.ToInt(Chk_MaileHaishin.Checked, 0).ToString());
            headers.Add(TBW_SHIJISHO_HEADER.KIBO_NOKI.ToString(), Date_KiboNoki.Text);
            headers.Add(TBW_SHIJISHO_HEADER.HAIFU_HIKAE.ToString(), Txt_HaifuHikae.Text);
            headers.Add(TBW_SHIJISHO_HEADER.HAIFU_2_NAME.ToString(), Txt_Haifu2Name.Text);
            headers.Add(TBW_SHIJISHO_HEADER.HAIFU_2.ToString(), Txt_Haifu2.Text);
            headers.Add(TBW_SHIJISHO_HEADER.HAIFU_3_NAME.ToString(), Txt_Haifu3Name.Text);
            headers.Add(TBW_SHIJISHO_HEADER.HAIFU_3.ToString(), Txt_Haifu3.Text);
            headers.Add(TBW_SHIJISHO_HEADER.HAIFU_4_NAME.ToString(), Txt_Haifu4Name.Text);
            headers.Add(TBW_SHIJISHO_HEADER.HAIFU_4.ToString(), Txt_Haifu4.Text);
            headers.Add(TBW_SHIJISHO_HEADER.HAIFU_5_NAME.ToString(), Txt_Haifu5Name.Text);
            headers.Add(TBW_SHIJISHO_HEADER.HAIFU_5.ToString(), Txt_Haifu5.Text);
            headers.Add(TBW_SHIJISHO_HEADER.HAIFU_6_NAME.ToString(), Txt_Haifu6Name.Text);
            headers.Add(TBW_SHIJISHO_HEADER.HAIFU_6.ToString(), Txt_Haifu6.Text);
            headers.Add(TBW_SHIJISHO_HEADER.HAIFU_7_NAME.ToString(), Txt_Haifu7Name.Text);
            headers.Add(TBW_SHIJISHO_HEADER.HAIFU_7.ToString(), Txt_Haifu7.Text);
            headers.Add(TBW_SHIJISHO_HEADER.HAIFU_8_NAME.ToString(), Txt_Haifu8Name.Text);
            headers.Add(TBW_SHIJISHO_HEADER.HAIFU_8.ToString(), Txt_Haifu8.Text);
            headers.Add(TBW_SHIJISHO_HEADER.HAIFU_9_NAME.ToString(), Txt_Haifu9Name.Text);
            headers.Add(TBW_SHIJISHO_HEADER.HAIFU_9.ToString(), Txt_Haifu9.Text);
            // The five local file path entries are always sent empty.
            headers.Add(ShijishoCommonFunc.SHIJISHO_HEADER.LOCAL_FILE_PATH1.ToString(), string.Empty);
            headers.Add(ShijishoCommonFunc.SHIJISHO_HEADER.LOCAL_FILE_PATH2.ToString(), string.Empty);
            headers.Add(ShijishoCommonFunc.SHIJISHO_HEADER.LOCAL_FILE_PATH3.ToString(), string.Empty);
            headers.Add(ShijishoCommonFunc.SHIJISHO_HEADER.LOCAL_FILE_PATH4.ToString(), string.Empty);
            headers.Add(ShijishoCommonFunc.SHIJISHO_HEADER.LOCAL_FILE_PATH5.ToString(), string.Empty);
            // Radio and check states are sent as "1" or "0".
            headers.Add(TBW_SHIJISHO_HEADER.TEHAI_HAKKO_KBN.ToString(), Rdb_TehaiShiziKanryo.Checked ? "1" : "0");
            headers.Add(TBW_SHIJISHO_HEADER.HOSYU_FLG.ToString(), Rdb_HoshuYo.Checked ? "1" : "0");
            headers.Add(TBW_SHIJISHO_HEADER.SUETSUKE_FLG.ToString(), Rdb_SuetsukeYo.Checked ? "1" : "0");
            // Unlike the casts above, SelectedValue.ToString() throws when nothing is selected.
            // The same applies to the ASSY_CODE and GENPIN_SYORI combos below.
            headers.Add(TBW_SHIJISHO_HEADER.KANRI_CODE.ToString(), Cmb_KanriCode.SelectedValue.ToString());
            headers.Add(TBW_SHIJISHO_HEADER.HYOMEN_SYORI.ToString(), Txt_HyomenShori.Text);
            headers.Add(TBW_SHIJISHO_HEADER.ASSY_CODE.ToString(), Cmb_AssyCode.SelectedValue.ToString());
            headers.Add(ShijishoCommonFunc.COLUMNS.ASSY_NAME.ToString(), Cmb_AssyCode.Text);
            headers.Add(TBW_SHIJISHO_HEADER.GENPIN_SYORI.ToString(), Cmb_GenpinShori.SelectedValue.ToString());
            // Interpolating the enum gives its name, so the key here is "GENPIN_SYORI_NAME".
            headers.Add($"{TBW_SHIJISHO_HEADER.GENPIN_SYORI}_NAME", Cmb_GenpinShori.Text);
            headers.Add(TBW_SHIJISHO_HEADER.FREE_A.ToString(), Txt_SagyoA_Goki.Text);
            headers.Add(TBW_SHIJISHO_HEADER.KANRI_NO_A.ToString(), Txt_SagyoA_Kanri.Text);
            headers.Add(TBW_SHIJISHO_HEADER.FREE_B.ToString(), Txt_SagyoB_Goki.Text);
            headers.Add(TBW_SHIJISHO_HEADER.KANRI_NO_B.ToString(), Txt_SagyoB_Kanri.Text);
            headers.Add(TBW_SHIJISHO_HEADER.FREE_C.ToString(), Txt_SagyoC_Goki.Text);
            headers.Add(TBW_SHIJISHO_HEADER.KANRI_NO_C.ToString(), Txt_SagyoC_Kanri.Text);
            headers.Add(TBW_SHIJISHO_HEADER.FREE_D.ToString(), Txt_SagyoD_Goki.Text);
            headers.Add(TBW_SHIJISHO_HEADER.KANRI_NO_D.ToString(), Txt_SagyoD_Kanri.Text);
            #endregion

            return headers;
        }

        /// <summary>
        /// 指示書⇒指示書別紙出力呼出し妥当性検証
        /// </summary>
        private void ValidateShijishoYobidashi()
        {
            // Only checks that the number entered to call up a shijisho is not blank.
            Validator.ValidateRequired(DmsLanguage.GetText(LabelId.LBL_ID551), Txt_ShijishoNoYobidashi);
        }

        /// <summary>
        /// 識別情報 妥当性検証
        /// </summary>
        private void ValidateSaiban()
        {
            // Both combos must have a selection. SAKUBAN must be filled, half-width alphanumeric
            // or symbol, and within 10 characters. MAGOBAN must be a filled integer within 6
            // characters.
            Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.LBL_ID455), Cmb_SeihinKbn);
            Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.LBL_ID137), Cmb_Bunsho);
            Validator.ValidateRequired(DmsLanguage.GetText(LabelId.LBL_ID456), Txt_Sakuban);
            ValidateHalfsizeAlphanumericSymbol(DmsLanguage.GetText(LabelId.LBL_ID456), Txt_Sakuban);
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.LBL_ID456), Txt_Sakuban, 10);
            Validator.ValidateRequired(DmsLanguage.GetText(LabelId.LBL_ID599), Txt_Magoban);
            Validator.ValidateInteger(DmsLanguage.GetText(LabelId.LBL_ID599), Txt_Magoban);
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.LBL_ID599), Txt_Magoban, 6);
        }

        /// <summary>
        /// 指示書明細 妥当性検証
        /// </summary>
        private void ValidateSonaetsuke()
        {
            if (Spr_ShijishoMeisai.ActiveSheet.RowCount == 0)
            {
                // An empty detail grid fails at once with E0001 before any row is checked.
                throw new LogicException("E0001", DmsLanguage.GetText(LabelId.LBL_ID679));
            }

            for (var i = 0; i < Spr_ShijishoMeisai.ActiveSheet.RowCount; i++)
            {
                // 図番／作業呼び
                ValidateRequired(Spr_ShijishoMeisai, i, meisaiColumnIndex.ZUBAN, DmsLanguage.GetText(LabelId.LBL_ID562));
                // Every row is checked, including empty ones, which DoSaveProcess skips in its own
                // loop; ZUBAN is limited to 256 characters.
                ValidateLength(Spr_ShijishoMeisai, i, meisaiColumnIndex.ZUBAN, 256, DmsLanguage.GetText(LabelId.LBL_ID562), true);
            }
        }

        #endregion

        #endregion

    }
}
