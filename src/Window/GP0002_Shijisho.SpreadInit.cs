/*
 * Sets up and drives the Spr_ShijishoMeisai grid. InitSpread builds its columns from listConfAry,
 * binds each column to a field of an empty DataTable, and records each recognised column's
 * position in meisaiColumnIndex. The other methods use those positions to address cells. Row
 * commands go through OpenMaker first, then edit either the DataTable held in dataSource or a flag
 * cell, and then refresh the row through ChangeValue, ChangeBackColorMaisaiSpread or
 * EnableJudgeBtn_DelLastRow. Drawing-number edits, the re-fetch button and parts expansion fill
 * rows from web lookups via SetZubanZokuseiInfo and SetMakerAndHacchuJouhou. Grid button clicks
 * open a file preview through GP0004_TifPreview or repeat the attribute lookup.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementParking;
using DrawingManagementParking.Const;
using FarPoint.Win.Spread;
using Newtonsoft.Json;
using NPOI.SS.UserModel;
using NPOI.XSSF.Model;
using NPOI.XSSF.UserModel;
using Stec.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Web.UI.WebControls;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    public partial class GP0002_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// スプレッドの初期化
        /// </summary>
        private void InitSpread()
        {
            //初期化を行う
            Spr_ShijishoMeisai.InitializeSpread();

            //スプレッドをクリア
            SheetView view = Spr_ShijishoMeisai.ActiveSheet;
            // Clears every cell at the sheet's current size before the column count is reset. With
            // the last argument false, formatting is cleared along with the data, so no styling
            // from an earlier layout survives.
            view.ClearRange(0, 0, view.Rows.Count, view.Columns.Count, false);

            //列ヘッダの外観
            view.RowHeader.Visible = false;
            // Each row of listConfAry describes one sheet column. The second index selects a
            // field: 0 label id, 1 bound field name, 2 width, 3 visibility "1", 4 alignment name,
            // 5 IME setting.
            view.ColumnCount = listConfAry.GetLength(0);
            // Turning off auto-generation means only the explicit BindDataColumn calls below
            // decide which field each column shows.
            view.AutoGenerateColumns = false;

            //ビジュアルスタイルを明言的に指定
            view.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;

            //行ヘッダの表示位置調整
            Spr_ShijishoMeisai.PaintSelectionHeader = false;

            //セルの描画の調整
            FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer renderer;
            // Builds a flat header renderer from system control colours; with visual styles off it
            // replaces the themed header look set just above.
            renderer = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer(
                                        SystemColors.Control,
                                        SystemColors.Control,
                                        SystemColors.ControlDark,
                                        SystemColors.Control,
                                        SystemColors.Control,
                                        SystemColors.Control, false);

            //セルの描画の調整をする
            renderer.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // Assigning the renderer to the header's default style applies it to every header cell
            // rather than to single cells.
            view.ColumnHeader.DefaultStyle.Renderer = renderer;

            // This table only supplies the column schema. It gets one untyped column per
            // configuration row, named by field 1, and starts with no rows.
            DataTable dt = new DataTable();

            //ヘッダー情報、列の幅の取得
            for (int i = 0; i < listConfAry.GetLength(0); i++)
            {
                //列の可視性を設定
                if (listConfAry[i, 3].Equals("1"))
                {
                    //ヘッダ名を設定
                    view.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(listConfAry[i, 0]);

                    //列の幅を指定
                    view.SetColumnWidth(i, System.Int32.Parse(listConfAry[i, 2]));

                    //ヘッダの文字寄せを左
                    view.ColumnHeader.Cells[0, i].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;

                    // Alignment names that match neither LEFT nor CENTER, including an empty
                    // entry, fall through to right alignment.
                    switch (listConfAry[i, 4])
                    {
                        //水平方向のセル内容の配置(左)
                        case nameof(HORIZONATAL_ALIGNMENT.LEFT):
                            view.Columns[i].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                            break;
                        //水平方向のセル内容の配置(中央)
                        case nameof(HORIZONATAL_ALIGNMENT.CENTER):
                            view.Columns[i].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                            break;
                        //水平方向のセル内容の配置(右)
                        default:
                            view.Columns[i].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                            break;
                    }

                    // Only "ON" and "OFF" change the column's IME mode; any other value leaves the
                    // grid's default in place.
                    switch (listConfAry[i, 5])
                    {
                        case "ON":
                            view.Columns[i].ImeMode = ImeMode.On;
                            break;
                        case "OFF":
                            view.Columns[i].ImeMode = ImeMode.Off;
                            break;
                    }

                    // Auto sort is disabled on visible columns. The row commands below use sheet
                    // row indexes directly as DataTable positions, so the displayed order must
                    // stay the table order.
                    view.Columns[i].AllowAutoSort = false;
                }
                else
                {
                    // A hidden column still goes through the binding, schema and index steps
                    // below. Hidden fields such as record ids and flags can therefore be read and
                    // written by index like visible ones.
                    view.Columns[i].Visible = false;
                }

                // Binds the column by name to the field that the next line adds to the schema, so
                // a sheet column and its DataTable column share the same name.
                view.BindDataColumn(i, listConfAry[i, 1]);

                // DataColumnCollection.Add throws DuplicateNameException if two configuration rows
                // name the same field, so field names in listConfAry must be unique.
                dt.Columns.Add(new DataColumn(listConfAry[i, 1]));

                // A new text cell type is created for every column, making all columns plain text.
                // The remarks column alone gets a length cap on input.
                FarPoint.Win.Spread.CellType.TextCellType textCellType = new FarPoint.Win.Spread.CellType.TextCellType();
                if (listConfAry[i, 0].Equals(LabelId.BIKO.ToString()))
                {
                    //備考列
                    textCellType.MaxLength = 1208;
                }
                view.Columns[i].CellType = textCellType;

                //列Indexを格納
                if (listConfAry[i, 0].Equals(LabelId.RECORD_ID_SHIJISYO.ToString()))
                {
                    // The else-if chain maps each label id to the matching meisaiColumnIndex
                    // member. The first match wins, and a label id with no branch gets no stored
                    // index. A label missing from the configuration leaves its member at whatever
                    // value it already held.
                    meisaiColumnIndex.RECORD_ID = i;
                }
                else if (listConfAry[i, 0].Equals(HEADER_KAITEI_NO))
                {
                    meisaiColumnIndex.SHIJISHO_KAITEI_NO = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.RECORD_ID_SHIJISYO_MEISAI.ToString()))
                {
                    meisaiColumnIndex.RECORD_ID_MEISAI = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.ZUBAN.ToString()))
                {
                    meisaiColumnIndex.ZUBAN = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.A.ToString()))
                {
                    meisaiColumnIndex.A = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.B.ToString()))
                {
                    meisaiColumnIndex.B = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.C.ToString()))
                {
                    meisaiColumnIndex.C = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.D.ToString()))
                {
                    meisaiColumnIndex.D = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.MEISAI.ToString()))
                {
                    meisaiColumnIndex.MEISAI = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.KUMIAWASEJUN.ToString()))
                {
                    meisaiColumnIndex.SORT_NO_GAMMEN = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.KATASHIKI.ToString()))
                {
                    meisaiColumnIndex.KATASHIKI = i;
                    // Freezes all columns to the left of the KATASHIKI column. For example, if
                    // KATASHIKI is configuration row 7, columns 0 through 6 stay fixed while the
                    // rest scroll.
                    Spr_ShijishoMeisai.ActiveSheet.FrozenColumnCount = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.ZOKUSEI_KAITEI_NO.ToString()))
                {
                    meisaiColumnIndex.ZOKUSEI_KAITEI_NO = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.ZUBAN_INFO_GET_FLG.ToString()))
                {
                    meisaiColumnIndex.ZUBAN_INFO_GET_FLG = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.HINMEI.ToString()))
                {
                    meisaiColumnIndex.HINMEI = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.BIKO.ToString()))
                {
                    meisaiColumnIndex.BIKO = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.SAGYO.ToString()))
                {
                    meisaiColumnIndex.SAGYO = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.ZAISHITSU.ToString()))
                {
                    meisaiColumnIndex.ZAISHITSU = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.SOZAI.ToString()))
                {
                    meisaiColumnIndex.SOZAI = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.SHIAGE.ToString()))
                {
                    meisaiColumnIndex.SHIAGE = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.INSERT.ToString()))
                {
                    meisaiColumnIndex.ROW_ADD_FLG_VIEW = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.DELETE.ToString()))
                {
                    meisaiColumnIndex.ROW_DELETE_FLG_VIEW = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.TEHAI_TORIKESHI.ToString()))
                {
                    meisaiColumnIndex.TEHAI_TORIKESHI_FLG_VIEW = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.ROW_ADD_FLG.ToString()))
                {
                    meisaiColumnIndex.ROW_ADD_FLG = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.ROW_DELETE_FLG.ToString()))
                {
                    meisaiColumnIndex.ROW_DELETE_FLG = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.TEHAI_TORIKESHI_FLG.ToString()))
                {
                    meisaiColumnIndex.TEHAI_TORIKESHI_FLG = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.FIT_OILTEST_NOKI.ToString()))
                {
                    meisaiColumnIndex.KAITO_NOKI = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.DELIVER_NOKI.ToString()))
                {
                    meisaiColumnIndex.NONYU_DATE = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.SK_DELETE_MARK.ToString()))
                {
                    meisaiColumnIndex.DALETE_MARK = i;
                }
                else if (listConfAry[i, 0].Equals(UCHISU_A_FLG))
                {
                    meisaiColumnIndex.UCHISU_A_FLG = i;
                }
                else if (listConfAry[i, 0].Equals(UCHISU_B_FLG))
                {
                    meisaiColumnIndex.UCHISU_B_FLG = i;
                }
                else if (listConfAry[i, 0].Equals(UCHISU_C_FLG))
                {
                    meisaiColumnIndex.UCHISU_C_FLG = i;
                }
                else if (listConfAry[i, 0].Equals(UCHISU_D_FLG))
                {
                    meisaiColumnIndex.UCHISU_D_FLG = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.KOTEI_CODE.ToString()))
                {
                    meisaiColumnIndex.CODE = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.BUNSHO_SHURUI.ToString()))
                {
                    meisaiColumnIndex.BUNSHO_SHURUI = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.ZU.ToString()))
                {
                    meisaiColumnIndex.ZU = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.SECURITY.ToString()))
                {
                    meisaiColumnIndex.SECURITY = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.FILE_FLG.ToString()))
                {
                    meisaiColumnIndex.FILE_FLG = i;
                }
                else if (listConfAry[i, 0].Equals(RECORD_KAITEI_NO))
                {
                    meisaiColumnIndex.KAITEI_NO = i;
                }
                else if (listConfAry[i, 0].Equals(LabelId.ZUBANNO.ToString()))
                {
                    meisaiColumnIndex.ZUBANNO = i;
                }

            }

            //ヘッダーセルの高さを自動的に調整
            Spr_ShijishoMeisai.SetHeaderHeightFit();

            //イベント登録
            Spr_ShijishoMeisai.Change += Spr_ShijishoDetailInfo_Change;
            Spr_ShijishoMeisai.CellClick += Spr_ShijishoDetailInfo_CellClick;

            // The grid is bound to the object returned by DeepCopy of the empty schema table.
            // Later methods cast ActiveSheet.DataSource back to DataTable and insert or remove
            // rows in it.
            view.DataSource = dt.DeepCopy(); ;
        }

        /// <summary>
        /// 選択行の上に挿入
        /// 挿入先行の配下に空白行を作る
        /// </summary>
        private async void InsertRow(object sender, EventArgs e)
        {
            // Every row command returns without changing anything when OpenMaker yields false.
            if (!await OpenMaker())
            {
                return;
            }
            // Passing true places the new row at the active row's position, above the row that was
            // selected.
            InsertRow(Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex, true);
        }

        /// <summary>
        /// 選択行の下に挿入
        /// 選択行のすぐ下に空白行を作る
        /// </summary>
        private void InsertRow(int rowIndex, bool insertUp)
        {
            //表示中の組合せ順番を取得
            int sortNoGamen = int.Parse(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.SORT_NO_GAMMEN].Text);

            // The grid's bound table is stored in the shared dataSource field; the NewRow and
            // InsertAt calls below act on it.
            dataSource = (DataTable)Spr_ShijishoMeisai.ActiveSheet.DataSource;

            //新規の行を作成しデフォルト値設定
            DataRow dr = dataSource.NewRow();
            // The new detail number is one past the largest existing MEISAI_NO found by
            // GetMaxValue; for example, a maximum of 12 gives 13.
            dr[TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = GetMaxValue(dataSource, null, TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()) + 1;
            // New rows are marked as added, not deleted, not cancelled and not yet looked up. They
            // are tied to the current header record and revision through the form fields
            // recordIdShijishoHeader and kaiteiNo.
            dr[TBW_SHIJISHO_MEISAI.ROW_ADD_FLG.ToString()] = "1";
            dr[TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString()] = "0";
            dr[TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString()] = "0";
            dr[SHIJISHO_MEISAI.ZUBAN_INFO_GET_FLG.ToString()] = "0";
            dr[TBW_SHIJISHO_MEISAI.RECORD_ID.ToString()] = recordIdShijishoHeader;
            dr[TBW_SHIJISHO_MEISAI.SHIJISHO_KAITEI_NO.ToString()] = kaiteiNo;
            // 画面用組合せ順番をインクリメント
            IncrementTargetIntValue(dataSource, SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString(), insertUp ? sortNoGamen : sortNoGamen + 1);
            // Traced example: the active row is at index 3 and shows sort number 5. Inserting
            // above gives the new row number 5 at index 3; inserting below gives it number 6 at
            // index 4. IncrementTargetIntValue is called with that number before the new row takes
            // it. The int.Parse above throws if the active row's sort cell is blank or not
            // numeric.
            dr[SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()] = insertUp ? sortNoGamen : sortNoGamen + 1;

            // The row goes into the DataTable at the same position it will occupy in the sheet.
            // The calls that follow use that index to activate, enable, compare and recolour it,
            // so they must run after the insertion.
            dataSource.Rows.InsertAt(dr, insertUp ? rowIndex : rowIndex + 1);

            //カレントセルの移動
            Spr_ShijishoMeisai.ActiveSheet.SetActiveCell(insertUp ? rowIndex : rowIndex + 1, 0);

            //対象列活性化
            EnabledShijishoMaisaiSpread(insertUp ? rowIndex : rowIndex + 1, false);

            //差異チェック
            ChangeValue(insertUp ? rowIndex : rowIndex + 1);

            //列背景色変更
            ChangeBackColorMaisaiSpread(insertUp ? rowIndex : rowIndex + 1);
        }

        /// <summary>
        /// 選択行を削除
        /// </summary>
        private async void DeleteRow(object sender, EventArgs e)
        {
            if (!await OpenMaker())
            {
                return;
            }
            // Reads the bound table fresh so the row removal below works on the grid's current
            // data.
            dataSource = (DataTable)Spr_ShijishoMeisai.ActiveSheet.DataSource;

            //表示中の組合せ順番を取得
            int sortNoGamen = int.Parse(Spr_ShijishoMeisai.ActiveSheet.Cells[Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex, meisaiColumnIndex.SORT_NO_GAMMEN].Text);

            //画面用組合せ順番をデクリメント
            DecrementTargetIntValue(dataSource, SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString(), sortNoGamen);

            // 空行時(レコード無しかつ、表示行の場合)は削除フラグ更新しない
            if (dataSource.Rows.Count > 0 && sortNoGamen > 0)
            {
                // 削除フラグをON
                Spr_ShijishoMeisai.ActiveSheet.Cells[Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex, meisaiColumnIndex.ROW_DELETE_FLG].Text = "1";
                // 列色を変更
                ChangeBackColorMaisaiSpread(Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex);
            }
            else
            {
                // Rows whose displayed sort number is zero or less, or any row when the table is
                // empty, are removed outright instead of being flagged. The sheet's active row
                // index is used as the DataTable position.
                dataSource.Rows.RemoveAt(Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex);
            }
            // Runs after either the flag or the removal path so the dependent buttons reflect the
            // changed row set.
            EnableJudgeBtn_DelLastRow();
        }

        /// <summary>
        /// 手配取消
        /// </summary>
        private async void TehaiTorikeshi(object sender, EventArgs e)
        {
            // TehaiTorikeshi and TehaiTorikeshiKaijo differ only in the flag value they write ("1"
            // or "0"). Both need OpenMaker to succeed, and both recolour the active row
            // afterwards.
            if (!await OpenMaker())
            {
                return;
            }
            dataSource = (DataTable)Spr_ShijishoMeisai.ActiveSheet.DataSource;

            //手配取消フラグをON
            Spr_ShijishoMeisai.ActiveSheet.Cells[Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex, meisaiColumnIndex.TEHAI_TORIKESHI_FLG].Text = "1";

            // 列色を変更
            ChangeBackColorMaisaiSpread(Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex);
            EnableJudgeBtn_DelLastRow();
        }

        /// <summary>
        /// 手配取消（解除）
        /// </summary>
        private async void TehaiTorikeshiKaijo(object sender, EventArgs e)
        {
            if (!await OpenMaker())
            {
                return;
            }
            dataSource = (DataTable)Spr_ShijishoMeisai.ActiveSheet.DataSource;

            //手配取消フラグをOFF
            Spr_ShijishoMeisai.ActiveSheet.Cells[Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex, meisaiColumnIndex.TEHAI_TORIKESHI_FLG].Text = "0";

            // 列色を変更
            ChangeBackColorMaisaiSpread(Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex);
            EnableJudgeBtn_DelLastRow();
        }

        /// <summary>
        /// [再取得] ボタン押下
        /// </summary>
        private void SaiShutoku(object sender, EventArgs e)
        {
            // The lookups run inside a DmsWebRequest scope that is disposed when the block ends.
            // Unlike the insert and delete commands, this path does not go through OpenMaker.
            using (DmsWebRequest web = new DmsWebRequest(this))
            {
                var rowIndex = Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex;

                // Attribute data is fetched before the maker lookup, and ChangeValue runs last so
                // the comparison sees both results.
                SetZubanZokuseiInfo(rowIndex);
                SetMakerAndHacchuJouhou(rowIndex, true);

                ChangeValue(rowIndex);
            }
        }

        /// <summary>
        /// [部品を展開する] ボタン押下
        /// </summary>
        private void TenkaiBuhin(object sender, EventArgs e)
        {
            // The request is posted from the active row's detail record id, its KAITEI_NO cell and
            // its SAGYO cell. The local kaiteiNo only feeds this request; InsertRow uses the form
            // field of the same name.
            using (DmsWebRequest web = new DmsWebRequest(this))
            {
                var rowIndex = Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex;

                //対象レコードの明細トランID
                string recordIdMeisai = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.RECORD_ID_MEISAI].Text;
                //対象レコードの明細改訂No
                string kaiteiNo = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.KAITEI_NO].Text;
                //対象レコードの作業
                string sagyo = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.SAGYO].Text;


                web.WebAPI = WebAPIDefine.ExpandBuhinhyo;
                web.ProcId = ProcDefine.GetGp;
                web.ProcName = DmsLanguage.GetText(LabelId.TITLE_RIREKI);
                web.SetParams(nameof(EXPAND_BUHINHYO_REQUEST_PARAMETERS.ProcType), PROC_TYPE.EXPAND_BUHINHYO.ToString());
                web.SetParams(nameof(EXPAND_BUHINHYO_REQUEST_PARAMETERS.RecordId), recordIdMeisai);
                web.SetParams(nameof(EXPAND_BUHINHYO_REQUEST_PARAMETERS.KaiteiNo), kaiteiNo);
                web.SetParams(nameof(EXPAND_BUHINHYO_REQUEST_PARAMETERS.Sagyo), sagyo);

                // Reading Result makes this method wait for the post to finish before it inspects
                // the response.
                var task = web.DoPostAsync();
                if (task.Result)
                {
                    // A non-blank message id means the server reported a condition: the message is
                    // shown and no rows are added.
                    if (!string.IsNullOrWhiteSpace(web.ResMessageId))
                    {
                        _ = DMSMessageBox.ShowMessage(web.ResMessageId, web.ResMessageArgs);
                    }
                    else
                    {
                        //Webサービスから受け取った内容
                        var EbomMeisaiList = web.DeserializeObject<List<Dictionary<string, string>>>(nameof(EXPAND_BUHINHYO_RESPONSE_PARAMETERS.EbomMeisaiList));
                        // Each item is inserted directly below the previous one, and addRowIndex
                        // advances after each item. For example, with row 2 selected, three items
                        // land at rows 3, 4 and 5 in list order. Each new row's sort number is one
                        // more than the row above it.
                        var addRowIndex = rowIndex;
                        foreach (Dictionary<string, string> _item in EbomMeisaiList)
                        {
                            //リストから選択された行数分下の行に挿入
                            InsertRow(addRowIndex, false);

                            // 対象レコード下に取得し追加したレコードを設定
                            Spr_ShijishoMeisai.ActiveSheet.Cells[addRowIndex + 1, meisaiColumnIndex.ZUBAN].Text = _item[nameof(EXPAND_BUHINHYO_RESPONSE_PARAMETERS_EBOM_MEISAI_LIST.ZUBAN)];
                            Spr_ShijishoMeisai.ActiveSheet.Cells[addRowIndex + 1, meisaiColumnIndex.SAGYO].Text = _item[nameof(EXPAND_BUHINHYO_RESPONSE_PARAMETERS_EBOM_MEISAI_LIST.SAGYOU)];
                            // Before the lookups run, each added row gets its drawing number and
                            // work code from the response and "1" in one of the code columns.
                            Spr_ShijishoMeisai.ActiveSheet.Cells[addRowIndex + 1, meisaiColumnIndex.A].Text = "1";

                            //図番属性情報取得
                            SetZubanZokuseiInfo(addRowIndex + 1);
                            ChangeValue(addRowIndex + 1);

                            //メーカ情報取得
                            SetMakerAndHacchuJouhou(addRowIndex + 1, true);

                            addRowIndex++;
                        }
                        // Runs once after all items are added; an empty list adds nothing but
                        // still runs this step.
                        EnableJudgeBtn_DelLastRow();
                    }
                }
            }
        }

        /// <summary>
        /// Grid button clicks are dispatched by the active column. The preview form is created on
        /// every click, but only the FILE_FLG branch uses it.
        /// </summary>
        private async void Spr_ShijishoMeisai_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            /// PDF修正フラグ初期化
            IsEditPDF = false;

            var rowIndex = Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex;
            var colIndex = Spr_ShijishoMeisai.ActiveSheet.ActiveColumnIndex;
            var frm = new GP0004_TifPreview();
            string filePath, htmlFilePath;
            string filesName, tiffFileName;

            // A "1" in the flag cell calls TehaiTorikeshi, which writes "1"; any other value calls
            // TehaiTorikeshiKaijo, which writes "0". Both are async void, so this handler does not
            // wait for them.
            if (colIndex == meisaiColumnIndex.TEHAI_TORIKESHI_FLG)
            {
                if (Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.TEHAI_TORIKESHI_FLG].Text.Equals("1"))
                {
                    TehaiTorikeshi(sender, e);
                }
                else
                {
                    TehaiTorikeshiKaijo(sender, e);
                }
            }
            else if (colIndex == meisaiColumnIndex.FILE_FLG)
            {
                // The finally block awaits CloseMaker on every exit from this branch: when
                // OpenMaker returns false, after the early return when a file is shown, and after
                // an exception.
                try
                {
                    // メーカ帳票のロックと最終改訂Noの取得
                    if (!await OpenMaker())
                    {
                        return;
                    }

                    // ファイルパス取得
                    filePath = PathUtility.StartupPathRoSlashLegacy + GetInformation(InquirySyobunList(rowIndex)) + "\\";
                    // TIFファイル一時作成格納用
                    htmlFilePath = PathUtility.StartupPathRoSlashLegacy + "\\Bin\\JpegFiles\\";
                    // ファイル名
                    filesName = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.ZUBAN].Text + "-" + Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.KAITEI_NO].Text;

                    // TIFファイル名
                    tiffFileName = filesName;
                    htmlFilePath = htmlFilePath.Replace("/", "\\");
                    // Example: drawing number "AB123" with revision "02" gives "AB123-02". After
                    // GetWindowFileName it becomes the TIFF base name, and the PDF name becomes
                    // "AB123-02.pdf".
                    filesName = IOUtility.GetWindowFileName(filesName);
                    tiffFileName = filesName;
                    filesName = filesName + ".pdf";

                    // 添付ファイルOPEN
                    frm.ChangeFilePath(filePath, filesName, htmlFilePath, tiffFileName, TARGET_CODE.PARKING.ToString());
                    // The form's flags set during ChangeFilePath decide the next step: show it,
                    // report errors, or dispose it.
                    OpenGP0004(frm);
                    // 添付ファイルあり/存在チェックOKの場合
                    if (frm.IsFileExists && !frm.IsOpening)
                    {
                        // When the file exists and the form is not opening, the branch ends here
                        // and the preview form is left alive for display.
                        return;
                    }
                    else if (frm.PreErrorList != null && frm.PreErrorList.Count > 0)
                    {
                        //エラーかつ存在チェック無のとき
                        DMSMessageBox.ShowProccessErrorBulk(DmsLanguage.GetText(LabelId.E0099), frm.PreErrorList);
                        (frm as IDisposable)?.Dispose();
                    }
                }
                finally
                {
                    await CloseMaker();
                }
            }
            else if (colIndex == 202)
            {
                DebugMode.TimeMeasure("", true);

                using (new DmsWebRequest(this))
                {
                    await ShowDrawing();
                }
            }
            else if (colIndex == meisaiColumnIndex.ZUBAN_INFO_GET_FLG)
            {
                //特定列更新後は列背景色を変更しない
                IsAllowedChangeBackColor = false;
                // IsAllowedChangeBackColor is turned off only while both lookups run, then turned
                // back on. The refreshed cells therefore do not trigger the usual background
                // recolouring.
                using (new DmsWebRequest(this))
                {
                    SetZubanZokuseiInfo(rowIndex);
                    SetMakerAndHacchuJouhou(rowIndex, true);
                }
                //特定列更新後は列背景色を変更しない解除
                IsAllowedChangeBackColor = true;
            }
        }

        /// <summary>
        /// 他の専用フォームのLoadイベント実装
        /// </summary>
        public virtual void OpenGP0004(GP0004_TifPreview frm)
        {
            // Virtual and public so a derived form can change how the preview is opened. Every
            // path except a shown form disposes frm before returning.
            if (frm.IsErrorAdobeReader)
            {
                //アドビリーダーやエクスプローラーがインストールされていない場合
                DMSMessageBox.ShowMessage("E0108");
                frm.Dispose();
                return;
            }

            if (frm.isShow)
            {
                // The form is shown with this form as owner and then activated so it comes to the
                // front.
                frm.ShowForm(this, false);
                frm.Activate();
            }
            else
            {
                // The error list is reported only when it exists and has entries; otherwise the
                // form is disposed without a message.
                if (frm.PreErrorList != null)
                {
                    if (frm.PreErrorList.Count > 0)
                    {
                        DMSMessageBox.ShowProccessErrorBulk(DmsLanguage.GetText(LabelId.E0024), frm.PreErrorList);
                    }
                }
                frm.Dispose();
            }
        }

        /// <summary>
        /// スプレッド上でBackSpaceを押下した時
        /// </summary>
        private void Spr_ShijishoMeisai_Error(object sender, FarPoint.Win.Spread.ErrorEventArgs e)
        {
            // Only DataMap edit errors are cancelled; any other edit error proceeds with the
            // grid's normal handling.
            if (e.EditError == FarPoint.Win.Spread.EditError.DataMap)
            {
                e.Cancel = true;
            }
        }

        #region[イベント]
        /// <summary>
        /// スプレッド上で値が変更
        /// </summary>
        private async void Spr_ShijishoDetailInfo_Change(object sender, ChangeEventArgs e)
        {
            //差異チェック
            ChangeValue(e.Row);

            //列背景色変更
            ChangeBackColorMaisaiSpread(e.Row);

            // Only a drawing-number change triggers the web lookups. Here the maker lookup gets
            // false, while the re-fetch paths pass true.
            if (e.Column == meisaiColumnIndex.ZUBAN)
            {
                using (new DmsWebRequest(this))
                {
                    //図面情報取得
                    SetZubanZokuseiInfo(e.Row);
                    //メーカ情報取得
                    SetMakerAndHacchuJouhou(e.Row, false);
                }
            }

        }
        #endregion


        /// <summary>
        /// 図面属性情報の取得
        /// </summary>
        private void SetZubanZokuseiInfo(int rowIndex, bool isFileImport = false)
        {
            //図番
            string zuban = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.ZUBAN].Text;

            //符号・内数1
            string chara1 = InspectionNumberFormat(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.A].Text, true);

            //符号・内数２
            string chara2 = InspectionNumberFormat(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.B].Text, true);

            //符号・内数３
            string chara3 = InspectionNumberFormat(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.C].Text, true);

            //符号・内数４
            string chara4 = InspectionNumberFormat(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.D].Text, true);
            //符号・内数１フラグ
            string uchisuA = IsUchisuu(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.A].Text) ? "1" : "0";
            //符号・内数２フラグ
            string uchisuB = IsUchisuu(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.B].Text) ? "1" : "0";
            //符号・内数３フラグ
            string uchisuC = IsUchisuu(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.C].Text) ? "1" : "0";
            //符号・内数４フラグ
            string uchisuD = IsUchisuu(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.D].Text) ? "1" : "0";
            // 工程符号
            string kouteiMark = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.SAGYO].Text;

            //送信パラメータ
            Dictionary<string, string> web = SelectZokusei(zuban, kouteiMark, chara1, chara2, chara3, chara4, uchisuA, uchisuB, uchisuC, uchisuD);

            //Webサービスから受け取った内容
            if (web != null)
            {
                // Each lookup uses the Dictionary indexer, which throws KeyNotFoundException if
                // the response lacks that key.
                Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.RECORD_ID_MEISAI].Text = web[nameof(GET_ZOKUSEI_RESPONSE_PARAMETERS_ZUBAN_ZOKUSEI_LIST.RECORD_ID)];
                Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.KAITEI_NO].Text = web[nameof(GET_ZOKUSEI_RESPONSE_PARAMETERS_ZUBAN_ZOKUSEI_LIST.KAITEI_NO)];
                Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.ZOKUSEI_KAITEI_NO].Text = web[nameof(GET_ZOKUSEI_RESPONSE_PARAMETERS_ZUBAN_ZOKUSEI_LIST.ZOKUSEI_KAITEI_NO)];
                // During file import the product name and remarks keep their imported values.
                // Otherwise the product name is overwritten and its background reset.
                if (!isFileImport)
                {
                    Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.HINMEI].Text = web[nameof(GET_ZOKUSEI_RESPONSE_PARAMETERS_ZUBAN_ZOKUSEI_LIST.HINMEI)];
                    Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.HINMEI].ResetBackColor();
                    //組付図変更内容
                    var kumiZuban = web[nameof(GET_ZOKUSEI_RESPONSE_PARAMETERS_ZUBAN_ZOKUSEI_LIST.KUMIZU_ZUBAN)];
                    var kumiSagyo = web[nameof(GET_ZOKUSEI_RESPONSE_PARAMETERS_ZUBAN_ZOKUSEI_LIST.KUMIZU_SAGYO)];
                    // Remarks are set to the concatenation only when at least one part is
                    // non-empty. For example, "X1" and "" give "X1"; two empty values leave the
                    // existing remarks unchanged.
                    if (!string.IsNullOrEmpty(kumiZuban) || !string.IsNullOrEmpty(kumiSagyo))
                    {
                        Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.BIKO].Text = kumiZuban + kumiSagyo;
                    }
                }
                Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.BUNSHO_SHURUI].Text = web[nameof(GET_ZOKUSEI_RESPONSE_PARAMETERS_ZUBAN_ZOKUSEI_LIST.DOC_TYPE)];
                Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.FILE_FLG].Text = web[nameof(GET_ZOKUSEI_RESPONSE_PARAMETERS_ZUBAN_ZOKUSEI_LIST.FILE_FLG)];
                Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.SECURITY].Text = web[nameof(GET_ZOKUSEI_RESPONSE_PARAMETERS_ZUBAN_ZOKUSEI_LIST.SECURITY)];
                // Both branches set the lookup flag to "1", so it records that a lookup ran,
                // whether or not a match was found.
                Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.ZUBAN_INFO_GET_FLG].Text = "1";
            }
            else
            {
                // With no match, the ids and revision numbers are cleared, and the file flag and
                // security are reset, while BUNSHO_SHURUI is left unchanged.
                Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.RECORD_ID_MEISAI].Text = string.Empty;
                Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.KAITEI_NO].Text = string.Empty;
                Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.ZOKUSEI_KAITEI_NO].Text = string.Empty;
                if (!isFileImport)
                {
                    // The product name is cleared only when a drawing number was entered, so
                    // blanking the drawing number keeps any product name already in the row.
                    if (!string.IsNullOrWhiteSpace(zuban))
                    {
                        Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.HINMEI].Text = string.Empty;
                    }
                    Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.HINMEI].ResetBackColor();
                }
                Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.ZUBAN_INFO_GET_FLG].Text = "1";
                Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.FILE_FLG].Text = "0";
                Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.SECURITY].Text = string.Empty;
            }
        }
    }
}
