/*
 * Handles the copy request dialog: context menu setup, input limits and defaults, button dispatch,
 * exporting selected detail rows, saving through a web API, and the parts check that fills detail
 * rows from fetched drawing data. The shared header and meisai objects are the state every action
 * works on. Most actions first strip blank and indented rows from meisai through fnc and work on
 * what is left. A finally block then puts the indentation back, or adds one empty row if the list
 * ended up empty. output calls getBuhinCheckInfo(false) before exporting; getBuhinCheckInfo passes
 * the fetched rows to setBuhinCheckInfo, which sets each row's SHORI_KBN through setShoriKbn and
 * recomputes the copy totals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Files;
using DrawingManagementParking.Common;
using DrawingManagementParking.Window;
using System.IO;
using System.Net.Http;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Web;
using DrawingManagementParking.Data;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Internal;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// G8002PA_CopyRequest_N (WebAPI対応版・コピー依頼) ダイアログフォームクラス
    /// </summary>
    public partial class G8002PA_CopyRequest_N : DmsBaseForm
    {
        #region private(メソッド)

        /// <summary>
        /// Builds the detail grid's context menu in this order: an add entry, a delete entry, the
        /// itemTenkai submenu with three commands whose DropDownOpening event goes to
        /// contextTenkaiOpening, and the itemSort submenu with two sort commands.
        /// </summary>
        private void initContext()
        {
            context = new ContextMenuStrip();
            context.Items.Add(
                DmsLanguage.GetText(LabelId.G8002PA005),
                null,
                new EventHandler(menuAdd_Click)
                );
            context.Items.Add(
                DmsLanguage.GetText(LabelId.Delete),
                null,
                new EventHandler(menuDelete_Click)
                );
            itemTenkai.LabelTypeId = LabelId.G8002PA007;
            itemTenkai.DropDownItems.Add(DmsLanguage.GetText(LabelId.G8002PA009), null, new EventHandler(menuTenkaiShiji_Click));
            itemTenkai.DropDownItems.Add(DmsLanguage.GetText(LabelId.G8002PA010), null, new EventHandler(menuTenkaiBuhin_Click));
            itemTenkai.DropDownItems.Add(DmsLanguage.GetText(LabelId.G8002PA011), null, new EventHandler(menuTenkaiBuhinAll_Click));
            itemTenkai.DropDownOpening += new EventHandler(contextTenkaiOpening);
            context.Items.Add(itemTenkai);

            itemSort.LabelTypeId = LabelId.G8002PA012;
            itemSort.DropDownItems.Add(DmsLanguage.GetText(LabelId.G8002PA013), null, new EventHandler(menuSortBuhyo_Click));
            itemSort.DropDownItems.Add(DmsLanguage.GetText(LabelId.G8002PA014), null, new EventHandler(menuSortDocumentType_Click));
            // The sort submenu is added to the menu but starts hidden; nothing in this method
            // makes it visible.
            itemSort.Visible = false;
            context.Items.Add(itemSort);

            // contextOpening is attached after every item exists, and it runs each time the menu
            // is about to be shown.
            context.Opening += new System.ComponentModel.CancelEventHandler(contextOpening);

            // For isGenzukoUser both submenus stay in the menu but are disabled, while the add and
            // delete entries remain usable.
            if (isGenzukoUser)
            {
                itemTenkai.Enabled = false;
                itemSort.Enabled = false;
            }
        }

        private void initTextBox()
        {
            // MaxLength limits only typed input, not text set from code. The copy count boxes
            // allow three characters, so at most 999 can be typed.
            Txt_Tel.MaxLength = 80;
            Txt_Sakuban.MaxLength = 10;
            Txt_HutanCode.MaxLength = 3;
            Txt_DaishiColor.MaxLength = 10;
            Txt_FeeEtc.MaxLength = 5;
            Txt_Bikou.MaxLength = 1024;
            Txt_BusuAll.MaxLength = 3;
            Txt_BusuShijisho.MaxLength = 3;
            Txt_BusuBuhinhyoAndShijisho.MaxLength = 3;
            Txt_PrintBusu.MaxLength = 3;
        }

        private void initChkbox()
        {
            // Writes defaults into the shared header rather than into the check box controls. The
            // codes are strings, for example SIZE_A1 "2" and SIZE_A4 "4", and header is sent as-is
            // in regist's request.
            header.ORI_KBN = "1";
            header.SHIAGE_FUYO = "1";
            header.DAISHI = "0";
            header.HYOJYUNZU = "1";
            header.SAME_ZUMEN_OUTPUT = "0";
            header.IN_HIDUKE = "1";
            header.SIZE_A1 = "2";
            header.SIZE_A2 = "3";
            header.SIZE_A3 = "3";
            header.SIZE_A4 = "4";
        }

        /// <summary>
        /// 指定部数情報部の制御を行う
        /// </summary>
        private void initControlStatus()
        {
            // The per-size count boxes and the completed and remaining count boxes start disabled.
            // output still reads Txt_RemainBusu.Text while the box is disabled.
            Txt_DaishiColor.Enabled = false;
            Txt_BusuAll_A1.Enabled = false;
            Txt_BusuAll_A2.Enabled = false;
            Txt_BusuAll_A3.Enabled = false;
            Txt_BusuAll_A4.Enabled = false;
            Txt_BusuShijisho_A1.Enabled = false;
            Txt_BusuShijisho_A2.Enabled = false;
            Txt_BusuShijisho_A3.Enabled = false;
            Txt_BusuShijisho_A4.Enabled = false;
            Txt_BusuBuhinhyoAndShijisho_A1.Enabled = false;
            Txt_BusuBuhinhyoAndShijisho_A2.Enabled = false;
            Txt_BusuBuhinhyoAndShijisho_A3.Enabled = false;
            Txt_BusuBuhinhyoAndShijisho_A4.Enabled = false;
            Txt_CountA1.Enabled = false;
            Txt_CountA2.Enabled = false;
            Txt_CountA3.Enabled = false;
            Txt_CountA4.Enabled = false;
            Txt_CompletePrintBusu.Enabled = false;
            Txt_RemainBusu.Enabled = false;
        }

        private void resetStatusTxt()
        {
            // onButtonClick calls this first, so the message from a previous action does not stay
            // on screen.
            StatusMessage = string.Empty;
        }

        #endregion

        #region イベント

        private void Pnl_Display_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            try
            {
                // TableLayoutPanel rows are zero-based, so the black rule is drawn along the
                // bottom edge of every cell in the third, seventh and ninth rows.
                if (e.Row == 2 || e.Row == 6 || e.Row == 8) // 行数
                {
                    e.Graphics.DrawLine(new Pen(Color.Black), e.CellBounds.Left, e.CellBounds.Bottom, e.CellBounds.Right, e.CellBounds.Bottom);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void Pnl_SettingInfo_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            try
            {
                // With zero-based rows, rows 0, 2 and 4 are filled gray and rows 1, 3 and 5 are
                // filled white.
                if (e.Row % 2 == 0) // 偶数行
                {
                    e.Graphics.FillRectangle(Brushes.Gray, e.CellBounds);
                }
                else // 奇数行
                {
                    e.Graphics.FillRectangle(Brushes.White, e.CellBounds);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Routes the click by the sender's Name, so renaming a button in the designer disconnects
        /// it, and an unknown name does nothing. A sender that is not a DmsButton makes the cast
        /// throw. That exception, like any exception from the chosen action, is shown by
        /// ShowException and not passed on.
        /// </summary>
        private void onButtonClick(object sender, EventArgs e)
        {
            try
            {
                resetStatusTxt();

                DmsButton btn = (DmsButton)sender;
                string name = btn.Name;
                switch (name)
                {
                    case "Btn_Print":
                        fnc.print(this, header, meisai, _recordId_CopyRequest, _kaiteiNo, isGenzukoUser);
                        break;
                    // The two output buttons differ only in the machineNo string they pass.
                    case "Btn_Output1":
                        output("1");
                        break;
                    case "Btn_Output2":
                        output("2");
                        break;
                    case "Btn_Regist":
                        regist();
                        break;
                    case "Btn_Check":
                        getBuhinCheckInfo();
                        break;
                    case "Btn_DelSameSonae":
                        deleteSameSonae();
                        break;
                    case "Btn_NyukoRegist":
                        // Nyuko registration passes "K", the same value regist sends as DataKbn.
                        fnc.registNyuko("K");
                        break;
                    case "Btn_NyukoConfirm":
                        confirmNyuko();
                        break;
                    case "Btn_CompBookBinding":
                        compBookBindingRequest();
                        break;
                    case "Btn_Ryuyou":
                        ryuyou();
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Exports the rows whose SHORI_KBN is "出力する" and whose PRINT cell is ticked, to the
        /// destination that fnc.getBrainTechInfo returns for machineNo. The steps run in order:
        /// check counts, get destination info, prepare a per-user working folder, rerun the parts
        /// check without a prompt, collect rows, fetch each row's file, then hand the batch to
        /// fnc.doOutput.
        /// </summary>
        private void output(string machineNo)
        {
            Console.WriteLine("ブレインテック出力 - 対象：{0}", machineNo);
            SheetView sheet = Spr_Detail.ActiveSheet;
            // This flag does two jobs: it decides whether the user is asked about unticked rows,
            // and later whether the printed counts are updated. COMPLETED mode or a Yes to the
            // question turns off both.
            bool isAskTaishoZumen = true;

            fnc.checkPrintBusu(header, gamenMode);

            if (gamenMode == CopyRequestCommonFunc.MODE.COMPLETED)
            {
                isAskTaishoZumen = false;
            }

            // If this returns null, output ends before anything is created on disk. Otherwise the
            // dictionary must contain a "PATH" entry, which is read later as the destination
            // folder.
            Dictionary<string, string> outputInfo = fnc.getBrainTechInfo(this, machineNo, _recordId_CopyRequest);
            
            if (outputInfo != null)
            {
                // The working folder is PrivateDataFileFolder, then the user id, then a fixed
                // subfolder, each ending in a separator. The finally block below deletes this
                // whole folder.
                var baseForderPath = DrawingManagementCommon.Data.SystemVariable.PrivateDataFileFolder
                                        + Path.DirectorySeparatorChar
                                        + UserInfo.GetInstance().UserId 
                                        + Path.DirectorySeparatorChar + "BrainTech"
                                        + Path.DirectorySeparatorChar;
                // The Origin folder is created before the try, so the Directory.Delete in finally
                // always has a folder to remove. CreateDirectory also creates any missing parent
                // folders.
                if (!Directory.Exists(baseForderPath + "Origin" + Path.DirectorySeparatorChar))
                {
                    Directory.CreateDirectory(baseForderPath + "Origin" + Path.DirectorySeparatorChar);
                }

                try
                {
                    // Paired with addIndentZubanAllRow in finally. getBuhinCheckInfo below also
                    // strips and restores indentation on its own.
                    fnc.delIndentZubanAllRow(meisai);

                    // Refreshes the row data and SHORI_KBN without asking. If the check returns
                    // false, nothing is exported, but the working folder is still deleted.
                    if (getBuhinCheckInfo(false))
                    {
                        List<CopyRequestMeisaiInfo> selectedMeisaiList = new List<CopyRequestMeisaiInfo>();
                        for (int i = 0; i < meisai.Count; i++)
                        {
                            CopyRequestMeisaiInfo meisaiInfo = new CopyRequestMeisaiInfo();
                            meisaiInfo = meisai[i];

                            // A row is collected only if it is "出力する" and ticked. meisai index i
                            // is used as the sheet row index, and the cast requires the PRINT cell
                            // to hold a bool, because unboxing null throws.
                            if ("出力する".Equals(meisaiInfo.SHORI_KBN) && (bool)sheet.Cells[i, colIdxList[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.PRINT.ToString()]].Value)
                            {
                                selectedMeisaiList.Add(meisaiInfo);
                            }

                            // The question about unticked rows is asked only for copy requests
                            // whose IRAI_STATUS is not "4". Further down, output sets "4" itself
                            // once no copies remain.
                            if (!"4".Equals(header.IRAI_STATUS) && "コピー依頼".Equals(header.REQUEST_KBN))
                            {
                                if (isAskTaishoZumen)
                                {
                                    if ("出力する".Equals(meisaiInfo.SHORI_KBN) && !(bool)sheet.Cells[i, colIdxList[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.PRINT.ToString()]].Value)
                                    {
                                        // The question is asked at most once per run. No cancels
                                        // the export before any file is fetched; any other answer
                                        // sets isAskTaishoZumen to false, so later rows are not
                                        // asked about.
                                        DialogResult ret = DMSMessageBox.ShowMessage("QP0012");
                                        if (System.Windows.Forms.DialogResult.No == ret)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            isAskTaishoZumen = false;
                                        }
                                    }
                                }
                            }
                        }

                       

                        // Files are fetched one at a time into the working folder. The first
                        // failure stops the export, and finally deletes the files fetched so far.
                        foreach (CopyRequestMeisaiInfo selectedMeisai in selectedMeisaiList)
                        {
                            if(!fnc.getOutputFile(this,selectedMeisai, baseForderPath))
                            {
                                return;
                            }
                        }
                        // The destination folder comes from outputInfo's PATH entry and is created
                        // if it does not exist.
                        string preOutputPath = outputInfo["PATH"];
                        if (!Directory.Exists(preOutputPath + Path.DirectorySeparatorChar))
                        {
                            Directory.CreateDirectory(preOutputPath + Path.DirectorySeparatorChar);
                        }


                        // After a successful export, the printed counts are updated only if
                        // isAskTaishoZumen is still true, that is, outside COMPLETED mode and
                        // without the user having agreed to leave unticked rows out.
                        if (fnc.doOutput(header, selectedMeisaiList, outputInfo, baseForderPath, isAskTaishoZumen))                        {
                            if (isAskTaishoZumen)
                            {
                                fnc.updateBusuZumi(header);
                                // This reads Txt_RemainBusu after updateBusuZumi has run. Only the
                                // exact text "0" counts, so values such as "00" do not.
                                if ("0" == Txt_RemainBusu.Text)
                                {
                                    // Sets IRAI_STATUS to "4" in header and locks the output,
                                    // binding and print-count controls. Regist stays enabled so
                                    // the new status can still be saved.
                                    header.IRAI_STATUS = "4";
                                    Btn_Regist.Enabled = true;
                                    Btn_Output1.Enabled = false;
                                    Btn_Output2.Enabled = false;
                                    Btn_CompBookBinding.Enabled = false;
                                    Lbl_PrintBusu.Enabled = false;
                                    Txt_PrintBusu.Enabled = false;
                                    Lbl_GenzukoKomoku.Enabled = false;
                                    Lbl_CompletePrintBusu.Enabled = false;
                                    Txt_CompletePrintBusu.Enabled = false;
                                    Lbl_RemainBusu.Enabled = false;
                                    Txt_RemainBusu.Enabled = false;

                                    // Yes saves at once, and regist closes the form if saving
                                    // succeeds. No leaves the status change only in header until
                                    // Regist is pressed.
                                    if (DialogResult.Yes == DMSMessageBox.ShowMessage("QS0006", DmsLanguage.GetText(LabelId.G8002PA004), DmsLanguage.GetText(LabelId.G8002PA003)))
                                    {
                                        regist();
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // Runs on every path once the working folder exists, including the early
                    // returns. The recursive delete removes every fetched file.
                    Directory.Delete(baseForderPath, true);
                    fnc.addIndentZubanAllRow(meisai);
                }
            }
        }

        /// <summary>
        /// Validates the request and saves it with one POST to API_NEW_COPY. The POST carries the
        /// header, every detail row, the process type, the record id, fnc's group and item id
        /// lists, and the data kind "K".
        /// </summary>
        private void regist()
        {
            try
            {
                SheetView sheet = Spr_Detail.ActiveSheet;
                // Blank and indented rows are removed before checkInput, so validation and the
                // request see only real rows; finally restores them.
                fnc.deleteBlankZubanRows(meisai);
                fnc.delIndentZubanAllRow(meisai);
                fnc.checkInput(sheet, colIdxList, meisai, futanCodeList, header);

                CopyRequestCommonFunc.REQUEST_PROC_TYPE proc_type;
                // IRAI_STATUS "0" marks a new request. Only then are HAKKO_NAME, HAIFUSAKI,
                // KIBO_NOKI, FUTAN_CODE and SAKUBAN copied from the form and REGIST sent. Any
                // other status sends UPDATE and leaves those fields unchanged.
                if (header.IRAI_STATUS == "0")
                {
                    header.HAKKO_NAME = UserInfo.GetInstance().UserName;
                    header.HAIFUSAKI = Txt_Tel.Text;
                    // Stored as a 14-digit yyyyMMddHHmmss string. Parse uses the current culture,
                    // and text it cannot read throws, which onButtonClick shows.
                    header.KIBO_NOKI = DateTime.Parse(Txt_DeliveryTime.Text).ToString("yyyyMMddHHmmss");
                    header.FUTAN_CODE = Txt_HutanCode.Text;
                    header.SAKUBAN = Txt_Sakuban.Text;

                    proc_type = CopyRequestCommonFunc.REQUEST_PROC_TYPE.REGIST;
                }
                else
                {
                    proc_type = CopyRequestCommonFunc.REQUEST_PROC_TYPE.UPDATE;
                }
                // The product category is refreshed for both new and updated requests, and a null
                // SelectedValue throws here.
                header.PRODUCT_KBN_ID = Cmb_ProductKbn.SelectedValue.ToString();
                header.PRODUCT_KBN_VALUE = Cmb_ProductKbn.Text;
                using (DmsWebRequest request = new DmsWebRequest(this))
                {
                    request.WebAPI = WebAPIDefine.API_NEW_COPY;
                    request.ProcName = DmsLanguage.GetText(LabelId.G8002PA003);
                    request.ProcId = ProcDefine.Registration;
                    request.SetParams(CopyRequestCommonFunc.JSON_REQ.CopyRequestHeaderInfo.ToString(), header);
                    request.SetParams(CopyRequestCommonFunc.JSON_REQ.CopyRequestMeisaiList.ToString(), meisai);
                    request.SetParams(CopyRequestCommonFunc.JSON_REQ.ProcType.ToString(), proc_type.ToString());
                    request.SetParams(CopyRequestCommonFunc.JSON_REQ.RecordId_CopyRequest.ToString(), _recordId_CopyRequest);
                    request.SetParams(CopyRequestCommonFunc.JSON_REQ.GroupIdList.ToString(), fnc.groupIdList);
                    request.SetParams(CopyRequestCommonFunc.JSON_REQ.KomokuIdList.ToString(), fnc.komokuIdList);
                    request.SetParams(CopyRequestCommonFunc.JSON_REQ.DataKbn.ToString(), "K");
                    // Reading task.Result blocks the UI thread until the POST finishes.
                    Task<bool> task = request.DoPostAsync(true);

                    if (task.Result)
                    {
                        // The result is handled only when the call returned true and ResMessageId
                        // is blank. Per-record errors from "ErrorRecords" are then shown together,
                        // and the form stays open.
                        if (string.IsNullOrWhiteSpace(request.ResMessageId))
                        {
                            List<DmsRecordFile> recordList = request.DeserializeObject<List<DmsRecordFile>>("ErrorRecords");
                            if (recordList.Count > 0)
                            {
                                DMSMessageBox.ShowProccessErrorBulk(request.ProcName, recordList);
                            }
                            else
                            {
                                DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.G8002PA003));
                                // A new request takes its id from "CopyIraiRecordId" and clears
                                // _recordID_Shijisho and _sagyo. An existing request calls
                                // HaitaRelese for COPY_REQUEST_LIST with its id instead.
                                if (string.IsNullOrEmpty(_recordId_CopyRequest))
                                {
                                    _recordId_CopyRequest = request.DeserializeObject<string>("CopyIraiRecordId");
                                    _recordID_Shijisho = string.Empty;
                                    _sagyo = string.Empty;
                                }
                                else
                                {
                                    HaitaRelese(HAITA.COPY_REQUEST_LIST, new string[] { _recordId_CopyRequest });
                                }

                                // isUpdated is set before Close, and the finally block below still
                                // runs after Close returns.
                                isUpdated = true;
                                Close();
                            }
                        }
                    }
                }
            }
            finally
            {
                // Runs whether saving succeeded, failed or threw. An empty list gets one blank row
                // so the grid keeps an input line; otherwise the indentation is put back.
                if (meisai.Count == 0)
                {
                    meisai.Add(new CopyRequestMeisaiInfo());
                }
                else
                {
                    fnc.addIndentZubanAllRow(meisai);
                }
            }
        }

        /// <summary>
        /// 図面情報入手API
        /// </summary>
        /// <param name="isNeedConfirm">確認メッセージを表示するか</param>
        /// <returns>成功した場合true</returns>
        private bool getBuhinCheckInfo(bool isNeedConfirm = true)
        {
            // Starts as false, so every early return reports failure.
            bool isSuccessful = false;
            SheetView sheet = Spr_Detail.ActiveSheet;

            try
            {
                // output passes false to skip this prompt. Only an explicit Yes lets the check go
                // ahead.
                if (isNeedConfirm)
                {
                    DialogResult ret = DMSMessageBox.ShowMessage("Q0002", DmsLanguage.GetText(LabelId.BuhinCheck), DmsLanguage.GetText(LabelId.Execute));
                    if (System.Windows.Forms.DialogResult.Yes != ret)
                    {
                        return isSuccessful;
                    }
                }

                fnc.deleteBlankZubanRows(meisai);
                fnc.delIndentZubanAllRow(meisai);
                fnc.checkZubanAllRows(sheet, colIdxList, meisai);
                fnc.checkSagyoAllRows(sheet, colIdxList, meisai);

                // If no rows remain after cleanup, the user is told, one empty row is added and
                // false is returned. finally then sees one row and calls addIndentZubanAllRow on
                // it.
                if (meisai.Count == 0)
                {
                    DMSMessageBox.ShowMessage("ES0007");
                    meisai.Add(new CopyRequestMeisaiInfo());
                    return isSuccessful;
                }

                DataTable result;
                // Data is requested using the distinct drawing numbers from getZubanDistinct. The
                // rows in result are matched back to detail rows in setBuhinCheckInfo.
                if (fnc.getZubanData(this, header, meisai, fnc.getZubanDistinct(meisai), out result))
                {
                    foreach (DataRow row in result.Rows)
                    {
                        // Only rows with DL_FLG "1" get file data. Each returned key overwrites
                        // the column of the same name, so every key must exist in result, or the
                        // row indexer throws.
                        if ("1" == row["DL_FLG"].ToString())
                        {
                            string zuban = row[TBW_RECORD.ZUBAN.ToString()].ToString();
                            string sagyo = row[TBW_RECORD.SAGYO_TO.ToString()].ToString();
                            string documentType = row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.DOCUMENT_TYPE.ToString()].ToString();

                            Dictionary<string, object> ret = fnc.checkFileData(this, header, meisai, zuban, sagyo, documentType);
                            if (ret != null)
                            {
                                foreach (string key in ret.Keys)
                                {
                                    row[key] = ret[key];
                                }
                            }
                            else
                            {
                                // A null from checkFileData stops the whole check before
                                // setBuhinCheckInfo runs, so the rows in meisai keep their earlier
                                // check values.
                                return isSuccessful;
                            }
                        }
                    }

                    setBuhinCheckInfo(result);
                    isSuccessful = true;
                }
            }
            finally
            {
                if (meisai.Count == 0)
                {
                    meisai.Add(new CopyRequestMeisaiInfo());
                }
                else
                {
                    fnc.addIndentZubanAllRow(meisai);
                }
            }

            return isSuccessful;
        }

        /// <summary>
        /// 部品チェックによって取得した情報を反映
        /// </summary>
        /// <param name="table">図面情報入手により作成したDataTable</param>
        private void setBuhinCheckInfo(DataTable table)
        {
            fnc.resetBuhinCheckInfo(header, meisai);

            Spr_Detail.SuspendLayout();

            foreach (DataRow row in table.Rows)
            {
                string zuban = row[TBW_RECORD.ZUBAN.ToString()].ToString();
                string sagyo = row[TBW_RECORD.SAGYO_TO.ToString()].ToString();

                List<CopyRequestMeisaiInfo> itemList = null;
                // A result row with work value "ALL" applies to every detail row with the same
                // drawing number. Otherwise the drawing number and the work value must both match,
                // and one result row can fill several detail rows.
                if ("ALL" == sagyo)
                {
                    itemList = meisai.Where(s => s.ZUBAN == zuban).ToList();
                }
                else
                {
                    itemList = meisai.Where(s => s.ZUBAN == zuban && s.SAGYO == sagyo).ToList();
                }

                foreach (CopyRequestMeisaiInfo meisaiInfo in itemList)
                {
                    // A text column falls back to an empty string when the cell is DBNull or not a
                    // string. The page counts go through int.Parse on the cell text, so a DBNull
                    // count, whose text is "", throws.
                    meisaiInfo.RECORD_ID = row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.RECORD_ID.ToString()] as string ?? string.Empty;
                    meisaiInfo.KAITEI_NO = row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.KAITEI_NO.ToString()] as string ?? string.Empty;
                    meisaiInfo.STATUS = row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.STATUS.ToString()] as string ?? string.Empty;
                    meisaiInfo.HINMEI = row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.HINMEI.ToString()] as string ?? string.Empty;
                    meisaiInfo.DOCUMENT_TYPE = row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.DOCUMENT_TYPE.ToString()] as string ?? string.Empty;
                    meisaiInfo.DOCUMENT_KBN = row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.DOCUMENT_KBN.ToString()] as string ?? string.Empty;
                    meisaiInfo.TECH_KBN = row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.TECH_KBN.ToString()] as string ?? string.Empty;
                    meisaiInfo.SONAE = row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.SONAE.ToString()] as string ?? string.Empty;
                    meisaiInfo.PAGECOUNT_A1 = int.Parse(row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.PAGECOUNT_A1.ToString()].ToString());
                    meisaiInfo.PAGECOUNT_A2 = int.Parse(row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.PAGECOUNT_A2.ToString()].ToString());
                    meisaiInfo.PAGECOUNT_A3 = int.Parse(row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.PAGECOUNT_A3.ToString()].ToString());
                    meisaiInfo.PAGECOUNT_A4 = int.Parse(row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.PAGECOUNT_A4.ToString()].ToString());
                    meisaiInfo.PAGECOUNT_TOTAL = int.Parse(row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.PAGECOUNT_TOTAL.ToString()].ToString());
                    meisaiInfo.PAPER_SIZE_DEF = row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.PAPER_SIZE_DEF.ToString()].ToString();
                    meisaiInfo.OLD_DATA_FLG = row["OLD_DATA_FLG"].ToString();
                    // SIZE_PER_PAGE is copied only when PAPER_SIZE_DEF is "M"; other rows keep the
                    // value they had.
                    if ("M".Equals(meisaiInfo.PAPER_SIZE_DEF))
                    {
                        meisaiInfo.SIZE_PER_PAGE = row["SIZE_PER_PAGE"].ToString();
                    }
                }
            }
            // One checker dictionary starts empty here and is passed to fnc.checkDuplication for
            // every row in this pass.
            Dictionary<string, object> checker = new Dictionary<string, object>();
            // count is the number of rows from i to the end. For 5 rows it is 5 at i=0, 4 at i=1,
            // down to 1 at i=4, and addPrintCount receives it for rows marked "出力する".
            int count = 0;
            for (int i = 0; i < meisai.Count; i++)
            {
                CopyRequestMeisaiInfo item = meisai[i];
                if (i == 0)
                {
                    count = meisai.Count;
                }
                else
                {
                    count--;
                }

                fnc.setModifySize(item);
                setShoriKbn(checker, item);

                // The back color is reset first, so a row that becomes "出力する" loses an earlier
                // highlight. meisai index i is again used as the sheet row index.
                Spr_Detail.ActiveSheet.Rows[i].ResetBackColor();

                if (item.SHORI_KBN == "出力する")
                {
                    addPrintCount(item, count);
                }
                else
                {
                    Spr_Detail.ActiveSheet.Rows[i].BackColor = DmsConstColor.SPREAD_TORIKESHI_LINE_COLOR;
                }
            }

            fnc.setSortKeyDoctypeAllRows(meisai);
            setSettings(true);

            // Each size's copy total is the sum of the three count groups. For example,
            // BUSU_ALL_A3 2, BUSU_SHIJISHO_A3 1 and BUSU_BUHINHYO_SHIJISHO_A3 0 give COPY_NUM_A3
            // 3, computed after the row loop and setSettings.
            header.COPY_NUM_A1 = header.BUSU_ALL_A1 + header.BUSU_SHIJISHO_A1 + header.BUSU_BUHINHYO_SHIJISHO_A1;
            header.COPY_NUM_A2 = header.BUSU_ALL_A2 + header.BUSU_SHIJISHO_A2 + header.BUSU_BUHINHYO_SHIJISHO_A2;
            header.COPY_NUM_A3 = header.BUSU_ALL_A3 + header.BUSU_SHIJISHO_A3 + header.BUSU_BUHINHYO_SHIJISHO_A3;
            header.COPY_NUM_A4 = header.BUSU_ALL_A4 + header.BUSU_SHIJISHO_A4 + header.BUSU_BUHINHYO_SHIJISHO_A4;
            fnc.setBusuCopyCount(header);
            setSpread();

            Spr_Detail.ResumeLayout();
        }

        /// <summary>
        /// Sets a row's SHORI_KBN from its STATUS and its duplication result. "ファイル未登録" or "未登録"
        /// gives "登録依頼する" even for a duplicate; otherwise a duplicate gives "同一図面未出力"; otherwise
        /// "承認済み" gives "出力する"; any other status stays "エラー". checkDuplication is called for every
        /// row, including unregistered ones, before the status is tested.
        /// </summary>
        private void setShoriKbn(Dictionary<string, object> checker, CopyRequestMeisaiInfo item)
        {
            bool isDuplication = fnc.checkDuplication(checker, item);
            string status = item.STATUS;
            bool isApproved = "承認済み" == status;
            bool isNotRegist = "ファイル未登録" == status || "未登録" == status;
            string shoriKbn = "エラー";
            if (isNotRegist)
            {
                shoriKbn = "登録依頼する";
            }
            else
            {
                if (isDuplication)
                {
                    shoriKbn = "同一図面未出力";
                }
                else if (isApproved)
                {
                    shoriKbn = "出力する";
                }
            }
            item.SHORI_KBN = shoriKbn;
        }

        #endregion
    }
}
