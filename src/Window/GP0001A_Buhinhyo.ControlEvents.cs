/*
 * Event handlers for a parts-list detail form. They cover toggling the remarks panel, resizing,
 * adding and deleting detail rows in the FarPoint Spread grid `Spr_Result`, filling the grid from
 * CSV, Excel or the instruction dialog, and requesting a number from the web API. Every handler
 * wraps its work in try/catch and passes any exception to `DmsSendException.doAsync` with the user
 * ID and form name, without showing it in the UI. Handlers that change the grid's rows then call
 * `enableDelLastRow` or `resetMeisaiId`. This keeps the delete button and the detail ID column in
 * step with the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;

using DrawingManagementParking.Const;

using FarPoint.Win.Spread;


using DrawingManagementParking.Window;


namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 部品表詳細画面
    /// </summary>
    #region クラス説明
    /// <summary>
    /// 名称　：　部品表詳細
    /// 処理名：　GP0001_Buhinhyo
    /// </summary>
    /// <remarks>
    /// </remarks>
    #endregion
    public partial class GP0001A_Buhinhyo : DmsBaseForm
    {
        #region Event
        #region ControlEvent
        /// <summary>
        /// Click For Btn_Kiji_Click
        /// </summary>
        /// <remarks>
        /// 「備考」ボタン押下時
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtnKiji_Click(object sender, EventArgs e)
        {
            // The panel state is not kept in a flag. It is read back from which image `imgKiji`
            // currently shows, and both branches swap the image so the next click takes the other
            // branch.
            try
            {
                // This compares references, not pixels. Any image other than the exact `ImgPlus`
                // instance falls to the else branch and hides the panel. `adjustMeisaiHeight` runs
                // after the visibility change so it sees the new layout.
                if (imgKiji.Image == ImgPlus)
                {
                    Lay_Kiji.Visible = true;
                    imgKiji.Image = ImgMinus;
                }
                else
                {
                    Lay_Kiji.Visible = false;
                    imgKiji.Image = ImgPlus;
                }
                // 明細の高さ調整
                adjustMeisaiHeight();
            }

            catch (Exception ex)
            {
                #region エラー送信
                //エラー時にUIにエラー情報を表示せず終了処理を行う
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
                #endregion
            }
        }

        /// <summary>
        /// Resize For GP0001A_Buhinhyo_Resize
        /// </summary>
        /// <remarks>
        /// 画面サイズ変更時
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void GP0001A_Buhinhyo_Resize(object sender, EventArgs e)
        {
            // A resize only recomputes the detail grid height; a failure is reported and the form
            // keeps its previous layout.
            try
            {
                // 明細の高さ調整
                adjustMeisaiHeight();
            }

            catch (Exception ex)
            {
                #region エラー送信
                //エラー時にUIにエラー情報を表示せず終了処理を行う
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
                #endregion
            }
        }
        
        /// <summary>
        /// Click For Btn_Addrow_Click
        /// </summary>
        /// <remarks>
        /// 「行追加」ボタン押下時
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Addrow_Click(object sender, EventArgs e)
        {
            // Same add-then-renumber pair the numbering handler uses after its bulk insertion.
            try
            {
                // With `false`, `addRow` adds the same kind of row the numbering handler adds ten
                // of, as opposed to the `true` rows it adds five of.
                addRow(false);
                // Renumbering comes right after the add, so the new row's detail ID is set before
                // the delete handler parses that column.
                resetMeisaiId(false);
            }

            catch (Exception ex)
            {
                #region エラー送信
                //エラー時にUIにエラー情報を表示せず終了処理を行う
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
                #endregion
            }
        }

        /// <summary>
        /// Click For Btn_Del_Click
        /// </summary>
        /// <remarks>
        /// 「行削除」ボタン押下時
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Del_Click(object sender, EventArgs e)
        {
            try
            {
                //明細最終行番号を選択
                FarPoint.Win.Spread.SheetView lobjSheetView = ((FpSpread)Spr_Result).ActiveSheet;
                // Starts at 0, so the first loop leaves the largest detail ID here. For example,
                // IDs 1, 2 and 3 give 3. An empty grid runs neither loop and removes nothing.
                int liInt_MAX_ROW = 0;

                // Grouping is switched off before rows are scanned and removed, and switched back
                // on with `groupOnSpread` after the removal.
                groupOffSpread();
                for (int i = 0; i < lobjSheetView.Rows.Count; i++)
                {
                    // Each ID cell must hold integer text. `int.Parse` throws on anything else,
                    // and the catch then reports the exception.
                    if (liInt_MAX_ROW < int.Parse(lobjSheetView.Cells[i, colIdx_MEISAI_ID].Text))
                    {
                        liInt_MAX_ROW = int.Parse(lobjSheetView.Cells[i, colIdx_MEISAI_ID].Text);
                    }
                }

                //明細最終行番号と現在の行番号を比較して選択されている行を削除
                for (int i = 0; i < lobjSheetView.Rows.Count; i++)
                {
                    // The second pass reads `Value` rather than `Text`, so the cell's underlying
                    // value must also convert to an integer string.
                    if (int.Parse(lobjSheetView.Cells[i, colIdx_MEISAI_ID].Value.ToString()) == liInt_MAX_ROW)
                    {
                        lobjSheetView.Rows[i].Remove();
                        // Stops at the first match, so exactly one row is removed even when
                        // several rows share the largest ID.
                        break;
                    }
                }
                groupOnSpread();

                //明細の10行目以下が空白の場合行削除ボタンはDisableとする。
                enableDelLastRow();
            }

            catch (Exception ex)
            {
                #region エラー送信
                //エラー時にUIにエラー情報を表示せず終了処理を行う
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
                #endregion
            }
        }

        /// <summary>
        /// Click For Btn_CsvImport_Click
        /// </summary>
        /// <remarks>
        /// 「CSV読込」ボタン押下時
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_CsvImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog lobjOpenDialog = null;
            Encoding lobjEncoding = null;
            FileStream lobjFileStream = null;
            StreamReader lobjStreamReader = null;
            try
            {
                lobjOpenDialog = new OpenFileDialog();
                // Filter and title come from the language resources, so the dialog text follows
                // the current UI language.
                lobjOpenDialog.Filter = DmsLanguage.GetText(LabelId.lbl_import_dialog_filter);
                lobjOpenDialog.Title = DmsLanguage.GetText(LabelId.lbl_import_dialog_title);

                if (lobjOpenDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The wait cursor is set only after the user confirms a file. The finally
                    // block restores it on every exit path.
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    // `JudgeEndode` picks the encoding. When it returns false the handler reads
                    // nothing, changes nothing and shows no message.
                    if (JudgeEndode(lobjOpenDialog.FileName, out lobjEncoding))
                    {
                        // `FileShare.ReadWrite` lets the file open even while another process has
                        // it open for writing.
                        using (lobjFileStream = System.IO.File.Open(lobjOpenDialog.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                        {
                            lobjStreamReader = new StreamReader(lobjFileStream, lobjEncoding);
                            int liRow = 0;
                            string strLine;
                            List<string> lstWork = new List<string>();
                            DataTable ldtMeisai = initMeisaiImportColumns();
                            bool isFirst = true;
                            string strSpritChar = string.Empty;

                            while (lobjStreamReader.EndOfStream != true)
                            {
                                // 明細
                                strLine = lobjStreamReader.ReadLine();
                                if (isFirst)
                                {
                                    // 初回読み込み時は区切り文字を判定する
                                    if (!JudgeSplitChar(lobjStreamReader, strLine, out strSpritChar))
                                    {
                                        return;
                                    }
                                    liRow++;
                                    isFirst = false;
                                }
                                // Every line, the first one included, is split with the separator
                                // chosen above.
                                string[] lsCsvCell = splitLine(strLine, strSpritChar);

                                // ★は使用しないため除外
                                if (liRow == 0)
                                {
                                }
                                // 作業リストがあるかどうか
                                else if (liRow == (int)CSVRow.SagyoHeader)
                                {
                                    // Only cells wrapped in 【 and 】 count as work columns, and
                                    // they are collected in the order they appear on this line.
                                    // That order later decides both the remark controls and the
                                    // quantity cell positions.
                                    foreach (string strW in lsCsvCell)
                                    {
                                        if (strW.StartsWith("【") && strW.EndsWith("】"))
                                        {
                                            string strWork = strW.Replace("【", "").Replace("】", "");
                                            // Exactly one character must sit between the brackets.
                                            // A cell such as 【X】 yields X, kept only if `workList`
                                            // contains it; a two-character name is dropped.
                                            if (strWork.Length == 1)
                                            {
                                                if (workList.Contains(strWork))
                                                {
                                                    lstWork.Add(strWork);
                                                }
                                            }
                                        }
                                    }

                                }
                                // 備考を取り込む
                                else if (liRow == 6)
                                {
                                    // `j` walks the cells in step with `lstWork`. Cell k goes to
                                    // the text control named `CON_CONTROL_TEXT_WORK` plus
                                    // `lstWork[k]`. A blank cell is skipped but still advances
                                    // `j`, so positions stay aligned with the header line.
                                    int j = 0;
                                    foreach (string strC in lsCsvCell)
                                    {
                                        if (!string.IsNullOrWhiteSpace(strC))
                                        {
                                            // A non-blank cell beyond the number of collected
                                            // works indexes past the end of `lstWork`. The
                                            // resulting exception ends the import through the
                                            // catch, before the grid is filled.
                                            this.Lay_Work.Controls[CON_CONTROL_TEXT_WORK + lstWork[j]].Text = strC;
                                        }
                                        j++;
                                    }
                                }
                                // 部品表記事を取り込む
                                else if (liRow == 9)
                                {
                                    this.Txt_Kiji.Text = lsCsvCell[0].Replace("【改行】", "\r\n");
                                }
                                // 明細
                                else if (liRow >= (int)CSVRow.MeisaiStart)
                                {
                                    // Cells 0 to 9 map to fixed detail columns. A line with fewer
                                    // cells than 10 plus the number of works throws and aborts the
                                    // whole import, since the grid is filled only after the loop.
                                    DataRow lobjMeisaiRow = ldtMeisai.NewRow();
                                    // Cell 0 is matched against the localized label text: an exact
                                    // match stores "1", anything else, blank included, stores "0".
                                    lobjMeisaiRow[TBW_E_BOM_MEISAI.KUMIZU.ToString()] = lsCsvCell[0].Equals(DmsLanguage.GetText(LabelId.lbl_txt_kumizu)) ? "1" : "0";
                                    lobjMeisaiRow[TBW_E_BOM_MEISAI.KOBAN.ToString()] = lsCsvCell[1];
                                    lobjMeisaiRow[TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()] = lsCsvCell[2];
                                    lobjMeisaiRow[TBW_E_BOM_MEISAI.KOJI_KBN.ToString()] = lsCsvCell[3];
                                    lobjMeisaiRow[TBW_E_BOM_MEISAI.ZUBAN.ToString()] = lsCsvCell[4];
                                    lobjMeisaiRow[TBW_E_BOM_MEISAI.SAGYOU.ToString()] = lsCsvCell[5];
                                    lobjMeisaiRow[TBW_E_BOM_MEISAI.HINMEI.ToString()] = lsCsvCell[6];
                                    lobjMeisaiRow[TBW_E_BOM_MEISAI.ZAISHITSU.ToString()] = lsCsvCell[7];
                                    lobjMeisaiRow[TBW_E_BOM_MEISAI.SUNPOU.ToString()] = lsCsvCell[8];
                                    lobjMeisaiRow[TBW_E_BOM_MEISAI.BIKOU.ToString()] = lsCsvCell[9];

                                    // Quantity cells start at cell 10 in header order. For
                                    // example, works X and Y put cell 10 into the column
                                    // `CON_CONTROL_SURYO` plus X, and cell 11 into
                                    // `CON_CONTROL_SURYO` plus Y. Each such column must exist in
                                    // the table built by `initMeisaiImportColumns`.
                                    int liWork = 10;
                                    foreach (string strWork in lstWork)
                                    {
                                        lobjMeisaiRow[CON_CONTROL_SURYO + strWork] = lsCsvCell[liWork];
                                        liWork++;
                                    }
                                    ldtMeisai.Rows.Add(lobjMeisaiRow);
                                }
                                liRow++;
                            }

                            // 明細設定.
                            setMeisaiData(ldtMeisai, SET_MEISAI_TYPE.CSV);
                            // By this point `setMeisaiData` has already copied the collected rows
                            // into the grid in CSV mode; the locals are only released here.
                            lobjStreamReader = null;
                            lstWork = null;
                            ldtMeisai = null;
                            strSpritChar = null;
                        }
                        lobjFileStream = null;
                        // The delete button state is refreshed after the grid has been refilled
                        // from the file.
                        enableDelLastRow();

                        // Reached only when every line parsed and the grid was set. The
                        // early-return and exception paths never show this message.
                        DMSMessageBox.ShowMessage(MessageID.I0001, DmsLanguage.GetText(LabelId.lbl_msg_csvimport));
                        lobjOpenDialog = null;
                        lobjEncoding = null;
                    }
                }
            }

            catch (Exception ex)
            {
                #region エラー送信
                //エラー時にUIにエラー情報を表示せず終了処理を行う
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
                #endregion
            }
            finally
            {
                // Also runs when the dialog is cancelled, where the cursor was never changed.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Click For Btn_ExcelImport_Click
        /// </summary>
        /// <remarks>
        /// 「Excel読込」ボタン押下時
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_ExcelImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog lobjOpenDialog = null;
            try
            {
                lobjOpenDialog = new OpenFileDialog();
                lobjOpenDialog.Filter = DmsLanguage.GetText(LabelId.lbl_import_excel_dialog_filter);
                lobjOpenDialog.Title = DmsLanguage.GetText(LabelId.lbl_import_excel_dialog_title);

                if (lobjOpenDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // All reading is left to `importExcel`. Unlike the CSV path, this handler sets
                    // no wait cursor, shows no message and does not call `enableDelLastRow`
                    // itself.
                    importExcel(lobjOpenDialog.FileName);

                    lobjOpenDialog = null;
                }
            }

            catch (Exception ex)
            {
                #region エラー送信
                //エラー時にUIにエラー情報を表示せず終了処理を行う
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
                #endregion
            }
        }

        /// <summary>
        /// Click For Btn_Shijisho_Click
        /// </summary>
        /// <remarks>
        /// 「指示書」ボタン押下時
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Shijisho_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is modal; its `ShijishoList` is read only after it closes. A null
                // list means the handler does nothing more.
                GP0001_Dialog lobjDialog = new GP0001_Dialog();
                DataTable ldtShijishoList;
                lobjDialog.ShowDialog();
                if (lobjDialog.ShijishoList != null)
                {
                    // The table reference is taken before `Dispose` and used afterwards to fill
                    // the grid.
                    ldtShijishoList = lobjDialog.ShijishoList;
                    lobjDialog.Dispose(); // 指示書大ループに入る前に破棄。
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    // An empty selection skips `setMeisaiData`, but the delete button state is
                    // still refreshed below.
                    if (ldtShijishoList.Rows.Count > 0)
                    {
                        setMeisaiData(ldtShijishoList, SET_MEISAI_TYPE.SHIJISHO);
                    }
                    enableDelLastRow();
                    lobjDialog = null;
                    ldtShijishoList = null;
                }
            }

            catch (Exception ex)
            {
                #region エラー送信
                //エラー時にUIにエラー情報を表示せず終了処理を行う
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
                #endregion
            }
            finally
            {
                // The wait cursor set above is cleared here even if filling the grid throws.
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Click For saveButton_Click
        /// </summary>
        /// <remarks>
        /// 「採番」ボタン押下時
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void saveButton_Click(object sender, EventArgs e)
        {
            // The request object is created inside a using block, so it is disposed when the block
            // ends, on both success and error.
            DmsWebRequest lobjWebRequest = null;
            try
            {
                // 採番の必須チェックかける。
                validateSaiban();

                // 通信用オブジェクト生成
                using (lobjWebRequest = new DmsWebRequest(this))
                {
                    // 保存の処理区分
                    // 新規、流用新規
                    lobjWebRequest.ProcId = ProcDefine.Normal;
                    // The process name comes from a language resource, so it follows the UI
                    // language.
                    lobjWebRequest.ProcName = DmsLanguage.GetText(LabelId.lblResource457);
                    lobjWebRequest.WebAPI = WebAPIDefine.BOMREG;

                    // `ProcType` "SAIBAN" marks this post to `BOMREG` as a numbering request
                    // rather than a save.
                    lobjWebRequest.SetParams(SAVE_REQ_PARAMS.ProcType.ToString(), "SAIBAN");
                    // Both the selected code and the displayed text of the product combo are sent,
                    // under separate keys.
                    lobjWebRequest.SetParams(SAVE_REQ_PARAMS.SEIHIN_CD.ToString(), Cmb_Seihin.SelectedValue);
                    lobjWebRequest.SetParams(SAVE_REQ_PARAMS.SEIHIN_TYPE.ToString(), Cmb_Seihin.Text);
                    lobjWebRequest.SetParams(SAVE_REQ_PARAMS.TECH_KBN.ToString(), Cmb_TechKbn.SelectedValue);
                    lobjWebRequest.SetParams(SAVE_REQ_PARAMS.HINMEI.ToString(), Txt_Hinmei.Text);
                    lobjWebRequest.SetParams(SAVE_REQ_PARAMS.KATASHIKI.ToString(), Txt_Katashiki.Text);

                    // The data kind is sent as the fixed value "K".
                    lobjWebRequest.SetParams(DATA_KBN_PARAMS.DataKbn.ToString(), "K");

                    // `isRyuyo` decides only the first argument of `DoPostAsync`. Reading `Result`
                    // makes the handler wait here for the reply instead of awaiting it.
                    Task<bool> ltRes = isRyuyo ? lobjWebRequest.DoPostAsync(false, "") : lobjWebRequest.DoPostAsync(true, "");
                    if (ltRes.Result)
                    {
                        // When the returned message does not allow continuing, the form closes and
                        // nothing below runs.
                        if (!DmsMessage.IsCanContinu(lobjWebRequest.ResMessageId))
                        {
                            this.Close();
                        }
                        else
                        {
                            // 流用の場合は相対内容表示
                            if (isRyuyo && !string.IsNullOrWhiteSpace(lobjWebRequest.ResMessageId) && !lobjWebRequest.ResMessageId.Equals(MessageID.I0001))
                            {
                                // For reuse, a returned message other than empty or `I0001` is
                                // only displayed. No number is stored and the form stays in its
                                // unnumbered state.
                                DMSMessageBox.ShowMessage(lobjWebRequest.ResMessageId, lobjWebRequest.ResMessageArgs);
                            }
                            else
                            {
                                // 取得したレコードIDを保持する
                                receiveRecordId = lobjWebRequest.DeserializeObject<string>(SAVE_RES_PARAMS.RecordId.ToString());
                                // The assigned value is read from the response twice, once here
                                // and once for the `Lbl_Zuban` label.
                                recordRecordName = lobjWebRequest.DeserializeObject<string>(SAVE_RES_PARAMS.SaibanVal.ToString());
                                // The stored revision starts at "1" while the displayed revision
                                // starts at "0", so the label reads △0.
                                recordKaiteiNo = "1";
                                displayKaiteiNo = "0";
                                // ラベル表示
                                this.Lbl_Zuban.Text = lobjWebRequest.DeserializeObject<string>(SAVE_RES_PARAMS.SaibanVal.ToString());
                                this.Lbl_KaiteiNo.Text = "△" + displayKaiteiNo;
                                this.Lbl_Status.Text = "【" + DmsLanguage.GetText(LabelId.lblResource306) + "】";
                                // 採番ボタン非活性
                                this.Btn_Saiban.Enabled = false;
                                // スプレッドやその他ボタンを活性にする
                                ControlEnabled(true);
                                ((FpSpread)this.Spr_Kaitei).ActiveSheet.OperationMode = OperationMode.Normal;
                                ((FpSpread)this.Spr_Result).ActiveSheet.OperationMode = OperationMode.Normal;

                                // 行数追加 作業列5行、明細が10行追加
                                DataTable ldtSpr = (DataTable)((FpSpread)this.Spr_Result).DataSource;
                                // Five rows of the `true` kind go in first, then ten of the
                                // `false` kind. `resetMeisaiId` numbers them once after both
                                // loops.
                                for (int i = 0; i < 5; i++)
                                {
                                    addRow(true);
                                }
                                for (int i = 0; i < 10; i++)
                                {
                                    addRow(false);
                                }
                                resetMeisaiId(false);
                                // 部品表更新フラグ → 変更あり
                                isUpdated = true;
                                // Runs after the grid and buttons are enabled, together with
                                // marking the parts list as changed.
                                setUcUploadAddedFiles(true);
                                
                                ldtSpr = null;
                            }
                        }
                    }
                    // Reached after every reply, whether or not the post reported success.
                    ltRes = null;
                }
                lobjWebRequest = null;
            }
            catch (Exception ex)
            {
                #region エラー送信
                //エラー時にUIにエラー情報を表示せず終了処理を行う
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
                #endregion
            }
        }
        #endregion
        #endregion
    }
}
