/*
 * Opens the parts-list window and fills it from the server. The load handler branches on whether a
 * record id was received. With none, it prepares a new entry: controls start locked, the product
 * and document combos are filled from a "NEW" request, and default drafting values are set. With
 * an id, it sends an "UPDATE" request and reads the revision number, checkout user and status to
 * decide read-only state. It then fills the header fields and the revision and detail spreads,
 * cleaning each detail row and collecting per-row values into form-level lists. Two small handlers
 * open a registration dialog and re-fit detail row heights.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Const;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Stec.Common.Exception;

namespace DrawingManagementParking.Window
{
    public partial class GP0001R_Buhinhyo : DmsBaseForm
    {
        /// <summary>
        /// Form Load handler, async void because it is an event handler; it only awaits when
        /// reporting an exception. On both branches it writes form-level state that other members
        /// read later: isShow, isReadOnly, displayKaiteiNo, and on the update branch also
        /// recordKaiteiNo, recordRecordName, checkOutUser, attachSaveName, the three value lists
        /// and kaiteiChangeList.
        /// </summary>
        private async void GP0001R_Buhinhyo_Load(object sender, EventArgs e)
        {
            // The outer try/finally restores the cursor on every exit, including the early returns
            // inside the inner try and any exception reported by the catch.
            try
            {
                try
                {
                    Cursor = Cursors.WaitCursor;
                    // Runs before either branch, so both the new and the update paths start from
                    // whatever state initControl leaves.
                    initControl();
                    // No received record id means a new entry; otherwise the id is sent to the
                    // server and an existing record is loaded for revision.
                    if (receiveRecordId == null)
                    {
                        // A new entry starts fully locked; editing is only re-enabled later
                        // through the revision-button call or other handlers.
                        ControlEnabled(false);
                        Spr_Kaitei.ActiveSheet.OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
                        Spr_Result.ActiveSheet.OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
                        Btn_PDFPreview.Enabled = false;
                        // A read-only access user gets the locked form with isShow set but no
                        // server request at all, so the combos stay unfilled.
                        if (isAccessReadOnly())
                        {
                            isShow = true;
                            saibanControlDisable();
                            return;
                        }
                        isReadOnly = false;
                        Lbl_Zuban.Text = string.Empty;
                        Lbl_KaiteiNo.Text = string.Empty;
                        Lbl_Status.Text = "【" + DmsLanguage.GetText(LabelId.LB2039) + "】";

                        //画面ロード
                        using (var req = new DmsWebRequest(this))
                        {
                            // Both branches use the same procedure id; the ProcType parameter
                            // ("NEW" here, "UPDATE" below) tells the server which load to perform.
                            req.ProcId = ProcDefine.MA_R_BUHIN_HYO_LOAD_NEW;
                            req.WebAPI = WebAPIDefine.MainDataLoad;
                            req.SetParams(LOAD_REQ_PARAMS.ProcType.ToString(), "NEW");
                            req.SetParams(LOAD_REQ_PARAMS.DataKbn.ToString(), DMS_MA_DATA_KBN.R.ToString());

                            // Reading Result makes the handler wait synchronously for the post to
                            // finish before any control is touched.
                            Task<bool> postTask = req.DoPostAsync(true);
                            if (postTask.Result)
                            {
                                // Two checks follow: a message id that cannot continue returns at
                                // once, and a continuable but non-empty message id also returns.
                                // Only an empty message id counts as success and fills the combos.
                                // Either return leaves the controls locked and isShow unset.
                                if (DmsMessage.IsCanContinu(req.ResMessageId))
                                {
                                    if (string.IsNullOrEmpty(req.ResMessageId))
                                    {
                                        isShow = true;
                                        //製品区分設定
                                        DataTable seihinDataTable = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.SeihinList.ToString());
                                        Cmb_Seihin.Items.Clear();
                                        // The combo is cleared first so a repeated load does not
                                        // append duplicate entries; KEY and VALUE1 are the column
                                        // names handed to setDataTable.
                                        Cmb_Seihin.setDataTable(seihinDataTable, TBM_ZOKUSEI_SELECT.KEY.ToString(), TBM_ZOKUSEI_SELECT.VALUE1.ToString());

                                        //文書区分設定
                                        DataTable docDataTable = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.DocTypeList.ToString());
                                        Cmb_Bunsho.Items.Clear();
                                        Cmb_Bunsho.setDataTable(docDataTable, TBM_ZOKUSEI_SELECT.KEY.ToString(), TBM_ZOKUSEI_SELECT.VALUE1.ToString());

                                        string zenkaitiValue = req.DeserializeObject<string>(LOAD_RES_PARAMS.ZenkaitiValue.ToString());
                                        // Only a non-empty previous value overrides the combo
                                        // text; an empty string leaves the combo as bound.
                                        if (!"".Equals(zenkaitiValue))
                                        {
                                            Cmb_Seihin.Text = zenkaitiValue;
                                        }
                                        // Checked after the previous value, so in reuse mode the
                                        // carried product and document values win over
                                        // zenkaitiValue.
                                        if (isRyuyo)
                                        {
                                            Cmb_Seihin.Text = this.seihinKbnValue;
                                            Cmb_Bunsho.Text = this.docTypeValue;
                                        }

                                        seihinDataTable = null;
                                        docDataTable = null;
                                        zenkaitiValue = null;
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }
                        // 改訂ボタンクリック
                        imgKaitei_Click(imgKaitei, new EventArgs());
                        // A new entry is revision "0"; the update path compares displayKaiteiNo
                        // with "0" to decide whether the drafting name and date stay editable.
                        displayKaiteiNo = "0";

                        worksCheckedChange();

                        Txt_DraftingName.Text = UserInfo.GetInstance().UserName;
                        // Default drafting date is today as four-digit year, two-digit month and
                        // two-digit day separated by slashes; the drafter defaults to the
                        // logged-in user's name.
                        Txt_DraftingDate.Text = DateTime.Now.ToString("yyyy/MM/dd");
                    }
                    else
                    {
                        //改訂ロード
                        using (var req = new DmsWebRequest(this))
                        {
                            req.ProcId = ProcDefine.MA_R_BUHIN_HYO_LOAD_NEW;
                            req.WebAPI = WebAPIDefine.MainDataLoad;
                            req.SetParams(LOAD_REQ_PARAMS.ProcType.ToString(), "UPDATE");
                            // The received id goes under the RECORD_ID key so the server can find
                            // the existing record.
                            req.SetParams(TBW_RECORD.RECORD_ID.ToString(), receiveRecordId);
                            req.SetParams(DATA_KBN_PARAMS.DataKbn.ToString(), DMS_MA_DATA_KBN.R.ToString());
                            Task<bool> postTask = req.DoPostAsync(true);
                            if (postTask.Result)
                            {
                                if (DmsMessage.IsCanContinu(req.ResMessageId))
                                {
                                    if (string.IsNullOrEmpty(req.ResMessageId))
                                    {
                                        isShow = true;
                                        //製品区分設定
                                        DataTable seihinDataTable = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.SeihinList.ToString());
                                        Cmb_Seihin.Items.Clear();
                                        Cmb_Seihin.setDataTable(seihinDataTable, TBM_ZOKUSEI_SELECT.KEY.ToString(), TBM_ZOKUSEI_SELECT.VALUE1.ToString());

                                        //文書区分設定
                                        DataTable docDataTable = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.DocTypeList.ToString());
                                        Cmb_Bunsho.Items.Clear();
                                        Cmb_Bunsho.setDataTable(docDataTable, TBM_ZOKUSEI_SELECT.KEY.ToString(), TBM_ZOKUSEI_SELECT.VALUE1.ToString());

                                        // For an existing record the document type is fixed and
                                        // cannot be changed.
                                        Cmb_Bunsho.Enabled = false;

                                        // These values come from the Record object in the raw
                                        // JSON; a missing token makes SelectToken return null, and
                                        // ToString then throws into the catch below.
                                        recordKaiteiNo = req.ResJson[LOAD_RES_PARAMS.Record.ToString()].SelectToken(TBW_RECORD.KAITEI_NO.ToString()).ToString();
                                        recordRecordName = req.ResJson[LOAD_RES_PARAMS.Record.ToString()].SelectToken(TBW_RECORD.RECORD_NAME.ToString()).ToString();
                                        displayKaiteiNo = req.ResJson[LOAD_RES_PARAMS.ZokuseiKaiteiNo.ToString()].ToString();
                                        // The label is the triangle mark followed by the number,
                                        // e.g. a displayKaiteiNo of "2" shows "△2".
                                        Lbl_KaiteiNo.Text = "△" + displayKaiteiNo;
                                        isReadOnly = true;

                                        checkOutUser = req.ResJson[LOAD_RES_PARAMS.Record.ToString()].SelectToken(TBW_RECORD_WORK.CHECKOUT_USER.ToString()).ToString();
                                        // A checked-out record is editable only by the user who
                                        // checked it out; if another user id holds it, isReadOnly
                                        // becomes true.
                                        if (!string.IsNullOrWhiteSpace(checkOutUser))
                                        {
                                            Lbl_Status.Text = "【" + DmsLanguage.GetText(LabelId.LB0168) + "】";
                                            isReadOnly = !checkOutUser.Equals(UserInfo.GetInstance().UserId);
                                        }
                                        else
                                        {
                                            // A record that nobody has checked out is always
                                            // read-only here. STATUS_KBN is parsed with int.Parse,
                                            // so a non-numeric value throws into the catch. Values
                                            // 0 and 3 share one label, 1 and 2 have their own, and
                                            // any other value leaves Lbl_Status as it was.
                                            isReadOnly = true;
                                            //データ状態権限情報取得
                                            int statusKbn = int.Parse(req.ResJson[LOAD_RES_PARAMS.Record.ToString()].SelectToken(TBW_RECORD.STATUS_KBN.ToString()).ToString());

                                            switch (statusKbn)
                                            {
                                                case 0: //入力   
                                                case 3:  //破棄
                                                    Lbl_Status.Text = "【" + DmsLanguage.GetText(LabelId.LB2040) + "】";
                                                    break;
                                                case 1: // 点検
                                                    Lbl_Status.Text = "【" + DmsLanguage.GetText(LabelId.LB2041) + "】";
                                                    break;
                                                case 2:  // 承認
                                                    Lbl_Status.Text = "【" + DmsLanguage.GetText(LabelId.LB2042) + "】";
                                                    break;
                                            }
                                        }

                                        // Either the user's access level or the record state locks
                                        // the form. CSV output stays available in both cases, and
                                        // the reuse button stays enabled unless the access level
                                        // itself is read-only.
                                        if (isAccessReadOnly() || isReadOnly)
                                        {
                                            ControlEnabled(false);
                                            Spr_Kaitei.ActiveSheet.OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
                                            Spr_Result.ActiveSheet.OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
                                            Btn_PDFPreview.Enabled = false;

                                            Btn_OutputCSV.Enabled = true;
                                            Btn_Ryuyo.Enabled = !isAccessReadOnly();
                                        }

                                        DataTable headerTable = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.Header.ToString());
                                        // The header is required: a missing or empty table throws
                                        // LogicException "E0010", which the catch reports, leaving
                                        // the form with the state set so far.
                                        if (headerTable == null || headerTable.Rows.Count == 0)
                                        {
                                            throw new LogicException("E0010");
                                        }

                                        // Only the first header row is used; any further rows are
                                        // ignored.
                                        DataRow headerRow = headerTable.Rows[0];
                                        Lbl_Zuban.Text = headerRow[TBW_E_BOM_HEADER.ZUBAN.ToString()].ToString();
                                        Lbl_MainFile.Text = headerRow[TBW_E_BOM_HEADER.ATTACH_FILE_NAME.ToString()].ToString();
                                        // SelectedValue only matches because both combos were
                                        // bound just above; the document type is read through the
                                        // LOAD_RES_PARAMS.DocType column name rather than a
                                        // header-table constant.
                                        Cmb_Seihin.SelectedValue = headerRow[TBW_E_BOM_HEADER.SEIHIN_TYPE.ToString()].ToString();
                                        Cmb_Bunsho.SelectedValue = headerRow[LOAD_RES_PARAMS.DocType.ToString()].ToString();

                                        // A locked form disables all numbering controls, while an
                                        // editable one only disables Btn_Saiban.
                                        if (isAccessReadOnly() || isReadOnly)
                                        {
                                            saibanControlDisable();
                                        }
                                        else
                                        {
                                            Btn_Saiban.Enabled = false;
                                        }
                                        // When loadMainFile returns true, this whole block is
                                        // skipped. That means no header text fields, spreads, row
                                        // clean-up, import call or grouping.
                                        if (!loadMainFile())
                                        {
                                            Txt_Hinmei.Text = headerRow[TBW_E_BOM_HEADER.HINMEI.ToString()].ToString();
                                            Txt_Katashiki.Text = headerRow[TBW_E_BOM_HEADER.KATASHIKI.ToString()].ToString();
                                            Txt_DraftingName.Text = headerRow[TBW_E_BOM_HEADER.DRAFTING_NAME.ToString()].ToString();
                                            Txt_DraftingDate.Text = headerRow[TBW_E_BOM_HEADER.DRAFTING_DATE.ToString()].ToString();
                                            // Only revision "0" keeps the drafting name and date
                                            // editable; any later revision freezes them.
                                            if (!displayKaiteiNo.Equals("0"))
                                            {
                                                Txt_DraftingName.Enabled = false;
                                                Txt_DraftingDate.Enabled = false;
                                            }
                                            // The 26 work fields A through Z each take the header
                                            // column with the same letter. worksCheckedChange runs
                                            // only after all of them are filled.
                                            Txt_WorkA.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_A.ToString()].ToString();
                                            Txt_WorkB.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_B.ToString()].ToString();
                                            Txt_WorkC.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_C.ToString()].ToString();
                                            Txt_WorkD.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_D.ToString()].ToString();
                                            Txt_WorkE.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_E.ToString()].ToString();
                                            Txt_WorkF.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_F.ToString()].ToString();
                                            Txt_WorkG.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_G.ToString()].ToString();
                                            Txt_WorkH.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_H.ToString()].ToString();
                                            Txt_WorkI.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_I.ToString()].ToString();
                                            Txt_WorkJ.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_J.ToString()].ToString();
                                            Txt_WorkK.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_K.ToString()].ToString();
                                            Txt_WorkL.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_L.ToString()].ToString();
                                            Txt_WorkM.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_M.ToString()].ToString();
                                            Txt_WorkN.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_N.ToString()].ToString();
                                            Txt_WorkO.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_O.ToString()].ToString();
                                            Txt_WorkP.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_P.ToString()].ToString();
                                            Txt_WorkQ.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_Q.ToString()].ToString();
                                            Txt_WorkR.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_R.ToString()].ToString();
                                            Txt_WorkS.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_S.ToString()].ToString();
                                            Txt_WorkT.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_T.ToString()].ToString();
                                            Txt_WorkU.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_U.ToString()].ToString();
                                            Txt_WorkV.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_V.ToString()].ToString();
                                            Txt_WorkW.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_W.ToString()].ToString();
                                            Txt_WorkX.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_X.ToString()].ToString();
                                            Txt_WorkY.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_Y.ToString()].ToString();
                                            Txt_WorkZ.Text = headerRow[TBW_E_BOM_HEADER.SAGYONAIYO_Z.ToString()].ToString();
                                            worksCheckedChange();
                                            Txt_Kiji.Text = headerRow[TBW_E_BOM_HEADER.KIJI.ToString()].ToString();
                                            // 初期表示時に付属ファイルの保存ファイル名を保持
                                            attachSaveName = headerRow[TBW_E_BOM_HEADER.ATTACH_SAVE_NAME.ToString()].ToString();

                                            //改訂情報と明細の表示
                                            DataTable kaiteiDataTable = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.Kaitei.ToString());
                                            // The spread is bound only when at least one revision
                                            // row exists, so an empty or missing result leaves the
                                            // spread's previous content.
                                            if (kaiteiDataTable != null && kaiteiDataTable.Rows.Count > 0)
                                            {
                                                Spr_Kaitei.DataSource = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.Kaitei.ToString());
                                            }
                                            DataTable meisaiDataTable = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.Meisai.ToString());
                                            // Same rule for the detail spread: it is rebound only
                                            // when rows were returned, and the loop below then
                                            // works on whatever rows the sheet holds.
                                            if (meisaiDataTable != null && meisaiDataTable.Rows.Count > 0)
                                            {
                                                Spr_Result.DataSource = req.DeserializeObject<DataTable>(
                                                    LOAD_RES_PARAMS.Meisai.ToString());
                                            }
                                            var resultSheet = Spr_Result.ActiveSheet;

                                            for (int i = 0; i < resultSheet.Rows.Count; i++)
                                            {
                                                // Group-header rows are skipped, so every change
                                                // below applies only to ordinary detail rows.
                                                if (!isGroupHeader(i))
                                                {
                                                    // The approval date is rewritten in place through
                                                    // reEditDate with false. The change-list entry built
                                                    // below therefore carries this rewritten text.
                                                    resultSheet.Cells[i, colIdx_SHONIN_DATE].Text = reEditDate(resultSheet.Cells[i, colIdx_SHONIN_DATE].Text, false);

                                                    // 備考
                                                    RichTextBox rtb = new RichTextBox();
                                                    // The RichTextBox serves only as a scratch holder
                                                    // for the note text while it is cleaned.
                                                    rtb.MaxLength = resultSheet.Cells[i, colIdx_BIKOU].Text.Length;
                                                    rtb.Text = resultSheet.Cells[i, colIdx_BIKOU].Text;
                                                    //スペースが残る問題がまだ少し残っている為、修正　20241108
                                                    rtb.Text = Regex.Replace(rtb.Text, @"^\s+", "");
                                                    rtb.Text = Regex.Replace(rtb.Text, @"\n $", "");
                                                    rtb.Text = Regex.Replace(rtb.Text, @"\n ", "\n");
                                                    rtb.Font = new Font("Meiryo", (float)9);
                                                    // Each note cell gets its own multiline,
                                                    // word-wrapping rich-text cell type, capped at the
                                                    // cleaned text's length.
                                                    RichTextCellType richTextCell = new RichTextCellType();
                                                    richTextCell.Multiline = true;
                                                    richTextCell.WordWrap = true;
                                                    richTextCell.MaxLength = rtb.Text.Length;
                                                    resultSheet.Cells[i, colIdx_BIKOU].CellType = richTextCell;
                                                    resultSheet.Cells[i, colIdx_BIKOU].Text = rtb.Text;
                                                    // 改行入力されているか
                                                    if (rtb.Text.Contains("\n"))
                                                    {
                                                        // Spread を広げる
                                                        resultSheet.Rows[i].Height = resultSheet.Rows[i].GetPreferredHeight();
                                                    }

                                                    // 組図の値をビックマークに変更する
                                                    if (resultSheet.Cells[i, colIdx_KUMIZU].Text.Equals("1"))
                                                    {
                                                        resultSheet.Cells[i, colIdx_KUMIZU].Text = "○";
                                                    }
                                                    else
                                                    {
                                                        resultSheet.Cells[i, colIdx_KUMIZU].Text = "";
                                                    }
                                                    // The alignment is set on the cell's whole column,
                                                    // so every row, group headers included, is centred.
                                                    resultSheet.Cells[i, colIdx_KUMIZU].Column.HorizontalAlignment = CellHorizontalAlignment.Center;

                                                    //部品表のDBに登録されている値をセットする
                                                    hontaiValueList.Add(resultSheet.Cells[i, colIdx_HONTAI].Text);
                                                    kojiValueList.Add(resultSheet.Cells[i, colIdx_KOJI].Text);
                                                    hosyuValueList.Add(resultSheet.Cells[i, colIdx_HOSYU].Text);

                                                    //工事連絡書処理
                                                    string deltaNo = resultSheet.Cells[i, colIdx_DELTA_NO].Text == "" ? "0" : resultSheet.Cells[i, colIdx_DELTA_NO].Text;
                                                    string kaiteiNo = resultSheet.Cells[i, colIdx_ZOKUSEI_KAITEI_NO].Text == "" ? "0" : resultSheet.Cells[i, colIdx_ZOKUSEI_KAITEI_NO].Text;
                                                    // Only rows whose detail status is "0" are checked.
                                                    // If the delta is "1" and the revision is "2", the
                                                    // delta cell becomes "2", the delta and Zuban cells
                                                    // turn red, and one entry is added to
                                                    // kaiteiChangeList.
                                                    if (resultSheet.Cells[i, colIdx_MEISAI_STATUS].Text.Equals("0"))
                                                    {
                                                        if (!deltaNo.Equals(kaiteiNo))
                                                        {
                                                            // Delta番号を再セット	
                                                            resultSheet.Cells[i, colIdx_DELTA_NO].Text = kaiteiNo;
                                                            resultSheet.Cells[i, colIdx_DELTA_NO].ForeColor = System.Drawing.Color.Red;
                                                            resultSheet.Cells[i, colIdx_Zuban].ForeColor = System.Drawing.Color.Red;
                                                            // 改訂情報を保持
                                                            var HensuSet = new Dictionary<string, string>();
                                                            // Each entry records the header Zuban label, the
                                                            // row's KOBAN, the row's Zuban, the new revision
                                                            // number and the approval date, keyed by the
                                                            // constant names shown.
                                                            HensuSet.Add(TBW_RECORD.RECORD_ID.ToString(), Lbl_Zuban.Text);
                                                            HensuSet.Add(LabelId.LB0515.ToString(), resultSheet.Cells[i, colIdx_KOBAN].Text);
                                                            HensuSet.Add(TBW_E_BOM_MEISAI.ZUBAN.ToString() /* "ZUBAN" */, resultSheet.Cells[i, colIdx_Zuban].Text);
                                                            HensuSet.Add(CON_COLUMN_ZOKUSEI_KAITEI_NO, kaiteiNo);
                                                            HensuSet.Add(TBW_RECORD.SHONIN_DATE.ToString(), resultSheet.Cells[i, colIdx_SHONIN_DATE].Text);
                                                            kaiteiChangeList.Add(HensuSet);
                                                            HensuSet = null;
                                                        }
                                                    }

                                                    rtb = null;
                                                    richTextCell = null;
                                                    deltaNo = null;
                                                    kaiteiNo = null;
                                                }
                                            }

                                            // The import handler and grouping run only after every
                                            // row has been processed, so the loop's indexes refer
                                            // to the sheet before grouping.
                                            imgImport_Click(imgImport, new EventArgs());

                                            groupOnSpread();

                                            kaiteiDataTable = null;
                                            meisaiDataTable = null;
                                            resultSheet = null;
                                        }

                                        seihinDataTable = null;
                                        docDataTable = null;
                                        headerTable = null;
                                        headerRow = null;
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are reported with the user id and form name and not rethrown, so
                    // the form still opens in whatever state it reached.
                    Task t = DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
                    await t;
                }
            }
            finally
            {
                // The cursor is reset here on every path, because the finally runs after the
                // returns and after the awaited report.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the registration dialog modally with StrPrmdltBuhinP set to "PRMTORHYO" and blocks
        /// until it closes. The dialog's result is not read. Exceptions are reported the same way
        /// as in the load handler.
        /// </summary>
        private async void Kizaibtnentry_Click(object sender, EventArgs e)
        {
            try
            {
                GP0001E_Kizaitourokuin Frmtourokuin = new GP0001E_Kizaitourokuin();

                // DataRowを渡す
                Frmtourokuin.StrPrmdltBuhinP = "PRMTORHYO";

                //情報登録ダイアログ起動
                Frmtourokuin.ShowDialog(this);
            }
            catch (Exception ex)
            {
                Task t = DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
                await t;
            }
        }

        /// <summary>
        /// Re-fits detail row heights after a cell's data changes; errors from adjustMeisaiHeight
        /// are reported and swallowed so editing continues.
        /// </summary>
        private async void cellDataChange(object sender, EventArgs e)
        {
            try
            {
                adjustMeisaiHeight();
            }
            catch (Exception ex)
            {
                Task t = DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
                await t;
            }
        }
    }
}
