//********************************************************************
//* ファイル名　 : GP0001A_Buhinhyo.cs
//* 機  能       : 部品表改訂 初期画面 コードビハインド
//* クラス名     : GP0001A_Buhinhyo
//* バージョン   : 1.0.0
//* 作  成  日   : 2013/08/13 -
//* 更  新  日   : 2013/12/16 - 
//* 備      考   : VisualStudio 2010
//********************************************************************

using System;
using System.Data;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using NPOI.HSSF.UserModel;

using DrawingManagement;
using DrawingManagement.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Error;


using DrawingManagementCommon.Common;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;

using DrawingManagementParking.Common;
using DrawingManagementParking.Const;

namespace DrawingManagementParking.Window
{
    public partial class GP0001A_Buhinhyo : DmsBaseForm
    {
        #region Event

        #region ウィンドウ画面系

        /// <summary>
        /// 図面リンクセルクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void removeLink_MouseUp_Spr_Result(object sender, CellClickEventArgs e)
        {
            // Opening the linked drawing happens only for a click in the drawing column on a cell
            // whose type is a hyperlink; the record ID, revision number and drawing number are all
            // read from the clicked row.
            try
            {
                if (e.Column == this.colIdx_Zu)
                {
                    SheetView actSheet2 = Spr_Result.ActiveSheet;
                    if (actSheet2.GetCellType(e.Row, e.Column) is HyperLinkCellType)
                    {
                        string _recordId = actSheet2.Cells[e.Row, colIdx_RECORD_ID].Text.ToString();
                        // A row with a blank record ID has no registered record to open, so the
                        // click is ignored.
                        if (_recordId == null || _recordId == "") { return; }
                        // Convert.ToInt32 throws a FormatException when the revision text is empty
                        // or not numeric; the catch below reports it and nothing opens.
                        int _kaiteiNo = Convert.ToInt32(actSheet2.Cells[e.Row, colIdx_KAITEI_NO].Text.ToString());
                        string _recordName = actSheet2.Cells[e.Row, colIdx_Zuban].Text.ToString();
                        // The DmsRecordFile passed to OpenDisplayableRefFile carries only the ID,
                        // revision number and name taken from the row.
                        DmsRecordFile file = new DmsRecordFile();
                        file.RECORD_ID = _recordId;
                        file.KAITEI_NO = _kaiteiNo;
                        file.RECORD_NAME = _recordName;
                        // クリックイベントを抜けてから資料を開く
                        await Task.Yield();

                        ((DmsCommandParking)DmsCommand.GetInstance()).OpenDisplayableRefFile(this, file, false);
                    }
                }
            }
            catch (Exception ex)
            {

                // The handler is async void, so any failure is sent through DmsSendException with
                // the user ID and form name here instead of leaving the handler.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                return;

            }
        }

