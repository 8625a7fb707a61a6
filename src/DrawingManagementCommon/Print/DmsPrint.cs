using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using DrawingManagement.Common;
using DrawingManagementCommon.Lang;

namespace DrawingManagementCommon.Print
{
    /// <summary>印刷する PDF 1件</summary>
    public class DmsPrintItem
    {
        /// <summary>レコードID</summary>
        public string RECORD_ID { get; set; }
        /// <summary>改訂№</summary>
        public int KAITEI_NO { get; set; }
        /// <summary>PDF のパス</summary>
        public string FilePath { get; set; }
    }

    /// <summary>
    /// PDF の印刷。各ページを画像にして既定のプリンタへ送る。プリンタが無い場合は印刷しない。
    /// </summary>
    public static class DmsPrint
    {
        /// <summary>PDF を印刷する。プリンタが無い、または印刷するページが無い場合は偽。</summary>
        public static bool PrintPdf(List<DmsPrintItem> items)
        {
            var pages = (items ?? new List<DmsPrintItem>())
                .SelectMany(i => Enumerable.Range(0, PDFiumApi.GetMaxPage(i.FilePath)).Select(p => (i.FilePath, p))).ToList();
            if (pages.Count == 0) return false;
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                DMSMessageBox.ShowMessage("E0003", DmsLanguage.GetText(LabelId.BTN_PRINT_LABEL), "");
                return false;
            }
            int next = 0;
            using (var doc = new PrintDocument())
            {
                doc.PrintPage += (s, e) =>
                {
                    var (path, page) = pages[next++];
                    using (Image img = PDFiumApi.GetPDFPageImage(path, page, 2.0))
                    {
                        if (img != null)
                        {
                            Rectangle area = e.MarginBounds;
                            float ratio = System.Math.Min((float)area.Width / img.Width, (float)area.Height / img.Height);
                            e.Graphics.DrawImage(img, area.X, area.Y, img.Width * ratio, img.Height * ratio);
                        }
                    }
                    e.HasMorePages = next < pages.Count;
                };
                doc.Print();
            }
            return true;
        }
    }
}
