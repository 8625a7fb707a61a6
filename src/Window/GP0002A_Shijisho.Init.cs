/*
 * Loads an instruction sheet into the edit form and sets up the form's detail grid and attachment
 * control. SearchLoadUpd posts one load request, either by the current header record id or by a
 * typed sheet number. Its response is passed to SetHeaderInfo, then SetMeisaiInfo, then
 * SetSubFileInfo, followed by screen refreshes. The call order matters because SetHeaderInfo sets
 * kaiteiNo and isCheckOut, and SetSubFileInfo reads them. Detail rows carry a screen sort number
 * in SORT_NO_GAMEN, which AddEmptyRowMeisaiTable and InsertRow keep in order. TenkaiBuhin calls
 * InsertRow once per returned parts entry to fill rows below the active row.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Common;
using DrawingManagementParking.Const;
using FarPoint.Win.Spread;
using Newtonsoft.Json.Linq;
using PdfSharp.Pdf;
using Stec.Common.Utility;
using Stec.FormControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    public partial class GP0002A_Shijisho : DmsBaseForm
    {
        #region メソッド
        #region 初期化処理
        /// <summary>
        /// 指示書明細スプレッド新規行追加
        /// </summary>
        /// <param name="dataTable">指示書明細DataTable</param>
        private void AddEmptyRowMeisaiTable(DataTable dataTable)
        {
            // The new row is tied to the current header record and revision. Its MEISAI_NO is the
            // table's current maximum plus CommonConst.NEXT_NUM.
            DataRow dataRow = dataTable.NewRow();
            dataRow[Const.TBW_SHIJISHO_MEISAI.RECORD_ID.ToString()] = recordIdShijishoHeader;
            dataRow[Const.TBW_SHIJISHO_MEISAI.SHIJISHO_KAITEI_NO.ToString()] = kaiteiNo;
            dataRow[Const.TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = GetMaxValue(dataTable, null, Const.TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()) + CommonConst.NEXT_NUM;
            dataRow[Const.TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString()] = CommonConst.OFF;
            dataRow[Const.TBW_SHIJISHO_MEISAI.ROW_ADD_FLG.ToString()] = CommonConst.ON;
            // The "*" gives the added row a visible marker in the grid, alongside the hidden
            // ROW_ADD_FLG.
            dataRow[ShijishoCommonFunc.SHIJISHO_MEISAI.ROW_ADD_FLG_VIEW.ToString()] = "*";
            dataRow[Const.TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString()] = CommonConst.OFF;
            // In an empty table the screen sort number starts at 100000, the same base
            // SetMeisaiInfo uses. Otherwise the row goes after the highest sort number: after
            // three loaded rows (100000 to 100002) it gets 100002 plus NEXT_NUM.
            if (dataTable.Rows.Count == 0)
            {
                dataRow[ShijishoCommonFunc.SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()] = 1 * 100000;
            }
            else
            {
                dataRow[ShijishoCommonFunc.SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()] = GetMaxValue(dataTable, null, ShijishoCommonFunc.SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()) + CommonConst.NEXT_NUM;
            }
            dataRow[ShijishoCommonFunc.SHIJISHO_MEISAI.ZUBAN_INFO_GET_FLG.ToString()] = CommonConst.OFF;
            dataTable.Rows.Add(dataRow);
            // The delete-last-row button state and the row colours depend on the row count, so
            // both are refreshed after the add.
            EnableJudgeBtn_DelLastRow();
            ChangeBackColorMaisaiSpread();
        }

        /// <summary>
        /// Returns the form to an unsaved state: registration status "0" with its default label,
        /// approval status "0" with an empty label, revision "0", not checked out, and isSaiban
        /// false.
        /// </summary>
        public void SetInitStatus()
        {
            isSaiban = false;
            Lbl_TourokuStatusName.Text = DmsLanguage.GetText(LabelId.DMP90132);
            tourokuStatusCD = "0";
            Lbl_ShoninStatusName.Text = string.Empty;
            shoninStatusCD = "0";
            isCheckOut = CommonConst.OFF;
            kaiteiNo = "0";
        }
        private void SearchLoadUpd(string shijishoNo = null)
        {
            // A null, empty or blank sheet number means an initial load by recordIdShijishoHeader.
            // Any other value loads the sheet with that number into the current record.
            bool isInitLoad = string.IsNullOrWhiteSpace(shijishoNo);
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.ProcId = ProcDefine.PROC_ID_DP003;
                fnc.SetCommonParams(req, ShijishoCommonFunc.PROC_TYPE.LOAD_UPD);
                if (isInitLoad)
                {
                    req.SetParams(ConstValueParking.ReqParams.RecordId, recordIdShijishoHeader);
                }
                else
                {
                    req.SetParams(ShijishoCommonFunc.REQ_SHIJI.ShijishoNo, shijishoNo);
                }
                // .Result waits on the calling thread until the post finishes. The form is filled
                // only when the post succeeds and the server returns no message id; otherwise the
                // method does nothing more.
                if (req.DoPostAsync().Result && string.IsNullOrWhiteSpace(req.ResMessageId))
                {
                    // When the response carries a main file, the whole form is filled from it by
                    // ImportShijishoInfoFromMainFile. The header, detail and attachment setters
                    // below are then skipped.
                    DmsRecordFile file = req.DeserializeObject<DmsRecordFile>(ShijishoCommonFunc.REQ_SHIJI.MainFileInfo.ToString());
                    if (file != null)
                    {
                        ImportShijishoInfoFromMainFile(file);
                        return;
                    }
                    // Header first: it sets kaiteiNo and isCheckOut, which SetSubFileInfo passes
                    // to the attachment control on an initial load.
                    SetHeaderInfo(req, isInitLoad);
                    SetMeisaiInfo(req, isInitLoad);
                    SetSubFileInfo(req, isInitLoad);
                    // isSaiban becomes true only here, after a successful load. SetInitStatus sets
                    // it back to false.
                    isSaiban = true;
                    this.SetGamenMode();
                    this.ChangeValue();
                    this.ChangeBackColorMaisaiSpread();
                    this.EnabledShijishoMaisaiSpread(false);
                    this.SetEnabledGamen();
                    this.EnableJudgeBtn_DelLastRow();
                    IsShow = true;
                    // The revision change list is shown only on an initial load, and only when it
                    // holds more rows than CommonConst.INIT_NUM.
                    if (isInitLoad)
                    {
                        DataTable dataTableKaiteiList = req.DeserializeObject<DataTable>(ShijishoCommonFunc.REQ_SHIJI.ZokuseiKaiteiChgList);
                        if (dataTableKaiteiList.Rows.Count > CommonConst.INIT_NUM)
                        {
                            fnc.ShowKaiteiChangeList(dataTableKaiteiList);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fills the header controls from the ShijishoHeader token of the response. On an initial
        /// load, revision, approval status, checkout flag and identifying fields come from the
        /// record info and the header. When another sheet is loaded by number, those controls keep
        /// their current values. The typed number becomes related sheet number 1, and related
        /// numbers 2 and 3 are cleared.
        /// </summary>
        public void SetHeaderInfo(DmsWebRequest req, bool isInitLoad)
        {
            JToken todo = req.ResJson[ShijishoCommonFunc.REQ_SHIJI.ShijishoHeader.ToString()];
            if (isInitLoad)
            {
                var record = fnc.GetRecordInfo(req);
                kaiteiNo = record[TBW_RECORD.KAITEI_NO];
                shoninStatusCD = record[TBW_RECORD.STATUS];
                Lbl_ShoninStatusName.Text = record[ShijishoCommonFunc.COLUMNS.STATUS_NAME];
                Lbl_ShoninDate.Text = record[TBW_RECORD.SHONIN_DATE];
                // isCheckOut is ON only when the record's CHECK_OUT value equals CommonConst.ON;
                // any other value, including a missing one, gives OFF.
                isCheckOut = CommonConst.ON.Equals(record[ShijishoCommonFunc.REQ_SHIJI.CHECK_OUT]) ? CommonConst.ON : CommonConst.OFF;
                tourokuStatusCD = todo[Const.TBW_SHIJISHO_HEADER.TOUROKU_KBN.ToString()]?.ToString();
                Lbl_TourokuStatusName.Text = todo[ShijishoCommonFunc.COLUMNS.TOROKU_NAME.ToString()]?.ToString();

                fnc.SetInitComboBox(req);
                Lbl_ShijishoNo.Text = todo[Const.TBW_SHIJISHO_HEADER.SHIJISHONO.ToString()].ToString();
                Cmb_SeihinKbn.SelectedValue = todo[Const.TBW_SHIJISHO_HEADER.SEIHIN_KBN.ToString()].ToString();
                Cmb_Bunsho.SelectedValue = todo[Const.TBW_SHIJISHO_HEADER.BUNSHO_CODE.ToString()].ToString();
                Txt_Sakuban.Text = todo[Const.TBW_SHIJISHO_HEADER.SAKUBAN.ToString()].ToString();
                Txt_Magoban.Text = todo[Const.TBW_SHIJISHO_HEADER.MAGOBAN.ToString()].ToString();
                Txt_HakkoName.Text = todo[Const.TBW_SHIJISHO_HEADER.HAKKO_NAME.ToString()].ToString();
                Txt_KanrenShijishoNo1.Text = todo[Const.TBW_SHIJISHO_HEADER.KANREN_SHIJISHONO_1.ToString()].ToString();
                Txt_KanrenShijishoNo2.Text = todo[Const.TBW_SHIJISHO_HEADER.KANREN_SHIJISHONO_2.ToString()].ToString();
                Txt_KanrenShijishoNo3.Text = todo[Const.TBW_SHIJISHO_HEADER.KANREN_SHIJISHONO_3.ToString()].ToString();
                string katashiki = ConvertUtility.ToString(todo[Const.TBW_SHIJISHO_HEADER.KATASHIKI.ToString()], string.Empty);
                string nonyusaki = ConvertUtility.ToString(todo[Const.TBW_SHIJISHO_HEADER.NONYUSAKI.ToString()], string.Empty);
                // The literal text "null" in model or delivery destination is shown as an empty
                // box.
                Txt_Katashiki.Text = "null".Equals(katashiki) ? string.Empty : katashiki;
                Txt_Nonyusaki.Text = "null".Equals(nonyusaki) ? string.Empty : nonyusaki;

            }
            else
            {
                // The number typed in the lookup box becomes related sheet number 1. It is read
                // here, before that box is cleared at the end of this method.
                Txt_KanrenShijishoNo1.Text = Txt_ShijishoNoYobidashi.Text;
                Txt_KanrenShijishoNo2.Text = string.Empty;
                Txt_KanrenShijishoNo3.Text = string.Empty;
            }

            // The mail group, reason, dates, check boxes, unit counts and remarks below are copied
            // in both load modes.
            Cmb_MailHaishinGroup.SelectedValue = todo[Const.TBW_SHIJISHO_HEADER.MAIL_GROUP_ID.ToString()].ToString();
            Txt_HakkoRiyu.Text = todo[Const.TBW_SHIJISHO_HEADER.HAKKO_RIYU.ToString()].ToString();
            Txt_Jisshi.Text = todo[Const.TBW_SHIJISHO_HEADER.JISSHI.ToString()].ToString();
            Cmb_BadCode.Text = todo[Const.TBW_SHIJISHO_HEADER.BAD_CODE.ToString()].ToString();
            Txt_BuhinhyoNo.Text = todo[Const.TBW_SHIJISHO_HEADER.BUHINHYO_NO.ToString()].ToString();
            Chk_GenzuTeiseiSumi.Checked = ConvertUtility.ToBoolean(todo[Const.TBW_SHIJISHO_HEADER.GENZU_TEISEI_SUMI.ToString()], false);
            Chk_GenzuTeiseiMi.Checked = ConvertUtility.ToBoolean(todo[Const.TBW_SHIJISHO_HEADER.GENZU_TEISEI_MI.ToString()], false);
            Chk_GenzuTeiseiFuyo.Checked = ConvertUtility.ToBoolean(todo[Const.TBW_SHIJISHO_HEADER.GENZU_TEISEI_FUYO.ToString()], false);
            Chk_GenzuTeiseiHikaeSumi.Checked = ConvertUtility.ToBoolean(todo[Const.TBW_SHIJISHO_HEADER.GENZU_TEISEI_HIKAESUMI.ToString()], false);
            Txt_Biko.Text = todo[Const.TBW_SHIJISHO_HEADER.BIKO.ToString()].ToString();
            Txt_DaisuD.Text = todo[Const.TBW_SHIJISHO_HEADER.DAISU_D.ToString()].ToString();
            Txt_DaisuC.Text = todo[Const.TBW_SHIJISHO_HEADER.DAISU_C.ToString()].ToString();
            Txt_DaisuB.Text = todo[Const.TBW_SHIJISHO_HEADER.DAISU_B.ToString()].ToString();
            Txt_DaisuA.Text = todo[Const.TBW_SHIJISHO_HEADER.DAISU_A.ToString()].ToString();
            Txt_Tokki.Text = todo["TOKKIJIKO"].ToString();
            // The arrangement sequence number is kept only on an initial load. Loading another
            // sheet by number clears it.
            if (isInitLoad)
            {
                Txt_Tehaiseqno.Text = todo["TEHAISEQNO"].ToString();
            }
            else
            {
                Txt_Tehaiseqno.Text = string.Empty;
            }

            // The mail check box is ticked only when TEHAI_SHIJIMAIL_FLG equals CommonConst.ON.
            Chk_MaileHaishin.Checked = CommonConst.ON.Equals(todo["TEHAI_SHIJIMAIL_FLG"].ToString());
            // The desired delivery date is read with the pattern "yyyy/MM/dd". If it parses, the
            // date picker's Value is set; if not, the raw text is placed in the control instead.
            DateTime? kiboNoki = fnc.InspectionDateTimeFormat(todo[Const.TBW_SHIJISHO_HEADER.KIBO_NOKI.ToString()].ToString(), "yyyy/MM/dd");
            if (!kiboNoki.HasValue)
            {
                Date_KiboNoki.Text = todo[Const.TBW_SHIJISHO_HEADER.KIBO_NOKI.ToString()].ToString();
            }
            else
            {
                Date_KiboNoki.Value = kiboNoki.Value;
            }
            fnc.SetHaifuSaki(todo);

            // After another sheet is loaded by number, the lookup box is emptied.
            if (!isInitLoad)
            {
                Txt_ShijishoNoYobidashi.Text = "";
            }

        }
        private void SetMeisaiInfo(DmsWebRequest req, bool isInitLoad)
        {
            // If the ShijishoMeisai table deserializes to null, the grid keeps whatever it was
            // showing before.
            DataTable dataTableMeisai = req.DeserializeObject<DataTable>(ShijishoCommonFunc.REQ_SHIJI.ShijishoMeisai);
            if (dataTableMeisai != null)
            {
                ComplementMeisaiTable(dataTableMeisai);
                // Each row gets sort number i + 100000 from its position, so rows 0, 1, 2 become
                // 100000, 100001, 100002. That gap leaves room for the +NEXT_NUM steps used by
                // AddEmptyRowMeisaiTable and InsertRow.
                for (int i = CommonConst.INIT_NUM; i < dataTableMeisai.Rows.Count; i++)
                {
                    DataRow dr = dataTableMeisai.Rows[i];
                    dr[ShijishoCommonFunc.SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()] = i + 100000;
                    if (!isInitLoad)
                    {
                        // Rows loaded from another sheet are moved onto the current header record
                        // id, so they are kept under this record.
                        dr[Const.TBW_SHIJISHO_MEISAI.RECORD_ID.ToString()] = recordIdShijishoHeader;
                    }
                }
                // A sheet with no detail rows still gets one blank row to edit.
                if (dataTableMeisai.Rows.Count == 0)
                {
                    this.AddEmptyRowMeisaiTable(dataTableMeisai);
                }
                // The grid is bound to the table returned by fnc.SetKouban, not to dataTableMeisai
                // directly.
                Spr_ShijishoMeisai.DataSource = fnc.SetKouban(dataTableMeisai); ;
            }
        }
        private void SetSubFileInfo(DmsWebRequest req, bool isInitLoad)
        {
            // On an initial load, the attachment control is pointed at the current record and
            // revision. It is editable only when isCheckOut is ON.
            if (isInitLoad)
            {
                Con_AddedFiles.DispRecordId(recordIdShijishoHeader);
                Con_AddedFiles.DispKaiteiNo(kaiteiNo);
                Con_AddedFiles.DispEditable(CommonConst.ON.Equals(isCheckOut));
                Con_AddedFiles.SetRecordId();
            }
            else
            {
                DataTable dataTableSubFile = req.DeserializeObject<DataTable>(ShijishoCommonFunc.REQ_SHIJI.ShijishoAddedFiles);
                dataTableSubFile = fnc.ComplementFileDataTable(dataTableSubFile);
                // When another sheet is loaded, the attachment grid's bound table is emptied
                // before the folder prompt. Cancelling the prompt therefore leaves no attachments
                // listed.
                DataTable attachment = (DataTable)((FpSpread)Con_AddedFiles.Spd_FileRelated).ActiveSheet.DataSource;
                attachment.Rows.Clear();
                if (dataTableSubFile.Rows.Count != 0)
                {
                    // If the other sheet has files, message IP0006 is shown and the user is asked
                    // for a folder to download them into.
                    DMSMessageBox.ShowMessage("IP0006");
                    FolderBrowserDialog fbd = new FolderBrowserDialog()
                    {
                        Description = "フォルダを指定してください。"
                    , SelectedPath = string.Empty
                    , ShowNewFolderButton = true
                    };
                    if (fbd.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    string dirPath = fbd.SelectedPath;
                    List<string> filePaths = new List<string>() { };
                    foreach (DataRow attachmentData in dataTableSubFile.Rows)
                    {
                        // KAITEI_NO goes through int.Parse, so a non-numeric revision value
                        // throws. RECORD_NAME comes from the label, which SetHeaderInfo does not
                        // change in this mode, so it holds the current sheet's number.
                        var fileInfo = new DmsRecordFile()
                        {
                            RECORD_ID = attachmentData["RECORD_ID"].ToString(),
                            KAITEI_NO = int.Parse(attachmentData["KAITEI_NO"].ToString()),
                            RECORD_NAME = Lbl_ShijishoNo.Text,
                            FILE_ID = attachmentData["FILE_ID"].ToString(),
                            FILE_NAME = attachmentData["FILE_NAME"].ToString(),
                            DOC_KIND_KBN = attachmentData["DOC_KIND_KBN"].ToString()
                        };
                        fileInfo.SetHiddenPath();
                        // Only files whose download succeeds are added, each by folder path plus
                        // Hidden_FileName, the name set by SetHiddenPath. Files that fail are
                        // skipped without a message.
                        if (fileInfo.DownloadSaveAt(this, dirPath))
                        {
                            string filePath = Path.Combine(dirPath, fileInfo.Hidden_FileName);
                            filePaths.Add(filePath);
                        }
                    }
                    // The control's addKanrenFile is called only when at least one download
                    // succeeded.
                    if (filePaths.Count > CommonConst.INIT_NUM)
                    {
                        Con_AddedFiles.addKanrenFile(filePaths.ToArray());
                    }
                }
            }

        }
        private void InitForm()
        {
            // The attachment control starts read-only with multi-select on, using the shared
            // filter list and an Excel/PDF file dialog filter. SetSubFileInfo enables editing
            // later, after an initial load of a checked-out record.
            Con_AddedFiles.DispEditable(false);
            Con_AddedFiles.DispForm(this);
            Con_AddedFiles.SetRecordId();
            Con_AddedFiles.isMulti(true);
            Con_AddedFiles.filter(fnc.FilterList);
            Con_AddedFiles.filterDialog("Excelブック(*.xls;*.xlsx)|*.xls;*.xlsx|PDF(*.pdf)|*.pdf");
            this.SetIcon();
            this.SetLabel();
            this.InitSpread();
        }
        private void SetIcon()
        {
            // All three section header images start as fnc.ImgMinus, and the model view label and
            // text box start hidden.
            Img_ShijishoHeader.Image = fnc.ImgMinus;
            Lbl_View_Katashiki.Visible = false;
            Txt_View_Katashiki.Visible = false;
            Img_SeisakuOrder.Image = fnc.ImgMinus;

            Img_Tokki.Image = fnc.ImgMinus;
        }
        private void SetLabel()
        {
            Chk_GenzuTeiseiSumi.Text = DmsLanguage.GetText(LabelId.DMX90022);
            Chk_GenzuTeiseiMi.Text = DmsLanguage.GetText(LabelId.DMX90023);
            Chk_GenzuTeiseiFuyo.Text = DmsLanguage.GetText(LabelId.DMX90024);
            Chk_GenzuTeiseiHikaeSumi.Text = DmsLanguage.GetText(LabelId.DMX90025);
        }
        /// <summary>
        /// Event handlers are added on every call, so calling this a second time makes each Change
        /// and CellClick fire its handler twice. InitForm is the caller shown here.
        /// </summary>
        private void InitSpread()
        {
            fnc.InitSpread(listConfAry);
            this.Spr_ShijishoMeisai.Change += Spr_ShijishoDetailInfo_Change;
            this.Spr_ShijishoMeisai.CellClick += (s, ev) => this.ShowContextMenuStrip(ev);
        }
        /// <summary>
        /// 行の挿入
        /// </summary>
        /// <param name="rowIndex">行</param>
        /// <param name="insertUp">上に挿入</param>
        private void InsertRow(int rowIndex, bool insertUp)
        {
            // The clicked row's screen sort number is read from the grid text with int.Parse, so a
            // blank or non-numeric cell throws.
            int index = int.Parse(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, (int)meisaiColumnIndex.SORT_NO_GAMEN].Text);
            // The field dataSource is reset to the table currently bound to the grid before the
            // new row is built.
            dataSource = (DataTable)((FarPoint.Win.Spread.FpSpread)this.Spr_ShijishoMeisai).ActiveSheet.DataSource;
            DataRow dataRow = dataSource.NewRow();

            dataRow[Const.TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = GetMaxValue(dataSource, null, Const.TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()) + CommonConst.NEXT_NUM;
            dataRow[Const.TBW_SHIJISHO_MEISAI.ROW_ADD_FLG.ToString()] = CommonConst.ON;
            dataRow[Const.TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString()] = CommonConst.OFF;
            dataRow[Const.TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString()] = CommonConst.OFF;
            dataRow[ShijishoCommonFunc.SHIJISHO_MEISAI.ZUBAN_INFO_GET_FLG.ToString()] = CommonConst.OFF;
            dataRow[Const.TBW_SHIJISHO_MEISAI.RECORD_ID.ToString()] = recordIdShijishoHeader;
            dataRow[Const.TBW_SHIJISHO_MEISAI.SHIJISHO_KAITEI_NO.ToString()] = kaiteiNo;
            // The new row's sort value is the clicked row's value when inserting above, or that
            // value plus NEXT_NUM when inserting below. IncrementTargetIntValue is called with the
            // same value before the new row takes it. For example, inserting below a row at 100003
            // gives the new row 100003 + NEXT_NUM.
            IncrementTargetIntValue(dataSource, ShijishoCommonFunc.SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString(), insertUp ? index : index + CommonConst.NEXT_NUM);
            dataRow[ShijishoCommonFunc.SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()] = insertUp ? index : index + CommonConst.NEXT_NUM;
            // The grid row index is used directly as the DataTable position: rowIndex places the
            // row above, rowIndex + 1 places it below.
            dataSource.Rows.InsertAt(dataRow, insertUp ? rowIndex : rowIndex + 1);
            // After rebinding, the active cell moves to the first column of the new row. Enabling,
            // values and colours are then refreshed for that row only.
            Spr_ShijishoMeisai.DataSource = fnc.SetKouban(dataSource);
            Spr_ShijishoMeisai.ActiveSheet.SetActiveCell(insertUp ? rowIndex : rowIndex + 1, CommonConst.INIT_NUM);
            fnc.EnabledShijishoMaisaiSpread(insertUp ? rowIndex : rowIndex + 1, false);
            ChangeValue(insertUp ? rowIndex : rowIndex + 1);
            this.ChangeBackColorMaisaiSpread(insertUp ? rowIndex : rowIndex + 1);
        }
        /// <summary>
        /// 再取得
        /// </summary>
        /// <param name="sender">送信ボタン</param>
        /// <param name="e">クリック</param>
        private void SaiShutoku(object sender, EventArgs e)
        {
            // Re-fetches drawing attributes and then maker and ordering information for the active
            // row, and recalculates that row's values. Any exception is shown through
            // ShowException.
            try
            {
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    int rowIndex = Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex;
                    SetZubanZokuseiInfo(rowIndex, false);
                    SetMakerAndHacchuJouhou(rowIndex, true);
                    ChangeValue(rowIndex);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        /// <summary>
        /// 部品展開
        /// </summary>
        /// <param name="sender">送信ボタン</param>
        /// <param name="e">クリック</param>
        private void TenkaiBuhin(object sender, EventArgs e)
        {
            // Asks the server to expand the parts list for the active row, sending its record id,
            // revision, work type and DataKbn. Each returned entry is inserted as a new row below.
            try
            {
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    int rowIndex = Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex;
                    string recordId = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.RECORD_ID_MEISAI].Text;
                    // This local kaiteiNo holds the active row's revision and hides the form's
                    // kaiteiNo field inside this method.
                    string kaiteiNo = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.KAITEI_NO].Text;
                    string sagyo = Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, meisaiColumnIndex.SAGYO].Text;
                    req.WebAPI = WebAPIDefine.WEB_DP003;
                    req.ProcId = ProcDefine.PROC_ID_BP011;
                    req.ProcName = DmsLanguage.GetText(LabelId.DM00100);
                    req.SetParams(ConstValueParking.ReqParams.ProcType.ToString(), ShijishoCommonFunc.PROC_TYPE.EXPAND_BUHINHYO.ToString());
                    req.SetParams(ConstValueParking.ReqParams.RecordId.ToString(), recordId);
                    req.SetParams(ConstValueParking.ReqParams.KaiteiNo.ToString(), kaiteiNo);
                    req.SetParams(ShijishoCommonFunc.REQ_SHIJI.Sagyo.ToString(), sagyo);
                    req.SetParams(ShijishoCommonFunc.REQ_SHIJI.DATA_KBN, DataKbn);
                    if (req.DoPostAsync(false).Result)
                    {
                        // A message id from the server is shown to the user, and no rows are
                        // inserted.
                        if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                            return;
                        }
                        var dataList = req.DeserializeObject<List<Dictionary<string, string>>>(ShijishoCommonFunc.REQ_SHIJI.TenkaiList.ToString());
                        int nextRowIndex = rowIndex;
                        // nextRowIndex moves down one step per entry, so the entries keep the
                        // server's order. With the active row at 4, three entries fill rows 5, 6
                        // and 7.
                        foreach (var data in dataList)
                        {
                            InsertRow(nextRowIndex, false);
                            Spr_ShijishoMeisai.ActiveSheet.Cells[nextRowIndex + 1, meisaiColumnIndex.ZUBAN].Text = data[ShijishoCommonFunc.REQ_SHIJI.ZUBAN.ToString()];
                            Spr_ShijishoMeisai.ActiveSheet.Cells[nextRowIndex + 1, meisaiColumnIndex.SAGYO].Text = data[ShijishoCommonFunc.REQ_SHIJI.SAGYOU.ToString()];
                            // Each expanded row starts with A set to "1", along with its drawing
                            // number and work type, before its attributes are fetched.
                            Spr_ShijishoMeisai.ActiveSheet.Cells[nextRowIndex + 1, meisaiColumnIndex.A].Text = "1";
                            // Attributes are fetched first, then values are recalculated, then
                            // maker and ordering data is fetched. SaiShutoku fetches maker data
                            // before recalculating.
                            SetZubanZokuseiInfo(nextRowIndex + 1, false);
                            ChangeValue(nextRowIndex + 1);
                            SetMakerAndHacchuJouhou(nextRowIndex + 1, true);
                            nextRowIndex += 1;
                        }
                        // The delete-last-row button is refreshed once after all entries are
                        // inserted. It is not refreshed when the server returns a message.
                        EnableJudgeBtn_DelLastRow();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion
        #endregion

    }
}
