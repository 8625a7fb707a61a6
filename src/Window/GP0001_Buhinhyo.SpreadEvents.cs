/*
 * Handles cell edits and context-menu actions on two spread grids, Spr_Result and Spr_Kaitei. The
 * change handlers normalize typed text and run a lookup through getMeisai when the Zuban or SAGYO
 * column changes. They also flag hand-edited cells with CHANGE_BACK_COLOR and append a row when
 * the last row of the latest layout gets data. The menu-opening handler enables items from the
 * active row's MEISAI_STATUS, the displayed layout and the copy-origin row, and the click handlers
 * carry those actions out through shared helpers. Every handler catches any exception and reports
 * it through DmsSendException with the user id and form name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win;
using FarPoint.Win.Spread;
using System.Data.OleDb;
using FarPoint.Win.Spread.CellType;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Data;
using FarPoint.Win.Spread.Model;
using DrawingManagementParking.Const;
using DrawingManagementCommon.Lang;
using System.Security.AccessControl;
using DrawingManagementCommon.Error;
using Keys = System.Windows.Forms.Keys;

namespace DrawingManagementParking.Window
{
    public partial class GP0001_Buhinhyo : DmsBaseForm
    {
        /// <summary>
        /// Runs for every changed cell in Spr_Result, so each block below checks e.Column before
        /// touching the row.
        /// </summary>
        private async void Spr_Result_ChangeEvent(object sender, ChangeEventArgs e)
        {
            try
            {
                //大文字変換
                if (e.Column == colIdx_Zuban)
                {
                    Spr_Result.ActiveSheet.Cells[e.Row, e.Column].Text = Spr_Result.ActiveSheet.Cells[e.Row, e.Column].Text.ToUpper();
                }

                //大文字変換（半角、全角対象）
                if (e.Column == colIdx_SAGYO)
                {
                    // The null fallback keeps Normalize from being called on a null Text value.
                    string text = Spr_Result.ActiveSheet.Cells[e.Row, e.Column].Text ?? "";
                    // FormKC folds full-width letters and digits to their half-width forms before
                    // uppercasing, so a full-width "ａ１" is stored as "A1".
                    Spr_Result.ActiveSheet.Cells[e.Row, e.Column].Text = text.Normalize(NormalizationForm.FormKC).ToUpper();
                }

                //作業、図番のいずれかが入力された場合
                if (e.Column == colIdx_Zuban || e.Column == colIdx_SAGYO)
                {
                    //パーク手配先マスタの検索を行う（図番使用禁止、支給品のチェック）
                    getMeisai(e.Row, (e.Column == colIdx_Zuban), (string.IsNullOrWhiteSpace(Spr_Result.ActiveSheet.Cells[e.Row, colIdx_Zuban].Text)));

                    //各セルの未編集化を赤色の表示に戻す
                    if (e.Column == colIdx_Zuban)
                    {
                        // After a Zuban or SAGYO change the lookup has run, so the dependent cells
                        // drop the change colour. BUHIN is reset only when Zuban itself changed,
                        // while ZAISHITSU and SOZAI_SUNPOU are reset on either change.
                        Spr_Result.ActiveSheet.Cells[e.Row, colIdx_BUHIN].ResetBackColor();
                    }
                    Spr_Result.ActiveSheet.Cells[e.Row, colIdx_ZAISHITSU].ResetBackColor();
                    Spr_Result.ActiveSheet.Cells[e.Row, colIdx_SOZAI_SUNPOU].ResetBackColor();
                }
                //部品名称が入力された場合
                if (e.Column == colIdx_BUHIN)
                {
                    // A hand-typed BUHIN, ZAISHITSU or SOZAI_SUNPOU value is marked with
                    // CHANGE_BACK_COLOR until a later Zuban or SAGYO change resets it.
                    Spr_Result.ActiveSheet.Cells[e.Row, colIdx_BUHIN].BackColor = CHANGE_BACK_COLOR;
                }
                //材質が入力された場合
                if (e.Column == colIdx_ZAISHITSU)
                {
                    Spr_Result.ActiveSheet.Cells[e.Row, colIdx_ZAISHITSU].BackColor = CHANGE_BACK_COLOR;
                }
                //素材寸法が入力された場合
                if (e.Column == colIdx_SOZAI_SUNPOU)
                {
                    Spr_Result.ActiveSheet.Cells[e.Row, colIdx_SOZAI_SUNPOU].BackColor = CHANGE_BACK_COLOR;
                }

                //最終行にデータ入力されたら、行を追加する
                if (displayKaiteiNo.Equals("0"))
                {
                    // A row is appended only when the latest layout is shown ("0"), the row's
                    // KUMIZU is "0" and the edited row is the last one. For example, with 10 rows
                    // an edit in row index 9 appends a row.
                    SheetView view = Spr_Result.ActiveSheet;

                    if (view.Cells[e.Row, colIdx_KUMIZU].Text.Equals("0"))
                    {
                        if (e.Row == view.RowCount - 1)
                        {
                            // The row-adding handler is called directly, with Spr_Result as the
                            // sender and empty event arguments.
                            addRowBuhin(Spr_Result, new EventArgs());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The handler is async void, so the exception is reported here rather than
                // rethrown to the caller.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// In the revision grid, the Shijisho column is uppercased and the date column is rewritten
        /// with whatever reEditDate returns for the typed text.
        /// </summary>
        private async void Spr_Kaitei_ChangeEvent(object sender, ChangeEventArgs e)
        {
            try
            {
                if (e.Column == colIdx_Kaitei_Shijisho)
                {
                    Spr_Kaitei.ActiveSheet.Cells[e.Row, e.Column].Text = Spr_Kaitei.ActiveSheet.Cells[e.Row, e.Column].Text.ToUpper();
                }

                if (e.Column == colIdx_Kaitei_Date)
                {
                    Spr_Kaitei.ActiveSheet.Cells[e.Row, e.Column].Text = reEditDate(Spr_Kaitei.ActiveSheet.Cells[e.Row, e.Column].Text, false);
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// The menu is cancelled outright for multi-row data or while Btn_Saiban is enabled.
        /// Otherwise every listed item is disabled first and then re-enabled step by step, so each
        /// early return leaves the remaining items disabled.
        /// </summary>
        private async void contextMenuStrip_Result_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                SheetView sheet = Spr_Result.ActiveSheet;
                ContextMenuStrip context_menu = (ContextMenuStrip)sender;

                //スプレッド内に取り込んでいるデータが複数行に跨っている場合
                if (isMultiRow(Spr_Result))
                {
                    e.Cancel = true;
                    return;
                }

                //採番ボタンが押下可能な状態
                if (Btn_Saiban.Enabled)
                {
                    e.Cancel = true;
                    return;
                }

                //メニューをすべてグレーアウト
                context_menu.Items[0].Enabled = false;
                // Indices 5, 10, 12 and 14 are not touched here and keep their existing state.
                context_menu.Items[1].Enabled = false;
                context_menu.Items[2].Enabled = false;
                context_menu.Items[3].Enabled = false;
                context_menu.Items[4].Enabled = false;
                context_menu.Items[6].Enabled = false;
                context_menu.Items[7].Enabled = false;
                context_menu.Items[8].Enabled = false;
                context_menu.Items[9].Enabled = false;
                context_menu.Items[11].Enabled = false;
                context_menu.Items[13].Enabled = false;
                context_menu.Items[15].Enabled = false;

                //版管理票不要
                if (sheet.ActiveRowIndex != -1)
                {
                    // Item 15 depends only on DOCTYPE matching the localized label ID000560. It is
                    // set before the read-only check, so it can stay enabled in read-only mode.
                    if (sheet.Cells[sheet.ActiveRowIndex, colIdx_DOCTYPE].Text.Equals(DmsLanguage.GetText(LabelId.ID000560)))
                    {
                        context_menu.Items[15].Enabled = true;
                    }
                }

                //権限が閲覧者のみ か 画面が閲覧モードの場合は、入力可能項目をグレーアウト
                if (isAccessReadOnly() || isReadOnly)
                {
                    // In read-only mode, item 15 is the only item that can be enabled.
                    return;
                }
                // 常に行挿入
                context_menu.Items[0].Enabled = true;

                // 常に行削除
                context_menu.Items[1].Enabled = true;

                //アクティブにしている行がない、グループ行にある場合は他入力可能項目をグレーアウト
                if (sheet.ActiveRowIndex == -1 || isGroupHeader(sheet.ActiveRowIndex))
                {
                    // With no active row or on a group header, only items 0 and 1 stay enabled.
                    return;
                }

                //複写元に指定されている行
                int targetIndex = getCopyOriginRowIdx();

                //最終改訂レイアウトを表示している
                if (displayKaiteiNo.Equals("0"))
                {
                    //上の行の挿入
                    context_menu.Items[2].Enabled = true;
                }
                //改訂直行
                context_menu.Items[3].Enabled = true;

                //上行複写
                if (targetIndex > -1 && targetIndex != sheet.ActiveRowIndex)
                {
                    // A copy origin of -1 means none is set, and the origin cannot be pasted onto
                    // its own row.
                    context_menu.Items[4].Enabled = true;
                }

                // The active row's MEISAI_STATUS picks the branch. "0" enables items 8 and 11,
                // plus item 6 when an older layout is displayed. "1" or "3" looks at the row
                // below. "2" and "4" enable item 9 under the conditions below.
                if (sheet.Cells[sheet.ActiveRowIndex, colIdx_MEISAI_STATUS].Text.Equals("0"))
                {
                    context_menu.Items[8].Enabled = true;

                    //最終改訂レイアウトを表示していない
                    if (!displayKaiteiNo.Equals("0"))
                    {
                        context_menu.Items[6].Enabled = true;
                    }
                    context_menu.Items[11].Enabled = true;
                }
                else if (sheet.Cells[sheet.ActiveRowIndex, colIdx_MEISAI_STATUS].Text.Equals("1") || sheet.Cells[sheet.ActiveRowIndex, colIdx_MEISAI_STATUS].Text.Equals("3"))
                {
                    // For status "1" or "3", item 7 depends on the next row's status being "0".
                    if (sheet.Cells[sheet.ActiveRowIndex + 1, colIdx_MEISAI_STATUS].Text.Equals("0"))
                    {
                        context_menu.Items[7].Enabled = true;
                    }
                }
                else if (sheet.Cells[sheet.ActiveRowIndex, colIdx_MEISAI_STATUS].Text.Equals("2"))
                {
                    // For status "2" on the last row, items 6 and 9 are both enabled. On other
                    // rows, item 6 needs the next row to be "0" or "1", and item 9 needs it not to
                    // be "3".
                    if (!(sheet.ActiveRowIndex == sheet.Rows.Count - 1))
                    {
                        if (sheet.Cells[sheet.ActiveRowIndex + 1, colIdx_MEISAI_STATUS].Text.Equals("0")
                            || sheet.Cells[sheet.ActiveRowIndex + 1, colIdx_MEISAI_STATUS].Text.Equals("1"))
                        {
                            context_menu.Items[6].Enabled = true;
                        }
                        if (!sheet.Cells[sheet.ActiveRowIndex + 1, colIdx_MEISAI_STATUS].Text.Equals("3"))
                        {
                            context_menu.Items[9].Enabled = true;
                        }
                    }
                    else
                    {
                        context_menu.Items[6].Enabled = true;
                        context_menu.Items[9].Enabled = true;
                    }
                }
                else if (sheet.Cells[sheet.ActiveRowIndex, colIdx_MEISAI_STATUS].Text.Equals("4"))
                {
                    // Status "4" enables only item 9.
                    context_menu.Items[9].Enabled = true;
                }
                // 「改訂」表示時
                if (displayKaiteiNo.Equals("0"))
                {
                    // Item 13 needs the latest layout and KUMIZU "0", the same condition the
                    // change handler uses before appending rows.
                    if (sheet.Cells[sheet.ActiveRowIndex, colIdx_KUMIZU].Text.Equals("0"))
                    {
                        context_menu.Items[13].Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        //上行の挿入
        private async void addRowBefore_Click(object sender, EventArgs e)
        {
            try
            {
                // Every insertion handler calls resetMeisaiId(false) after adding the row. The
                // history handler passes true instead.
                addRow(true);

                resetMeisaiId(false);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        //下行の挿入
        private async void addRowBehind_Click(object sender, EventArgs e)
        {
            try
            {
                addRow(false);
                resetMeisaiId(false);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        //改訂直行
        private async void addRowKaiteiNaen_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView sheet = Spr_Result.ActiveSheet;
                // The active index is captured first because it is used below both to read the old
                // row and to restore the selection.
                int act = sheet.ActiveRowIndex;

                //直前の行の組図種類に合わせる
                setCopyOriginByRowIdx(act);
                // The insertion side follows the old row's KUMIZU: true when it is "1". The
                // returned value is later matched against MEISAI_ID values, not used as a row
                // index.
                int targetRow = addRow(sheet.Cells[act, colIdx_KUMIZU].Text.Equals("1"));

                //追加した行を検索
                int aftActRow = -1;
                
                // Group header rows are skipped while matching MEISAI_ID. If nothing matches,
                // aftActRow stays -1.
                for (int i = 0; i < sheet.Rows.Count; i++)
                {
                    if (!isGroupHeader(i))
                    {
                        if (int.Parse(sheet.Cells[i, colIdx_MEISAI_ID].Text) == targetRow)
                        {
                            aftActRow = i;
                            break;
                        }
                    }
                }

                sheet.SetActiveCell(aftActRow, 0);

                // コピー実施
                rowCopy(true);

                //追加行の明細番号 = 直前の行の明細番号 + 0.5
                double pre = double.Parse(sheet.Cells[act, colIdx_MEISAI_ID].Text);
                // The new row's MEISAI_ID sits halfway after the old one, so an old ID of 7 gives
                // 7.5, which orders between 7 and 8.
                sheet.Cells[aftActRow, colIdx_MEISAI_ID].Text = (pre + 0.5).ToString();

                //改訂記号を貼る
                sheet.Cells[aftActRow, colIdx_KAITEI_KIGO].Text = numberKaiteiNo();

                //直前の行 削除
                if (sheet.Cells[act, colIdx_MEISAI_STATUS].Text.Equals("0"))
                {
                    // A status "0" row is marked "1" and any other status is marked "3". These are
                    // the values that the menu's "1"/"3" branch inspects.
                    setDeleteRow(act, "1");
                }
                else
                {
                    setDeleteRow(act, "3");
                }

                // Grouping is rebuilt after the row changes, and then the selection returns to the
                // original row index.
                groupOffSpread();
                groupOnSpread();

                resetMeisaiId(false);

                sheet.SetActiveCell(act, 0);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        //アクティブ行を複写元に指定
        private async void addRowCopy_Click(object sender, EventArgs e)
        {
            try
            {
                //挿入行対象にフラグ付
                setCopyOriginFlag(Spr_Result.ActiveSheet.ActiveRowIndex);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        //上行複写
        private async void cmdPasteBefore_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens when no copy origin is set (-1).
                int targetRow = getCopyOriginRowIdx();
                if (targetRow > -1)
                {
                    setCopyOriginByRowIdx(targetRow);
                    rowCopy(false);
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        //履歴削除
        private async void delHistory_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView sheet = Spr_Result.ActiveSheet;
                int act = sheet.ActiveRowIndex;
                // The active row's MEISAI_ID and KUMIZU are read before grouping is turned off,
                // while the active index still points at the same row.
                int meisai_id = Int32.Parse((sheet.Cells[act, colIdx_MEISAI_ID].Text));
                string kumizu = sheet.Cells[act, colIdx_KUMIZU].Text;
                groupOffSpread();
                // The new row goes into the DataTable bound to the grid, so it appears in
                // Spr_Result once grouping is turned back on.
                recordList = (DataTable)Spr_Result.DataSource;
                DataRow newRow = recordList.NewRow();
                newRow[TBW_E_BOM_MEISAI.KUMIZU.ToString()] = kumizu;
                // Subtracting 0.01 places the restored row just before its source. For example,
                // MEISAI_ID 12 is stored as "11.99".
                newRow[TBW_E_BOM_MEISAI.MEISAI_ID.ToString()] = (meisai_id - 0.01).ToString();
                newRow[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = "0";
                recordList.Rows.Add(newRow);
                groupOnSpread();
                // After grouping is restored, enableDelLastRow runs first and then
                // resetMeisaiId(true).
                enableDelLastRow();
                resetMeisaiId(true);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

    }
}
