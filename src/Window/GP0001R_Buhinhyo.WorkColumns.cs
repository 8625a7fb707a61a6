/*
 * Prepares bill-of-materials detail rows for saving, runs the save and check-in request, and
 * controls which lettered work columns (A to Z) the detail spreadsheet shows. Before each row goes
 * into the request, meisaiEdit rewrites it: parenthesised quantities become plain numbers with a
 * flag column, the three category flags are copied in from per-row lists, and the "○" mark becomes
 * "1" or "0". registData runs a fixed sequence: reset and reorder ids, validate, check
 * unregistered rows on check-in, upload files, then post header, revision and detail tables to the
 * web API. The A to Z checkbox handlers share the isCheckRdb and isWorksCheckedChangedExec flags.
 * These flags let checkedRdb, worksCheckedChange and the select-all box change many checkboxes
 * without handlers firing back into each other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using DrawingManagementParking.Const;
using FarPoint.Win.Spread;
using Newtonsoft.Json.Linq;
using Stec.Common.Utility;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 部品表・加工範囲一覧 入庫・加工範囲一覧登録・修正画面
    /// </summary>
    /// <remarks>
    /// 新規作成日：2019.11.07
    /// 備考：
    /// 作業リコメンド機能追加 2020.03.23
    /// ファイル読込み時にタブ切り替え removePasteEvent変更 2020.10.32
    /// 12月対応：KB-01_加工範囲一覧_対応　2020.11.02
    /// QRコード入力対応 イベント変更 2020.11.05
    /// 12月対応：KB-01_加工範囲一覧_対応（入力チェック） 2020.10.08
    /// 1月対応：QRコード入力対応（スキャンバーコードで改行されない不具合対応） 2020.11.17
    /// 1月対応：QRコード入力対応（スキャンバーコードで改行されない不具合対応（台閉じ・台開きがキャンセルされてしまう問題対応）） 2020.11.17
    /// </remarks>

    public partial class GP0001R_Buhinhyo
    {

        /// <summary>
        /// 明細データ編集処理（チェックボックス項目の編集）
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        /// <remarks>
        /// 作成日：2019.11.20
        /// </remarks>
        private DataRow meisaiEdit(DataRow dr, int rowIdx)
        {

            // 誤記訂正数
            dr = uchisuEditAlpha(dr, "A");
            dr = uchisuEditAlpha(dr, "B");
            dr = uchisuEditAlpha(dr, "C");
            dr = uchisuEditAlpha(dr, "D");
            dr = uchisuEditAlpha(dr, "E");
            dr = uchisuEditAlpha(dr, "F");
            dr = uchisuEditAlpha(dr, "G");
            dr = uchisuEditAlpha(dr, "H");
            dr = uchisuEditAlpha(dr, "I");
            dr = uchisuEditAlpha(dr, "J");
            dr = uchisuEditAlpha(dr, "K");
            dr = uchisuEditAlpha(dr, "L");
            dr = uchisuEditAlpha(dr, "M");
            dr = uchisuEditAlpha(dr, "N");
            dr = uchisuEditAlpha(dr, "O");
            dr = uchisuEditAlpha(dr, "P");
            dr = uchisuEditAlpha(dr, "Q");
            dr = uchisuEditAlpha(dr, "R");
            dr = uchisuEditAlpha(dr, "S");
            dr = uchisuEditAlpha(dr, "T");
            dr = uchisuEditAlpha(dr, "U");
            dr = uchisuEditAlpha(dr, "V");
            dr = uchisuEditAlpha(dr, "W");
            dr = uchisuEditAlpha(dr, "X");
            dr = uchisuEditAlpha(dr, "Y");
            dr = uchisuEditAlpha(dr, "Z");

            // 本体・サービス・製造
            dr = flagEdit(dr, rowIdx);

            // 単品組図
            dr = kumizuEdit(dr);

            // Each helper changes the row in place and returns the same instance, so the
            // reassignments only pass it along. The letter pass must run before the other two
            // helpers, and the whole method must run exactly once per row, because both the
            // bracket check and the "○" check look at the raw text.
            return dr;
        }

        /// <summary>
        /// 明細データ編集処理（誤記訂正数編集）
        /// </summary>
        /// <param name="dr">明細データ</param>
        /// <param name="alpha">アルファベット</param>
        /// <returns>編集後の明細データ</returns>
        /// <remarks>
        /// 作成日：2019.11.20
        /// </remarks>
        private DataRow uchisuEditAlpha(DataRow dr, string alpha)
        {

            // A quantity shown in parentheses, such as "(3)", is a correction count. The brackets
            // are stripped so the column holds "3", and the matching flag column records that the
            // value had them. Running this twice on the same row would clear the flag, because the
            // second pass sees "3" without brackets.
            if (dr[CON_CONTROL_SURYO + alpha].ToString().StartsWith("("))
            {
                dr[CON_CONTROL_SURYO + alpha] = dr[CON_CONTROL_SURYO + alpha].ToString().Replace("(", "").Replace(")", "");
                dr[CON_CONTROL_UCHISU + alpha + CON_CONTROL_FLG] = "1";
            }
            else
            {
                // Every row gets an explicit flag, so the flag column is never left with an
                // earlier value when the quantity has no brackets.
                dr[CON_CONTROL_UCHISU + alpha + CON_CONTROL_FLG] = "0";
            }

            return dr;
        }

        /// <summary>
        /// 明細データ編集処理（本体・製造・サービスフラグ編集）
        /// </summary>
        /// <param name="dr">明細データ</param>
        /// <param name="rowIdx">行IDX</param>
        /// <returns>編集後の明細データ</returns>
        /// <remarks>
        /// 作成日　　：　2019.11.20
        /// </remarks>
        private DataRow flagEdit(DataRow dr, int rowIdx)
        {

            // hontaiValueList, kojiValueList and hosyuValueList are indexed by the same rowIdx the
            // caller passes. Each list must hold an entry for every row index used here, or the
            // indexer throws.
            dr[TBW_E_BOM_MEISAI.HONTAI_FLG.ToString()] = hontaiValueList[rowIdx];
            dr[TBW_E_BOM_MEISAI.KOJI_FLG.ToString()] = kojiValueList[rowIdx];
            dr[TBW_E_BOM_MEISAI.HOSYU_FLG.ToString()] = hosyuValueList[rowIdx];

            return dr;
        }

        /// <summary>
        /// 明細データ編集処理（単品組汁フラグ編集）
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        /// <remarks>
        /// 作成日 　2019.11.20
        /// </remarks>
        private DataRow kumizuEdit(DataRow dr)
        {

            // Only the exact "○" text counts as set. Any other text, including blank, becomes "0",
            // and a value that is already "1" would also become "0" if this ran again.
            if ("○".Equals(dr[TBW_E_BOM_MEISAI.KUMIZU.ToString()].ToString()))
            {
                dr[TBW_E_BOM_MEISAI.KUMIZU.ToString()] = "1";
            }
            else
            {
                dr[TBW_E_BOM_MEISAI.KUMIZU.ToString()] = "0";
            }

            return dr;
        }

        /// <summary>
        /// 登録処理
        /// </summary>
        /// <param name="checkIn">入庫の場合：true</param>
        /// <returns>true:成功、false:失敗</returns>
        /// <remarks>
        /// 作成日：2019.11.15
        /// </remarks>
        private bool registData(bool checkIn)
        {
            //明細に存在しない誤記訂正の（）を削除する
            resetMeisaiId(false);

            // 改訂 明細idを再整列する
            reorderKaiteiMeisaiId();

            // On check-in only, the sign and restart-date check and the required model check run
            // before validateRegist. validateRegist then decides whether the save goes on.
            if (checkIn)
            {
                // ±符号・再開日の日付チェック
                validateSaiban();
                // 型式の必須チェック
                ValidateRequired(DmsLanguage.GetText(LabelId.RHUSAIYO), Txt_Katashiki, true);
            }

            // 登録前の入力チェック
            if (!this.validateRegist(checkIn))
            {
                // Validation failure stops the save before any file upload or web request.
                return false;
            }

            // This scan only considers live detail rows that have no record id yet and have a
            // drawing number. Rows with a status other than "0" and group header rows are skipped.
            if (checkIn)
            {
                //入庫の場合
                List<string> buhinnonlist = new List<string>();
                // buhinnonlist holds drawing numbers with an empty work column. buhinlist holds
                // "drawing work" pairs. Both lists skip duplicates, so each value appears once in
                // the message.
                List<string> buhinlist = new List<string>();

                var sheet = this.Spr_Result.ActiveSheet;
                int rowCount = sheet.Rows.Count;
                for (int idx = 0; idx < rowCount; idx++)
                {
                    if (this.isGroupHeader(idx))
                    {
                        // GROUPヘッダスキップ
                        continue;
                    }

                    // 削除状態がいの行は、処理を行わない
                    if (sheet.Cells[idx, colIdx_MEISAI_STATUS].Text != "0")
                    {
                        // スキップ
                        continue;
                    }


                    // 図面№
                    string zuban = sheet.Cells[idx, colIdx_Zuban].Text;
                    // A blank record id marks a row that the server does not yet know. Rows that
                    // already have an id take no part in this check.
                    if (string.IsNullOrEmpty(sheet.Cells[idx, colIdx_RECORD_ID].Text))
                    {
                        if (!string.IsNullOrEmpty(sheet.Cells[idx, colIdx_Zuban].Text))
                        {
                            //作業・作＝空白の場合
                            if (string.IsNullOrEmpty(sheet.Cells[idx, colIdx_SAGYO].Text))
                            {
                                string buhinBango = sheet.Cells[idx, colIdx_Zuban].Text;
                                if (!buhinnonlist.Contains(buhinBango))
                                {
                                    buhinnonlist.Add(buhinBango);
                                }
                            }
                            else
                            {

                                // The work code is joined to the drawing number with a space. For
                                // example, drawing "A1" with work "B" is listed as "A1 B" in the
                                // ES0026 message.
                                string buhinBango = sheet.Cells[idx, colIdx_Zuban].Text+ " " + sheet.Cells[idx, colIdx_SAGYO].Text;
                                if (!buhinlist.Contains(buhinBango))
                                {
                                    buhinlist.Add(buhinBango);
                                }

                            }
                           
                        }

                    }
                }
                // Any unregistered row that has a work code blocks check-in outright, and the user
                // cannot override it.
                if (buhinlist.Count > 0)
                {
                    // Each entry is indented by three spaces and ends with a carriage return. For
                    // example, ["A1 B","C2 D"] becomes "   A1 B\r   C2 D\r".
                    string pl = "   " + string.Join("\r   ", buhinlist) + "\r";
                    DMSMessageBox.ShowMessage("ES0026", pl);

                    //処理を抜ける
                    return false;
                }
           
                // Unregistered rows without a work code only need confirmation. Answering No to
                // QS0003 cancels the save, and any other answer continues.
                if (buhinnonlist.Count > 0)
                {
                    string pl = "   " + string.Join("\r   ", buhinnonlist) + "\r";
                    if (System.Windows.Forms.DialogResult.No == DMSMessageBox.ShowMessage("QS0003", pl))
                    {
                        //処理を抜ける
                        return false;
                    }
                }
            }

            // result stays true when there is no edited file, so the request below still runs in
            // that case.
            bool result = true;

            // 修正ファイル名が存在する場合
            if (!string.IsNullOrWhiteSpace(mainFileName))
            {
                // ファイル名取得（拡張子なし）
                string fileName = mainFileName;
                string pdfFileName = "";

                //返図(流用)でない場合 or 図面変更で図面の状態が流用以外の場合
                //(複数シートが取得していない場合はスキップ)
                if (dialogSelectSheets != null && 0 < dialogSelectSheets.Count)
                {
                    // The PDF built from the selected sheets is uploaded only on check-in and only
                    // when sheets were chosen. If that upload fails, result stays false, the
                    // edited file is not uploaded and no request is sent.
                    if (checkIn)
                    {
                        // 戻り値
                        result = false;

                        // 印刷対象のExcelを作成し、ファイル名を取得する
                        pdfFileName = editExcel(mainFileName, dialogSelectSheets);

                        // 編集したExcelファイルを新ファイル名で保存する
                        result = uploadPdfFile(pdfFileName);

                    }
                }

                // 修正ファイルアップロード処理
                if (result)
                {
                    result = uploadFile(fileName);
                }
            }

            // The request is sent either after all uploads succeed or when there was no file to
            // upload. Otherwise the method returns false at the end.
            if (result || string.IsNullOrWhiteSpace(mainFileName))
            {

                // リクエスト呼出し
                using (DmsWebRequest ctr = new DmsWebRequest(this))
                {
                    // プロセス定義セット
                    ctr.ProcId = ProcDefine.UPDATE;
                    // The process name and the process type parameter both follow checkIn, so a
                    // check-in and a temporary save use the same API with different labels and
                    // type values.
                    ctr.ProcName = DmsLanguage.GetText(checkIn ? LabelId.RENTORK : LabelId.RSAVETEMP);
                    // ウェブAPI定義セット
                    ctr.WebAPI = WebAPIDefine.FBW_S081;

                    // 引数設定
                    // 処理区分
                    ctr.SetParams(SAVE_REQ_PARAMS.ProcType.ToString(), checkIn ? "CHECKIN" : "SAVETEMP");

                    // 表示用改訂№
                    ctr.SetParams(SAVE_REQ_PARAMS.DisplayKaiteiNo.ToString(), displayKaiteiNo);

                    // データ区分：
                    ctr.SetParams(DATA_KBN_PARAMS.DataKbn.ToString(), "R");

                    //ヘッダ情報 
                    DataTable headerDt = this.ScreenToData_Header();
                    // Header, revision and detail tables are built from the screen at this point,
                    // after validation, so the request carries what was just checked.
                    ctr.SetParams(SAVE_REQ_PARAMS.Header.ToString(), headerDt);

                    //改訂情報
                    DataTable kaiteiDt = this.ScreenToData_Kaitei();
                    ctr.SetParams(SAVE_REQ_PARAMS.Kaitei.ToString(), kaiteiDt);

                    //明細情報
                    DataTable meisaiDt = this.ScreenToData_Meisai();
                    ctr.SetParams(SAVE_REQ_PARAMS.Meisai.ToString(), meisaiDt);

                    //引数設定終了
                    Task<bool> response;
                    // The only difference between the two branches is the first DoPostAsync
                    // argument, which depends on isRyuyo.
                    if (isRyuyo)
                    {
                        response = ctr.DoPostAsync(false, "");
                    }
                        
                    else
                    {
                        response = ctr.DoPostAsync(true, "");

                    }

                    // Reading Result blocks the UI thread until the post finishes. All checks
                    // below run only when the post reported success.
                    if (response.Result)
                    {
                        // When the server message does not allow continuing, the whole form is
                        // closed, not just the save.
                        if (!DmsMessage.IsCanContinu(ctr.ResMessageId))
                        {
                            // エラー発生時はここで閉じる
                            this.Close();
                            return false;
                        }

                        // エラー時 レコードID返却があった場合メッセージ表示
                        List<DmsRecordFile> objErrRecordIdList = ctr.DeserializeObject<List<DmsRecordFile>>(SAVE_RES_PARAMS.ErrorRecords.ToString());
                        // Per-record errors returned by the server are shown together in one
                        // dialog, and the save counts as failed.
                        if (objErrRecordIdList != null && 0 < objErrRecordIdList.Count)
                        {
                            DMSMessageBox.ShowProccessErrorBulk(ctr.ProcName, objErrRecordIdList);
                            return false;
                        }

                        // 用途編集確認メッセージ
                        if (isRyuyo)
                        {
                            // On the isRyuyo path, any server message other than I0001 is shown to
                            // the user and treated as a failure.
                            if (!string.IsNullOrWhiteSpace(ctr.ResMessageId) &&
                            !ctr.ResMessageId.Equals("I0001"))
                            {
                                DMSMessageBox.ShowMessage(ctr.ResMessageId, ctr.ResMessageArgs);
                                return false;
                            }
                        }

                        // 成功時だが処理完了メッセージ
                        if (!string.IsNullOrWhiteSpace(ctr.ResMessageId) &&
                        !ctr.ResMessageId.Equals("I0001"))
                        {
                            // On the other path, a message other than I0001 also makes the save
                            // fail, but no dialog is shown here.
                            return false;
                        }
                    }
                    // When there is no message or the message is I0001, the method returns the
                    // post's own success value.
                    return response.Result;
                }
            }

            return false;
        }

        /// <summary>
        /// 複数行選択されているか（アクティブセル含む）
        /// </summary>
        /// <param name="spread"></param>
        /// <returns></returns>
        private bool isMultiRow(DmsSpread spread)
        {
            // This checks only the sheet's selection ranges. It returns true as soon as a range
            // spans more than one row, or as soon as single-row ranges sit on different rows.
            SheetView ss = spread.ActiveSheet;
            int checkRow = -1;
            for (int i = 0; i < ss.SelectionCount; i++)
            {
                FarPoint.Win.Spread.Model.CellRange sel_range = ss.GetSelection(i);
                if (sel_range.RowCount > 1)
                {
                    return true;
                }
                else
                {
                    // The first single-row range fixes the reference row. For example, cells on
                    // rows 3 and 3 give false, while rows 3 and 5 give true.
                    if (checkRow == -1)
                    {
                        checkRow = sel_range.Row;
                    }
                    else if (checkRow != sel_range.Row)
                    {
                        return true;
                    }
                }
                    
            }
            // This is reached when there is no selection or when every selection lies on one row.
            return false;
        }

        /// <summary>
        /// 数量編集処理
        /// </summary>
        /// <param name="suryo">数量</param>
        /// <returns>編集後の数量</returns>
        /// <remarks>
        ///　作成日：2019.01.24
        /// </remarks>
        private string editSuryo(string suryo)
        {
            // Blank or whitespace-only input comes back as an empty string instead of a trimmed
            // value.
            if (string.IsNullOrWhiteSpace(suryo))
            {
                return string.Empty;
            }

            string buff = suryo;

            if (buff.StartsWith("-"))
            {
                // A leading minus is turned into brackets, so "-2" becomes "(2)". This matches the
                // bracket form that uchisuEditAlpha later strips and flags.
                buff = "(" + buff.Substring(1) + ")";
            }

            // ３０４事象楮　（）全角から半角へ
            buff = buff.Replace("（", "(").Replace("）", ")");

            // ３０６事象　全角数字から半角数字へ
            buff = Regex.Replace(buff, "[０-９]", p => ((char)(p.Value[0] - '０' + '0')).ToString());

            // Full-width brackets and digits become half-width. For example, "（３）" becomes "(3)",
            // so the bracket check that follows sees the same text however the number was typed.
            return buff;
        }

        /// <summary>
        /// 日付フォーマット修正
        /// </summary>
        /// <param name="value">日付文字列</param>
        /// <returns>修正後日付文字列</returns>
        /// <remarks>
        /// 作成日　　　:　2020.02.05
        /// </remarks>
        private string reEditDate(string value, bool isErrClear)
        {
            DateTime dtvalue;
            // Parsing uses DateTime.TryParse with the current culture, so the accepted input
            // formats depend on the machine settings.
            if (DateTime.TryParse(value, out dtvalue))
            {
                // A value that parses comes back as a four-digit year, two-digit month and
                // two-digit day. The "/" separators are replaced by the current culture's date
                // separator.
                return dtvalue.ToString("yyyy/MM/dd");
            }

            // Text that does not parse is either cleared or returned unchanged, depending on
            // isErrClear.
            return isErrClear ? string.Empty : value;
        }
        /// <summary>
        /// 作業列A 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日　2019.02.17
        /// </remarks>
        private void Chk_DisplayA_CheckedChanged(object sender, EventArgs e)
        {
            // The index passed to checkedRdb follows the letter order, A being 0 and Z being 25.
            // The column index and layout name passed to dispSagyo belong to the same letter. The
            // other twenty-five handlers repeat this pairing.
            checkedRdb(0, Chk_DisplayA.Checked);
            dispSagyo(sender, colIdx_A, DISP_LAYOUT_LIST.Lay_WorkA);
        }

        /// <summary>
        /// 作業列B 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日 　　　2019.02.17
        /// </remarks>
        private void Chk_DisplayB_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(1, Chk_DisplayB.Checked);
            dispSagyo(sender, colIdx_B, DISP_LAYOUT_LIST.Lay_WorkB);
        }

        /// <summary>
        /// 作業列C 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日：2019.02.17
        /// </remarks>
        private void Chk_DisplayC_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(2, Chk_DisplayC.Checked);
            dispSagyo(sender, colIdx_C, DISP_LAYOUT_LIST.Lay_WorkC);
        }

        /// <summary>
        /// 作業列D 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日　2019.02.17
        /// </remarks>
        private void Chk_DisplayD_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(3, Chk_DisplayD.Checked);
            dispSagyo(sender, colIdx_D, DISP_LAYOUT_LIST.Lay_WorkD);
        }

        /// <summary>
        /// 作業列E 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日：2019.02.17
        /// </remarks>
        private void Chk_DisplayE_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(4, Chk_DisplayE.Checked);
            dispSagyo(sender, colIdx_E, DISP_LAYOUT_LIST.Lay_WorkE);
        }

        /// <summary>
        /// 作業列F 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日　2019.02.17
        /// </remarks>
        private void Chk_DisplayF_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(5, Chk_DisplayF.Checked);
            dispSagyo(sender, colIdx_F, DISP_LAYOUT_LIST.Lay_WorkF);
        }

        /// <summary>
        /// 作業列G 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日：2019.02.17
        /// </remarks>
        private void Chk_DisplayG_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(6, Chk_DisplayG.Checked);
            dispSagyo(sender, colIdx_G, DISP_LAYOUT_LIST.Lay_WorkG);
        }

        /// <summary>
        /// 作業列H 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日　2019.02.17
        /// </remarks>
        private void Chk_DisplayH_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(7, Chk_DisplayH.Checked);
            dispSagyo(sender, colIdx_H, DISP_LAYOUT_LIST.Lay_WorkH);
        }

        /// <summary>
        /// 作業列I 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日：2019.02.17
        /// </remarks>
        private void Chk_DisplayI_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(8, Chk_DisplayI.Checked);
            dispSagyo(sender, colIdx_I, DISP_LAYOUT_LIST.Lay_WorkI);
        }

        /// <summary>
        /// 作業列J 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日　2019.02.17
        /// </remarks>
        private void Chk_DisplayJ_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(9, Chk_DisplayJ.Checked);
            dispSagyo(sender, colIdx_J, DISP_LAYOUT_LIST.Lay_WorkJ);
        }

        /// <summary>
        /// 作業列K 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日：2019.02.17
        /// </remarks>
        private void Chk_DisplayK_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(10, Chk_DisplayK.Checked);
            dispSagyo(sender, colIdx_K, DISP_LAYOUT_LIST.Lay_WorkK);
        }

        /// <summary>
        /// 作業列L 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日　2019.02.17
        /// </remarks>
        private void Chk_DisplayL_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(11, Chk_DisplayL.Checked);
            dispSagyo(sender, colIdx_L, DISP_LAYOUT_LIST.Lay_WorkL);
        }

        /// <summary>
        /// 作業列M 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日　　：　2019.02.17
        /// </remarks>
        private void Chk_DisplayM_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(12, Chk_DisplayM.Checked);
            dispSagyo(sender, colIdx_M, DISP_LAYOUT_LIST.Lay_WorkM);
        }

        /// <summary>
        /// 作業列N 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日：2019.02.17
        /// </remarks>
        private void Chk_DisplayN_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(13, Chk_DisplayN.Checked);
            dispSagyo(sender, colIdx_N, DISP_LAYOUT_LIST.Lay_WorkN);
        }

        /// <summary>
        /// 作業列O 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日：2019.02.17
        /// </remarks>
        private void Chk_DisplayO_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(14, Chk_DisplayO.Checked);
            dispSagyo(sender, colIdx_O, DISP_LAYOUT_LIST.Lay_WorkO);
        }

        /// <summary>
        /// 作業列P 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日：2019.02.17
        /// </remarks>
        private void Chk_DisplayP_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(15, Chk_DisplayP.Checked);
            dispSagyo(sender, colIdx_P, DISP_LAYOUT_LIST.Lay_WorkP);
        }

        /// <summary>
        /// 作業列Q 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日：2019.02.17
        /// </remarks>
        private void Chk_DisplayQ_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(16, Chk_DisplayQ.Checked);
            dispSagyo(sender, colIdx_Q, DISP_LAYOUT_LIST.Lay_WorkQ);
        }

        /// <summary>
        /// 作業列R 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日：2019.02.17
        /// </remarks>
        private void Chk_DisplayR_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(17, Chk_DisplayR.Checked);
            dispSagyo(sender, colIdx_R, DISP_LAYOUT_LIST.Lay_WorkR);
        }

        /// <summary>
        /// 作業列S 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日：2019.02.17
        /// </remarks>
        private void Chk_DisplayS_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(18, Chk_DisplayS.Checked);
            dispSagyo(sender, colIdx_S, DISP_LAYOUT_LIST.Lay_WorkS);
        }

        /// <summary>
        /// 作業列T 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日　2019.02.17
        /// </remarks>
        private void Chk_DisplayT_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(19, Chk_DisplayT.Checked);
            dispSagyo(sender, colIdx_T, DISP_LAYOUT_LIST.Lay_WorkT);
        }

        /// <summary>
        /// 作業列U 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日：2019.02.17
        /// </remarks>
        private void Chk_DisplayU_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(20, Chk_DisplayU.Checked);
            dispSagyo(sender, colIdx_U, DISP_LAYOUT_LIST.Lay_WorkU);
        }

        /// <summary>
        /// 作業列V 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日：2019.02.17
        /// </remarks>
        private void Chk_DisplayV_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(21, Chk_DisplayV.Checked);
            dispSagyo(sender, colIdx_V, DISP_LAYOUT_LIST.Lay_WorkV);
        }

        /// <summary>
        /// 作業列W 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日：2019.02.17
        /// </remarks>
        private void Chk_DisplayW_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(22, Chk_DisplayW.Checked);
            dispSagyo(sender, colIdx_W, DISP_LAYOUT_LIST.Lay_WorkW);
        }

        /// <summary>
        /// 作業列X 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日：2019.02.17
        /// </remarks>
        private void Chk_DisplayX_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(23, Chk_DisplayX.Checked);
            dispSagyo(sender, colIdx_X, DISP_LAYOUT_LIST.Lay_WorkX);
        }

        /// <summary>
        /// 作業列Y 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日　2019.02.17
        /// </remarks>
        private void Chk_DisplayY_CheckedChanged(object sender, EventArgs e)
        {
            checkedRdb(24, Chk_DisplayY.Checked);
            dispSagyo(sender, colIdx_Y, DISP_LAYOUT_LIST.Lay_WorkY);
        }

        /// <summary>
        /// 作業列Z 表示切替 チェック時チェック入れる
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>
        /// 作成日：2019.02.17
        /// </remarks>
        private void Chk_DisplayZ_CheckedChanged(object sender, EventArgs e)
        {
            // Z is the last letter, index 25, so checking it asks checkedRdb to check every
            // earlier work column as well.
            checkedRdb(25, Chk_DisplayZ.Checked);
            dispSagyo(sender, colIdx_Z, DISP_LAYOUT_LIST.Lay_WorkZ);
        }

        /// <summary>
        /// 作業列一括チェック
        /// </summary>
        /// <remarks>
        /// 作成日：2019.02.17
        /// </remarks>
        private void checkedAll()
        {
            // チェックボックス全部チェックONにする
            foreach (Control c in Pnl_CheckBox.Controls)
            {
                // The exact type match leaves out other control types and any subclass of
                // DmsCheckbox. Each change of Checked raises that box's CheckedChanged handler,
                // which then runs checkedRdb and dispSagyo.
                if (c.GetType().Equals(typeof(DmsCheckbox)))
                {
                    ((CheckBox)c).Checked = true;
                }
            }
        }

        /// <summary>
        /// 作業列一括チェック解除
        /// </summary>
        /// <remarks>
        /// 作成日 
        /// 2019.02.17
        /// </remarks>
        private void checkedNotAll()
        {
            // The controls are first copied into an array, so the loop below walks a fixed list
            // even while unchecking fires handlers.
            Control[] ctrls = new Control[Pnl_CheckBox.Controls.Count];
            int ctrlsIndex = 0;
            foreach(Control control in Pnl_CheckBox.Controls)
            {
                ctrls[ctrlsIndex++] = control;
            }
            // チェックボックス全部チェックOFFにする
            for (int idx = Pnl_CheckBox.Controls.Count-1; idx >= 0; idx--)
            {
                // Controls are unchecked from the last one back to the first. Each box that
                // changes runs its own handler, which hides its column and layout.
                var control = ctrls[idx];
                if (control.GetType().Equals(typeof(DmsCheckbox)))
                {
                    ((CheckBox)control).Checked = false;
                }
            }
        }

        /// <summary>
        /// 作業列の表示を切替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="colInx"></param>
        /// <param name="layout">レイアウト名</param>
        /// <remarks>
        /// 作成日　2019.02.17
        /// </remarks>
        private void dispSagyo(object sender, int colInx, DISP_LAYOUT_LIST layout)
        {
            SheetView ss = Spr_Result.ActiveSheet;
            // sender must be a DmsCheckbox, because the cast throws for any other type. The
            // visibility always follows that box's current Checked state.
            bool isVisible = ((DmsCheckbox)sender).Checked;

            // 作業数量表示レイアウト
            foreach (Control c in this.Lay_Work.Controls.Find(layout.ToString(), false))
            {
                // Find searches only direct children of Lay_Work, and this loop sets only the
                // found layout and its immediate children, not deeper ones.
                c.Visible = isVisible;
                foreach (Control cChild in c.Controls)
                {
                    cChild.Visible = isVisible;
                }
            }

            // The spreadsheet column is shown or hidden together with the input layout, so both
            // always match the checkbox.
            ss.Columns[colInx].Visible = isVisible;
        }

        /// <summary>
        ///  全てのチェックボタンがチェック済みか確認する 
        /// </summary>
        /// <remarks>
        /// 作成日 2018.02.17 新規作成
        /// </remarks>
        private bool isAllChecked()
        {
            // This returns true when there are no DmsCheckbox controls at all.
            bool isAllChekced = true;
            foreach (Control c in Pnl_CheckBox.Controls)
            {
                if (c.GetType().Equals(typeof(DmsCheckbox)))
                {
                    // The select-all box is skipped by name, so it never counts against itself.
                    // One unchecked work box is enough to return false.
                    if (!((CheckBox)c).Checked && !c.Name.Equals(DISP_RADIO_LIST.Chk_DisplayAll.ToString()))
                    {
                        isAllChekced = false;
                        break;
                    }
                }
            }
            return isAllChekced;
        }

        /// <summary>
        /// 全選択
        /// </summary>
        /// <remarks>
        /// 作成日　　　:　2019.02.17
        /// </remarks>
        private void Chk_DisplayAll_Click(object sender, EventArgs e)
        {
            // This handler is tied to Click, not CheckedChanged. When checkedRdb and
            // worksCheckedChange set Chk_DisplayAll.Checked in code, the mass check or uncheck
            // does not start.
            if (Chk_DisplayAll.Checked)
            {
                checkedAll();
            }
            else
            {
                checkedNotAll();
            }
        }

        /// <summary>
        /// チェック切り替え時rdbチェックボックスを関連するチェックボックスにチェック入れる
        /// </summary>
        /// <param name="columIdx">作業○のインデックス</param>
        /// <param name="isCheck">trueでチェックを入れる、falseで外す</param>
        /// <remarks>
        /// 作成日　　　:　2019.02.17
        /// </remarks>
        private void checkedRdb(int columIdx, bool isCheck)
        {
            // isCheckRdb is set for the whole body, so the CheckedChanged handlers fired by
            // checking other boxes here do nothing. worksCheckedChange clears
            // isWorksCheckedChangedExec to switch this logic off while it loads states.
            if (!isCheckRdb && isWorksCheckedChangedExec)
            {
                isCheckRdb = true;

                // 作業列の整理
                Dictionary<string, string> workSearch = new Dictionary<string, string>();
                // Members are visited in ascending value order. The loop collects every member
                // whose value is at or below columIdx and stops on the equal one, so index 2
                // collects the members valued 0, 1 and 2.
                foreach (DISP_RADIO_LIST dispRadio in Enum.GetValues(typeof(DISP_RADIO_LIST)))
                {
                    int no = (int)dispRadio;
                    // 選択列より下の作業列を削除
                    if (no <= columIdx)
                    {
                        // 作業列格納
                        workSearch.Add(Enum.GetName(typeof(DISP_RADIO_LIST), dispRadio), dispRadio.ToString());
                        if (no == columIdx)
                        {
                            break;
                        }
                    }
                }
                if (workSearch.Count > 0)
                {
                    
                    // 対象のコントロールのみ取得
                    foreach (Control ctl in Pnl_CheckBox.Controls)
                    {
                        if (ctl.GetType().Equals(typeof(DmsCheckbox)))
                        {
                            if (workSearch.ContainsKey(ctl.Name))
                            {
                                // Only checking spreads to the earlier boxes. Unchecking one box
                                // leaves the others as they are, and only select-all is
                                // recomputed.
                                if (isCheck)
                                {
                                    ((CheckBox)ctl).Checked = isCheck;
                                }
                            }
                        }
                    }

                }
                // 作業列最終項目が選択時全項目チェック付与
                ((CheckBox)Chk_DisplayAll).Checked = isAllChecked();
                // The flag is cleared only on the normal path. Nothing resets it if an exception
                // is thrown above.
                isCheckRdb = false;
            }
        }

        /// <summary>
        /// 明細の列存在チェック
        /// </summary>
        /// <param name="colIdx">削除対象列のインデックス</param>
        /// <returns>true:成功、false:失敗</returns>
        /// <remarks>
        /// 作成日：2020.02.25
        /// </remarks>
        private bool checkMeisaiWork(int colIdx)
        {
            // This returns false at the first non-header row with any text in the column, and true
            // when the column is blank in every row or there are no rows.
            bool result = true;

            SheetView ss = Spr_Result.ActiveSheet;
            for (int idx = 0; idx < ss.Rows.Count; idx++)
            {
                if (isGroupHeader(idx))
                {
                    // GROUPヘッダー行はスキップ
                    continue;
                }

                if (!string.IsNullOrEmpty(ss.Cells[idx, colIdx].Text))
                {
                    return false;
                }
            }

            return result;
        }

        /// <summary>
        /// 作業列の削除
        /// </summary>
        /// <param name="colIdx">作業○、作業数量○列のインデックス</param>
        /// <remarks>
        /// 作成日　2020.02.25
        /// </remarks>
        private void clearMeisaiWork(int colIdx)
        {
            bool result = true;

            SheetView ss = Spr_Result.ActiveSheet;
            for (int idx = 0; idx < ss.Rows.Count; idx++)
            {
                if (isGroupHeader(idx))
                {
                    // GROUPヘッダー行はスキップ
                    continue;
                }

                // Both the text and the background colour are cleared, so a colour set on a cell
                // is removed along with its value. Group header rows keep theirs.
                ss.Cells[idx, colIdx].Text = "";
                ss.Cells[idx, colIdx].ResetBackColor();
            }
        }

        /// <summary> 
        /// 表示コントロールの状態を再読み込みする
        /// </summary>
        /// <remarks>
        /// 作成日 　2019.02.17
        /// </remarks>
        private void worksCheckedChange()
        {
            // While this flag is false, checkedRdb does nothing. Each box is set only from its own
            // work text, with no cascade to earlier letters. Handlers still run dispSagyo for
            // every box whose state actually changes.
            isWorksCheckedChangedExec = false;
            // A box is checked when the work text for its letter holds anything other than
            // whitespace.
            Chk_DisplayA.Checked = !string.IsNullOrWhiteSpace(Txt_WorkA.Text);
            Chk_DisplayB.Checked = !string.IsNullOrWhiteSpace(Txt_WorkB.Text);
            Chk_DisplayC.Checked = !string.IsNullOrWhiteSpace(Txt_WorkC.Text);
            Chk_DisplayD.Checked = !string.IsNullOrWhiteSpace(Txt_WorkD.Text);
            Chk_DisplayE.Checked = !string.IsNullOrWhiteSpace(Txt_WorkE.Text);
            Chk_DisplayF.Checked = !string.IsNullOrWhiteSpace(Txt_WorkF.Text);
            Chk_DisplayG.Checked = !string.IsNullOrWhiteSpace(Txt_WorkG.Text);
            Chk_DisplayH.Checked = !string.IsNullOrWhiteSpace(Txt_WorkH.Text);
            Chk_DisplayI.Checked = !string.IsNullOrWhiteSpace(Txt_WorkI.Text);
            Chk_DisplayJ.Checked = !string.IsNullOrWhiteSpace(Txt_WorkJ.Text);
            Chk_DisplayK.Checked = !string.IsNullOrWhiteSpace(Txt_WorkK.Text);
            Chk_DisplayL.Checked = !string.IsNullOrWhiteSpace(Txt_WorkL.Text);
            Chk_DisplayM.Checked = !string.IsNullOrWhiteSpace(Txt_WorkM.Text);
            Chk_DisplayN.Checked = !string.IsNullOrWhiteSpace(Txt_WorkN.Text);
            Chk_DisplayO.Checked = !string.IsNullOrWhiteSpace(Txt_WorkO.Text);
            Chk_DisplayP.Checked = !string.IsNullOrWhiteSpace(Txt_WorkP.Text);
            Chk_DisplayQ.Checked = !string.IsNullOrWhiteSpace(Txt_WorkQ.Text);
            Chk_DisplayR.Checked = !string.IsNullOrWhiteSpace(Txt_WorkR.Text);
            Chk_DisplayS.Checked = !string.IsNullOrWhiteSpace(Txt_WorkS.Text);
            Chk_DisplayT.Checked = !string.IsNullOrWhiteSpace(Txt_WorkT.Text);
            Chk_DisplayU.Checked = !string.IsNullOrWhiteSpace(Txt_WorkU.Text);
            Chk_DisplayV.Checked = !string.IsNullOrWhiteSpace(Txt_WorkV.Text);
            Chk_DisplayW.Checked = !string.IsNullOrWhiteSpace(Txt_WorkW.Text);
            Chk_DisplayX.Checked = !string.IsNullOrWhiteSpace(Txt_WorkX.Text);
            Chk_DisplayY.Checked = !string.IsNullOrWhiteSpace(Txt_WorkY.Text);
            Chk_DisplayZ.Checked = !string.IsNullOrWhiteSpace(Txt_WorkZ.Text);

            // 作業列最終項目が選択時全項目チェック付与
            Chk_DisplayAll.Checked = isAllChecked();
            // The flag is restored only after select-all has been recomputed, so later user clicks
            // go through checkedRdb again.
            isWorksCheckedChangedExec = true;
        }

        /// <summary>
        /// 改訂NOの整列が行われた場合、変更前と変更後の改訂NO表示画面を開く
        /// </summary>
        /// <param name="kaiteiChangeList"></param>
        /// <remarks>
        /// 作成日 2020/03/01 メソッド新規作成
        /// 備考：
        /// 「部品表（二輪・三輪）_手直し確認修正_20230303」修正 20230303
        /// </remarks>
        private void openGP0001R_KaiteiNoChangeList(List<Dictionary<string, string>> kaiteiChangeList)
        {
            try
            {
                // Every child window is checked. An open, undisposed list window is brought to the
                // front instead of a second one being opened.
                bool isOpen = false;
                foreach(DmsBaseForm frm in ChildWindows)
                {
                    if(frm.GamenId == DmsCommonConstValue.FormId.GP0001R_KAITEI_NO_CHANGE_LIST && !frm.IsDisposed)
                    {
                        isOpen = true;
                        // 開いていたら次の処理をしない
                        frm.Activate();
                    }
                }
                // A new window gets the change list passed in. An already open window is only
                // activated and keeps the data it was opened with.
                if (!isOpen)
                {
                    GP0001R_KaiteiNoChangeList gp0001RKaiteiNoChangeList = new GP0001R_KaiteiNoChangeList(kaiteiChangeList);
                    gp0001RKaiteiNoChangeList.ShowDialogForm(this);
                }
            }
            catch (Exception ex)
            {
                // Any exception, from the window search or from opening the form, is shown to the
                // user here and not passed on to the caller.
                this.ShowException(ex);
            }
        }

    }
}
