/*
 * Part of the copy request form that fills its header controls and the detail spread, and handles
 * row expansion and the two sort menus. Expansion posts the clicked detail row to a web API and
 * inserts the returned rows into the bound list meisai directly below it. The sort handlers
 * validate rows, drop blank drawing-number rows, and rebuild and rebind meisai in a new order.
 * setData runs setHeaderInfo, then setHeaderBasic, then setSettings to fill the controls from
 * header. It then loads reused rows into meisai, lays out the spread and fetches document data row
 * by row. The methods share the fields meisai, header, colIdxList and fnc.
 */
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Lang;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using DrawingManagementCommon.Log;
using DrawingManagementParking;
using DrawingManagementParking.Common;
using DrawingManagementParking.Data;
using FarPoint.Win.Spread.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon;
using DrawingManagementCommon.Trans;
using static DrawingManagementParking.Common.CopyRequestCommonFunc;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// コピー依頼画面
    /// </summary>
    public partial class G8002PA_CopyRequest_N : DmsBaseForm
    {
        #region イベント処理

        /// <summary>
        /// スプレッド明細内の「展開」クリック時処理（共通処理）
        /// </summary>
        /// <param name="type">展開種別</param>
        /// <param name="table">テーブル種別</param>
        private void getTenkaiInfo(CopyRequestCommonFunc.TENKAI type, TABLE table)
        {
            var sheet = this.Spr_Detail.ActiveSheet;
            int activeRow = sheet.ActiveRowIndex;
            // baseRow keeps the clicked row's index, because activeRow is advanced while items are
            // inserted; setSortKeyBuhyo later needs the original position.
            int baseRow = activeRow;
            // With no active cell or a negative row index, nothing is sent and the list is left
            // untouched.
            if (sheet.ActiveCell == null || activeRow < 0)
            {
                return;
            }
            // The sheet's data source is meisai (see the sort handlers), so the sheet's active row
            // index picks the matching list item.
            var customerRow = meisai[activeRow];

            var id = customerRow.RECORD_ID;
            // Trim strips surrounding whitespace from the drawing number before it is sent as a
            // request parameter.
            var zuban = customerRow.ZUBAN.Trim();
            var sagyo = customerRow.SAGYO;
            var sortKey = customerRow.SORT_KEY.ToString();
            var level = customerRow.LV.ToString();

            // The using block disposes the request once the response has been read, whether or not
            // rows were added.
            using (var req = new DmsWebRequest(this))
            {
                // WEB-API設定
                req.WebAPI = DrawingManagementCommon.Const.WebAPIDefine.P0009Tenkai;
                req.ProcName = DmsLanguage.GetText(LabelId.処理種別_追加);
                req.ProcId = ProcDefine.P0010;

                req.SetParams(CopyRequestCommonFunc.JSON_REQ.RecordId.ToString(), id);
                req.SetParams(CopyRequestCommonFunc.JSON_REQ.Zuban.ToString(), zuban);
                req.SetParams(CopyRequestCommonFunc.JSON_REQ.Sagyo.ToString(), sagyo);
                req.SetParams(CopyRequestCommonFunc.JSON_REQ.SortKey.ToString(), sortKey);
                req.SetParams(CopyRequestCommonFunc.JSON_REQ.Level.ToString(), level);
                req.SetParams(CopyRequestCommonFunc.JSON_REQ.ProcType.ToString(), CopyRequestCommonFunc.REQUEST_PROC_TYPE.TENKAI.ToString());
                // The full-expansion flag is "1" only for BUHIN_ALL; BUHIN and every other type
                // send "0".
                req.SetParams(CopyRequestCommonFunc.JSON_REQ.ZentenkaiFlg.ToString(), type == CopyRequestCommonFunc.TENKAI.BUHIN_ALL ? "1" : "0");
                // The table flag is "1" only when the TBW_LINK table is requested.
                req.SetParams(CopyRequestCommonFunc.JSON_REQ.TableFlg.ToString(), table == TABLE.TBW_LINK ? "1" : "0");
                req.SetParams(CopyRequestCommonFunc.JSON_REQ.GroupIdList.ToString(), fnc.groupIdList);
                req.SetParams(CopyRequestCommonFunc.JSON_REQ.KomokuIdList.ToString(), fnc.komokuIdList);
                req.SetParams(CopyRequestCommonFunc.JSON_REQ.DataKbn.ToString(), "K");

                // Reading .Result blocks the UI thread until the post completes; the method itself
                // stays synchronous.
                bool result = req.DoPostAsync(true).Result;
                // エラーチェック
                if (result && string.IsNullOrWhiteSpace(req.ResMessageId))
                {
                    // 返却値を取得
                    var list = req.DeserializeObject<List<Data.CopyRequestMeisaiInfo>>(CopyRequestCommonFunc.JSON_RES.DocumentInfo.ToString());

                    // An empty result shows message E0010 and inserts nothing. When the call fails
                    // or a message id comes back, the method skips this block without a message
                    // here.
                    if (list.Count == 0)
                    {
                        DMSMessageBox.ShowMessage("E0010");
                    }
                    else
                    {
                        // Reads the clicked row's displayed document type, which decides whether
                        // that row is recolored.
                        var selectRow = sheet.Cells[activeRow, colIdxList[COLUMNS_MEISAI_INFO.DOCUMENT_TYPE.ToString()]].Text;
                        // The row is highlighted only for the two part-expansion types, and only
                        // when its document type text is exactly "部品表".
                        if ((TENKAI.BUHIN.Equals(type) || TENKAI.BUHIN_ALL.Equals(type)) && "部品表".Equals(selectRow))
                        {
                            sheet.Rows[activeRow].ForeColor = Color.DodgerBlue;
                        }

                        foreach (var addItem in list)
                        {
                            // The document-type sort key is set on each item before insertion, so
                            // menuSortDocumentType can order by it later.
                            CopyRequestCommonFunc.setSortKeyDoctype(addItem);
                            // The index is incremented before the insert, so items land right
                            // below the clicked row in the order returned. For example, clicking
                            // row 3 with two results inserts them at 4 and 5.
                            activeRow++;
                            // スプレッド更新
                            addItem.ZUBAN = fnc.addIndent(addItem.ZUBAN, addItem.LV);
                            this.meisai.Insert(activeRow, addItem);
                        }
                        // Passing the original row and the count of inserted items lets the helper
                        // assign part-list sort keys to that block.
                        fnc.setSortKeyBuhyo(this.meisai, baseRow, list.Count);
                    }
                }
            }
            // This runs after a successful, empty or failed request alike. It re-reads the sheet's
            // active row, and if that is the last item, appends an empty item. For example, with 5
            // items and row 4 active, 5 == 4 + 1, so a blank row is added.
            if (meisai.Count == this.Spr_Detail.ActiveSheet.ActiveRowIndex + 1)
            {
                meisai.Add(new Data.CopyRequestMeisaiInfo());
            }
        }

        /// <summary>
        /// 部品表単位の枝番号ソートの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuSortBuhyo_Click(object sender, EventArgs e)
        {
            var sheet = this.Spr_Detail.ActiveSheet;

            try
            {
                // Every row's drawing number is checked before anything is removed or reordered.
                // If this throws, meisai is left as it was.
                fnc.checkZubanAllRows(sheet, colIdxList, this.meisai);
                // Rows with a blank drawing number are removed so they are not placed among the
                // sorted rows.
                fnc.deleteBlankZubanRows(this.meisai);

                // ソート処理
                this.meisai = new BindingList<Data.CopyRequestMeisaiInfo>(meisai.OrderBy(x => x.SORT_KEY).ToList());
                // The sheet still points at the old list until DataSource is set to the new one.
                this.Spr_Detail.ActiveSheet.DataSource = this.meisai;


                // Foreground colors are reset after rebinding, so each row's color is set again
                // after the new ordering.
                fnc.AllRowResetForeColor();
                
            }
            catch (Exception ex)
            {
                // Errors are shown to the user rather than thrown out of the menu handler.
                ShowException(ex);
            }
            finally
            {
                // 合計行
                if (this.meisai.Count == 0)
                {
                    // If every row was removed as blank, one empty item is added so the spread
                    // still has a row.
                    this.meisai.Add(new Data.CopyRequestMeisaiInfo());
                }
            }
        }

        /// <summary>
        /// 書類種別単位の枝番号ソートの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuSortDocumentType_Click(object sender, EventArgs e)
        {
            SheetView sheetView = this.Spr_Detail.ActiveSheet;
            try
            {
                // Same steps as the part-list sort, but the order comes from SORT_KEY_DOCTYPE,
                // which setSortKeyDoctype fills on expanded rows.
                fnc.checkZubanAllRows(sheetView, colIdxList, this.meisai);
                fnc.deleteBlankZubanRows(this.meisai);

                // ソート処理
                this.meisai = new BindingList<Data.CopyRequestMeisaiInfo>(meisai.OrderBy(x => x.SORT_KEY_DOCTYPE).ToList());
                // Rebinding is required because meisai now refers to a new list.
                this.Spr_Detail.ActiveSheet.DataSource = this.meisai;


                fnc.AllRowResetForeColor();

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
            finally
            {
                // 合計行
                if (this.meisai.Count == 0)
                {
                    // Keeps at least one row in the spread when every row was dropped.
                    this.meisai.Add(new Data.CopyRequestMeisaiInfo());
                }
            }
        }

        /// <summary>
        /// スプレッド明細内の各セルのボタンクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spr_Detail_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
        }

        #region KeyDownイベント
        /// <summary>
        /// Key_Downイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Key presses go to the shared shortcut handler. Any exception it raises is shown
                // instead of escaping the event.
                SetShortcutKeys.ShortcutKeyOpen(e);
            }
            catch (Exception exp)
            {
                this.ShowException(exp);
            }
        }
        #endregion

        #endregion

        #region 機能

        /// <summary>
        /// 画面の値を設定
        /// </summary>
        private void setData()
        {
            // 製品区分コンボ設定
            if (null != productKbnList && productKbnList.Rows.Count > 0)
            {
                // 区分値、表示値、条件を適用したデータテーブル、表示するコントロール、値のコード用項目名、値の名称用項目名の順に指定
                this.Cmb_ProductKbn.setDataTable(productKbnList, TBM_ZOKUSEI_SELECT.WHERE.ToString(), TBM_ZOKUSEI_SELECT.KOMOKU_NAME.ToString());
            }
            // The screen mode and header are set before rows are loaded, and the later layout
            // steps read gamenMode.
            setGamenMod();
            setHeaderInfo();
            // When reusing the older request format, the first existing item is dropped only if
            // rows will be copied. Only number, level, drawing number and work are copied, with
            // LEVEL mapped to LV.
            if (oldRyuyoFlg)
            {
                if (_oldMeisai.Count > 0)
                {
                    meisai.RemoveAt(0);
                }
                foreach (GP0003_CopyRequest.CopyRequestMeisaiInfo row in _oldMeisai)
                {
                    DrawingManagementParking.Data.CopyRequestMeisaiInfo add = new DrawingManagementParking.Data.CopyRequestMeisaiInfo();
                    add.MEISAI_NO = row.MEISAI_NO;
                    add.LV = row.LEVEL;
                    add.ZUBAN = row.ZUBAN;
                    add.SAGYO = row.SAGYO;
                    meisai.Add(add);
                }
            }
            // Reused rows are copied into new objects with the same four fields. Later edits to
            // meisai therefore do not change the items in _ryuyoMeisai.
            if (ryuyoFlg)
            {
                if (_ryuyoMeisai.Count > 0)
                {
                    meisai.RemoveAt(0);
                }
                foreach (DrawingManagementParking.Data.CopyRequestMeisaiInfo row in _ryuyoMeisai)
                {
                    DrawingManagementParking.Data.CopyRequestMeisaiInfo add = new DrawingManagementParking.Data.CopyRequestMeisaiInfo();
                    add.MEISAI_NO = row.MEISAI_NO;
                    add.LV = row.LV;
                    add.ZUBAN = row.ZUBAN;
                    add.SAGYO = row.SAGYO;
                    meisai.Add(add);
                }
            }
            // The spread is laid out only after meisai holds its final rows.
            setSpread();

            var sheet = Spr_Detail.ActiveSheet;
            // The loop runs over the sheet's row count and reads meisai by the same index. Rows
            // whose processing kind is non-empty and not "出力する" get the cancelled-line color; rows
            // with an empty value keep theirs.
            for (int i = 0; i < sheet.RowCount; i++)
            {
                if (!string.IsNullOrEmpty(meisai[i].SHORI_KBN) && meisai[i].SHORI_KBN != "出力する")
                {
                    sheet.Rows[i].BackColor = DmsConstColor.SPREAD_TORIKESHI_LINE_COLOR;
                }
            }

            // In the two output-related modes, only the print column is shown and unlocked; every
            // other column is locked.
            if (MODE.OUTPUT_REGIST == this.gamenMode
                || MODE.COMPLETED == this.gamenMode)
            {
                for (int i = 0; i < sheet.ColumnCount; i++)
                {
                    // A column is matched by comparing its Index with the print column index held
                    // in colIdxList.
                    if (sheet.Columns[i].Index == colIdxList[COLUMNS_MEISAI_INFO.PRINT.ToString()])
                    {
                        sheet.Columns[i].Visible = true;
                        sheet.Columns[i].Locked = false;
                        for (int j = 0; j < sheet.RowCount; j++)
                        {
                            // The print check box is ticked only when the processing kind is
                            // exactly "出力する"; any other value, including empty, clears it.
                            if (meisai[j].SHORI_KBN == "出力する")
                            {
                                sheet.Cells[j, i].Value = true;
                            }
                            else
                            {
                                sheet.Cells[j, i].Value = false;
                            }
                        }
                    }
                    else
                    {
                        sheet.Columns[i].Locked = true;
                    }
                }
            }
            // getOriginData and getDocumentInfo take no row index, so each row is selected by
            // moving the active cell to its drawing-number cell first.
            if (oldRyuyoFlg)
            {
                for (var i = 0; i < this.meisai.Count; ++i)
                {
                    this.Spr_Detail.ActiveSheet.SetActiveCell(i, colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()]);
                    fnc.getOriginData(this.Spr_Detail.ActiveSheet, colIdxList, meisai);
                    fnc.getDocumentInfo(this, this.Spr_Detail.ActiveSheet, colIdxList, header, meisai, true);
                }
            }
            // The same per-row fetch runs for the current-format reuse path.
            if (ryuyoFlg)
            {
                for (var i = 0; i < this.meisai.Count; ++i)
                {
                    this.Spr_Detail.ActiveSheet.SetActiveCell(i, colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()]);
                    fnc.getOriginData(this.Spr_Detail.ActiveSheet, colIdxList, meisai);
                    fnc.getDocumentInfo(this, this.Spr_Detail.ActiveSheet, colIdxList, header, meisai, true);
                }
            }
            // Controls are adjusted last, after header values and rows are in place.
            setControls();
        }

        /// <summary>
        /// Fills the header in a set order. setHeaderBasic runs first and may replace header.
        /// Values from the older request then overwrite some fields, and only after that does
        /// setSettings(true) push the header into the check boxes and text boxes. Finally, the
        /// three copy counts are shown and the per-size counts are set. For SHIAGE_FUYO, "0" is
        /// stored if either HODOME or ANAAKE is "1", otherwise "1". For example, HODOME "1" with
        /// ANAAKE "0" gives "0".
        /// </summary>
        private void setHeaderInfo()
        {
            // ヘッダー部データ
            setHeaderBasic();
            if (oldRyuyoFlg)
            {
                header.ORI_KBN = _oldHeader.ORI_KBN;
                header.SHIAGE_HODOME = _oldHeader.SHIAGE_HODOME;
                header.SHIAGE_ANAAKE = _oldHeader.SHIAGE_ANAAKE;
                header.SHIAGE_FUYO = header.SHIAGE_HODOME == "1" || header.SHIAGE_ANAAKE == "1" ? "0" : "1";
                header.BIKOU = _oldHeader.BIKOU;
                header.IN_HIDUKE = _oldHeader.IN_HIDUKE;
                header.IN_SONAE = _oldHeader.IN_SONAE;
                header.IN_TEIKOU = _oldHeader.IN_TEIKOU;
                header.IN_SANKOU = _oldHeader.IN_SANKOU;
            }
            setSettings(true);

            this.Txt_BusuAll.Text = header.BUSU_ALL.ToString();
            this.Txt_BusuShijisho.Text = header.BUSU_SHIJISHO.ToString();
            this.Txt_BusuBuhinhyoAndShijisho.Text = header.BUSU_BUHINHYO_SHIJISHO.ToString();
            // 部数複製数A1～A4/印刷完了済部数/残り部数
            fnc.setBusuCopyCount(header);


        }

        /// <summary>
        /// ヘッダー部分の基本情報の設定
        /// </summary>
        private void setHeaderBasic()
        {
            // アプリID
            this.Lbl_RecordName.Text = header.COPY_REQUEST_NO;

            // ステータス
            this.Lbl_Status.Text = statusKbnList.Select(string.Format("KOMOKU_ID = '{0}'", header.IRAI_STATUS))[0]["KOMOKU_NAME"].ToString();
            // 依頼種別
            this.Rad_IraiCopy.Checked = "コピー依頼" == header.REQUEST_KBN;
            // Each radio is checked only on an exact text match, so an unknown request kind leaves
            // all three unchecked.
            this.Rad_IraiSagyo.Checked = "作業依頼" == header.REQUEST_KBN;
            this.Rad_IraiRegist.Checked = "登録依頼" == header.REQUEST_KBN;

            // 発行日
            if (!string.IsNullOrEmpty(header.HAKKO_DATE))
            {
                // The issue date is parsed with the current culture and shown as yyyy/MM/dd; a
                // value that cannot be parsed throws.
                this.Txt_HakkoDate.Text = DateTime.Parse(header.HAKKO_DATE).ToString("yyyy/MM/dd");
            }
            // The values are copied only when both the instruction-sheet record id and the work
            // value are non-blank; a null work number becomes an empty string.
            if (!string.IsNullOrWhiteSpace(_recordID_Shijisho) && !string.IsNullOrWhiteSpace(_sagyo))
            {
                header.FUTAN_CODE = _sakuban ?? string.Empty;
                header.SAKUBAN = _sakuban ?? string.Empty;
                header.PRODUCT_KBN_VALUE = _seihinKbn ?? string.Empty;
                header.BUSU_ALL = _haifuCnt;
            }
            if (ryuyoFlg)
            {
                // This runs after the block above, so the reused header replaces those values. Its
                // request number, issuer, delivery date, all counts and statuses are then cleared
                // for the new request.
                header = _ryuyoHeader;
                header.COPY_REQUEST_NO = "";
                header.HAKKO_NAME = "";
                header.KIBO_NOKI = "";
                header.BUSU_ALL_A1 = 0;
                header.BUSU_ALL_A2 = 0;
                header.BUSU_ALL_A3 = 0;
                header.BUSU_ALL_A4 = 0;
                header.BUSU_SHIJISHO_A1 = 0;
                header.BUSU_SHIJISHO_A2 = 0;
                header.BUSU_SHIJISHO_A3 = 0;
                header.BUSU_SHIJISHO_A4 = 0;
                header.BUSU_BUHINHYO_SHIJISHO_A1 = 0;
                header.BUSU_BUHINHYO_SHIJISHO_A2 = 0;
                header.BUSU_BUHINHYO_SHIJISHO_A3 = 0;
                header.BUSU_BUHINHYO_SHIJISHO_A4 = 0;
                header.COPY_NUM_A1 = 0;
                header.COPY_NUM_A2 = 0;
                header.COPY_NUM_A3 = 0;
                header.COPY_NUM_A4 = 0;
                header.BUSU_ZUMI = 0;
                header.IRAI_STATUS = "0";
                header.SEIKYU_STATUS = "0";
                header.BRAIN_NG_FLG = "0";
                header.SUETSUKE_REMAIND_PAGE = 0;
            }
            if (oldRyuyoFlg)
            {
                // Product kind, work number and distribution destination come from the older
                // request, after any reuse reset above.
                header.PRODUCT_KBN_VALUE = _oldHeader.PRODUCT_KBN_VALUE;
                header.SAKUBAN = _oldHeader.SAKUBAN;
                header.HAIFUSAKI = _oldHeader.HAIFUSAKI;
            }
            // 依頼者
            this.Txt_HakkoUserName.Text = header.HAKKO_NAME;

            // 製品記号
            if (ryuyoFlg)
            {
                // In reuse mode the header's product value is shown. Otherwise a non-blank
                // zenkaitiKbn takes priority over the header value.
                this.Cmb_ProductKbn.Text = header.PRODUCT_KBN_VALUE;
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(zenkaitiKbn))
                {
                    Cmb_ProductKbn.Text = zenkaitiKbn;
                }
                else
                {
                    Cmb_ProductKbn.Text = header.PRODUCT_KBN_VALUE;
                }
            }
            // 計画番
            this.Txt_Sakuban.Text = header.SAKUBAN;

            // 負担コード
            this.Txt_HutanCode.Text = header.FUTAN_CODE;

            if (!string.IsNullOrWhiteSpace(header.HAIFUSAKI))
            {
                // The phone box is written only when a destination is present; otherwise it keeps
                // its current text.
                Txt_Tel.Text = header.HAIFUSAKI;
            }
        }

        /// <summary>
        /// 依頼書設定を反映
        /// </summary>
        /// <param name="isAll">全項目反映</param>
        private void setSettings(bool isAll)
        {
            // 備考
            if (isAll)
            {
                // Notes and fee are written only when isAll is true. A fee of 0 is shown as an
                // empty box.
                this.Txt_Bikou.Text = header.BIKOU;
                this.Txt_FeeEtc.Text = header.FEE_ETC == 0 ? string.Empty : header.FEE_ETC.ToString();
            }
            // 引渡し日時
            if (!string.IsNullOrEmpty(header.KIBO_NOKI))
            {
                DateTime dt;
                // Tries the fixed 14-digit yyyyMMddHHmmss format first, then falls back to a
                // general culture-based parse, which throws if the text is still unreadable.
                if (!DateTime.TryParseExact(header.KIBO_NOKI, "yyyyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out dt))
                {
                    dt = DateTime.Parse(header.KIBO_NOKI); // 念のために ISO 8601 などとして読み込んでみる
                }
                Txt_DeliveryTime.Text = dt.ToString("yyyy/MM/dd");
            }
            else
            {
                // With no delivery date on the header, the kiboNoki field is parsed instead, and
                // it must be parsable.
                Txt_DeliveryTime.Text = DateTime.Parse(kiboNoki).ToString("yyyy/MM/dd");
            }

            // オリジナル出力区分
            this.Chk_OriFuyo.Checked = "1" == header.ORI_KBN;
            // Each check box matches one code. A value outside "1", "2" and "4" leaves all three
            // unchecked.
            this.Chk_OriFile.Checked = "2" == header.ORI_KBN;
            this.Chk_OriNormal.Checked = "4" == header.ORI_KBN;

            // 刷版仕上げ指示
            this.Chk_ShiageFuyo.Checked = "1" == header.SHIAGE_FUYO;
            // Finishing flags are independent "1" checks, so several can be ticked together.
            this.Chk_Hodome.Checked = "1" == header.SHIAGE_HODOME;
            this.Chk_AnaAke.Checked = "1" == header.SHIAGE_ANAAKE;

            // 代紙
            this.Chk_DaishiFuyo.Checked = "0" == header.DAISHI;
            // The backing codes "0" to "3" each tick one box.
            this.Chk_Daishi.Checked = "1" == header.DAISHI;
            this.Chk_Vinyl.Checked = "2" == header.DAISHI;
            this.Chk_DaishiFile.Checked = "3" == header.DAISHI;
            this.Txt_DaishiColor.Text = header.DAISHI_COLOR;

            // 入出庫印仕上げ指示
            this.Chk_NyushukkoFuyo.Checked = "0" == header.NYUSHUKKO;
            // Entry/exit stamp codes "0" to "2" each tick one box.
            this.Chk_Nyuko.Checked = "1" == header.NYUSHUKKO;
            this.Chk_Syukko.Checked = "2" == header.NYUSHUKKO;

            // 返却印仕上げ指示
            this.Chk_HenkyakuFuyo.Checked = "0" == header.HENKYAKU;
            this.Chk_HenkyakuYo.Checked = "1" == header.HENKYAKU;

            // 同図出力の有無
            this.Chk_NoPrintSame.Checked = "0" == header.SAME_ZUMEN_OUTPUT;
            // Only codes "0" and "2" are shown. Any other value leaves both boxes unchecked.
            this.Chk_DoPrintSame.Checked = "2" == header.SAME_ZUMEN_OUTPUT;

            // スタンプ記入
            Chk_StampDate.Checked = "1" == header.IN_HIDUKE;
            Chk_StampSonae.Checked = "1" == header.IN_SONAE;
            Chk_StampCorrection.Checked = "1" == header.IN_TEIKOU;
            Chk_StampReference.Checked = "1" == header.IN_SANKOU;
            Chk_StampEibun.Checked = "1" == header.IN_EIBUN;

            // 発行サイズ
            this.Chk_PrintPaperSizeA1toA1.Checked = "1" == header.SIZE_A1;
            this.Chk_PrintPaperSizeA1toA2.Checked = "2" == header.SIZE_A1;
            this.Chk_PrintPaperSizeA1toA3.Checked = "3" == header.SIZE_A1;
            this.Chk_PrintPaperSizeA1toA4.Checked = "4" == header.SIZE_A1;
            this.Chk_PrintPaperSizeA2toA1.Checked = "1" == header.SIZE_A2;
            this.Chk_PrintPaperSizeA2toA2.Checked = "2" == header.SIZE_A2;
            this.Chk_PrintPaperSizeA2toA3.Checked = "3" == header.SIZE_A2;
            this.Chk_PrintPaperSizeA2toA4.Checked = "4" == header.SIZE_A2;
            this.Chk_PrintPaperSizeA3toA1.Checked = "1" == header.SIZE_A3;
            this.Chk_PrintPaperSizeA3toA2.Checked = "2" == header.SIZE_A3;
            this.Chk_PrintPaperSizeA3toA3.Checked = "3" == header.SIZE_A3;
            this.Chk_PrintPaperSizeA3toA4.Checked = "4" == header.SIZE_A3;
            this.Chk_PrintPaperSizeA4toA1.Checked = "1" == header.SIZE_A4;
            this.Chk_PrintPaperSizeA4toA2.Checked = "2" == header.SIZE_A4;
            this.Chk_PrintPaperSizeA4toA3.Checked = "3" == header.SIZE_A4;
            this.Chk_PrintPaperSizeA4toA4.Checked = "4" == header.SIZE_A4;

            // 印刷完了済部数/残り部数
            this.Txt_CompletePrintBusu.Text = header.BUSU_ZUMI.ToString();
            // Remaining copies are the three totals minus the printed count. For example, 10 + 2 +
            // 3 − 5 gives 10, and the result goes negative if printed exceeds the sum.
            this.Txt_RemainBusu.Text = (
                           header.BUSU_ALL
                           + header.BUSU_SHIJISHO
                           + header.BUSU_BUHINHYO_SHIJISHO
                           - header.BUSU_ZUMI
                       ).ToString();

            // 画面ステータスによる表示状態設定
            setSettingsDisp();
        }
        #endregion

    }
}
