/*
 * Specializes the extended search result detail dialog so that printing and file access follow the
 * user's permissions through the shared DmsCommandParking instance. The print button and the print
 * menu entries are enabled or disabled from that instance's permission checks. The main file is
 * fetched through the same instance, both for opening and for the thumbnail. getPDFThumbnail
 * clears the previous preview, downloads the displayable file, and shows it in the Adobe control
 * or as an image. It then passes the page count it found to setPreviewButtonControl.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DrawingManagementCommon.Option;
using DrawingManagement.Common;
using DrawingManagement.Window;
using DrawingManagementParking.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.FormControl;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 画面ID:G0004P
    /// 画面名:拡張検索結果詳細画面
    /// </summary>
    public partial class G0004P_Dialog : G0004_Dialog
    {
        /// <summary>
        /// The shared command instance is cast to the parking type when the dialog is created, so
        /// creation fails with an InvalidCastException if GetInstance returns another type.
        /// </summary>
        DmsCommandParking cmd = (DmsCommandParking)DmsCommand.GetInstance();

        #region コンストラクタ

        /// <summary>
        /// 拡張OnlySearchから受け取った、IDと改訂Noを設定して
        /// ベースに返す。
        /// </summary>
        /// <param name="recordId">レコードID</param>
        /// <param name="kaiteiNo">改訂No</param>
        public G0004P_Dialog(string recordId, string kaiteiNo)
            : base(recordId, kaiteiNo)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="recordIdList">レコードID配列</param>
        /// <param name="kaiteiNoList">改訂No配列</param>
        /// <param name="index">レコードID配列のインデックス</param>
        public G0004P_Dialog(List<string> recordIdList, List<string> kaiteiNoList, int index)
            : base(recordIdList, kaiteiNoList, index)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public G0004P_Dialog() : base()
        {
        }

        #endregion

        #region ページロードイベント

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        protected override void setControl()
        {
            // 共通処理
            base.setControl();
            // The base setup runs first, and then the print button follows the user's print
            // permission.
            Btn_Print.Enabled = cmd.IsUserCanPrint();
        }

        protected override void loadPdfFile(string recordId, int kaiteiNo)
        {
            DmsRecordFile param = new DmsRecordFile();
            param.RECORD_ID = recordId;
            param.KAITEI_NO = kaiteiNo;
            // The record name is read from the first row of the property table, so that table must
            // hold at least one row here.
            param.RECORD_NAME = property.Rows[0][TBW_RECORD.RECORD_NAME.ToString()].ToString();
            cmd.OpenDisplayableRefFile(this, param);
        }
        #endregion

        #region PDFサムネイル取得

        /// <summary>
        /// サムネイル取得
        /// </summary>
        protected override void getPDFThumbnail()
        {
            // PDFパスの初期化
            pdfPath = null;

            // 画像方式できちんと表示されないファイルがあるので一度直接選択していたものはきちんと消す
            Pic_Thumbnail.Hide();
            // The old image is disposed before its reference is dropped, so that a file previously
            // shown does not stay loaded.
            if (Pic_Thumbnail.Image != null)
            {
                Pic_Thumbnail.Image.Dispose();
            }
            Pic_Thumbnail.Image = null;
            Pic_Thumbnail.Dock = DockStyle.Fill;

            // In Adobe control mode, the viewer is hidden, resized to the panel and emptied, so
            // that no earlier document remains if no file is found.
            if (OptionSettings.IsUserAdobeControl())
            {
                Pdf_Thumbnail.Hide();
                Pdf_Thumbnail.Size = Pnl_Thumbnail.Size;
                Pdf_Thumbnail.LoadFile("Empty");
                Pdf_Thumbnail.src = null;
            }

            // The click handler is removed first because the branches below add it again; without
            // this, repeated calls would attach it several times.
            Pic_Thumbnail.Click -= new EventHandler(Pic_Thumbnail_ImageClick);
            DmsRecordFile param = new DmsRecordFile();
            param.RECORD_ID = _recordId;
            param.KAITEI_NO = _kaiteiNo;
            // If no displayable file is returned, or its download fails, pdfPath stays null and
            // only the empty Adobe view (if enabled) is shown.
            DmsRecordFile file = cmd.GetDisplayableRefFile(this, DmsLanguage.GetText(LabelId.MainFile), param);
            if (file != null)
            {
                if (file.DownloadPdf(this))
                {
                    pdfPath = Path.Combine(file.Hidden_PdfPath, file.Hidden_PdfFileName);
                }
            }

            // ファイルをひらく
            int totalPage = 0;
            if (!string.IsNullOrWhiteSpace(pdfPath))
            {
                string path = Path.GetExtension(pdfPath);
                // pdfの場合
                if (".pdf".Equals(path.ToLower()))
                {
                    // acroreadで開く場合はpdfを直接貼り付け
                    if (OptionSettings.IsUserAdobeControl())
                    {
                        // The open parameters hide the navigation pane and keep the toolbar.
                        Pdf_Thumbnail.src = string.Format("{0}#navpanes=0&toolbar=1", pdfPath);
                        Pdf_Thumbnail.setLayoutMode("onecolumn");
                        Pdf_Thumbnail.Show();
                    }
                    // pdfium.NETの場合表示するファイルを決定しなければならない
                    else
                    {
                        // pdfの最大ページ数を取得する
                        totalPage = DrawingManagement.Common.PDFiumApi.GetMaxPage(pdfPath);
                        // ページ数が取得できる場合
                        // ページ数は0オリジンなので-1する必要がある
                        if (totalPage > 0 && tiffCurPage >= 0 && tiffCurPage <= (totalPage - 1))
                        {
                            // 対象ページのイメージを取得する
                            Image tempImage = DrawingManagement.Common.PDFiumApi.GetPDFPageImage(pdfPath, tiffCurPage, 1.0);
                            // Only a page index inside the document is rendered: with totalPage 3,
                            // tiffCurPage may be 0 to 2, and a value of 3 falls through to
                            // LoadAsync.
                            Pic_Thumbnail.Image = tempImage;
                        }
                        // ページ数が不明の場合pdfファイルをサムネールとして設定する
                        else
                        {
                            // サムネール表示
                            Pic_Thumbnail.LoadAsync(pdfPath);
                        }

                        Pic_Thumbnail.Click += new EventHandler(Pic_Thumbnail_ImageClick);
                        Pic_Thumbnail.Show();
                    }
                }
                else
                {
                    // 基本的には1ページ目を表示するのでページ数は1
                    tiffCurPage = 0;
                    // サムネールを設定する
                    Pic_Thumbnail.LoadAsync(pdfPath);
                    // A non-PDF file always starts from its first page, because tiffCurPage is
                    // reset just above.
                    Pic_Thumbnail.Click += new EventHandler(Pic_Thumbnail_ImageClick);
                    Pic_Thumbnail.Show();
                }
            }
            else
            {
                if (OptionSettings.IsUserAdobeControl())
                {
                    // ファイルがない時は空の表示にする。
                    Pdf_Thumbnail.Show();
                }
            }

            // 総ページ数を取得する
            int pageCount = 0;
            // The page count is taken only when an image is already set; after LoadAsync the image
            // may not be assigned yet, leaving pageCount at 0.
            if (Pic_Thumbnail.Visible && Pic_Thumbnail.Image != null)
            {
                // tifの場合
                if (Path.GetExtension(pdfPath).ToLower().Equals(".tif"))
                {
                    // The TIFF file is opened only to count its page frames, and using releases it
                    // at once; the check matches ".tif" only.
                    using (System.Drawing.Image tiffImage = System.Drawing.Image.FromFile(pdfPath))
                    {
                        pageCount = tiffImage.GetFrameCount(System.Drawing.Imaging.FrameDimension.Page);
                    }
                }
                // pdfの場合
                else if (Path.GetExtension(pdfPath).ToLower().Equals(".pdf") && OptionSettings.IsUserAdobeControl() == false)
                {
                    // The count reuses the PDFium value found above, so in Adobe control mode a
                    // PDF keeps pageCount 0.
                    pageCount = totalPage;
                }
            }

            // The preview page buttons are set from the count; 0 when no paged image could be
            // measured.
            setPreviewButtonControl(pageCount);
        }
        #endregion

        /// <summary>
        /// コンテキスト Menu の初期化
        /// </summary>
        protected override void initContextMenu()
        {
            // The base menus must be built first, because the restrictions below change their
            // items.
            base.initContextMenu();

            // 印刷[OK]がなければ制限する
            if (cmd.IsUserPrintOk())
                return;

            // 参照ファイル/その他ファイルメニューが有れば、印刷するを無効にする
            ForbiddenOpen(context_mainFile);
            // Both the main file menu and the other file menu are restricted in the same way; a
            // missing menu is skipped.
            ForbiddenOpen(context_subFile);

        }

        /// <summary>
        /// 印刷禁止
        /// </summary>
        /// <param name="menu">対象のメニュー</param>
        private void ForbiddenOpen(ContextMenuStrip menu)
        {
            // A menu that was not created is ignored.
            if (menu == null)
                return;
            // Target items are found by their localized display text, so they match only if the
            // base menus use the same LabelId texts.
            List<string> target = new List<string>() {
                DmsLanguage.GetText(LabelId.FileOperation), DmsLanguage.GetText(LabelId.Print)
            };

            // 印刷するを無効にする
            bool stamp = cmd.IsUserPrintStamp();
            foreach (ToolStripMenuItem item in menu.Items)
            {
                // 対象のメニュー
                if (target.Contains(item.Text))
                {
                    // 印刷時スタンプ[OK]ならPDFのみ無効にする
                    if (stamp && (item.DropDownItems != null) && (item.DropDownItems.Count > 0))
                    {
                        // PDFのメニューを無効にする
                        foreach (ToolStripMenuItem sub in item.DropDownItems)
                        {
                            if (DmsLanguage.GetText(LabelId.PDF).Equals(sub.Text))
                            {
                                sub.Enabled = false;
                                // Only the first PDF entry in a submenu is disabled.
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Without stamp permission, the whole file operation or print item is
                        // disabled, including all its subitems.
                        item.Enabled = false;
                    }
                }
            }
        }
    }
}