        /// <summary>
        /// セルデータ変更(正規化、大文字化)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void cellData_GeneralEvents(object sender, ChangeEventArgs e)
        {
            try
            {
                // 図番は小文字を大文字にする
                if (e.Column == this.colIdx_Zuban)
                {
                    this.Spr_Result.ActiveSheet.Cells[e.Row, e.Column].Text
                        = this.Spr_Result.ActiveSheet.Cells[e.Row, e.Column].Text.ToUpper();
                }

                // 作業入力はNormalizingStringを行う。
                if (e.Column == this.colIdx_SAGYO)
                {
                    // The null check keeps ToUpper from throwing on an empty cell. NFKC
                    // normalization turns full-width input into its half-width form, so a typed
                    // "ａｂ１" is stored as "AB1" once it is also uppercased.
                    string str = this.Spr_Result.ActiveSheet.Cells[e.Row, e.Column].Text ?? "";
                    this.Spr_Result.ActiveSheet.Cells[e.Row, e.Column].Text =
                        str.Normalize(NormalizationForm.FormKC).ToUpper();                         // <- セルには正規化済みの情報を設定
                }

                // Entering a drawing number or a work value re-reads the detail for the row.
                // getMeisai is told whether the drawing number column caused the call and whether
                // that column is now blank. The change highlight set below on the material and
                // size cells is then cleared; the part cell is cleared only when the drawing
                // number changed.
                if (e.Column == this.colIdx_Zuban || e.Column == this.colIdx_SAGYO)
                {
                    // 図番もしくは作業を入力したときに明細情報を取得する
                    this.getMeisai(e.Row, e.Column == this.colIdx_Zuban, string.IsNullOrWhiteSpace(Spr_Result.ActiveSheet.Cells[e.Row, this.colIdx_Zuban].Text));
                    if (e.Column == this.colIdx_Zuban)
                    {
                        this.Spr_Result.ActiveSheet.Cells[e.Row, colIdx_BUHIN].ResetBackColor();
                    }
                    this.Spr_Result.ActiveSheet.Cells[e.Row, colIdx_ZAISHITSU].ResetBackColor();
                    this.Spr_Result.ActiveSheet.Cells[e.Row, colIdx_SOZAI_SUNPOU].ResetBackColor();
                }
                // A hand edit to the part, material or size column marks that cell with
                // CHANGE_BACK_COLOR. The mark stays until the drawing number or work column is
                // entered again.
                if (e.Column == this.colIdx_BUHIN) { this.Spr_Result.ActiveSheet.Cells[e.Row, colIdx_BUHIN].BackColor = CHANGE_BACK_COLOR; }
                if (e.Column == this.colIdx_ZAISHITSU) { this.Spr_Result.ActiveSheet.Cells[e.Row, colIdx_ZAISHITSU].BackColor = CHANGE_BACK_COLOR; }
                if (e.Column == this.colIdx_SOZAI_SUNPOU) { this.Spr_Result.ActiveSheet.Cells[e.Row, colIdx_SOZAI_SUNPOU].BackColor = CHANGE_BACK_COLOR; }

                // 表示中の改訂番号が0の部品行は最終行で自動的に行追加
                if (this.displayKaiteiNo.Equals("0"))
                {
                    SheetView sheet = this.Spr_Result.ActiveSheet;
                    // Automatic row adding happens only while revision "0" is shown and only on
                    // rows whose KUMIZU text is "0".
                    if (sheet.Cells[e.Row, colIdx_KUMIZU].Text.Equals("0"))
                    {
                        // Editing the last row appends a new part row, so a blank row stays at the
                        // bottom for further input. addRowBuhin reports its own exceptions.
                        if (e.Row == sheet.RowCount - 1)
                        {
                            this.addRowBuhin(this.Spr_Result, new System.EventArgs());  // 最終行で行追加
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                return;

            }
        }

        /// <summary>
        /// セル入力完了(改訂欄用)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spr_Kaitei_EditModeOff(object sender, ChangeEventArgs e)
        {
            try
            {
                // 指示書大文字化
                if (e.Column == this.colIdx_Kaitei_Shijisho)
                {
                    // Instruction numbers are stored in upper case, matching the drawing number
                    // handling on the result sheet.
                    this.Spr_Kaitei.ActiveSheet.Cells[e.Row, e.Column].Text
                        = this.Spr_Kaitei.ActiveSheet.Cells[e.Row, e.Column].Text.ToUpper();
                }

                // 改訂日を再編集
                if (e.Column == this.colIdx_Kaitei_Date)
                {
                    // The date text is passed through reEditDate and replaced by what it returns.
                    // The second argument is false.
                    this.Spr_Kaitei.ActiveSheet.Cells[e.Row, e.Column].Text
                        = this.reEditDate(this.Spr_Kaitei.ActiveSheet.Cells[e.Row, e.Column].Text, false);
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                return;
            }
        }

        /// <summary>
        /// コンテキストメニュー制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Ms_Main_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The menu is cancelled outright for a multi-row selection or while Btn_Saiban is
                // enabled. Otherwise each item is set here every time the menu opens. Items 5, 10,
                // 12 and 14 are never changed.
                SheetView actSheet = this.Spr_Result.ActiveSheet;
                ContextMenuStrip cms = (ContextMenuStrip)sender;

                // 複数行選択の場合メニュー出力なし
                if (isMultiRow(Spr_Result)) { e.Cancel = true; return; }

                // 一括改番中はメニュー出力なし
                if (this.Btn_Saiban.Enabled) { e.Cancel = true; return; }

                // 各機能のフラグ制御
                cms.Items[0].Enabled = false;
                // Every managed item starts disabled and is switched on only when the checks below
                // pass. Each early return therefore leaves the remaining items off.
                cms.Items[1].Enabled = false;
                cms.Items[2].Enabled = false;
                cms.Items[3].Enabled = false;
                cms.Items[4].Enabled = false;
                cms.Items[6].Enabled = false;
                cms.Items[7].Enabled = false;
                cms.Items[8].Enabled = false;
                cms.Items[9].Enabled = false;
                cms.Items[11].Enabled = false;
                cms.Items[13].Enabled = false;
                cms.Items[15].Enabled = false;
                // Item 15 depends only on the active row's document type matching labelMessage572.
                // Because it is set before the read-only check, it stays usable in read-only mode.
                if (actSheet.ActiveRowIndex != -1 && actSheet.Cells[actSheet.ActiveRowIndex, this.colIdx_DOCTYPE].Text.Equals(DmsLanguage.GetText(LabelId.labelMessage572)))
                { cms.Items[15].Enabled = true; }

                // 参照専用の場合は以降のメニューを無効のまま終了
                if (isAccessReadOnly() ||
                    this.isReadOnly == true)
                {
                    // In read-only mode every item except possibly 15 stays disabled.
                    return;
                }
                // Items 0 and 1 become usable in edit mode even when no row or only a group header
                // is active.
                cms.Items[0].Enabled = true;
                cms.Items[1].Enabled = true;

                // アクティブなセルがヘッダー部分の場合以降のフラグ制御を行わず終了
                if (actSheet.ActiveRowIndex == -1 ||
                    isGroupHeader(actSheet.ActiveRowIndex))
                {
                    // No active row, or a group header row, leaves all row-level items disabled.
                    return;
                }

                // 行を複数追加できるかのフラグ数値を取得
                int copyOriginFlag = this.getCopyOriginRowIdx();

                // Item 2 is offered only while revision "0" is displayed.
                if (displayKaiteiNo.Equals("0"))
                {
                    cms.Items[2].Enabled = true;
                }

                // 下部の行追加
                cms.Items[3].Enabled = true;
                // コピー元行が設定されており、アクティブ行と異なる場合は
                // 複数行追加メニューを有効
                if (copyOriginFlag > -1 && copyOriginFlag != actSheet.ActiveRowIndex)
                {
                    // getCopyOriginRowIdx returns -1 when no copy origin is stored. Item 4 needs a
                    // stored origin and a different active row. For example, origin 3 with active
                    // row 3 keeps it off, while active row 5 turns it on.
                    cms.Items[4].Enabled = true;
                }
                // The row's MEISAI_STATUS text decides the row-level items. For example, status
                // "2" on a row followed by a status "0" row enables items 6 and 9.
                switch (actSheet.Cells[actSheet.ActiveRowIndex, this.colIdx_MEISAI_STATUS].Text)
                {
                    // Status "0" enables items 8 and 11. Item 6 is added only when the displayed
                    // revision is not "0".
                    case "0":
                        cms.Items[8].Enabled = true;
                        if (!displayKaiteiNo.Equals("0")) { cms.Items[6].Enabled = true; }
                        cms.Items[11].Enabled = true;
                        break;
                    // For statuses "1" and "3", item 7 depends on the next row's status being "0".
                    case "1":
                    case "3":
                        // 次の行の明細状態が"0"の場合は削除解除可能
                        if (actSheet.Cells[actSheet.ActiveRowIndex + 1, this.colIdx_MEISAI_STATUS].Text.Equals("0"))
                        {
                            cms.Items[7].Enabled = true;
                        }
                        break;
                    case "2":
                        // For status "2" on any row but the last, item 6 needs the next row's
                        // status to be "0" or "1". Item 9 is enabled unless the next row's status
                        // is "3". On the last row both are enabled.
                        if (actSheet.ActiveRowIndex != (actSheet.Rows.Count - 1))
                        {
                            if (actSheet.Cells[actSheet.ActiveRowIndex + 1, colIdx_MEISAI_STATUS].Text.Equals("0") ||
                                actSheet.Cells[actSheet.ActiveRowIndex + 1, colIdx_MEISAI_STATUS].Text.Equals("1"))
                            {
                                cms.Items[6].Enabled = true;
                            }
                            if (actSheet.Cells[actSheet.ActiveRowIndex + 1, this.colIdx_MEISAI_STATUS].Text.Equals("3") == false)
                            {
                                cms.Items[9].Enabled = true;
                            }
                        }
                        else
                        {
                            cms.Items[6].Enabled = true;
                            cms.Items[9].Enabled = true;
                        }
                        break;
                    // Status "4" enables only item 9.
                    case "4":
                        cms.Items[9].Enabled = true;
                        break;
                    // Any other status, including an empty cell, adds no items.
                    default:
                        break;
                }
                if (this.displayKaiteiNo.Equals("0"))
                {
                    // Item 13 is offered only for rows whose KUMIZU is "0" while revision "0" is
                    // displayed.
                    if (actSheet.Cells[actSheet.ActiveRowIndex, colIdx_KUMIZU].Text.Equals("0"))     // 部品行のみ
                    {
                        cms.Items[13].Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is reported without setting e.Cancel, so the menu still opens with
                // the items set up to the failing step.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                return;

            }
        }

        /// <summary>
        /// 行追加メニュー(部品表用)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void addRowBuhin(object sender, EventArgs e)
        {
            try
            {
                // The bill-of-materials menu calls addRow with false and the production-work menu
                // calls it with true. Both then renumber the detail IDs with resetMeisaiId(false).
                this.addRow(false);
                // 部品IDの通し番号を再設定する
                this.resetMeisaiId(false);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                return;

            }
        }

        /// <summary>
        /// 行追加メニュー(製作作業台用)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void addRowSekisaku(object sender, EventArgs e)
        {
            try
            {
                // Same as the part-row version, but addRow gets true.
                this.addRow(true);
                // 部品IDの通し番号を再設定する
                this.resetMeisaiId(false);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                return;
            }
        }

        /// <summary>
        /// 削除行回復メニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void recoverDeleteRow(object sender, EventArgs e)
        {
            try
            {
                SheetView actSheet = this.Spr_Result.ActiveSheet;
                // int.Parse throws when the active row's detail ID is not a whole number; the
                // catch below then reports it and no row is added.
                int meisai_id = int.Parse(actSheet.Cells[actSheet.ActiveRowIndex, this.colIdx_MEISAI_ID].Text);
                string kumizu = actSheet.Cells[actSheet.ActiveRowIndex, this.colIdx_KUMIZU].Text;

                // スプレッドの1行回復処理
                this.groupOffSpread();
                // Grouping is switched off before the bound DataTable is taken and extended, and
                // switched back on once the row is added.
                this.recordList = (DataTable)Spr_Result.DataSource;
                DataRow tmpRow = this.recordList.NewRow();
                tmpRow[TBW_E_BOM_MEISAI.KUMIZU.ToString()] = kumizu;
                // The recovered row gets an ID just below the active row's: ID 12 gives "11.99".
                // It carries the same KUMIZU and status "0". resetMeisaiId(true) below then
                // re-sets the serial IDs over all spread rows.
                tmpRow[TBW_E_BOM_MEISAI.MEISAI_ID.ToString()] = (meisai_id - 0.01).ToString();
                tmpRow[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = "0";
                this.recordList.Rows.Add(tmpRow);
                this.groupOnSpread();

                this.enableDelLastRow();

                // 入力した行に部品IDが存在しないため、
                // 削除行挿入後のスプレッド行に部品行IDを再設定する。
                this.resetMeisaiId(true);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                return;
            }
        }

        /// <summary>
        /// 複数行追加メニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void addRowSelectionForm(object sender, EventArgs e)
        {
            // Only the active row index is stored as the copy origin. Ms_Main_Opening reads it
            // back through getCopyOriginRowIdx and enables item 4 when another row is active.
            try
            {
                // コピー元行情報を退避
                this.setCopyOriginFlag(this.Spr_Result.ActiveSheet.ActiveRowIndex);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
                return;
            }
        }

        #endregion

        #endregion
    }
}
