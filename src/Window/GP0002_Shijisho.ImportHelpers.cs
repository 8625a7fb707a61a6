/*
 * Imports instruction-sheet detail rows from an Excel main file, with helpers for reading CSV
 * input and for keyboard editing of the detail spread. ImportShijishoInfoFromMainFile downloads
 * the file to a hidden cache path and reads it with ExcelDataReader. It checks the first
 * worksheet's layout, hands that sheet to ImportShijishoSenIgai, then refreshes the spread rows,
 * colours, input locks and buttons. The CSV helpers choose an encoding from the byte-order mark,
 * find the field separator from the first two lines, and split lines while respecting quotes. The
 * remaining handlers manage clipboard and Delete keys in the spread, and confirm before mail
 * delivery is turned off.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Resources;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Util;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Validation;
using DrawingManagementCommon.Message;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using DrawingManagementParking.Const;
using DrawingManagementParking.Files;
using NPOI.SS.Formula.Functions;
using ExcelDataReader;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 指示書登録サブ機能
    /// </summary>
    public partial class GP0002_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// Errors stop the import with a message and no partial refresh; all exceptions go to
        /// ShowException, and the finally block restores the cursor even after an early return.
        /// </summary>
        private void ImportShijishoInfoFromMainFile(DmsRecordFile mainFileInfo)
        {
            try
            {
                // 拡張子チェック
                var extension = mainFileInfo.DOC_KIND_KBN.ToLower();
                // DOC_KIND_KBN is compared as an extension including the dot, after ToLower, so
                // ".XLSX" is also accepted.
                if (!extension.Equals(".xls") && !extension.Equals(".xlsx"))
                {
                    DMSMessageBox.ShowMessage(MessageId.ES0020, 
                        DmsLanguage.GetText(LabelId.S_LBL_EXCEL));
                    return;
                }

                // SetHiddenPath must run before the download so that Hidden_FilePath names the
                // folder that the file is saved into.
                mainFileInfo.SetHiddenPath();
                string tempSavePath = mainFileInfo.Hidden_FilePath;
                StatusMessage = string.Empty;

                // A false result ends the import silently, because the user cancelled the
                // download.
                if (!mainFileInfo.DowonloadSaveTo(this, isToCahce: true, isSaveDb: false))
                {
                    // ダウンロードキャンセル
                    return;
                }

                // マウスカーソルを砂時計に
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                DataTable shijishoMeisai;
                DataSet shijishoData;

                // The saved file's full path is the hidden folder plus Hidden_FileName.
                tempSavePath = tempSavePath + Path.DirectorySeparatorChar + mainFileInfo.Hidden_FileName;
                // FileShare.ReadWrite lets the file be opened even while another handle still has
                // it open for writing.
                using (var excelStream = File.Open(tempSavePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // CreateReader detects whether the stream is binary xls or OpenXML xlsx, so
                    // one path serves both extensions.
                    using (var excelReader = ExcelDataReader.ExcelReaderFactory.CreateReader(excelStream))
                    {
                        // Without a header-row setting, AsDataSet keeps the first sheet row as
                        // data, so Rows[8] is sheet row 9.
                        shijishoData = excelReader.AsDataSet();
                    }

                }
                // Only the first worksheet is read; other sheets are ignored.
                shijishoMeisai = shijishoData.Tables[0];
                // The column and row minimums (4 and 9) guarantee that Rows[8].ItemArray[3], cell
                // D9, exists before it is read.
                if (shijishoMeisai.Columns.Count < 4)
                {
                    DMSMessageBox.ShowMessage(MessageId.ES0020, DmsLanguage.GetText(LabelId.S_LBL_EXCEL));
                    return;
                }
                else
                {
                    if (shijishoMeisai.Rows.Count < 9)
                    {
                        DMSMessageBox.ShowMessage(MessageId.ES0020, DmsLanguage.GetText(LabelId.S_LBL_EXCEL));
                        return;
                    }
                    string keitaiKbn = keitaiKbn = shijishoMeisai.Rows[8].ItemArray[3].ToString(); ;
                    // Cell D9 must hold exactly "No." to be accepted as the expected layout; any
                    // other value is rejected with ES0020.
                    if (keitaiKbn.Equals("No."))
                    {
                        ImportShijishoSenIgai(shijishoMeisai);
                    }
                    else
                    {
                        DMSMessageBox.ShowMessage(MessageId.ES0020, DmsLanguage.GetText(LabelId.S_LBL_EXCEL));
                        return;
                    }
                }

                // Every spread row is re-evaluated with the flag true once the imported rows are
                // in place.
                for (int i = 0; i < Spr_ShijishoMeisai.ActiveSheet.RowCount; i++)
                {
                    SetZubanZokuseiInfo(i, true);
                }

                // パターンマーク確定フラグの検知処理を行うと同時に、指示書名略称の表示制御を実施する
                ChangeValue();

                Cmb_MailHaishinGroup.SelectedIndex = 0;

                // 背景色変更
                ChangeBackColorMaisaiSpread();
                // 指示書明細スプレッドの入力制御を行う
                EnabledShijishoMaisaiSpread(false);

                // Judgeエラー背景色を元に戻す
                Validator.ResetErrorColor(this);

                // ジャッジボタンの活性・非活性
                EnableJudgeBtn_DelLastRow();

                // The success message is reached only if every refresh step above completed
                // without throwing.
                DMSMessageBox.ShowMessage(MessageId.I0001, DmsLanguage.GetText(LabelId.S_LBL_IMPORT));
                Txt_ShijishoNoYobidashi.Text = string.Empty;
            }
            catch (Exception exception)
            {
                this.ShowException(exception);
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// CSVデータの文字コードを判定する.
        /// </summary>
        /// <param name="filePath"> ファイルパス </param>
        /// <param name="encoding"> 文字コード </param>
        /// <returns>取得に成功した場合はtrueを返す。</returns>
        private bool JudgeEndode(string filePath, out Encoding encoding)
        {
            // Any file shorter than 3 bytes is rejected with encoding left null, since it cannot
            // be checked for a BOM.
            encoding = null;
            byte[] bytes = System.IO.File.ReadAllBytes(filePath);
            if (bytes.Length < 3)
                return false;

            // A UTF-8 byte-order mark (EF BB BF) selects UTF-8; the encoder writes a BOM and
            // throws on invalid bytes.
            if (bytes[0] == 0xef && bytes[1] == 0xbb && bytes[2] == 0xbf)
            {
                encoding = new System.Text.UTF8Encoding(true, true);
                return true;
            }

            // Any file without that mark is assumed to be Shift_JIS, so this method returns true
            // for every file of 3 or more bytes.
            encoding = Encoding.GetEncoding("Shift_JIS");
            return true;
        }

        /// <summary>
        /// CSVデータの分割文字を判定する.
        /// 一行目のタイトル「指示書CSVデータ」と二行目右の一文字を取得する.
        /// </summary>
        /// <param name="sr"> StreamReaderオブジェクト </param>
        /// <param name="line"> 一行目の文字列 </param>
        /// <param name="splitChar"> 判定結果 </param>
        /// <returns>判定結果</returns>
        private bool JudgeSplitChar(System.IO.StreamReader sr, string line, out string splitChar)
        {
            splitChar = string.Empty;

            if (line == null)
            {
                DMSMessageBox.ShowMessage(MessageId.ES0021, DmsLanguage.GetText(LabelId.S_LBL_CSV));
                return false;
            }

            // pos is 1 when the first line opens with a quote, so the title check and the offsets
            // below skip it.
            int pos = line.StartsWith("\"") ? 1 : 0;
            if (line.Substring(pos).IndexOf("指示書CSVデータ") != 0)
            {
                DMSMessageBox.ShowMessage(MessageId.ES0021, DmsLanguage.GetText(LabelId.S_LBL_CSV));
                return false;
            }

            string secondLine = sr.ReadLine();
            // The minimum length guarantees that the Substring index used below lies inside the
            // second line.
            if (secondLine == null || secondLine.Length < pos * 2 + "【指示書番号】".Length + 1)
            {
                DMSMessageBox.ShowMessage(MessageId.ES0021, DmsLanguage.GetText(LabelId.S_LBL_EXCEL));
                return false;
            }

            // The separator is the character just after the label "【指示書番号】" (7 characters);
            // unquoted it is at index 7, quoted it is at 1+7+1=9, past the closing quote.
            splitChar = secondLine.Substring(pos + "【指示書番号】".Length + pos, 1);
            if (!splitChar.Equals(",") && !splitChar.Equals("\t"))
            {
                DMSMessageBox.ShowMessage(MessageId.ES0021, DmsLanguage.GetText(LabelId.S_LBL_EXCEL));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 指定された区切り文字列を用いてクォーテーションを考慮した分割を行う.
        /// </summary>
        /// <param name="line"> 文字列 </param>
        /// <param name="splitChar"> 分割文字列 </param>
        /// <returns> 分割された要素が格納された配列 </returns>
        private string[] splitLine(string line, string splitChar)
        {
            string chr = string.Empty;
            string buf = string.Empty;
            bool mode = false;
            List<string> strArray = new List<string>();

            // Encoded line-break tokens become real line breaks first, so a field can carry
            // multi-line text.
            line = line.Replace(CSV_NEW_LINE, Environment.NewLine);

            for (int i = 0; i < line.Length; i++)
            {
                chr = line.Substring(i, 1);
                // A quote toggles quoted mode and is not kept. Inside quotes, a doubled quote adds
                // one literal quote: for a,b separated by "," in the input "a""b",c the result is
                // [a"b, c].
                if (chr.Equals("\""))
                {
                    if (mode && i + 1 < line.Length && line.Substring(i + 1, 1).Equals("\""))
                    {
                        buf += chr;
                    }
                    mode = !mode;
                }
                else if (chr.Equals(splitChar) & mode)
                {
                    buf += chr;
                }
                else if (chr.Equals(splitChar) && !mode)
                {
                    // An unquoted separator closes the current field; an empty field between two
                    // separators is kept as an empty string.
                    strArray.Add(buf);
                    buf = string.Empty;
                }
                else
                {
                    buf += chr;
                }
            }

            // The last field is always added, so n separators give n+1 elements, and an empty line
            // gives one empty element.
            strArray.Add(buf);
            return strArray.ToArray();
        }

        #region 指示書明細スプレッド　イベント
        /// <summary>
        /// 指示書明細スプレッドKeyDownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spr_ShijishoMeisai_KeyDown(object sender, KeyEventArgs e)
        {
            // Clipboard shortcuts and Delete are handled here, and every edit made here is
            // reported to the change handler at the end.
            var sheet = Spr_ShijishoMeisai.ActiveSheet;
            bool isDataChanged = false;

            // コピー処理
            if (e.Control && e.Control && e.KeyCode == Keys.C)
            {
                // A cell that is empty or whitespace-only is not copied, so the clipboard keeps
                // its previous content.
                if (!string.IsNullOrWhiteSpace(sheet.ActiveCell.Text))
                {
                    Clipboard.SetText(sheet.ActiveCell.Text);
                }
            }

            // カット処理
            if (e.Control && e.Control && e.KeyCode == Keys.X)
            {
                if (!string.IsNullOrWhiteSpace(sheet.ActiveCell.Text))
                {
                    Clipboard.SetText(sheet.ActiveCell.Text);
                    // Cut copies from locked cells as well, but only clears unlocked ones.
                    if (!sheet.ActiveCell.Locked)
                    {
                        sheet.ActiveCell.ResetValue();
                        isDataChanged = true;
                    }
                }
            }

            // ペースト処理
            if (e.Control && e.Control && e.KeyCode == Keys.V)
            {
                if (Clipboard.ContainsText() && !sheet.ActiveCell.Locked)
                {
                    // Before it is compared or written, the clipboard text is passed through
                    // replaceLineBreak with an empty replacement.
                    string value = replaceLineBreak(Clipboard.GetText(), string.Empty);
                    // Pasting identical text is skipped so that no change processing runs.
                    if (sheet.ActiveCell.Text != value)
                    {
                        sheet.ActiveCell.Text = value;
                        isDataChanged = true;
                    }
                }
            }

            // Delete処理
            if (!e.Control && !e.Alt && !e.Shift && e.KeyCode == Keys.Delete)
            {
                // The spread's own Delete handling is suppressed; only an unlocked, non-empty cell
                // is reset below.
                e.Handled = true;  // Deleteキーによる削除処理を無効にする
                if (!sheet.ActiveCell.Locked)
                {
                    if (!string.IsNullOrEmpty(sheet.ActiveCell.Text))
                    {
                        sheet.ActiveCell.ResetValue();
                        isDataChanged = true;
                    }
                }
            }

            if (isDataChanged)
            {
                // The edit is passed to Spr_ShijishoDetailInfo_Change with the active cell's row
                // and column, as if it came from a cell change.
                Spr_ShijishoDetailInfo_Change(sender,
                    new ChangeEventArgs(Spr_ShijishoMeisai.GetRootWorkbook(), sheet.ActiveCell.Row.Index, sheet.ActiveCell.Column.Index));
            }
        }
        #endregion

        /// <summary>
        /// 取り込み時の列項目によって利用不可になる列はデータを消す
        /// </summary>
        /// <param name="shijishoMeisai"></param>
        private void resetNonUsingColumnData(DataTable shijishoMeisai)
        {
            // Column names come from the TBW_SHIJISHO_MEISAI enum names, so the table must contain
            // those columns or the indexer throws.
            foreach (DataRow row in shijishoMeisai.Rows)
            {
                // 取込対象外の項目はCSV取込の場合は使わない
                row[TBW_SHIJISHO_MEISAI.SOZAI.ToString()] = string.Empty;
                row[TBW_SHIJISHO_MEISAI.SIAGE.ToString()] = string.Empty;
                // Every row is marked as not deleted ("0") at the same time.
                row[TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString()] = "0";
            }
        }
        /// <summary>
        /// 手動制御所制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Chk_MaileHaishin_ClickEvent(Object sender, EventArgs e)
        {
            //チェックを外す場合確認メッセージ費
            if (!Chk_MaileHaishin.Checked)
            {
                // Unchecking needs confirmation: any answer but Yes puts the check back.
                if (System.Windows.Forms.DialogResult.Yes != DMSMessageBox.ShowMessage(MessageId.QP0002))
                {
                    Chk_MaileHaishin.Checked = true;
                }
                else
                {
                    // After confirmation the group selection text is cleared, and the S_LBL_600
                    // message is shown in its place.
                    Chk_MaileHaishin.Checked = false;
                    Cmb_MailHaishinGroup.Text = "";
                    //コメント処理
                    Lbl_MaileHaishinMessage.LabelTypeId = LabelId.S_LBL_600;
                }
            }
            else
            {
                //コメント処理
                Lbl_MaileHaishinMessage.LabelTypeId = LabelId.S_EMPTY;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only during explicit disposal, while
            // base.Dispose always runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
