/*
 * Runs the part check for a copy or registration request and turns its results into per-row
 * processing categories and sheet totals. getBuhinCheckInfo tidies and renumbers the detail rows,
 * then posts them with the header (level CHECK_BASIC) to get one table of drawing data. Rows
 * flagged for download get a second post each (CHECK_FILE), and the returned values are merged
 * into the table. setBuhinCheckInfo then copies the table into the meisai rows and, row by row,
 * works out output size, category and page totals on the shared header. deleteSameSonae, the
 * status buttons and the radio and checkbox handlers act on the same meisai list and header.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Trans;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Data;
using System.Windows.Forms;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.FormControl;
using Stec.Common.Exception;

namespace DrawingManagementParking.Window
{
    public partial class GP0003_CopyRequest : DmsBaseForm
    {
        #region 内部処理
        /// <summary>
        /// 部品チェック情報を取得
        /// </summary>
        /// <param name="isNeedConfirm">必要な問答確認フラグ</param>
        /// <returns>true:成功 / false:失敗</returns>
        private bool getBuhinCheckInfo(bool isNeedConfirm = true)
        {
            // Stays false unless every post succeeds and the results are applied, so a cancel, an
            // empty list or any failed call all report failure.
            bool ret = false;
            try
            {
                // Callers can pass false to run the check without the Yes/No prompt; any answer
                // other than Yes ends the method with nothing changed.
                if (isNeedConfirm)
                {
                    DialogResult res = DMSMessageBox.ShowMessage("Q0002", DmsLanguage.GetText(LabelId.文言_部品チェック), DmsLanguage.GetText(LabelId.文言_実行));
                    if (res != DialogResult.Yes) { return ret; }
                }

                // エラーの原因になる不要行を削除
                deleteBlankZubanRows();

                // 図番単位行の連番
                checkZubanAllRows();
                
                // 作業単位行の連番
                checkSagyoAllRows();

                // 明細情報の行数がゼロ行の場合は、空白行を追加後処理終了する
                if (meisai.Count == 0) 
                {
                    // The blank row is added before return, so the finally block sees one row and
                    // does not add a second.
                    DMSMessageBox.ShowMessage("ES0007");
                    meisai.Add(new CopyRequestMeisaiInfo());
                    return ret;
                }

                // 部品チェック情報を取得
                if(getZubanData(getZubanDistinct(), out DataTable zubanInfo))
                {
                    // 取得した図番情報を読み込んでファイル情報を更新
                    foreach (DataRow row in zubanInfo.Rows)
                    {
                        // Only rows whose DL_FLG is "1" need the per-record file check; other rows
                        // keep the values from the first post as they are.
                        if ("1" == row["DL_FLG"].ToString())
                        {
                            string recordId = row[TBW_RECORD.RECORD_ID.ToString()].ToString();
                            string kaiteiNo = row[TBW_RECORD.KAITEI_NO.ToString()].ToString();
                            string documentType = row[COLUMNS_MEISAI_INFO.DOCUMENT_TYPE.ToString()].ToString();

                            // Each flagged row costs one extra blocking web call, made in table
                            // order.
                            Dictionary<string, object> dic = checkFileData(recordId, kaiteiNo, documentType);
                            if (dic != null)
                            {
                                foreach (string key in dic.Keys)
                                {
                                    // Each returned key is written to the column of that name, so
                                    // the DataRow indexer throws ArgumentException if the response
                                    // names a column the table lacks.
                                    row[key] = dic[key];
                                }
                            }
                            else
                            {
                                // A single failed file check aborts the run before
                                // setBuhinCheckInfo, so no row is updated from a partly merged
                                // table.
                                return ret;
                            }
                        }
                    }

                    // 部品チェック情報をセット
                    setBuhinCheckInfo(zubanInfo);
                    ret = true;
                }
            }
            finally
            {
                // 最低限の空行追加処理
                if (meisai.Count == 0) { meisai.Add(new CopyRequestMeisaiInfo()); }
            }
            return ret;
        }

        /// <summary>
        /// 重複図番を除いた図番リストの取得
        /// </summary>
        /// <returns>重複図番を除いた図番リスト</returns>
        private List<string> getZubanDistinct()
        {
            // Distinct keeps the first occurrence of each drawing number in list order and
            // compares strings exactly, so "A1" and "a1" are sent as two entries.
            return meisai.Select(item => item.ZUBAN).Distinct().ToList();
        }

        /// <summary>
        /// 図番単位で処理を実行し値を取得
        /// </summary>
        /// <param name="zubanList">処理対象の図番リスト</param>
        /// <param name="retList">正常終了時の結果</param>
        /// <returns>true:成功 / false:失敗</returns>
        private bool getZubanData(List<string> zubanList, out DataTable retList)
        {
            bool ret = false;
            // Callers always get a table, empty when the call fails, so the out value is never
            // null.
            retList = new DataTable();

            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                request.WebAPI = WebAPIDefine.BIND0010_JSON_GETSEL;
                request.ProcName = DmsLanguage.GetText(LabelId.文言_部品チェック);
                request.ProcId = ProcDefine.Id_BIND0040;

                // The whole header and detail list go with the request along with the distinct
                // number list, so the server sees the rows as they stand after the renumbering
                // above.
                request.SetParams(JSON_REQ.CopyRequestHeaderInfo.ToString(), header);
                request.SetParams(JSON_REQ.CopyRequestMeisaiList.ToString(), meisai);
                request.SetParams(JSON_REQ.SearchType.ToString(), TYPE_SEARCH.BUHIN_CHECK.ToString());
                request.SetParams(JSON_REQ.GroupIdList.ToString(), groupIdList);
                request.SetParams(JSON_REQ.KomokuIdList.ToString(), komokuIdList);

                request.SetParams(JSON_REQ.Level.ToString(), "CHECK_BASIC");
                request.SetParams(JSON_REQ.ZubanList.ToString(), zubanList);

                Task<bool> ret2 = request.DoPostAsync(true);
                // Result blocks the calling thread until the post finishes.
                if (ret2.Result)
                {
                    // A post can succeed at transport level yet return a message id; that case
                    // counts as failure and leaves retList empty.
                    if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        return ret;
                    }

                    ret = true;
                    // The table is read from the ZubanInfo entry of the response; its ZUBAN and
                    // SAGYO_TO columns drive how setBuhinCheckInfo matches rows.
                    retList = request.DeserializeObject<DataTable>(JSON_RES.ZubanInfo.ToString());
                }
            }
            return ret;
        }

        /// <summary>
        /// 改訂情報、添付図面情報、添付改訂図面情報の状態チェック
        /// </summary>
        /// <param name="recordId">レコードID</param>
        /// <param name="kaiteiNo">改訂番号</param>
        /// <param name="documentType">対象の図面区分</param>
        /// <returns></returns>
        private Dictionary<string, object> checkFileData(string recordId, string kaiteiNo, string documentType)
        {
            // Null is the failure signal that getBuhinCheckInfo checks to abort the whole run.
            Dictionary<string, object> ret = null;

            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                request.WebAPI = WebAPIDefine.BIND0010_JSON_GETSEL;
                request.ProcName = DmsLanguage.GetText(LabelId.文言_部品チェック);
                request.ProcId = ProcDefine.Id_BIND0040;

                request.SetParams(JSON_REQ.CopyRequestHeaderInfo.ToString(), header);
                request.SetParams(JSON_REQ.CopyRequestMeisaiList.ToString(), meisai);
                request.SetParams(JSON_REQ.SearchType.ToString(), TYPE_SEARCH.BUHIN_CHECK.ToString());

                // Same endpoint as getZubanData, but level CHECK_FILE plus the record id, revision
                // number and document type narrow the check to one drawing record.
                request.SetParams(JSON_REQ.Level.ToString(), "CHECK_FILE");
                request.SetParams(TBW_RECORD.RECORD_ID.ToString(), recordId);
                request.SetParams(TBW_RECORD.KAITEI_NO.ToString(), kaiteiNo);
                request.SetParams(COLUMNS_MEISAI_INFO.DOCUMENT_TYPE.ToString(), documentType);
                Task<bool> ret2 = request.DoPostAsync(true);
                if (ret2.Result)
                {
                    // The dictionary comes back only when no message id is set; a failed post or a
                    // message id both leave null.
                    if (string.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        ret = request.DeserializeObject<Dictionary<string, object>>(JSON_RES.ZubanInfo.ToString());
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 画面表示情報に取得した値を反映
        /// </summary>
        /// <param name="table">部品チェック情報</param>
        private void setBuhinCheckInfo(DataTable table)
        {
            // 全行のデータをリセット
            resetBuhinCheckInfo();
            Spr_Detail.SuspendLayout();
            foreach (DataRow row in table.Rows)
            {
                // 対象明細のデータをセット
                string zuban = row["ZUBAN"].ToString();
                string sagyo = row["SAGYO_TO"].ToString();
                List<CopyRequestMeisaiInfo> subject = null;
                // SAGYO_TO chooses which detail rows a table row updates. For drawing X, "ALL"
                // hits every X row, "ELSE" hits X rows whose PAPER_SIZE_DEF is still blank, and
                // any other value hits X rows with that SAGYO. A row matched by several table rows
                // ends with the last one's values.
                if ("ALL" == sagyo) // 全部
                {
                    subject = meisai.Where(s => s.ZUBAN == zuban).ToList();
                }
                else if ("ELSE" == sagyo)  // その他（図面サイズなしだけ）
                {
                    // Earlier table rows fill PAPER_SIZE_DEF in the rows they match, so "ELSE"
                    // reaches only X rows that no earlier table row has filled.
                    subject = meisai.Where(s => s.ZUBAN == zuban && string.IsNullOrWhiteSpace(s.PAPER_SIZE_DEF)).ToList();

                }
                else
                {
                    // Rows are matched by exact string equality on both drawing number and SAGYO.
                    subject = meisai.Where(s => s.ZUBAN == zuban && s.SAGYO == sagyo).ToList();
                }
                foreach (var item in subject)
                {
                    // An "as string" conversion yields null for DBNull, so the ?? fallback covers
                    // both a real null and a missing database value.
                    item.RECORD_ID = row[COLUMNS_MEISAI_INFO.RECORD_ID.ToString()] as string ?? string.Empty;
                    item.KAITEI_NO = row[COLUMNS_MEISAI_INFO.KAITEI_NO.ToString()] as string ?? string.Empty;
                    item.STATUS = row[COLUMNS_MEISAI_INFO.STATUS.ToString()] as string ?? string.Empty;
                    item.HINMEI = row[COLUMNS_MEISAI_INFO.HINMEI.ToString()] as string ?? string.Empty;
                    item.DOCUMENT_TYPE = row[COLUMNS_MEISAI_INFO.DOCUMENT_TYPE.ToString()] as string ?? string.Empty;
                    item.DOCUMENT_KBN = row[COLUMNS_MEISAI_INFO.DOCUMENT_KBN.ToString()] as string ?? string.Empty;
                    item.TECH_KBN = row[COLUMNS_MEISAI_INFO.TECH_KBN.ToString()] as string ?? string.Empty;
                    item.SONAE = row[COLUMNS_MEISAI_INFO.SONAE.ToString()] as string ?? string.Empty;
                    // int.Parse throws FormatException when a count column holds empty text or
                    // DBNull, so the page counts must come back as integer text.
                    item.PAGECOUNT_A1 = int.Parse(row[COLUMNS_MEISAI_INFO.PAGECOUNT_A1.ToString()].ToString());
                    item.PAGECOUNT_A2 = int.Parse(row[COLUMNS_MEISAI_INFO.PAGECOUNT_A2.ToString()].ToString());
                    item.PAGECOUNT_A3 = int.Parse(row[COLUMNS_MEISAI_INFO.PAGECOUNT_A3.ToString()].ToString());
                    item.PAGECOUNT_A4 = int.Parse(row[COLUMNS_MEISAI_INFO.PAGECOUNT_A4.ToString()].ToString());
                    item.PAGECOUNT_TOTAL = int.Parse(row[COLUMNS_MEISAI_INFO.PAGECOUNT_TOTAL.ToString()].ToString());
                    // DBNull.ToString() gives an empty string, so a missing size leaves
                    // PAPER_SIZE_DEF blank, not null.
                    item.PAPER_SIZE_DEF = row[COLUMNS_MEISAI_INFO.PAPER_SIZE_DEF.ToString()].ToString();
                    item.OLD_DATA_FLG = row["OLD_DATA_FLG"].ToString();
                }
            }

            // 重複チェック向けのチェッカー
            Dictionary<string, object> checker = new Dictionary<string, object>();
            // 「コピー依頼」が選択されているかどうか
            bool isCopyRequest = this.Rad_IraiCopy.Checked;

            // One fresh checker per run means duplicates are judged only within this pass and in
            // meisai order: the first row of a pair is kept and later ones are flagged. The steps
            // must run in this order, because addPrintCount needs both the PAPER_SIZE from
            // setModifySize and the SHORI_KBN from setShoriKbn.
            for (int i = 0; i < meisai.Count; i++)
            {
                // 明細情報を取得
                CopyRequestMeisaiInfo item = meisai[i];

                // 図面枚数の変換
                setModifySize(item);

                // 処理区分の判定
                setShoriKbn(checker, item, isCopyRequest);

                // コピー依頼
                if (isCopyRequest)
                {
                    // 処理区分確定後に図面枚数をカウント
                    if ("出力する" == item.SHORI_KBN)
                    {
                        // Totals are added to the header counters, so they are correct only if
                        // those counters started from zero, as resetBuhinCheckInfo sets them.
                        addPrintCount(item);
                    }
                }
            }

            // ソートキーの設定
            setSortKeyDoctypeAllRows();

            // 状態に合わせて画面の設定を更新
            setSettings(true);

            // 配布部数区分などの設定
            setHaifuCopyCount();

            // スプレッドの設定
            setSpread();

            Spr_Detail.ResumeLayout();
        }

        /// <summary>
        /// 原寸・指定サイズ仕様の判定
        /// </summary>
        /// <param name="item">明細情報</param>
        private void setModifySize(CopyRequestMeisaiInfo item)
        {
            // Sizes "M" and "-" always stay original size; every other value, even blank, goes
            // through the reduction checkboxes.
            string ret = "原寸";
            string tmp1 = item.PAPER_SIZE_DEF;
            if ("M" != tmp1 && "-" != tmp1)
            {
                // The checks run in order and each one that matches overwrites ret. For an A1
                // drawing with both A1→A2 and upper→A3 checked the result is A3, and all→A4
                // overrides everything.
                if (Chk_A1ToA2.Checked && tmp1 == "A1") { ret = "A2"; }
                if (Chk_A2ToA3.Checked && tmp1 == "A2") { ret = "A3"; }
                if (Chk_A3ToA4.Checked && tmp1 == "A3") { ret = "A4"; }
                if (Chk_UpperA2ToA3.Checked && (tmp1 == "A1" || tmp1 == "A2")) { ret = "A3"; }
                // This line tests only that the value is not "A4", so with all→A4 checked even a
                // blank size becomes "A4".
                if (Chk_AllToA4.Checked && tmp1 != "A4") { ret = "A4"; }
            }
            item.PAPER_SIZE = ret;
        }

        /// <summary>
        /// 処理区分の判定
        /// </summary>
        /// <param name="checker">チェック情報</param>
        /// <param name="item">明細情報</param>
        /// <param name="isCopyRequest">コピー依頼かどうか</param>
        private void setShoriKbn(Dictionary<string, object> checker, CopyRequestMeisaiInfo item, bool isCopyRequest)
        {
            // 重複チェック情報
            bool isDuplicate = checkDuplication(checker, item);
            // 備付図面判定
            bool isMisonae = checkMisonae(item);
            // 明細毎の状態
            string tmp2 = item.STATUS;
            // Status is compared as exact text, so any other wording stays unapproved.
            bool isApproved = "承認済み" == tmp2;      // 承認済み
            bool isUnregistered = ("ファイル未登録" == tmp2) || ("未登録" == tmp2);    // 未登録状態は登録依頼

            // 初期値はエラー
            string ret = "エラー";
            // Unregistered rows become registration requests ahead of any other rule.
            // checkDuplication still ran above, so such a row's key is already recorded and can
            // mark a later row as a duplicate.
            if (isUnregistered) { ret = "登録依頼する"; } else
            {
                // Precedence: duplicate beats the installed-drawing rule, which beats approval.
                // Approved and not excluded gives 出力する, and anything else, such as an unapproved
                // status, stays エラー.
                if (isDuplicate) { ret = "同一図面未出力"; }
                else if (isMisonae) { ret = "備付図面未出力"; }
                else if (isApproved) { ret = "出力する"; }
            }
            item.SHORI_KBN = ret;
        }

        /// <summary>
        /// 図面重複判定
        /// </summary>
        /// <param name="checker">重複判定情報</param>
        /// <param name="item">明細情報</param>
        /// <returns>true:重複する / false:重複しない</returns>
        private bool checkDuplication(Dictionary<string, object> checker, CopyRequestMeisaiInfo item)
        {
            bool ret = false;
            string tmp1 = item.ZUBAN;
            string tmp2 = item.SAGYO;
            string tmp3 = item.OLD_DATA_FLG;
            string tmp4 = item.DOCUMENT_TYPE;

            if (Chk_NoPrintSame.Checked)
            {
                // Same-drawing mode: the key is the drawing number. For a parts list that is not
                // old data, "/SAGYO" is added, so X with SAGYO 10 and 20 gives keys "X/10" and
                // "X/20" and neither is a duplicate; as 組図 both give "X" and the second is
                // flagged.
                string key = tmp1;
                if ("1" != tmp3 && "部品表" == tmp4)
                {
                    key = key + "/" + tmp2;
                }

                // A key's first sighting records it and returns false; only later rows with the
                // same key return true.
                if (checker.ContainsKey(key))
                {
                    ret = true;
                }
                else
                {
                    checker.Add(key, "");
                }
            }
            else if (Chk_NoPrintSameM.Checked)
            {
                // The mode above wins when both boxes are checked. Here rows are grouped by
                // P_SORT_KEY, and only rows whose P_ZUBAN begins with "M" or "F" take part.
                string tmp5 = item.P_ZUBAN;
                // 空白は対象にしない
                if (!string.IsNullOrWhiteSpace(tmp5))
                {
                    // M or Fから始まる図番のみを対象にする。
                    if (tmp5.IndexOf("M") == 0 || tmp5.IndexOf("F") == 0)
                    {
                        // In this mode the checker maps each sort key to a list of drawing values,
                        // which the cast below relies on, since only this branch stores values
                        // under these keys during a run.
                        string key = item.P_SORT_KEY.ToString();

                        string valu = tmp1;
                        if ("1" != tmp3 && "部品表" == tmp4)
                        {
                            valu = valu + "/" + tmp2;
                        }
                        //　（同一品番）または（詳細部品表の作業区分が違う場合、かつ既存データでは無い）はスキップ
                        if (checker.ContainsKey(key))
                        {
                            // A value already in this sort key's list is a duplicate; otherwise it
                            // is added so later rows in the group can match it.
                            List<string> kote = (List<string>)checker[key];
                            if (kote.Contains(valu))
                            {
                                ret = true;
                            }
                            else
                            {
                                kote.Add(valu);
                            }
                        }
                        else
                        {
                            // The first row of a sort-key group starts that group's list and is
                            // never flagged.
                            List<string> kote = new List<string>();
                            kote.Add(valu);
                            checker.Add(key, kote);
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 備付図面判定
        /// </summary>
        /// <param name="item">明細情報</param>
        /// <returns>true:備付対象 / false:備付対象ではない</returns>
        private bool checkMisonae(CopyRequestMeisaiInfo item)
        {
            bool ret = false;

            // 備付図面出力でないとき
            if ("1" != header.SONAE_ZUMEN_OUTPUT)
            {
                // Installed drawings are excluded only when the header does not ask for them to be
                // output, and instruction sheets are never excluded by this rule.
                if ("指示書" != item.DOCUMENT_TYPE)
                {
                    string tmp = item.SONAE;
                    // A row counts as installed when its SONAE value appears in the sonae
                    // collection.
                    if (sonae.Contains(tmp)) { ret = true; }
                }
            }

            return ret;
        }

        /// <summary>
        /// 図面枚数カウント
        /// </summary>
        /// <param name="item">明細情報</param>
        private void addPrintCount(CopyRequestMeisaiInfo item)
        {
            // 原寸判定
            bool gensun = ("原寸" == item.PAPER_SIZE);
            // 指示書
            bool sinsi = ("指示書" == item.DOCUMENT_TYPE);
            // 部品リスト
            bool parts = ("部品表" == item.DOCUMENT_TYPE);
            // 組図
            bool kumizu = ("組図" == item.DOCUMENT_KBN);
            // 電気図面の追加
            bool denkiType = ("電気" == item.TECH_KBN) && Chk_AddElec.Checked;
            // 機械図面の追加
            bool kikaiType = ("機械" == item.TECH_KBN) && Chk_AddMachine.Checked;

            // 枚数カウント処理
            int copy = 0;
            // copy is the count for the chosen output size; gensunCopy is the extra original-size
            // count, used only for A1 to A3 drawings.
            int gensunCopy = 0;
                // 全図面共通の部数
                copy += getCopyCount(PJSHEET.ALL);
                // Worked case: a drawing sized A2 with 2 A2 pages, reduced to A3 and classed 組図.
                // With ALL=1, KUMIZU=1 and GENSUN=1, copy is 2, so COPY_NUM_A3 gains 2×2=4 and
                // COPY_NUM_A2 gains 2×1=2.
                bool sizeA3Over =
                    ("A2" == item.PAPER_SIZE_DEF) ||
                    ("A1" == item.PAPER_SIZE_DEF) ||
                    ("A3" == item.PAPER_SIZE_DEF);
                if (sizeA3Over) { gensunCopy += getCopyCount(PJSHEET.GENSUN); }
                if (sinsi) { copy += getCopyCount(PJSHEET.SIJI); }
                if (parts) { copy += getCopyCount(PJSHEET.BUHYO); }
                if (kumizu) { copy += getCopyCount(PJSHEET.KUMIZU); }
                if (denkiType) { copy += getCopyCount(PJSHEET.DENKI); }
                if (kikaiType) { copy += getCopyCount(PJSHEET.KIKAI); }
                // At original size each page goes to the counter for its own size; a reduced
                // drawing puts all its pages on the one target size.
                if (gensun)
                {
                    header.COPY_NUM_A1 += item.PAGECOUNT_A1 * copy;
                    header.COPY_NUM_A2 += item.PAGECOUNT_A2 * copy;
                    header.COPY_NUM_A3 += item.PAGECOUNT_A3 * copy;
                    header.COPY_NUM_A4 += item.PAGECOUNT_A4 * copy;
                }
                else
                {
                    // 原寸 is handled above, so only the four target sizes matter here; any other
                    // PAPER_SIZE adds nothing.
                    switch (item.PAPER_SIZE)
                    {
                        case "A1":
                            header.COPY_NUM_A1 += item.PAGECOUNT_TOTAL * copy; break;
                        case "A2":
                            header.COPY_NUM_A2 += item.PAGECOUNT_TOTAL * copy; break;
                        case "A3":
                            header.COPY_NUM_A3 += item.PAGECOUNT_TOTAL * copy; break;
                        case "A4":
                            header.COPY_NUM_A4 += item.PAGECOUNT_TOTAL * copy; break;
                    }
                }
            // The original-size extra copies are added even when the drawing is reduced, so one
            // drawing can add to two size counters.
            if (sizeA3Over)
            {
                header.COPY_NUM_A1 += item.PAGECOUNT_A1 * gensunCopy;
                header.COPY_NUM_A2 += item.PAGECOUNT_A2 * gensunCopy;
                header.COPY_NUM_A3 += item.PAGECOUNT_A3 * gensunCopy;
                header.COPY_NUM_A4 += item.PAGECOUNT_A4 * gensunCopy;
            }
        }

        /// <summary>
        /// 重複除外チェック
        /// </summary>
        private void deleteSameSonae()
        {
            try
            {
                // エラーの原因になる不要行を削除
                deleteBlankZubanRows();

                // 未処理区分がある場合はエラー
                int nullShoriKbnCount = meisai.Where(s => string.IsNullOrWhiteSpace(s.SHORI_KBN)).Count();
                // A blank SHORI_KBN means the part check has not run since the last reset, so the
                // exclusion needs a fresh part check first. The thrown exception passes on after
                // the finally block.
                if (nullShoriKbnCount > 0)
                {
                    throw new LogicException("ES0018");
                }

                // コピー依頼のときのみ未出力行を削除
                if ("コピー依頼".Equals(header.REQUEST_KBN))
                {
                    // Matches are copied to a separate list first, so removing them from meisai
                    // does not change the collection being enumerated. Registration requests keep
                    // all their rows.
                    List<CopyRequestMeisaiInfo> tmp = meisai.Where(s => ("備付図面未出力".Equals(s.SHORI_KBN))
                                                                         || ("同一図面未出力".Equals(s.SHORI_KBN))).ToList();
                    Spr_Detail.SuspendLayout();
                    for (int i = 0; i < tmp.Count; i++)
                    {
                        CopyRequestMeisaiInfo item = tmp[i];
                        meisai.Remove(item);
                    }
                    Spr_Detail.ResumeLayout();
                }
            }
            finally
            {
                // Keeps at least one detail row even if every row was removed or an exception was
                // thrown.
                if (meisai.Count == 0) { meisai.Add(new CopyRequestMeisaiInfo()); }
            }
        }

        /// <summary>
        /// 登録依頼(スキャンビューアを表示
        /// </summary>
        private void registNyuko()
        {
            // The dialog is modal with this form as owner, so the call returns only after the scan
            // viewer closes.
            GP0003_DialogScan dialog = new GP0003_DialogScan();
            dialog.ShowDialog(this);
        }

        /// <summary>
        /// 入庫確定処理
        /// </summary>
        private void confirmNyuko()
        {
            DialogResult res = DMSMessageBox.ShowMessage("Q0002", DmsLanguage.GetText(LabelId.文言_確定処理), DmsLanguage.GetText(LabelId.文言_実行));
            if (res == DialogResult.Yes)
            {
                // Copy requests move to status 3 and registration requests to 4; any other
                // REQUEST_KBN keeps its status, but the buttons below change anyway.
                if ("コピー依頼" == header.REQUEST_KBN)
                {
                    header.IRAI_STATUS = "3";   // 依頼状態：入庫
                }
                else if ("登録依頼" == header.REQUEST_KBN)
                {
                    header.IRAI_STATUS = "4";   // 依頼状態：入庫確認
                }
                // コントロールの有効・無効状態を変更
                Btn_NyukoConfirm.Enabled = Btn_NyukoRegist.Enabled = false;
                // After a confirmation, the only way forward is saving, since both receiving
                // buttons are now off.
                Btn_Regist.Enabled = true;
            }
        }

        /// <summary>
        /// 合製本依頼
        /// </summary>
        private void compBookBindingRequest()
        {
            DialogResult res = DMSMessageBox.ShowMessage("Q0002", DmsLanguage.GetText(LabelId.文言_合製本依頼), DmsLanguage.GetText(LabelId.文言_実行));
            if (res == DialogResult.Yes)
            {
                // 依頼状態を変更
                header.IRAI_STATUS = "4";
                // 現物組図イレギュラーを「有り」に設定
                header.BRAIN_NG_FLG = "1";
                Btn_CompBookBinding.Enabled = false;

                Btn_Output1.Enabled = Btn_Output2.Enabled = false;
                // If the lower button panel was disabled, it is switched back on, but the check
                // and exclusion buttons are turned off again, so the part-check results cannot be
                // redone before saving.
                if (!Pnl_BtnBase.Enabled)
                {
                    // 画面下部のボタン全てを活性化
                    Pnl_BtnBase.Enabled = true;
                    // [部品チェック]と[重複除外チェック]ボタンは無効化
                    Btn_Check.Enabled = false; Btn_DelSameSonae.Enabled = false;
                }
                // [保存]ボタンを活性化
                Btn_Regist.Enabled = true;
            }
        }

        /// <summary>
        /// 部品チェック情報をリセット
        /// </summary>
        private void resetBuhinCheckInfo()
        {
            // Resets only when some row has a category or the total box has text; otherwise the
            // rows and header counters are left as they are.
            int dataCount = meisai.Where(s => !string.IsNullOrWhiteSpace(s.SHORI_KBN)).Count();
            string paperCount = Txt_CountTotal.Text;
            if (dataCount > 0 || !string.IsNullOrWhiteSpace(paperCount)) 
            {
                Spr_Detail.SuspendLayout();
                foreach (CopyRequestMeisaiInfo item in meisai)
                {
                    // Only values the part check produces are cleared; RECORD_ID, STATUS, HINMEI
                    // and the other fields from the server stay until the next check overwrites
                    // them.
                    item.SHORI_KBN = string.Empty;
                    item.PAPER_SIZE = string.Empty;
                    item.PAPER_SIZE_DEF = string.Empty;
                    item.PAGECOUNT_A1 = 0;
                    item.PAGECOUNT_A2 = 0;
                    item.PAGECOUNT_A3 = 0;
                    item.PAGECOUNT_A4 = 0;
                    item.PAGECOUNT_TOTAL = 0;
                }
                Spr_Detail.ResumeLayout();

                // 図面枚数も初期化
                header.COPY_NUM_A1 = 0;
                header.COPY_NUM_A2 = 0;
                header.COPY_NUM_A3 = 0;
                header.COPY_NUM_A4 = 0;
                Txt_CountA1.Text = "0";
                Txt_CountA2.Text = "0";
                Txt_CountA3.Text = "0";
                Txt_CountA4.Text = "0";
                Txt_CountTotal.Text = "0";
            }
        }

        /// <summary>
        /// 図番依頼区分が変更されたときの実行処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void onRadioButtonClick(object sender, EventArgs e)
        {
            try
            {
                resetStatusTxt();
                // The cast throws for any sender that is not a DmsRadioButton; that exception is
                // caught below and shown like any other.
                DmsRadioButton radio = (DmsRadioButton)sender;
                switch (radio.Name)
                {
                    case "Rad_IraiCopy":
                    case "Rad_IraiRegist":
                        changeRequestKbn(radio);
                        break;
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 図番依頼区分を画面状態に反映
        /// </summary>
        /// <param name="radio">選択されたラジオボタン</param>
        private void changeRequestKbn(DmsRadioButton radio)
        {
            string iraiKbn = "";
            // Any radio other than Rad_IraiCopy, including Rad_IraiRegist, means a registration
            // request.
            if (radio == Rad_IraiCopy)
            {
                iraiKbn = "コピー依頼";
            }
            else
            {
                iraiKbn = "登録依頼";
            }

            // Clicking the radio already in effect changes nothing, so the check results and
            // header survive.
            if (header.REQUEST_KBN != iraiKbn)
            {
                // 部品チェック情報をリセット
                resetBuhinCheckInfo();

                // The new header keeps only the request number, remark (null becomes empty) and
                // fee. Status, sheet counts and other header fields go back to a new header's
                // defaults, which is why reset runs first on the old data.
                CopyRequestHeaderInfo newHeader = new CopyRequestHeaderInfo();
                newHeader.REQUEST_KBN = iraiKbn;
                newHeader.COPY_REQUEST_NO = header.COPY_REQUEST_NO;
                newHeader.BIKOU = string.IsNullOrWhiteSpace(header.BIKOU) ? string.Empty : header.BIKOU;
                newHeader.FEE_ETC = header.FEE_ETC;
                header = newHeader;

                // コントロールを触る前にレイアウトを一時停止
                Pnl_Display.SuspendLayout();
                // 画面状態の設定
                setSettings(true);
                // 部数情報の設定
                setHaifuCopyCount();
                // コントロールの設定
                setControls();
                Pnl_Display.ResumeLayout();
            }
        }

        /// <summary>
        /// 図面チェックの切り替え
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void onCheckBoxClick(object sender, EventArgs e)
        {
            try
            {
                resetStatusTxt();
                // The cast has the same rule as the radio handler, and changeSettingStatus gets
                // the clicked box, so one handler can serve several checkboxes.
                DmsCheckbox check = (DmsCheckbox)sender;
                changeSettingStatus(check);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion
    }
}
