/*
 * Loads a copy request into this form and handles a few of its events. setData is the entry point.
 * It binds the product-kind list, applies the screen mode, and fills the header controls through
 * setHeaderInfo, which calls setHeaderBasic and then setSettings. It then copies reused detail
 * rows into meisai, binds the detail spread, shades cancelled rows, sets up the print column in
 * output-registration and completed modes, re-reads drawing information for reused rows, and
 * finally sets which controls are enabled. The methods share header, meisai, colIdxList, gamenMode
 * and ryuyoFlg, and the order matters: setHeaderBasic may replace header, and everything called
 * after it reads the replaced object.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementParking.Common;
using DrawingManagementParking.Data;
using FarPoint.Win.Spread;
using FpSpread = FarPoint.Win.Spread.FpSpread;
using System.Web.UI.WebControls;

namespace DrawingManagementParking.Window
{
    public partial class G8002PR_CopyRequest_N : DmsBaseForm
    {
        #region スプレッド列用ContextMenuStripの処理
        /// <summary>
        /// 図番ソートのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuSortDocumentType_Click(object sender, EventArgs e)
        {
            SheetView sv = Spr_Detail.ActiveSheet;
            try
            {
                // Checks the drawing number on every sheet row before anything is reordered.
                fnc.checkZubanAllRows(sv, colIdxList, meisai);
                // Rows whose drawing number is blank are dropped before sorting.
                fnc.deleteBlankZubanRows(meisai);
                // OrderBy is a stable sort, so rows with the same SORT_KEY_DOCTYPE keep their
                // previous relative order. A new BindingList is built here, so the spread must be
                // rebound on the next line or it would keep showing the old list.
                meisai = new BindingList<CopyRequestMeisaiInfo>(meisai.OrderBy(x => x.SORT_KEY_DOCTYPE).ToList());
                Spr_Detail.ActiveSheet.DataSource = meisai;
                // Restores the default text colour on all rows after the rebind.
                fnc.AllRowResetForeColor();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
            finally
            {
                // This runs even when the sort throws. It makes sure the grid keeps at least one
                // row, for example after every row had a blank drawing number and was deleted.
                if (meisai.Count == 0)
                {
                    meisai.Add(new CopyRequestMeisaiInfo());
                }
            }
            
        }
        #endregion

        #region イベント(スプレッド)
        /// <summary>
        /// スプレッドのボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spr_Detail_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            //スプレッドのアクティブシートを取得
            SheetView sv = ((FpSpread)sender).ActiveSheet;
            //図面ボタンの場合
            if (colIdxList[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.ZUBAN.ToString()] == e.Column)
            {
                // The values before the edit are remembered in fnc, which getDocumentInfo compares
                // against; a failed lookup marks the drawing-number cell in error there.
                fnc.getOriginData(sv, colIdxList, meisai);
                // The loading indicator is disposed by the using block even if the lookup throws.
                using (new LoadingCircleManager(this))
                {
                    //図面・屋番を参照し、図面分類・写図専用をセットする
                    fnc.getDocumentInfo(this, sv, colIdxList, header, meisai, true);
                }
            }
        }
        #endregion

        #region 画面共通
        /// <summary>
        /// ショートカットキーのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Any exception is shown to the user here, so it does not escape the key handler.
                DrawingManagementParking.Common.SetShortcutKeys.ShortcutKeyOpen(e);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region 技術共通処理
        /// <summary>
        /// データセットメソッド
        /// </summary>
        private void setData()
        {
            // The combo is bound only when the product-kind table has rows. Otherwise it keeps
            // whatever items it already had.
            if (productKbnList != null && productKbnList.Rows.Count > 0)
            {
                // The combo displays KOMOKU_NAME and uses KOMOKU_ID as the value.
                Cmb_ProductKbn.setDataTable(productKbnList, DrawingManagementCommon.Const.TBM_ZOKUSEI_SELECT.KOMOKU_NAME.ToString(), DrawingManagementCommon.Const.TBM_ZOKUSEI_SELECT.KOMOKU_ID.ToString());
            }


            //画面モード設定処理
            setGamenMod();

            //ヘッダー情報セット処理
            setHeaderInfo();

            //流用判定
            if (ryuyoFlg)
            {
                //流用元の行をクリアする
                if (_ryuyoMeisai.Count > 0)
                {
                    // When there are rows to copy, the existing first row is removed so the copied
                    // rows start at the top. If _ryuyoMeisai is empty, that row stays and the grid
                    // is not left empty.
                    meisai.RemoveAt(0);
                }
                foreach (CopyRequestMeisaiInfo i in _ryuyoMeisai)
                {
                    // Only the detail number, level, drawing number and work fields are carried
                    // over. Every other field keeps its default, and the drawing lookup loop
                    // further down fills those in again.
                    CopyRequestMeisaiInfo m = new CopyRequestMeisaiInfo();
                    m.MEISAI_NO = i.MEISAI_NO;
                    m.LV = i.LV;
                    m.ZUBAN = i.ZUBAN;
                    m.SAGYO = i.SAGYO;

                    meisai.Add(m);
                }
            }

            //スプレッドセット処理
            setSpread();

            //現在のアクティブスプレッドを取得する
            SheetView sv = Spr_Detail.ActiveSheet;

            //取消された明細の背景色を変更
            for (int i = 0; i < sv.RowCount; i++)
            {
                // Rows are matched to meisai by sheet row index, so the bound sheet must have the
                // same row order as meisai. A row counts as cancelled when its processing kind is
                // set and is anything other than the output value.
                if (!string.IsNullOrEmpty(meisai[i].SHORI_KBN) && meisai[i].SHORI_KBN != "出力する")
                {
                    sv.Rows[i].BackColor = DmsConstColor.SPREAD_TORIKESHI_LINE_COLOR;
                }
            }

            //出力登録・完了モードの場合、印刷列を制御する
            if (CopyRequestCommonFunc.MODE.OUTPUT_REGIST == gamenMode || CopyRequestCommonFunc.MODE.COMPLETED == gamenMode)
            {
                // In these two modes the print column is made visible and editable, and every
                // other column is locked. As a result, only the print checkbox can be changed.
                for (int col = 0; col < sv.ColumnCount; col++)
                {
                    if (sv.Columns[col].Index == colIdxList[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.PRINT.ToString()])
                    {
                        sv.Columns[col].Visible = true;
                        sv.Columns[col].Locked = false;
                        for (int row = 0; row < sv.RowCount; row++)
                        {
                            // Rows to be output get a print value that depends on the header and
                            // the mode. With SUETSUKE "1" the box is ticked and locked. Otherwise,
                            // completed mode unticks it and output-registration mode ticks it. For
                            // example, output-registration mode with SUETSUKE "0" gives a ticked,
                            // editable box.
                            if (meisai[row].SHORI_KBN == "出力する")
                            {
                                if(header.SUETSUKE == "1")
                                {
                                    sv.Cells[row, col].Value = true;
                                    sv.Cells[row, col].Locked = true;
                                } 
                                else if(gamenMode == CopyRequestCommonFunc.MODE.COMPLETED)
                                {
                                    sv.Cells[row, col].Value = false;
                                }
                                else
                                {
                                    sv.Cells[row, col].Value = true;
                                }
                                
                            }
                            else
                            {
                                // Rows that are not output are always unticked, in both modes.
                                sv.Cells[row, col].Value = false;
                            }
                        }
                    }
                    else
                    {
                        sv.Columns[col].Locked = true;
                    }
                }
            }

            // Reused rows only hold the four copied fields, so each row's drawing information is
            // fetched again here.
            if (ryuyoFlg)
            {
                //図面情報の取得
                for (int i = 0; i < meisai.Count; i++)
                {
                    // Each pass moves the active cell to row i's drawing-number column before the
                    // two calls, which receive no row index.
                    Spr_Detail.ActiveSheet.SetActiveCell(i, colIdxList[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.ZUBAN.ToString()]);
                    fnc.getOriginData(sv, colIdxList, meisai);
                    fnc.getDocumentInfo(this, sv, colIdxList, header, meisai, true);
                }
            }

            //画面の各項目の活性非活性を制御する
            setControls();
        }

        /// <summary>
        /// ヘッダー情報セット処理
        /// </summary>
        private void setHeaderInfo()
        {
            //基本情報をセットする
            setHeaderBasic();

            //設定をセットする
            setSettings(true);

            //部数をセットする
            Txt_BusuAll.Text = header.BUSU_ALL.ToString();
            // These counts are read after setHeaderBasic, so in reuse mode they come from the
            // reused header, whose per-size counts it has just zeroed.
            Txt_BusuShijisho.Text = header.BUSU_SHIJISHO.ToString();
            Txt_BusuBuhinhyoAndShijisho.Text = header.BUSU_BUHINHYO_SHIJISHO.ToString();

            // Derives the copy counts from the header's count fields.
            fnc.setBusuCopyCount(header);
        }

        /// <summary>
        /// 基本情報セット処理
        /// </summary>
        private void setHeaderBasic()
        {
            //依頼番号
            Lbl_RecordName.Text = header.COPY_REQUEST_NO;

            //ステータス
            Lbl_Status.Text = statusKbnList.Select("KOMOKU_ID = '" + header.IRAI_STATUS + "'")[0]["KOMOKU_NAME"].ToString();

            //コピー依頼区分
            Rad_IraiCopy.Checked = "コピー依頼" == header.REQUEST_KBN;

            //作業依頼区分
            Rad_IraiSagyo.Checked = "作業依頼" == header.REQUEST_KBN;

            //発行日
            if (!string.IsNullOrEmpty(header.HAKKO_DATE))
            {
                // Parsed with DateTime.Parse under the current culture and shown as
                // year/month/day. An unparsable value throws a FormatException.
                Txt_HakkoDate.Text = DateTime.Parse(header.HAKKO_DATE).ToString("yyyy/MM/dd");
            }

            //躯体一覧から、シェアラベル記帳ボタンで開いた場合
            if (!string.IsNullOrWhiteSpace(_recordID_Shijisho) && !string.IsNullOrWhiteSpace(_sagyo))
            {
                // When the form is opened with both a record ID and a work value, the passed-in
                // job number, product kind and distribution count replace the header values, and
                // null becomes empty.
                header.SAKUBAN = _sakuban ?? string.Empty;
                header.PRODUCT_KBN_VALUE = _seihinKbn ?? string.Empty;
                header.BUSU_ALL = _haifuCnt;
            }

            if (this.ryuyoFlg)
            {
                // In reuse mode the header is replaced by the source request's header. This also
                // discards the values set just above. The resets that follow make the copy start
                // as a new request in progress, with no request number, issuer, due date, counts
                // or completed copies.
                this.header = _ryuyoHeader;

                this.header.COPY_REQUEST_NO = string.Empty;
                this.header.HAKKO_NAME = string.Empty;
                this.header.KIBO_NOKI = string.Empty;
                this.header.BUSU_ALL_A1 = 0;
                this.header.BUSU_ALL_A2 = 0;
                this.header.BUSU_ALL_A3 = 0;
                this.header.BUSU_ALL_A4 = 0;
                this.header.BUSU_SHIJISHO_A1 = 0;
                this.header.BUSU_SHIJISHO_A2 = 0;
                this.header.BUSU_SHIJISHO_A3 = 0;
                this.header.BUSU_SHIJISHO_A4 = 0;
                this.header.BUSU_BUHINHYO_SHIJISHO_A1 = 0;
                this.header.BUSU_BUHINHYO_SHIJISHO_A2 = 0;
                this.header.BUSU_BUHINHYO_SHIJISHO_A3 = 0;
                this.header.BUSU_BUHINHYO_SHIJISHO_A4 = 0;
                this.header.COPY_NUM_A1 = 0;
                this.header.COPY_NUM_A2 = 0;
                this.header.COPY_NUM_A3 = 0;
                this.header.COPY_NUM_A4 = 0;
                this.header.BUSU_ZUMI = 0;
                this.header.IRAI_STATUS = "0";//依頼ステータスは作成中
                this.header.SEIKYU_STATUS = "0";//請求ステータスは未請求
                this.header.BRAIN_NG_FLG = "0"; //脳側NGは設定しない
                this.header.SUETSUKE_REMAIND_PAGE = 0;//残りページ数
            }

            //発行者名
            Txt_HakkoUserName.Text = header.HAKKO_NAME;

            //流用時はリストボックスから取得する。
            if (ryuyoFlg)
            {
                // In reuse mode the product kind comes from the reused header. Otherwise a
                // non-blank zenkaitiKbn takes precedence over the header value.
                Cmb_ProductKbn.Text = header.PRODUCT_KBN_VALUE;
            } 
            else
            {
                if (!string.IsNullOrWhiteSpace(zenkaitiKbn))
                {
                    Cmb_ProductKbn.Text = zenkaitiKbn;
                } else
                {
                    Cmb_ProductKbn.Text = header.PRODUCT_KBN_VALUE;
                }
            }

            //作番
            Txt_Sakuban.Text = header.SAKUBAN;

            //負担コード
            Txt_HutanCode.Text = header.FUTAN_CODE;
            
            //配布先
            if (!string.IsNullOrWhiteSpace(header.HAIFUSAKI)) Txt_Tel.Text = header.HAIFUSAKI;
            //配達先
            if (!string.IsNullOrWhiteSpace(header.HAITATSUSAKI)) Txt_Haitatsusaki.Text = header.HAITATSUSAKI;

            // Only "1" ticks the box. Null and any other value untick it.
            if ("1" == header.KAISYU)
                Chk_Kaisyu.Checked = true;
            else
                Chk_Kaisyu.Checked = false;

        }

        /// <summary>
        /// 設定セット処理
        /// </summary>
        private void setSettings(bool isAll)
        {
            // When isAll is false, the memo and fee boxes are left untouched, and only the
            // settings below are reloaded.
            if (isAll)
            {
                //備考
                Txt_Bikou.Text = header.BIKOU;
                //料金その他
                Txt_FeeEtc.Text = (header.FEE_ETC == 0 ? string.Empty : header.FEE_ETC.ToString());
            }

            //希望納期
            if (!string.IsNullOrEmpty(header.KIBO_NOKI))
            {
                // The compact 14-digit year-to-second form is tried first, using the current
                // culture. Anything else falls back to a general parse, which throws if the text
                // cannot be read.
                if (!DateTime.TryParseExact(header.KIBO_NOKI, "yyyyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out DateTime parseDate))
                {
                    parseDate = DateTime.Parse(header.KIBO_NOKI);
                }
                Txt_DeliveryTime.Text = parseDate.ToString("yyyy/MM/dd");
            } else {
                // With no due date in the header, the kiboNoki field is used instead. It goes
                // through DateTime.Parse, so it must hold a parsable date.
                Txt_DeliveryTime.Text = DateTime.Parse(kiboNoki).ToString("yyyy/MM/dd");
            }
           

            //オリ区分
            //プロパティが１であれば、オリ不要をチェック
            Chk_OriFuyo.Checked = "1" == header.ORI_KBN;
            //プロパティが２であれば、オリファイルをチェック
            Chk_OriFile.Checked = "2" == header.ORI_KBN;
            //プロパティが４であれば、通常オリをチェック
            Chk_OriNormal.Checked = "4" == header.ORI_KBN;


            //仕上区分 
            //プロパティが１であれば、仕上不要をチェック
            Chk_ShiageFuyo.Checked = "1" == header.SHIAGE_FUYO;
            //プロパティが１であれば、ホ止めをチェック
            Chk_Hodome.Checked = "1" == header.SHIAGE_HODOME;
            //プロパティが１であれば、穴あけをチェック
            Chk_AnaAke.Checked = "1" == header.SHIAGE_ANAAKE;

            //台紙区分  
            //プロパティが0であれば、台紙不要にチェック
            Chk_DaishiFuyo.Checked = "0" == header.DAISHI;
            //プロパティが１であれば、台紙付にチェック
            Chk_Daishi.Checked = "1" == header.DAISHI;
            //プロパティが２であれば、ビニールカバー付にチェック
            Chk_Vinyl.Checked = "2" == header.DAISHI;
            //プロパティが３であれば、台紙ファイルにチェック
            Chk_DaishiFile.Checked = "3" == header.DAISHI;
            //枠カラー
            Txt_DaishiColor.Text = header.DAISHI_COLOR;

            //出力媒体  
            //プロパティが１であれば、出力する媒体に不特定をチェック
            Chk_Unspecified.Checked = "1" == header.OUTPUT_TARGET_ALL;
            //プロパティが１であれば、出力する媒体に本体チェック
            Chk_Hontai.Checked = "1" == header.OUTPUT_TARGET_HONTAI;
            //プロパティが１であれば、出力する媒体に工事チェック
            Chk_Koji.Checked = "1" == header.OUTPUT_TARGET_KOJI;
            //プロパティが１であれば、出力する媒体に保修チェック
            Chk_Hosyu.Checked = "1" == header.OUTPUT_TARGET_HOSYU;

            //標準図  
            //プロパティが0であれば、標準図不要をチェック
            Chk_HyojunzuFuyo.Checked = "0" == header.HYOJYUNZU;
            //プロパティが１であれば、標準図要をチェック
            Chk_HyojunzuYo.Checked = "1" == header.HYOJYUNZU;

            //入出庫図  
            //プロパティが0であれば、入出庫図不要をチェック
            Chk_NyushukkoFuyo.Checked = "0" == header.NYUSHUKKO;
            //プロパティが１であれば、入庫図をチェック
            Chk_Nyuko.Checked = "1" == header.NYUSHUKKO;
            //プロパティが２であれば、出庫図をチェック
            Chk_Syukko.Checked = "2" == header.NYUSHUKKO;

            //返却図  
            //プロパティが0であれば、返却図不要をチェック
            Chk_HenkyakuFuyo.Checked = "0" == header.HENKYAKU;
            //プロパティが１であれば、返却図要をチェック
            Chk_HenkyakuYo.Checked = "1" == header.HENKYAKU;

            //同図出力  
            //プロパティが0であれば、しないをチェック
            Chk_NoPrintSame.Checked = "0" == header.SAME_ZUMEN_OUTPUT;
            //プロパティが２であれば、するをチェック
            Chk_DoPrintSame.Checked = "2" == header.SAME_ZUMEN_OUTPUT;

            //据付
            Chk_Suetsuke.Checked = "1" == header.SUETSUKE;

            //製本
            Chk_Seihon.Checked = "1" == header.SEIHON;

            //プロパティが0であれば、クロス製本をチェック
            Chk_CrossSeihon.Checked = "0" == header.SEIHON_SHURUI;
            //プロパティが１であれば、背張製本をチェック
            Chk_SebariSeihon.Checked = "1" == header.SEIHON_SHURUI;
            //プロパティが２であれば、マニュアルをチェック
            Chk_Manual.Checked = "2" == header.SEIHON_SHURUI;

            //プロパティが１であれば、A1サイズをチェック
            Chk_SeihonSizeA1.Checked = "1" == header.SEIHON_SIZE;
            //プロパティが2であれば、A2サイズをチェック
            Chk_SeihonSizeA2.Checked = "2" == header.SEIHON_SIZE;
            //プロパティが３であれば、A3サイズをチェック
            Chk_SeihonSizeA3.Checked = "3" == header.SEIHON_SIZE;

            //ハンコ  
            //表紙作成ラベルのプロパティ
            Lbl_HyoushiSakusei.Text = header.HYOSHI_TITLE;
            //ハンコ印刷の日付にチェック
            Chk_StampDate.Checked = "1" == header.IN_HIDUKE;
            //ハンコ印刷の備にチェック
            Chk_StampSonae.Checked = "1" == header.IN_SONAE;
            //ハンコ印刷の訂正にチェック
            Chk_StampCorrection.Checked = "1" == header.IN_TEIKOU;
            //ハンコ印刷の参考にチェック
            Chk_StampReference.Checked = "1" == header.IN_SANKOU;
            //ハンコ印刷の英文にチェック
            Chk_StampEibun.Checked = "1" == header.IN_EIBUN;

            //印刷用紙サイズA1~A4
            Chk_PrintPaperSizeA1toA1.Checked = "1" == header.SIZE_A1;

            // SIZE_A1 holds the code of the output size for A1 originals, from 1 to 4 (A1 to A4).
            // Exactly one of these four boxes is ticked when the code is in that range, and none
            // otherwise.
            Chk_PrintPaperSizeA1toA2.Checked = "2" == header.SIZE_A1;

            Chk_PrintPaperSizeA1toA3.Checked = "3" == header.SIZE_A1;

            Chk_PrintPaperSizeA1toA4.Checked = "4" == header.SIZE_A1;

            // The same pattern repeats for A2, A3 and A4 originals, each with its own header
            // field.
            Chk_PrintPaperSizeA2toA1.Checked = "1" == header.SIZE_A2;

            Chk_PrintPaperSizeA2toA2.Checked = "2" == header.SIZE_A2;

            Chk_PrintPaperSizeA2toA3.Checked = "3" == header.SIZE_A2;

            Chk_PrintPaperSizeA2toA4.Checked = "4" == header.SIZE_A2;

            Chk_PrintPaperSizeA3toA1.Checked = "1" == header.SIZE_A3;

            Chk_PrintPaperSizeA3toA2.Checked = "2" == header.SIZE_A3;

            Chk_PrintPaperSizeA3toA3.Checked = "3" == header.SIZE_A3;

            Chk_PrintPaperSizeA3toA4.Checked = "4" == header.SIZE_A3;

            Chk_PrintPaperSizeA4toA1.Checked = "1" == header.SIZE_A4;

            Chk_PrintPaperSizeA4toA2.Checked = "2" == header.SIZE_A4;

            Chk_PrintPaperSizeA4toA3.Checked = "3" == header.SIZE_A4;

            Chk_PrintPaperSizeA4toA4.Checked = "4" == header.SIZE_A4;

            //出力完了部数
            Txt_CompletePrintBusu.Text = (header.BUSU_ZUMI).ToString();
            //残り部数
            Txt_RemainBusu.Text = (header.BUSU_ALL + header.BUSU_SHIJISHO + header.BUSU_BUHINHYO_SHIJISHO - header.BUSU_ZUMI).ToString();

            // The remaining count shown just above is the sum of the three count fields minus the
            // completed copies. For example, 5 + 2 + 1 − 3 gives 5. This call runs last, after
            // every control and count above has been set.
            setSettingsDisp();
        }

        #endregion
    }
}
