/*
 * Builds the outputs of a copy request: a server-rendered PDF preview that is printed locally, an
 * export of drawing files with one job list (.lst) file per sheet kind, and the save of the
 * request. output gets the destination settings, downloads each row marked for output into a
 * per-user temporary folder, then doOutput copies those files into the destination once per
 * qualifying sheet kind, and writePJSheet writes the list files. The form's shared header and
 * meisai fields feed every request. getCopyCount both decides which kinds are produced and
 * supplies their Copy value. After a successful export the status is advanced and the user may run
 * regist, which posts the request and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Print;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Util;
using DrawingManagementCommon;
using Newtonsoft.Json;
using Stec.Common.Log;
using FarPoint.Win;
using System.IO.Compression;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 複写依頼
    /// </summary>
    public partial class GP0003_CopyRequest : DmsBaseForm
    {
        #region 処理関数

        /// <summary>
        /// プレビュー処理
        /// </summary>
        private void print()
        {
            // Sends the request to the server as a preview download and hands the returned PDF to
            // DmsPrint. The product division is copied from the combo box into header first, so
            // both the preview and a later regist carry the current selection.
            header.PRODUCT_KBN_ID = Cmb_ProductKbn.SelectedValue.ToString();
            header.PRODUCT_KBN_VALUE = Cmb_ProductKbn.Text;
            // The date reformatting below is done on a deep copy, so the HAKKO_DATE and KIBO_NOKI
            // strings held in header keep their own format. DateTime.Parse uses the current
            // culture and throws if either string cannot be parsed.
            var printHeader = header.getDeepCopy();

            printHeader.HAKKO_DATE = DateTime.Parse(header.HAKKO_DATE).ToString("yyyyMMddHHmmss");
            printHeader.KIBO_NOKI = DateTime.Parse(header.KIBO_NOKI).ToString("yyyy/MM/dd HH:mm:ss");

            using (var request = new DmsWebRequest(this))
            {
                request.WebAPI = WebAPIDefine.TransferFile;
                request.ProcName = DmsLanguage.GetText(LabelId.L_CopyRequest);
                request.ProcId = ProcDefine.FileDownload;

                request.SetParams(JSON_REQ.CopyRequestHeaderInfo.ToString(), printHeader);
                request.SetParams(JSON_REQ.CopyRequestMeisaiList.ToString(), meisai);
                request.SetParams(JSON_REQ.DownloadType.ToString(), TYPE_DOWNLOAD.PREVIEW.ToString());
                var writeDir = new DmsRecordFile();
                writeDir.SetHiddenPath();
                // The file name is "Preview_" followed by the current time in yyyyMMdd_HHmmss
                // form, so previews made in different seconds get different files in the hidden
                // PDF folder.
                string writePath = writeDir.Hidden_PdfPath + Path.DirectorySeparatorChar +
                    @"Preview_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + EXT_PDF;
                // Reading Result blocks the calling thread until the download finishes. When it
                // reports failure, nothing is printed.
                var downloadTask = request.DoDownload(Path.GetDirectoryName(writePath), Path.GetFileName(writePath), true);
                if (downloadTask.Result)
                {
                    int kaiteiNo;
                    // If _kaiteiNo is empty or not numeric, TryParse leaves kaiteiNo at 0 and the
                    // print item is still built.
                    int.TryParse(_kaiteiNo, out kaiteiNo);
                    var printItemList = new List<DmsPrintItem>();
                    var printItem = new DmsPrintItem()
                    {
                        RECORD_ID = _recordId_CopyRequest,
                        KAITEI_NO = kaiteiNo,
                        FilePath = Path.GetDirectoryName(writePath) + Path.DirectorySeparatorChar + Path.GetFileName(writePath),
                    };
                    printItemList.Add(printItem);
                    // Only one item is printed, the preview just downloaded. FilePath is rebuilt
                    // from the directory and file name of writePath, which gives the same path.
                    DmsPrint.PrintPdf(printItemList);
                }
            }
        }
        /// <summary>
        /// ブレインテック出力処理
        /// </summary>
        /// <param name="machineNo"></param>
        private void output(string machineNo)
        {
            // Runs the whole export for one machine number and logs the elapsed time, whether or
            // not anything was exported.
            Console.WriteLine("ブレインテック出力 - 対象：{0}", machineNo);
            var sw = new Stopwatch();
            sw.Start();

            // A null result means the settings request failed or returned a message. In that case
            // the temporary folder is never created or deleted and only the timing is logged.
            var info = getBrainTechInfo(machineNo);

            if (info != null)
            {
                // ブレインテック出力一時フォルダ
                string tempFolderPath = SystemVariable.PrivateDataFileFolder + System.IO.Path.DirectorySeparatorChar +
                    UserInfo.GetInstance().UserId + System.IO.Path.DirectorySeparatorChar +
                    "BrainTech" + System.IO.Path.DirectorySeparatorChar;
                // Downloads land in the Origin subfolder under a server-chosen name. getOutputFile
                // then moves each one up into tempFolderPath under its drawing number.
                if (!Directory.Exists(tempFolderPath + "Origin" + Path.DirectorySeparatorChar))
                {
                    Directory.CreateDirectory(tempFolderPath + "Origin" + Path.DirectorySeparatorChar);
                }
                try
                {
                    // The export continues only when getBuhinCheckInfo(false) returns true.
                    if (getBuhinCheckInfo(false))
                    {
                        // Only rows whose SHORI_KBN equals the exact text "出力する" are exported. The
                        // same filtered list is passed on to doOutput.
                        var meisaiList = meisai.Where(s => "出力する".Equals(s.SHORI_KBN)).ToList<CopyRequestMeisaiInfo>();
                        foreach (var meisaiItem in meisaiList)
                        {
                            // A failed download stops the export at that row, and no files have
                            // been copied to the destination yet. The finally block still removes
                            // the temporary folder.
                            if (!getOutputFile(meisaiItem, tempFolderPath))
                            {
                                return;
                            }
                        }
                        // info must contain "PATH" and, later in doOutput, "COMMON_SETTING". A
                        // missing key makes the indexer throw KeyNotFoundException.
                        var outputPath = info["PATH"];
                        if (!Directory.Exists(outputPath + Path.DirectorySeparatorChar))
                        {
                            Directory.CreateDirectory(outputPath + Path.DirectorySeparatorChar);
                        }
                        if (doOutput(meisaiList, info, tempFolderPath))
                        {
                            // After a successful export, IRAI_STATUS becomes "4", saving is
                            // enabled and the output and binding buttons are disabled, so the same
                            // request cannot be exported twice from this form.
                            header.IRAI_STATUS = "4";
                            Btn_Regist.Enabled = true;
                            Btn_Output1.Enabled = false;
                            Btn_Output2.Enabled = false;
                            Btn_CompBookBinding.Enabled = false;
                            if (DialogResult.Yes == DMSMessageBox.ShowMessage("QS0006", new string[] { DmsLanguage.GetText(LabelId.L_CopyRequest), DmsLanguage.GetText(LabelId.L_Regist) }))
                            {
                                // regist runs inside the try, so the temporary folder is deleted
                                // only after the save, and any form close it causes, has returned.
                                regist();
                            }
                        }
                    }
                }
                finally
                {
                    // Deletes the whole per-user folder recursively, including Origin and anything
                    // left from earlier runs, on success, on early return or on an exception.
                    Directory.Delete(tempFolderPath, true);
                }
            }

            sw.Stop();
            var ts = sw.Elapsed;
            // Only the Minutes, Seconds and Milliseconds parts are logged. A run longer than an
            // hour would show only the remainder beyond whole hours.
            StecLogger.Debug(string.Format("出力処理完了まで : {0}分 {1}秒 {2}ミリ秒",
                ts.Minutes, ts.Seconds, ts.Milliseconds));
        }

        /// <summary>
        /// ブレインテック出力先情報取得処理
        /// </summary>
        /// <param name="machineNo"></param>
        /// <returns></returns>
        private Dictionary<string, string> getBrainTechInfo(string machineNo)
        {
            // Asks the server for the export destination settings of this copy request and machine
            // number. It returns null unless the post succeeds and no response message id is set.
            Dictionary<string, string> result = null;

            using (var request = new DmsWebRequest(this))
            {
                request.WebAPI = WebAPIDefine.CopyRequest;
                request.ProcName = DmsLanguage.GetText(LabelId.L_CopyRequest);
                request.ProcId = ProcDefine.ZubanHaifu;

                request.SetParams(JSON_REQ.SearchType.ToString(), TYPE_SEARCH.PRINT.ToString());
                request.SetParams(JSON_REQ.RecordId_CopyRequest.ToString(), _recordId_CopyRequest);
                request.SetParams(JSON_REQ.BrainTechOutputTo.ToString(), machineNo);
                var requestTask = request.DoPostAsync(true, "");
                if (requestTask.Result)
                {
                    if (string.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        // The dictionary is read from the BrainTechInfo part of the response. Its
                        // "PATH" and "COMMON_SETTING" entries are used by output and doOutput.
                        result = request.DeserializeObject<Dictionary<string, string>>(JSON_RES.BrainTechInfo.ToString());
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// 図面データ取得
        /// </summary>
        /// <param name="meisaiItem"></param>
        /// <param name="tempFolderPath"></param>
        /// <returns></returns>
        private bool getOutputFile(CopyRequestMeisaiInfo meisaiItem, string tempFolderPath)
        {
            // Makes sure the temporary folder holds the drawing file for one row, named after its
            // ZUBAN with a .pdf or .tiff extension. It returns false for rows with no pages and
            // when the download fails or returns a message.
            var result = false;
            if (meisaiItem.PAGECOUNT_TOTAL > 0)
            {
                var downloadType = TYPE_DOWNLOAD.OUTPUT.ToString();
                var fileType = "PDF";

                // ファイル名
                var fileName = meisaiItem.ZUBAN;
                // tempFolderPath already ends with a separator, so this gives
                // tempFolderPath/Origin/.
                var tempDirPath = tempFolderPath + @"Origin" + Path.DirectorySeparatorChar;
                // ファイルが既に出力している図面は、下記処理をスキップ
                if (File.Exists(tempFolderPath + fileName + EXT_PDF))
                {
                    // Rows that share a ZUBAN are downloaded only once. The second row finds the
                    // file already moved into place and returns true without a request.
                    return true;
                }
                else if (File.Exists(tempFolderPath + fileName + EXT_TIFF))
                {
                    return true;
                }

                var recordId = meisaiItem.RECORD_ID;
                var kaiteiNo = meisaiItem.KAITEI_NO;
                using (var request = new DmsWebRequest(this))
                {
                    request.WebAPI = WebAPIDefine.TransferFile;
                    request.ProcName = DmsLanguage.GetText(LabelId.L_CopyRequest);

                    request.SetParams(JSON_REQ.DownloadType.ToString(), downloadType);
                    request.SetParams("FileType", fileType);
                    request.SetParams(TBW_RECORD.RECORD_ID.ToString(), meisaiItem.RECORD_ID);
                    request.SetParams(TBW_RECORD.KAITEI_NO.ToString(), meisaiItem.KAITEI_NO);

                    // A null file name lets the server choose the name. That name is read back
                    // from DownloadFileName.
                    var responceTask = request.DoDownload(tempDirPath, null, true);
                    if (responceTask.Result)
                    {
                        if (string.IsNullOrWhiteSpace(request.ResMessageId))
                        {
                            //　出力ファイル名
                            var outputFileName = request.DownloadFileName;
                            var outputExtension = Path.GetExtension(outputFileName);

                            // ファイル名修正
                            File.Move(tempDirPath + outputFileName, tempFolderPath + fileName + outputExtension);
                            result = true;
                        }
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// 出力処理
        /// </summary>
        /// <param name="list"></param>
        /// <param name="info"></param>
        /// <param name="tempFolderPath"></param>
        /// <returns></returns>
        private bool doOutput(List<CopyRequestMeisaiInfo> list, Dictionary<string, string> info, string tempFolderPath)
        {
            // Copies each downloaded drawing into the export folder once for every sheet kind it
            // qualifies for, numbering files per kind. It records each copy for writePJSheet and
            // then writes one list file per kind that got at least one file. It returns false only
            // when a row's file is missing.
            var result = false;

            // 総編
            int sheetCntAll = 0;
            // 原寸
            int sheetCntGen = 0;
            // 指定
            int sheetCntSiji = 0;
            // 組図
            int sheetCntKum = 0;
            // 部品表
            int sheetCntBuh = 0;
            // 電気
            int sheetCntDen = 0;
            // 機械
            int sheetCntKik = 0;

            // The same "PATH" value used by output to create the folder is the destination for
            // every copied file and list file.
            var exportPath = info[key: "PATH"];

            // pjSheetInfo has one entry per PJSHEET value, keyed by its int value. Each entry
            // holds a "FILE" map and a "DEFINE" map, both keyed "File{n}" or "FileDefine{n}" with
            // n counted per kind.
            var pjSheetInfo = new Dictionary<int, Dictionary<string, Dictionary<string, string>>>();
            foreach (PJSHEET pj in Enum.GetValues(typeof(PJSHEET)))
            {
                var pjInfo = new Dictionary<string, Dictionary<string, string>>();
                pjInfo.Add("FILE", new Dictionary<string, string>());
                pjInfo.Add("DEFINE", new Dictionary<string, string>());
                pjSheetInfo.Add((int)pj, pjInfo);
            }

            foreach (CopyRequestMeisaiInfo meisaiItem in list)
            {
                var fileName = meisaiItem.ZUBAN;
                var tempFileName = tempFolderPath + fileName;
                var isPdf = false;
                // PDF is checked first, so if both a .pdf and a .tiff exist for a ZUBAN, the PDF
                // is used.
                if (File.Exists(tempFileName + EXT_PDF))
                {
                    isPdf = true;
                }
                else if (File.Exists(tempFileName + EXT_TIFF))
                {
                    isPdf = false;
                }
                else
                {
                    // When neither file exists, the message shows the expected path without
                    // extension and the method returns false. Files already copied for earlier
                    // rows stay in the export folder and no list file is written.
                    DMSMessageBox.ShowMessage("E0099", new string[] { tempFolderPath + fileName });
                    return result;
                }
                var srcFileName = tempFileName + (isPdf == true ? EXT_PDF : EXT_TIFF);


                // Every row goes to the ALL kind whenever its summed copy count is above zero. The
                // other kinds also test a row field. The destination name is the 4-digit per-kind
                // counter, ZUBAN, "_", SAGYO, "-", the kind's int value and the extension. For
                // example, counter 12, ZUBAN "AB-1" and SAGYO null give "0012AB-1_-", then the
                // kind number and the extension.
                if (getCopyCount(PJSHEET.ALL) > 0)
                {
                    // 総編の枚数分出力する
                    sheetCntAll++;
                    var destFileName = string.Format("{0}{1}{2}{3}_{4}-{5}{6}",
                        exportPath,
                        Path.DirectorySeparatorChar,
                        string.Format("{0:0000}", sheetCntAll),
                        meisaiItem.ZUBAN,
                        meisaiItem.SAGYO ?? string.Empty,
                        (int)PJSHEET.ALL,
                        isPdf ? EXT_PDF : EXT_TIFF);
                    // Copying overwrites an existing file of the same name, so rerunning into the
                    // same folder replaces earlier files.
                    File.Copy(srcFileName, destFileName, true);
                    // The counter is incremented before both the copy and this call. The FILE keys
                    // for a kind are therefore always File1 through File{counter} with no gaps,
                    // which writePJSheet relies on.
                    setPJSheetInfo(pjSheetInfo, PJSHEET.ALL, meisaiItem, destFileName, sheetCntAll);
                }
                // Only rows whose PAPER_SIZE_DEF is exactly "A1", "A2" or "A3" qualify for this
                // kind. Any other value, including null, is skipped here even when copies are
                // requested.
                if (getCopyCount(PJSHEET.GENSUN) > 0)
                {
                    //　出力規格がA3以下
                    if ("A1" == meisaiItem.PAPER_SIZE_DEF ||
                        "A2" == meisaiItem.PAPER_SIZE_DEF ||
                        "A3" == meisaiItem.PAPER_SIZE_DEF)
                    {
                        sheetCntGen++;
                        var destFileName = string.Format("{0}{1}{2}{3}_{4}-{5}{6}",
                            exportPath,
                            Path.DirectorySeparatorChar,
                            string.Format("{0:0000}", sheetCntGen),
                            meisaiItem.ZUBAN,
                            meisaiItem.SAGYO ?? string.Empty,
                            (int)PJSHEET.GENSUN,
                            isPdf ? EXT_PDF : EXT_TIFF);
                        File.Copy(srcFileName, destFileName, true);
                        setPJSheetInfo(pjSheetInfo, PJSHEET.GENSUN, meisaiItem, destFileName, sheetCntGen);
                    }
                }
                if (getCopyCount(PJSHEET.SIJI) > 0)
                {
                    // Qualification is tested on DOCUMENT_TYPE here and for the parts-list kind,
                    // on DOCUMENT_KBN for the assembly kind, and on TECH_KBN for the two kinds
                    // that follow.
                    if ("指示書" == meisaiItem.DOCUMENT_TYPE)
                    {
                        sheetCntSiji++;
                        var destFileName = string.Format("{0}{1}{2}{3}_{4}-{5}{6}",
                            exportPath,
                            Path.DirectorySeparatorChar,
                            string.Format("{0:0000}", sheetCntSiji),
                            meisaiItem.ZUBAN,
                            meisaiItem.SAGYO ?? string.Empty,
                            (int)PJSHEET.SIJI,
                            isPdf ? EXT_PDF : EXT_TIFF);
                        File.Copy(srcFileName, destFileName, true);
                        setPJSheetInfo(pjSheetInfo, PJSHEET.SIJI, meisaiItem, destFileName, sheetCntSiji);
                    }
                }
                if (getCopyCount(PJSHEET.KUMIZU) > 0)
                {
                    if ("組図" == meisaiItem.DOCUMENT_KBN)
                    {
                        sheetCntKum++;
                        var destFileName = string.Format("{0}{1}{2}{3}_{4}-{5}{6}",
                            exportPath,
                            Path.DirectorySeparatorChar,
                            string.Format("{0:0000}", sheetCntKum),
                            meisaiItem.ZUBAN,
                            meisaiItem.SAGYO ?? string.Empty,
                            (int)PJSHEET.KUMIZU,
                            isPdf ? EXT_PDF : EXT_TIFF);
                        File.Copy(srcFileName, destFileName, true);
                        setPJSheetInfo(pjSheetInfo, PJSHEET.KUMIZU, meisaiItem, destFileName, sheetCntKum);
                    }

                }
                if (getCopyCount(PJSHEET.BUHYO) > 0)
                {
                    if ("部品表" == meisaiItem.DOCUMENT_TYPE)
                    {
                        sheetCntBuh++;
                        var destFileName = string.Format("{0}{1}{2}{3}_{4}-{5}{6}",
                            exportPath,
                            Path.DirectorySeparatorChar,
                            string.Format("{0:0000}", sheetCntBuh),
                            meisaiItem.ZUBAN,
                            meisaiItem.SAGYO ?? string.Empty,
                            (int)PJSHEET.BUHYO,
                            isPdf ? EXT_PDF : EXT_TIFF);
                        File.Copy(srcFileName, destFileName, true);
                        setPJSheetInfo(pjSheetInfo, PJSHEET.BUHYO, meisaiItem, destFileName, sheetCntBuh);
                    }

                }
                if (getCopyCount(PJSHEET.DENKI) > 0)
                {
                    if ("電気" == meisaiItem.TECH_KBN)
                    {
                        sheetCntDen++;
                        var destFileName = string.Format("{0}{1}{2}{3}_{4}-{5}{6}",
                            exportPath,
                            Path.DirectorySeparatorChar,
                            string.Format("{0:0000}", sheetCntDen),
                            meisaiItem.ZUBAN,
                            meisaiItem.SAGYO ?? string.Empty,
                            (int)PJSHEET.DENKI,
                            isPdf ? EXT_PDF : EXT_TIFF);
                        File.Copy(srcFileName, destFileName, true);
                        setPJSheetInfo(pjSheetInfo, PJSHEET.DENKI, meisaiItem, destFileName, sheetCntDen);
                    }

                }
                if (getCopyCount(PJSHEET.KIKAI) > 0)
                {
                    if ("機械" == meisaiItem.TECH_KBN)
                    {
                        sheetCntKik++;
                        var destFileName = string.Format("{0}{1}{2}{3}_{4}-{5}{6}",
                            exportPath,
                            Path.DirectorySeparatorChar,
                            string.Format("{0:0000}", sheetCntKik),
                            meisaiItem.ZUBAN,
                            meisaiItem.SAGYO ?? string.Empty,
                            (int)PJSHEET.KIKAI,
                            isPdf ? EXT_PDF : EXT_TIFF);
                        File.Copy(srcFileName, destFileName, true);
                        setPJSheetInfo(pjSheetInfo, PJSHEET.KIKAI, meisaiItem, destFileName, sheetCntKik);
                    }

                }
            }

            // COMMON_SETTING is a newline-separated block that writePJSheet copies line by line
            // into every list file.
            var commonSetting = info[key: "COMMON_SETTING"];

            // Each kind's counter is picked by the switch. Kinds with no copied files get no list
            // file, so a kind with copies requested but no qualifying rows produces nothing.
            foreach (int kbn in pjSheetInfo.Keys)
            {
                int count = 0;
                switch ((PJSHEET)kbn)
                {
                    case PJSHEET.ALL:
                        count = sheetCntAll;
                        break;
                    case PJSHEET.GENSUN:
                        count = sheetCntGen;
                        break;
                    case PJSHEET.SIJI:
                        count = sheetCntSiji;
                        break;
                    case PJSHEET.KUMIZU:
                        count = sheetCntKum;
                        break;
                    case PJSHEET.BUHYO:
                        count = sheetCntBuh;
                        break;
                    case PJSHEET.DENKI:
                        count = sheetCntDen;
                        break;
                    case PJSHEET.KIKAI:
                        count = sheetCntKik;
                        break;
                    default:
                        break;
                }
                if (count > 0)
                {
                    writePJSheet(tempFolderPath, exportPath, commonSetting, pjSheetInfo[kbn], count, (PJSHEET)kbn);
                }
            }
            // Reaching here means every row had a source file and every list file was written.
            result = true;
            return result;
        }


        /// <summary>
        /// 印刷種別に応じて、出力枚数を取得する。
        /// </summary>
        /// <param name="type">印刷数種別</param>
        /// <returns></returns>
        private int getCopyCount(PJSHEET type)
        {
            // Returns the total copies requested for a sheet kind by summing the seven HAIFU
            // fields for that kind in header. For example, HIN_ALL 2, KOMU_ALL 1 and the rest 0
            // give 3 for ALL. Any PJSHEET value not listed returns 0.
            var count = 0;
            if (type == PJSHEET.ALL)
            {
                count = header.HAIFU_HIN_ALL + header.HAIFU_KOMU_ALL + header.HAIFU_SEISAKU_ALL +
                    header.HAIFU_SEKKEI_ALL + header.HAIFU_SERVICE_ALL + header.HAIFU_SHIZAI_ALL + header.HAIFU_SAP_ALL;
            }
            else if (type == PJSHEET.GENSUN)
            {
                count = header.HAIFU_HIN_GENSUN + header.HAIFU_KOMU_GENSUN + header.HAIFU_SEISAKU_GENSUN +
                    header.HAIFU_SEKKEI_GENSUN + header.HAIFU_SERVICE_GENSUN + header.HAIFU_SHIZAI_GENSUN + header.HAIFU_SAP_GENSUN;

            }
            else if (type == PJSHEET.SIJI)
            {
                count = header.HAIFU_HIN_SHIJISHO + header.HAIFU_KOMU_SHIJISHO + header.HAIFU_SEISAKU_SHIJISHO +
                    header.HAIFU_SEKKEI_SHIJISHO + header.HAIFU_SERVICE_SHIJISHO + header.HAIFU_SHIZAI_SHIJISHO + header.HAIFU_SAP_SHIJISHO;

            }
            else if (type == PJSHEET.KUMIZU)
            {
                count = header.HAIFU_HIN_KUMIZU + header.HAIFU_KOMU_KUMIZU + header.HAIFU_SEISAKU_KUMIZU +
                    header.HAIFU_SEKKEI_KUMIZU + header.HAIFU_SERVICE_KUMIZU + header.HAIFU_SHIZAI_KUMIZU + header.HAIFU_SAP_KUMIZU;

            }
            else if (type == PJSHEET.BUHYO)
            {
                count = header.HAIFU_HIN_BUHYO + header.HAIFU_KOMU_BUHYO + header.HAIFU_SEISAKU_BUHYO +
                    header.HAIFU_SEKKEI_BUHYO + header.HAIFU_SERVICE_BUHYO + header.HAIFU_SHIZAI_BUHYO + header.HAIFU_SAP_BUHYO;

            }
            else if (type == PJSHEET.DENKI)
            {
                count = header.HAIFU_HIN_DENKI + header.HAIFU_KOMU_DENKI + header.HAIFU_SEISAKU_DENKI +
                    header.HAIFU_SEKKEI_DENKI + header.HAIFU_SERVICE_DENKI + header.HAIFU_SHIZAI_DENKI + header.HAIFU_SAP_DENKI;

            }
            else if (type == PJSHEET.KIKAI)
            {
                count = header.HAIFU_HIN_KIKAI + header.HAIFU_KOMU_KIKAI + header.HAIFU_SEISAKU_KIKAI +
                    header.HAIFU_SEKKEI_KIKAI + header.HAIFU_SERVICE_KIKAI + header.HAIFU_SHIZAI_KIKAI + header.HAIFU_SAP_KIKAI;

            }
            return count;
        }

        /// <summary>
        /// PJSheetファイルの情報をリストへ登録する。
        /// </summary>
        /// <param name="PJSheetInfo"></param>
        /// <param name="kbn"></param>
        /// <param name="meisaiItem"></param>
        /// <param name="destFileName"></param>
        /// <param name="count"></param>
        private void setPJSheetInfo(Dictionary<int, Dictionary<string, Dictionary<string, string>>> PJSheetInfo,
            PJSHEET kbn, CopyRequestMeisaiInfo meisaiItem, string destFileName, int count)
        {
            // Records one copied file for a kind. The FILE entry is always added. The DEFINE entry
            // describing output size is skipped when the effective paper kind is "M".
            var info = PJSheetInfo[(int)kbn];
            var fileInfo = info["FILE"];
            var defineInfo = info["DEFINE"];

            var kind = EXT_PDF == Path.GetExtension(destFileName) ? "PDF" : "TIFF";
            var fileName = Path.GetFileName(destFileName);
            // For count 3 and file "0003X_S-n.pdf" the entry is "File3=0003X_S-n.pdf,PDF". Any
            // extension other than EXT_PDF is labelled TIFF.
            var addInfo = string.Format("{0}{1}={2},{3}", "File", count, fileName, kind);
            string paperKind = meisaiItem.PAPER_SIZE;
            bool chk = false;
            // Add throws if the key already exists. This cannot happen within one doOutput run,
            // because each kind's counter only grows.
            fileInfo.Add("File" + count, addInfo);
            // When the row's PAPER_SIZE is "原寸", or the kind is GENSUN, PAPER_SIZE_DEF is used
            // instead, and the A4 rotation line is suppressed through chk.
            if ("原寸".Equals(paperKind) || kbn == PJSHEET.GENSUN)
            {
                chk = true;
                paperKind = meisaiItem.PAPER_SIZE_DEF;
            }
            if (!"M".Equals(paperKind))
            {
                var defineBuilder = new StringBuilder();
                defineBuilder.Append(string.Format("[{0}{1}]\n", "FileDefine", count));
                // OutSize takes only the second character of the paper kind, so "A3" gives
                // OutSize=3. A paper kind shorter than two characters would make Substring throw.
                defineBuilder.Append(string.Format("OutSize={0}", paperKind.Substring(1, 1)));
                if (!chk && "A4".Equals(paperKind))
                {
                    // Only a plain A4 row outside the GENSUN and "原寸" cases gets the extra
                    // rotation line, appended with "\n" so writePJSheet splits it into its own
                    // line.
                    defineBuilder.Append("\nDrawingRotateA4=1");
                }
                defineInfo.Add("FileDefine" + count, defineBuilder.ToString());
            }
        }

        /// <summary>
        /// PJSheetファイル作成処理
        /// </summary>
        /// <param name="tempPath"></param>
        /// <param name="destPath"></param>
        /// <param name="commonInfo"></param>
        /// <param name="infos"></param>
        /// <param name="count"></param>
        /// <param name="type"></param>
        private void writePJSheet(string tempPath, string destPath, string commonInfo, Dictionary<string, Dictionary<string, string>> infos, int count, PJSHEET type)
        {
            // Writes the list file for one sheet kind into the temporary folder, then copies it to
            // the export folder. It assumes FILE holds File1 through File{count}, as filled by
            // setPJSheetInfo.
            var fileInfo = infos["FILE"];
            var defineInfo = infos["DEFINE"];

            // The name is the request number, "-", and the kind's int value with .lst, so each
            // kind has its own file per request and a rerun overwrites it.
            var fileName = string.Format("{0}-{1}.lst", header.COPY_REQUEST_NO, (int)type);
            var tempLstPath = tempPath + Path.DirectorySeparatorChar + fileName;
            var destLstPath = destPath + Path.DirectorySeparatorChar + fileName;

            // Splitting on '\n' leaves any '\r' on a line. Lines that are empty or whitespace only
            // are dropped below.
            var splitCommon = commonInfo.Split('\n');

            var sw = new StreamWriter(tempLstPath);
            sw.WriteLine("[JobDefine]");
            sw.WriteLine(string.Format("Job={0}", fileName));
            for (int i = 0; i < splitCommon.Length; i++)
            {
                if (!string.IsNullOrWhiteSpace(splitCommon[i]))
                {
                    sw.WriteLine(splitCommon[i]);
                }
            }
            // When YOUSHI_KBN or ORI_KBN is null, "1" is written.
            sw.WriteLine(string.Format("Paper={0}", (header.YOUSHI_KBN ?? "1")));
            sw.WriteLine(string.Format("Fold={0}", (header.ORI_KBN ?? "1")));

            // Copy is the same total from getCopyCount that made doOutput produce this kind, so it
            // is always at least 1 here.
            int copy = getCopyCount(type);
            sw.WriteLine(string.Format("Copy={0}", copy));

            // IN_SONAE is checked first, so when both flags are "1" only its stamp block is
            // written. The two blocks differ only in StampNo. With neither flag set, no stamp
            // lines appear.
            if (header.IN_SONAE == "1")
            {
                sw.WriteLine("Stamp=1");
                sw.WriteLine("StampNo=9");
                sw.WriteLine("StampColor=2");
                sw.WriteLine("StampDate=1");
                sw.WriteLine("StampPositionMode=0");
            }
            else if (header.IN_HIDUKE == "1")
            {
                sw.WriteLine("Stamp=1");
                sw.WriteLine("StampNo=8");
                sw.WriteLine("StampColor=2");
                sw.WriteLine("StampDate=1");
                sw.WriteLine("StampPositionMode=0");
            }
            sw.WriteLine(string.Empty);

            sw.WriteLine("[Files]");
            // A missing "File{n}" key makes the indexer throw, so count must equal the number of
            // FILE entries for this kind.
            for (int j = 0; j < count; j++)
            {
                int index = j + 1;
                sw.WriteLine(fileInfo["File" + index]);
            }

            // DEFINE entries can have gaps, because "M" paper rows add none, so each index is
            // checked with ContainsKey. Each block is preceded by a blank line and split so every
            // setting gets its own line.
            if (defineInfo.Count > 0)
            {
                for (int j = 0; j < count; j++)
                {
                    int index = j + 1;
                    if (defineInfo.ContainsKey("FileDefine" + index))
                    {
                        sw.WriteLine(string.Empty);
                        var infoSplit = defineInfo["FileDefine" + index].Split('\n');
                        for (int k = 0; k < infoSplit.Length; k++)
                        {
                            sw.WriteLine(infoSplit[k]);
                        }
                    }
                }
            }
            // The writer is closed before the copy so the copied file holds all the written
            // content.
            sw.Close();

            // The temporary copy is removed later, when output deletes the whole temporary folder.
            File.Copy(tempLstPath, destLstPath, true);
        }

        #endregion 処理関数

        #region 登録処理
        /// <summary>
        /// 登録処理
        /// </summary>
        private void regist()
        {
            // Saves the header and rows. On success it stores the new record id or calls
            // HaitaRelese for the existing one, then closes the form. On a server message or
            // rejected records it returns and leaves the form open.
            try
            {
                // Blank drawing rows are removed before checkInput runs, so meisai may become
                // empty here. The finally block restores a row.
                deleteBlankZubanRows();
                checkInput();

                var isRegist = TYPE_SAVE.REGIST;

                // Only status "0" is saved as a new registration. Issuer, destination text,
                // requested date and work number are then taken from the form. Any other status is
                // sent as an update with header fields unchanged.
                if (header.IRAI_STATUS == "0")
                {
                    header.HAKKO_NAME = UserInfo.GetInstance().UserName;
                    header.HAIFUSAKI = Txt_Tel.Text;
                    // The requested date is stored as yyyyMMddHHmmss. Parse throws on text that is
                    // not a date in the current culture, and the finally block still runs.
                    header.KIBO_NOKI = DateTime.Parse(Txt_DeliveryTime.Text).ToString("yyyyMMddHHmmss");
                    header.SAKUBAN = Txt_Sakuban.Text;

                    isRegist = TYPE_SAVE.REGIST;
                }
                else
                {
                    isRegist = TYPE_SAVE.UPDATE;
                }
                header.PRODUCT_KBN_ID = Cmb_ProductKbn.SelectedValue.ToString();
                header.PRODUCT_KBN_VALUE = Cmb_ProductKbn.Text;

                using (var request = new DmsWebRequest(this))
                {
                    request.WebAPI = WebAPIDefine.CopyRequest;
                    request.ProcName = DmsLanguage.GetText(LabelId.L_Regist);
                    request.ProcId = ProcDefine.Regist;

                    request.SetParams(JSON_REQ.CopyRequestHeaderInfo.ToString(), header);
                    request.SetParams(JSON_REQ.CopyRequestMeisaiList.ToString(), meisai);
                    request.SetParams(JSON_REQ.SaveType.ToString(), isRegist.ToString());
                    request.SetParams(JSON_REQ.RecordId_CopyRequest.ToString(), _recordId_CopyRequest);
                    request.SetParams(JSON_REQ.GroupIdList.ToString(), groupIdList);
                    request.SetParams(JSON_REQ.KomokuIdList.ToString(), komokuIdList);

                    var requestTask = request.DoPostAsync(true, "");
                    if (requestTask.Result)
                    {
                        if (String.IsNullOrWhiteSpace(request.ResMessageId))
                        {
                            // The save can succeed while individual records are rejected. When
                            // ErrorRecords is non-empty they are shown together and the form stays
                            // open with nothing else changed.
                            var dataErrorList = request.DeserializeObject<List<DmsRecordFile>>("ErrorRecords");
                            if (dataErrorList.Any())
                            {
                                DMSMessageBox.ShowProccessErrorBulk(request.ProcName
                                    , dataErrorList);
                                return;
                            }

                            DMSMessageBox.ShowMessage("I0001", new string[] { DmsLanguage.GetText(LabelId.L_Regist) });
                            // An empty _recordId_CopyRequest means this was a new request. The id
                            // is taken from the response and _recordID_Shijisho and _sagyo are
                            // cleared. Otherwise HaitaRelese is called for the existing request id
                            // on TBL_COPY_REQUEST.
                            if (string.IsNullOrEmpty(_recordId_CopyRequest))
                            {
                                _recordId_CopyRequest = request.DeserializeObject<string>("CopyIraiRecordId");
                                _recordID_Shijisho = string.Empty;
                                _sagyo = string.Empty;
                            }
                            else
                            {
                                HaitaRelese(HAITA.TBL_COPY_REQUEST, new string[] { _recordId_CopyRequest }, false);
                            }
                            // isUpdated is set before Close, so it is true when the form is closed
                            // after a successful save.
                            isUpdated = true;
                            base.Close();
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        if (!String.IsNullOrWhiteSpace(request.ResMessageId))
                        {
                            return;
                        }
                    }
                }
            }
            finally
            {
                // Whether the save succeeded, returned early or threw, meisai is left with at
                // least one row. An empty list gets one blank CopyRequestMeisaiInfo.
                if (meisai.Count == 0)
                {
                    meisai.Add(new CopyRequestMeisaiInfo());
                }
            }
        }
        #endregion 登録処理
    }
}
