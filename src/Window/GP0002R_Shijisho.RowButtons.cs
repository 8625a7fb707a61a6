/*
 * Implements the instruction form's load step and the detail grid's row buttons. On load, an
 * instruction with no header record id is set up as new: the server is asked for initial data, and
 * that data fills the classification, assy code list, combo boxes, default distribution name and
 * status. Otherwise the existing instruction is reloaded through SearchLoadUpd. The row handlers
 * copy-insert, delete selected rows, flag or unflag rows as excluded from arrangement, and handle
 * the grid's cell buttons. Every handler catches its exceptions and sends them to DmsSendException
 * with the current user id and the form name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Common;
using FarPoint.Win.Spread;
using Stec.Common.Utility;

namespace DrawingManagementParking.Window
{
    public partial class GP0002R_Shijisho : DmsBaseForm
    {
        /// <summary>画面初期処理</summary>
        private async void GP0002R_Shijisho_Load(object sender, EventArgs e)
        {
            // The finally block below runs on every path, including the early returns. So screen
            // mode, enabled state and the default cursor are reset whether loading succeeded,
            // returned a message or threw.
            try
            {
                // DesignerのDesignModeが真となってしまうのでコードに記載
                if (DesignMode)
                {
                    // Returning here still passes through the finally block, so SetGamenMode and
                    // SetEnabledGamen also run in design mode.
                    return;
                }
                // カーソルを待機中に変更
                Cursor = Cursors.WaitCursor;

                // InitForm runs before the branch, so the new-instruction path and the reload path
                // both start from the same initial form state.
                InitForm();

                //指示書を新規で開いた場合
                var isNewOpen = string.IsNullOrEmpty(this.recordIdShijishoHeader);
                // A null or empty recordIdShijishoHeader means a new instruction. Any other value
                // reloads that record through SearchLoadUpd(null).
                if (isNewOpen)
                {
                    // A new instruction has no number yet, so the number label is blanked.
                    this.Lbl_ShijishoNo.Text = string.Empty;
                    using (var req = new DmsWebRequest(this))
                    {
                        req.ProcId = ProcDefine.PROCID_GP0002R_INIT;
                        // PROC_TYPE.LOAD_INS fills the common request parameters for a load that
                        // will lead to an insert.
                        this.fnc.SetCommonParams(req, ShijishoCommonFunc.PROC_TYPE.LOAD_INS);

                        // Reading r.Result blocks until the post finishes. The response fields are
                        // used only when it reports true; on false none of the setup below runs
                        // and IsShow is left as it was.
                        var r = req.DoPostAsync();
                        if (r.Result)
                        {
                            // A non-blank message id means the server answered with a message
                            // instead of init data. The message is shown and setup stops, so
                            // IsShow is not set.
                            if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                            {
                                DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                                return;
                            }

                            // The response is consumed in this order: classification, the assy
                            // code list deserialized under its AssyCodeList key, combo boxes,
                            // default distribution name, then status. The two flags below are set
                            // only after all of these succeed.
                            this.SetInitShijiKbn(req);
                            this.assyCodeList = req.DeserializeObject<DataTable>(ShijishoCommonFunc.REQ_SHIJI.AssyCodeList);
                            this.fnc.SetInitComboBox(req);
                            this.fnc.SetHaifuDefaultName(req);
                            this.SetInitStatus();
                            this.isAssyCodeSelectedChanged = true;
                            this.IsShow = true;
                        }
                    }
                }
                //指示書を登録後の一覧再読込で、開いた場合
                else
                {
                    //指示書を開いてロードする
                    SearchLoadUpd(null);
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
            finally
            {
                //指示書の画面状態を変更する
                //指示書の画面、明細の活性状態を設定する
                SetGamenMode();
                SetEnabledGamen();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>コピー挿入</summary>
        private async void btnCopy_meisai_Click(object sender, EventArgs e)
        {
            try
            {
                // The insert position comes from the grid's active row, not from the selection.
                int row = Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex;
                InsertRow(row, true);

                // Any change in row count requires the delete-last-row button state to be judged
                // again.
                this.EnableJudgeBtn_DelLastRow();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }

        }

        /// <summary>明細行削除ボタン</summary>
        private async void btnDel_meisai_Click(object sender, EventArgs e)
        {
            // Deletion runs in two passes: first mark every selected row, then remove the marked
            // rows. Removing rows while walking the selection ranges would shift the indexes of
            // rows not yet visited.
            try
            {
                //選択した明細行に削除マークを付ける
                var selections = this.Spr_ShijishoMeisai.ActiveSheet.GetSelections();
                foreach (var range in selections)
                {
                    // Each range covers range.Row through range.Row + RowCount - 1. For example,
                    // Row 2 with RowCount 3 marks rows 2, 3 and 4.
                    for (int j = range.Row; j < range.Row + range.RowCount; j++)
                    {
                        this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.DALETE_MARK].Text = "1";
                    }
                }

                //削除マークの付いた行を削除する
                for (int i = 0; i < this.Spr_ShijishoMeisai.ActiveSheet.Rows.Count; i++)
                {
                    // After a removal the next row moves into index i, so i-- makes the loop check
                    // i again. If rows 2 and 3 are marked, row 2 is removed, the old row 3 becomes
                    // row 2, and it is removed on the next check.
                    if ("1".Equals(this.Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.DALETE_MARK].Text))
                    {
                        this.Spr_ShijishoMeisai.ActiveSheet.Rows.Remove(i, 1);
                        i--;
                    }
                }

                var dt = (DataTable)this.Spr_ShijishoMeisai.DataSource;
                // Pending changes in the bound DataTable are committed. The table is then
                // renumbered through SetKouban and bound again, so the row numbers stay
                // consecutive after the gaps left by deletion.
                dt.AcceptChanges();
                dt = (DataTable)this.Spr_ShijishoMeisai.DataSource;
                this.Spr_ShijishoMeisai.DataSource = this.fnc.SetKouban(dt);

                //明細が無くなった場合は空行を追加する
                if (this.Spr_ShijishoMeisai.ActiveSheet.Rows.Count == 0)
                {
                    // When every row has been deleted, one empty row is added and numbered, and
                    // the detail spread is disabled, so the grid never shows zero rows.
                    var emptyTable = (DataTable)this.Spr_ShijishoMeisai.DataSource;
                    this.AddEmptyRowMeisaiTable(emptyTable);
                    this.Spr_ShijishoMeisai.DataSource = this.fnc.SetKouban(emptyTable);
                    this.EnabledShijishoMaisaiSpread(false);
                }

                // The button is judged again only after the final row count is known, including
                // any empty row just added.
                this.EnableJudgeBtn_DelLastRow();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }

        }

        /// <summary>
        /// チェックしている行を手配対象外に
        /// </summary>
        private async void btn_TehaiDeleteFlg_Off_meisai_Click(object sender, EventArgs e)
        {
            // Only rows whose flag is not already "1" are changed. Flagging a row again would
            // negate its quantities back to positive.
            try
            {
                //チェックした明細を手配対象外フラグON
                var selections = this.Spr_ShijishoMeisai.ActiveSheet.GetSelections();
                // 選択行処理
                foreach (var range in selections)
                {
                    for (int j = range.Row; j < range.Row + range.RowCount; j++)
                    {
                        if ("1".Equals(this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.TEHAI_TORIKESHI_FLG].Text))
                        {
                            continue;
                        }

                        // "1" in TEHAI_TORIKESHI_FLG marks the row as excluded from arrangement.
                        this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.TEHAI_TORIKESHI_FLG].Text = "1";

                        // マイナスの処理
                        var A = this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.A].Text;
                        // Each of columns A to D is negated only when its text is non-empty and
                        // parses as an int, so "3" becomes "-3". Blank or non-numeric cells are
                        // left unchanged.
                        if (!String.IsNullOrEmpty(A) && NumberUtility.IsIntParse(A))
                        {
                            this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.A].Text = (int.Parse(A) * -1).ToString();
                        }
                        var B = this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.B].Text;
                        if (!String.IsNullOrEmpty(B) && NumberUtility.IsIntParse(B))
                        {
                            this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.B].Text = (int.Parse(B) * -1).ToString();
                        }
                        var C = this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.C].Text;
                        if (!String.IsNullOrEmpty(C) && NumberUtility.IsIntParse(C))
                        {
                            this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.C].Text = (int.Parse(C) * -1).ToString();
                        }
                        // After all four columns are handled, each newly flagged row has its
                        // background colour updated and ChangeValue recalculated for row j.
                        var D = this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.D].Text;
                        if (!String.IsNullOrEmpty(D) && NumberUtility.IsIntParse(D))
                        {
                            this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.D].Text = (int.Parse(D) * -1).ToString();
                        }
                        // 背景色変更処理
                        this.ChangeBackColorMaisaiSpread(j);
                        // 割面数の再計算
                        this.ChangeValue(j);
                    }
                }

            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// チェックしている行の手配対象外を解除
        /// </summary>
        private async void btn_Del_TehaiDeleteFlg_On_meisai_Click(object sender, EventArgs e)
        {
            try
            {
                //チェックした明細を手配対象外フラグOFF
                var selections = this.Spr_ShijishoMeisai.ActiveSheet.GetSelections();
                // 選択行処理
                foreach (var range in selections)
                {
                    for (int j = range.Row; j < range.Row + range.RowCount; j++)
                    {
                        // Only rows currently flagged "1" are restored; rows not flagged are
                        // skipped so their quantities are not negated a second time.
                        if (!"1".Equals(this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.TEHAI_TORIKESHI_FLG].Text))
                        {
                            continue;
                        }

                        // "0" clears the exclusion flag for the row.
                        this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.TEHAI_TORIKESHI_FLG].Text = "0";

                        // マイナスを外す処理
                        var A = this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.A].Text;
                        // This is the same negation as when flagging, so flagging and then
                        // unflagging restores integer cells: "5" becomes "-5" and then "5" again.
                        // Text that is not canonical is normalised on the way, for example "05"
                        // ends as "5".
                        if (!String.IsNullOrEmpty(A) && NumberUtility.IsIntParse(A))
                        {
                            this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.A].Text = (int.Parse(A) * -1).ToString();
                        }
                        var B = this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.B].Text;
                        if (!String.IsNullOrEmpty(B) && NumberUtility.IsIntParse(B))
                        {
                            this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.B].Text = (int.Parse(B) * -1).ToString();
                        }
                        var C = this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.C].Text;
                        if (!String.IsNullOrEmpty(C) && NumberUtility.IsIntParse(C))
                        {
                            this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.C].Text = (int.Parse(C) * -1).ToString();
                        }
                        // As when flagging, the row's background colour and ChangeValue are
                        // refreshed after columns A to D are restored.
                        var D = this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.D].Text;
                        if (!String.IsNullOrEmpty(D) && NumberUtility.IsIntParse(D))
                        {
                            this.Spr_ShijishoMeisai.ActiveSheet.Cells[j, this.meisaiColumnIndex.D].Text = (int.Parse(D) * -1).ToString();
                        }
                        // 背景色変更処理
                        this.ChangeBackColorMaisaiSpread(j);
                        // 割面数の再計算
                        this.ChangeValue(j);
                    }
                }

            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// セルのボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spr_ShijishoMeisai_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // The clicked column selects the action. Clicks in any other column do nothing.
            try
            {
                //図面添付列
                if (e.Column == this.meisaiColumnIndex.ZU)
                {
                    // e.Row is the row whose cell button was clicked, which need not be the grid's
                    // active row.
                    var row = e.Row;
                    var fileFlg = this.Spr_ShijishoMeisai.ActiveSheet.Cells[row, this.meisaiColumnIndex.FILE_FLG].Text;
                    var security = this.Spr_ShijishoMeisai.ActiveSheet.Cells[row, this.meisaiColumnIndex.SECURITY].Text;

                    // The reference file opens only when the row has a file and passes the record
                    // security check. Otherwise the click is ignored.
                    if (this.fnc.HasFile(row) && this.fnc.HasRecordSecurity(row))
                    {
                        // The row's detail record id is passed to OpenRefFile as a single-element
                        // array.
                        var refRecordId = this.fnc.GetMeisaiRecordId(row);
                        DrawingManagement.Common.DmsCommand.GetInstance().OpenRefFile(this, new string[] { refRecordId });
                    }
                }
                else if (e.Column == this.meisaiColumnIndex.COPY_FLG_VIEW)
                {
                    // The cell text is parsed with bool.Parse, so only "True" or "False"
                    // (case-insensitive) are accepted. Any other text throws, and the exception is
                    // caught and reported below.
                    var bCheck = bool.Parse(this.Spr_ShijishoMeisai.ActiveSheet.Cells[e.Row, e.Column].Text);

                    // The checkbox state is copied into COPY_FLG as "1" for checked and "0" for
                    // unchecked.
                    fnc.SetCellText(fnc.GetMeisaiSheet(), e.Row, meisaiColumnIndex.COPY_FLG, bCheck ? "1" : "0");
                }
            }
            catch (Exception ex)
            {
                // An exception from either branch is reported, and the click has no further
                // effect.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
    }
}
