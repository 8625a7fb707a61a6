/*
 * Handles form load and the detail spread's row buttons for the 指示書 screen. On load it either
 * requests initial data for a new record or calls SearchLoadUpd when recordIdShijishoHeader is
 * set, and the finally block always applies screen mode, enabled state and the default cursor. The
 * row handlers insert rows, remove selected rows, set or clear the 手配取消し flag while negating the
 * integer values in columns A to D, and open the referenced file from the ZU column. Every handler
 * catches exceptions and reports them through DmsSendException instead of rethrowing, so the form
 * stays open.
 */
using DrawingManagement.Common;
using DrawingManagementCommon;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using DrawingManagementParking.Common;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using NPOI.HSSF.UserModel;
using Newtonsoft.Json;
using Stec.Common.Utility;
using Stec.FormControl;
using System;
using System.Data;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 指示書
    /// </summary>
    public partial class GP0002A_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// Formロード時の処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private async void Common_Load(object sender, EventArgs e)
        {
            // Because the early DesignMode return is inside this try, the finally block still runs
            // SetGamenMode, SetEnabledGamen and the cursor reset in that case.
            try
            {
                if (this.DesignMode)
                    return;
                // カーソルを待機表示
                this.Cursor = Cursors.WaitCursor;

                // コントロール初期化処理呼び出し
                this.InitForm();

                // 初期検索を行う
                bool _noDraftData = string.IsNullOrEmpty(recordIdShijishoHeader);

                // An empty header record id selects the new-record path; any other value loads the
                // existing record through SearchLoadUpd.
                if (_noDraftData)
                {
                    Lbl_ShijishoNo.Text = string.Empty;
                    // The using block disposes the request once the response has been applied to
                    // the controls.
                    using (DmsWebRequest _request = new DmsWebRequest(this))
                    {
                        _request.ProcId = ProcDefine.CP42P0002;
                        this.fnc.SetCommonParams(_request, ShijishoCommonFunc.PROC_TYPE.LOAD_INS);
                        // Result blocks until the post completes. When it returns false, nothing
                        // else in this branch runs and IsShow is not set.
                        if (_request.DoPostAsync(true).Result)
                        {
                            // メッセージIDが入っている場合はメッセージを出力
                            if (!string.IsNullOrWhiteSpace(_request.ResMessageId))
                            {
                                // A message id in the response means the data is not used. The
                                // return skips combo setup and SetInitStatus, but the finally
                                // block still runs.
                                DMSMessageBox.ShowMessage(_request.ResMessageId, _request.ResMessageArgs);
                                return;
                            }

                            // コンボボックスにデータをセット
                            this.fnc.SetInitComboBox(_request);

                            // 配付名初期値設定
                            this.fnc.SetHaifuDefaultName(_request);

                            // 画面の初期状態を設定
                            this.SetInitStatus();

                            // 画面表示
                            this.IsShow = true;
                        }
                    }
                }
                else
                {
                    this.SearchLoadUpd();
                }
            }
            catch (Exception ex)
            {
                // The exception is reported and not rethrown, so the finally block still resets
                // mode, enabled state and cursor.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
            finally
            {
                // This runs on every exit path: success, message return, exception or design mode.
                this.SetGamenMode();
                this.SetEnabledGamen();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Inserts at the sheet's active row and then recomputes the delete-last-row button state,
        /// because the row count has changed.
        /// </summary>
        private async void Btn_ClickEditRows(object sender, EventArgs e)
        {
            try
            {
                int _selectedRowIndex = Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex;
                this.InsertRow(_selectedRowIndex, true);
                this.EnableJudgeBtn_DelLastRow();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Removal takes two passes. Selected rows are marked first, then removed, because removing
        /// rows during the first pass would shift the indices that later selection ranges refer to.
        /// </summary>
        private async void Btn_ClickRemove(object sender, EventArgs e)
        {
            try
            {
                var ranges = Spr_ShijishoMeisai.ActiveSheet.GetSelections();
                // 削除対象にマークする
                foreach (CellRange range in ranges)
                {
                    // A range with Row 2 and RowCount 3 marks rows 2, 3 and 4.
                    for (int i = range.Row; i < range.Row + range.RowCount; i++)
                    {
                        Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.DALETE_MARK].Text = "1";
                    }
                }

                // 削除対象は除外して再表示
                for (var intRow = 0; intRow < Spr_ShijishoMeisai.ActiveSheet.Rows.Count; intRow++)
                {
                    // After a removal the rows below shift up, so intRow is decremented to recheck
                    // the same index. If rows 3 and 4 are marked, removing 3 moves the old row 4
                    // to index 3, which is then checked and removed.
                    if ("1".Equals(Spr_ShijishoMeisai.ActiveSheet.Cells[intRow, this.meisaiColumnIndex.DALETE_MARK].Text))
                    {
                        Spr_ShijishoMeisai.ActiveSheet.Rows.Remove(intRow, 1);
                        intRow--;
                    }
                }

                DataTable dt = (DataTable)Spr_ShijishoMeisai.DataSource;

                // AcceptChanges commits pending changes on the bound table, so rows left in the
                // Deleted state are dropped before the table is passed to SetKouban.
                dt.AcceptChanges();

                dt = (DataTable)Spr_ShijishoMeisai.DataSource;

                // The table returned by fnc.SetKouban is bound back to the spread, so the sheet's
                // row count below reflects that table.
                Spr_ShijishoMeisai.DataSource = this.fnc.SetKouban(dt);

                if (Spr_ShijishoMeisai.ActiveSheet.Rows.Count == 0)
                {
                    dt = (DataTable)Spr_ShijishoMeisai.DataSource;
                    // 明細0件の場合に空行を生成
                    AddEmptyRowMeisaiTable(dt);
                    // SetKouban runs again so the newly added empty row goes through the same
                    // processing before rebinding.
                    Spr_ShijishoMeisai.DataSource = this.fnc.SetKouban(dt);
                }

                // The button state is recomputed after the final row count is known, including the
                // case where an empty row was just added.
                this.EnableJudgeBtn_DelLastRow();

            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 手配取消しボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private async void Btn_ClickTehaiTorikeshi(object sender, EventArgs e)
        {
            // 選択された行の手配取消し欄に「1」セット
            try
            {
                var ranges = Spr_ShijishoMeisai.ActiveSheet.GetSelections();

                // 選択された欄
                foreach (CellRange range in ranges)
                {
                    // Rows already flagged are skipped so their values are not negated twice. This
                    // also covers a row that appears in overlapping selection ranges, because the
                    // flag is already "1" on the second visit.
                    for (int i = range.Row; i < range.Row + range.RowCount; i++)
                    {
                        // 既に手配取消し済み行はスルー
                        if ("1".Equals(Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.TEHAI_TORIKESHI_FLG].Text))
                        {
                            continue;
                        }

                        Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.TEHAI_TORIKESHI_FLG].Text = "1";

                        string shijishofuku = Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.A].Text;
                        // Only text that passes the integer check is negated, for example "5"
                        // becomes "-5". Empty or non-numeric cells are left as they are. Columns
                        // B, C and D follow the same rule.
                        if (!string.IsNullOrEmpty(shijishofuku) && NumberUtility.IsIntParse(shijishofuku))
                            Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.A].Text = (int.Parse(shijishofuku) * -1).ToString();
                        string tehaisu = Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.B].Text;
                        if (!string.IsNullOrEmpty(tehaisu) && NumberUtility.IsIntParse(tehaisu))
                            Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.B].Text = (int.Parse(tehaisu) * -1).ToString();
                        string tehaitani = Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.C].Text;
                        if (!string.IsNullOrEmpty(tehaitani) && NumberUtility.IsIntParse(tehaitani))
                            Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.C].Text = (int.Parse(tehaitani) * -1).ToString();
                        string tehaibiko = Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.D].Text;
                        if (!string.IsNullOrEmpty(tehaibiko) && NumberUtility.IsIntParse(tehaibiko))
                            Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.D].Text = (int.Parse(tehaibiko) * -1).ToString();

                        // 色をつける
                        this.ChangeBackColorMaisaiSpread(i);

                        this.ChangeValue(i);
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 手配取消し取消しボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private async void Btn_ClickTehaiTorikeshiCancel(object sender, EventArgs e)
        {
            // This mirrors the cancel handler. Negating the same columns again restores the
            // values, for example "-5" back to "5".
            try
            {
                var ranges = Spr_ShijishoMeisai.ActiveSheet.GetSelections();

                foreach (CellRange range in ranges)
                {
                    for (int i = range.Row; i < range.Row + range.RowCount; i++)
                    {
                        // 既に戻し済み行はスルー
                        if (!"1".Equals(Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.TEHAI_TORIKESHI_FLG].Text))
                        {
                            continue;
                        }

                        // The flag is set to "0" rather than cleared, so restored rows carry an
                        // explicit value.
                        Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.TEHAI_TORIKESHI_FLG].Text = "0";

                        string shijishofuku = Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.A].Text;
                        if (!string.IsNullOrEmpty(shijishofuku) && NumberUtility.IsIntParse(shijishofuku))
                            Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.A].Text = (int.Parse(shijishofuku) * -1).ToString();
                        string tehaisu = Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.B].Text;
                        if (!string.IsNullOrEmpty(tehaisu) && NumberUtility.IsIntParse(tehaisu))
                            Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.B].Text = (int.Parse(tehaisu) * -1).ToString();
                        string tehaitani = Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.C].Text;
                        if (!string.IsNullOrEmpty(tehaitani) && NumberUtility.IsIntParse(tehaitani))
                            Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.C].Text = (int.Parse(tehaitani) * -1).ToString();
                        string tehaibiko = Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.D].Text;
                        if (!string.IsNullOrEmpty(tehaibiko) && NumberUtility.IsIntParse(tehaibiko))
                            Spr_ShijishoMeisai.ActiveSheet.Cells[i, this.meisaiColumnIndex.D].Text = (int.Parse(tehaibiko) * -1).ToString();

                        // 色をつける
                        this.ChangeBackColorMaisaiSpread(i);

                        this.ChangeValue(i);
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 明細スプレッドボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EditorNotifyEventArgs</param>
        private async void Spr_ShijishoMeisai_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // Clicks on any column other than ZU are ignored.
            try
            {
                // ファイルカラムが対象
                if (e.Column == this.meisaiColumnIndex.ZU)
                {
                    int rowIndex = e.Row;
                    // The file is opened only when the row both has a file and passes the record
                    // security check. Otherwise the click does nothing.
                    if (this.fnc.HasFile(rowIndex) &&
                        this.fnc.HasRecordSecurity(rowIndex))
                    {
                        string recordId = this.fnc.GetMeisaiRecordId(rowIndex);
                        // The detail row's record id is passed as a single-element array.
                        DrawingManagement.Common.DmsCommand.GetInstance().OpenRefFile(this, new string[1] { recordId });
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures while opening the file are reported and not shown as unhandled errors.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
    }
}
