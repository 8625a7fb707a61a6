/*
 * Handles part of the instruction-sheet registration form. It imports detail rows from an Excel
 * main file: it checks the extension, downloads the file to its hidden location, reads the first
 * worksheet with ExcelDataReader and checks the sheet's shape and a marker cell. It then hands the
 * table to ImportShijishoSenIgai and refreshes the per-row attributes and the form state.
 * Clipboard keys on the detail spreadsheet send cut, delete and paste through the same handlers as
 * manual cell edits, and only while the sheet is checked out. The rest covers the mail-delivery
 * checkbox confirmation, the legend, shortcut keys and disposal.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Validation;
using DrawingManagementCommon.Common;
using DrawingManagementParking.Const;
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;
using FarPoint.Win.Spread.Model;
using DrawingManagementParking.Common;
using ExcelDataReader;
using CellRange = FarPoint.Win.Spread.Model.CellRange;



namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 指示書登録
    /// </summary>
    public partial class GP0002A_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// 指示書メールファイル取込
        /// </summary>
        /// <param name="mainFileInfo">メインファイル情報</param>
        private void ImportShijishoInfoFromMainFile(DmsRecordFile mainFileInfo)
        {
            // Any exception is shown through ShowException. The finally block puts the cursor back
            // even when a format check returns early.
            try
            {
                // 拡張子によって取込を切り分ける。

                string importExe = mainFileInfo.DOC_KIND_KBN.ToLower();
                // The extension is lower-cased first, so ".XLSX" is accepted. Anything else, such
                // as ".csv", stops with ES0020 before any download happens.
                if (!importExe.Equals(".xls") && !importExe.Equals(".xlsx"))
                {
                    // 処理対象外のファイル
                    DMSMessageBox.ShowMessage("ES0020", DmsLanguage.GetText(LabelId.File));
                    return;
                }

                // Hidden_FilePath is read only after SetHiddenPath has run on the same object.
                mainFileInfo.SetHiddenPath();
                string path = mainFileInfo.Hidden_FilePath;

                StatusMessage = "";
                // A false result ends the import here without a message of its own.
                if (mainFileInfo.DowonloadSaveTo(this,true,false) == false)
                {
                    // 取込に失敗した場合、終了する。
                    return;
                }
                // The wait cursor is set only after the download succeeds.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                DataSet dsMail;
                // FileShare.ReadWrite lets the file open even while another handle has it open for
                // writing. CreateReader picks the xls or xlsx reader from the stream's content.
                using (var stream = File.Open(path + Path.DirectorySeparatorChar + mainFileInfo.Hidden_FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (var reader = ExcelReaderFactory.CreateReader(stream))
                    {
                        // AsDataSet makes one DataTable per worksheet. With no header option, the
                        // first sheet row is data row 0, so Rows[8] is sheet row 9.
                        dsMail = reader.AsDataSet();
                    }
                }


                // Only the first worksheet is used; any other sheets are ignored.
                DataTable importDt = dsMail.Tables[0];

                // These two size checks keep the Rows[8].ItemArray[3] read below in range. It
                // needs at least 4 columns and 9 rows.
                if (importDt.Columns.Count < 4)
                {
                    //指定のフォーマットでない
                    DMSMessageBox.ShowMessage("ES0020", DmsLanguage.GetText(LabelId.File));
                    return;
                }
                if (importDt.Rows.Count < 9)
                {
                    //指定のフォーマットでない
                    DMSMessageBox.ShowMessage("ES0020", DmsLanguage.GetText(LabelId.File));
                    return;
                }

                string excelVer;
                // The marker cell is D9 (row index 8, column index 3). It must equal "No."
                // exactly, since string.Equals here is ordinal and case-sensitive.
                excelVer = excelVer = importDt.Rows[8].ItemArray[3].ToString();
                if (excelVer.Equals("No."))
                {
                    //先願用フォーマット
                    ImportShijishoSenIgai(importDt);
                }
                else
                {
                    //指定のフォーマットでない
                    DMSMessageBox.ShowMessage("ES0020", DmsLanguage.GetText(LabelId.File));
                    return;
                }

                // Each row of the active detail sheet is refreshed after the import.
                for (int i = 0; i < Spr_ShijishoMeisai.ActiveSheet.RowCount; i++)
                {
                    SetZubanZokuseiInfo(i, true);
                }

                // 画面変更ありにする
                ChangeValue();

                // メール配信グループと右上の指示書情報（表示）は初期化
                Cmb_MailHaishinGroup.SelectedIndex = 0;

                // 指示書明細の背景色を設定する。
                ChangeBackColorMaisaiSpread();

                // 指示書明細の編集可、不可を切り替える。
                EnabledShijishoMaisaiSpread(false);

                // エラー色を解除する
                Validator.ResetErrorColor(this);
                // Runs after the new rows are in place, so the button state reflects the imported
                // row count.
                EnableJudgeBtn_DelLastRow();

                // 指示書明細を取り込んだメッセージを表示する
                DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.Analysis));
                // The call-number and sequence boxes are cleared only on a successful import.
                // Every early return leaves them as they were.
                Txt_ShijishoNoYobidashi.Text = "";
                Txt_Tehaiseqno.Text = string.Empty;
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
            finally 
            { 
            System.Windows.Forms.Cursor.Current = 
                                System.Windows.Forms.Cursors.Default; 
            } 
        }

        #region 【スプレッドキーダウン】

        /// <summary>
        /// 指示書明細スプレッドキーダウンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spr_ShijishoMeisai_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Nothing runs in the designer.
                if (this.DesignMode) return;

                SheetView sheet = Spr_ShijishoMeisai.ActiveSheet;
                // Only the first selection range is used for cut, delete and paste.
                CellRange cr = Spr_ShijishoMeisai.ActiveSheet.GetSelection(0);

                // クリップボード処理判定
                ShijishoCommonFunc.KEY_TYPE clipBoardProcType;
                // Maps the key event to COPY, CUT, DELETE or PASTE. Any other key returns false
                // and the event is ignored.
                bool isClipBoardAction = fnc.IsClipBoardProc(e, out clipBoardProcType);

                // クリップボード処理がない場合は終了
                if (!isClipBoardAction) return;
                string copyStr;

                // 処理前チェック&値クリップボードにコピー
                if (!fnc.MeisaiCheckAndCopy(sheet, clipBoardProcType, out copyStr)) { return; }

                if (clipBoardProcType == ShijishoCommonFunc.KEY_TYPE.COPY || clipBoardProcType == ShijishoCommonFunc.KEY_TYPE.CUT)
                {
                    // コピー、切り取りの場合は文字列をコピー
                    if (!string.IsNullOrWhiteSpace(copyStr))
                    {
                        // Clipboard.SetText throws on a null or empty string, so blank text is not
                        // placed on the clipboard.
                        Clipboard.SetText(copyStr);
                    }

                    // コピーの場合は即時終了
                    if (clipBoardProcType == ShijishoCommonFunc.KEY_TYPE.COPY) return;
                }

                // Copy has already returned above. Cut has put its text on the clipboard, but cut,
                // delete and paste change cells only while the sheet is checked out ("1").
                if (!"1".Equals(this.isCheckOut))
                {
                    return;
                }

                // 選択範囲取得
                var range = fnc.GetSelectedRange(cr);
                int rowFrom = range[ShijishoCommonFunc.KEY_RANGE.RowFrom];
                int rowTo = range[ShijishoCommonFunc.KEY_RANGE.RowTo];
                int colFrom = range[ShijishoCommonFunc.KEY_RANGE.ColFrom];
                int colTo = range[ShijishoCommonFunc.KEY_RANGE.ColTo];

                if (clipBoardProcType == ShijishoCommonFunc.KEY_TYPE.CUT || clipBoardProcType == ShijishoCommonFunc.KEY_TYPE.DELETE)
                {
                    // 切り取りの場合は値をリセット
                    List<string> resetValList = fnc.GetResetValueList(range);

                    foreach (string key in resetValList)
                    {
                        // Each entry is a "row,col" string. A malformed entry makes int.Parse
                        // throw, which is caught and shown.
                        string[] spKey = key.Split(',');
                        // セルChange処理・・・チェック処理が走るのでValue欄だけ代入したい場合は使えない
                        Spr_ShijishoDetailInfo_Change(sender, new ChangeEventArgs(Spr_ShijishoMeisai.GetRootWorkbook(), int.Parse(spKey[0]), int.Parse(spKey[1])));
                    }
                    // Cut and delete end here after the cells are reset, so they never reach the
                    // paste branch.
                    return;
                }
                else if (clipBoardProcType == ShijishoCommonFunc.KEY_TYPE.PASTE)
                {
                    // 貼り付けの場合
                    if (!Clipboard.ContainsText())
                    {
                        // クリップボードに文字列データがなかったら終了
                        return;
                    }

                    // クリップボードから文字列リスト取得
                    string[][] clipboardPasteStringList;
                    if (!fnc.GetClipboardPasteString(out clipboardPasteStringList))
                    {
                        return;
                    }

                    // Adds as many rows as the pasted lines need beyond the sheet's end. For
                    // example, with 10 rows, rowFrom 7 and 5 clipboard lines: 5 - (10 - 7) = 2
                    // rows are added. A zero or negative result adds none.
                    int addRowCnt = (clipboardPasteStringList.Length) - (sheet.RowCount - rowFrom);
                    if (addRowCnt > 0)
                    {
                        for (int i = 0; i < addRowCnt; i ++)
                        {
                            // Rows are added through the add-row button handler, so they get the
                            // same setup as a manual add.
                            Btn_ShijishoMeisaiAddRow_Click(sender, new EventArgs());
                        }
                    }

                    // 貼り付け 
                    fnc.SetPasteValueList(clipboardPasteStringList, rowFrom, colFrom);
                    return;
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        #endregion


        #region 【その他メソッド】

        /// <summary>
        /// セルバリューチェンジ
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <param name="colIdx"></param>
        public void ProcCellValueChange(int rowIdx, int colIdx, bool isCheckBoxType)
        {
            // Gives callers the same paths as UI edits. Checkbox cells go through the
            // ButtonClicked handler with a new FpCheckBox editor, and other cells go through the
            // change handler with its checks.
            if (isCheckBoxType)
            {
                Cell cell = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIdx, colIdx];
                Spr_ShijishoMeisai_ButtonClicked(Spr_ShijishoMeisai, new EditorNotifyEventArgs(Spr_ShijishoMeisai.GetRootWorkbook(), new FpCheckBox(), rowIdx, colIdx));
            }
            else
            {
                Spr_ShijishoDetailInfo_Change(Spr_ShijishoMeisai, new ChangeEventArgs(Spr_ShijishoMeisai.GetRootWorkbook(), rowIdx, colIdx));
            }
        }

        /// <summary>
        /// スプレッドからDataTableへ指定列の値をクリア
        /// </summary>
        /// <param name="shijishoMeisai"></param>
        private void resetNonUsingColumnData(DataTable shijishoMeisai)
        {
            // Works on the DataTable, not the spreadsheet. Every row gets empty SOZAI and SIAGE
            // values and ROW_DEL_FLG "0", and an empty table is left unchanged.
            foreach (DataRow row in shijishoMeisai.Rows)
            {
                row[TBW_SHIJISHO_MEISAI.SOZAI.ToString()] = string.Empty;
                row[TBW_SHIJISHO_MEISAI.SIAGE.ToString()] = string.Empty;
                row[TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString()] = "0";
            }
        }
        #endregion

        #region 【メール配信ClickEvent】
        /// <summary>
        /// メール配信チェックボックスチェックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_MaileHaishin_ClickEvent(object sender, EventArgs e)
        {
            try
            {
                // Unchecking asks QP0002 first. Any answer other than Yes checks the box again.
                if (!Chk_MaileHaishin.Checked)
                {
                    if (System.Windows.Forms.DialogResult.Yes != DMSMessageBox.ShowMessage("QP0002"))
                    {
                        Chk_MaileHaishin.Checked = true;
                    }
                    else
                    {
                        Chk_MaileHaishin.Checked = false;
                        // Confirmed off: the group text is cleared and the message label switches
                        // to A00812.
                        Cmb_MailHaishinGroup.Text = "";
                        Lbl_MaileHaishinMessage.LabelTypeId = LabelId.A00812;
                    }
                }
                else
                {
                    // Checking needs no confirmation and only resets the label style.
                    Lbl_MaileHaishinMessage.LabelTypeId = LabelId.FormBlack;
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        #endregion

        /// <summary>
        /// 凡例表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Lbl_Hanrei_Click(object sender, EventArgs e)
        {
            // The legend display is handled by the shared helper.
            try
            {
                // 凡例表示
                this.fnc.ShowExplanatory();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            // Shortcut key handling is handled by SetShortcutKeys for this form's key events.
            try
            {
                // ショートカットキーの制御
                SetShortcutKeys.ShortcutKeyOpen(e);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and only when it exists. The base
            // class is always disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
