/*
 * Shows one drawing record's PDF or raster image page by page, with zoom, drag-to-pan, rotation,
 * page jumping and printing. Loading renders page 0 into Pic_Thumbnail and sets maxPage, srcPath
 * and which paging controls appear. Every later page change re-renders from the source and then
 * re-applies the stored rotation. Zoom changes go through setScale, which uses basePoint and the
 * panX/panY scroll ratios to keep the view where the user was looking. Wheel, scroll and drag
 * handlers refresh those ratios.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Print;
using DrawingManagementCommon.Data;
using Stec.Common.Log;
using DrawingManagement.Common;
using DrawingManagementParking.Common;
using DrawingManagementParking.Window;

namespace DrawingManagementParking.Window
{
    public class GP0004_TifPreview : DmsBaseForm
    {
        /// <summary>
        /// Zoom is a whole percentage kept between ZOOM_MINIMUM and ZOOM_MAXIMUM, and each button
        /// press or Ctrl+wheel notch moves it by ZOOM_CHANGE.
        /// </summary>
        private int ZOOM_CHANGE = 10;
        private int ZOOM_MAXIMUM = 1000;
        private int ZOOM_MINIMUM = 1;
        /// <summary>
        /// Record id and revision number are copied from the file in the constructor and sent with
        /// the print request.
        /// </summary>
        private string _recordId;
        private int _kaiteino;
        /// <summary>
        /// Set only after a page has loaded with a usable image. Printing is skipped while it stays
        /// blank.
        /// </summary>
        private string srcPath = "";
        //改訂画像On
        public DmsRecordFile pdffile;
        /// <summary>
        /// 元画像がPDFか否か  
        /// </summary>
        private bool isSrcPdf = false;
        /// <summary>
        /// プレビュー画像の最大ページ数
        /// </summary>
        private int maxPage = 0;
        /// <summary>
        /// プレビュー画像で現在表示しているページ数
        /// </summary>
        private int tiffCurPage = 0;
        /// <summary>
        /// プレビュー画像のZoom倍率
        /// </summary>
        private int zoomLevel = 100;
        /// <summary>
        /// 回転
        /// </summary>
        private int rotate;
        //改訂画像Off

        private Image imgSrc;
        /// <summary>
        /// basePoint is the centre of Pnl_Thumbnail, and resizePoint is half of the scaled image
        /// size. setScale subtracts one from the other to centre an image smaller than the panel.
        /// </summary>
        private Point resizePoint = Point.Empty;
        private Point basePoint = Point.Empty;
        /// <summary>
        /// Set by any left-button mouse move over the image, so the click that ends a drag does not
        /// also turn the page.
        /// </summary>
        private bool isDrag = false;
        /// <summary>
        /// currentPoint is the last drag position in form client coordinates. scrollPoint is the
        /// last known panel scroll offset, from which panX/panY are derived.
        /// </summary>
        private Point currentPoint = Point.Empty;
        private Point scrollPoint = Point.Empty;

        /// <summary>
        /// Scroll position as a fraction of the reachable scroll range on each axis. setScale uses
        /// it to restore the same relative position after the scroll range changes.
        /// </summary>
        private double panX = 0;
        private double panY = 0;
        /// <summary>
        /// Set when construction succeeds. Form_KeyDown ignores keys while it is false, and Ctrl+W
        /// clears it before closing.
        /// </summary>
        public bool isShow = false;
        /// <summary>
        /// Set in FormClosing so that size changes raised while the form closes do not trigger a
        /// rescale.
        /// </summary>
        private bool isClosing;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox Pic_Tiff;
        private System.Windows.Forms.TableLayoutPanel Pnl_Preview;
        private DmsPanel Pnl_Thumbnail;
        private System.Windows.Forms.PictureBox Pic_Thumbnail;
        private System.Windows.Forms.PictureBox Img_ZoomIn;
        private System.Windows.Forms.PictureBox Img_ZoomOut;
        private DmsButton Btn_Print;
        private DmsButton Btn_BeforePrevPage;
        private DmsButton Btn_NextPrevPage;
        private System.Windows.Forms.Label Lbl_FileName;
        private DmsButton Btn_RightRotate;
        private DmsButton Btn_LeftRotate;
        private DmsLabel Lbl_ZoomLevelDisp;
        private System.Windows.Forms.PictureBox Img_ZoomDefault;
        private DmsButton Btn_ToLast;
        private DmsButton Btn_ToFirst;
        private DmsNumber Txt_JumpPage;
        private System.Windows.Forms.Label Lbl_MaxPage;

        /// <summary>
        /// Only builds the controls. A failure is logged and leaves isShow false rather than
        /// throwing to the caller.
        /// </summary>
        protected GP0004_TifPreview()
        {
            try
            {
                InitializeComponent();

            }
            catch (Exception ex)
            {
                this.isShow = false;
                StecLogger.Fatal(ex.Message);
            }
        }

        /// <summary>
        /// Chains to the parameterless constructor for the controls, then keeps the record file
        /// that later supplies the path, file name and print identifiers. Any exception here, for
        /// example from reading the revision number, is logged and isShow ends up false.
        /// </summary>
        public GP0004_TifPreview(DmsRecordFile file) : this()
        {
            try
            {
                this.pdffile = file;
                this._recordId = file.RECORD_ID;
                this._kaiteino = file.KAITEI_NO.Value;
                this.isShow = true;
            }
            catch (Exception ex)
            {
                this.isShow = false;
                StecLogger.Fatal(ex.Message);
            }
        }

        public string RecordId
        {
            get
            {
                return _recordId;
            }
        }

        public int KaiteiNo
        {
            get
            {
                return _kaiteino;
            }
        }

        /// <summary>
        /// フォームロード時に、初期化処理を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void GP0004_TifPreview_Load(object sender, EventArgs e)
        {
            try
            {
                // Skips loading at design time, where there is no record file to read.
                if (this.DesignMode) return;

                // Runs the page-0 load synchronously. The Shown handler is attached only after it,
                // so the re-parenting there happens once the image is in place.
                initControl(false);

                Shown += GP0004_TifPreview_Shown;
            }
            catch (Exception ex)
            {
                // Load errors are not shown in a dialog. They are reported with the current user
                // id and the form name.
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);

            }
        }

        //改訂画像On
        private void GP0004_TifPreview_Shown(object sender, EventArgs e)
        {
            try
            {
                // An MDI child is already hosted, so it is not re-parented. When the owner is
                // G0007P_Shinsei, re-parenting happens only if that owner is not modal. Every
                // other owner always gets it.
                if (IsMdiChild) return;
                if (Owner is G0007P_Shinsei)
                {
                    if (!Owner.Modal)
                    {
                        CommonAction.SetParentToMain(this, false);
                    }
                }
                else
                {
                    CommonAction.SetParentToMain(this, false);
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// サムネールのPDFをロードする。
        /// </summary>
        private void initControl(bool isInitDone = true)
        {

            // Times the first load and writes minutes, seconds and milliseconds to the info log.
            Stopwatch sw = new Stopwatch();
            // 計測開始
            sw.Start();

            getPDFThumbnail();

            // 計測終了
            sw.Stop();

            // 計測した時間を取る(Elapsedプロパティは経過時間がTimesSpan型で返現る)
            TimeSpan ts = sw.Elapsed;

            // 取得した時間(TimeSpan型)を表示する
            StecLogger.Info(string.Format("画面初期表示 : {0}分 {1}秒 {2}ミリ秒", ts.Minutes, ts.Seconds, ts.Milliseconds));

        }


        /// <summary>
        /// Resets the thumbnail, builds the source path from the hidden folder and file name, and
        /// renders the first page. A file ending in ".pdf" (matched case-sensitively) is rendered
        /// through PDFiumApi. Anything else is opened with Image.FromFile, and the opened image
        /// stays in imgSrc so later page changes can select frames from it.
        /// </summary>
        private void getPDFThumbnail()
        {
            this.Pic_Thumbnail.Hide();
            this.Pic_Thumbnail.Image = null;
            this.Pic_Thumbnail.Dock = DockStyle.Fill;
            this.Pic_Thumbnail.MouseUp -= new MouseEventHandler(this.Pic_Thumbnail_ImageClick);
            // Print is enabled from the user's permission, independent of whether the file loads.
            this.Btn_Print.Enabled = ((DmsCommandParking)DmsCommand.GetInstance()).IsUserCanPrint();

            string pdfPath = pdffile.Hidden_PdfPath + Path.DirectorySeparatorChar + pdffile.Hidden_PdfFileName;

            isSrcPdf = Path.GetExtension(pdfPath).Equals(".pdf");
            // 項目情報を画面に設定
            string recordDispName = DmsCommand.GetRecordDispName(pdffile);

            int pdfMaxPage = 0;
            if (isSrcPdf)
            {
                pdfMaxPage = PDFiumApi.GetMaxPage(pdfPath);
                // Renders the page synchronously when tiffCurPage is a valid index, which at first
                // load is page 0 of a file with at least one page. A zero page count falls back to
                // LoadAsync on the raw path.
                if (pdfMaxPage > 0 && tiffCurPage >= 0 && tiffCurPage <= pdfMaxPage - 1)
                {
                    if (Pic_Thumbnail.Image != null)
                    {
                        // Disposes the previous bitmap before replacing it, because PictureBox
                        // does not dispose an image it is given.
                        Pic_Thumbnail.Image.Dispose();
                        Pic_Thumbnail.Image = null;
                    }

                    Image pdfImage = PDFiumApi.GetPDFPageImage(pdfPath, tiffCurPage);
                    Pic_Thumbnail.Image = pdfImage;
                }
                else
                {
                    Pic_Thumbnail.LoadAsync(pdfPath);
                }
            }
            else
            {
                imgSrc = Image.FromFile(pdfPath);
                // Displays a Bitmap copy, which holds only the first frame, while imgSrc keeps all
                // frames for paging.
                Pic_Thumbnail.Image = new Bitmap(imgSrc);
            }
            Pic_Thumbnail.Click += new EventHandler(Pic_Thumbnail_ImageClick);
            Pic_Thumbnail.Show();

            Lbl_FileName.Text = pdffile.Hidden_PdfFileName.ToString();
            
            this.Lbl_ZoomLevelDisp.Text = "100%";

            // Page index and count are reset after rendering. maxPage and srcPath are set only
            // when the thumbnail is visible and holds an image. After an asynchronous load that
            // has not finished yet, both stay at their empty values and paging and printing stay
            // off.
            this.tiffCurPage = 0;
            this.maxPage = 0;
            if (this.Pic_Thumbnail.Visible && this.Pic_Thumbnail.Image != null)
            {
                // For a multi-frame TIFF the page count is the frame count along the Page
                // dimension, for example 3 for a three-page fax.
                this.maxPage = (this.isSrcPdf) ? pdfMaxPage : imgSrc.GetFrameCount(System.Drawing.Imaging.FrameDimension.Page);
                this.srcPath = pdfPath;
            }
            this.Lbl_MaxPage.Text = "/ " + this.maxPage;

            // With zero or one page, the six paging columns of the toolbar table are collapsed to
            // width 0 so the file name column takes the space.
            if (this.maxPage <= 1)
            {
                this.Pnl_Preview.ColumnStyles[this.Pnl_Preview.GetPositionFromControl(this.Btn_ToFirst).Column].Width = 0f;
                this.Pnl_Preview.ColumnStyles[this.Pnl_Preview.GetPositionFromControl(this.Btn_BeforePrevPage).Column].Width = 0f;
                this.Pnl_Preview.ColumnStyles[this.Pnl_Preview.GetPositionFromControl(this.Btn_NextPrevPage).Column].Width = 0f;
                this.Pnl_Preview.ColumnStyles[this.Pnl_Preview.GetPositionFromControl(this.Btn_ToLast).Column].Width = 0f;

                this.Pnl_Preview.ColumnStyles[this.Pnl_Preview.GetPositionFromControl(this.Txt_JumpPage).Column].Width = 0f;
                this.Pnl_Preview.ColumnStyles[this.Pnl_Preview.GetPositionFromControl(this.Lbl_MaxPage).Column].Width = 0f;
            }

            this.setPreviewButtonControl(maxPage);

            // Records the panel centre that setScale uses when centring a zoomed-out image.
            this.basePoint.X = this.Pnl_Thumbnail.Size.Width / 2;
            this.basePoint.Y = this.Pnl_Thumbnail.Size.Height / 2;
        }

        /// <summary>
        /// Pic_Thumbnailクリック時の動作を行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pic_Thumbnail_ImageClick(object sender, EventArgs e)
        {
            this.Activate();
            try
            {

                // A click that ends a drag only clears the drag flag. A plain left click turns the
                // page by which half was clicked: on a 792-pixel-wide image, X=100 is below the
                // centre of 396 and goes back, and X=500 goes forward.
                if (!this.isDrag)
                {
                    MouseEventArgs mouseEventArgs = e as MouseEventArgs;
                    if (mouseEventArgs.Button == MouseButtons.Left)
                    {
                        bool isPrev = true;
                        if (mouseEventArgs != null)
                        {
                            int pictureBoxCenter = this.Pic_Thumbnail.Width / 2;
                            isPrev = mouseEventArgs.X < pictureBoxCenter;
                        }
                        this.showPreviewPage(!isPrev);
                    }
                }
                this.isDrag = false;
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// テクノ側プレビュー処理　次ページ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_NextPrevPage_Click(object sender, EventArgs e)
        {
            this.Activate();
            try
            {
                this.showPreviewPage(true);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// テクノ側プレビュー処理　前ページ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_BeforePrevPage_Click(object sender, EventArgs e)
        {
            this.Activate();
            try
            {
                this.showPreviewPage(false);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// テクノ側プレビュー処理　先頭ページへ移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_ToFirst_Click(object sender, EventArgs e)
        {
            this.Activate();
            try
            {
                // Sets the index first so showPreviewPage and the button state both see page 0.
                this.tiffCurPage = 0;
                this.showPreviewPage(this.tiffCurPage);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// テクノ側プレビュー処理　末ページへ移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_ToLast_Click(object sender, EventArgs e)
        {
            this.Activate();
            try
            {
                // For maxPage 5 this jumps to index 4. With maxPage 0 the index would be -1, but
                // the button is hidden in that case.
                this.tiffCurPage = this.maxPage - 1;
                this.showPreviewPage(this.tiffCurPage);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// テクノ側プレビュー処理　指定ページへ移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_JumpPage_Leave(object sender, EventArgs e)
        {
            try
            {
                // The box is one-based and the index zero-based. Out-of-range input is clamped:
                // "9" with 5 pages becomes index 4, and "0" becomes index 0. Empty or non-numeric
                // text throws from Int32.Parse and is shown through ShowException.
                int jumpPage = Int32.Parse(this.Txt_JumpPage.Text) - 1;
                if (jumpPage > (maxPage - 1))
                {
                    jumpPage = maxPage - 1;
                }
                else if (jumpPage < 0)
                {
                    jumpPage = 0;
                }
                this.tiffCurPage = jumpPage;
                this.showPreviewPage(this.tiffCurPage);
                this.setPreviewButtonControl(maxPage);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// テクノ側プレビュー処理　指定ページ入力（改行で移動出来るようにする）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_JumpPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter moves focus to the previous control, which raises Leave and so performs
                // the jump.
                if (e.KeyChar == '\r')
                {
                    this.ProcessTabKey(false);
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// プレビュー画像画面の初期化処理を行う。
        /// </summary>
        private void showPreviewPage(bool isNext)
        {
            // Steps one page but stops at the ends instead of wrapping, then re-renders. At the
            // last page a "next" just redraws the same page.
            if (isNext)
            {
                if (tiffCurPage < maxPage - 1)
                {
                    tiffCurPage++;
                }
            }
            else
            {
                if (tiffCurPage > 0)
                {
                    tiffCurPage--;
                }
            }
            this.showPreviewPage(tiffCurPage);
        }

        /// <summary>
        /// プレビュー画像画面の初期化処理を行う。
        /// </summary>
        private void showPreviewPage(int pageIdx)
        {
            // Always re-renders from the source, so any earlier rotation is lost and must be
            // re-applied below.
            if (isSrcPdf)
            {
                if (Pic_Thumbnail.Image != null)
                {
                    Pic_Thumbnail.Image.Dispose();
                    Pic_Thumbnail.Image = null;
                }
                Image pdfImage = PDFiumApi.GetPDFPageImage(srcPath, pageIdx);
                Pic_Thumbnail.Image = pdfImage;
            }
            else
            {
                // Clones the multi-frame source, selects the requested frame, then copies that
                // frame into a plain Bitmap so later RotateFlip acts on a single-frame image.
                this.Pic_Thumbnail.Image = (Image)imgSrc.Clone();
                this.Pic_Thumbnail.Image.SelectActiveFrame(new System.Drawing.Imaging.FrameDimension(this.Pic_Thumbnail.Image.FrameDimensionsList[0]), pageIdx);
                this.Pic_Thumbnail.Image = new Bitmap(this.Pic_Thumbnail.Image);
            }

            // Re-applies the accumulated angle: after two right rotations rotate is 180 and the
            // new page is turned 180 degrees.
            if (rotate != 0)
            {
                this.Pic_Thumbnail.Image.RotateFlip(getNowRotate());
            }

            this.Pic_Thumbnail.Refresh();

            this.setPreviewButtonControl(maxPage);
            // Writes the one-based page number back, so index 0 shows "1".
            this.Txt_JumpPage.Text = ((pageIdx+1).ToString());
        }

        /// <summary>
        /// 画像送りのボタンを画面に対して表示・非表示にする。
        /// </summary>
        /// <param name="maxPage">表示ページ数</param>
        private void setPreviewButtonControl(int maxPage)
        {
            var buttons = new Control[]
            {
                this.Btn_ToFirst,
                this.Btn_BeforePrevPage,
                this.Btn_NextPrevPage,
                this.Btn_ToLast,
                this.Txt_JumpPage,
                this.Lbl_MaxPage
            };

            // Navigation is shown only for two or more pages. Enabled state follows the index:
            // with maxPage 3 and tiffCurPage 2, Next and Last are disabled while Prev and First
            // are enabled.
            var isVisible = this.Pic_Thumbnail.Visible && maxPage > 1;

            foreach (var button in buttons)
            {
                button.Visible = isVisible;
            }

            this.Btn_ToLast.Enabled = this.Btn_NextPrevPage.Enabled = Btn_NextPrevPage.Visible && tiffCurPage < maxPage - 1;
            this.Btn_ToFirst.Enabled = this.Btn_BeforePrevPage.Enabled = Btn_BeforePrevPage.Visible && tiffCurPage > 0;
        }

        //改訂画像Off
        /// <summary>
        /// PDF縮小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Img_ZoomOut_Click(object sender, EventArgs e)
        {
            this.Activate();
            try
            {
                setScale(-ZOOM_CHANGE);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// PDF拡大
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Img_ZoomIn_Click(object sender, EventArgs e)
        {
            this.Activate();
            try
            {
                setScale(ZOOM_CHANGE);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 標準表示に戻す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Img_ZoomDefault_Click(object sender, EventArgs e)
        {
            this.Activate();
            try
            {
                // Saves the current scroll offset before resetting to 100%.
                scrollPoint = new Point(this.Pnl_Thumbnail.HorizontalScroll.Value, this.Pnl_Thumbnail.VerticalScroll.Value);
                setDefaultScale();
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// ズームレベルの値が変わるときに行う共通処理
        /// </summary>
        /// <param name="level">Zoomレベル</param>
        /// <param name="isBarControl">トラックバーの操作かどうか</param>
        private void setZoomLevel(int level, bool isBarControl = false, bool isInit = false)
        {
            // Clamps the requested level into range: 0 becomes 1 and 1200 becomes 1000.
            int minPercent = ZOOM_MINIMUM;
            int maxPercent = ZOOM_MAXIMUM;

            if (level < minPercent) level = minPercent;
            if (level > maxPercent) level = maxPercent;

            this.zoomLevel = level;

            if (Pic_Thumbnail.Visible)
            {
                // The picture box is undocked so its Size can be set, then sized to panel size
                // times the ratio. At 150% on a 792x528 panel it becomes 1188x792. isInit skips
                // resizing and only updates the zoom buttons and label.
                if (!isInit)
                {
                    // プレビューの大きさを変更
                    double ratio = ((double)level) / 100;
                    Pic_Thumbnail.Dock = DockStyle.None;
                    Pic_Thumbnail.Visible = false;
                    Pic_Thumbnail.Size = new Size((int)(Pnl_Thumbnail.Width * ratio), (int)(Pnl_Thumbnail.Height * ratio));
                    Pic_Thumbnail.Visible = true;
                }
            }

            // ボタンのvisibleを設定する
            Img_ZoomIn.Visible = (level < maxPercent);
            Img_ZoomOut.Visible = (level > minPercent);

            // 画面の表示を変更
            Lbl_ZoomLevelDisp.Text = level.ToString() + "%";
            // Scroll bars appear only above 100%, where the image can exceed the panel.
            Pnl_Thumbnail.AutoScroll = (level > 100);
        }

        /// <summary>
        /// 印刷ボタン押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Print_Click(object sender, EventArgs e)
        {
            this.Activate();
            try
            {
                // PDFパス
                string pdfPath = pdffile.Hidden_PdfPath + Path.DirectorySeparatorChar + pdffile.Hidden_PdfFileName;

                // Sends a single print item built from the record id, revision number and full
                // path. Nothing is printed unless a page loaded and set srcPath.
                if (!string.IsNullOrWhiteSpace(srcPath))
                {
                    List<DmsPrintItem> printItems = new List<DmsPrintItem>();
                    DmsPrintItem printItem = new DmsPrintItem();
                    printItem.RECORD_ID = _recordId;
                    printItem.KAITEI_NO = _kaiteino;
                    printItem.FilePath = pdfPath;
                    printItems.Add(printItem);
                    DmsPrint.PrintPdf(printItems);
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 画像サイズ変更時に再計算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pnl_Thumbnail_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips the update while minimized so the centre is not computed from a collapsed
                // panel.
                if (IsMinimized())
                    return;
                this.basePoint.X = this.Pnl_Thumbnail.Size.Width / 2;
                this.basePoint.Y = this.Pnl_Thumbnail.Size.Height / 2;
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }
        private void GP0004_TifPreview_LoadVisibleAfter(object sender, DmsGenericEventArgs e)
        {
            this.Activate();
        }

        /// <summary>
        /// マウスホイールで画像を拡大・縮小。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pnl_Thumbnail_MouseWheel(object sender, MouseEventArgs e)
        {
            this.Activate();
            try
            {
                // Ctrl+wheel zooms by one step, with forward zooming in and backward zooming out.
                // A plain wheel only records the scroll position as new pan ratios.
                if ((ModifierKeys & Keys.Control) == Keys.Control)
                {
                    if (e.Delta > 0) //前
                    {
                        setScale(ZOOM_CHANGE, true);
                    }
                    else //後
                    {
                        setScale(-ZOOM_CHANGE, true);
                    }
                }
                else
                {
                    scrollPoint = new Point(this.Pnl_Thumbnail.HorizontalScroll.Value, this.Pnl_Thumbnail.VerticalScroll.Value);
                    GetPanningRatio();
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// スクロールバーの状態を取得する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pnl_Thumbnail_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // Any user scroll on either axis refreshes scrollPoint and the pan ratios, so the
                // next zoom keeps this position.
                if (e.ScrollOrientation == ScrollOrientation.VerticalScroll || e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                {
                    this.Activate();
                    scrollPoint = new Point(this.Pnl_Thumbnail.HorizontalScroll.Value, this.Pnl_Thumbnail.VerticalScroll.Value);
                    GetPanningRatio();
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 左回転
        /// (非同期処理)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_LeftRotate_Click(object sender, MouseEventArgs e)
        {
            this.Activate();
            try
            {
                // Turns the displayed bitmap in place by 270 degrees, then steps the stored angle
                // 0→270→180→90→0 so page changes can repeat it.
                this.Pic_Thumbnail.Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                this.Pic_Thumbnail.Refresh();

                rotate = rotate == 0 ? rotate = 270 : rotate -= 90;

            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 右回転
        /// (非同期処理)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_RightRotate_Click(object sender, MouseEventArgs e)
        {
            this.Activate();
            try
            {
                // Turns the bitmap 90 degrees clockwise and steps the stored angle 0→90→180→270→0.
                this.Pic_Thumbnail.Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                this.Pic_Thumbnail.Refresh();

                rotate = rotate == 270 ? rotate = 0 : rotate += 90;
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 倍率変更時の再描画・スクロールバー再設定処理
        /// </summary>
        /// <param name="scaleChange">ズーム変更量</param>
        /// <param name="isMouseWheel">マウスホイールか否か</param>
        private async void setScale(int scaleChange, bool isMouseWheel = false)
        {
            //メッセージループ開始を待つ(画面が動かないのを防ぐ)
            await Task.Yield();

            // At the minimum level, a zoom-out or a zero change (as sent on window resize) does
            // nothing.
            if (zoomLevel <= 1 && scaleChange <= 1)
                return;

            // Records whether the zoom starts from 100%, so the first step to 110% can centre the
            // view instead of using ratios from an unscrolled panel.
            bool tobai = zoomLevel == 100;

            //今回のズーム上限値が0以下の場合ズーム上限値
            if (zoomLevel <= -scaleChange)
            {
                // A step that would reach zero or below stops at 1%: from 10% with -10, the change
                // becomes -9. A step up from 1% is reduced by one, so 1% plus 10 lands on 10%.
                scaleChange = -zoomLevel + 1;
            }
            else if (zoomLevel == 1 && scaleChange > 0)
            {
                scaleChange = scaleChange - 1;
            }

            double rate = (Convert.ToDouble(zoomLevel) + scaleChange) / 100;

            // 比較用のサイズを作る
            resizePoint.X = (int)((Pnl_Thumbnail.Size.Width / 2) * rate);
            // Half of the scaled panel size. At 50% on a 792x528 panel this is (198,132).
            resizePoint.Y = (int)((Pnl_Thumbnail.Size.Height / 2) * rate);

            // Applies the new level, which also resizes the picture box and toggles AutoScroll.
            setZoomLevel(zoomLevel + scaleChange);

            if (zoomLevel < 100)
            {
                // Below 100% the image is centred: with basePoint (396,264) and resizePoint
                // (198,132), the location becomes (198,132).
                Pic_Thumbnail.Location = new Point(basePoint.X - resizePoint.X, basePoint.Y - resizePoint.Y);
            }
            else if (zoomLevel == 100)
            {
                // At exactly 100% the image fills the panel from the origin.
                Pic_Thumbnail.Location = new Point(0,0);
            } 
            else if (zoomLevel == 110 & tobai)
            {
                
                // Maximum - LargeChange + 1 is the largest value a scroll bar can reach. Half of
                // it on each axis centres the view on the first step to 110%.
                int maxAfterY = Pnl_Thumbnail.VerticalScroll.Maximum - Pnl_Thumbnail.VerticalScroll.LargeChange + 1;
                int maxAfterX = Pnl_Thumbnail.HorizontalScroll.Maximum - Pnl_Thumbnail.HorizontalScroll.LargeChange + 1;
                Pnl_Thumbnail.AutoScrollPosition = new Point(maxAfterX / 2 , maxAfterY / 2);
            }
            else
            {
                // 移動先の中央位置の比率を計算する
                int maxAfterY = Pnl_Thumbnail.VerticalScroll.Maximum - Pnl_Thumbnail.VerticalScroll.LargeChange + 1;
                // Restores the saved relative position in the new range. With panX 0.5 and a
                // reachable horizontal range of 400, the scroll position becomes 200.
                int maxAfterX = Pnl_Thumbnail.HorizontalScroll.Maximum - Pnl_Thumbnail.HorizontalScroll.LargeChange + 1;

                double dy = (double)maxAfterY * panY;
                int newY = (Int32)dy;

                double dx = (double)maxAfterX * panX;
                int newX = (Int32)dx;

                // 中央にする
                Pnl_Thumbnail.AutoScrollPosition = new Point(newX, newY);
            }

            // Reads back the scroll position the panel actually accepted and recomputes the ratios
            // from it.
            scrollPoint = new Point(this.Pnl_Thumbnail.HorizontalScroll.Value, this.Pnl_Thumbnail.VerticalScroll.Value);
            GetPanningRatio();
        }

        /// <summary>
        /// 比率を取得する
        /// </summary>
        private void GetPanningRatio()
        {
            // Divides the saved offset by the largest reachable scroll value on each axis. Offset
            // 150 in a range of 300 gives 0.5.
            int maxX = Pnl_Thumbnail.HorizontalScroll.Maximum - Pnl_Thumbnail.HorizontalScroll.LargeChange + 1;
            int maxY = Pnl_Thumbnail.VerticalScroll.Maximum - Pnl_Thumbnail.VerticalScroll.LargeChange + 1;

            panX = (double)scrollPoint.X / (double)maxX;
            panY = (double)scrollPoint.Y / (double)maxY;
        }

        /// <summary>
        /// 倍率を引数で等倍に指定し再描画・スクロールバー再設定処理
        /// </summary>
        private async void setDefaultScale()
        {
            // Sets the level to 100% first. The picture box is moved back to the origin only after
            // the yield, once the messages from the resize have been processed.
            setZoomLevel(100);

            //メッセージループ開始を待つ(画面が動かないのを防ぐ)
            await Task.Yield();

            Pic_Thumbnail.Location = new Point(0, 0);
        }

        /// <summary>
        /// 画像回転角の格納
        /// </summary>
        /// <returns>画像回転角</returns>
        private RotateFlipType getNowRotate()
        {
            // Maps the stored angle to the flip type used when re-rendering a page. Any other
            // value falls through to no rotation.
            switch (rotate)
            {
                case 0:
                    return RotateFlipType.RotateNoneFlipNone;

                case 90:
                    return RotateFlipType.Rotate90FlipNone;

                case 180:
                    return RotateFlipType.Rotate180FlipNone;

                case 270:
                    return RotateFlipType.Rotate270FlipNone;
            }

            return RotateFlipType.RotateNoneFlipNone;
        }

        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview lets the form see keys before its controls. Ctrl+W closes the preview
                // unless it belongs to G0007P_Shinsei, and other keys go to the shared shortcut
                // handler.
                if (!this.isShow) return;
                if (this.Owner is G0007P_Shinsei) return;

                if (e.KeyData == (Keys.Control | Keys.W))
                {
                    this.isShow = false;
                    this.Close();
                    return;
                }

                SetShortcutKeys.ShortcutKeyOpen(e);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// ドラッグ座標の取得
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pic_Thumbnail_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Stores the press point in form client coordinates, the same space MouseMove
                    // reads, so the first move gets a correct delta.
                    this.currentPoint = this.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// ドラッグしている際の移動距離を取得する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pic_Thumbnail_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    isDrag = true;
                    // Panning is possible only above 100%. The new image location is the old one
                    // plus the mouse delta since the last move.
                    if (zoomLevel > 100)
                    {
                        Cursor.Current = Cursors.Cross;

                        Point point = this.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));

                        var pictureBoxSize = Pic_Thumbnail.Size;

                        int i = (point.X - this.currentPoint.X);
                        int i2 = point.Y - this.currentPoint.Y;

                        int newX = Pic_Thumbnail.Location.X + i;
                        int newY = Pic_Thumbnail.Location.Y + i2;

                        // Clamps the location so the left and top edges never move right of or
                        // below the panel origin. The far edges never pass the panel edge less the
                        // scroll bar width.
                        if (newX > this.Pnl_Thumbnail.HorizontalScroll.Minimum)
                        {
                            newX = this.Pnl_Thumbnail.HorizontalScroll.Minimum;
                        }
                        else if (newX < -(pictureBoxSize.Width - 1) + this.Pnl_Thumbnail.Width - SystemInformation.VerticalScrollBarWidth)
                        {
                            newX = -(pictureBoxSize.Width - 1) + this.Pnl_Thumbnail.Width - SystemInformation.VerticalScrollBarWidth;
                        }

                        if (newY > this.Pnl_Thumbnail.VerticalScroll.Minimum)
                        {
                            newY = this.Pnl_Thumbnail.VerticalScroll.Minimum;
                        }
                        else if (newY < -(pictureBoxSize.Height - 1) + this.Pnl_Thumbnail.Height - SystemInformation.HorizontalScrollBarHeight)
                        {
                            newY = -(pictureBoxSize.Height - 1) + this.Pnl_Thumbnail.Height - SystemInformation.HorizontalScrollBarHeight;
                        }

                        // The picture box's location is the negative of the scroll offset, so
                        // location -170 becomes scroll value 170.
                        this.Pnl_Thumbnail.VerticalScroll.Value = -newY;
                        this.Pnl_Thumbnail.HorizontalScroll.Value = -newX;

                        scrollPoint = new Point(-newX, -newY);
                        // Advances the reference point so each move applies only the distance
                        // since the previous move.
                        this.currentPoint = point;

                        GetPanningRatio();
                    }
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }


        private void GP0004_TifPreview_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                isClosing = true;
                // When hosted in a G8001P_MultiZumenPreview parent, the form is removed from that
                // parent's record list before it closes.
                if(this.IsMdiChild && this.MdiParent.GetType().Name.Equals("G8001P_MultiZumenPreview"))
                {
                    ((G8001P_MultiZumenPreview)this.MdiParent).delRecordListDisp(this);
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 画像サイズ変更時に画像サイズも変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GP0004_TifPreview_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (isClosing) return;
                if (this.IsMinimized())
                    return;
                // A zero-step setScale re-fits the picture box to the new panel size at the
                // current zoom and re-applies the centring or scroll-ratio rule.
                this.setScale(0);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// 画像閉じたタイミングで画像を解放
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GP0004_TifPreview_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Disposes the displayed bitmap once the window is gone.
                if (Pic_Thumbnail.Image != null)
                {
                    Pic_Thumbnail.Image.Dispose();
                    Pic_Thumbnail.Image = null;
                }
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Also counts as minimized when the MDI parent is minimized, since the child then has no
        /// usable size.
        /// </summary>
        private bool IsMinimized()
        {
            if (this.WindowState == FormWindowState.Minimized)
                return true;
            if (this.IsMdiChild)
                return this.MdiParent.WindowState == FormWindowState.Minimized;
            return false;
        }

        /// <summary>
        /// Disposes the designer container, then the base form, which disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a two-row, fourteen-column table inside the base form's panel. Row 0 is the
        /// toolbar: the file name in the stretching column 0, then First, Prev, page box, page
        /// count, Next and Last in columns 1–6, zoom out, reset and in in columns 7–9, the zoom
        /// label, left and right rotate, and print in column 13. Row 1 holds the scrollable
        /// thumbnail panel spanning all columns. The rotate buttons are wired to MouseUp rather
        /// than Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.Pic_Tiff = new System.Windows.Forms.PictureBox();
            this.Pnl_Preview = new System.Windows.Forms.TableLayoutPanel();
            this.Pnl_Thumbnail = new DmsPanel();
            this.Pic_Thumbnail = new System.Windows.Forms.PictureBox();
            this.Btn_BeforePrevPage = new DmsButton();
            this.Btn_NextPrevPage = new DmsButton();
            this.Lbl_FileName = new System.Windows.Forms.Label();
            this.Img_ZoomOut = new System.Windows.Forms.PictureBox();
            this.Btn_Print = new DmsButton();
            this.Btn_RightRotate = new DmsButton();
            this.Btn_LeftRotate = new DmsButton();
            this.Lbl_ZoomLevelDisp = new DmsLabel();
            this.Img_ZoomDefault = new System.Windows.Forms.PictureBox();
            this.Img_ZoomIn = new System.Windows.Forms.PictureBox();
            this.Btn_ToLast = new DmsButton();
            this.Btn_ToFirst = new DmsButton();
            this.Txt_JumpPage = new DmsNumber();
            this.Lbl_MaxPage = new System.Windows.Forms.Label();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Tiff)).BeginInit();
            this.Pnl_Preview.SuspendLayout();
            this.Pnl_Thumbnail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Thumbnail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_ZoomOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_ZoomDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_ZoomIn)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Pnl_Preview);
            this.panel.Controls.Add(this.Pic_Tiff);
            this.panel.Size = new System.Drawing.Size(800, 575);
            // 
            // Pic_Tiff
            // 
            this.Pic_Tiff.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pic_Tiff.Location = new System.Drawing.Point(0, 0);
            this.Pic_Tiff.Name = "Pic_Tiff";
            this.Pic_Tiff.Size = new System.Drawing.Size(800, 575);
            this.Pic_Tiff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Pic_Tiff.TabIndex = 1;
            this.Pic_Tiff.TabStop = false;
            // 
            // Pnl_Preview
            // 
            this.Pnl_Preview.ColumnCount = 14;
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.Pnl_Preview.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.Pnl_Preview.Controls.Add(this.Pnl_Thumbnail, 0, 1);
            this.Pnl_Preview.Controls.Add(this.Btn_BeforePrevPage, 2, 0);
            this.Pnl_Preview.Controls.Add(this.Btn_NextPrevPage, 5, 0);
            this.Pnl_Preview.Controls.Add(this.Lbl_FileName, 0, 0);
            this.Pnl_Preview.Controls.Add(this.Img_ZoomOut, 7, 0);
            this.Pnl_Preview.Controls.Add(this.Btn_Print, 13, 0);
            this.Pnl_Preview.Controls.Add(this.Btn_RightRotate, 12, 0);
            this.Pnl_Preview.Controls.Add(this.Btn_LeftRotate, 11, 0);
            this.Pnl_Preview.Controls.Add(this.Lbl_ZoomLevelDisp, 10, 0);
            this.Pnl_Preview.Controls.Add(this.Img_ZoomDefault, 8, 0);
            this.Pnl_Preview.Controls.Add(this.Img_ZoomIn, 9, 0);
            this.Pnl_Preview.Controls.Add(this.Btn_ToLast, 6, 0);
            this.Pnl_Preview.Controls.Add(this.Btn_ToFirst, 1, 0);
            this.Pnl_Preview.Controls.Add(this.Txt_JumpPage, 3, 0);
            this.Pnl_Preview.Controls.Add(this.Lbl_MaxPage, 4, 0);
            this.Pnl_Preview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Preview.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Preview.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_Preview.Name = "Pnl_Preview";
            this.Pnl_Preview.RowCount = 2;
            this.Pnl_Preview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.Pnl_Preview.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Preview.Size = new System.Drawing.Size(800, 575);
            this.Pnl_Preview.TabIndex = 5;
            // 
            // Pnl_Thumbnail
            // 
            this.Pnl_Thumbnail.AutoScroll = false;
            this.Pnl_Preview.SetColumnSpan(this.Pnl_Thumbnail, 14);
            this.Pnl_Thumbnail.Controls.Add(this.Pic_Thumbnail);
            this.Pnl_Thumbnail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Thumbnail.Location = new System.Drawing.Point(4, 43);
            this.Pnl_Thumbnail.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_Thumbnail.Name = "Pnl_Thumbnail";
            this.Pnl_Thumbnail.Size = new System.Drawing.Size(792, 528);
            this.Pnl_Thumbnail.TabIndex = 3;
            this.Pnl_Thumbnail.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Pnl_Thumbnail_Scroll);
            this.Pnl_Thumbnail.SizeChanged += new System.EventHandler(this.Pnl_Thumbnail_SizeChanged);
            this.Pnl_Thumbnail.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.Pnl_Thumbnail_MouseWheel);
            // 
            // Pic_Thumbnail
            // 
            this.Pic_Thumbnail.Location = new System.Drawing.Point(0, 0);
            this.Pic_Thumbnail.Margin = new System.Windows.Forms.Padding(4);
            this.Pic_Thumbnail.Name = "Pic_Thumbnail";
            this.Pic_Thumbnail.Size = new System.Drawing.Size(792, 528);
            this.Pic_Thumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Pic_Thumbnail.TabIndex = 3;
            this.Pic_Thumbnail.TabStop = false;
            this.Pic_Thumbnail.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Pic_Thumbnail_MouseDown);
            this.Pic_Thumbnail.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pic_Thumbnail_MouseMove);
            // 
            // Btn_BeforePrevPage
            // 
            this.Btn_BeforePrevPage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_BeforePrevPage.Font = new System.Drawing.Font("メイリオ", 11F);
            this.Btn_BeforePrevPage.LabelTypeId = LabelId.PrevPage;
            this.Btn_BeforePrevPage.Location = new System.Drawing.Point(306, 5);
            this.Btn_BeforePrevPage.Margin = new System.Windows.Forms.Padding(2, 5, 2, 3);
            this.Btn_BeforePrevPage.Name = "Btn_BeforePrevPage";
            this.Btn_BeforePrevPage.Size = new System.Drawing.Size(28, 31);
            this.Btn_BeforePrevPage.TabIndex = 2;
            this.Btn_BeforePrevPage.Click += new System.EventHandler(this.Btn_BeforePrevPage_Click);
            // 
            // Btn_NextPrevPage
            // 
            this.Btn_NextPrevPage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_NextPrevPage.Font = new System.Drawing.Font("メイリオ", 11F);
            this.Btn_NextPrevPage.LabelTypeId = LabelId.NextPage;
            this.Btn_NextPrevPage.Location = new System.Drawing.Point(418, 5);
            this.Btn_NextPrevPage.Margin = new System.Windows.Forms.Padding(2, 5, 2, 3);
            this.Btn_NextPrevPage.Name = "Btn_NextPrevPage";
            this.Btn_NextPrevPage.Size = new System.Drawing.Size(28, 31);
            this.Btn_NextPrevPage.TabIndex = 4;
            this.Btn_NextPrevPage.Click += new System.EventHandler(this.Btn_NextPrevPage_Click);
            // 
            // Lbl_FileName
            // 
            this.Lbl_FileName.AutoSize = true;
            this.Lbl_FileName.Font = new System.Drawing.Font("メイリオ", 12F);
            this.Lbl_FileName.Location = new System.Drawing.Point(3, 0);
            this.Lbl_FileName.Name = "Lbl_FileName";
            this.Lbl_FileName.Size = new System.Drawing.Size(105, 24);
            this.Lbl_FileName.TabIndex = 0;
            this.Lbl_FileName.Text = "lbl_fileName";
            // 
            // Img_ZoomOut
            // 
            this.Img_ZoomOut.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Img_ZoomOut.Image = global::DrawingManagementParking.Properties.Resources.zoom_out;
            this.Img_ZoomOut.Location = new System.Drawing.Point(484, 6);
            this.Img_ZoomOut.Margin = new System.Windows.Forms.Padding(4);
            this.Img_ZoomOut.Name = "Img_ZoomOut";
            this.Img_ZoomOut.Size = new System.Drawing.Size(24, 27);
            this.Img_ZoomOut.TabIndex = 4;
            this.Img_ZoomOut.TabStop = false;
            this.Img_ZoomOut.Click += new System.EventHandler(this.Img_ZoomOut_Click);
            // 
            // Btn_Print
            // 
            this.Btn_Print.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Print.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Btn_Print.Image = global::DrawingManagementParking.Properties.Resources.print;
            this.Btn_Print.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Btn_Print.LabelTypeId = LabelId.Print;
            this.Btn_Print.Location = new System.Drawing.Point(704, 5);
            this.Btn_Print.Margin = new System.Windows.Forms.Padding(4, 5, 4, 3);
            this.Btn_Print.Name = "Btn_Print";
            this.Btn_Print.Size = new System.Drawing.Size(90, 31);
            this.Btn_Print.TabIndex = 8;
            this.Btn_Print.Click += new System.EventHandler(this.Btn_Print_Click);
            // 
            // Btn_RightRotate
            // 
            this.Btn_RightRotate.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_RightRotate.LabelTypeId = LabelId.RightRotate;
            this.Btn_RightRotate.Location = new System.Drawing.Point(670, 5);
            this.Btn_RightRotate.Margin = new System.Windows.Forms.Padding(2, 5, 2, 3);
            this.Btn_RightRotate.Name = "Btn_RightRotate";
            this.Btn_RightRotate.Size = new System.Drawing.Size(28, 31);
            this.Btn_RightRotate.TabIndex = 7;
            this.Btn_RightRotate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_RightRotate_Click);
            // 
            // Btn_LeftRotate
            // 
            this.Btn_LeftRotate.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Bold);
            this.Btn_LeftRotate.LabelTypeId = LabelId.LeftRotate;
            this.Btn_LeftRotate.Location = new System.Drawing.Point(638, 5);
            this.Btn_LeftRotate.Margin = new System.Windows.Forms.Padding(2, 5, 2, 3);
            this.Btn_LeftRotate.Name = "Btn_LeftRotate";
            this.Btn_LeftRotate.Size = new System.Drawing.Size(28, 31);
            this.Btn_LeftRotate.TabIndex = 6;
            this.Btn_LeftRotate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Btn_LeftRotate_Click);
            // 
            // Lbl_ZoomLevelDisp
            // 
            this.Lbl_ZoomLevelDisp.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold);
            this.Lbl_ZoomLevelDisp.Location = new System.Drawing.Point(579, 10);
            this.Lbl_ZoomLevelDisp.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.Lbl_ZoomLevelDisp.Name = "Lbl_ZoomLevelDisp";
            this.Lbl_ZoomLevelDisp.Size = new System.Drawing.Size(54, 25);
            this.Lbl_ZoomLevelDisp.TabIndex = 0;
            this.Lbl_ZoomLevelDisp.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Img_ZoomDefault
            // 
            this.Img_ZoomDefault.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Img_ZoomDefault.Image = global::DrawingManagementParking.Properties.Resources.zoom_default;
            this.Img_ZoomDefault.Location = new System.Drawing.Point(516, 6);
            this.Img_ZoomDefault.Name = "Img_ZoomDefault";
            this.Img_ZoomDefault.Size = new System.Drawing.Size(24, 27);
            this.Img_ZoomDefault.TabIndex = 13;
            this.Img_ZoomDefault.TabStop = false;
            this.Img_ZoomDefault.Click += new System.EventHandler(this.Img_ZoomDefault_Click);
            // 
            // Img_ZoomIn
            // 
            this.Img_ZoomIn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Img_ZoomIn.Image = global::DrawingManagementParking.Properties.Resources.zoom_in;
            this.Img_ZoomIn.Location = new System.Drawing.Point(548, 6);
            this.Img_ZoomIn.Margin = new System.Windows.Forms.Padding(4);
            this.Img_ZoomIn.Name = "Img_ZoomIn";
            this.Img_ZoomIn.Size = new System.Drawing.Size(24, 27);
            this.Img_ZoomIn.TabIndex = 5;
            this.Img_ZoomIn.TabStop = false;
            this.Img_ZoomIn.Click += new System.EventHandler(this.Img_ZoomIn_Click);
            // 
            // Btn_ToLast
            // 
            this.Btn_ToLast.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_ToLast.Font = new System.Drawing.Font("メイリオ", 11F);
            this.Btn_ToLast.LabelTypeId = LabelId.LastPage;
            this.Btn_ToLast.Location = new System.Drawing.Point(450, 5);
            this.Btn_ToLast.Margin = new System.Windows.Forms.Padding(2, 5, 2, 3);
            this.Btn_ToLast.Name = "Btn_ToLast";
            this.Btn_ToLast.Size = new System.Drawing.Size(28, 31);
            this.Btn_ToLast.TabIndex = 5;
            this.Btn_ToLast.Click += new System.EventHandler(this.Btn_ToLast_Click);
            // 
            // Btn_ToFirst
            // 
            this.Btn_ToFirst.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_ToFirst.Font = new System.Drawing.Font("メイリオ", 11F);
            this.Btn_ToFirst.LabelTypeId = LabelId.FirstPage;
            this.Btn_ToFirst.Location = new System.Drawing.Point(274, 5);
            this.Btn_ToFirst.Margin = new System.Windows.Forms.Padding(2, 5, 2, 3);
            this.Btn_ToFirst.Name = "Btn_ToFirst";
            this.Btn_ToFirst.Size = new System.Drawing.Size(28, 31);
            this.Btn_ToFirst.TabIndex = 1;
            this.Btn_ToFirst.Click += new System.EventHandler(this.Btn_ToFirst_Click);
            // 
            // Txt_JumpPage
            // 
            this.Txt_JumpPage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_JumpPage.Location = new System.Drawing.Point(339, 6);
            this.Txt_JumpPage.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.Txt_JumpPage.MaxLength = 4;
            this.Txt_JumpPage.Name = "Txt_JumpPage";
            this.Txt_JumpPage.Size = new System.Drawing.Size(30, 28);
            this.Txt_JumpPage.TabIndex = 3;
            this.Txt_JumpPage.Text = "1";
            this.Txt_JumpPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_JumpPage_KeyPress);
            this.Txt_JumpPage.Leave += new System.EventHandler(this.Txt_JumpPage_Leave);
            // 
            // Lbl_MaxPage
            // 
            this.Lbl_MaxPage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_MaxPage.AutoSize = true;
            this.Lbl_MaxPage.Location = new System.Drawing.Point(375, 10);
            this.Lbl_MaxPage.Name = "Lbl_MaxPage";
            this.Lbl_MaxPage.Size = new System.Drawing.Size(24, 18);
            this.Lbl_MaxPage.TabIndex = 0;
            this.Lbl_MaxPage.Text = "/ 0";
            // 
            // GP0004_TifPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.GamenId = DmsCommonConstValue.FormId.GP0004_TifPreview;
            this.KeyPreview = true;
            this.Name = "GP0004_TifPreview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.LoadVisibleAfter += new DmsBaseForm.LoadVisibleAfterHandler(this.GP0004_TifPreview_LoadVisibleAfter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GP0004_TifPreview_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GP0004_TifPreview_FormClosed);
            this.Load += new System.EventHandler(this.GP0004_TifPreview_Load);
            this.SizeChanged += new System.EventHandler(this.GP0004_TifPreview_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Tiff)).EndInit();
            this.Pnl_Preview.ResumeLayout(false);
            this.Pnl_Preview.PerformLayout();
            this.Pnl_Thumbnail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Pic_Thumbnail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_ZoomOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_ZoomDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_ZoomIn)).EndInit();
            this.ResumeLayout(false);
        }

    }

}
