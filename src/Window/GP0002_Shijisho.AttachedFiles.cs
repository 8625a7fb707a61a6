/*
 * Manages the attached files of the instruction form: it downloads files from the server through a
 * web request, checks Excel file names with the name-check API before a download or a selection,
 * and maintains five fixed rows of attached files. Each row is held in three shared values: the
 * label text, registedServerFilePathN and localFilePathN. An empty label marks an empty row, and
 * rows are added at the first gap and packed upward after removal. After any row data changes, the
 * visibility and enabled-state methods rebuild the row buttons. The delete and move handlers await
 * the shared row operation before calling SaveParkingCreateInstruction, so the save sees the
 * updated rows.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementParking.Properties;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using Stec.Common;
using DrawingManagementCommon;
using System.Net.Http;
using FarPoint.Win.Spread;
using DrawingManagementCommon.Const;
using FarPoint.Win.Spread.CellType;
using ExcelDataReader;
using FarPoint.Win;
using NPOI.SS.Formula.Functions;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// <b>機　能　名：</b>作図指示書<br/>
    /// </summary>
    public partial class GP0002_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// ファイルダウンロード処理
        /// </summary>
        /// <param name="downloadFileName">ダウンロードファイル名（フルパス）</param>
        /// <param name="saveFilePath">保存先ファイルパス（フルパス）</param>
        /// <param name="procType">処理区分</param>
        /// <param name="isShowSuccessMessage">処理正常終了時にメッセージ表示を行うか（true：行う、false：行わない）</param>
        /// <param name="displayName">ダウンロード対象の表示用ファイル名</param>
        /// <returns></returns>
        private Boolean DownloadFile(string downloadFileName, string saveFilePath, string procType, Boolean isShowSuccessMessage, string displayName = "")
        {

            // An empty or null saveFilePath means the user picks the target in a save dialog;
            // otherwise the given path is used unchanged. The method returns false when the dialog
            // is cancelled, when the download fails, or when the server answers with a message ID.
            // It returns true only when none of those happen.
            if (string.IsNullOrEmpty(saveFilePath))
            {
                // 保存先のファイル名が渡されていない場合、ファイル保存ダイアログ（「名前を付けて保存」画面）を表示

                SaveFileDialog sfd = new SaveFileDialog();

                // （保存先のファイル名は予め入力済みにしたくないので、空文字指定している。デフォルトだと、"doc1.txt"? などで名前が入っているっぽい。）
                sfd.FileName = string.Empty;
                //[ファイルの種類]ボックスに表示される選択肢を指定する
                sfd.Filter = "Excelブック(*.xls;*.xlsx)|*.xls;*.xlsx|すべてのファイル(*.*)|*.*";
                //タイトルの指定
                sfd.Title = "保存先のファイルを選択してください";
                //ダイアログを表示する
                sfd.FileName = displayName; //  ファイル保存先ダイアログを表示後、ファイル名ボックスに記載の名前（ダウンロード対象の表示用ファイル名）がデフォルト表示されるよう設定

                // Cancelling returns before any folder is created or any request is sent, so
                // nothing is written to disk.
                if (sfd.ShowDialog() != DialogResult.OK)
                {
                    // 保存先フォルダが選択されていない（画面左下の×ボタンクリック等による非選択）場合
                    return false;
                }

                // The extensions are compared ordinally, so a difference in case alone also counts
                // as different. For example, if the download is "a.xlsx" and the user picks
                // "C:\tmp\report.xls", the target becomes "C:\tmp\report.xlsx". The saved file
                // always keeps the download's real extension.
                if (!System.IO.Path.GetExtension(downloadFileName).Equals(System.IO.Path.GetExtension(sfd.FileName)))
                {
                    // 拡張子が異なる場合、ダウンロード対象の拡張子を採用する。
                    // ※処理区分「エクセル参照」や「登録済み添付図ファイルダウンロード」の場合はindex64の場合があるため、指定した拡張子と異なることが発生する！
                    sfd.FileName = System.IO.Path.GetDirectoryName(sfd.FileName) + System.IO.Path.DirectorySeparatorChar + System.IO.Path.GetFileNameWithoutExtension(sfd.FileName) + System.IO.Path.GetExtension(downloadFileName);
                }
                // From here on, the path chosen in the dialog replaces the empty argument, so the
                // folder check and the download below use the same path for both input cases.
                saveFilePath = sfd.FileName;
            }

            // Directory.CreateDirectory also creates any missing intermediate folders, so a path
            // given by the caller into a tree that does not exist yet still works.
            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(saveFilePath)))
            {
                // 指定したファイルのフォルダが存在しない場合、作成
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(saveFilePath));
            }

            // The using block disposes the request on every return path inside it, including the
            // early false returns.
            using (DmsWebRequest wr = new DmsWebRequest(this))
            {
                wr.WebAPI = WebAPIDefine.FileDownload;                                              //WebAPI（api/FileDownload）
                wr.SetParams(FILE_DOWNLOAD_REQUEST_PARAMETERS.FILE_NAME.ToString(), downloadFileName);      //ファイル名：AP側(APでパスを作る)のシステム規則パスで保存してるので、ファイル名のみでOK
                wr.ProcId = ProcDefine.Upload;    //処理ID
                wr.ProcName = DmsLanguage.GetText(LabelId.GP0002_Title);            //画面名

                // ★処理区分
                wr.SetParams(FILE_DOWNLOAD_REQUEST_PARAMETERS.ProcType.ToString(), procType);

                // ★ダウンロード対象の表示用ファイル名
                if (!string.IsNullOrWhiteSpace(displayName))
                {
                    // The display name is sent only when it has non-whitespace content. A blank or
                    // whitespace-only displayName adds no parameter, although it was still placed
                    // in the dialog's file name box above.
                    wr.SetParams(FILE_DOWNLOAD_REQUEST_PARAMETERS.DISPLAY_NAME.ToString(), displayName);
                }


                // The target is split into folder and file name for DoDownload. Reading Result
                // waits synchronously for the task, so DownloadFile returns only after the
                // download has finished or failed.
                Task<Boolean> result = wr.DoDownload(System.IO.Path.GetDirectoryName(saveFilePath), System.IO.Path.GetFileName(saveFilePath), true);

                // Success needs two conditions: the task must report true and the response must
                // carry no message ID. A true result that comes with a message still returns
                // false.
                if (result.Result)
                {
                    // Because of this check, a download that completes with a server message
                    // returns false before the success message box is shown.
                    if (!string.IsNullOrWhiteSpace(wr.ResMessageId))
                    {
                        // メッセージあり（ダウンロード対象のエクセルファイルが存在しない等、ここに来るケースでは処理続行ができない）
                        return false;
                    }
                    // 正常終了
                    if (isShowSuccessMessage)
                    {
                        // [設定されたファイル名]をダウンロードしました。
                        DMSMessageBox.ShowMessage("I0001", wr.ProcName);
                    }
                }
                else
                {
                    // 異常終了
                    return false;
                }
            }

            // True is returned whether or not the success message was shown, so callers cannot
            // tell the two cases apart by the return value.
            return true;
        }


        /// <summary>
        /// Excel参照ボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_ExcelReference_Click(object sender, EventArgs e)
        {

            // 選択制御で選択すのは、この1パターンのみなので、拡張子チェックは不要！
            string downloadExcelFileName = Path.Combine(servershisakuPath, hiddenExcelFileName);
            // サイズオーバーチェック
            using (DmsWebRequest wr = new DmsWebRequest(this))
            {
                // Unlike Excel selection, which sends only a file name, this request sends the
                // full server path built from servershisakuPath and hiddenExcelFileName. The
                // returned string is either the not-found value or a path whose length is tested.
                wr.WebAPI = WebAPIDefine.FileNameCheck;              //WebAPI（api/FileNameCheck）
                wr.SetParams(FILE_DOWNLOAD_REQUEST_PARAMETERS.FILE_NAME.ToString(), downloadExcelFileName);      //ファイル名
                wr.ProcId = ProcDefine.Upload;    //処理ID
                wr.ProcName = procName;            //画作図指示書画面名

                // The task is awaited first, so reading Result afterwards does not block; the UI
                // thread stays free while the request runs.
                Task<string> resultPath = wr.PostWebAPIAsyncObj<string>();

                await resultPath;

                // The response is used in two ways: its value is compared with the not-found
                // constant, and its length is compared with the limit.
                string comparePath = resultPath.Result;


                // The not-found check comes before the length check, so a missing file always
                // shows W0020, even though the not-found string is short.
                if (comparePath.Equals(Consts.NUM_ZERO))
                {
                    // response "0"：該当ファイルがなかった場合 
                    // 該当するファイルがありません。
                    DMSMessageBox.ShowMessage("W0020", Lbl_ExcelFileName.Text);
                }
                else if (comparePath.Length >= CommonConst.FILE_MAX_LENGTH)
                {
                    // 文字数オーバー
                    // 該当ファイルのパスの文字数が{1}文字を超えているため、操作を続行することができません。
                    DMSMessageBox.ShowMessage("W0009", Lbl_ExcelFileName.Text, CommonConst.FILE_MAX_LENGTH.ToString());
                }
                else
                {
                    // Control reaches this point only when the file exists and its returned path
                    // is shorter than FILE_MAX_LENGTH. The call passes the full server path, a
                    // null save path and the label text as the display name.
                    DownloadSeisakuShijiFile(downloadExcelFileName, null, true, Lbl_ExcelFileName.Text);
                }
            }
        }

        /// <summary>
        /// Excel選択ボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_ExcelFileRegist_Click(object sender, EventArgs e)
        {

            // ダイアログオープン
            OpenFileDialog f = new OpenFileDialog();

            // デフォルトパス
            f.InitialDirectory = Consts.DIR_DEFAULT_PATH;
            // ファイルフィルタ
            f.Filter = Consts.EXCEL_FILE_EXTENTION;
            // FilterIndex is one-based, so 1 selects the first entry of the EXCEL_FILE_EXTENTION
            // filter.
            f.FilterIndex = 1;
            // With RestoreDirectory false, the dialog does not put the process's current directory
            // back after it closes.
            f.RestoreDirectory = false;

            // ダイアログ選択結果
            DialogResult result = f.ShowDialog();

            // 選択ファイルがない場合は処理を継続しない
            if (!result.Equals(DialogResult.OK))
            {
                // A cancelled dialog returns here, leaving excelFilePath, the label and the issue
                // number unchanged.
                return;
            }

            // ファイルフルパス
            string selectedFilePath = Path.Combine(Path.GetDirectoryName(f.FileName), Path.GetFileNameWithoutExtension(f.FileName)) + Path.GetExtension(f.FileName);

            // ファイルの文字数チェック
            using (DmsWebRequest wr = new DmsWebRequest(this))
            {
                wr.WebAPI = WebAPIDefine.FileNameCheck;              //WebAPI（api/FileNameCheck）
                // Only the file name part is sent here, not the local folder. The length check
                // therefore measures whatever the server returns for that name.
                wr.SetParams(FILE_DOWNLOAD_REQUEST_PARAMETERS.FILE_NAME.ToString(), Path.GetFileName(selectedFilePath));      //ファイル名
                wr.ProcId = ProcDefine.Upload;    //処理ID
                // The request name comes from procName, whereas DownloadFile uses the localized
                // screen title for the same property.
                wr.ProcName = procName;             //画作図指示書画面名
                Task<string> resultValue = wr.PostWebAPIAsyncObj<string>();

                await resultValue;

                // The check uses the length of the returned string, not its value. For example,
                // with a limit of 10, a 10-character response is rejected because the comparison
                // is greater than or equal.
                string compare = resultValue.Result;

                if (compare.Length >= CommonConst.FILE_MAX_LENGTH)
                {
                    // 文字数オーバー
                    // 該当ファイルのパスの文字数が{1}文字を超えているため、操作を続行することができません。
                    DMSMessageBox.ShowMessage("W0009", Lbl_ExcelFileName.Text, CommonConst.FILE_MAX_LENGTH.ToString());
                    // Returning inside the using block still disposes the request. The selection
                    // is dropped before FileCheckSize runs.
                    return;
                }
            }

            // ファイルサイズチェック
            if (FileCheckSize(selectedFilePath))
            {
                // When FileCheckSize returns false, nothing below runs, and the previously
                // selected file stays in place.
                excelFilePath = selectedFilePath;
                // 選択ファイルパスをラベルに表示
                Lbl_ExcelFileName.Text = excelFilePath;

                // 再発行理由が未入力の場合、メッセージを表示する。
                if (string.IsNullOrEmpty(txt_RehakkouRiyu.Text))
                {
                    // The selected file is already stored in excelFilePath and the label at this
                    // point. A missing reissue reason therefore keeps the selection but stops
                    // before a new issue number is requested.
                    DMSMessageBox.ShowMessage("W0035", lbl_Rehakkou.Text, lbl_RehakkouRiyu.Text);
                    // 「再発行理由」が入力されていないため、操作を続行することができません。
                    return;
                }

                // 発行番号取得
                string hakkouNumber = GetHakkouNumber();
                // The issue number is fetched only after both the size check and the
                // reissue-reason check have passed.
                lblRehakkouNo.Text = hakkouNumber;

            }
        }

        /// <summary>
        /// 登録済み添付図ファイル新規追加処理
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="isUpload">アップロード済み  = true/未アップロードファイル = false</param>
        private void AddRegistedFile(string fileName, string filePath, bool isUpload)
        {
            // The file goes into the first row whose label is empty, checked from row 1 to row 5.
            // If all five labels are filled, the method returns without storing anything and
            // without a message.
            if (string.IsNullOrEmpty(Lbl_FileName1.Text))
            {
                // 登録済み添付図ファイル 1行目が空の場合、ここに追加
                this.Lbl_FileName1.Text = fileName;
                // Clearing the server path marks the row as not yet on the server. The
                // enabled-state methods then keep its download button disabled.
                this.registedServerFilePath1 = string.Empty;
                // The local path is kept per row, alongside the label and server path, so that
                // later moves and packing carry all three values together.
                this.localFilePath1 = filePath;
            }
            else if (string.IsNullOrEmpty(this.Lbl_FileName2.Text))
            {
                // 登録済み添付図ファイル 2行目が空の場合、ここに追加
                this.Lbl_FileName2.Text = fileName;
                this.registedServerFilePath2 = string.Empty;
                this.localFilePath2 = filePath;
            }
            else if (string.IsNullOrEmpty(this.Lbl_FileName3.Text))
            {
                // 登録済み添付図ファイル 3行目が空の場合、ここに追加
                this.Lbl_FileName3.Text = fileName;
                this.registedServerFilePath3 = string.Empty;
                this.localFilePath3 = filePath;
            }
            else if (string.IsNullOrEmpty(this.Lbl_FileName4.Text))
            {
                // 登録済み添付図ファイル 4行目が空の場合、ここに追加
                this.Lbl_FileName4.Text = fileName;
                this.registedServerFilePath4 = string.Empty;
                this.localFilePath4 = filePath;
            }
            else if (string.IsNullOrEmpty(this.Lbl_FileName5.Text))
            {
                // 登録済み添付図ファイル 5行目が空の場合、ここに追加
                this.Lbl_FileName5.Text = fileName;
                this.registedServerFilePath5 = string.Empty;
                this.localFilePath5 = filePath;
            }
        }

        /// <summary>
        /// 登録済み図ファイル削除ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_RegistedFileDelete1_Click(object sender, EventArgs e)
        {
            // The row operation is awaited before saving, so SaveParkingCreateInstruction runs
            // only after the row data has changed. Each of the five delete handlers differs only
            // in the row number it passes.
            await RegistedFileDeleteClick(1);
            SaveParkingCreateInstruction();
        }

        /// <summary>
        /// 登録済み図ファイル削除ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_RegistedFileDelete2_Click(object sender, EventArgs e)
        {
            await RegistedFileDeleteClick(2);
            SaveParkingCreateInstruction();
        }

        /// <summary>
        /// 登録済み図ファイル削除ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_RegistedFileDelete3_Click(object sender, EventArgs e)
        {
            await RegistedFileDeleteClick(3);
            SaveParkingCreateInstruction();
        }

        /// <summary>
        /// 登録済み図ファイル削除ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_RegistedFileDelete4_Click(object sender, EventArgs e)
        {
            await RegistedFileDeleteClick(4);
            SaveParkingCreateInstruction();
        }

        /// <summary>
        /// 登録済み図ファイル削除ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_RegistedFileDelete5_Click(object sender, EventArgs e)
        {
            await RegistedFileDeleteClick(5);
            SaveParkingCreateInstruction();
        }

        /// <summary>
        /// 登録済み図ファイル下移動ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_RegistedFileBelow1_Click(object sender, EventArgs e)
        {
            // Move-down handlers exist for rows 1 to 4 only, because row 5 has no row below it.
            // Each handler saves after the awaited move.
            await RegistedFileBelowMoveClick(1);
            SaveParkingCreateInstruction();
        }

        /// <summary>
        /// 登録済み図ファイル下移動ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_RegistedFileBelow2_Click(object sender, EventArgs e)
        {
            await RegistedFileBelowMoveClick(2);
            SaveParkingCreateInstruction();
        }

        /// <summary>
        /// 登録済み図ファイル下移動ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_RegistedFileBelow3_Click(object sender, EventArgs e)
        {
            await RegistedFileBelowMoveClick(3);
            SaveParkingCreateInstruction();
        }

        /// <summary>
        /// 登録済み図ファイル下移動ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_RegistedFileBelow4_Click(object sender, EventArgs e)
        {
            await RegistedFileBelowMoveClick(4);
            SaveParkingCreateInstruction();
        }

        /// <summary>
        /// 登録済み図ファイル上移動ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_RegistedFileAbove2_Click(object sender, EventArgs e)
        {
            // Move-up handlers exist for rows 2 to 5 only, because row 1 has no row above it. Each
            // handler saves after the awaited move.
            await RegistedFileAboveMoveClick(2);
            SaveParkingCreateInstruction();
        }

        /// <summary>
        /// 登録済み図ファイル上移動ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_RegistedFileAbove3_Click(object sender, EventArgs e)
        {
            await RegistedFileAboveMoveClick(3);
            SaveParkingCreateInstruction();
        }

        /// <summary>
        /// 登録済み図ファイル上移動ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_RegistedFileAbove4_Click(object sender, EventArgs e)
        {
            await RegistedFileAboveMoveClick(4);
            SaveParkingCreateInstruction();
        }

        /// <summary>
        /// 登録済み図ファイル上移動ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_RegistedFileAbove5_Click(object sender, EventArgs e)
        {
            await RegistedFileAboveMoveClick(5);
            SaveParkingCreateInstruction();
        }

        /// <summary>
        /// 指定された2つのラベルの表示情報（Textプロパティの値）を入れ替える
        /// </summary>
        /// <param name="lbl1"></param>
        /// <param name="lbl2"></param>
        private void SwapLabelText(DmsLabel lbl1, DmsLabel lbl2)
        {
            // Only Text is exchanged; Visible and Enabled stay with each label. They must be
            // recomputed afterwards by the visibility methods.
            string dummy;
            dummy = lbl1.Text;
            lbl1.Text = lbl2.Text;
            lbl2.Text = dummy;
        }

        /// <summary>
        /// 指定された2つの変数の値を入れ替える
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        private void Swap<T>(ref T value1, ref T value2)
        {
            // The values are passed by ref, so fields such as registedServerFilePath1 can be
            // swapped in place. C# does not allow properties like Label.Text to be passed by ref,
            // which is why labels have their own swap method.
            T dummy;
            dummy = value1;
            value1 = value2;
            value2 = dummy;
        }

        /// <summary>
        /// 登録済み添付図ファイルダウンロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_RegistedFileDownload1_Click(object sender, EventArgs e)
        {
            // 登録済み添付図ファイルダウンロード共通処理
            await RegistedFileDownloadClick(1);
        }

        /// <summary>
        /// 登録済み添付図ファイルダウンロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_RegistedFileDownload2_Click(object sender, EventArgs e)
        {
            // 登録済み添付図ファイルダウンロード共通処理
            await RegistedFileDownloadClick(2);
        }

        /// <summary>
        /// 登録済み添付図ファイルダウンロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_RegistedFileDownload3_Click(object sender, EventArgs e)
        {
            // 登録済み添付図ファイルダウンロード共通処理
            await RegistedFileDownloadClick(3);
        }

        /// <summary>
        /// 登録済み添付図ファイルダウンロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_RegistedFileDownload4_Click(object sender, EventArgs e)
        {
            // 登録済み添付図ファイルダウンロード共通処理
            await RegistedFileDownloadClick(4);
        }

        /// <summary>
        /// 登録済み添付図ファイルダウンロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_RegistedFileDownload5_Click(object sender, EventArgs e)
        {
            // 登録済み添付図ファイルダウンロード共通処理
            await RegistedFileDownloadClick(5);
        }

        /// <summary>
        /// 製作指示書の編集可否を判定する
        /// </summary>
        /// <returns>編集可能な場合true</returns>
        private bool IsEditSeisakuOrder()
        {
            // The comparison is an ordinal match with the enum member's name. Any other mode,
            // including a null gamenMode, gives false.
            if (string.Equals(gamenMode, GAMEN_MODE.SAIBAN_ZUMI.ToString()))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 登録済み図ファイル一覧の各フィールド状態を、初期化する。
        /// </summary>
        /// <param name="isPossibleEdit"></param>
        private void VisibleAndEnabledSeisakuOrder(bool isPossibleEdit)
        {
            // Each row method reads the label of the next row to decide its move-down button, so
            // the labels must already reflect the final rows before this runs. The Excel button
            // state also depends on row 5.
            EnabledExcelFile(isPossibleEdit);
            EnabledTorokuZumiFile1(isPossibleEdit);
            VisibleAndEnabledTorokuZumiFile2(isPossibleEdit);
            VisibleAndEnabledTorokuZumiFile3(isPossibleEdit);
            VisibleAndEnabledTorokuZumiFile4(isPossibleEdit);
            VisibleAndEnabledTorokuZumiFile5(isPossibleEdit);

            // ★縦スクロールバー幅分のパディング
            // 登録済み添付図ファイルが3行目が表示されている場合、スクロールバー表示
            Lay_SeisakuOrder.AutoScroll = Lbl_FileName3.Visible;
            // 常にスクロールバー分のパディングをつける
            int barSize = SystemInformation.VerticalScrollBarWidth;
            // The padding is left 3, top 0, right equal to the scrollbar width, bottom 0. This
            // space is reserved even when no scrollbar is shown, so the row width does not change
            // when the third row turns scrolling on.
            Lay_SeisakuOrder.Padding = new Padding(3, 0, barSize, 0);
        }

        /// <summary>
        /// When all five rows are filled, the Excel selection is cleared and Excel reference is
        /// disabled whatever the edit mode is. When a selection exists and row 5 is empty, the
        /// button's current Enabled value is left untouched.
        /// </summary>
        private void EnabledExcelFile(bool isPossibleEdit)
        {
            if (!string.IsNullOrEmpty(Lbl_FileName5.Text))
            {
                // 登録済みファイル5行目が存在する場合
                Btn_ExcelReference.Enabled = false;
                // The label and excelFilePath are cleared together, so the shown selection and the
                // stored path stay consistent.
                Lbl_ExcelFileName.Text = string.Empty;
                excelFilePath = string.Empty;
            }
            else if (string.IsNullOrEmpty(Lbl_ExcelFileName.Text))
            {
                // Excelファイルがなく、登録済みファイル5行目が空の場合
                Btn_ExcelReference.Enabled = isPossibleEdit;
            }
            else
            {
                // Excelファイルがあり、登録済みファイル5行目が空の場合
                // なにもしない
            }
        }

        /// <summary>
        /// Row 1 is never hidden and has no move-up button; only the enabled state of its three
        /// buttons is set here.
        /// </summary>
        private void EnabledTorokuZumiFile1(bool isPossibleEdit)
        {
            if (string.IsNullOrEmpty(Lbl_FileName1.Text))
            {
                // An empty first row disables all of its buttons, even in edit mode.
                Btn_RegistedFileBelow1.Enabled = false;
                Btn_RegistedFileDownload1.Enabled = false;
                Btn_RegistedFileDelete1.Enabled = false;
            }
            else
            {
                if (string.IsNullOrEmpty(Lbl_FileName2.Text))
                {
                    // 登録済み添付1行目がファイルありで、登録済み添付図ファイル2行目がファイルなし
                    Btn_RegistedFileBelow1.Enabled = false;
                }
                else
                {
                    // 登録済み添付1行目がファイルありで、登録済み添付図ファイル2行目がファイルあり
                    Btn_RegistedFileBelow1.Enabled = isPossibleEdit;
                }
                // The download button depends only on whether the row has a server path, not on
                // isPossibleEdit. Server files can therefore be downloaded even when editing is
                // not allowed.
                if (!string.IsNullOrEmpty(registedServerFilePath1))
                {
                    // サーバに保存されているファイルはバックアップ情報取出しでダウンロード可能とする
                    Btn_RegistedFileDownload1.Enabled = true;
                }
                else
                {
                    // ファイル選択直後のファイルはダウンロード不可
                    Btn_RegistedFileDownload1.Enabled = false;
                }
                // Delete follows the edit mode alone; the move-down button additionally needs a
                // filled row 2.
                Btn_RegistedFileDelete1.Enabled = isPossibleEdit;
            }
        }
        /// <summary>
        /// Rows 2 to 4 share the same rules. An empty row hides its label and all four buttons. A
        /// filled row shows them, enables move-up and delete by the edit mode, enables move-down
        /// only when the next row is filled and editing is allowed, and enables download only when
        /// the row has a server path.
        /// </summary>
        private void VisibleAndEnabledTorokuZumiFile2(bool isPossibleEdit)
        {
            if (string.IsNullOrEmpty(Lbl_FileName2.Text))
            {
                Lbl_FileName2.Visible = false;
                Btn_RegistedFileAbove2.Visible = false;
                Btn_RegistedFileBelow2.Visible = false;
                Btn_RegistedFileDownload2.Visible = false;
                Btn_RegistedFileDelete2.Visible = false;
            }
            else
            {
                Lbl_FileName2.Visible = true;
                Lbl_FileName2.Enabled = true; //再表示時のため
                Btn_RegistedFileAbove2.Visible = true;
                // Moving up needs only the edit mode here, because a filled row 2 always has row 1
                // above it once the rows are packed.
                Btn_RegistedFileAbove2.Enabled = isPossibleEdit;
                Btn_RegistedFileBelow2.Visible = true;
                Btn_RegistedFileDownload2.Visible = true;
                Btn_RegistedFileDelete2.Visible = true;
                Btn_RegistedFileDelete2.Enabled = isPossibleEdit;
                if (string.IsNullOrEmpty(Lbl_FileName3.Text))
                {
                    // 登録済み添付2行目がファイルありで、登録済み添付図ファイル3行目がファイルなし
                    Btn_RegistedFileBelow2.Enabled = false;
                }
                else
                {
                    // 登録済み添付2行目がファイルありで、登録済み添付図ファイル3行目がファイルあり
                    Btn_RegistedFileBelow2.Enabled = isPossibleEdit;
                }
                // A row added through AddRegistedFile has an empty server path, so its download
                // stays disabled until the row is reloaded with a server path.
                if (!string.IsNullOrEmpty(registedServerFilePath2))
                {
                    // サーバに保存されているファイルはバックアップ情報取出しでダウンロード可能とする
                    Btn_RegistedFileDownload2.Enabled = true;
                }
                else
                {
                    // ファイル選択直後のファイルはダウンロード不可
                    Btn_RegistedFileDownload2.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Same rules as row 2, with row 4 deciding whether move-down is enabled.
        /// </summary>
        private void VisibleAndEnabledTorokuZumiFile3(bool isPossibleEdit)
        {
            if (string.IsNullOrEmpty(Lbl_FileName3.Text))
            {
                Lbl_FileName3.Visible = false;
                Btn_RegistedFileAbove3.Visible = false;
                Btn_RegistedFileBelow3.Visible = false;
                Btn_RegistedFileDownload3.Visible = false;
                Btn_RegistedFileDelete3.Visible = false;
            }
            else
            {
                Lbl_FileName3.Visible = true;
                Lbl_FileName3.Enabled = true; //再表示時のため
                Btn_RegistedFileAbove3.Visible = true;
                Btn_RegistedFileAbove3.Enabled = isPossibleEdit;
                Btn_RegistedFileBelow3.Visible = true;
                Btn_RegistedFileDownload3.Visible = true;
                Btn_RegistedFileDelete3.Visible = true;
                Btn_RegistedFileDelete3.Enabled = isPossibleEdit;
                if (string.IsNullOrEmpty(Lbl_FileName4.Text))
                {
                    // 登録済み添付3行目がファイルありで、登録済み添付図ファイル4行目がファイルなし
                    Btn_RegistedFileBelow3.Enabled = false;
                }
                else
                {
                    // 登録済み添付3行目がファイルありで、登録済み添付図ファイル4行目がファイルあり
                    Btn_RegistedFileBelow3.Enabled = isPossibleEdit;
                }
                if (!string.IsNullOrEmpty(registedServerFilePath3))
                {
                    // サーバに保存されているファイルはバックアップ情報取出しでダウンロード可能とする
                    Btn_RegistedFileDownload3.Enabled = true;
                }
                else
                {
                    // ファイル選択直後のファイルはダウンロード不可
                    Btn_RegistedFileDownload3.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Same rules as row 2, with row 5 deciding whether move-down is enabled.
        /// </summary>
        private void VisibleAndEnabledTorokuZumiFile4(bool isPossibleEdit)
        {
            if (string.IsNullOrEmpty(Lbl_FileName4.Text))
            {
                Lbl_FileName4.Visible = false;
                Btn_RegistedFileAbove4.Visible = false;
                Btn_RegistedFileBelow4.Visible = false;
                Btn_RegistedFileDownload4.Visible = false;
                Btn_RegistedFileDelete4.Visible = false;
            }
            else
            {
                Lbl_FileName4.Visible = true;
                Lbl_FileName4.Enabled = true; //再表示時のため
                Btn_RegistedFileAbove4.Visible = true;
                Btn_RegistedFileAbove4.Enabled = isPossibleEdit;
                Btn_RegistedFileBelow4.Visible = true;   
                Btn_RegistedFileDownload4.Visible = true;
                Btn_RegistedFileDelete4.Visible = true;
                Btn_RegistedFileDelete4.Enabled = isPossibleEdit;
                if (string.IsNullOrEmpty(Lbl_FileName5.Text))
                {
                    // 登録済み添付4行目がファイルありで、登録済み添付図ファイル5行目がファイルなし
                    Btn_RegistedFileBelow4.Enabled = false;
                }
                else
                {
                    // 登録済み添付4行目がファイルありで、登録済み添付図ファイル5行目がファイルあり
                    Btn_RegistedFileBelow4.Enabled = isPossibleEdit;
                }
                if (!string.IsNullOrEmpty(registedServerFilePath4))
                {
                    // サーバに保存されているファイルはバックアップ情報取出しでダウンロード可能とする
                    Btn_RegistedFileDownload4.Enabled = true;
                }
                else
                {
                    // ファイル選択直後のファイルはダウンロード不可
                    Btn_RegistedFileDownload4.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Row 5 has no move-down button, so only its label and three buttons are shown or hidden.
        /// </summary>
        private void VisibleAndEnabledTorokuZumiFile5(bool isPossibleEdit)
        {
            if (string.IsNullOrEmpty(Lbl_FileName5.Text))
            {
                Lbl_FileName5.Visible = false;
                Btn_RegistedFileAbove5.Visible = false;
                Btn_RegistedFileDownload5.Visible = false;
                Btn_RegistedFileDelete5.Visible = false;
            }
            else
            {
                Lbl_FileName5.Visible = true;
                Lbl_FileName5.Enabled = true; //再表示時のため
                Btn_RegistedFileAbove5.Visible = true;
                Btn_RegistedFileAbove5.Enabled = isPossibleEdit;
                Btn_RegistedFileDownload5.Visible = true;
                Btn_RegistedFileDelete5.Visible = true;
                Btn_RegistedFileDelete5.Enabled = isPossibleEdit;
                // As for the other rows, download depends only on the server path and not on the
                // edit mode.
                if (!string.IsNullOrEmpty(registedServerFilePath5))
                {
                    // サーバに保存されているファイルはバックアップ情報取出しでダウンロード可能とする
                    Btn_RegistedFileDownload5.Enabled = true;
                }
                else
                {
                    // ファイル選択直後のファイルはダウンロード不可
                    Btn_RegistedFileDownload5.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 登録済み添付ファイルの表示行数を削減する
        /// </summary>
        private void ShortenTorokuZumiFile()
        {
            // 行単位での削除

            if (string.IsNullOrEmpty(Lbl_FileName1.Text) && !string.IsNullOrEmpty(Lbl_FileName2.Text))
            {
                // １行目が空で２行目に文字があれば詰める
                Lbl_FileName1.Text = Lbl_FileName2.Text;
                // The label, server path and local path move together, so each row's three values
                // stay aligned.
                registedServerFilePath1 = registedServerFilePath2;
                localFilePath1 = localFilePath2;

                // The vacated row is reset to empty strings, which the visibility methods treat as
                // a row to hide.
                Lbl_FileName2.Text = string.Empty;
                registedServerFilePath2 = string.Empty;
                localFilePath2 = string.Empty;
            }

            // The steps run in order from the top, so a row emptied by one step is checked by the
            // next. For example, deleting row 2 of A,B,C,D,E gives A,"",C,D,E; this step makes it
            // A,C,"",D,E, the next A,C,D,"",E, and the last A,C,D,E,"".
            if (string.IsNullOrEmpty(Lbl_FileName2.Text) && !string.IsNullOrEmpty(Lbl_FileName3.Text))
            {
                // ２行目が空で3行目に文字があれば詰める
                Lbl_FileName2.Text = Lbl_FileName3.Text;
                // All three values of row 3 move into row 2 together, keeping each row's label,
                // server path and local path aligned.
                registedServerFilePath2 = registedServerFilePath3;
                localFilePath2 = localFilePath3;

                Lbl_FileName3.Text = string.Empty;
                registedServerFilePath3 = string.Empty;
                localFilePath3 = string.Empty;
            }

            // Runs after the row 2 step, so it also picks up a gap that the previous step moved
            // down to row 3.
            if (string.IsNullOrEmpty(Lbl_FileName3.Text) && !string.IsNullOrEmpty(Lbl_FileName4.Text))
            {
                // ３行目が空で4行目に文字があれば詰める
                Lbl_FileName3.Text = Lbl_FileName4.Text;
                // All three values of row 4 move into row 3 together, keeping each row's label,
                // server path and local path aligned.
                registedServerFilePath3 = registedServerFilePath4;
                localFilePath3 = localFilePath4;

                Lbl_FileName4.Text = string.Empty;
                registedServerFilePath4 = string.Empty;
                localFilePath4 = string.Empty;
            }

            // This last step moves the gap to row 5, which VisibleAndEnabledTorokuZumiFile5 then
            // hides.
            if (string.IsNullOrEmpty(Lbl_FileName4.Text) && !string.IsNullOrEmpty(Lbl_FileName5.Text))
            {
                // ４行目が空で5行目に文字があれば詰める
                Lbl_FileName4.Text = Lbl_FileName5.Text;
                // All three values of row 5 move into row 4 together, keeping each row's label,
                // server path and local path aligned.
                registedServerFilePath4 = registedServerFilePath5;
                localFilePath4 = localFilePath5;

                // Clearing row 5 also lets EnabledExcelFile allow Excel selection again, since
                // that method checks only row 5's label.
                Lbl_FileName5.Text = string.Empty;
                registedServerFilePath5 = string.Empty;
                localFilePath5 = string.Empty;
            }
        }
    }
}
