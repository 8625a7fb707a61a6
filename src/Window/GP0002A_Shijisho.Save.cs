/*
 * Saves the instruction sheet shown in this form and loads one from a spreadsheet. DoSaveProcess
 * runs a fixed sequence: it validates the input and, on check-in, prepares for CAD-to-PDF
 * conversion. It then uploads added files, checks new detail rows and, for check-in or preview,
 * converts Excel to PDF. Next it renumbers the detail rows and posts the header, detail rows and
 * added files to the web API. After a successful check-in it uploads the converted PDFs. The form
 * can also open a copy-request window, and ImportShijishoSenIgai fills the header fields and
 * detail grid from fixed cells of a sheet table.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DrawingManagement.Form;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using DrawingManagementParking.Common;
using DrawingManagementParking.Const;
using static DrawingManagementParking.Common.ShijishoCommonFunc;
using DrawingManagementCommon.Files;
using DrawingManagement.Common;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using System.Linq;

namespace DrawingManagementParking.Window
{
    public partial class GP0002A_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// 保存処理
        /// </summary>
        /// <param name="type">仮登録または登録</param>
        /// <param name="isShowMessage">更新後のメッセージ表示フラグ、デフォルト：true</param>
        /// <returns>処理結果テータス　TRUE：正常　FALSE：異常　</returns>
        private bool DoSaveProcess(SAVE_TYPE type, bool isShowMessage = true)
        {
            // Both flags must end up true for the converted PDFs to be uploaded. The first is set
            // when check-in finds convertible file data and the converter console exists. The
            // second holds the check-in request result.
            bool isCadToPdfConvert = false;
            bool isUpLoadPdfConvertFiles = false;
            DmsCheckInUpload_Parking dmsCheckUpload = new DmsCheckInUpload_Parking(this);
            CadToPdf cadToPdf = new CadToPdf();
            // Holds only the current header record id, so GetConvertFileData and
            // UploadPdfConvertFiles both work on the same id array.
            HashSet<string> cadConvertShijishoHeader = new HashSet<string>();

            //入力チェック開始
            // 入力チェック失敗コントロールの背景色を元に戻す
            Validator.ResetErrorColor(this);
            // 明細スプレッドの入力チェック失敗コントロールの背景色を元に戻す
            ChangeBackColorMaisaiSpread();

            // Any validation failure returns before files are uploaded or a request is sent. Error
            // colours are reset just before this check so old highlights do not stay on controls
            // that are now valid.
            if (!ValidateSave(type))
            {
                return false;
            }

            bool isCheckIn = (type == SAVE_TYPE.CHECKIN);

            if (isCheckIn)
            {
                // The extension list is fetched once and kept in the convExtensions field, so
                // later check-ins reuse it. If the fetch fails, the save stops.
                if (convExtensions == null)
                {
                    if (!((DmsCommandParking)(object)DrawingManagement.Common.DmsCommand.GetInstance()).GetCadConvertExtensionList(this, out convExtensions))
                    {
                        return false;
                    }
                }
                cadConvertShijishoHeader.Add(recordIdShijishoHeader);

                // A non-empty result turns on the conversion upload after the save. Only then is
                // the converter console checked, and if it is missing the save stops.
                var dt = dmsCheckUpload.GetConvertFileData(cadConvertShijishoHeader.ToArray(), true); ;
                if (dt.Rows.Count > 0)
                {
                    if (!cadToPdf.CheckConsoleExists())
                    {
                        return false;
                    }
                    isCadToPdfConvert = true;
                }
            }
            // PDFの作成・編集履歴作成
            var lstPdfFileUpload = new List<DmsFileUploadItem>();

            // 現PC以外で、現PCで端末変換している場合エラー
            if (isPreview)
            {
                // Any added-file row with a non-blank LOCAL_PATH clears isPreview. This makes the
                // EP0032 check below apply to a check-in with added files.
                DataTable dtCurrentPC = Con_AddedFiles.AllRows;
                foreach (DataRow r in dtCurrentPC.Rows)
                {
                    if (!String.IsNullOrWhiteSpace(r["LOCAL_PATH"].ToString()))
                    {
                        isPreview = false;
                    }
                }
            }

            // ファイルが追加された場合はアップロード
            if (Con_AddedFiles.HasUpdateData())
            {
                // Added files are uploaded before the remaining checks, and SetRecordId runs only
                // after a successful upload. A failed upload ends the save with false.
                if (!Con_AddedFiles.Upload())
                {
                    return false;
                }
                Con_AddedFiles.SetRecordId();
            }

            //2023/08/28 端末変換を使われてpdfでアップロードされるのを防ぐ
            //チェックインできる場所は端末変換が先に始まるので対応
            if (isCheckIn && !isPreview)
            {
                // On check-in with isPreview false, even one added-file row blocks the save with
                // EP0032.
                if (Con_AddedFiles.AllRows.Rows.Count > 0)
                {
                    DMSMessageBox.ShowMessage("EP0032");
                    return false;
                }
            }

            // 作図不要の添付＊チェック
            if (isCheckIn)
            {
                List<string> no = new List<string>();
                List<string> sagyo = new List<string>();
                // Only rows with no RECORD_ID_MEISAI, meaning newly added rows, are checked, and
                // empty records are skipped. A ZUBAN of "*" is exempt. A ZUBAN with no SAGYO goes
                // into no. A ZUBAN with a SAGYO goes into sagyo as "ZUBAN SAGYO", for example
                // "A-100 X". Duplicates are kept only once.
                for (int j = 0; j < Spr_ShijishoMeisai.ActiveSheet.RowCount; j++)
                {
                    if (fnc.IsEmptyMeisaiRecord(j))
                    {
                        continue;
                    }
                    // 新規追加時はtrueになる
                    if (String.IsNullOrEmpty(Spr_ShijishoMeisai.ActiveSheet.Cells[j, meisaiColumnIndex.RECORD_ID_MEISAI].Text))
                    {
                        string zuban = Spr_ShijishoMeisai.ActiveSheet.Cells[j, meisaiColumnIndex.ZUBAN].Text;
                        string work = Spr_ShijishoMeisai.ActiveSheet.Cells[j, meisaiColumnIndex.SAGYO].Text;
                        if (!String.IsNullOrEmpty(zuban))
                        {
                            if ("*".Equals(zuban))
                            {
                                continue;
                            }
                            if (String.IsNullOrEmpty(work))
                            {
                                string obj = zuban;
                                if (!no.Contains(obj))
                                {
                                    no.Add(obj);
                                }
                            }
                            else
                            {
                                string obj = zuban + " " + work;
                                if (!sagyo.Contains(obj))
                                {
                                    sagyo.Add(obj);
                                }
                            }
                        }
                    }
                }
                // 作業のみエラー
                if (sagyo.Count > 0)
                {
                    // Each entry is indented by three spaces and ends with \r. For example, ["A
                    // 1","B 2"] becomes "   A 1\r   B 2\r". Any entry here is a hard error.
                    string message = "   " + String.Join("\r   ", sagyo) + "\r";
                    DMSMessageBox.ShowMessage("ES0026", message);
                    return false;
                }

                // 品目抜け警告★最終工程行削除してない場合などに出る
                if (no.Count > 0)
                {
                    string message = "   " + String.Join("\r   ", no) + "\r";
                    // Missing items only raise a question. Only a No answer stops the save; any
                    // other answer continues.
                    if (DMSMessageBox.ShowMessage("QS0003", message) == DialogResult.No)
                    {
                        return false;
                    }
                }
            }

            /********************************************************
             *  入力チェック終了
             ********************************************************/
            // 本登録または判定以降の時はExcel変換実施
            if (type == SAVE_TYPE.CHECKIN || type == SAVE_TYPE.PREVIEW)
            {
                // PDFの作成・編集履歴作成
                if (!fnc.ConvertExcelToPdf(out lstPdfFileUpload))
                {
                    // Only CHECKIN and PREVIEW fill lstPdfFileUpload. For other types it stays
                    // empty, which later selects the plain save API instead of the file-upload
                    // API.
                    return false;
                }
            }

            /********************************************************
            *  エラー履歴の削除
            ********************************************************/
            base.StatusMessage = "";

            /********************************************************
             *  リクエスト作成
             ********************************************************/
            // ヘッダ情報取得
            var Header = GetHeaderData();

            // 認証ファイル添付のデータ
            var files = lstPdfFileUpload;

            // f  データテーブルのindex順番にsortNo(画面番号）ふり直す
            ((DataTable)Spr_ShijishoMeisai.DataSource).AcceptChanges();
            // AcceptChanges commits pending edits, so rows deleted in the grid are gone before
            // selection. Select("1=1") takes every remaining row ordered by SORT_NO_GAMEN.
            // MEISAI_NO is then renumbered 1..n in that order, for example sort keys 5, 100010 and
            // 100012 become 1, 2 and 3. These rows belong to the grid's table, so the grid data is
            // renumbered as well.
            var before = ((DataTable)Spr_ShijishoMeisai.DataSource).Select("1=1",
                SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString());
            int m = 1;
            foreach (var r in before)
            {
                r[TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = m.ToString();
                m++;
            }

            // 明細情報⇒indexを指定して配列化
            var json = before.Length > 0 ? System.Data.DataTableExtensions.CopyToDataTable(before) : ((DataTable)Spr_ShijishoMeisai.DataSource).Clone();
            DataTable Meisai = json;

            // 使用しないComboBoxのValueMemberを削除
            resetNonUsingColumnData(Meisai);
            editUchisu(Meisai);

            /********************************************************
              *  リクエスト生成
              ********************************************************/
            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                // The file-upload endpoint is used only when converted PDFs are to be sent with
                // the data.
                request.WebAPI = files.Count > 0 ? WebAPIDefine.DMS0007_SET_SHIJISHO_FILEUPLOAD : WebAPIDefine.DMS0003_SET_SHIJISHO;
                request.ProcId = ProcDefine.PARK_IND03_10_MST0002;
                // Only CHECKIN is sent as SAVE. Every other type, PREVIEW included, is sent as
                // SAVETEMP.
                if (type == SAVE_TYPE.CHECKIN)
                {
                    request.ProcName = DmsLanguage.GetText(LabelId.LB0222); //本登録
                    request.SetParams(ConstValueParking.ReqParams.ProcType.ToString(), PROC_TYPE.SAVE.ToString());
                }
                else
                {
                    request.ProcName = DmsLanguage.GetText(LabelId.LB0302);//仮登録
                    request.SetParams(ConstValueParking.ReqParams.ProcType.ToString(), PROC_TYPE.SAVETEMP.ToString());
                }
                request.SetParams(REQ_SHIJI.ShijishoHeader.ToString(), Header);
                request.SetParams(REQ_SHIJI.ShijishoMeisai.ToString(), Meisai);
                request.SetParams(REQ_SHIJI.ShijishoAddedFiles.ToString(), Con_AddedFiles.AllRows);
                request.SetParams(REQ_SHIJI.DATA_KBN, DataKbn);

                // Reading task.Result below blocks this UI thread until the request finishes.
                var task = files.Count > 0 ? request.FileuploadAsync(files, false) : request.DoPostAsync(); //通信開始。

                // A transport success can still fail here. On check-in, returned error records are
                // shown in bulk and the method returns false. Any response message id also returns
                // false. Only a clean response shows I0001 (when isShowMessage is set) and marks
                // isUpdated.
                if (task.Result)
                {
                    if (type == SAVE_TYPE.CHECKIN)
                    {
                        //明細情報エラー
                        var errorRecords = request.DeserializeObject<List<DmsRecordFile>>(ConstValueParking.ReqParams.ErrorRecords.ToString());
                        if (errorRecords != null && errorRecords.Count > 0)
                        {
                            DMSMessageBox.ShowProccessErrorBulk(request.ProcName, errorRecords);
                            return false;
                        }
                    }
                    if (!String.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                        return false;
                    }
                    else
                    {
                        if (isShowMessage)
                        {
                            DMSMessageBox.ShowMessage("I0001", request.ProcName);
                        }
                        isUpdated = true;
                    }
                }
                // Non-check-in saves end here, returning true only when the request succeeded with
                // no error message.
                if (type != SAVE_TYPE.CHECKIN)
                {
                    return task.Result; // 本登録でなく仮登録の場合は返却
                }
                isUpLoadPdfConvertFiles = task.Result;
            }

            // Converted PDFs are uploaded only after a successful check-in that found convertible
            // files. The method's result stays isUpLoadPdfConvertFiles, whatever this upload
            // returns.
            if (isCadToPdfConvert && isUpLoadPdfConvertFiles)
            {
                dmsCheckUpload.UploadPdfConvertFiles(cadConvertShijishoHeader.ToArray(), cadToPdf);
            }

            return isUpLoadPdfConvertFiles; //通信無にせずにこの値を返却するので正常
        }

        /// <summary>
        /// 指示書コピー用の指示書識別記号列データ作成メソッドA
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Btn_CopyRequest_Click(object sender, EventArgs e)
        {
            // If the owner already has an open copy-request window of any of the three types, that
            // window is activated instead of opening a new one. In either case this form closes
            // afterwards, and any exception is shown instead of being thrown.
            try
            {
                // コピー指示書フォームのインスタンスを生成
                bool isChilds = false;
                foreach (DmsBaseForm form in ((Owner as DmsBaseForm) ?? OwnerForm).ChildWindows)
                {
                    if (form is GP0003_CopyRequest
                        || form is G8002PA_CopyRequest_N
                        || form is G8002PR_CopyRequest_N)
                    {
                        // アクティブ指定
                        if (!form.IsDisposed)
                        {
                            isChilds = true;
                            form.Activate();
                        }
                    }
                }
                if (!isChilds)
                {
                    int Haifu2Cnt, Haifu3Cnt, Haifu4Cnt, Haifu5Cnt, Haifu6Cnt, Haifu7Cnt;
                    Haifu2Cnt = Haifu3Cnt = Haifu4Cnt = Haifu5Cnt = Haifu6Cnt = Haifu7Cnt = 0;

                    // TryParse yields 0 for blank or non-numeric text. For example, "3", "abc" and
                    // four "1" values give a haifuSum of 3+0+4 = 7, which is passed to the new
                    // copy-request form.
                    int.TryParse(this.Txt_Haifu2.Text, out Haifu2Cnt);
                    int.TryParse(this.Txt_Haifu3.Text, out Haifu3Cnt);
                    int.TryParse(this.Txt_Haifu4.Text, out Haifu4Cnt);
                    int.TryParse(this.Txt_Haifu5.Text, out Haifu5Cnt);
                    int.TryParse(this.Txt_Haifu6.Text, out Haifu6Cnt);
                    int.TryParse(this.Txt_Haifu7.Text, out Haifu7Cnt);

                    int haifuSum = Haifu2Cnt + Haifu3Cnt + Haifu4Cnt + Haifu5Cnt + Haifu6Cnt + Haifu7Cnt;

                    G8002PA_CopyRequest_N copyRequest = new G8002PA_CopyRequest_N(recordIdShijishoHeader, "A", Txt_Sakuban.Text, Cmb_SeihinKbn.Text, haifuSum);
                    copyRequest.ShowForm(Owner ?? OwnerForm, false);
                }
                Close();
            }
            catch (Exception ex)
            {
                // 処理失敗の場合
                ShowException(ex);
            }
        }

        /// <summary>
        /// Returns the box's number, or 0 when its text is blank or not an integer.
        /// </summary>
        private static int getHaifuCnt(DmsTextBox con)
        {
            int Haifu2Cnt = 0;
            int.TryParse(con.Text, out Haifu2Cnt);
            return Haifu2Cnt;
        }

        /// <summary>
        /// Passes the check straight to the shared fnc helper.
        /// </summary>
        private bool IsUchisuu(string number)
        {
            return fnc.IsUchisuu(number);
        }

        /// <summary>
        /// Passes the formatting straight to fnc. isCheckUchisuu defaults to false.
        /// </summary>
        private string InspectionNumberFormat(string number, bool isCheckUchisuu = false)
        {
            return fnc.InspectionNumberFormat(number, isCheckUchisuu);
        }

        /// <summary>
        /// Reads fixed cell positions. Header values come from rows 0–6 and 27–33, so the sheet
        /// needs at least 34 rows or the Rows indexer throws. Detail rows are read from row 10
        /// until the first empty one, placed in a fresh table shaped by ComplementMeisaiTable, and
        /// then bound to the grid.
        /// </summary>
        private void ImportShijishoSenIgai(DataTable sheet)
        {
            // ヘッダ情報
            Txt_KanrenShijishoNo1.Text = sheet.Rows[0].ItemArray[29].ToString();
            Txt_KanrenShijishoNo2.Text = "";
            Txt_KanrenShijishoNo3.Text = "";
            Txt_HakkoRiyu.Text = sheet.Rows[2].ItemArray[13].ToString();
            Txt_Jisshi.Text = sheet.Rows[4].ItemArray[5].ToString();
            Cmb_BadCode.Text = sheet.Rows[3].ItemArray[25].ToString();
            Txt_BuhinhyoNo.Text = sheet.Rows[4].ItemArray[13].ToString();
            Txt_DaisuD.Text = InspectionNumberFormat(sheet.Rows[6].ItemArray[5].ToString(), false);
            Txt_DaisuC.Text = InspectionNumberFormat(sheet.Rows[6].ItemArray[6].ToString(), false);
            Txt_DaisuB.Text = InspectionNumberFormat(sheet.Rows[6].ItemArray[7].ToString(), false);
            Txt_DaisuA.Text = InspectionNumberFormat(sheet.Rows[6].ItemArray[8].ToString(), false);
            Txt_Biko.Text = sheet.Rows[5].ItemArray[13].ToString().Replace("\n", "\r\n"); ;
            Txt_HaifuHikae.Text = InspectionNumberFormat(sheet.Rows[27].ItemArray[2].ToString(), false);
            Txt_Haifu2.Text = InspectionNumberFormat(sheet.Rows[28].ItemArray[2].ToString(), false);
            Txt_Haifu3.Text = InspectionNumberFormat(sheet.Rows[29].ItemArray[2].ToString(), false);
            Txt_Haifu4.Text = InspectionNumberFormat(sheet.Rows[30].ItemArray[2].ToString(), false);
            Txt_Haifu5.Text = InspectionNumberFormat(sheet.Rows[31].ItemArray[2].ToString(), false);
            Txt_Haifu6.Text = InspectionNumberFormat(sheet.Rows[33].ItemArray[2].ToString(), false);

            DataTable props = new DataTable();
            ComplementMeisaiTable(props);

            // 明細情報
            for (int i = 10; i < sheet.Rows.Count; i++)
            {
                // 行
                DataRow rows = props.NewRow();

                // テーブルの貼り付け
                string charDPara = sheet.Rows[i].ItemArray[5].ToString().Normalize(NormalizationForm.FormKD);
                // FormKD normalization folds full-width characters to their plain forms, for
                // example "１２" to "12". The stored values and the IsUchisuu checks therefore see
                // the same text.
                string charCPara = sheet.Rows[i].ItemArray[6].ToString().Normalize(NormalizationForm.FormKD);
                string charBPara = sheet.Rows[i].ItemArray[7].ToString().Normalize(NormalizationForm.FormKD);
                string charAPara = sheet.Rows[i].ItemArray[8].ToString().Normalize(NormalizationForm.FormKD);

                rows[TBW_SHIJISHO_MEISAI.D.ToString()] = charDPara;  //5
                rows[TBW_SHIJISHO_MEISAI.C.ToString()] = charCPara;  //6;
                rows[TBW_SHIJISHO_MEISAI.B.ToString()] = charBPara;  //7;
                rows[TBW_SHIJISHO_MEISAI.A.ToString()] = charAPara;  //8;
                rows[TBW_SHIJISHO_MEISAI.CODE.ToString()] = sheet.Rows[i].ItemArray[9].ToString();   //9
                rows[TBW_SHIJISHO_MEISAI.ZUBAN.ToString()] = sheet.Rows[i].ItemArray[10].ToString(); //10
                rows[TBW_SHIJISHO_MEISAI.SAGYO.ToString()] = sheet.Rows[i].ItemArray[15].ToString(); //11 / 15
                // Line breaks in HINMEI, ZAISHITSU and KATASHIKI become spaces so each value stays
                // on one line. A "\r\n" becomes two spaces.
                rows[TBW_SHIJISHO_MEISAI.HINMEI.ToString()] = sheet.Rows[i].ItemArray[16].ToString().Replace("\r", " ").Replace("\n", " "); //12 / 16
                rows[TBW_SHIJISHO_MEISAI.ZAISHITSU.ToString()] = sheet.Rows[i].ItemArray[22].ToString().Replace("\r", " ").Replace("\n", " "); //13 / 22
                rows[TBW_SHIJISHO_MEISAI.KATASHIKI.ToString()] = sheet.Rows[i].ItemArray[25].ToString().Replace("\r", " ").Replace("\n", " "); //14 / 25
                rows[TBW_SHIJISHO_MEISAI.SOZAI.ToString()] = sheet.Rows[i].ItemArray[31].ToString(); //17 / 31
                rows[TBW_SHIJISHO_MEISAI.SIAGE.ToString()] = sheet.Rows[i].ItemArray[32].ToString(); //18 / 32

                // 空行か確認
                if (IsEmpty(rows)) break;
                // The flags and fixed values are set only after the empty check, so they never
                // make a blank sheet row look filled. An IsUchisuu result sets the flag to "1",
                // otherwise "0".
                rows[TBW_SHIJISHO_MEISAI.UCHISU_A_FLG.ToString()] = IsUchisuu(charAPara) ? "1" : "0";
                rows[TBW_SHIJISHO_MEISAI.UCHISU_B_FLG.ToString()] = IsUchisuu(charBPara) ? "1" : "0";
                rows[TBW_SHIJISHO_MEISAI.UCHISU_C_FLG.ToString()] = IsUchisuu(charCPara) ? "1" : "0";
                rows[TBW_SHIJISHO_MEISAI.UCHISU_D_FLG.ToString()] = IsUchisuu(charDPara) ? "1" : "0";

                // その他条件
                rows[TBW_SHIJISHO_MEISAI.RECORD_ID.ToString()] = recordIdShijishoHeader;
                // Each imported row takes one more than the largest MEISAI_NO already in props, so
                // numbers follow the sheet order.
                rows[TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = GetMaxValue(props, null, TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()) + 1;
                rows[TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString()] = "0";
                rows[TBW_SHIJISHO_MEISAI.ROW_ADD_FLG.ToString()] = "1";
                rows[ShijishoCommonFunc.SHIJISHO_MEISAI.ROW_ADD_FLG_VIEW.ToString()] = "*";
                rows[TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString()] = "0";
                // SORT_NO_GAMEN is the sheet row index plus 100000, for example row 10 gives
                // 100010. This keeps imported rows in sheet order.
                rows[ShijishoCommonFunc.SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()] = i + 100000;
                rows[ShijishoCommonFunc.SHIJISHO_MEISAI.ZUBAN_INFO_GET_FLG.ToString()] = "0";

                props.Rows.Add(rows);
            }

            // グリッドへ配置
            this.Spr_ShijishoMeisai.DataSource = this.fnc.SetKouban(props);
            // ChangeValue runs only after the grid is rebound to the numbered rows returned by
            // SetKouban.
            ChangeValue();

        }

        /// <summary>
        /// Returns true only when no column holds a non-empty string. DBNull and non-string values
        /// count as empty.
        /// </summary>
        private bool IsEmpty(DataRow row)
        {
            for (int i = 0; i < row.Table.Columns.Count; i++)
            {
                if (row[i] is string str && !String.IsNullOrEmpty(str))
                {
                    return false;
                }
            }

            // 一つも文字が埋まっていなければ true
            return true;
        }
    }
}
