/*
 * Builds the end-attached ("Suetsuke") print output, downloads print files, saves a copy request,
 * and runs the parts-list and instruction check for this form. These methods share the form's
 * header, meisai detail list, fnc helper, colIdxList and the Spr_Detail sheet. For output,
 * temporary PDFs are copied into sequence-numbered files under the output folder and collected in
 * per-sheet dictionaries that fnc.writePJSheet consumes. Saving and checking first strip blank and
 * indent rows from meisai and put rows back in a finally block, so the list is restored on early
 * returns and exceptions. After the check dialogs, setBuhinCheckInfo copies the returned table
 * into meisai, decides which rows are output through setShoriKbn, and recomputes the header's
 * per-size counts.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Common;
using DrawingManagementParking.Data;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    public partial class G8002PR_CopyRequest_N : DmsBaseForm
    {
        /// <summary>
        /// 末付け合わせ印刷処理
        /// </summary>
        /// <param name="header">ヘッダ情報</param>
        /// <param name="info">出力設定</param>
        /// <param name="tempFolderPath">一時フォルダ</param>
        /// <param name="isHyoshiPrint">表紙を出力するか</param>
        /// <param name="addComp">完了部数を加算するか</param>
        /// <returns>true : 正常終了, false : 異常終了</returns>
        private bool doOutputSuetsuke(CopyRequestHeaderInfo header, Dictionary<string, string> info, string tempFolderPath, bool isHyoshiPrint, bool addComp)
        {
            // Set to true only after every copy and sheet write has run; an exception from parsing
            // or copying goes to the caller rather than producing false.
            bool ret = false;

            // Number of sets to produce in this run, which is also the outer loop count; int.Parse
            // throws if the field is empty or not numeric.
            var busu = int.Parse(Txt_PrintBusu.Text);
            // Completed count so far, with an empty field read as 0; it grows by one per set
            // written.
            var print = int.Parse(string.IsNullOrEmpty(Txt_CompletePrintBusu.Text) ? "0" : Txt_CompletePrintBusu.Text);
            var printSeed = header.BUSU_ALL;
            // Remaining count, which falls back to header.BUSU_ALL when the field is empty. For
            // example, BUSU_ALL 5 with an empty field and busu 2 later shows 3 remaining.
            var remin = int.Parse(string.IsNullOrEmpty(Txt_RemainBusu.Text) ? printSeed.ToString() : Txt_RemainBusu.Text);

            CopyRequestMeisaiInfo bean = null;

            // Output folder for the numbered PDFs; a missing "PATH" key throws
            // KeyNotFoundException.
            string outPath = info["PATH"];

            // Sequence number written as four digits at the front of each output file name and
            // passed on to setPJSheetInfo and writePJSheet.
            var seqPaper = 1;
            // Keyed by the int value of each PJSHEET member, each entry holding "FILE" and
            // "DEFINE" dictionaries that setPJSheetInfo fills and writePJSheet reads.
            var h = new Dictionary<int, Dictionary<string, Dictionary<string, string>>>();

            //Sheetのデータ設定
            foreach (CopyRequestCommonFunc.PJSHEET enu in Enum.GetValues(typeof(CopyRequestCommonFunc.PJSHEET)))
            {
                // Every enum member gets an entry, so the h[cnt] lookups in the write loop find a
                // value even for sheets that received no files.
                var dr = new Dictionary<string, Dictionary<string, string>>();
                dr.Add("FILE", new Dictionary<string, string>());
                dr.Add("DEFINE", new Dictionary<string, string>());
                h.Add((int)enu, dr);
            }


            //表紙作成
            if (isHyoshiPrint)
            {
                // The cover PDF must already be in the temp folder as Hyoshi_<request no>.pdf, or
                // File.Copy throws FileNotFoundException.
                var tempPathHyoshi = tempFolderPath + Path.DirectorySeparatorChar + "Hyoshi_" + header.COPY_REQUEST_NO + ".pdf";

                bean = new CopyRequestMeisaiInfo();
                // The cover is one size smaller than the body sheet: SEIHON_SIZE "1" gives an A2
                // cover against an A1 body. Any other value leaves PAPER_SIZE unset.
                switch (header.SEIHON_SIZE)
                {
                    case "1":
                        bean.PAPER_SIZE = "A2";
                        break;
                    case "2":
                        bean.PAPER_SIZE = "A3";
                        break;
                    case "3":
                        bean.PAPER_SIZE = "A4";
                        break;
                }
                //オール
                if (fnc.getCopyCount(CopyRequestCommonFunc.PJSHEET.ALL, header) > 0)
                {
                    // The name is the output folder, a separator, the four-digit sequence, the
                    // base name and "-1.pdf". With seqPaper 1 and request no 123, that gives
                    // 0001Hyoshi_123-1.pdf.
                    var outFile = string.Format("{0}{1}{2}{3}-{4}{5}", outPath, Path.DirectorySeparatorChar,
                        string.Format("{0:0000}", seqPaper),
                        "Hyoshi_" + header.COPY_REQUEST_NO, 1, ".pdf");
                    // Overwrite is on, so a rerun replaces earlier output with the same name.
                    File.Copy(tempPathHyoshi, outFile, true);
                    fnc.setPJSheetInfo(h, CopyRequestCommonFunc.PJSHEET.ALL, bean, outFile, seqPaper, true);
                }
                // Incremented even when the ALL copy count is 0, so the body file is numbered 0002
                // whenever a cover is requested.
                seqPaper++;
            }

            //末付け合わせ用
            var tempPath = tempFolderPath + Path.DirectorySeparatorChar + "Suetsuke_" + header.COPY_REQUEST_NO + ".pdf";
            bean = new CopyRequestMeisaiInfo();
            // The body sizes A1, A2 and A3 match SEIHON_SIZE "1", "2" and "3", each one step
            // larger than the cover.
            switch (header.SEIHON_SIZE)
            {
                case "1":
                    bean.PAPER_SIZE = "A1";
                    break;
                case "2":
                    bean.PAPER_SIZE = "A2";
                    break;
                case "3":
                    bean.PAPER_SIZE = "A3";
                    break;
            }

            //オール
            if (fnc.getCopyCount(CopyRequestCommonFunc.PJSHEET.ALL, header) > 0)
            {
                // Uses the current seqPaper: 0001 without a cover and 0002 with one.
                var outFile = string.Format("{0}{1}{2}{3}-{4}{5}", outPath, Path.DirectorySeparatorChar,
                    string.Format("{0:0000}", seqPaper),
                    "Suetsuke_" + header.COPY_REQUEST_NO, 1, ".pdf");
                // seqPaper is not advanced after the body; only the cover and back cover steps
                // increment it.
                File.Copy(tempPath, outFile, true);
                fnc.setPJSheetInfo(h, CopyRequestCommonFunc.PJSHEET.ALL, bean, outFile, seqPaper, false);
            }

            //裏表紙作成
            if (isHyoshiPrint)
            {
                bean = new CopyRequestMeisaiInfo();

                var tempPathUraHyoshi = tempFolderPath + Path.DirectorySeparatorChar + "UraByoshi_" + header.COPY_REQUEST_NO + ".pdf";

                switch (header.SEIHON_SIZE)
                {
                    case "1":
                        bean.PAPER_SIZE = "A2";
                        break;
                    case "2":
                        bean.PAPER_SIZE = "A3";
                        break;
                    case "3":
                        bean.PAPER_SIZE = "A4";
                        break;
                }

                var outFile = string.Format("{0}{1}{2}{3}-{4}{5}", outPath, Path.DirectorySeparatorChar, string.Format("{0:0000}", 1),
                    "UraByoshi_" + header.COPY_REQUEST_NO, 1, ".pdf");
                File.Copy(tempPathUraHyoshi, outFile, true);
                // The increment comes before the back cover is recorded, unlike the cover step.
                // With a cover, the sequence runs cover 1, body 2, back cover 3, and 3 is the
                // value handed to writePJSheet below.
                seqPaper++;

                //Sheetのデータ設定(裏表紙)
                fnc.setPJSheetInfo(h, CopyRequestCommonFunc.PJSHEET.ALL, bean, outFile, seqPaper, true);
            }

            // One shared setting string passed unchanged to every writePJSheet call.
            var commonSetting = info["COMMON_SETTING"];

            //データ分の繰り返し
            for (int j = 0; j < busu; j++)
            {
                foreach (var cnt in h.Keys)
                {
                    // Only the ALL sheet receives a count; every other PJSHEET member keeps 0 and
                    // is skipped by the check below.
                    int copyCnt = 0;
                    switch ((CopyRequestCommonFunc.PJSHEET)cnt)
                    {
                        case CopyRequestCommonFunc.PJSHEET.ALL:
                            copyCnt = busu;
                            break;
                    }
                    if (copyCnt > 0)
                    {
                        // Receives the whole dictionary pair gathered for this sheet and the final
                        // seqPaper value.
                        fnc.writePJSheet(header, tempFolderPath, outPath, commonSetting, h[cnt], seqPaper, (CopyRequestCommonFunc.PJSHEET)cnt, copyCnt);
                    }
                }

                //繰り返し
                print += 1;
            }

            //画面
            if(addComp)
            {
                // Screen fields and BUSU_ZUMI change only when addComp is set. For example,
                // remaining 5, completed 1 and busu 2 become remaining 3 and completed 3.
                Txt_RemainBusu.Text = (remin - busu).ToString();
                Txt_CompletePrintBusu.Text = print.ToString();
                header.BUSU_ZUMI = print;
            }

            ret = true;
            return ret;
        }

        /// <summary>
        /// 印刷用ファイル取得
        /// </summary>
        /// <returns></returns>
        private bool getPrintInfo(string tempFolderPath, string fileKbn)
        {
            bool ret = false;

            // Download target is an "Origin" subfolder; the parts are joined with no separator, so
            // tempFolderPath must already end with one.
            var tempPath = tempFolderPath + "Origin" + Path.DirectorySeparatorChar;
            // The final name is fileKbn, an underscore and the request number, plus the extension
            // of the downloaded file.
            var tempName = fileKbn + "_" + header.COPY_REQUEST_NO;

            using (var dmsWebRequest = new DrawingManagementCommon.Trans.DmsWebRequest(this))
            {
                dmsWebRequest.WebAPI = WebAPIDefine.DownloadApi;
                dmsWebRequest.ProcName = DmsLanguage.GetText(LabelId.ProcName_2010);
                // The server is asked for PDF output for this request number and file kind.
                dmsWebRequest.SetParams(CopyRequestCommonFunc.JSON_REQ.ProcType.ToString(), CopyRequestCommonFunc.REQUEST_PROC_TYPE.OUTPUT_PDF.ToString());
                dmsWebRequest.SetParams(TBW_COPY_REQUEST_HEADER_N.KEY_NO.ToString(), header.COPY_REQUEST_NO);
                dmsWebRequest.SetParams(CopyRequestCommonFunc.JSON_REQ.FileKbn.ToString(), fileKbn);

                var ret1 = dmsWebRequest.DoDownload(tempPath, null, true);

                // Success needs both a true result and an empty ResMessageId; any other outcome
                // returns false and leaves the file where it was downloaded.
                if (ret1.Result)
                {
                    if (string.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId))
                    {
                        var downloadFileName = dmsWebRequest.DownloadFileName;
                        var extension = Path.GetExtension(downloadFileName);//拡張子
                        // The two-argument File.Move throws IOException if the destination already
                        // exists, so a leftover file from an earlier run makes this call fail.
                        File.Move(tempPath + downloadFileName, tempFolderPath + tempName + extension);
                        ret = true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void regist()
        {
            // The finally block restores meisai even when checkInput throws or a server response
            // makes the method return early.
            try
            {
                //Spread
                var sheet = Spr_Detail.ActiveSheet;

                //明細行の中でつばんが空白なラインがあればそれを削除
                fnc.deleteBlankZubanRows(meisai);
                //行追加ボタンにより追加されたインデントつばんを削除
                fnc.delIndentZubanAllRow(meisai);

                //入力チェック
                fnc.checkInput(sheet, colIdxList, meisai, futanCodeList, header);

                // UPDATE is the default; status "0" switches to REGIST and first copies the form
                // fields into the header.
                var proc = CopyRequestCommonFunc.REQUEST_PROC_TYPE.UPDATE;
                if (header.IRAI_STATUS == "0")
                {
                    // The issuer name comes from the signed-in user, not from a form field.
                    header.HAKKO_NAME = DrawingManagementCommon.Data.UserInfo.GetInstance().UserName;
                    header.HAIFUSAKI = Txt_Tel.Text;
                    header.HAITATSUSAKI = Txt_Haitatsusaki.Text;
                    //時間まで出力
                    header.KIBO_NOKI = DateTime.Parse(Txt_DeliveryTime.Text).ToString("yyyyMMddHHmmss");
                    header.FUTAN_CODE = Txt_HutanCode.Text;
                    header.SAKUBAN = Txt_Sakuban.Text;
                    // The checkbox is stored as "1" when checked and "0" when not.
                    header.KAISYU = Chk_Kaisyu.Checked ? "1" : "0";
                    proc = CopyRequestCommonFunc.REQUEST_PROC_TYPE.REGIST;
                }
                // Set on both paths; a null SelectedValue would throw NullReferenceException here.
                header.PRODUCT_KBN_ID = Cmb_ProductKbn.SelectedValue.ToString();
                header.PRODUCT_KBN_VALUE = Cmb_ProductKbn.Text;

                using (var dmsWebRequest = new DrawingManagementCommon.Trans.DmsWebRequest(this))
                {
                    dmsWebRequest.WebAPI = WebAPIDefine.CopyRequestRegistApi;
                    dmsWebRequest.ProcName = DmsLanguage.GetText(LabelId.ProcName_3010);
                    dmsWebRequest.ProcId = ProcDefine.Register;
                    // Header and details are sent together with the process type. The record id is
                    // empty on a first save.
                    dmsWebRequest.SetParams(CopyRequestCommonFunc.JSON_REQ.CopyRequestHeaderInfo.ToString(), header);
                    dmsWebRequest.SetParams(CopyRequestCommonFunc.JSON_REQ.CopyRequestMeisaiList.ToString(), meisai);
                    dmsWebRequest.SetParams(CopyRequestCommonFunc.JSON_REQ.ProcType.ToString(), proc.ToString());
                    dmsWebRequest.SetParams(CopyRequestCommonFunc.JSON_REQ.RecordId_CopyRequest.ToString(), _recordId_CopyRequest);
                    dmsWebRequest.SetParams(CopyRequestCommonFunc.JSON_REQ.GroupIdList.ToString(), fnc.groupIdList);
                    dmsWebRequest.SetParams(CopyRequestCommonFunc.JSON_REQ.KomokuIdList.ToString(), fnc.komokuIdList);
                    dmsWebRequest.SetParams(CopyRequestCommonFunc.JSON_REQ.DataKbn.ToString(), "R");

                    if (Chk_Suetsuke.Checked)
                    {
                        // The flag is sent only when the box is checked, the user is a Genzuko
                        // user, and the status is "3". Otherwise the parameter is left out
                        // entirely.
                        if (isGenzukoUser && "3".Equals(header.IRAI_STATUS))
                        {
                            dmsWebRequest.SetParams(CopyRequestCommonFunc.JSON_REQ.SuetsukeFlg.ToString(), "1");
                        }
                    }

                    var ret = dmsWebRequest.DoPostAsync(true, "");

                    if (ret.Result)
                    {
                        // A message id means the server reported a problem; the form stays open
                        // and the user can retry.
                        if (!string.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId)) return;

                        var recordErrorList = dmsWebRequest.DeserializeObject<List<DrawingManagementCommon.Files.DmsRecordFile>>("ErrorRecords");
                        // Record-level errors are shown together in one message, and the form
                        // stays open.
                        if (0 < recordErrorList.Count)
                        {
                            DMSMessageBox.ShowProccessErrorBulk(dmsWebRequest.ProcName, recordErrorList);
                            return;
                        }

                        DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.ProcName_3010));


                        //20151110 登録に成功したら外注依頼IDを取得する
                        if (string.IsNullOrEmpty(_recordId_CopyRequest))
                        {
                            // First save: keep the id assigned by the server and clear the
                            // instruction record id and work type tied to the earlier state.
                            _recordId_CopyRequest = dmsWebRequest.DeserializeObject<string>("CopyIraiRecordId");
                            _recordID_Shijisho = string.Empty;
                            _sagyo = string.Empty;
                        }
                        else
                        {
                            // Existing record: HaitaRelese is called for the COPY_REQUEST entry
                            // with the current record id.
                            HaitaRelese(DrawingManagementCommon.Lock.HAITA.COPY_REQUEST, new string[] { _recordId_CopyRequest }, false);
                        }
                        // Set before Close so code that opened the form can tell that a save
                        // succeeded.
                        isUpdated = true;

                        Close();
                    }
                    else
                    {
                        if(!string.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId)) return;
                    }
                }
            }
            finally
            {
                //元々明細行が一行もなかった場合
                if (meisai.Count == 0)
                {
                    // An emptied list gets one blank row back so the sheet still has a row to
                    // edit; otherwise the indent rows removed at the start are added again.
                    meisai.Add(new CopyRequestMeisaiInfo());
                }
                else
                {
                    //行追加ボタンにより追加されたインデントつばんを追加
                    fnc.addIndentZubanAllRow(meisai);
                }
            }
        }

        /// <summary>
        /// 部品表及び指示書チェック処理
        /// </summary>
        private bool getBuhinCheckInfo(bool isNeedConfirm=true)
        {
            // Becomes true only after every DL_FLG row passes its dialog and setBuhinCheckInfo has
            // run.
            bool ret = false;

            var sheet = Spr_Detail.ActiveSheet;

            try
            {
                // With isNeedConfirm false the question is skipped. Any answer other than Yes
                // returns false before meisai is touched.
                if (isNeedConfirm)
                    if (!(DialogResult.Yes == DMSMessageBox.ShowMessage("Q0002", DmsLanguage.GetText(LabelId.Buhinhyo), DmsLanguage.GetText(LabelId.Shijisho))))
                        return ret;

                fnc.deleteBlankZubanRows(meisai);                                   //明細行の中でつばんが空白なラインがあればそれを削除
                fnc.delIndentZubanAllRow(meisai);                                   //行追加ボタンにより追加されたインデントつばんを削除
                fnc.checkZubanAllRows(sheet, colIdxList, meisai);                   //つばん入力チェック
                fnc.checkSagyoAllRows(sheet, colIdxList, meisai);                   //作業区分入力チェック

                // All rows were removed as blank, so show ES0007 and put back one blank row before
                // returning false.
                if (meisai.Count == 0)
                {
                    DMSMessageBox.ShowMessage("ES0007");                            //処理対象に設定されているつばんがありません。
                    meisai.Add(new CopyRequestMeisaiInfo());
                    return ret;
                }

                var zubanInfoTable = new DataTable();
                //最新面登録&チェック画面起動
                var result = fnc.getZubanData(this, header, meisai, fnc.getZubanDistinct(meisai), out zubanInfoTable);
                if (result)
                {
                    //図番一つずつ起動させる
                    foreach (DataRow row in zubanInfoTable.Rows)
                    {
                        // Only rows flagged "1" open a checkFileData dialog, one at a time in
                        // table order.
                        if ("1" == row["DL_FLG"].ToString())
                        {
                            var dl_id = row[TBW_RECORD.DL_ID.ToString()].ToString();
                            var dmr_id = row[TBW_RECORD.DMR_ID.ToString()].ToString();
                            var documentType = row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.DOCUMENT_TYPE.ToString()].ToString();

                            var checkRet = fnc.checkFileData(this, header, meisai, dl_id, dmr_id, documentType);

                            //キャンセル以外の場合ダイアログに表示した値をセット
                            if (checkRet != null)
                            {
                                foreach (var key in checkRet.Keys)
                                {
                                    row[key] = checkRet[key];
                                }
                            }
                            else
                            {
                                //キャンセルの場合はチェック処理戻る
                                return ret;
                            }
                        }
                    }
                    // Applied only after every dialog is confirmed, so a cancel part-way leaves
                    // meisai without any of the new values.
                    setBuhinCheckInfo(zubanInfoTable);
                    ret = true;
                }
            }
            finally
            {
                //元々明細行が一行もなかった場合
                if (meisai.Count == 0)
                {
                    meisai.Add(new CopyRequestMeisaiInfo());
                }
                else
                {
                    //行追加ボタンにより追加されたインデントつばんを追加
                    fnc.addIndentZubanAllRow(meisai);
                }
            }

            return ret;
        }

        /// <summary>
        /// つばん情報取得画面から返ってきた値を明細に設定し、
        /// 出力可否判定と枚数集計を行う
        /// </summary>
        private void setBuhinCheckInfo(DataTable table)
        {
            //値の初期化
            fnc.resetBuhinCheckInfo(header, meisai);

            // Paired with the ResumeLayout at the end, so the sheet is not redrawn while rows are
            // updated and recolored.
            Spr_Detail.SuspendLayout();
            foreach (DataRow row in table.Rows)
            {
                //対象のつばんと作業区分
                var zuban = row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.ZUBAN.ToString()].ToString();
                var sagyo = row[TBW_RECORD.SAGYO_TO.ToString()].ToString();
                List<CopyRequestMeisaiInfo> models = null;

                // A row with SAGYO_TO "ALL" applies to every detail with that drawing number. For
                // example, "ALL" for drawing X updates X rows of every work type, while a specific
                // type updates only X rows with that type.
                if ("ALL" == sagyo)
                {
                    models = meisai.Where(s => s.ZUBAN == zuban).ToList();
                }
                else
                {
                    models = meisai.Where(s => s.ZUBAN == zuban && s.SAGYO == sagyo).ToList();
                }

                foreach (var model in models)
                {
                    // The "as string ?? string.Empty" form turns DBNull, or any non-string value,
                    // into an empty string.
                    model.RECORD_ID = row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.RECORD_ID.ToString()] as string ?? string.Empty;
                    model.KAITEI_NO = row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.KAITEI_NO.ToString()] as string ?? string.Empty;
                    model.STATUS = row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.STATUS.ToString()] as string ?? string.Empty;
                    model.HINMEI = row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.HINMEI.ToString()] as string ?? string.Empty;
                    model.DOCUMENT_TYPE = row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.DOCUMENT_TYPE.ToString()] as string ?? string.Empty;
                    model.DOCUMENT_KBN = row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.DOCUMENT_KBN.ToString()] as string ?? string.Empty;
                    model.TECH_KBN = row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.TECH_KBN.ToString()] as string ?? string.Empty;
                    model.SONAE = string.Empty;
                    // The page-count columns must hold integer text; DBNull turns into an empty
                    // string, and int.Parse then throws FormatException.
                    model.PAGECOUNT_A1 = int.Parse(row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.PAGECOUNT_A1.ToString()].ToString());
                    model.PAGECOUNT_A2 = int.Parse(row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.PAGECOUNT_A2.ToString()].ToString());
                    model.PAGECOUNT_A3 = int.Parse(row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.PAGECOUNT_A3.ToString()].ToString());
                    model.PAGECOUNT_A4 = int.Parse(row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.PAGECOUNT_A4.ToString()].ToString());
                    model.PAGECOUNT_TOTAL = int.Parse(row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.PAGECOUNT_TOTAL.ToString()].ToString());
                    model.PAPER_SIZE_DEF = row[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.PAPER_SIZE_DEF.ToString()].ToString();
                    model.OLD_DATA_FLG = row["OLD_DATA_FLG"].ToString();

                    // サイズ指定が「任意」の場合にページ毎のサイズを設定
                    if ("M".Equals(model.PAPER_SIZE_DEF))
                    {
                        // SIZE_PER_PAGE is copied only when the size setting is "M"; other rows
                        // keep their earlier value.
                        model.SIZE_PER_PAGE = row["SIZE_PER_PAGE"].ToString();
                    }
                }
            }

            //Spr_Detailへの設定
            var checker = new Dictionary<string, object>();
            var lastrow = false;
            // The first pass covers all rows. The same checker is shared across calls, so
            // duplicates are judged against earlier rows in list order.
            for (var i = 0; i < meisai.Count; i++)
            {
                var item = meisai[i];

                fnc.setModifySize(item);

                //出力可否判定
                setShoriKbn(checker, item, i);

                //出力する行以外背景色設定
                Spr_Detail.ActiveSheet.Rows[i].ResetBackColor();
                // The reset comes first so that a row that is output now loses any old highlight.
                // Sheet row i is assumed to show meisai[i].
                if (item.SHORI_KBN != "出力する")
                {
                    Spr_Detail.ActiveSheet.Rows[i].BackColor = DmsConstColor.SPREAD_TORIKESHI_LINE_COLOR;
                }
            }

            // Every item has SHORI_KBN set by the loop above, so the Equals call cannot meet null.
            var printMeisais = meisai.Where(m => m.SHORI_KBN.Equals("出力する")).ToList();
            for (var i = 0; i < printMeisais.Count; i++)
            {
                var item = printMeisais[i];
                // lastrow is true only for the final output item, which addPrintCount receives
                // after counting all the rest.
                if (i == printMeisais.Count - 1)
                {
                    lastrow = true;//出力対象の最終行
                }
                addPrintCount(item, lastrow);
            }

            if (header.SUETSUKE == "1")
            {
                // Applied after addPrintCount has summed the pages, so each size count is scaled
                // by the set count. For example, 4 A1 pages and BUSU_ALL 3 give 12.
                header.BUSU_ALL_A1 = header.BUSU_ALL_A1 * header.BUSU_ALL;
                header.BUSU_ALL_A2 = header.BUSU_ALL_A2 * header.BUSU_ALL;
                header.BUSU_ALL_A3 = header.BUSU_ALL_A3 * header.BUSU_ALL;
                header.BUSU_ALL_A4 = header.BUSU_ALL_A4 * header.BUSU_ALL;
            }
            // Adds a cover and a back cover (two sheets) per set at the same one-size-smaller
            // mapping used for output. For example, SEIHON_SIZE "2" with BUSU_ALL 3 adds 6 to
            // BUSU_ALL_A3.
            if (header.HYOSHI_FLG == "1")
            {
                switch (header.SEIHON_SIZE)
                {
                    case "1":
                        header.BUSU_ALL_A2 = header.BUSU_ALL_A2 + (header.BUSU_ALL * 2);
                        header.BUSU_SHIJISHO_A2 += header.BUSU_SHIJISHO * 2;
                        header.BUSU_BUHINHYO_SHIJISHO_A2 += header.BUSU_BUHINHYO_SHIJISHO * 2;
                        break;
                    case "2":
                        header.BUSU_ALL_A3 = header.BUSU_ALL_A3 + (header.BUSU_ALL * 2);
                        header.BUSU_SHIJISHO_A3 += header.BUSU_SHIJISHO * 2;
                        header.BUSU_BUHINHYO_SHIJISHO_A3 += header.BUSU_BUHINHYO_SHIJISHO * 2;
                        break;
                    case "3":
                        header.BUSU_ALL_A4 = header.BUSU_ALL_A4 + (header.BUSU_ALL * 2);
                        header.BUSU_SHIJISHO_A4 += header.BUSU_SHIJISHO * 2;
                        header.BUSU_BUHINHYO_SHIJISHO_A4 += header.BUSU_BUHINHYO_SHIJISHO * 2;
                        break;
                    default:
                        break;
                }
            }
            fnc.setSortKeyDoctypeAllRows(meisai);
            setSettings(true);

            //コピー枚数集計
            header.COPY_NUM_A1 = header.BUSU_ALL_A1 + header.BUSU_SHIJISHO_A1 + header.BUSU_BUHINHYO_SHIJISHO_A1;
            // Each size's copy total sums the ALL, instruction and parts-list-instruction counts
            // after the suetsuke and cover adjustments, so both are included.
            header.COPY_NUM_A2 = header.BUSU_ALL_A2 + header.BUSU_SHIJISHO_A2 + header.BUSU_BUHINHYO_SHIJISHO_A2;
            header.COPY_NUM_A3 = header.BUSU_ALL_A3 + header.BUSU_SHIJISHO_A3 + header.BUSU_BUHINHYO_SHIJISHO_A3;
            header.COPY_NUM_A4 = header.BUSU_ALL_A4 + header.BUSU_SHIJISHO_A4 + header.BUSU_BUHINHYO_SHIJISHO_A4;

            //コピー股数集計 << A1用股数 / A2用股数 / A3用股数 / A4用股数
            fnc.setBusuCopyCount(header);

            // Refreshes the sheet from the updated data before layout resumes.
            setSpread();

            Spr_Detail.ResumeLayout();
        }

        /// <summary>
        /// 出力可否判定
        /// </summary>
        /// <param name="checker"></param>
        /// <param name="item"></param>
        /// <param name="rowIdx"></param>
        private void setShoriKbn(Dictionary<string, object> checker, CopyRequestMeisaiInfo item, int rowIdx)
        {
            // Called before any status test, so every item is checked for duplicates in row order,
            // whatever its status.
            var isDuplicate = fnc.checkDuplication(checker, item);

            var status = item.STATUS;

            var isApproved = ("承認済み" == status);

            var isNotRegistered = ("ファイル未登録" == status);

            var isInvalid = ("使用禁止(廃図)" == status);

            // Order of precedence: not registered, then duplicate, then approved. Any other
            // status, or an unknown one, stays "エラー".
            var shoriKbn = "エラー";

            if (isNotRegistered)
            {
                shoriKbn = "登録依頼する";
            }
            else
            {
                if (isDuplicate)
                {
                    shoriKbn = "同一図面未出力";
                }
                else if (isApproved)
                {
                    shoriKbn = "出力する";
                    // Unless all targets are selected, child rows (LV above 1) under a top-level
                    // parts list or purchase specification are left out by default.
                    if (!"1".Equals(header.OUTPUT_TARGET_ALL))
                    {
                        if (item.LV > 1)
                        {
                            // Finds the document type at the top of the hierarchy containing this
                            // row, using the row index.
                            string topLevelDocType = fnc.getTopLevelDocType(meisai, colIdxList, rowIdx);

                            if (topLevelDocType == "(PF)部品表" ||
                                topLevelDocType == "(PG)購入仕様書")
                            {
                                shoriKbn = "出力しない";

                                // The first flag that matches a selected target (body,
                                // construction or maintenance) turns output back on; the rest are
                                // not tested.
                                if ("1".Equals(item.HONTAI_FLG) && "1".Equals(header.OUTPUT_TARGET_HONTAI))
                                {
                                    shoriKbn = "出力する";
                                }
                                else if ("1".Equals(item.KOJI_FLG) && "1".Equals(header.OUTPUT_TARGET_KOJI))
                                {
                                    shoriKbn = "出力する";
                                }
                                else if ("1".Equals(item.HOSYU_FLG) && "1".Equals(header.OUTPUT_TARGET_HOSYU))
                                {
                                    shoriKbn = "出力する";
                                }
                            }
                        }
                    }
                    //保存用か否かの判定
                    if (header.HYOJYUNZU == "0")
                    {
                        if ("(標)".Equals(item.HYOJUN))
                        {
                            shoriKbn = "出力しない";
                        }
                    }
                }
            }
            // Stored on the item, where setBuhinCheckInfo filters rows for output by the value
            // "出力する".
            item.SHORI_KBN = shoriKbn;
        }
    }
}
