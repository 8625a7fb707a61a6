/*
 * Builds three toolbar actions for the parts-list form and defines the enums they and the rest of
 * the form use for parameter names and layouts. csv_Click writes the header fields, work columns,
 * article text and live detail rows to a CSV file. pdf_Click validates the screen, then either
 * opens the stored PDF or TIF for a read-only record or asks the server to build a preview PDF
 * from the current screen data. reg_Click saves the record if it is editable, captures its header
 * and detail data, reloads the form and refills it from that data. All three catch any exception
 * and report it through DmsSendException with the user id and form name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon;
using Stec.Common;
using DrawingManagementParking.Const;
using DrawingManagementParking.Data;
using System.Linq;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Error;
using FarPoint.Win.Spread;
using Newtonsoft.Json;
using FarPoint.Win.Spread.Model;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 部品票作成画面
    /// </summary>
    public partial class GP0001_Buhinhyo : DrawingManagementCommon.FormControl.DmsBaseForm
    {
        #region "列挙型"
        /// <summary>
        /// リクエストパラメータ名称
        /// </summary>
        private enum SEARCH_REQ_PARAMS
        {
            ProcType = 0,
            Zuban,
            Sagyo,
        }

        /// <summary>
        /// リクエストパラメータ名称
        /// </summary>
        private enum LOAD_REQ_PARAMS
        {
            ProcType = 0,
        }

        /// <summary>
        /// レスポンスパラメータ名称
        /// </summary>
        private enum SEARCH_RES_PARAMS
        {
            ZokuseiList = 0,

        }

        /// <summary>
        /// レスポンスパラメータ名称
        /// </summary>
        private enum LOAD_RES_PARAMS
        {
            SeihinList = 0,
            Header,
            Kaitei,
            Meisai,
            Record,
            ZokuseiKaiteiNo,
            MigrationHeaderFlg,
            MigrationHeaderFileId,
            ZenkaitiValue,
        }

        /// <summary>
        /// リクエストパラメータ名称
        /// </summary>
        private enum SAVE_REQ_PARAMS
        {
            /// <summary>
            /// Members are turned into text with $"{...}" when passed to SetParams in pdf_Click, so
            /// the member name, not its number, is the key sent to the server, and renaming a
            /// member changes the request.
            /// </summary>
            ProcType = 0,
            SEIHIN_TYPE,
            SEIHIN_CD,
            HINMEI,
            KATASHIKI,
            DisplayKaiteiNo,
            Header,
            Kaitei,
            Meisai,
        }

        /// <summary>
        /// レスポンスパラメータ名称
        /// </summary>
        private enum SAVE_RES_PARAMS
        {
            RecordId = 0,
            SaibanVal,
            ErrorRecords,
        }
        /// <summary>
        /// 改訂図追加メニュー表示区分
        /// </summary>
        private enum KAITEI_CONTEXT_MENU
        {
            ADD = 0,
            DELETE,
        }

        /// <summary>
        /// 明細メニューの種別
        /// </summary>
        private enum MEISAI_CONTEXT_MENU
        {
            /// <summary>
            /// Values follow declaration order from 0, so inserting or moving a member shifts the
            /// value of every later member.
            /// </summary>
            ADD_KUMIZU = 0,
            ADD_BUHIN,
            INSERT,
            COPY,
            PASTE,
            BAR1,
            CHANGE,
            CANCEL_CHANGE,
            DELETE,
            CANCEL_DELETE,
            BAR4,
            SAI_SHUTOKU,
            BAR2,
            MOVE_KUMIZU,
            BAR3,
            EDIT_BUHINHYO
        }

        /// <summary>
        /// csvの列
        /// </summary>
        private enum CSVColumn
        {
            /// <summary>
            /// Title, Kiji and Meisai_Kumizu share the value 0, so they compare equal, and
            /// Enum.ToString on 0 cannot tell which name is meant. Meisai_Kumizu through
            /// Meisai_Bikou match the ten fixed detail columns csv_Click writes, and work columns
            /// start at Meisai_SagyoStart.
            /// </summary>
            Title = 0,
            Kiji = 0,
            Meisai_Kumizu = 0,
            Meisai_Koban = 1,
            Meisai_Kaitei = 2,
            Meisai_Koji = 3,
            Meisai_Zuban = 4,
            Meisai_Sagyo = 5,
            Meisai_Buhin = 6,
            Meisai_Zaishitsu = 7,
            Meisai_SozaiSunpou = 8,
            Meisai_Bikou = 9,
            Meisai_SagyoStart = 10
        }

        /// <summary>
        /// csvの行
        /// </summary>
        private enum CSVRow
        {
            /// <summary>
            /// These match the rows csv_Click writes. Row 0 is the title, 1 and 2 are the header
            /// labels and values, 3 is blank, 4 is the work label, 5 and 6 are the work headers and
            /// values, 7 is blank, 8 and 9 are the article label and text, 10 is blank, 11 holds
            /// the detail headers and 12 the first detail row.
            /// </summary>
            Title = 0,
            SagyoHeader = 5,
            Sagyo = 6,
            Kiji = 9,
            MeisaiStart = 12
        }

        /// <summary>
        /// Excelの列
        /// </summary>
        private enum ExcelColumn
        {
            /// <summary>
            /// Several members share a value, for example HeaderSagyo, HeaderKouban, HeaderKaitei,
            /// Kaitei_Kigou and Meisai_Kouban are all 1. They are distinct names for the same
            /// column number, not distinct values.
            /// </summary>
            Zuban = 25,
            HeaderSagyo = 1,
            Sagyo = 3,
            HeaderKiji = 18,
            Kiji = 19,
            HeaderKouban = 1,
            HeaderKaitei = 1,
            Kaitei_Kigou = 1,
            Kaitei_Raireki = 8,
            Kaitei_ShijisyoNo = 19,
            Kaitei_Jisshi = 23,
            Kaitei_TeiseiYMD = 26,
            Kaitei_TeiseiName = 29,
            Kaitei_Shinsa = 31,
            Meisai_Kouban = 1,
            Meisai_D = 3,
            Meisai_C = 4,
            Meisai_B = 5,
            Meisai_A = 6,
            Meisai_Kaitei = 7,
            Meisai_Koji = 8,
            Meisai_Zuban = 9,
            Meisai_Sagyo = 14,
            Meisai_Buhin = 16,
            Meisai_Zaishitsu = 22,
            Meisai_SozaiSunpou = 25,
            Meisai_Bikou = 31
        }

        /// <summary>
        /// excelの行
        /// </summary>
        private enum ExcelRow
        {
            Title = 0,
        }
        /// <summary>
        /// 明細を取込むタイプ
        /// </summary>
        private enum SET_MEISAI_TYPE
        {
            SHIJISHO = 0,
            CSV,
            EXCEL
        }

        /// <summary>
        /// リストコンフィグ読込のための定数
        /// </summary>
        private enum listConfIdx
        {
            LIST_LABEL_ID = 0,
            LIST_BIND_ID,
            LIST_WIDTH,
            LIST_VISIBLE,
            LIST_IMEMODE,
        }
        #endregion

        /// <summary>
        /// Writes the file section by section in a fixed order, which the row numbers in CSVRow
        /// rely on. Cancelling the dialog writes nothing and shows no message.
        /// </summary>
        public async void csv_Click(object sender, EventArgs e)
        {
            try
            {
                // 保存ダイアログを開く
                SaveFileDialog csvDialog = new SaveFileDialog();
                csvDialog.Filter = DmsLanguage.GetText(LabelId.Lbl000613);
                // The suggested file name is the prefix followed by the drawing number shown in
                // Lbl_Zuban.
                csvDialog.FileName = $"Synchro_{Lbl_Zuban.Text}";
                

                //csv出力
                if (csvDialog.ShowDialog() == DialogResult.OK)
                {
                    // CSVファイルを開く
                    using (var sw = new StreamWriter(csvDialog.FileName, false, Encoding.GetEncoding("utf-8")))
                    {
                        // 区切り文字
                        string delimitter = ",";

                        // タイトル
                        sw.WriteLine(this.csvEdit(CON_CSV_TITLE));

                        // 項目見出し：ヘッダー
                        List<string> headers = new List<string> { getCSVHeader(LabelId.Lbl000428),  getCSVHeader(LabelId.Lbl000510),
                            getCSVHeader(LabelId.Lbl000376), getCSVHeader(LabelId.Lbl000431), getCSVHeader(LabelId.Lbl000447) };
                        sw.WriteLine(String.Join(delimitter, headers));

                        // 項目：ヘッダー
                        List<string> headerItems = new List<string> { this.csvEdit(Lbl_Zuban.Text), this.csvEdit(this.displayKaiteiNo), this.csvEdit(this.Cmb_Seihin.Text),
                            this.csvEdit(this.Txt_Hinmei.Text), this.csvEdit(this.Txt_Katashiki.Text) };
                        sw.WriteLine(String.Join(delimitter, headerItems));
                        // Each blank line ends a section and counts toward the fixed row positions
                        // in CSVRow, so adding or removing one shifts every later row.
                        sw.WriteLine($"");

                        // 項目見出し：作業
                        List<string> workHeaders = new List<string>();
                        List<string> workItems = new List<string>();
                        // The order of workList sets the order of both the work headers and their
                        // values. Each entry must have a control in Lay_Work named
                        // CON_CONTROL_TEXT_WORK followed by the work name.
                        foreach (string work in this.workList)
                        {
                            workHeaders.Add(this.csvEdit($"【{work}】"));
                            // 項目：作業
                            workItems.Add(this.csvEdit(this.Lay_Work.Controls[$"{CON_CONTROL_TEXT_WORK}{work}"].Text));
                        }
                        sw.WriteLine(getCSVHeader(LabelId.Lbl000429));
                        sw.WriteLine(String.Join(delimitter, workHeaders));
                        sw.WriteLine(String.Join(delimitter, workItems));
                        sw.WriteLine($"");

                        // 項目：記事
                        sw.WriteLine(getCSVHeader(LabelId.Lbl000545));
                        // Line breaks in the article are replaced by a marker so the text stays on
                        // a single CSV line, keeping it on row 9 and the detail rows starting at
                        // row 12.
                        sw.WriteLine(this.csvEdit(this.Txt_Kiji.Text.Replace("\r\n", "【改行】")));
                        sw.WriteLine($"");

                        // 項目見出し：明細
                        List<string> meisaiHeaders = new List<string>();
                        {
                            // Ten fixed detail headers come first, followed by one header per work
                            // in workList order, matching the column order of each detail row
                            // below.
                            meisaiHeaders.Add(this.csvEdit($"【{DmsLanguage.GetText(LabelId.Lbl000548)}/{DmsLanguage.GetText(LabelId.Lbl000607)}】"));
                            meisaiHeaders.Add(getCSVHeader(LabelId.Lbl000504));
                            meisaiHeaders.Add(getCSVHeader(LabelId.Lbl000202));
                            meisaiHeaders.Add(getCSVHeader(LabelId.Lbl000549));
                            meisaiHeaders.Add(getCSVHeader(LabelId.Lbl000550));
                            meisaiHeaders.Add(getCSVHeader(LabelId.Lbl000429));
                            meisaiHeaders.Add(getCSVHeader(LabelId.Lbl000551));
                            meisaiHeaders.Add(getCSVHeader(LabelId.Lbl000552));
                            meisaiHeaders.Add(getCSVHeader(LabelId.Lbl000553));
                            meisaiHeaders.Add(getCSVHeader(LabelId.Lbl000404));
                        };
                        foreach (string work in this.workList)
                        {
                            meisaiHeaders.Add(this.csvEdit($"【{work}】"));
                        }
                        sw.WriteLine(String.Join(delimitter, meisaiHeaders));

                        // 項目：明細
                        var s = this.Spr_Result.ActiveSheet;
                        for (int r = 0; r < s.Rows.Count; r++)
                        {
                            // Group header rows are skipped. Only rows whose MEISAI_STATUS cell
                            // text is exactly "0" are exported, and blank detail rows among them
                            // are skipped too.
                            if (this.isGroupHeader(r))
                            {
                                continue;
                            }
                            if (s.Cells[r, this.colIdx_MEISAI_STATUS].Text.Equals("0"))
                            {
                                if (this.isBlankMeisai(r))
                                {
                                    continue;
                                }
                                List<string> meisaiItems = new List<string>
                                {
                                    this.csvEdit(s.Cells[r, this.colIdx_KUMIZU].Text.Equals("1") ? DmsLanguage.GetText(LabelId.Lbl000548) : DmsLanguage.GetText(LabelId.Lbl000607)),
                                    this.csvEdit(s.Cells[r, this.colIdx_KOBAN].Text),
                                    this.csvEdit(s.Cells[r, this.colIdx_KAITEI_KIGO].Text),
                                    this.csvEdit(s.Cells[r, this.colIdx_KOJI_KBN].Text),
                                    this.csvEdit(s.Cells[r, this.colIdx_Zuban].Text),
                                    this.csvEdit(s.Cells[r, this.colIdx_SAGYO].Text),
                                    this.csvEdit(s.Cells[r, this.colIdx_BUHIN].Text),
                                    this.csvEdit(s.Cells[r, this.colIdx_ZAISHITSU].Text),
                                    this.csvEdit(s.Cells[r, this.colIdx_SOZAI_SUNPOU].Text),
                                    this.csvEdit(s.Cells[r, this.colIdx_BIKOU].Text)
                                };

                                // Work values are read leftwards from colIdx_A, one column per
                                // work. For example, with three works and colIdx_A at 20, columns
                                // 20, 19 and 18 are read, so the first work maps to colIdx_A.
                                for (int c = this.colIdx_A; c > this.colIdx_A - this.workList.Count; c--)
                                {
                                    meisaiItems.Add(this.csvEdit(s.Cells[r, c].Text));
                                }
                                sw.WriteLine(String.Join(delimitter, meisaiItems));
                            }
                        }
                    }
                    // メッセージ通知
                    DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.Lbl000180));
                }
            }
            catch (Exception ex)
            {
                //エラー送信
                await DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }


        /// <summary>
        /// 部品票PDFボタン押下時の処理。
        /// </summary>
        public async void pdf_Click(object sender, EventArgs e)
        {
            try
            {
                // 整合性チェック
                this.resetMeisaiId(false);
                if (!this.validateRegist(false))
                {
                    return;
                }
                // In read-only mode, the file already stored for receiveRecordId and
                // recordKaiteiNo is downloaded instead of building a new one. Convert.ToInt32
                // throws if recordKaiteiNo is not numeric, and the catch block reports that.
                if (this.isAccessReadOnly() || this.isReadOnly)
                {
                    //PDF類ダウンロード処理
                    DmsRecordFile file = new DmsRecordFile();
                    file.RECORD_ID = receiveRecordId;
                    file.KAITEI_NO = Convert.ToInt32(recordKaiteiNo);
                    if (file.DownloadPdf(this, true, false))
                    {
                        string pdfPath = file.Hidden_PdfPath + System.IO.Path.DirectorySeparatorChar + file.Hidden_PdfFileName;
                        string extension = System.IO.Path.GetExtension(pdfPath);
                        // The extension check is case-sensitive, so only a lowercase ".tif" opens
                        // the preview form and any other extension goes to Process.Start.
                        if (".tif".Equals(extension))
                        {
                            //PDF表示
                            GP0004_TifPreview frm = new GP0004_TifPreview(receiveRecordId, Convert.ToInt32(recordKaiteiNo));
                            this.OpenGP0004(frm);
                        }
                        else
                        {
                            //PDF表示
                            System.Diagnostics.Process.Start(pdfPath);
                        }
                    }
                }
                else
                {
                    // 画面のデータ取得
                    DataTable dtHeader = this.ScreenToData_Header();
                    DataTable dtKaitei = this.ScreenToData_Kaitei();
                    DataTable dtMeisai = this.ScreenToData_Meisai();

                    // プレビューファイルの準備
                    DmsRecordFile preview = new DmsRecordFile();
                    preview.SetHiddenPath();
                    // The file name carries a timestamp to the second, so two previews started
                    // within the same second get the same path.
                    string previewPath = $"{preview.Hidden_PdfPath}{System.IO.Path.DirectorySeparatorChar}Preview_{System.DateTime.Now.ToString("yyyyMMdd_HHmmss")}.pdf";

                    //I/Fサーバへのリクエスト
                    using (DmsWebRequest req = new DmsWebRequest(this))
                    {
                        req.ProcId = ProcDefine.P00035;
                        req.WebAPI = WebAPIDefine.GP0001_PDF;
                        // ProcType "PDF" tells the shared endpoint which kind of request this is.
                        // Header, revision and detail tables are passed under their enum member
                        // names.
                        req.SetParams($"{SAVE_REQ_PARAMS.ProcType}", "PDF");
                        req.SetParams($"{SAVE_REQ_PARAMS.DisplayKaiteiNo}", this.displayKaiteiNo);
                        req.SetParams($"{SAVE_REQ_PARAMS.Header}", dtHeader);
                        req.SetParams($"{SAVE_REQ_PARAMS.Kaitei}", dtKaitei);
                        req.SetParams($"{SAVE_REQ_PARAMS.Meisai}", dtMeisai);
                        var result = req.DoDownload(System.IO.Path.GetDirectoryName(previewPath), System.IO.Path.GetFileName(previewPath), true);
                        // The downloaded file is opened only when the download reports success;
                        // otherwise nothing is shown.
                        if (result.Result == true)
                        {
                            //PDF表示
                            System.Diagnostics.Process.Start(previewPath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //エラー送信
                await DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }

        public async void reg_Click(object sender, EventArgs e)
        {
            try
            {
                // 確認メッセージ
                if (DMSMessageBox.ShowMessage("QS0008") != DialogResult.Yes)
                {
                    return;
                }

                // Stays true for the whole operation and is reset in finally, even after an early
                // return or an exception.
                this.isRyuyo = true;

                this.Cursor = Cursors.WaitCursor;
                this.SuspendLayout();

                DataTable dtHeader;
                DataTable dtMeisai;
                // Editable records are saved first. If registData fails, the handler returns
                // without touching the screen.
                if (!this.isAccessReadOnly() && !this.isReadOnly)
                {
                    // 編集可能な場合は登録し、登録できなければ終了
                    if (!this.registData(false)) return;
                }

                // ヘッダ
                this.migrationHeaderFlg = "0";
                this.receiveRecordId = null;
                // Header and detail data must be captured before the grouping, rows and product
                // list are cleared below, because those steps wipe the screen.
                dtHeader = this.ScreenToData_Header();

                // 明細
                dtMeisai = this.ScreenToData_Meisai();

                // グループ解除
                this.groupOffSpread();

                // 明細クリア
                this.Spr_Result.ActiveSheet.Rows.Clear();

                // 製品選択
                this.Cmb_Seihin.DataSource = null;
                this.Cmb_Seihin.Enabled = true;
                this.Txt_Hinmei.Enabled = true;
                this.Txt_Katashiki.Enabled = true;
                this.Txt_DraftingName.Enabled = true;
                this.Txt_DraftingDate.Enabled = true;

                // Each section toggle handler is called only when its icon is in a given state:
                // ImgPlus for import, work and article, and ImgMinus for revision. Each section is
                // therefore toggled at most once.
                if (this.imgImport.Image == this.ImgPlus)
                {
                    this.imgImport_Click(sender, new EventArgs());
                }
                if (this.imgKaitei.Image == this.ImgMinus)
                {
                    this.imgKaitei_Click(sender, new EventArgs());
                }
                if (this.imgWork.Image == this.ImgPlus)
                {
                    this.imgWork_Click(sender, new EventArgs());
                }
                if (this.imgKiji.Image == this.ImgPlus)
                {
                    this.imgKiji_Click(sender, new EventArgs());
                }
                this.GP0001_Buhinhyo_Load(sender, new EventArgs());

                // Requires the captured header to have at least one row. The product is restored
                // by SEIHIN_TYPE after the reload has filled the list again, and then
                // Btn_Saiban_Click runs.
                this.Cmb_Seihin.SelectedValue = dtHeader.Rows[0][TBW_E_BOM_HEADER.SEIHIN_TYPE.ToString()].ToString();
                this.Btn_Saiban_Click(sender, new EventArgs());

                // 明細
                foreach (DataRow dr in dtMeisai.Rows)
                {
                    // The check is object.Equals against the string "0", so it matches only when
                    // the cell holds that exact string. Every other row is marked deleted.
                    if (!dr[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()].Equals("0"))
                    {
                        // 未レコードを削除
                        dr.Delete();
                        continue;
                    }
                    // 改訂記号を初期化
                    dr[TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()] = "";
                    this.uchisuReEditAlpha(dr, "A");
                    this.uchisuReEditAlpha(dr, "B");
                    this.uchisuReEditAlpha(dr, "C");
                    this.uchisuReEditAlpha(dr, "D");
                }
                // Commits the edits and drops the rows marked deleted, so the copy bound below
                // holds only the kept detail rows.
                dtMeisai.AcceptChanges();

                // 明細反映（このタイミングで反映しなければ、改訂記号が初期化されない）
                this.groupOffSpread();
                // When no detail rows remain, the sheet stays cleared instead of being bound to an
                // empty table.
                if (dtMeisai.Rows.Count > 0)
                {
                    // データがある場合のみデータ取得
                    this.Spr_Result.ActiveSheet.DataSource = dtMeisai.Copy();
                }
                this.groupOnSpread();

                // 員数連番を再取得・改訂行計算、削除ボタンを押下不可とする
                this.resetMeisaiId(true);
                this.enableDelLastRow();

                // メッセージ通知
                DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.Lbl000468)); ;
            }
            catch (Exception ex)
            {
                //エラー送信
                await DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
            finally
            {
                // Runs on every exit path, restoring the flag, layout and cursor set at the start,
                // including after the early return at the confirmation.
                this.isRyuyo = false;
                this.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }
    }
}
