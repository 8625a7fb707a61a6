/*
 * Handles the two context menus of this form and its CSV download. The opening handlers read
 * shared form state (displayKaiteiNo, isReadOnly, the access check, Btn_Saiban's enabled state and
 * the active row) to decide whether a menu opens and which of its two items are enabled. The click
 * handlers then act on the active row of the same sheet. The revision handlers add a prefilled row
 * or remove the active row, and both then call reorderKaiteiMeisaiId. The download writes header
 * fields, work texts, Txt_Kiji and the qualifying detail rows of Spr_Result to a file the user
 * picks, and every handler passes exceptions to DmsSendException.doAsync.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementParking.Common;
using FarPoint.Win.Spread;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;

namespace DrawingManagementParking.Window
{
    public partial class GP0001R_Buhinhyo : DmsBaseForm
    {
        /// <summary>
        /// 工事記号をアクセスできるかをチェック（コンテキストメニューの列表示の判定用）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void cms_Result_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                SheetView activeSheet = Spr_Result.ActiveSheet;
                ContextMenuStrip cms = (ContextMenuStrip)sender;
                // Cancelling here keeps the whole menu closed when several rows are selected, and
                // the same happens while Btn_Saiban is enabled.
                if (isMultiRow(Spr_Result))
                {
                    e.Cancel = true;
                    return;
                }

                if (Btn_Saiban.Enabled)
                {
                    e.Cancel = true;
                    return;
                }

                // Both items start disabled, so each early return below leaves the menu open with
                // nothing clickable; only the later checks turn them back on.
                cms.Items[0].Enabled = false;
                cms.Items[1].Enabled = false;

                // アクセス権、編集可否
                if (isAccessReadOnly() || isReadOnly)
                {
                    return;
                }

                // An ActiveRowIndex equal to COMMON_CONST_INT_NEGATIVE_ONE means there is no
                // active row; in that case, and on a group header row, both items stay disabled.
                if (activeSheet.ActiveRowIndex == COMMON_CONST_INT_NEGATIVE_ONE
                    || isGroupHeader(activeSheet.ActiveRowIndex))
                {
                    return;
                }


                // Item 0 depends only on displayKaiteiNo equalling COMMON_CONST_STR_ZERO and is
                // independent of the record checks that follow.
                if (displayKaiteiNo.Equals(COMMON_CONST_STR_ZERO))
                {
                    cms.Items[0].Enabled = true;
                }

                // Item 1 needs all three conditions: a non-empty RECORD_ID in the active row, an
                // access level above EDITABLE for SUB2_EDIT, and isChangeEditKaiteiNo returning
                // true for that record. Failing any one of them leaves isShow false.
                var isShow = false;
                if (!string.IsNullOrEmpty(activeSheet.Cells[activeSheet.ActiveRowIndex, colIdx_RECORD_ID].Text))
                {
                    // メニューの表示は編集権限持つ人より権限が高い人のみ
                    if (UserInfo.GetInstance().checkAccessLevelOver(
                            DmsCommonConstValue.FormId.SUB2_EDIT, DmsCommonConstValue.SECURITY.EDITABLE))
                    {
                        if (DmsCommandParking.isChangeEditKaiteiNo(this,
                                activeSheet.Cells[activeSheet.ActiveRowIndex, colIdx_RECORD_ID].Text))
                        {
                            isShow = true;
                        }
                    }
                }

                cms.Items[1].Enabled = isShow;


            }
            catch (Exception ex)
            {
                // Exceptions are reported with the user id and form name and are not rethrown,
                // since no caller awaits an async void handler.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }



        /// <summary>
        /// 選択したメニューによって、処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void cms_Result_ItemClicked(object sender, EventArgs e)
        {
            try
            {
                SheetView activeSheet = Spr_Result.ActiveSheet;
                // The three background-color resets run only after getMeisai returns for the
                // active row; if it throws, they are skipped and the exception is reported.
                getMeisai(activeSheet.ActiveRowIndex, true, false);
                activeSheet.Cells[activeSheet.ActiveRowIndex, colIdx_BUHIN].ResetBackColor();
                activeSheet.Cells[activeSheet.ActiveRowIndex, colIdx_ZAISHITSU].ResetBackColor();
                activeSheet.Cells[activeSheet.ActiveRowIndex, colIdx_SOZAI_SUNPOU].ResetBackColor();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 選択したメニューによって、処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void cms_Result_Opening_ItemClicked(object sender, EventArgs e)
        {
            try
            {
                SheetView activeSheet = Spr_Result.ActiveSheet;
                // The RECORD_ID text of the active row is passed to the dialog, and this form is
                // given as its owner.
                var recordID = activeSheet.Cells[activeSheet.ActiveRowIndex, colIdx_RECORD_ID].Text;
                G8012P_EditKaiteiNo newForm = new G8012P_EditKaiteiNo(recordID);
                newForm.ShowDialogForm(this);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }


        /// <summary>
        /// コンテキストメニュー　開く前の対応
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void cms_Kaitei_Open(object sender, CancelEventArgs e)
        {
            try
            {

                SheetView activeSheetA = Spr_Kaitei.ActiveSheet;
                // read only
                if (isAccessReadOnly() || isReadOnly)
                {
                    // Read-only access cancels this menu outright, unlike the result menu, which
                    // then opens with its items disabled.
                    e.Cancel = true;
                    return;
                }

                // This menu is cancelled exactly when the result menu would enable its item 0,
                // that is, when displayKaiteiNo equals COMMON_CONST_STR_ZERO.
                if (displayKaiteiNo.Equals(COMMON_CONST_STR_ZERO))
                {
                    e.Cancel = true;
                    return;
                }

                // 複数行は閉じる
                if (isMultiRow(Spr_Kaitei))
                {
                    e.Cancel = true;
                    return;
                }

                ContextMenuStrip cms = (ContextMenuStrip)sender;
                cms.Items[0].Enabled = true;
                cms.Items[1].Enabled = true;
                // Item 1 is turned off when the sheet has no rows, while item 0 stays enabled.
                if (activeSheetA.Rows.Count == 0)
                {
                    cms.Items[1].Enabled = false;
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// コンテキストメニュー
        /// 追加処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void cms_AddKaitei_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView activeSheet = Spr_Kaitei.ActiveSheet;

                Spr_Kaitei.AddRows(1);
                // Every assignment here writes to row RowCount - 1, the last row, taken as the row
                // just added.
                activeSheet.Cells[activeSheet.RowCount - 1, colIdx_Kaitei_No].Value = displayKaiteiNo;
                // The new detail id starts as RowCount, for example 4 when three rows existed
                // before the add, and reorderKaiteiMeisaiId runs afterwards.
                activeSheet.Cells[activeSheet.RowCount - 1, colIdx_Kaitei_Meisai_ID].Value = activeSheet.RowCount;
                // The date is stored as a string, not a DateTime; the "/" in the custom format is
                // replaced by the current culture's date separator.
                activeSheet.Cells[activeSheet.RowCount - 1, colIdx_Kaitei_Date].Value = DateTime.Today.ToString("yyyy/MM/dd");
                activeSheet.Cells[activeSheet.RowCount - 1, colIdx_Kaitei_Name].Value = UserInfo.GetInstance().UserName;
                // The revision symbol is the number zero-padded to two digits plus a hyphen, so
                // "3" gives "03-". A non-numeric displayKaiteiNo makes int.Parse throw after the
                // row has already been added, and the catch reports it.
                activeSheet.Cells[activeSheet.RowCount - 1, colIdx_Kaitei_kaitei_Kigou].Value = int.Parse(displayKaiteiNo).ToString("00") + "-";
                reorderKaiteiMeisaiId();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// コンテキストメニュー
        /// 削除処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void cms_DelKaitei_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView activeSheet = Spr_Kaitei.ActiveSheet;
                // Removes only the active row, then calls reorderKaiteiMeisaiId just as the add
                // handler does.
                activeSheet.RemoveRows(activeSheet.ActiveRowIndex, 1);
                reorderKaiteiMeisaiId();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// CSVダウンロードボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_DownLoad_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
                sfd.Filter = DmsLanguage.GetText(LabelId.LBL0629);
                sfd.FileName = @"Synchro_" + Lbl_Zuban.Text;
                // Cancelling the dialog returns before any file is opened.
                if (sfd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // Passing append as false overwrites an existing file. The using block closes the
                // writer before the completion message is shown.
                using (var sw = new StreamWriter(sfd.FileName, false, Encoding.GetEncoding("utf-8")))
                {
                    // Fields are joined with commas; values pass through csvEdit and headers
                    // through getCSVHeader.
                    var csv = ",";
                    // ヘッダー出力
                    sw.WriteLine(csvEdit(CON_CSV_TITLE));

                    var kyotsuHeader = new List<string>()
                        {
                            getCSVHeader(LabelId.LBL0433),
                            getCSVHeader(LabelId.LBL0521),
                            getCSVHeader(LabelId.LBL0380),
                            getCSVHeader(LabelId.LBL0437),
                            getCSVHeader(LabelId.LBL0436),
                            getCSVHeader(LabelId.LBL0452),
                        };
                    sw.WriteLine(string.Join(csv, kyotsuHeader));

                    // The six values match the six headers above in order, so the second header,
                    // LBL0521, sits over displayKaiteiNo.
                    var kyotsuValue = new List<string>()
                        {
                            csvEdit(Lbl_Zuban.Text),
                            csvEdit(displayKaiteiNo),
                            csvEdit(Cmb_Seihin.Text),
                            csvEdit(Cmb_Bunsho.Text),
                            csvEdit(Txt_Hinmei.Text),
                            csvEdit(Txt_Katashiki.Text)
                        };
                    sw.WriteLine(string.Join(csv, kyotsuValue));

                    sw.WriteLine("");

                    // For each work id, work1 gets the id in brackets and work2 gets the text of
                    // control CON_CONTROL_TEXT_WORK + id inside panel CON_CONTROL_LAY_WORK + id in
                    // Lay_Work.
                    var work1 = new List<string>();
                    var work2 = new List<string>();
                    foreach (var workId in workList)
                    {
                        work1.Add(csvEdit("【" + workId + "】"));
                        work2.Add(csvEdit(Lay_Work.Controls[CON_CONTROL_LAY_WORK + workId].Controls[CON_CONTROL_TEXT_WORK + workId].Text));
                    }

                    sw.WriteLine(getCSVHeader(LabelId.LBL0434));
                    sw.WriteLine(string.Join(csv, work1));
                    sw.WriteLine(string.Join(csv, work2));
                    sw.WriteLine("");

                    sw.WriteLine(getCSVHeader(LabelId.LBL0557));
                    // Windows line breaks in Txt_Kiji become the 【改行】 marker, so the whole text
                    // stays on one CSV line.
                    sw.WriteLine(csvEdit(Txt_Kiji.Text.Replace("\r\n", "【改行】")));
                    sw.WriteLine("");



                    //インスタンス化
                    var csvList = new List<string>()
                    {
                        csvEdit("【" + DmsLanguage.GetText(LabelId.LBL0560)
                                           + "/"
                                           + DmsLanguage.GetText(LabelId.LBL0621) 
                                           + "】"),
                        getCSVHeader(LabelId.LBL0515),
                        getCSVHeader(LabelId.LBL0206),
                        getCSVHeader(LabelId.LBL0561),
                        getCSVHeader(LabelId.LBL0562),
                        getCSVHeader(LabelId.LBL1046),
                        getCSVHeader(LabelId.LBL0434),
                        getCSVHeader(LabelId.LBL0563),
                        getCSVHeader(LabelId.LBL0564),
                        getCSVHeader(LabelId.LBL0565),
                        getCSVHeader(LabelId.LBL0409),
                        getCSVHeader(LabelId.LBL0983),
                        getCSVHeader(LabelId.LBL0984),
                        getCSVHeader(LabelId.LBL0985),
                        getCSVHeader(LabelId.LBL1029),
                    };

                    // One bracketed header per work id is appended after the fixed columns, in
                    // workList order, to match the work cells added to each row below.
                    foreach (var workId in workList)
                    {
                        csvList.Add(csvEdit("【" + workId + "】"));
                    }
                    sw.WriteLine(string.Join(csv, csvList));

                    SheetView sheetView = Spr_Result.ActiveSheet;
                    // Rows are exported in sheet order, and each kept row becomes one CSV line.
                    for (var i = 0; i < sheetView.Rows.Count; i++)
                    {
                        if (isGroupHeader(i))
                        {
                            continue;
                        }

                        // Only rows whose MEISAI_STATUS text equals COMMON_CONST_STR_ZERO are
                        // written; group headers and rows that isBlankMeisai reports as blank are
                        // skipped as well.
                        if (!sheetView.Cells[i, colIdx_MEISAI_STATUS].Text.Equals(COMMON_CONST_STR_ZERO))
                        {
                            continue;
                        }

                        if (isBlankMeisai(i))
                        {
                            continue;
                        }


                        // 備考は改行変換されているものを出力する。
                        var biko = sheetView.Cells[i, colIdx_BIKOU].Text;
                        // The cell Value is used when it is set, with each "\n" replaced by 【改行】;
                        // when Value is null, the displayed Text is written unchanged.
                        if (sheetView.Cells[i, colIdx_BIKOU].Value != null)
                        {
                            biko = sheetView.Cells[i, colIdx_BIKOU].Value.ToString().Replace("\n", "【改行】");
                        }


                        var meisai = new List<string>()
                            {
                                csvEdit(sheetView.Cells[i, colIdx_KUMIZU].Text.Equals("○")
                                        ? DmsLanguage.GetText(LabelId.LBL0560)
                                        : DmsLanguage.GetText(LabelId.LBL0621)),
                                csvEdit(sheetView.Cells[i, colIdx_KOBAN].Text),
                                csvEdit(sheetView.Cells[i, colIdx_KAITEI_KIGO].Text),
                                csvEdit(sheetView.Cells[i, colIdx_KOJI_KBN].Text),
                                csvEdit(sheetView.Cells[i, colIdx_Zuban].Text),
                                csvEdit(sheetView.Cells[i, colIdx_DELTA_NO].Text),
                                csvEdit(sheetView.Cells[i, colIdx_SAGYO].Text),
                                csvEdit(sheetView.Cells[i, colIdx_BUHIN].Text),
                                csvEdit(sheetView.Cells[i, colIdx_ZAISHITSU].Text),
                                csvEdit(sheetView.Cells[i, colIdx_SOZAI_SUNPOU].Text),
                                csvEdit(biko),
                                csvEdit(hontaiValueList[i].Equals(COMMON_CONST_STR_ONE) ? COMMON_CONST_STR_ONE : string.Empty),
                                csvEdit(kojiValueList[i].Equals(COMMON_CONST_STR_ONE) ? COMMON_CONST_STR_ONE : string.Empty),
                                csvEdit(hosyuValueList[i].Equals(COMMON_CONST_STR_ONE) ? COMMON_CONST_STR_ONE : string.Empty),
                                csvEdit(sheetView.Cells[i, colIdx_HYOJUN].Text)
                            };
                        // Work cells are read leftward from colIdx_A, one per work id. With three
                        // ids, the columns are colIdx_A, colIdx_A - 1 and colIdx_A - 2, paired
                        // with the work headers in workList order.
                        for (var j = colIdx_A; j > colIdx_A - workList.Count; j--)
                        {
                            meisai.Add(csvEdit(sheetView.Cells[i, j].Text));
                        }

                        sw.WriteLine(string.Join(csv, meisai));
                    }
                }

                // Reached only after the writer has been closed; any exception skips this message
                // and goes to the catch instead.
                DMSMessageBox.ShowMessage("I0001",
                    DmsLanguage.GetText(LabelId.LBL0183));
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

    }
}
