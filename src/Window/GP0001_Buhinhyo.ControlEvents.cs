/*
 * Handles the buttons and result grid of the parts list screen. There are handlers to add or
 * delete detail rows, to request a new number from the web API and seed an empty grid, to pull
 * rows from an instruction-document dialog, to import CSV or Excel files, and to open the drawing
 * linked from a grid cell. Row-changing paths end with enableDelLastRow, and additions are paired
 * with resetMeisaiId. Every handler catches its exceptions and passes them to
 * DmsSendException.doAsync with the user id and form name, so a failure never escapes the UI
 * event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using Stec.Common.Extensions;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Threading.Tasks;
using System.Text;
using ExcelDataReader;
using System.IO;
using Stec.Common;
using System.Drawing.Printing;
using DrawingManagementCommon.Files;
using DrawingManagementParking.Const;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 【GP0001】部品表画面
    /// </summary>
    public partial class GP0001_Buhinhyo : DmsBaseForm
    {
        /// <summary>
        /// Appends one row with the same false argument that Btn_Saiban_Click uses for its detail
        /// rows; its true calls are the ones marked as major items.
        /// </summary>
        private async void Btn_Add_Click(object sender, EventArgs e)
        {
            try
            {
                this.addRow(false);
                // Renumbers detail ids after the new row exists, the same add-then-renumber order
                // used when the grid is first seeded.
                this.resetMeisaiId(false);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Removes the single row carrying the highest MEISAI_ID. For example, ids 1, 3, 2 give a
        /// maximum of 3, and that row is removed.
        /// </summary>
        private async void Btn_Del_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView mainSheet = ((FpSpread)this.Spr_Result).ActiveSheet;

                int delMeisaiId = 0;

                // Grouping is switched off before rows are scanned and removed, and switched back
                // on once the row is gone.
                this.groupOffSpread();

                for (int i = 0; i < mainSheet.Rows.Count; i++)
                {
                    // int.Parse throws on empty or non-numeric id text; the catch below reports
                    // it, and nothing has been removed at that point.
                    if (delMeisaiId < int.Parse(mainSheet.Cells[i, colIdx_MEISAI_ID].Text))
                    {
                        delMeisaiId = int.Parse(mainSheet.Cells[i, colIdx_MEISAI_ID].Text);
                    }
                }
                // The break means only the first row with the maximum id goes, even if several
                // rows share it.
                for (int i = 0; i < mainSheet.Rows.Count; i++)
                {
                    if (int.Parse(mainSheet.Cells[i, colIdx_MEISAI_ID].Value.ToString()) == delMeisaiId)
                    {
                        mainSheet.Rows[i].Remove();
                        break;
                    }
                }

                this.groupOnSpread();

                // Run after every row change in these handlers, so it sees the final row set.
                this.enableDelLastRow();

            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Requests a numbering from the server, then turns the blank screen into an editable one.
        /// It shows the returned number and revision marks, enables the controls, and seeds 5 major
        /// and 10 detail rows.
        /// </summary>
        private async void Btn_Saiban_Click(object sender, EventArgs e)
        {
            try
            {

                // Runs before any request is built, so a validation exception reaches the catch
                // without calling the web API.
                this.validateSaiban();

                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    req.ProcId = ProcDefine.MB180;
                    req.ProcName = DmsLanguage.GetText(LabelId.LBL0452);
                    req.WebAPI = WebAPIDefine.BUHINHYO;
                    req.SetParams(SAVE_REQ_PARAMS.ProcType.ToString(), "SAIBAN");
                    req.SetParams(SAVE_REQ_PARAMS.SEIHIN_CD.ToString(), this.Cmb_Seihin.SelectedValue);
                    req.SetParams(SAVE_REQ_PARAMS.SEIHIN_TYPE.ToString(), this.Cmb_Seihin.Text);
                    req.SetParams(SAVE_REQ_PARAMS.HINMEI.ToString(), this.Txt_Hinmei.Text);
                    req.SetParams(SAVE_REQ_PARAMS.KATASHIKI.ToString(), this.Txt_Katashiki.Text);
                    // The first DoPostAsync argument depends on isRyuyo. Reading .Result blocks
                    // the UI thread until the post finishes instead of awaiting it.
                    Task<bool> firstProcRes = isRyuyo ? req.DoPostAsync(false, "") : req.DoPostAsync(true, "");
                    if (firstProcRes.Result)
                    {
                        // A response message that does not allow continuing closes the whole form
                        // rather than just aborting this click.
                        if (!DmsMessage.IsCanContinu(req.ResMessageId))
                        {
                            this.Close();
                            return;
                        }

                        // In isRyuyo mode, any message other than blank or I0001 is shown and the
                        // screen is left unchanged.
                        if (isRyuyo && !string.IsNullOrWhiteSpace(req.ResMessageId) && !req.ResMessageId.Equals(MessageId.I0001))
                        {
                            DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                            return;
                        }

                        //部品表ID取得
                        receiveRecordId = req.DeserializeObject<string>(SAVE_RES_PARAMS.RecordId.ToString());

                        //改訂NO取得
                        recordKaiteiNo = "1";

                        //改訂NO表示用
                        displayKaiteiNo = "0";

                        //採番取得
                        this.Lbl_Zuban.Text = req.DeserializeObject<string>(SAVE_RES_PARAMS.SaibanVal.ToString());

                        //改訂番号
                        this.Lbl_KaiteiNo.Text = "△" + displayKaiteiNo;

                        // The status text is wrapped in 【】 brackets around the localized label.
                        this.Lbl_Status.Text = "【" + DmsLanguage.GetText(LabelId.LBL0302) + "】";

                        //部品表採番
                        this.Btn_Saiban.Enabled = false;

                        // Called only after the number and revision labels are filled, so the
                        // controls become usable with a valid header.
                        this.ControlEnabled(true);

                        ((FpSpread)Spr_Kaitei).ActiveSheet.OperationMode = OperationMode.Normal;
                        ((FpSpread)Spr_Result).ActiveSheet.OperationMode = OperationMode.Normal;

                        DataTable table = (DataTable)((FpSpread)Spr_Result).DataSource;

                        //Spreadの画面初期化
                        //大項目
                        for (int j = 0; j < 5; j++)
                        {
                            // Five rows with the true argument form the major-item block before
                            // the ten detail rows below.
                            this.addRow(true);
                        }

                        //明細
                        for (int j = 0; j < 10; j++)
                        {
                            this.addRow(false);
                        }

                        //明細ID振り直し
                        resetMeisaiId(false);

                        // Flags the screen as changed once the new record id and rows exist.
                        isUpdated = true;
                    }
                }

            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Opens the instruction-document dialog modally and copies the chosen rows into the detail
        /// grid.
        /// </summary>
        private async void Btn_Shijisho_Click(object sender, EventArgs e)
        {
            try
            {
                var win = new GP0001_Dialog();
                win.ShowDialogForm(null);

                // A null list means nothing was chosen; the handler leaves without touching the
                // grid, and the finally block still resets the cursor.
                if (win.ShijishoList == null) return;

                //選択した指示書情報
                DataTable dt = win.ShijishoList;

                // The DataTable reference is taken before the dialog is disposed, and only that
                // reference is used afterwards.
                win.Dispose();

                Cursor.Current = Cursors.WaitCursor;
                // An empty selection skips setMeisaiData, but enableDelLastRow below still runs.
                if (dt.Rows.Count > 0)
                {
                    this.setMeisaiData(dt, SET_MEISAI_TYPE.SHIJISHO);
                }

                this.enableDelLastRow();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        private async void btn_Import_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Filter = DmsLanguage.GetText(LabelId.LBL0613); //CSVファイル(*.csv)|*.csv
                    dialog.Title = DmsLanguage.GetText(LabelId.LBL0614); //インポートファイル選択        

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        Encoding fileEncode;
                        // If the encoding cannot be judged, the handler returns before opening the
                        // file; the finally block restores the cursor.
                        if (!JudgeEndode(dialog.FileName, out fileEncode))
                        {
                            return;
                        }
                        // FileShare.ReadWrite lets the file open even while another program holds
                        // it open for writing.
                        using (FileStream fileStream = File.Open(dialog.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        using (StreamReader sr = new StreamReader(fileStream, fileEncode))
                        {
                            int lineCnt = 0;

                            List<string> workList = new List<string>();

                            DataTable dt = initMeisaiImportColumns();

                            bool isFirst = true;
                            string splitChar = string.Empty;

                            while (!sr.EndOfStream)
                            {
                                string line = sr.ReadLine();

                                if (isFirst)
                                {
                                    // The reader is passed in as well as the first line. A false
                                    // result stops the import before any value reaches the screen.
                                    if (!JudgeSplitChar(sr, line, out splitChar))
                                    {
                                        return;
                                    }
                                    // Together with the increment at the loop end, this makes each
                                    // line's lineCnt equal its 1-based line number. The first line
                                    // is processed as 1, the second as 2, and so on.
                                    lineCnt++;
                                    isFirst = false;
                                }

                                string[] colsDatas = splitLine(line, splitChar);

                                // Lines with no matching branch, such as 2–4, 7–8 and 10–11, are
                                // read and split but otherwise ignored.
                                if (lineCnt == 0)
                                {
                                    //和暦西暦
                                }
                                else if (lineCnt == 5)
                                {
                                    //作業順序
                                    foreach (var workOrder in colsDatas)
                                    {
                                        // A cell like 【A】 yields code "A". It is kept only if it
                                        // is one character long and present in the form's workList
                                        // field.
                                        if (workOrder.StartsWith("【") && workOrder.EndsWith("】"))
                                        {
                                            string workCD = workOrder.Replace("【", "").Replace("】", "");
                                            if (workCD.Length == 1)
                                            {
                                                if (this.workList.Contains(workCD))
                                                {
                                                    workList.Add(workCD);
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (lineCnt == 6)
                                {
                                    //使用工程

                                    int workCnt = 0;
                                    foreach (var work in colsDatas)
                                    {
                                        if (!string.IsNullOrWhiteSpace(work))
                                        {
                                            this.Lay_Work.Controls[CON_CONTROL_TEXT_WORK + workList[workCnt]].Text = work;
                                        }
                                        workCnt++;
                                    }
                                }
                                else if (lineCnt == 9)
                                {
                                    //摘要
                                    this.Txt_Kiji.Text = colsDatas[0].Replace("【改行】", "\r\n");
                                }
                                else if (lineCnt >= 12)
                                {
                                    //明細

                                    DataRow dr = dt.NewRow();
                                    //組図
                                    dr[TBW_E_BOM_MEISAI.KUMIZU.ToString()] = colsDatas[0].Equals(DmsLanguage.GetText(LabelId.LBL0548)) ? "1" : "0";
                                    //子番
                                    dr[TBW_E_BOM_MEISAI.KOBAN.ToString()] = colsDatas[1];
                                    //改訂記号
                                    dr[TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()] = colsDatas[2];
                                    //工事区分
                                    dr[TBW_E_BOM_MEISAI.KOJI_KBN.ToString()] = colsDatas[3];
                                    //図番
                                    dr[TBW_E_BOM_MEISAI.ZUBAN.ToString()] = colsDatas[4];
                                    //作業
                                    dr[TBW_E_BOM_MEISAI.SAGYOU.ToString()] = colsDatas[5];
                                    //品名
                                    dr[TBW_E_BOM_MEISAI.HINMEI.ToString()] = colsDatas[6];
                                    //使用材質
                                    dr[TBW_E_BOM_MEISAI.ZAISHITSU.ToString()] = colsDatas[7];
                                    //寸法
                                    dr[TBW_E_BOM_MEISAI.SUNPOU.ToString()] = colsDatas[8];
                                    //備考
                                    dr[TBW_E_BOM_MEISAI.BIKOU.ToString()] = colsDatas[9];

                                    //数量
                                    int workCnt = 10;
                                    // Quantities start at column 10 and follow the line-5 code
                                    // order. With codes [A, B], columns 10 and 11 fill
                                    // CON_CONTROL_SURYO+"A" and CON_CONTROL_SURYO+"B". A row with
                                    // fewer columns throws.
                                    foreach (var work in workList)
                                    {
                                        dr[CON_CONTROL_SURYO + work] = colsDatas[workCnt];
                                        workCnt++;
                                    }

                                    dt.Rows.Add(dr);
                                }

                                lineCnt++;
                            }

                            // All detail rows are collected first and handed over in one call,
                            // after the whole file has been read.
                            this.setMeisaiData(dt, SET_MEISAI_TYPE.CSV);


                        }

                        //取込後、空行を画面に追加
                        this.enableDelLastRow();

                        // The completion message appears only after the grid and trailing row are
                        // updated; early returns skip it.
                        DMSMessageBox.ShowMessage(MessageId.I0001, new object[] { DmsLanguage.GetText(LabelId.LBL0537) });
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Lets the user pick an Excel file and passes only its path to importExcel, which does the
        /// reading.
        /// </summary>
        private async void btn_ExcelImport_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Filter = DmsLanguage.GetText(LabelId.LBL0605); //Excelファイル(*.xlsx)|*.xlsx|Excelファイル(*.xls)|*.xls   
                    dialog.Title = DmsLanguage.GetText(LabelId.LBL0606); //インポートファイル選択
    
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        this.importExcel(dialog.FileName);

                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
            finally
            {
                // Restores the default cursor in case importExcel set a wait cursor and then
                // returned or threw.
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Opens the drawing for a row when its hyperlink cell in the colIdx_Zu column is clicked.
        /// Cells of another type, or rows without a record id, are ignored.
        /// </summary>
        private async void Spr_Result_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                if (e.Column == this.colIdx_Zu)
                {
                    SheetView sheet = ((FpSpread)Spr_Result).ActiveSheet;

                    if (!(sheet.GetCellType(e.Row, e.Column) is HyperLinkCellType))
                        return;

                    string recordId = sheet.Cells[e.Row, this.colIdx_RECORD_ID].Text.ToString();

                    if (string.IsNullOrEmpty(recordId))
                        return;

                    // Convert.ToInt32 throws on blank or non-numeric revision text, and the catch
                    // reports it.
                    int kaiteiNo = Convert.ToInt32(sheet.Cells[e.Row, this.colIdx_KAITEI_NO].Text.ToString());


                    DmsRecordFile file = new DmsRecordFile();
                    file.RECORD_ID = recordId;
                    file.KAITEI_NO = kaiteiNo;

                    // Only a successful download fills Hidden_PdfPath and Hidden_PdfFileName,
                    // which are joined into the local path.
                    if (file.DownloadPdf(this, true, false))
                    {
                        string fileName = file.Hidden_PdfPath + Path.DirectorySeparatorChar + file.Hidden_PdfFileName;
                        string ext = Path.GetExtension(fileName);

                        // The comparison is case-sensitive: ".tif" opens the in-app preview, while
                        // ".TIF" or any other extension goes to Process.Start.
                        if (".tif".Equals(ext))
                        {
                            //プレビュー
                            GP0004_TifPreview preview = new GP0004_TifPreview(recordId, kaiteiNo);
                            this.OpenGP0004(preview);
                        }
                        else
                        {
                            // Process.Start with a file path opens it in the program Windows
                            // associates with its extension.
                            System.Diagnostics.Process.Start(fileName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
    }
}
