/*
 * Supports the parts-list form with Excel-to-PDF export, revision-number checks, Spread grouping,
 * row renumbering and blank-row tests over the Spr_Result and Spr_Kaitei grids. editExcel copies a
 * workbook, keeps only the named sheets visible and in the given order, then exports it to PDF
 * with Excel interop. checkKaiteiNo fetches the latest revision for each active row's zuban
 * through getKaiteiNo, and on Yes writes it into the rows and into the newKaiteiNo field.
 * groupOffSpread saves the active row in currentRowIdx, and groupOnSpread restores it after
 * restyling and locking rows. Most row loops use isGroupHeader to skip group header rows.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Util;
using DrawingManagementParking.Common;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Newtonsoft.Json.Linq;

namespace DrawingManagementParking.Window
{
    /// <summary>部品表照合・図番修正・改訂版照合画面</summary>
    public partial class GP0001R_Buhinhyo : DmsBaseForm
    {
        /// <summary>
        /// 部品表照合・図番修正・改訂版照合メイン
        /// </summary>
        /// <param name="currentOwner"></param>
        /// <returns></returns>
        private DmsBaseForm getMainForm(DmsBaseForm currentOwner)
        {
            // Ends the climb up the owner chain; a null owner from the level above also ends here.
            if (currentOwner == null)
            {
                return null;
            }

            // Owner is used first, and OwnerForm only when Owner is null.
            Form tmp = currentOwner.Owner ?? currentOwner.OwnerForm;

            if (tmp != null)
            {
                if (tmp is G0002P_Main)
                {
                    return (G0002P_Main)tmp;
                }
            }

            // When the owner is not the main form, the search repeats one level up.
            return getMainForm((DmsBaseForm)tmp);
        }

        /// <summary>
        /// Excelファイルを指定箇所のみPDF出力用に編集する
        /// </summary>
        /// <param name="inputFile">部品表PDF作成対象のExcel</param>
        /// <returns></returns>
        private string editExcel(string inputFile, List<string> sheet)
        {
            // Stays empty unless the PDF export finishes, so callers get "" on any failure.
            string fullPath = "";
            string ext = Path.GetExtension(inputFile);

            // A record is built from the form's record fields only to get Hidden_PdfPath from
            // SetHiddenPath; int.Parse throws if recordKaiteiNo is not an integer.
            DmsRecordFile record = new DmsRecordFile();
            record.RECORD_ID = receiveRecordId;
            record.KAITEI_NO = int.Parse(recordKaiteiNo);
            record.RECORD_NAME = recordRecordName;
            record.SetHiddenPath();

            string tmpPdfDir = record.Hidden_PdfPath;

            tmpPdfDir = tmpPdfDir + Path.DirectorySeparatorChar + "temp";

            // The temp folder is wiped and rebuilt on every call, so File.Copy below does not find
            // a file left by an earlier run at tmpPath.
            if (Directory.Exists(tmpPdfDir))
            {
                Directory.Delete(tmpPdfDir, true);
            }
            Directory.CreateDirectory(tmpPdfDir);

            string tmpPath = tmpPdfDir + Path.DirectorySeparatorChar
                              + recordRecordName + ext;

            // The PDF goes to the hidden PDF folder, not to temp, so the next call's delete of
            // temp leaves it alone; the edited copy gets an "edit_" prefix so SaveAs does not
            // write over the open tmpPath workbook.
            string pdfPath = record.Hidden_PdfPath + Path.DirectorySeparatorChar + recordRecordName + CON_PDF_EXTENTION;
            string copyPath = tmpPdfDir + Path.DirectorySeparatorChar + "edit_" + recordRecordName + ext;

            //元ファイルを印刷用Path上にコピー
            File.Copy(inputFile, tmpPath);

            Microsoft.Office.Interop.Excel.Application excel =
                new Microsoft.Office.Interop.Excel.Application();
            // Excel opens the copy in temp, so the caller's inputFile is not changed.
            Workbook wb = excel.Workbooks.Open(tmpPath);
            bool edited = false;

            try
            {
                //見たままのPDFにしたいワークシート以外は見えなくする
                Sheets sheets = wb.Sheets;
                try
                {
                    // Excel collections are 1-based, so the loop runs from Count down to 1.
                    for (int i = sheets.Count; i > 0; i--)
                    {
                        Worksheet ws = sheets[i];
                        try
                        {
                            // Sheets not in the list are set very hidden so they are left out of
                            // the export; each ws is released in the finally so no COM reference
                            // keeps Excel running.
                            if (!sheet.Contains(ws.Name))
                            {
                                ((Worksheet)wb.Worksheets[ws.Name]).Visible = XlSheetVisibility.xlSheetVeryHidden;
                            }
                        }
                        finally
                        {
                            if (Marshal.IsComObject(ws)) Marshal.ReleaseComObject(ws);
                        }
                    }
                }
                finally
                {
                    if (Marshal.IsComObject(sheets)) Marshal.ReleaseComObject(sheets);
                }

                //ワークシートを左から順番に並べる
                for (int i = 0; i < sheet.Count - 1; i++)
                {
                    // Each pass moves the next listed sheet just after the current one; for a list
                    // {"B","A","C"}, pass 0 puts A after B and pass 1 puts C after A, so the
                    // visible sheets read B, A, C. A list with zero or one name runs no passes,
                    // and a name missing from the workbook throws into the catch below.
                    dynamic thisSheet = wb.Worksheets[sheet[i]];
                    dynamic nextSheet = wb.Worksheets[sheet[i + 1]];

                    try
                    {
                        nextSheet.Move(After: thisSheet);
                    }
                    finally
                    {
                        if (Marshal.IsComObject(thisSheet)) Marshal.ReleaseComObject(thisSheet);
                        if (Marshal.IsComObject(nextSheet)) Marshal.ReleaseComObject(nextSheet);
                    }
                }
                // Saved as a separate file, which is reopened below for the export.
                wb.SaveAs(copyPath);
                edited = true;
            }
            catch (Exception ex)
            {
                // Any edit error is shown to the user and edited stays false.
                ShowException(ex);
            }
            finally
            {
                // The workbook is closed without saving whether the edit worked or not. If the
                // edit failed, Excel is quit below and no export is tried.
                wb.Close(false);
            }

            // On a failed edit Excel is shut down and released, and "" is returned without
            // exporting.
            if (!edited)
            {
                excel.Quit();
                if (Marshal.IsComObject(excel)) Marshal.ReleaseComObject(excel);
                return fullPath;
            }

            // After a successful edit, Excel is quit and released in the finally after the export.
            Workbook wbPdf = null;
            try
            {
                // fullPath is set only after ExportAsFixedFormat returns, so an export error
                // leaves it "".
                wbPdf = excel.Workbooks.Open(copyPath);
                //pdfで出力
                wbPdf.ExportAsFixedFormat(XlFixedFormatType.xlTypePDF, pdfPath);
                fullPath = pdfPath;
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
            finally
            {
                if (wbPdf != null)
                {
                    wbPdf.Close(false);
                }
                // Excel is quit and released whether or not the export worked.
                excel.Quit();
                if (Marshal.IsComObject(excel)) Marshal.ReleaseComObject(excel);
            }

            return fullPath;
        }

        /// <summary>
        /// #640 図番修正で指定された改訂No.と、コミット時の改訂No.に差異があるか確認
        /// </summary>
        /// <returns></returns>
        private DialogResult checkKaiteiNo()
        {
            // Holds each mismatched zuban once, in the order first found, for the message list.
            List<string> zubanErr = new List<string>();
            SheetView sheet = Spr_Result.ActiveSheet;
            // Stays Cancel when no mismatch is found, since no message is shown then.
            DialogResult result = DialogResult.Cancel;

            // newKaiteiNo is a field, cleared so it holds only this run's mismatches; it keeps
            // them after the method returns.
            newKaiteiNo.Clear();

            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                if (isGroupHeader(i))
                {
                    continue;
                }

                // Only rows whose MEISAI_STATUS is "0" are compared.
                if (!sheet.Cells[i, colIdx_MEISAI_STATUS].Text.Equals("0"))
                {
                    continue;
                }

                if (!string.IsNullOrEmpty(sheet.Cells[i, colIdx_Zuban].Text))
                {
                    // A blank DELTA_NO counts as "0", so it matches a blank latest revision, which
                    // also counts as "0".
                    string deltaNo = sheet.Cells[i, colIdx_DELTA_NO].Text;
                    if (string.IsNullOrWhiteSpace(deltaNo))
                    {
                        deltaNo = "0";
                    }

                    string zuban = sheet.Cells[i, colIdx_Zuban].Text;
                    // One web request is made for each such row, even when the same zuban appears
                    // again.
                    Dictionary<string, string> tmpKaiteiInfo = getKaiteiNo(zuban);
                    string kaiteiNo = tmpKaiteiInfo[CON_KAITEI_NO];
                    if (string.IsNullOrWhiteSpace(tmpKaiteiInfo[CON_KAITEI_NO]))
                    {
                        kaiteiNo = "0";
                    }

                    // For example, DELTA_NO "1" against a latest "2" records the zuban with "2"; a
                    // later row with the same zuban is not added twice.
                    if (!deltaNo.Equals(kaiteiNo))
                    {
                        if (!newKaiteiNo.ContainsKey(zuban))
                        {
                            zubanErr.Add(zuban);
                            newKaiteiNo.Add(zuban, kaiteiNo);
                        }
                    }
                }
            }

            if (zubanErr.Any())
            {
                // Lists each zuban on its own indented line, set apart with carriage returns; rows
                // change only when the answer is Yes.
                result = DMSMessageBox.ShowMessage(
                   MessageBoxButtons.YesNo,
                   MessageBoxDefaultButton.Button1,
                   "QP0011",
                   new string[] { "\r" + "   " + string.Join("\r" + "   ", zubanErr) + "\r" });
            }

            if (DialogResult.Yes == result)
            {
                // The second pass writes the latest revision into every status-"0" row whose zuban
                // is in the map, including repeated zubans.
                for (int i = 0; i < sheet.Rows.Count; i++)
                {
                    if (isGroupHeader(i))
                    {
                        continue;
                    }

                    if (!sheet.Cells[i, colIdx_MEISAI_STATUS].Text.Equals("0"))
                    {
                        continue;
                    }

                    if (newKaiteiNo.ContainsKey(sheet.Cells[i, colIdx_Zuban].Text))
                    {
                        sheet.Cells[i, colIdx_DELTA_NO].Text = newKaiteiNo[sheet.Cells[i, colIdx_Zuban].Text];
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 最新の改訂Noを取得する
        /// </summary>
        /// <param name="zuban"></param>
        private Dictionary<string, string> getKaiteiNo(string zuban)
        {
            Dictionary<string, string> kaiteiInfoList = new Dictionary<string, string>();
            using (DmsWebRequest webRequest = new DmsWebRequest(this))
            {
                // Asks for the "KAITEI" process type with the zuban as record name.
                webRequest.ProcId = ProcDefine.REF0001;    // 参照系相互通信実行
                webRequest.WebAPI = WebAPIDefine.REF0001_008;// 他パッケージへ改訂情報取得リクエストを実行する
                webRequest.SetParams(SEARCH_REQ_PARAMS.ProcType.ToString(), "KAITEI");
                webRequest.SetParams(SEARCH_REQ_PARAMS_KAITEI.RECORD_NAME.ToString(), zuban);

                Task<bool> task = webRequest.DoPostAsync(true, "");
                // task.Result blocks the calling thread until the post finishes.
                bool result = task.Result;

                if (result)
                {
                    // メッセージが存在していたら表示する。
                    if (DmsMessage.IsCanContinu(webRequest.ResMessageId) == false)
                    {
                        // Close is requested when the response message does not allow continuing,
                        // but the method still reads and returns the values.
                        Close();
                    }
                    // Error records returned with the response are shown together in one bulk
                    // message.
                    List<DmsRecordFile> files = webRequest.DeserializeObject<List<DmsRecordFile>>(SAVE_RES_PARAMS.ErrorRecords.ToString());
                    if (files != null && files.Count > 0)
                    {
                        DMSMessageBox.ShowProccessErrorBulk(webRequest.ProcName, files);
                    }
                }

                // Both keys are added even when the post result is false; checkKaiteiNo treats a
                // null or blank CON_KAITEI_NO as "0".
                kaiteiInfoList.Add(CON_KAITEI_NO,webRequest.DeserializeObject<string>(CON_KAITEI_NO));
                kaiteiInfoList.Add(CON_SHONIN_DATE, webRequest.DeserializeObject<string> (CON_SHONIN_DATE));
            }

            return kaiteiInfoList;
        }

        /// <summary>
        /// 内数フラグ立っていたら、括弧書きにする処理
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="alpha"></param>
        private void uchisuReEditAlpha(DataRow dr, string alpha)
        {
            // Column names are built from a prefix, alpha and a suffix; when that flag column
            // holds "1", a quantity of 3 in the matching SURYO column becomes "(3)".
            if (dr[CON_CONTROL_UCHISU + alpha + CON_CONTROL_FLG].Equals("1"))
            {
                dr[CON_CONTROL_SURYO + alpha] = "(" + dr[CON_CONTROL_SURYO + alpha].ToString() + ")";
            }
        }

        /// <summary>表示している部品表明細のY軸の長さ調整処理</summary>
        private void adjustMeisaiHeight()
        {
            // The grid height is Lay_Main.Bottom minus the height of each visible panel and
            // splBottomBuffer; for example, with Bottom 800, only Lay_Kaitei visible at 150 and a
            // buffer of 10, the height is 640. Hidden panels subtract nothing.
            Spr_Result.Height = Lay_Main.Bottom
                                - (Lay_ImportBase.Visible ? Lay_ImportBase.Height : 0)
                                - (Lay_Kaitei.Visible ? Lay_Kaitei.Height : 0)
                                - (Lay_WorkBase.Visible ? Lay_WorkBase.Height : 0)
                                - (Lay_Kiji.Visible ? Lay_Kiji.Height : 0)
                                - splBottomBuffer
                                - 0;
        }

        #region   画面起動後に利用制御されている操作可否を変更するメソッド

        /// <summary>採番タブの制御項目利用不可にする</summary>
        private void saibanControlDisable()
        {
            // Turns off the numbering-tab inputs and Btn_Saiban; nothing in this method turns them
            // back on.
            Cmb_Seihin.Enabled = false;
            Txt_Hinmei.Enabled = false;
            Txt_Katashiki.Enabled = false;
            Btn_Saiban.Enabled = false;
            Txt_DraftingName.Enabled = false;
            Txt_DraftingDate.Enabled = false;
        }

        /// <summary>画面項目の操作可否変更メソッド</summary>
        /// <param name="Enabled">true:利用可／false:利用不可</param>
        private void ControlEnabled(bool Enabled)
        {
            // Only the direct child controls of each panel are changed; Txt_Kiji is set on its
            // own.
            foreach (Control i in Lay_Import.Controls)
            {
                i.Enabled = Enabled;
            }

            foreach (Control i in Lay_Work.Controls)
            {
                i.Enabled = Enabled;
            }

            Txt_Kiji.Enabled = Enabled;

            foreach (Control i in Lay_WorkCheck.Controls)
            {
                i.Enabled = Enabled;
            }

            foreach (Control i in Lay_Button.Controls)
            {
                i.Enabled = Enabled;
            }
        }
        #endregion

        #region   イベント

        // #1012 留予定中の図番を紐づけるかの確認メッセージ判断
        // #1012 再読込処理移動したため、処理内容大幅変更
        private async void Btn_Ryuyo_Click(object sender, EventArgs e)
        {
            // Only runs the clear button's handler with the same sender and arguments.
            Btn_Clear_Click(sender, e);
        }

        /// <summary>
        /// 最初に非表示状態で画面を表示
        /// 画面起動終了後に利用制御されている項目を活性化する。
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ</param>
        private void GP0001R_Buhinhyo_Shown(object sender, EventArgs e)
        {
            try
            {
                // Skips the startup logic in the designer.
                if (DesignMode)
                {
                    return;
                }

                // When isShow is false, the form closes right after it is shown.
                if (!isShow)
                {
                    //画面を閉じる
                    Close();
                    return;
                }

                // The revision-change list opens before the form is attached to the main window.
                if (kaiteiChangeList.Count() > 0)
                {
                    openGP0001R_KaiteiNoChangeList(kaiteiChangeList);
                }
                CommonAction.SetParentToMain(this, false);
            }
            catch (Exception exp)
            {
                // Startup errors are shown to the user and not rethrown.
                ShowException(exp);
            }
        }

        /// <summary>終了ボタンを押した場合の処理
        /// 
        /// #551 
        /// </summary>
        private void GP0001R_Buhinhyo_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The main window's folders are refreshed only when isUpdated is set, with an empty
            // folder-type list.
            if (isUpdated)
            {
                //フォルダ再起動
                Form tmpParent = Owner ?? OwnerForm;
                // The direct owner is checked first; if it is not the main form, getMainForm
                // searches further up the chain.
                if (tmpParent is G0002P_Main)
                {
                    ((G0002P_Main)tmpParent).Refresh(new List<DmsCommonConstValue.FOLDER_TYPE>());
                }
                else
                {
                    // A null result means no main form was found, and no refresh runs.
                    DmsBaseForm gainMainForm = getMainForm((DmsBaseForm)tmpParent);
                    
                    if (gainMainForm != null)
                    {
                        ((G0002P_Main)gainMainForm).Refresh(new List<DmsCommonConstValue.FOLDER_TYPE>());
                    }
                }
            }
        }
        #endregion

        #region   grouping処理

        ///Spreadのグループ化
        private void groupOnSpread()
        {
            SheetView sheet = Spr_Result.ActiveSheet;

            // An empty grid is left as it is.
            if (sheet.Rows.Count == 0)
            {
                // #495 下向き新規行削除すると落ちる対応
                return;
            }

            //SpreadがGroupModeではない場合、Grouping処理を行う。
            if (sheet.Models.Data is GroupDataModel)
            {
                // A grid that is already grouped returns here without restyling, so row colors and
                // locks keep their earlier state.
                return;
            }

            // A single group setting with black text replaces the sheet's group info.
            GroupInfo groupInfo = new GroupInfo();

            groupInfo.ForeColor = Color.Black;

            GroupInfoCollection groupInfoCol = new GroupInfoCollection();
            groupInfoCol.AddRange(new GroupInfo[] { groupInfo });

            sheet.GroupInfos = groupInfoCol;

            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                if (isGroupHeader(i))
                {
                    continue;
                }

                // True when MEISAI_STATUS is "0", the active state that checkKaiteiNo also uses.
                bool isStatusOne = sheet.Cells[i, colIdx_MEISAI_STATUS].Text.Equals("0");

                if (!isStatusOne)
                {
                    // Non-"0" rows get the delete colors and are locked, and their KOBAN cell is
                    // locked too.
                    sheet.Rows[i].BackColor = DEL_BACK_COLOR;
                    sheet.Rows[i].ForeColor = DEL_FORE_COLOR;
                    sheet.Rows[i].Locked = !isStatusOne;

                    // #1021 追加、改訂Noは変更できるようにしてほしい
                    if (sheet.Cells[i, colIdx_MEISAI_STATUS].Text.Equals("2")
                        || sheet.Cells[i, colIdx_MEISAI_STATUS].Text.Equals("4"))
                    {
                        // Status "2" or "4" rows keep the KAITEI_KIGO cell editable inside the
                        // locked row.
                        sheet.Cells[i, colIdx_KAITEI_KIGO].Locked = false;
                    }
                    else
                    {
                        sheet.Cells[i, colIdx_KAITEI_KIGO].Locked = !isStatusOne;
                    }

                    // #618 取込時に重複取込がある場合、どちらかの行削除となる事を想定して、
                    //      組図 "1" の場合は、班番号を触れないように制御する。
                    // #898 削除した場合は、再取込したとしても班番号更新できません。
                    sheet.Cells[i, colIdx_KOBAN].Locked = (!isStatusOne
                                                            || sheet.Cells[i, colIdx_KUMIZU].Text.Equals("1")); // あり
                }
                else
                {
                    // Status "0" rows get default colors, stay unlocked and keep KAITEI_KIGO
                    // editable; KOBAN is locked only when KUMIZU is "1".
                    sheet.Rows[i].ResetBackColor();
                    sheet.Rows[i].ResetForeColor();
                    sheet.Rows[i].Locked = !isStatusOne;

                    sheet.Cells[i, colIdx_KAITEI_KIGO].Locked = false;
                    sheet.Cells[i, colIdx_KOBAN].Locked = sheet.Cells[i, colIdx_KUMIZU].Text.Equals("1");
                }

                // setImage runs for each data row once colors and locks are set.
                setImage(i);
            }

            // Restores the active row that groupOffSpread saved in currentRowIdx.
            sheet.ActiveRowIndex = currentRowIdx;
        }

        /// <summary>
        /// Spreadのグループ化を解除
        ///  Groupingの際に表示変更したフォントカラーやロック設定を解除する。
        /// </summary>
        private void groupOffSpread()
        {
            /* ==================== グループ解除前のデータ保持処理 ==================== */

            SheetView sheet = Spr_Result.ActiveSheet;

            // An empty grid is left as it is.
            if (sheet.Rows.Count == 0)
            {
                // #495 下向き新規行削除すると落ちる対応
                return;
            }

            if (sheet.Models.Data is GroupDataModel)
            {
                // The active row is saved here so that groupOnSpread can restore it.
                currentRowIdx = sheet.ActiveRowIndex;

                // #397 中に詰まったデータがある行を削除するとGroup解除できなくなる件
                GroupDataModel tmpModel = ((GroupDataModel)sheet.Models.Data);
                if (tmpModel.SortInfo.Length > 0)
                {
                    // The grouped model is swapped back to its TargetModel only when it has sort
                    // info.
                    sheet.Models.Data = tmpModel.TargetModel;
                }
            }

            /* ==================== Groupによって無効とした行を有効に戻す処理 ==================== */

            System.Data.DataTable tmpData = (System.Data.DataTable)Spr_Result.DataSource;

            if (tmpData != null)
            {
                // AcceptChanges commits pending edits in the bound DataTable, so changed rows
                // become Unchanged and deleted rows are removed.
                tmpData.AcceptChanges();
            }
        }

        #endregion   grouping

        #region  serialNo reset/maxNo

        /// <summary>明細行IDをソート/並び替えが行われた場合に、
        ///          改めて自然数にしなおす処理</summary>
        /// <param name="isKobanReset">班番号もリセットするか</param>
        private void resetMeisaiId(bool isKobanReset = false)
        {
            // For rows header, A (KUMIZU "0"), B (KUMIZU "1"), C (KUMIZU "0"), MEISAI_ID becomes
            // 1, 2, 3; with isKobanReset, KOBAN becomes 1 for A and 2 for C, and B's is left as it
            // is.
            int resetId = 1, shishakuNo = 1;

            SheetView sheet = Spr_Result.ActiveSheet;
            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                if (isGroupHeader(i))
                {
                    continue;
                }

                sheet.Cells[i, colIdx_MEISAI_ID].Value = resetId;
                resetId++;

                // #618 紐づけ後に全ての行を再採番しても、班番号は割り振らない。
                if (isKobanReset)
                {
                    if (sheet.Cells[i, colIdx_KUMIZU].Text.Equals("0"))
                    {
                        sheet.Cells[i, colIdx_KOBAN].Value = shishakuNo;
                        shishakuNo++;
                    }
                }
            }
        }

        #endregion   serialNO reset

        #region   util

        /// <summary>選択行がGroup情報の行であるかを判定する</summary>
        /// 選択行がGroup情報の場合はTrue
        /// <param name="rowIdx">行Index</param>
        /// <returns></returns>
        private bool isGroupHeader(int rowIdx)
        {
            // A row is a header when its MEISAI_ID text equals one of two localized labels, so a
            // data row must never hold either text in that column.
            var text = Spr_Result.ActiveSheet.Cells[rowIdx, colIdx_MEISAI_ID].Text;

            return text.Equals(DmsLanguage.GetText(LabelId.ID000560))/*行数*/
                   || text.Equals(DmsLanguage.GetText(LabelId.ID000621));
        }

        /// <summary>編集情報の空判定</summary>
        /// <param name="rowIdx">行Index</param>
        /// <returns>true:空行/false:空行ではない</returns>
        private bool isBlankKaitei(int rowIdx)
        {
            // Reads Spr_Kaitei, so rowIdx is a row of that grid, not of Spr_Result.
            SheetView sheet = Spr_Kaitei.ActiveSheet;

            // KAITEI_MEISAI_ID列以外のテキストが空白であれば、trueを返す
            for (int colmun = 0; colmun < sheet.Columns.Count; colmun++)
            {
                // The id column is ignored, so a row holding only an id counts as blank.
                if (colmun == colIdx_Kaitei_Meisai_ID)
                {
                    continue;
                }

                if (!string.IsNullOrWhiteSpace(sheet.Cells[rowIdx, colmun].Text.ToString()))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>部品表明細の空判定</summary>
        /// <param name="rowIdx">行Index</param>
        /// <returns>true:空行/false:空行ではない</returns>
        private bool isBlankMeisai(int rowIdx)
        {
            SheetView sheet = Spr_Result.ActiveSheet;

            // 画面に表示している項目が空白であれば、trueを返す
            for (int colmun = 0; colmun < sheet.Columns.Count; colmun++)
            {
                // Only visible columns other than KOBAN are checked, so values in hidden columns
                // or KOBAN do not make a row non-blank.
                if ((sheet.Columns[colmun].Visible == true)
                     && (colmun != colIdx_KOBAN))
                {
                    if (!string.IsNullOrWhiteSpace(sheet.Cells[rowIdx, colmun].Text.ToString()))
                    {
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion   util
    }
}
