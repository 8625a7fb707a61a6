/*
 * Prints PDF and TIFF files to the default printer by turning each page into an image. PrintPdf
 * first expands every item into (path, page) pairs. One PrintDocument then draws a single pair per
 * PrintPage event, advancing a shared index and asking for more pages until the list runs out.
 * PDFs are counted and rendered with PDFium, and other files through their image frames.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using DrawingManagement.Common;
using DrawingManagementCommon.Lang;

namespace DrawingManagementCommon.Print
{
    /// <summary>印刷する PDF（または TIFF）1件</summary>
    public class DmsPrintItem
    {
        /// <summary>レコードID</summary>
        public string RECORD_ID { get; set; }
        /// <summary>改訂№</summary>
        public int KAITEI_NO { get; set; }
        /// <summary>PDF（または TIFF）のパス</summary>
        public string FilePath { get; set; }
    }

    /// <summary>
    /// PDF の印刷。各ページ（TIFF は各フレーム）を画像にして既定のプリンタへ送る。プリンタが無い場合は印刷しない。
    /// </summary>
    public static class DmsPrint
    {
        /// <summary>PDF を印刷する。プリンタが無い、または印刷するページが無い場合は偽。</summary>
        public static bool PrintPdf(List<DmsPrintItem> items)
        {
            // Page counts are read up front, so an empty job returns false before any printer
            // check; e.g. a 3-page PDF and a 2-frame TIFF give five pairs.
            var pages = (items ?? new List<DmsPrintItem>())
                .SelectMany(i => Enumerable.Range(0, PageCount(i.FilePath)).Select(p => (i.FilePath, p))).ToList();
            if (pages.Count == 0) return false;
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                // Shows E0003 with the print label as the first insert and an empty second insert.
                DMSMessageBox.ShowMessage("E0003", DmsLanguage.GetText(LabelId.BTN_PRINT_LABEL), "");
                return false;
            }
            int next = 0;
            using (var doc = new PrintDocument())
            {
                doc.PrintPage += (s, e) =>
                {
                    // next is captured by the handler and grows by one per event, so pages print
                    // in list order.
                    var (path, page) = pages[next++];
                    using (Image img = PageImage(path, page))
                    {
                        if (img != null)
                        {
                            Rectangle area = e.MarginBounds;
                            // The image is scaled to fit the margins while keeping its aspect
                            // ratio: a 2000×1000 image in an 800×1000 area gets ratio 0.4 and is
                            // drawn 800×400.
                            float ratio = System.Math.Min((float)area.Width / img.Width, (float)area.Height / img.Height);
                            e.Graphics.DrawImage(img, area.X, area.Y, img.Width * ratio, img.Height * ratio);
                        }
                    }
                    // HasMorePages turns false after the last pair, which ends the job.
                    e.HasMorePages = next < pages.Count;
                };
                doc.Print();
            }
            return true;
        }

        private static bool IsPdf(string path) => Path.GetExtension(path).ToLowerInvariant() == ".pdf";

        /// <summary>PDF のページ数、TIFF のフレーム数</summary>
        private static int PageCount(string path)
        {
            if (IsPdf(path)) return PDFiumApi.GetMaxPage(path);
            // Any extension other than .pdf is opened as an image; a single-frame file counts as
            // one page.
            using (Image img = Image.FromFile(path)) return img.GetFrameCount(FrameDimension.Page);
        }

        /// <summary>PDF の page ページ、TIFF の page フレームの画像</summary>
        private static Image PageImage(string path, int page)
        {
            if (IsPdf(path)) return PDFiumApi.GetPDFPageImage(path, page, 2.0);
            using (Image img = Image.FromFile(path))
            {
                img.SelectActiveFrame(FrameDimension.Page, page);
                // The frame is copied into a new Bitmap so it stays valid after the source image
                // is disposed.
                return new Bitmap(img);
            }
        }
    }
}
