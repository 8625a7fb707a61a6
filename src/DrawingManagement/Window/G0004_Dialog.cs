/*
 * Shows one KAITEI_NO of a record in a read-only dialog: attribute name/value pairs, the record's
 * file list split into main and related files, and a thumbnail of the reference file with page
 * buttons. The constructor loads the record at the given index before the form is shown, so a
 * caller can test IsShow and skip showing it. The Shown handler then sets the buttons, context
 * menus and thumbnail in that order, and the prev/next buttons repeat that sequence through
 * ShowRecord. PreviewControls holds the thumbnail and file-list logic that G0004_Property also
 * uses.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxAcroPDFLib;
using DrawingManagement.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 画面ID:G0004（属性の表示）
    /// レコードの一つの改訂の属性・ファイルと参照ファイルのサムネイルを表示する。複数のレコードを渡すと前後に切り替えられる。
    /// 表示内容は CustomWebAPI.G0004_GetData（GetData）の Property（一行）・Komoku（ZOKUSEI_KOMOKU_NAME, ZOKUSEI_VALUE）・FileList。
    /// </summary>
    public class G0004_Dialog : DmsBaseForm
    {
        /// <summary>
        /// Keys for the request parameters and the result tables in LoadRecord.
        /// </summary>
        protected enum JSON { RecordId, KaiteiNo, Property, Komoku, FileList }

        protected DmsTabControl Tab_Property;
        protected DmsSpread Spd_Property;
        protected DmsSpread Spd_FileMain;
        protected DmsSpread Spd_FileSub;
        protected Panel Pnl_Thumbnail;
        protected PictureBox Pic_Thumbnail;
        protected AxAcroPDF Pdf_Thumbnail;
        protected ContextMenuStrip context_mainFile;
        protected ContextMenuStrip context_subFile;
        protected DmsButton Btn_PrevRecord;
        protected DmsButton Btn_NextRecord;
        protected DmsButton Btn_PrevPage;
        protected DmsButton Btn_NextPage;
        protected DmsLabel Lbl_Page;
        protected DmsButton Btn_Print;
        protected DmsButton Btn_Close;

        /// <summary>
        /// Set only after a successful LoadRecord. Printing, the file menus and the thumbnail all
        /// read these, so they always describe the record on screen.
        /// </summary>
        protected string _recordId;
        protected int _kaiteiNo;
        /// <summary>表示中の改訂の情報（一行）</summary>
        protected DataTable property = new DataTable();
        /// <summary>
        /// komoku fills Spd_Property. fileList is the one table behind both file spreads and both
        /// context menus.
        /// </summary>
        protected DataTable komoku = new DataTable();
        protected DataTable fileList = new DataTable();
        /// <summary>サムネイルに表示している参照ファイル</summary>
        protected string pdfPath;
        /// <summary>サムネイルに表示しているページ（0 から）</summary>
        protected int tiffCurPage;
        /// <summary>
        /// The page count last returned by PreviewControls.Show. A value of 0 disables both page
        /// buttons and makes every MovePage step a no-op.
        /// </summary>
        private int pageCount;
        /// <summary>
        /// recordIds and kaiteiNos are parallel by position. kaiteiNos may be shorter, in which
        /// case an empty KaiteiNo is sent for the missing positions.
        /// </summary>
        private readonly List<string> recordIds = new List<string>();
        private readonly List<string> kaiteiNos = new List<string>();
        /// <summary>
        /// Position of the shown record in recordIds. It changes only when a load succeeds.
        /// </summary>
        private int index;

        /// <summary>表示できる内容を読み込めたか</summary>
        public bool IsShow { get; protected set; }
        public string RecordId => _recordId;
        public string KaiteiNo => _kaiteiNo.ToString();

        /// <summary>
        /// No record is requested, so IsShow stays false.
        /// </summary>
        public G0004_Dialog() : this(new List<string>(), new List<string>(), 0) { }

        public G0004_Dialog(string recordId, string kaiteiNo) : this(new List<string> { recordId }, new List<string> { kaiteiNo }, 0) { }

        /// <summary>
        /// Null lists become empty lists. When recordIdList is not empty, index must be a valid
        /// position in it, because LoadRecord reads recordIds[i] directly.
        /// </summary>
        public G0004_Dialog(List<string> recordIdList, List<string> kaiteiNoList, int index)
        {
            recordIds.AddRange(recordIdList ?? new List<string>());
            kaiteiNos.AddRange(kaiteiNoList ?? new List<string>());
            this.index = index;
            InitializeComponent();
            GamenId = DmsCommonConstValue.FormId.G0004;
            // The load runs here, before the form is visible, so the result is known as soon as
            // the constructor returns (G0004_Property checks IsShow this way).
            if (recordIds.Count > 0) IsShow = LoadRecord(index);
            // Runs once the form is visible. Buttons first, then menus, then the thumbnail
            // download, which is the slow part.
            Shown += (s, e) => { setControl(); initContextMenu(); getPDFThumbnail(); };
        }

        /// <summary>
        /// Builds the layout in code: three tab pages that each hold one spread, a 480-wide
        /// right-docked preview panel with page buttons, and a button row. The record buttons read
        /// index when clicked, not when they are built. The fill-docked tab control is brought to
        /// the front so it is docked last and takes the space the right panel leaves.
        /// </summary>
        private void InitializeComponent()
        {
            Spd_Property = ScreenLayout.Spread("Spd_Property", out SheetView prop);
            ScreenLayout.Columns(prop, DmsLanguage.GetText("項目"), DmsLanguage.GetText("値"));
            prop.Columns[0].Width = 160;
            prop.Columns[1].Width = 260;
            Spd_FileMain = ScreenLayout.Spread("Spd_FileMain", out SheetView main);
            Spd_FileSub = ScreenLayout.Spread("Spd_FileSub", out SheetView sub);
            Tab_Property = new DmsTabControl { Name = "Tab_Property", Dock = DockStyle.Fill };
            Tab_Property.TabPages.Add(Page("Page_Common", DmsLanguage.GetText("属性"), Spd_Property));
            Tab_Property.TabPages.Add(Page("Page_File", DmsLanguage.GetText(LabelId.MainFile), Spd_FileMain));
            Tab_Property.TabPages.Add(Page("Page_SubFile", DmsLanguage.GetText("関連ファイル"), Spd_FileSub));
            PreviewControls.Create(out Pnl_Thumbnail, out Pic_Thumbnail, out Pdf_Thumbnail);
            Btn_PrevPage = ScreenLayout.Button("Btn_PrevPage", "◀", (s, e) => MovePage(-1));
            Btn_NextPage = ScreenLayout.Button("Btn_NextPage", "▶", (s, e) => MovePage(1));
            Lbl_Page = ScreenLayout.Label("Lbl_Page", "");
            Panel right = new Panel { Name = "Pnl_Preview", Dock = DockStyle.Right, Width = 480 };
            ScreenLayout.Place(right, Pnl_Thumbnail, null, ScreenLayout.Flow("Lay_Page", Btn_PrevPage, Lbl_Page, Btn_NextPage));
            Btn_PrevRecord = ScreenLayout.Button("Btn_PrevRecord", "前へ", (s, e) => ShowRecord(index - 1));
            Btn_NextRecord = ScreenLayout.Button("Btn_NextRecord", "次へ", (s, e) => ShowRecord(index + 1));
            Btn_Print = ScreenLayout.Button("Btn_Print", LabelId.Print, (s, e) => DmsCommand.GetInstance().PrintRefFile(this, new[] { _recordId }));
            Btn_Close = ScreenLayout.Button("Btn_Close", LabelId.CLOSE, (s, e) => Close());
            ScreenLayout.Place(panel, Tab_Property, null, ScreenLayout.Buttons("Lay_Button", Btn_PrevRecord, Btn_NextRecord, Btn_Print, Btn_Close));
            panel.Controls.Add(right);
            Tab_Property.BringToFront();
            Name = "G0004_Dialog";
            ClientSize = new Size(1050, 610);
            SetCustomTitle(DmsLanguage.GetText(LabelId.MenubarLabel_0001));
        }

        /// <summary>
        /// Wraps a single control in a named tab page.
        /// </summary>
        private static TabPage Page(string name, string text, Control content)
        {
            TabPage page = new TabPage(text) { Name = name };
            page.Controls.Add(content);
            return page;
        }

        #region 各画面で上書きする処理

        /// <summary>ボタンの使用可否（前後のレコード）</summary>
        protected virtual void setControl()
        {
            // Example: with 3 records at index 0, both buttons are visible, Prev is disabled and
            // Next is enabled. With one record, both buttons are hidden.
            Btn_PrevRecord.Visible = Btn_NextRecord.Visible = recordIds.Count > 1;
            Btn_PrevRecord.Enabled = index > 0;
            Btn_NextRecord.Enabled = index < recordIds.Count - 1;
        }

        /// <summary>参照ファイルを開く</summary>
        protected virtual void loadPdfFile(string recordId, int kaiteiNo) => DmsCommand.GetInstance().OpenRefFile(this, new[] { recordId });

        /// <summary>参照ファイルを取得して tiffCurPage のページをサムネイルに表示する</summary>
        protected virtual void getPDFThumbnail()
        {
            // The handler is removed before it is added back, so repeated calls (record changes,
            // page fallbacks) never stack handlers and open the file more than once per click.
            Pic_Thumbnail.Click -= Pic_Thumbnail_ImageClick;
            // RECORD_NAME comes from the property row, and is empty when no record is loaded.
            DmsRecordFile file = new DmsRecordFile { RECORD_ID = _recordId, KAITEI_NO = _kaiteiNo, RECORD_NAME = PropertyValue(nameof(TBW_RECORD.RECORD_NAME)) };
            // With no record loaded, RECORD_ID is null and nothing is downloaded. pdfPath then
            // becomes null, and Show clears the thumbnail and returns 0 pages.
            pdfPath = file.RECORD_ID != null && file.DownloadPdf(this, false) ? Path.Combine(file.Hidden_PdfPath, file.Hidden_PdfFileName) : null;
            // Show may clamp tiffCurPage to the file's page range. The page count it returns
            // drives the page buttons.
            setPreviewButtonControl(PreviewControls.Show(pdfPath, ref tiffCurPage, Pnl_Thumbnail, Pic_Thumbnail, Pdf_Thumbnail));
            Pic_Thumbnail.Click += Pic_Thumbnail_ImageClick;
        }

        /// <summary>ファイルの一覧の右クリックメニュー（ファイル操作：PDF・元ファイル、印刷）</summary>
        protected virtual void initContextMenu()
        {
            // Both menus receive the full fileList. The record id is passed as a lambda, so each
            // menu item reads _recordId when it is clicked.
            context_mainFile = PreviewControls.FileMenu(this, Spd_FileMain, fileList, () => _recordId);
            context_subFile = PreviewControls.FileMenu(this, Spd_FileSub, fileList, () => _recordId);
            Spd_FileMain.ContextMenuStrip = context_mainFile;
            Spd_FileSub.ContextMenuStrip = context_subFile;
        }

        #endregion

        /// <summary>サムネイルをクリックしたら参照ファイルを開く</summary>
        protected void Pic_Thumbnail_ImageClick(object sender, EventArgs e)
        {
            // Errors are reported to the user instead of escaping the click handler.
            try { loadPdfFile(_recordId, _kaiteiNo); }
            catch (Exception ex) { ShowException(ex); }
        }

        /// <summary>ページ送りのボタンの使用可否とページ表示</summary>
        protected void setPreviewButtonControl(int pageCount)
        {
            // Remembered so MovePage can check bounds without reopening the file.
            this.pageCount = pageCount;
            PreviewControls.ShowPage(Btn_PrevPage, Btn_NextPage, Lbl_Page, tiffCurPage, pageCount);
        }

        private void MovePage(int step)
        {
            // Step moves the page only inside the range. Only a picture with two or more frames is
            // switched in place. A TIFF is held as a one-frame copy made by Show, so ShowFrame
            // returns false for it and the page is rebuilt by getPDFThumbnail at the new
            // tiffCurPage.
            if (PreviewControls.Step(ref tiffCurPage, step, pageCount) && !PreviewControls.ShowFrame(Pic_Thumbnail, tiffCurPage)) getPDFThumbnail();
            // Runs even when Step refused the move, so the buttons and the label stay in step with
            // tiffCurPage.
            setPreviewButtonControl(pageCount);
        }

        private void ShowRecord(int newIndex)
        {
            // An index out of range or a failed load leaves the current record, its page and its
            // buttons unchanged.
            if (newIndex < 0 || newIndex >= recordIds.Count || !LoadRecord(newIndex)) return;
            // The new record's file starts at its first page. This must be reset before
            // getPDFThumbnail reads it.
            tiffCurPage = 0;
            setControl();
            initContextMenu();
            getPDFThumbnail();
        }

        /// <summary>i 番目のレコードの改訂を読み込んで表示する</summary>
        private bool LoadRecord(int i)
        {
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = CustomWebAPI.G0004_GetData;
                req.ProcId = ProcDefine.GetData;
                req.SetParams(JSON.RecordId, recordIds[i]);
                // When kaiteiNos is shorter than recordIds, an empty KaiteiNo is sent.
                req.SetParams(JSON.KaiteiNo, i < kaiteiNos.Count ? kaiteiNos[i] : "");
                // .Result blocks the UI thread until the post completes. A failed post, or a
                // message that does not allow continuing, returns false before any field is
                // touched.
                if (!req.DoPostAsync(true).Result || !DmsMessage.IsCanContinu(req.ResMessageId)) return false;
                DataTable prop = req.DeserializeObject<DataTable>(JSON.Property);
                // The record is replaced only when Property has at least one row. Otherwise the
                // previous record stays on screen.
                if (prop == null || prop.Rows.Count == 0) return false;
                property = prop;
                komoku = req.DeserializeObject<DataTable>(JSON.Komoku) ?? new DataTable();
                fileList = req.DeserializeObject<DataTable>(JSON.FileList) ?? new DataTable();
            }
            // index and _recordId move only after the load has succeeded.
            index = i;
            _recordId = recordIds[i];
            // KAITEI_NO is taken from the property row, then from the requested value, then 0.
            // Example: property "3" gives 3; no property value and a requested "" gives 0.
            _kaiteiNo = int.TryParse(PropertyValue(nameof(TBW_RECORD.KAITEI_NO)), out int k) ? k : int.TryParse(i < kaiteiNos.Count ? kaiteiNos[i] : "", out k) ? k : 0;
            SheetView sheet = Spd_Property.ActiveSheet;
            // One row per komoku row. A missing column leaves that cell blank instead of throwing.
            sheet.RowCount = komoku.Rows.Count;
            for (int r = 0; r < komoku.Rows.Count; r++)
            {
                sheet.Cells[r, 0].Text = komoku.Columns.Contains("ZOKUSEI_KOMOKU_NAME") ? komoku.Rows[r]["ZOKUSEI_KOMOKU_NAME"].ToString() : "";
                sheet.Cells[r, 1].Text = komoku.Columns.Contains("ZOKUSEI_VALUE") ? komoku.Rows[r]["ZOKUSEI_VALUE"].ToString() : "";
            }
            // The same fileList is split by MAIN_FILE_FLG into the main-file and related-file
            // spreads.
            PreviewControls.ShowFiles(Spd_FileMain, fileList, true);
            PreviewControls.ShowFiles(Spd_FileSub, fileList, false);
            SetCustomTitle(DmsLanguage.GetText(LabelId.MenubarLabel_0001) + " " + PropertyValue(nameof(TBW_RECORD.RECORD_NAME)));
            return true;
        }

        /// <summary>
        /// Returns the first property row's value as text, or "" when there is no row or no such
        /// column.
        /// </summary>
        private string PropertyValue(string column) =>
            property.Rows.Count > 0 && property.Columns.Contains(column) ? property.Rows[0][column].ToString() : "";
    }

    /// <summary>
    /// 属性の画面（G0004_Dialog、G0004_Property）のサムネイル表示とファイル一覧の共通処理
    /// </summary>
    internal static class PreviewControls
    {
        /// <summary>ページ送りのボタンの使用可否とページ表示（page は 0 から）</summary>
        public static void ShowPage(Button prev, Button next, Label label, int page, int pageCount)
        {
            // Both buttons work only for two or more pages. Example: page 0 of 3 disables Prev,
            // enables Next and shows "1 / 3". A pageCount of 0 disables both and clears the label.
            prev.Enabled = pageCount > 1 && page > 0;
            next.Enabled = pageCount > 1 && page < pageCount - 1;
            label.Text = pageCount > 0 ? (page + 1) + " / " + pageCount : "";
        }

        /// <summary>step ページ先がページの範囲内ならそこへ進めて true</summary>
        public static bool Step(ref int page, int step, int pageCount)
        {
            // No wrap-around. Example: page 2 of 3 with step +1 gives 3, which is not below 3, so
            // the page stays 2 and the result is false.
            if (page + step < 0 || page + step >= pageCount) return false;
            page += step;
            return true;
        }

        /// <summary>複数ページの画像（TIFF）を表示していれば、その page ページを表示して true</summary>
        public static bool ShowFrame(PictureBox pic, int page)
        {
            // Only an image with at least two page frames can be switched in place. Any other
            // image returns false so the caller reloads.
            if (pic.Image == null || pic.Image.GetFrameCount(FrameDimension.Page) < 2) return false;
            // Changes the frame of the image the picture box already holds. Invalidate forces it
            // to repaint.
            pic.Image.SelectActiveFrame(FrameDimension.Page, page);
            pic.Invalidate();
            return true;
        }

        /// <summary>サムネイルの枠（画像と PDF 表示を重ねて置く）</summary>
        public static void Create(out Panel pnl, out PictureBox pic, out AxAcroPDF pdf)
        {
            // The picture box and the PDF control share one fill-docked panel. Show makes exactly
            // one of them visible.
            pnl = new Panel { Name = "Pnl_Thumbnail", Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle };
            pic = new PictureBox { Name = "Pic_Thumbnail", Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Cursor = Cursors.Hand };
            pdf = new AxAcroPDF { Name = "Pdf_Thumbnail", Dock = DockStyle.Fill, Visible = false };
            pnl.Controls.Add(pic);
            pnl.Controls.Add(pdf);
        }

        /// <summary>
        /// ファイル（PDF・TIFF・画像）の page ページをサムネイルに表示し、ページ数を返す（ページ送りできないものは 0）。
        /// Adobe の表示を使う設定なら PDF はそちらに表示する。
        /// </summary>
        public static int Show(string path, ref int page, Panel pnl, PictureBox pic, AxAcroPDF pdf)
        {
            // The previous image is disposed before being replaced, and the picture box becomes
            // the visible view again.
            pic.Image?.Dispose();
            pic.Image = null;
            pdf.Visible = false;
            pic.Visible = true;
            // A missing or blank path leaves an empty thumbnail and 0 pages, which disables
            // paging.
            if (string.IsNullOrWhiteSpace(path) || !File.Exists(path)) return 0;
            string ext = Path.GetExtension(path).ToLowerInvariant();
            // With the option on, the whole PDF is loaded into the AxAcroPDF control in one-column
            // layout. Returning 0 keeps the dialog's own page buttons disabled.
            if (ext == ".pdf" && OptionSettings.IsUserAdobeControl())
            {
                pdf.LoadFile(path);
                pdf.setLayoutMode("onecolumn");
                pic.Visible = false;
                pdf.Visible = true;
                return 0;
            }
            int pages = 0;
            if (ext == ".pdf")
            {
                pages = PDFiumApi.GetMaxPage(path);
                // Clamps the requested page. Example: page 7 of 5 becomes 4. With 0 pages, Min
                // gives -1 and Max gives 0, and no image is set.
                page = Math.Max(0, Math.Min(page, pages - 1));
                if (pages > 0) pic.Image = PDFiumApi.GetPDFPageImage(path, page);
                return pages;
            }
            // Image.FromFile keeps the file open until it is disposed. new Bitmap copies the
            // active frame, so the picture box holds no lock on the file.
            using (Image img = Image.FromFile(path))
            {
                // Only .tif and .tiff count frames. Every other image counts as one page.
                pages = ext == ".tif" || ext == ".tiff" ? img.GetFrameCount(FrameDimension.Page) : 1;
                page = Math.Max(0, Math.Min(page, pages - 1));
                if (pages > 1) img.SelectActiveFrame(FrameDimension.Page, page);
                pic.Image = new Bitmap(img);
            }
            return pages;
        }

        /// <summary>ファイルの一覧（メインファイルか関連ファイル）を表示する。行の Tag はファイルの行。</summary>
        public static void ShowFiles(DmsSpread spread, DataTable files, bool main)
        {
            // Columns are FILE_NAME, DOC_KIND_KBN and UPDATE_DATETIME, and their headers are
            // looked up by column name.
            SheetView sheet = spread.ActiveSheet;
            string[] cols = { nameof(TBW_FILE.FILE_NAME), nameof(TBW_FILE.DOC_KIND_KBN), nameof(TBW_FILE.UPDATE_DATETIME) };
            ScreenLayout.Columns(sheet, cols.Select(c => DmsLanguage.GetText(c)).ToArray());
            sheet.Columns[0].Width = 220;
            sheet.Columns[2].Width = 130;
            // Without a MAIN_FILE_FLG column, every row appears in both lists. Otherwise "1" goes
            // to the main list and any other value goes to the related list.
            List<DataRow> rows = files.Rows.Cast<DataRow>().Where(r => !files.Columns.Contains(nameof(TBW_FILE.MAIN_FILE_FLG))
                || (r[nameof(TBW_FILE.MAIN_FILE_FLG)].ToString() == "1") == main).ToList();
            sheet.RowCount = rows.Count;
            for (int r = 0; r < rows.Count; r++)
            {
                for (int c = 0; c < cols.Length; c++) sheet.Cells[r, c].Text = files.Columns.Contains(cols[c]) ? rows[r][cols[c]].ToString() : "";
                // The Tag holds the source DataRow itself, so menu handlers that change the tagged
                // row change the caller's table.
                sheet.Rows[r].Tag = rows[r];
                // Rows are locked, so the file list cannot be edited in the grid.
                sheet.Rows[r].Locked = true;
            }
        }

        /// <summary>ファイルの一覧の右クリックメニュー：ファイル操作（PDF を開く・元ファイルを開く）と印刷</summary>
        public static ContextMenuStrip FileMenu(DmsBaseForm form, DmsSpread spread, DataTable files, Func<string> recordId)
        {
            // The PDF and Print items act on recordId() at click time. The main-file item acts on
            // the active row's tagged DataRow.
            ContextMenuStrip menu = new ContextMenuStrip();
            ToolStripMenuItem operation = new ToolStripMenuItem(DmsLanguage.GetText(LabelId.FileOperation));
            operation.DropDownItems.Add(DmsLanguage.GetText(LabelId.PDF), null, (s, e) => DmsCommand.GetInstance().OpenRefFile(form, new[] { recordId() }));
            operation.DropDownItems.Add(DmsLanguage.GetText(LabelId.MainFile), null, (s, e) =>
            {
                // Does nothing when there is no active row or its Tag is not a DataRow.
                if (!(spread.ActiveSheet.ActiveRow?.Tag is DataRow row)) return;
                DmsRecordFile file = new DmsRecordFile(row);
                if (file.DowonloadSaveTo(form, true, false)) file.Open(true, true);
            });
            menu.Items.Add(operation);
            menu.Items.Add(new ToolStripMenuItem(DmsLanguage.GetText(LabelId.Print), null, (s, e) => DmsCommand.GetInstance().PrintRefFile(form, new[] { recordId() })));
            return menu;
        }
    }
}
