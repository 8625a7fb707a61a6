/*
 * Event handlers for the instruction-sheet form. On first display the form runs a check-in save
 * and closes itself if the save reports success. The buttons export or import CSV through the
 * helper `fnc`, load an Excel workbook into the detail spread, and append or delete the last
 * detail row. The image clicks show or hide sections, and two text boxes force their input to
 * upper case. The detail handlers share the spread `Spr_ShijishoMeisai`, whose data source is
 * treated as a DataTable. Each handler catches any exception and reports it with
 * `DmsSendException.doAsync`, passing the current user id and the form name.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Log;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Print;
using DrawingManagementCommon.Validation;
using DrawingManagementCommon.Util;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using DrawingManagementParking.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using ExcelDataReader;

namespace DrawingManagementParking.Window
{
    public partial class GP0002A_Shijisho : DmsBaseForm
    {
            /// <summary>
            /// Runs as soon as the form is shown. It calls DoSaveProcess with the CHECKIN save type
            /// and closes the form only when that call returns true; otherwise the form stays open
            /// for normal editing.
            /// </summary>
            private async void BaseForm_Shown(object sender, EventArgs e)
            {
                try
                {
                    if (DoSaveProcess(ShijishoCommonFunc.SAVE_TYPE.CHECKIN, true))
                    {
                        Close();
                    }
                }
                catch (Exception ex)
                {
                    await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
                }
            }

            #region ボタンクリックイベント
            /// <summary>
            /// 指示書CSV出力ボタンクリック処理
            /// </summary>
            /// <param name="sender">イベントの発生源</param>
            /// <param name="e">イベント オブジェクト</param>
            private async void Btn_ShijishoOutputCSV_Click(object sender, EventArgs e)
            {
                try
                {
                    // Export is left entirely to the helper, so this handler only adds exception
                    // reporting.
                    fnc.OutputCSV();
                }
                catch (Exception ex)
                {
                    await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                }
            }

            /// <summary>
            /// 指示書CSV取込ボタンクリック処理
            /// </summary>
            /// <param name="sender">イベントの発生源</param>
            /// <param name="e">イベント オブジェクト</param>
            private async void Btn_ShijishoInputCSV_Click(object sender, EventArgs e)
            {
                try
                {
                    // Passes the form's `listConfAry` to the helper, which performs the whole
                    // import.
                    fnc.ImportCSV(listConfAry);
                }
                catch (Exception ex)
                {
                    await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                }
                finally
                {
                    // Restores the default cursor whether the import finishes or throws.
                    Cursor.Current = Cursors.Default;
                }
            }

            /// <summary>
            /// 指示書CSV(全体表)ボタンクリック処理
            /// </summary>
            /// <param name="sender">イベントの発生源</param>
            /// <param name="e">イベント オブジェクト</param>
            private async void Btn_ShijishoInputCSVZentai_Click(object sender, EventArgs e)
            {
                try
                {
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.InitialDirectory = "";
                    ofd.Filter = "Excelブック(*.xls;*.xlsx)|*.xls;*.xlsx";
                    ofd.Title = "指示書ファイルを選択してください";

                    // If the dialog is cancelled, nothing on the form changes.
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        StatusMessage = "";
                        Cursor.Current = Cursors.WaitCursor;

                        DataSet ds = null;
                        // Opening with FileShare.ReadWrite lets the workbook be read even while
                        // another program still has it open for writing.
                        using (var stream = File.Open(ofd.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            using (var reader = ExcelReaderFactory.CreateReader(stream))
                            {
                                // AsDataSet is called without a header-row setting, so each sheet
                                // becomes a DataTable whose row and column indexes match raw cell
                                // positions.
                                ds = reader.AsDataSet();
                            }
                        }
                        // Only the first worksheet is examined.
                        DataTable dt = ds.Tables[0];
                        // The layout checks below read row index 8, column index 3 (the ninth row,
                        // fourth column). A sheet therefore needs at least 4 columns and 9 rows
                        // before that cell can be read.
                        if (dt.Columns.Count < 4)
                        {
                            DMSMessageBox.ShowMessage("ES0020", DmsLanguage.GetText(LabelId.Lbl_InitialFileErrMsg));
                            return;
                        }
                        if (dt.Rows.Count < 9)
                        {
                            DMSMessageBox.ShowMessage("ES0020", DmsLanguage.GetText(LabelId.Lbl_InitialFileErrMsg));
                            return;
                        }
                        string strNo = dt.Rows[8].ItemArray[3].ToString();
                        // The marker cell must hold exactly "No." with this case; any other value
                        // is rejected as a wrong file layout.
                        if (strNo.Equals("No."))
                        {
                            ImportShijishoSenIgai(dt);
                        }
                        else
                        {
                            DMSMessageBox.ShowMessage("ES0020", DmsLanguage.GetText(LabelId.Lbl_InitialFileErrMsg));
                            return;
                        }

                        // After the import, attribute information is set again for every row now
                        // in the detail spread, with the flag true.
                        for (int i = 0; i < Spr_ShijishoMeisai.ActiveSheet.RowCount; i++)
                        {
                            SetZubanZokuseiInfo(i, true);
                        }

                        // The steps below must run after the rows are loaded. They recompute the
                        // values, reset the mail group to its first entry, recolour and lock the
                        // detail spread, clear earlier validation colours, and update the delete
                        // button. The success message comes next, and the arrangement sequence
                        // number is cleared last.
                        ChangeValue();

                        Cmb_MailHaishinGroup.SelectedIndex = 0;

                        ChangeBackColorMaisaiSpread();
                        EnabledShijishoMaisaiSpread(false);
                        Validator.ResetErrorColor(this);

                        EnableJudgeBtn_DelLastRow();

                        DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.Lbl_InitialOKMsg));

                        Txt_Tehaiseqno.Text = string.Empty;
                    }
                }
                catch (Exception ex)
                {
                    await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                }
                finally
                {
                    // Also runs on the early returns for a bad layout, so a wait cursor is not
                    // left on screen.
                    Cursor.Current = Cursors.Default;
                }
            }
            /// <summary>
            /// 行挿入ボタン(小)クリック処理
            /// </summary>
            /// <param name="sender">イベントの発生源</param>
            /// <param name="e">イベント オブジェクト</param>
            private async void Btn_ShijishoMeisaiAddRow_Click(object sender, EventArgs e)
            {
                try
                {
                    // Assumes the spread is bound to a DataTable; any other data source makes this
                    // cast throw, and the exception is reported below.
                    DataTable dt = (DataTable)Spr_ShijishoMeisai.DataSource;
                    AddEmptyRowMeisaiTable(dt);
                    // An empty row is appended, then `SetKouban` numbers the table again. Its
                    // result is bound back so the spread shows the new row with its number.
                    Spr_ShijishoMeisai.DataSource = fnc.SetKouban(dt);
                    // The lock or enable call is applied only to the new last row; earlier rows
                    // keep their current state.
                    fnc.EnabledShijishoMaisaiSpread(Spr_ShijishoMeisai.ActiveSheet.RowCount - 1, false);
                    SheetView activeSheet = Spr_ShijishoMeisai.ActiveSheet;
                    // The current column is kept so the cursor moves to the new last row without
                    // changing column.
                    int columnIndex = activeSheet.ActiveCell.Column.Index; // アクティブセルの列のインデックスを取得

                    activeSheet.SetActiveCell(activeSheet.Rows.Count - 1, columnIndex); // 最終行、同じ列にアクティブセルを設定
                    Spr_ShijishoMeisai.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Center); // 最終行を表示
                    // Re-evaluates whether the delete-last-row button should be enabled now that
                    // the row count has changed.
                    EnableJudgeBtn_DelLastRow();
                }
                catch (Exception ex)
                {
                    await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                }
            }

            /// <summary>
            /// 最終行削除ボタンクリック処理
            /// </summary>
            /// <param name="sender">イベントの発生源</param>
            /// <param name="e">イベント オブジェクト</param>
            private async void Btn_ShijishoMeisaiDeleteRow_Click(object sender, EventArgs e)
            {
                try
                {
                    // The active row index is saved before the removal and put back afterwards, so
                    // the cursor stays in place rather than jumping.
                    var currentRow = Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex;
                    DataTable dt = (DataTable)Spr_ShijishoMeisai.DataSource;
                    int rowCount = Spr_ShijishoMeisai.ActiveSheet.RowCount;
                    if (rowCount >= 0)
                    {
                        // The row deleted is always the last one as counted by the spread, not the
                        // row the user has selected.
                        int lastRowIndex = rowCount - 1;
                        DataRow deletedRow = dt.Rows[lastRowIndex]; // 削除する行の内容を保持
                        dt.Rows.RemoveAt(lastRowIndex);

                        // If the last remaining row was just removed, one empty numbered row is
                        // added back so the detail table is never left empty.
                        if (dt.Rows.Count == 0)
                        {
                            AddEmptyRowMeisaiTable(dt);
                            Spr_ShijishoMeisai.DataSource = fnc.SetKouban(dt);
                        }
                    }
                    Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex = currentRow;
                    EnableJudgeBtn_DelLastRow();
                }
                catch (Exception ex)
                {
                    await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                }
            }

            #endregion ボタンクリックイベント

            #region イメージクリックイベント

            /// <summary>
            /// 指示書ヘッダ折りたたみ時の処理
            /// </summary>
            /// <param name="sender">イベント発生オブジェクト</param>
            /// <param name="e">イベントデータ</param>
            private async void Img_ShijishoHeader_Click(object sender, EventArgs e)
            {
                try
                {
                    // `lstCtrl` holds the controls whose visibility is switched. `lstView` holds
                    // the summary controls passed alongside them; only the header section fills
                    // it.
                    List<Control> lstCtrl = new List<Control>();   // コントロールの表示非表示切替指定リスト
                    List<Control> lstView = new List<Control>();   // 表示用コントロールのリスト
                    // The sender is cast to PictureBox, so this handler is meant only for the
                    // image controls compared against below.
                    PictureBox def = (PictureBox)sender;

                    // 指示書ヘッダ配下のコントロールを指示書ヘッダリストに追加
                    if (def == Img_ShijishoHeader)
                    {
                        lstCtrl.Add(Grp_ShijishoHeader);

                        lstView.Add(Lbl_View_Katashiki);
                        lstView.Add(Txt_View_Katashiki);
                    }
                    // 内製発行指示配下のコントロールを内製発行指示リストに追加
                    else if (def == Img_SeisakuOrder)
                    {
                        lstCtrl.Add(Grp_SeisakuOrder);
                    }
                    // 特記配下のコントロールを特記リストに追加
                    else if (def == Img_Tokki)
                    {
                        lstCtrl.Add(Txt_Tokki);
                    }
                    // If the sender matches none of the three images, both lists are empty when
                    // they are handed to the toggle helper.
                    fnc.ToggleControlDisp(def, lstCtrl, lstView);
                }
                catch (Exception ex)
                {
                    await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
                }
            }

            #endregion イメージクリックイベント

            #region コンボボックス変更イベント

            /// <summary>
            /// 不具合コードコンボボックスの値変更処理
            /// </summary>
            /// <param name="sender">イベント発生オブジェクト</param>
            /// <param name="e">イベントデータ</param>
            private async void Cmb_BadCode_TextChanged(object sender, EventArgs e)
            {
                try
                {
                    // Assigning Text resets the caret position, so the caret is saved here and
                    // restored afterwards, letting typing continue where it was while the text
                    // becomes upper case.
                    int selStart = Cmb_BadCode.SelectionStart;
                    Cmb_BadCode.Text = Cmb_BadCode.Text.ToUpper();
                    Cmb_BadCode.SelectionStart = selStart;
                }
                catch (Exception ex)
                {
                    await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
                }
            }


            #endregion

            #region その他イベント

            /// <summary>
            /// 指示書再呼出のテキストボックスTextChanged
            /// </summary>
            /// <param name="sender">イベント発生オブジェクト</param>
            /// <param name="e">イベントデータ</param>
            private async void Txt_ShijishoNoYobidashi_TextChanged(object sender, EventArgs e)
            {
                try
                {
                    // Uses the same caret save-and-restore as the defect code combo box, so the
                    // recall number is forced to upper case as it is typed.
                    int selStart = Txt_ShijishoNoYobidashi.SelectionStart;
                    Txt_ShijishoNoYobidashi.Text = Txt_ShijishoNoYobidashi.Text.ToUpper();
                    Txt_ShijishoNoYobidashi.SelectionStart = selStart;
                }
                catch (Exception ex)
                {
                    await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                }
            }

            #endregion
    }
}
