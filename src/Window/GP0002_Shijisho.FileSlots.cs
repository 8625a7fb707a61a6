/*
 * Handles the buttons for the form's Excel workbook and its five numbered file slots. Each slot is
 * a label plus two fields, a registered server path and a local path, kept in step by index.
 * Delete handlers blank all three, and move handlers exchange them between neighbouring slots. The
 * Excel picker runs DoSaveProcess first and opens an .xls dialog only if it returns true, then
 * stores the path and hands off to the registration handler. Every handler except the picker ends
 * with VisibleAndEnabledSeisakuOrder(IsEditSeisakuOrder()), and every handler catches any
 * exception and awaits DmsSendException.doAsync with the current user id and form name.
 */
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using System;
using System.IO;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 指図書発行セキュリティ事業対応
    /// </summary>
    public partial class GP0002_Shijisho : DmsBaseForm
    {

        /// <summary>
        /// Picks an .xls workbook and registers it. DoSaveProcess runs before the dialog opens, and
        /// a false result ends the click without showing a dialog.
        /// </summary>
        private async void Btn_Excel1_Click(object sender, EventArgs e)
        {
            try
            {
                if (!DoSaveProcess(false, false, false, false))
                {
                    return;
                }

                OpenFileDialog ofd = new OpenFileDialog();
                // An empty InitialDirectory leaves the starting folder to the dialog's own
                // default.
                ofd.InitialDirectory = "";
                ofd.Filter = "Excelブック(*.xls)|*.xls";
                ofd.Title = "開くファイルを選択してください";

                // Cancelling or closing the dialog leaves the label and excelFilePath as they
                // were.
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                string filePath = ofd.FileName;

                // The label shows only the file name, so "C:\work\plan.xls" is shown as
                // "plan.xls", while the full path is kept in excelFilePath.
                Lbl_ExcelFileName.Text = Path.GetFileName(filePath);
                excelFilePath = filePath;
                // excelFilePath is assigned before the registration handler is invoked, and the
                // original sender is passed through to it.
                this.Btn_ExcelFileRegist_Click(sender, new EventArgs());

                ofd = null;
                filePath = null;
            }
            catch (Exception ex)
            {
                // As an async void handler, it has no caller that could observe an exception, so
                // errors are caught here and reported with the user id and this form's Name.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Removes the registered workbook from the form.
        /// </summary>
        private async void Btn_DeleteExcelRegist_Click(object sender, EventArgs e)
        {
            try
            {
                // Both the label and the stored path must be non-empty; otherwise nothing is
                // registered, and DoSaveProcess is not called at all.
                if (string.IsNullOrEmpty(Lbl_ExcelFileName.Text) || string.IsNullOrEmpty(excelFilePath))
                {
                    return;
                }

                // The label and path below are cleared only when this call returns true.
                if (!this.DoSaveProcess(false, false, true, false))
                {
                    return;
                }
                Lbl_ExcelFileName.Text = string.Empty;
                excelFilePath = string.Empty;
                // Refreshes the dependent controls only after the workbook fields are emptied, so
                // they see the cleared state.
                VisibleAndEnabledSeisakuOrder(IsEditSeisakuOrder());
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Clears slot 1 by blanking its label, registered server path and local path together, so
        /// no slot keeps a path behind an empty label. The other Del handlers do the same for their
        /// own index.
        /// </summary>
        private async void Btn_1_Del_Click(object sender, EventArgs e)
        {
            try
            {
                Lbl_FileName1.Text = string.Empty;
                registedServerFilePath1 = string.Empty;
                localFilePath1 = string.Empty;
                // Runs after the three fields are blanked, so it sees slot 1 already empty.
                ShortenTorokuZumiFile();
                VisibleAndEnabledSeisakuOrder(IsEditSeisakuOrder());
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Clears slot 2 in the same way as slot 1.
        /// </summary>
        private async void Btn_2_Del_Click(object sender, EventArgs e)
        {
            try
            {
                Lbl_FileName2.Text = string.Empty;
                registedServerFilePath2 = string.Empty;
                localFilePath2 = string.Empty;
                ShortenTorokuZumiFile();
                VisibleAndEnabledSeisakuOrder(IsEditSeisakuOrder());
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Clears slot 3 in the same way as slot 1.
        /// </summary>
        private async void Btn_3_Del_Click(object sender, EventArgs e)
        {
            try
            {
                Lbl_FileName3.Text = string.Empty;
                registedServerFilePath3 = string.Empty;
                localFilePath3 = string.Empty;
                ShortenTorokuZumiFile();
                VisibleAndEnabledSeisakuOrder(IsEditSeisakuOrder());
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Clears slot 4 in the same way as slot 1.
        /// </summary>
        private async void Btn_4_Del_Click(object sender, EventArgs e)
        {
            try
            {
                Lbl_FileName4.Text = string.Empty;
                registedServerFilePath4 = string.Empty;
                localFilePath4 = string.Empty;
                ShortenTorokuZumiFile();
                VisibleAndEnabledSeisakuOrder(IsEditSeisakuOrder());
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Clears slot 5 in the same way as slot 1.
        /// </summary>
        private async void Btn_5_Del_Click(object sender, EventArgs e)
        {
            try
            {
                Lbl_FileName5.Text = string.Empty;
                registedServerFilePath5 = string.Empty;
                localFilePath5 = string.Empty;
                ShortenTorokuZumiFile();
                VisibleAndEnabledSeisakuOrder(IsEditSeisakuOrder());
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// ファイルを交換するメソッド
        /// </summary>
        private async void Btn_1_Up_Click(object sender, EventArgs e)
        {
            try
            {
                // The label text and both path fields are exchanged together, so each slot's name
                // and paths stay matched. For example, slot 1 "A" and slot 2 "B" become slot 1 "B"
                // and slot 2 "A". Swapping only the labels would leave each label naming the other
                // slot's file.
                SwapLabelText(Lbl_FileName1, Lbl_FileName2);
                Swap<string>(ref registedServerFilePath1, ref registedServerFilePath2);
                Swap<string>(ref localFilePath1, ref localFilePath2);

                VisibleAndEnabledSeisakuOrder(IsEditSeisakuOrder());
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Exchanges slots 2 and 3 in the same way.
        /// </summary>
        private async void Btn_2_Up_Click(object sender, EventArgs e)
        {
            try
            {
                SwapLabelText(Lbl_FileName2, Lbl_FileName3);
                Swap<string>(ref registedServerFilePath2, ref registedServerFilePath3);
                Swap<string>(ref localFilePath2, ref localFilePath3);

                VisibleAndEnabledSeisakuOrder(IsEditSeisakuOrder());
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Exchanges slots 4 and 5 in the same way.
        /// </summary>
        private async void Btn_4_Up_Click(object sender, EventArgs e)
        {
            try
            {
                SwapLabelText(Lbl_FileName4, Lbl_FileName5);
                Swap<string>(ref registedServerFilePath4, ref registedServerFilePath5);
                Swap<string>(ref localFilePath4, ref localFilePath5);

                VisibleAndEnabledSeisakuOrder(IsEditSeisakuOrder());
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Exchanges slots 3 and 4 in the same way.
        /// </summary>
        private async void Btn_3_Up_Click(object sender, EventArgs e)
        {
            try
            {
                SwapLabelText(Lbl_FileName3, Lbl_FileName4);
                Swap<string>(ref registedServerFilePath3, ref registedServerFilePath4);
                Swap<string>(ref localFilePath3, ref localFilePath4);

                VisibleAndEnabledSeisakuOrder(IsEditSeisakuOrder());
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Exchanges slots 1 and 2, the same fields that Btn_1_Up_Click exchanges, so both buttons
        /// give the same result.
        /// </summary>
        private async void Btn_2_Down_Click(object sender, EventArgs e)
        {
            try
            {
                SwapLabelText(Lbl_FileName1, Lbl_FileName2);
                Swap<string>(ref registedServerFilePath1, ref registedServerFilePath2);
                Swap<string>(ref localFilePath1, ref localFilePath2);

                VisibleAndEnabledSeisakuOrder(IsEditSeisakuOrder());
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

    }
}
