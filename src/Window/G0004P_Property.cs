/*
 * Extends the shared property form with extra behaviour for the parking variant. It adds a
 * multi-drawing preview item to the main-file and history context menus. Without print rights, it
 * disables the "open with app" entries. It locks attribute cells that the server flags as not
 * updatable once they hold a value, and it renders the thumbnail from a file fetched through the
 * shared command object. Check-in saves go through their own sequence: validate, check for other
 * users' commits, confirm the CAD-to-PDF console when needed, upload, sort out partial errors,
 * then queue the surviving records for PDF conversion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagement.Window;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Print;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Utility;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Newtonsoft.Json;
using Stec.Common.Utility;
using Stec.Common.Log;
using Stec.FormControl;
using System.Net.Http;
using Stec.Common;
using DrawingManagementCommon.Files;
using DrawingManagementParking.Common;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// G0004P_属性画面の処理を行います。
    /// </summary>
    public class G0004P_Property : G0004_Property
    {
        /// <summary>
        /// The shared command singleton is cast to the parking subtype, so this field initializer
        /// throws InvalidCastException if the singleton was created as any other command type.
        /// </summary>
        private DmsCommandParking cmd = (DmsCommandParking)DrawingManagement.Common.DmsCommand.GetInstance();

        /// <summary>
        /// Stays null until the first check-in save loads it in saveProperties.
        /// HasCadPdfConvertTarget reads it without a null check, so it must only be called after
        /// that load succeeds.
        /// </summary>
        private List<string> convExtensions = null;

        /// <summary>
        /// Replaced only when the attribute-set request in setTabSpread succeeds with a continuable
        /// message. Otherwise it keeps its previous value, which is null before the first success.
        /// </summary>
        protected DataTable ZokuseiSetList = null;

        protected DataTable TeiseiRiyuList = null;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// G0004P_属性画面(PDF表示用)の初期処理
        /// </summary>
        /// <param name="argRecordIdList">レコードリスト</param>
        public G0004P_Property(string[] argRecordIdList) : base(argRecordIdList)
        {
            // Runs after the base constructor has built the inherited controls. It only resizes or
            // restyles those controls and hooks Form_KeyDown.
            InitializeComponent();
        }

        /// <summary>
        /// G0004P_属性画面(多重版PDF表示用)の初期処理
        /// </summary>
        /// <param name="argParams">パラメータ</param>
        /// <param name="zokuseiGroupId">属性グループID</param>
        /// <param name="folderId">フォルダID</param>
        public G0004P_Property(string[] argParams, string zokuseiGroupId, string folderId, bool isTempRegister) : base(argParams, zokuseiGroupId, folderId, isTempRegister)
        {
            // Same designer adjustments as the single-record constructor; the extra arguments are
            // handled entirely by the base constructor.
            InitializeComponent();
        }

        /// <summary>
        /// コンテキストメニューのZ0002_リファレンスメイン画面の文字列をコンテキストメニューに追加する
        /// </summary>
        protected override void initContextMenu()
        {
            // The base menus must exist before the loop below can find the history menu's parent
            // item by its label.
            base.initContextMenu();

            // The main-file menu gets the multi-drawing preview as a top-level item, wired to
            // loadMultiZumenPreview.
            context_mainFile.Items.Add(DmsLanguage.GetText(LabelId.XIV013P_Property_113), null,
                               new System.EventHandler(this.loadMultiZumenPreview));

            // The foreach cast requires every item in the history menu to be a ToolStripMenuItem.
            foreach (ToolStripMenuItem menuitem in context_rireki.Items)
            {
                // The parent is found by comparing its display text with the localized label, so
                // this only works if the base menu was built with the same language text.
                if (menuitem.Text.Equals(DmsLanguage.GetText(LabelId.MenubarLabel_0001)))
                {
                    menuitem.DropDownItems.Add(DmsLanguage.GetText(LabelId.XIV013P_Property_113), null,
                                       new System.EventHandler(this.loadMultiZumenPreview));
                }
            }

            // 印刷権限はなし
            if (!cmd.IsUserPrintOk())
            {
                // All three menus get the same treatment when the user lacks print permission.
                // ForbiddenOpen ignores a null menu.
                ForbiddenOpen(context_mainFile);
                ForbiddenOpen(context_subFile);
                ForbiddenOpen(context_rireki);
            }
        }

        /// <summary>
        /// アプリで開くメニューを無効にする
        /// </summary>
        /// <param name="menu">コンテキストメニュー</param>
        private void ForbiddenOpen(ContextMenuStrip menu)
        {
            // A null menu is skipped, so callers can pass menus that were never created.
            if (menu == null) return;

            // Only parents whose text matches one of these two localized labels are touched; every
            // other item is left enabled.
            List<string> strMenu = new List<string>()
            {
                DmsLanguage.GetText(LabelId.MenubarLabel_0001),
                DmsLanguage.GetText(LabelId.TitleWindow_Edit),
            };

            foreach (ToolStripMenuItem menuitem in menu.Items)
            {
                if (strMenu.Contains(menuitem.Text))
                {
                    // A parent with a submenu has only its "open with app" child disabled. A
                    // parent with no children is disabled as a whole.
                    if (menuitem.DropDownItems != null && menuitem.DropDownItems.Count > 0)
                    {
                        foreach (ToolStripMenuItem item in menuitem.DropDownItems)
                        {
                            if(DmsLanguage.GetText(LabelId.OpenWithApp) == item.Text)
                            {
                                item.Enabled = false;
                                // Stops at the first matching child, so at most one child per
                                // parent is disabled.
                                break;
                            }
                        }
                    }
                    else
                    {
                        menuitem.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// 指定されたSpreadテーブル（動的属性値）を作成します。
        /// </summary>
        /// <param name="table">テーブル用のデータ</param>
        /// <param name="sheet">作業領域</param>
        /// <param name="name">シート名</param>
        protected override void setTabSpread(DataTable table, SheetView sheet, string name, TabPage page)
        {
            // The base call fills the sheet one row per table row. The loop below relies on sheet
            // row N matching table row N when it locks cells.
            base.setTabSpread(table, sheet, name, page);
            int rowNo;

            // 属性集情報の取得
            using (var web = new DmsWebRequest(this))
            {
                web.WebAPI = CustomWebAPI.G0004_GetData;
                web.ProcId = ProcDefine.Seigyo;
                web.Language = SystemVariable.ApplicationLanguage;

                // Asks the server for the attribute-set data of the displayed record and revision.
                // The search type selects which data set is returned.
                web.SetParams(JSON.RecordId.ToString(), this.recordIdDisp);
                web.SetParams(JSON.KaiteiNo.ToString(), this.revisionDisp.ToString());
                web.SetParams(JSON.SearchType.ToString(), "ZOKUSEISETP");

                //送信中は、動作不可
                Task<bool> postTask = web.DoPostAsync(true);
                // Reading Result blocks until the post completes, so the sheet is adjusted only
                // after the response is in.
                if (postTask.Result)
                {
                    // Only a continuable message replaces the list. On failure the previous list,
                    // or null, is used for locking below.
                    if (DmsMessage.IsCanContinu(web.ResMessageId))
                    {
                        this.ZokuseiSetList = web.DeserializeObject<DataTable>(JSON.ZokuseiSetList.ToString());
                    }
                }
            }

            // グループごとに属性値を設定
            rowNo = 0;
            // Read-only forms skip the whole adjustment, because every cell there is already
            // governed by the read-only mode.
            if(isEditable)
            {
                foreach (DataRow item in table.Rows)
                {
                    var groupId = item["ZOKUSEI_GROUP_ID"].ToString();
                    var komokuId = item["ZOKUSEI_KOMOKU_ID"].ToString();

                    if(this.ZokuseiSetList != null && this.ZokuseiSetList.Rows.Count > 0)
                    {
                        // 更新不可で値が設定されている属性は編集不可にする
                        DataRow[] setList = this.ZokuseiSetList.Select(string.Format("ZOKUSEI_KOMOKU_ID = '{0}'", komokuId));
                        // Only the first matching attribute-set row decides the lock for an item.
                        if (setList.Length > 0)
                        {
                            // Locks only when the flag is "1" and a non-blank value already
                            // exists. For example, flag "1" with value "" stays editable so the
                            // first value can still be entered.
                            if (("1".Equals(setList[0]["UPDATE_DISABLED_FLG"].ToString())
                                && !string.IsNullOrWhiteSpace(setList[0]["ZOKUSEI_VALUE"].ToString())))
                            {
                                // Column 1 is the value column of the attribute sheet.
                                sheet.Cells[rowNo, 1].Locked = true;
                            }
                        }
                    }

                    // This single group/item pair is unlocked for administrators. Because it runs
                    // after the lock above, it overrides that lock for them.
                    if(groupId == "ZG0000000000" && komokuId == "ZK0000000002")
                    {
                        if (UserInfo.GetInstance().AdminFlg)
                        {
                            sheet.Cells[rowNo, 1].Locked = false;
                        }
                    }

                    // Advances for every table row whatever branch ran, keeping the sheet row
                    // index aligned with the table row.
                    rowNo++;
                }
            }
        }

        /// <summary>
        /// コントロールの初期化を行います
        /// </summary>
        protected override void setControl()
        {
            // The base sets the button states first; this override can only disable check-in
            // further and reset print.
            base.setControl();

            // The parking check runs only when check-in is currently offered, which avoids
            // building the main form needlessly.
            if(this.Btn_CheckIn.Visible && this.Btn_CheckIn.Enabled)
            {
                // A temporary main form is created just to ask whether any of the records is in
                // parking; the using block disposes it straight away.
                using(G0002P_Main pMain = new G0002P_Main())
                {
                    if(pMain.isContainsParking(this._recordIdList))
                    {
                        this.Btn_CheckIn.Enabled = false;
                    }
                }
            }
            // Overwrites whatever the base set for the print button, using only the user's print
            // permission.
            this.Btn_Print.Enabled = cmd.IsUserCanPrint();
        }

        /// <summary>
        /// 指定されたPDFファイルを、PDFビューア表示用に準備してから起動します。
        /// </summary>
        /// <param name="recordId">レコードID</param>
        /// <param name="kaiteiNo">改訂No</param>
        protected override void loadPdfFile(string recordId, int kaiteiNo)
        {
            // Builds a minimal file descriptor (record, revision, name) and lets the command
            // object fetch and open a displayable file for it.
            var file = new DmsRecordFile();
            file.RECORD_ID = recordId;
            file.KAITEI_NO = kaiteiNo;
            // The record name comes from the first row of the displayed properties, with "" passed
            // as the fallback.
            file.RECORD_NAME = ConvertUtility.ToString(this.propertiesDisp.Rows[0][$"{TBW_RECORD.RECORD_NAME}"], "");
            cmd.OpenDisplayableRefFile(this, file);
        }


        /// <summary>
        /// PDFのサムネイル画像を取得する
        /// </summary>
        protected override void getPDFThumbnail()
        {
            //初期化
            this.pdfPath = null;
            // The preview is cleared before any fetch, so a failed fetch leaves an empty, hidden
            // picture box.
            this.Pic_Thumbnail.Hide();
            if (this.Pic_Thumbnail.Image != null)
                this.Pic_Thumbnail.Image.Dispose();
            this.Pic_Thumbnail.Image = null;
            this.Pic_Thumbnail.Dock = DockStyle.Fill;
            // With the Adobe control enabled, it is hidden, sized to the panel and reset by
            // loading a fixed name and clearing its source.
            if (OptionSettings.IsUserAdobeControl())
            {
                this.Pdf_Thumbnail.Hide();
                this.Pdf_Thumbnail.Size = this.Pnl_Thumbnail.Size;
                this.Pdf_Thumbnail.LoadFile("Empty");
                this.Pdf_Thumbnail.src = null;
            }

            // Unsubscribed before any later re-subscription, so repeated calls never attach the
            // click handler twice.
            this.Pic_Thumbnail.Click -= Pic_Thumbnail_ImageClick;

            // A new file is fetched unless updStatus is 1 and the revision is current. In that
            // case pdfPath stays null and the no-file branch below runs.
            if (updStatus != 1 || !isCurrent)
            {
                System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
                sw.Start();
                // FILE_NAME starts as the record name and is overwritten by the main file's
                // FILE_VERSION if a main file row exists.
                DmsRecordFile tmpFile = new DmsRecordFile();
                tmpFile.RECORD_ID = this.recordIdDisp;
                tmpFile.KAITEI_NO = this.revisionDisp;
                tmpFile.FILE_NAME = ConvertUtility.ToString(this.propertiesDisp.Rows[0][$"{TBW_RECORD.RECORD_NAME}"], "");
                DataTable tmpTable = this.fileListDisp.Clone();
                // At most one row (the first non-deleted main file) is imported, so the loop below
                // runs zero or one time.
                DataRow[] tmpRows = this.fileListDisp.Select("MAIN_FILE_FLG = '1' and DEL_FLG = '0'");
                if (tmpRows.Length > 0) tmpTable.ImportRow(tmpRows[0]);
                foreach (DataRow row in tmpTable.Rows)
                {
                    tmpFile.FILE_NAME = row[$"{TBW_FILE.FILE_VERSION}"].ToString();
                    tmpFile.DOC_KIND_KBN = row[$"{TBW_FILE.DOC_KIND_KBN}"].ToString();
                }
                // A null result or a failed download leaves pdfPath null; both cases end in the
                // no-file display path.
                DmsRecordFile pdfFile = cmd.GetDisplayableRefFile(this, cmd.GetString(StringName.RefrenceZudo), tmpFile);
                if (pdfFile != null)
                {
                    if (pdfFile.DownloadPdf(this, false, false))
                        pdfPath = Path.Combine(pdfFile.Hidden_PdfPath, pdfFile.Hidden_PdfFileName);
                }
                sw.Stop();
                TimeSpan ts = sw.Elapsed;
                // Only the Seconds and Milliseconds parts are logged, so an elapsed 65.2 s appears
                // as 5 s 200 ms.
                StecLogger.Info(string.Format("新規PDFファイルの取得 : {0}秒 {1}ミリ秒", ts.Seconds, ts.Milliseconds));
            }

            int maxPage = 0;
            //属性ファイルの場合
            if (!string.IsNullOrWhiteSpace(pdfPath))
            {
                string extension = Path.GetExtension(pdfPath);

                // The extension is lowercased before comparison, so ".PDF" and ".pdf" both take
                // the PDF branch.
                if (DmsBuildProps.PdfExtends().Equals(extension.ToLower()))
                {
                    if (OptionSettings.IsUserAdobeControl())
                    {
                        // The Adobe control gets the path plus open parameters that hide the
                        // navigation panes and show the toolbar.
                        this.Pdf_Thumbnail.src = string.Format("{0}#navpanes=0&toolbar=1", pdfPath);
                        this.Pdf_Thumbnail.setLayoutMode("onecolumn");
                        this.Pdf_Thumbnail.Show();
                    }
                    else
                    {
                        // Without Adobe, PDFium supplies the page count and renders a single page.
                        maxPage = PDFiumApi.GetMaxPage(pdfPath);

                        if (maxPage > 0)
                        {
                            // Renders only when tiffCurPage is within 0..maxPage-1. For example,
                            // with maxPage 3 and tiffCurPage 3 nothing is rendered and the image
                            // stays null.
                            if (tiffCurPage >= 0 && tiffCurPage <= maxPage - 1)
                            {
                                Image img = PDFiumApi.GetPDFPageImage(pdfPath, tiffCurPage);
                                this.Pic_Thumbnail.Image = img;
                            }
                        }
                        else
                        {
                            // A zero page count falls back to letting the picture box load the
                            // file itself.
                            this.Pic_Thumbnail.LoadAsync(pdfPath);
                        }

                        this.Pic_Thumbnail.Click += Pic_Thumbnail_ImageClick;
                        this.Pic_Thumbnail.Show();
                    }
                }
                else
                {
                    // Non-PDF files such as images always start at page 0 and load asynchronously
                    // into the picture box.
                    tiffCurPage = 0;
                    this.Pic_Thumbnail.LoadAsync(pdfPath);
                    this.Pic_Thumbnail.Click += Pic_Thumbnail_ImageClick;
                    this.Pic_Thumbnail.Show();
                }

            }
            else
            {
                // With no file, the reset Adobe control is shown empty, so the panel is not left
                // blank.
                if (OptionSettings.IsUserAdobeControl())
                {
                    this.Pdf_Thumbnail.Show();
                }
            }

            //画像表示の場合
            int maxPageCount = 0;
            // Page counting needs a visible picture box with an image. PictureBox.LoadAsync may
            // not have set Image yet at this point, and then the count stays 0.
            if (Pic_Thumbnail.Visible && Pic_Thumbnail.Image != null)
            {
                if (DmsBuildProps.TiffExtends().Equals(Path.GetExtension(pdfPath).ToLower()))
                {
                    // The TIFF file is opened again only to count frames; the using block releases
                    // the file handle afterwards.
                    using (System.Drawing.Image tiffImage = System.Drawing.Image.FromFile(pdfPath))
                    {
                        maxPageCount = tiffImage.GetFrameCount(System.Drawing.Imaging.FrameDimension.Page);
                    }
                }
                else if (DmsBuildProps.PdfExtends().Equals(Path.GetExtension(pdfPath).ToLower()) && !OptionSettings.IsUserAdobeControl())
                {
                    // PDFium previews reuse the page count already read above. Adobe previews stay
                    // at 0 because paging is done inside the control.
                    maxPageCount = maxPage;
                }
            }

            // The page count drives the preview paging buttons; 0 is passed whenever paging does
            // not apply.
            setPreviewButtonControl(maxPageCount);
        }

        /// <summary>
        /// 改版履歴タブの履歴情報を取得して表示するイベントです
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント引数</param>
        protected override async void loadPropertyRireki(object sender, EventArgs e)
        {
            try
            {
                FarPoint.Win.Spread.SheetView sheet = Spd_Rireki.ActiveSheet;
                // The row is taken by the sheet's active index from its DataTable source, so sheet
                // row order must match the table row order.
                DataRow row = ((DataTable)sheet.DataSource).Rows[sheet.ActiveRowIndex];
                string recordId = this.recordIdDisp;
                string kaiteiNo = row[TBW_RECORD.KAITEI_NO.ToString()].ToString();

                // Both branches end with a fresh dialog for the selected revision. Any existing
                // one is disposed first, so only one history dialog is open at a time.
                if (propSub == null || propSub.IsDisposed)
                {
                    propSub = new G0004P_Dialog(recordId, kaiteiNo);
                    propSub.ShowForm(this);
                }
                else
                {
                    propSub.Dispose();
                    propSub = new G0004P_Dialog(recordId, kaiteiNo);
                    propSub.ShowForm(this);
                }
            }
            catch (Exception ex)
            {
                // Reports the exception with the current user id and form name instead of
                // rethrowing.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 属性群の属性値コントロールを作成
        /// </summary>
        /// <param name="row">行</param>
        /// <param name="groupId">属性群ID</param>
        /// <param name="groupName">属性群名</param>
        /// <param name="isCommon">共通属性フラグ</param>
        /// <returns>属性値リスト</returns>
        protected override DataTable createZokuseiKomokuTable(DataRow row, string groupId, string groupName, bool isCommon)
        {
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();
            // The attribute items are a nested table held in the row's ZOKUSEI_KOMOKU_LIST column.
            DataTable table = this.getDataTable(row, COLUMNS.ZOKUSEI_KOMOKU_LIST.ToString());

            // テーブル項目設定
            table.Columns.Add(COLUMNS.IS_READ_ONLY_MODE.ToString(), typeof(string));

            // 属性群情報の設定
            foreach (DataRow item in table.Rows)
            {
                item[$"{TBW_ZOKUSEI.ZOKUSEI_GROUP_ID}"] = groupId;
                item[$"{COLUMNS.ZOKUSEI_GROUP_NAME}"] = groupName;
                // Every item carries the form's mode: "0" when editable, "1" when read-only.
                item[$"{COLUMNS.IS_READ_ONLY_MODE}"] = isEditable ? "0" : "1";
            }

            // Only the common group gets the extra information rows appended after its own items.
            if (isCommon)
            {
                // ファイル名
                if (OptionSettings.IsRecordNameEditable())
                {
                    string value = propertiesDisp.Rows[0]["RECORD_NAME_MOD"].ToString();
                    // The record name row follows the form's edit mode; every other common info
                    // row below is always read-only.
                    createCommonInfoRow(table, DmsLanguage.GetText(LabelId.G0004P_46), value, !isEditable);
                }

                // 採番情報
                string saibanDt = this.propertiesDisp.Rows[0][COLUMNS.SAIBAN_DATE.ToString()].ToString();
                string saibanUser = this.propertiesDisp.Rows[0][COLUMNS.SAIBAN_USER_NAME.ToString()].ToString();
                // Numbering date and user are added as a pair, only when the date is non-blank;
                // the user value may still be blank.
                if (!string.IsNullOrWhiteSpace(saibanDt))
                {
                    createCommonInfoRow(table, DmsLanguage.GetText(LabelId.XV001P_03), saibanDt, true);
                    createCommonInfoRow(table, DmsLanguage.GetText(LabelId.XIV013P_115), saibanUser, true);
                }

                // メインファイル情報
                DataRow[] fileList;
                // Only a main file with a non-empty FILE_ID counts, and only the first such row is
                // shown.
                fileList = this.fileListDisp.Select("MAIN_FILE_FLG = '1' and FILE_ID <> ''");
                if (fileList.Length > 0)
                {
                    DataRow fileRow = fileList[0];
                    // Creation and update date and user of the main file are shown as four
                    // read-only rows.
                    createCommonInfoRow(table, DmsLanguage.GetText(LabelId.XIV013P_116), fileRow[TBW_FILE.CREATE_DATETIME.ToString()].ToString(), true);
                    createCommonInfoRow(table, DmsLanguage.GetText(LabelId.XIV013P_117), fileRow[COLUMNS.FILE_MAKE_USER_NAME.ToString()].ToString(), true);
                    createCommonInfoRow(table, DmsLanguage.GetText(LabelId.XIV013P_118), fileRow[TBW_FILE.UPDATE_DATETIME.ToString()].ToString(), true);
                    createCommonInfoRow(table, DmsLanguage.GetText(LabelId.XIV013P_119), fileRow[COLUMNS.FILE_UPD_USER_NAME.ToString()].ToString(), true);
                }

                // 履歴情報
                string updateDt = this.propertiesDisp.Rows[0][COLUMNS.CHECKIN_DATE.ToString()].ToString();
                string updateUser = this.propertiesDisp.Rows[0][COLUMNS.CHECKIN_USER_NAME.ToString()].ToString();
                // Check-in date and user are added as a pair, only when the date is non-blank.
                if (!string.IsNullOrWhiteSpace(updateDt))
                {
                    createCommonInfoRow(table, DmsLanguage.GetText(LabelId.XIV013P_08), updateDt, true);
                    createCommonInfoRow(table, DmsLanguage.GetText(LabelId.XIV013P_120), updateUser, true);
                }

                // 廃図情報
                DataTable tbl = this.searchProhibit();
                // searchProhibit makes a blocking server call each time a common table is built. A
                // null or empty result adds no prohibition rows.
                if (tbl != null && tbl.Rows.Count > 0)
                {
                    DataRow prow = tbl.Rows[0];
                    // Reason and remark are taken from the first prohibition row only.
                    createCommonInfoRow(table, DmsLanguage.GetText(LabelId.XIV013P_138), prow[$"{COLUMNS_P.HAIZU_RIYU}"].ToString(), true);
                    createCommonInfoRow(table, DmsLanguage.GetText(LabelId.XIV013P_139), prow[$"{COLUMNS_P.HAIZU_BIKO}"].ToString(), true);
                }
            }

            sw.Stop();
            TimeSpan ts = sw.Elapsed;
            // The log line names the group, so timings of separate groups can be told apart.
            StecLogger.Info(string.Format("{0}属性値コントロール用のテーブル取得 : {1}秒 {2}ミリ秒", groupName, ts.Seconds, ts.Milliseconds));

            return table;
        }


        /// <summary>
        /// 廃図情報の取得
        /// </summary>
        /// <returns>廃図情報テーブル</returns>
        private DataTable searchProhibit()
        {
            using (var web = new DmsWebRequest(this))
            {
                // Starts as an empty table, so a failed request or a server message returns zero
                // rows instead of null.
                DataTable prohibitList = new DataTable();

                web.WebAPI = CustomWebAPI.G0004_GetData;
                web.ProcId = ProcDefine.Seigyo;
                web.Language = SystemVariable.ApplicationLanguage;

                web.SetParams(JSON.RecordId.ToString(), recordIdDisp);
                web.SetParams(JSON.KaiteiNo.ToString(), revisionDisp.ToString());
                web.SetParams(JSON.SearchType.ToString(), "TYPE_PROHIBIT");

                Task<bool> postTask = web.DoPostAsync(true);
                // On a successful post, any message id is shown and treated as "no data"; the list
                // is read only when no message came back.
                if (postTask.Result)
                {
                    if (!string.IsNullOrWhiteSpace(web.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage(web.ResMessageId, web.ResMessageArgs);
                    }
                    else
                    {
                        prohibitList = web.DeserializeObject<DataTable>(JSON.ProhibitList.ToString());
                    }
                }
                else
                {
                    // On a failed post, a message is shown only if the server supplied one; the
                    // empty table is returned either way.
                    if (!string.IsNullOrWhiteSpace(web.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage(web.ResMessageId, web.ResMessageArgs);
                    }
                }

                return prohibitList;
            }
        }

        /// <summary>
        /// 多重版図面プレビューを起動
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント引数</param>
        protected void loadMultiZumenPreview(object sender, EventArgs e)
        {
            try
            {
                DmsRecordFile recordFile = new DmsRecordFile();
                // The viewer takes an array; this one-element array holds the single downloaded
                // file.
                DmsRecordFile[] files = new DmsRecordFile[1];
                recordFile.RECORD_ID = recordIdDisp;
                recordFile.KAITEI_NO = revisionDisp;
                recordFile.RECORD_NAME = ConvertUtility.ToString(this.propertiesDisp.Rows[0][$"{TBW_RECORD.RECORD_NAME}"], "");

                // While the history tab is visible, the revision of the selected history row
                // replaces the current one. A non-numeric value makes int.Parse throw, and the
                // catch below reports it.
                if (this.Page_Rireki.Visible)
                {
                    SheetView sheet = Spd_Rireki.ActiveSheet;
                    DataRow row = ((DataTable)sheet.DataSource).Rows[sheet.ActiveRowIndex];
                    recordFile.KAITEI_NO = int.Parse(row[$"{TBW_RECORD.KAITEI_NO}"].ToString());
                }

                DmsRecordFile pdfFile = cmd.GetDisplayableRefFile(this, DmsLanguage.GetText(LabelId.RefrenceZudo), recordFile, true);

                if (pdfFile != null)
                {
                    // The viewer is opened only after the download succeeds; otherwise the method
                    // ends quietly.
                    if (pdfFile.DownloadPdf(this, true))
                    {
                        files[0] = pdfFile;

                        DrawingManagementParking.Common.CommonAction.OpenG8001P(this, files);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in building, fetching or opening is shown to the user instead of
                // escaping the menu handler.
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// キー押下
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント引数</param>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The form sets KeyPreview, so this sees keys before the focused control and can
                // apply the open shortcut.
                SetShortcutKeys.ShortcutKeyOpen(e);
            }
            catch(Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// メイン画面Z0001に制御を戻す
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        protected override void G0004_Property_Shown(object sender, EventArgs e)
        {
            try
            {
                // In the designer, or when isShow is false, the base Shown handling runs.
                // Otherwise the base is skipped and the form is reparented to the main screen.
                if (DesignMode || !isShow)
                {
                    base.G0004_Property_Shown(sender, e);
                    return;
                }

                if (isShow)
                {
                    DrawingManagementParking.Common.CommonAction.SetParentToMain(this);
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 属性情報を整合性チェックして保存する
        /// </summary>
        /// <param name="isCheckin">チェックインか</param>
        protected override void saveProperties(bool isCheckin)
        {
            // Saves that are not check-ins use the base behaviour unchanged.
            if(!isCheckin)
            {
                base.saveProperties(isCheckin);
                return;
            }

            this.StatusMessage = "";
            // Both helpers are created up front but are used only at the end, to queue PDF
            // conversion.
            DmsCheckInUpload_Parking checkInUpload = new DmsCheckInUpload_Parking(this);
            CadToPdf cadToPdf = new CadToPdf();

            // Screen input is copied into the update tables only when editable. A read-only form
            // goes on to validation and upload with the data it already holds.
            if (isEditable)
            {
                // チェックが全て正常だったら登録処理を行う
                checkInput();

                // 入力内容をデータテーブルに保存
                savePropertyData();

                // 属性ファイルタブ一覧の値取得
                saveFileData();
            }

            // 処理名
            string procMsg = DmsLanguage.GetText(isCheckin ? LabelId.XIV013P_Property_002 : LabelId.XIV013P_Property_007);

            // On a failed check, the offending item is highlighted, the input is re-checked in
            // non-registering mode, and nothing is sent.
            if (!checkAllData(out int result, out int rowNo, out string itemName, procMsg))
            {
                setPropertyDisp(result, rowNo, itemName);
                checkInput(false);

                return;
            }

            // 排他チェック
            if (!getRecordChanges(out List<string> committedRecords))
            {
                // A failed exclusive check ends the save before anything is uploaded.
                return;
            }

            // 存在削除チェック
            if (committedRecords.Count > 0)
            {
                // If other users have committed some records, the save is abandoned: E0114 is
                // shown and those records are reloaded.
                DMSMessageBox.ShowMessage("E0114");
                this.refreshCommitedRecordList(committedRecords);
            }
            else
            {
                // CAD to PDF対象の拡張子取得
                if(convExtensions == null)
                {
                    // The extension list is fetched once per form. If the fetch reports failure,
                    // the save stops before any upload.
                    if(!cmd.GetCadConvertExtensionList(this, out convExtensions))
                    {
                        return;
                    }
                }

                // consoleファイルの存在チェック
                if(HasCadPdfConvertTarget())
                {
                    // The console check runs only when some updated record has a convertible file;
                    // a missing console stops the save before upload.
                    if(!cadToPdf.CheckConsoleExists())
                    {
                        return;
                    }
                }

                // 属性情報ファイルの登録
                if (!this.uploadHiddenMainFile())
                {
                    // If the hidden main file upload fails, the save stops before the property
                    // request is sent.
                    return;
                }

                // ファイル情報内容を取得する
                List<DmsFileUploadItem> tmpFiles = this.getUploadFileList();

                // Upload処理
                using (var web = new DmsWebRequest(this))
                {
                    // The file-upload endpoint is used when there are files to send, otherwise the
                    // plain property endpoint; the send call below follows the same choice.
                    web.WebAPI = tmpFiles.Count > 0 ? CustomWebAPI.G0004_PropertyFileUpload : CustomWebAPI.G0004_Property;
                    web.ProcId = ProcDefine.Update;
                    web.ProcName = procMsg;
                    web.Language = SystemVariable.ApplicationLanguage;

                    // 更新情報
                    web.SetParams(JSON.PropertiesList.ToString(), this.propertiesListUpdate);
                    // In this path the flag is always "1", because non-check-in saves returned at
                    // the top.
                    web.SetParams(JSON.CheckInFlg.ToString(), isCheckin ? "1" : "0");
                    web.SetParams(JSON.Sysdate.ToString(), this._sysdate);

                    // 送信
                    Task<bool> postTask = tmpFiles.Count > 0 ? web.FileuploadAsync(tmpFiles) : web.DoPostAsync(false);

                    // 終了判定用フラグ
                    bool isClose = false;

                    // リスト初期化
                    List<string> refreshRecords = null;
                    List<DmsRecordFile> uploadedFiles = null;
                    Dictionary<string, string> changedTempIds = null;
                    // The error lists start empty rather than null. The code after the response
                    // can then check them without knowing which branch filled them.
                    List<DmsRecordFile> errorFiles = new List<DmsRecordFile>();
                    List<DmsRecordFile> errorRecords = new List<DmsRecordFile>();

                    // HTTPリクエストに成功した場合
                    if (postTask.Result)
                    {

                        // With no files there are no file errors, so the file-error check below is
                        // skipped.
                        bool isSucceed = tmpFiles.Count == 0;

                        // Set as soon as a response arrives, even if it carries an error message,
                        // so the data counts as changed.
                        this.isUpdated = true;

                        // 更新対象レコード情報
                        refreshRecords = web.DeserializeObject<List<string>>(JSON.RefreshRecords.ToString());

                        // アップロードしたファイル
                        uploadedFiles = web.DeserializeObject<List<DmsRecordFile>>("UploadedFiles");

                        // 暫定登録から恒久に変更されたレコードID
                        changedTempIds = web.DeserializeObject<Dictionary<string, string>>("RegisteredTempRecords");

                        // A message id on a successful post is shown; isClose stays false, so the
                        // form is not reinitialized.
                        if (!string.IsNullOrWhiteSpace(web.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage(web.ResMessageId, web.ResMessageArgs);
                        }
                        else
                        {
                            if (!isSucceed)
                            {
                                // エラーファイルをチェック
                                errorFiles = web.DeserializeObject<List<DmsRecordFile>>("ErrorFiles");
                                // Any file errors are listed and isSucceed stays false, so the
                                // record-error check is skipped.
                                if(errorFiles != null && errorFiles.Count > 0)
                                {
                                    DMSMessageBox.ShowProccessErrorBulk(web.ProcName, errorFiles);
                                }
                                else
                                {
                                    isSucceed = true;
                                }
                            }

                            if (isSucceed)
                            {
                                // エラーレコードをチェック
                                errorRecords = web.DeserializeObject<List<DmsRecordFile>>("ErrorRecords");
                                // Only when there are no record errors either does the save count
                                // as fully successful.
                                if (errorRecords != null && errorRecords.Count > 0)
                                {
                                    DMSMessageBox.ShowProccessErrorBulk(web.ProcName, errorRecords);
                                }
                                else
                                {
                                    isClose = true;
                                }
                            }
                        }
                    }
                    else if (web.ResJson != null)
                    {
                        // A failed post that still carries JSON is read the same way, so a partial
                        // result still refreshes records and cleans up uploaded files.
                        this.isUpdated = true;

                        // 更新対象レコード情報
                        refreshRecords = web.DeserializeObject<List<string>>(JSON.RefreshRecords.ToString());

                        // アップロードしたファイル
                        uploadedFiles = web.DeserializeObject<List<DmsRecordFile>>("UploadedFiles");

                        // 暫定登録から恒久に変更されたレコードID
                        changedTempIds = web.DeserializeObject<Dictionary<string, string>>("RegisteredTempRecords");

                        DMSMessageBox.ShowMessage(web.ResMessageId, web.ResMessageArgs);
                    }

                    // アップロードされたファイルを削除する
                    if (uploadedFiles != null && uploadedFiles.Count > 0)
                    {
                        // Uploaded main files are passed for deletion whatever the overall
                        // outcome, including partial failure.
                        this.deleteUploadedMainFiles(uploadedFiles);
                    }

                    // エラーが発生したら、それ以降の処理がしない
                    if (isClose)
                    {
                        // 成功メッセージを表示
                        DMSMessageBox.ShowMessage("I0001", web.ProcName);

                        // 暫定レコードIDを置き換える
                        if (changedTempIds.Keys.Count > 0)
                            changeTempRecordIds(changedTempIds);

                        // 登録直後の場合
                        if (isRegisterMode)
                        {
                            // レコードIDを全て置き換える
                            List<string> recordIds = new List<string>();
                            foreach (DataRow dataRow in propertiesListUpdate.Rows)
                            {
                                recordIds.Add(dataRow[$"{TBW_RECORD.RECORD_ID}"].ToString());
                            }
                            // After registration, the form's record list becomes the ids currently
                            // held in the update table, in row order.
                            this._recordIdList = recordIds.ToArray();
                            // Leaving register mode here means a later save follows the normal
                            // update path.
                            this.isRegisterMode = false;
                            if (isCheckin)
                            {
                                base.setGamenMode(GAMEN.SHOUSAI);
                            }
                            else
                            {
                                base.setGamenMode(GAMEN.HENSHUU);
                            }
                        }

                        // Reinitializes all controls so the screen shows the saved state.
                        base.initControl(true);
                    }
                    else if (refreshRecords != null && refreshRecords.Count > 0)
                    {
                        // レコードIDを変えた必要がある場合
                        if (changedTempIds.Keys.Count > 0)
                            changeTempRecordIds(changedTempIds);

                        // 属性情報をリモートに更新する
                        this.refreshCommitedRecordList(refreshRecords);
                    }

                    // 処理結果が成功・失敗・一部失敗にかかわらず、更新対象になったレコードをCAD to PDF変換のリストに追加する
                    if(refreshRecords != null && refreshRecords.Count > 0)
                    {
                        // 一部失敗の場合はエラーレコードを除外する
                        if (errorFiles != null && errorFiles.Count > 0)
                        {
                            // Records with failed files are dropped from conversion. For example,
                            // refresh [R1,R2,R3] with an error on R2 leaves [R1,R3].
                            foreach (DmsRecordFile file in errorFiles)
                            {
                                refreshRecords.RemoveAll(x => x.Equals(file.RECORD_ID));
                            }
                        }

                        if(errorRecords != null && errorRecords.Count > 0)
                        {
                            foreach (DmsRecordFile file in errorRecords)
                            {
                                refreshRecords.RemoveAll(x => x.Equals(file.RECORD_ID));
                            }
                        }

                        // Nothing is queued when every refreshed record had an error.
                        if (refreshRecords.Count == 0) return;

                        // CAD to PDFリストに追加
                        checkInUpload.UploadPdfConvertFiles(refreshRecords.ToArray(), cadToPdf);
                    }
                }
            }
        }

        /// <summary>
        /// CAD to PDF 対象ファイルが存在するかチェック
        /// </summary>
        /// <returns>存在すればtrue</returns>
        private bool HasCadPdfConvertTarget()
        {
            // Only update rows whose UPD_STATUS is "1" are checked for convertible files.
            foreach(DataRow row in propertiesListUpdate.Rows)
            {
                // "1".Equals takes an object, so this matches only when the cell holds the string
                // "1"; an integer 1 would not match.
                if("1".Equals(row[COLUMNS.UPD_STATUS.ToString()]))
                {

                    // 選択リストからメインを特定する
                    DataTable bufFileList = getDataTable(row, COLUMNS.KANREN_FILE_LIST.ToString());

                    // ソート
                    DataView dv = bufFileList.DefaultView;
                    // Main file first, then sort key. The sorted copy is written back into the
                    // row, so this check also reorders that row's file list.
                    dv.Sort = $"{TBW_FILE.MAIN_FILE_FLG} DESC , {COLUMNS.SORT_KEY}";
                    bufFileList = dv.ToTable();
                    row[COLUMNS.KANREN_FILE_LIST.ToString()] = bufFileList;

                    // 選択リスト
                    DataRow[] fileRows = bufFileList.Select("DEL_FLG = '0' and PDF_CHANGE_KBN in ('0','1')", $"{TBW_FILE.MAIN_FILE_FLG} DESC , {COLUMNS.SORT_KEY}");

                    // Only non-deleted files with PDF_CHANGE_KBN '0' or '1' are considered.
                    foreach(DataRow r in fileRows)
                    {
                        // The kind is lowercased before the lookup, and List.Contains is
                        // case-sensitive, so the extension list must hold lowercase entries to
                        // match.
                        string extension = r[TBW_FILE.DOC_KIND_KBN.ToString()]?.ToString().ToLower();
                        if(convExtensions.Contains(extension))
                        {
                            // Returns on the first convertible file; later rows are not examined.
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #region "クラスの破棄"

        /// <summary>
        /// クラスの破棄を行います。
        /// </summary>
        /// <param name="disposing">破棄完了フラグ</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container here; the base disposes everything else.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region "Windows フォーム デザイナによって生成されたコード"

        /// <summary>
        /// Windows フォーム デザイナで必要なメソッドです。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(G0004P_Property));
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileMain_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileRelated_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_Rireki_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Thumbnail)).BeginInit();
            this.Tab_Property.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16)); // the form's image resource is not in the repository: a blank placeholder
            this.imageList1.Images.SetKeyName(0, "minus.gif");
            // 
            // Page_Common
            // 
            this.Page_Common.Location = new System.Drawing.Point(4, 27);
            this.Page_Common.Size = new System.Drawing.Size(482, 396);
            // 
            // Page_File
            // 
            this.Page_File.Location = new System.Drawing.Point(4, 27);
            this.Page_File.Size = new System.Drawing.Size(482, 396);
            // 
            // Spd_FileMain_Sheet1
            // 
            this.Spd_FileMain_Sheet1.SheetName = "Sheet1";
            this.Spd_FileMain_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spd_FileMain_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileMain_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spd_FileMain_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileMain_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_FileMain_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileMain_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileMain_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spd_FileMain_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileMain_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_FileMain_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileMain_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileMain_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spd_FileMain_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileMain_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_FileMain_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileMain_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileMain_Sheet1.DefaultStyle.Locked = false;
            this.Spd_FileMain_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileMain_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spd_FileMain_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileMain_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileMain_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spd_FileMain_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileMain_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spd_FileMain_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileMain_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileMain_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spd_FileMain_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileMain_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spd_FileMain_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileMain_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileMain_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spd_FileMain_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileMain_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spd_FileMain_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileMain_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileMain_Sheet1.SheetCornerStyle.Locked = false;
            this.Spd_FileMain_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileMain_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_FileMain_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileMain_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileMain_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Spd_FileRelated_Sheet1
            // 
            this.Spd_FileRelated_Sheet1.SheetName = "Sheet1";
            this.Spd_FileRelated_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spd_FileRelated_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.DefaultStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spd_FileRelated_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.Locked = false;
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileRelated_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_FileRelated_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Page_Rireki
            // 
            this.Page_Rireki.Location = new System.Drawing.Point(4, 27);
            this.Page_Rireki.Size = new System.Drawing.Size(482, 396);
            // 
            // Spd_Rireki_Sheet1
            // 
            this.Spd_Rireki_Sheet1.SheetName = "Sheet1";
            this.Spd_Rireki_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spd_Rireki_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_Rireki_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spd_Rireki_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_Rireki_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_Rireki_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_Rireki_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_Rireki_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spd_Rireki_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_Rireki_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_Rireki_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_Rireki_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_Rireki_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spd_Rireki_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_Rireki_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_Rireki_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_Rireki_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_Rireki_Sheet1.DefaultStyle.Locked = false;
            this.Spd_Rireki_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_Rireki_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spd_Rireki_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_Rireki_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_Rireki_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spd_Rireki_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_Rireki_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spd_Rireki_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_Rireki_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_Rireki_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spd_Rireki_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_Rireki_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spd_Rireki_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_Rireki_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_Rireki_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spd_Rireki_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_Rireki_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spd_Rireki_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_Rireki_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_Rireki_Sheet1.SheetCornerStyle.Locked = false;
            this.Spd_Rireki_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_Rireki_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_Rireki_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_Rireki_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spd_Rireki_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // G0004P_Property
            // 
            this.ClientSize = new System.Drawing.Size(1049, 609);
            this.KeyPreview = true;
            this.Name = "G0004P_Property";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileMain_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileRelated_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_Rireki_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Thumbnail)).EndInit();
            this.Tab_Property.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region "ENUM"

        /// <summary>
        /// [列orインデックス番号]:改訂履歴一覧定義情報
        /// </summary>
        protected enum COLUMNS
        {
            /// <summary>改定日</summary>
            RIREKI_DATE = 0,

            /// <summary>改訂No</summary>
            KAITEI_NO_DISP = 1,

            /// <summary>担当者</summary>
            TANTO_USER = 2,

            /// <summary>処理名</summary>
            PROC_NAIYO = 3,

            /// <summary>コメント</summary>
            USER_COMMENT = 4,

            /// <summary>訂正理由</summary>
            TEISEI_RIYU = 5,

            /// <summary>
            /// In the shown code these members are used through ToString() as DataTable column
            /// names, so renaming one changes which column is read or written.
            /// </summary>
            KOMOKU_LIST = 6,
            ZOKUSEI_KOMOKU_LIST = 7,
            KANREN_FILE_LIST = 8,
            SELECT_LIST = 9,
            SAIBAN_LIST = 10,
            UPD_STATUS = 11,
            SORT_KEY = 12,
            SORT_NO = 13,
            DEL_FLG = 14,
            UPD_FLG = 15,
            MOD_FLG = 16,
            ZOKUSEI_GROUP_NAME = 17,
            ZOKUSEI_KOMOKU_NAME = 18,
            FILE_MAKE_USER_NAME = 19,
            FILE_UPD_USER_NAME = 20,
            LOCAL_PATH = 21,
            IS_READ_ONLY_MODE = 22,
            SAIBAN_DATE = 23,
            FILE_NAME_DISP = 24,
            SAIBAN_USER_NAME = 25,
            CHECKIN_DATE = 26,
            CHECKIN_USER_NAME = 27,
            ZOKUSEI_VALUE = 28,
            LUMP = 29,
        }

        /// <summary>
        /// [列orインデックス番号]:廃図情報一覧定義情報
        /// </summary>
        protected enum COLUMNS_P
        {
            /// <summary>
            /// Read by name as columns of the prohibition table returned by searchProhibit.
            /// </summary>
            HAIZU_RIYU = 0,
            HAIZU_BIKO,
        }

        /// <summary>
        /// [列orインデックス番号]:JSON定義情報
        /// </summary>
        protected enum JSON
        {
            /// <summary>
            /// Member names are sent and read as JSON keys through ToString(), so renaming one
            /// changes the key exchanged with the server. Some response keys are passed as string
            /// literals instead.
            /// </summary>
            RecordIdList,
            DuplicatedList,
            FileList,
            KaiteiNoList,
            RirekiKaiteiNoList,
            ZokuseiSetList,
            ProhibitList,
            RegisterModeFlg,
            SearchType,
            ZokuseiGroupId,
            RecordId,
            KaiteiNo,
            FolderId,
            CheckInFlg,
            ValueKbnMainList,
            ValueKbnKanrenList,
            ZokuseiGroupList,
            PropertiesList,
            Property,
            Komoku,
            RecordRireki,
            TeiseiRiyuList,
            RefreshRecords,
            Shonin,
            CheckIn,
            Sysdate,
            ErrorRecords,
        }
        #endregion
    }
}
