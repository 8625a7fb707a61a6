// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program with no COM here):
// Application, Workbooks.Open, Workbook, Sheets, Worksheet as src/Converter/ExcelToPdf.cs and
// GP0001R_Buhinhyo call them. A book is read with NPOI; sheet visibility and order changes are
// kept in memory; SaveAs writes the book (a plain copy when unchanged); ExportAsFixedFormat
// writes a PDF with PDFsharp, a page per visible sheet naming the book and the sheet and listing
// its cell text. These are plain objects, not COM objects: Marshal.ReleaseComObject refuses them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.SS.UserModel;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFixedFormatType { xlTypePDF = 0, xlTypeXPS = 1 }

    public enum XlFixedFormatQuality { xlQualityStandard = 0, xlQualityMinimum = 1 }

    public enum XlSheetVisibility { xlSheetVisible = -1, xlSheetHidden = 0, xlSheetVeryHidden = 2 }

    /// <summary>Excel アプリケーション</summary>
    public class Application
    {
        public Application() { Workbooks = new Workbooks(); }

        /// <summary>確認メッセージを出すか（ここでは何も表示しない）</summary>
        public bool DisplayAlerts { get; set; } = true;

        public Workbooks Workbooks { get; }

        /// <summary>開いているブックを保存せずに閉じて終了する</summary>
        public void Quit()
        {
            // Closes every open book without saving and without asking, whatever DisplayAlerts
            // holds, whereas Excel asks about unsaved books while DisplayAlerts is true.
            foreach (var book in Workbooks.OpenBooks.ToList()) book.Close(false);
        }
    }

    /// <summary>開いているブックの集まり</summary>
    public class Workbooks
    {
        internal readonly List<Workbook> OpenBooks = new List<Workbook>();

        /// <summary>ブックを開く（ファイルは読み込んだら閉じる）</summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null,
            object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null, object Editable = null,
            object Notify = null, object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            // Only Filename is used here, and ReadOnly, Password, UpdateLinks and the other
            // arguments are ignored, whereas Excel acts on them.
            byte[] bytes;
            using (var fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var ms = new MemoryStream())
            {
                fs.CopyTo(ms);
                bytes = ms.ToArray();
            }
            var book = new Workbook(this, Path.GetFullPath(Filename), WorkbookFactory.Create(new MemoryStream(bytes)));
            OpenBooks.Add(book);
            return book;
        }
    }

    /// <summary>ブック</summary>
    public class Workbook
    {
        private readonly Workbooks owner;
        private string path;
        internal readonly IWorkbook Book;
        internal bool Changed;

        internal Workbook(Workbooks owner, string path, IWorkbook book)
        {
            this.owner = owner;
            this.path = path;
            this.Book = book;
        }

        public Sheets Sheets { get { return new Sheets(this); } }

        public Sheets Worksheets { get { return Sheets; } }

        /// <summary>別名で保存する（変更が無ければファイルの複写）</summary>
        public void SaveAs(object Filename)
        {
            string target = Path.GetFullPath(Filename.ToString());
            if (Changed)
            {
                using (var fs = new FileStream(target, FileMode.Create, FileAccess.Write)) Book.Write(fs, true);
            }
            else if (!string.Equals(target, path, StringComparison.OrdinalIgnoreCase))
            {
                File.Copy(path, target, true);
            }
            path = target;
            Changed = false;
        }

        /// <summary>閉じる。SaveChanges が true なら変更を元のファイルへ保存する。</summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            // When SaveChanges is left out, the book is closed without saving, whereas Excel asks
            // the user whether to save a changed book.
            if (SaveChanges is bool save && save && Changed) SaveAs(Filename is string name ? name : path);
            owner.OpenBooks.Remove(this);
            Book.Close();
        }

        /// <summary>PDF に出力する（表示中のシートごとに1ページ）</summary>
        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename = null, object Quality = null, object IncludeDocProperties = null,
            object IgnorePrintAreas = null, object From = null, object To = null, object OpenAfterPublish = null, object FixedFormatExtClassPtr = null)
        {
            // XPS export throws here, though Excel can write XPS. Quality, IgnorePrintAreas, From
            // and To are ignored, so there is no print layout or page range as in Excel, only a
            // text listing of each visible sheet.
            if (Type != XlFixedFormatType.xlTypePDF) throw new NotSupportedException("Only PDF export is available.");
            string target = Filename as string ?? Path.ChangeExtension(path, ".pdf");
            Stubs.PdfFonts.Register();
            var formatter = new DataFormatter();
            using (var doc = new PdfDocument())
            {
                doc.Info.Title = Path.GetFileName(path);
                var titleFont = new XFont("Arial", 12, XFontStyleEx.Bold);
                var font = new XFont("Arial", 9);
                for (int s = 0; s < Book.NumberOfSheets; s++)
                {
                    if (Book.IsSheetHidden(s) || Book.IsSheetVeryHidden(s)) continue;
                    ISheet sheet = Book.GetSheetAt(s);
                    PdfPage page = doc.AddPage();
                    using (XGraphics g = XGraphics.FromPdfPage(page))
                    {
                        double x = 40, y = 40, width = page.Width.Point - 80, bottom = page.Height.Point - 40;
                        g.DrawString("Book: " + Path.GetFileName(path), titleFont, XBrushes.Black, new XRect(x, y, width, 16), XStringFormats.TopLeft);
                        g.DrawString("Sheet: " + sheet.SheetName, titleFont, XBrushes.Black, new XRect(x, y + 18, width, 16), XStringFormats.TopLeft);
                        y += 46;
                        // Rows that do not fit on the sheet's single page are dropped, whereas
                        // Excel goes on to further pages.
                        for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum && y + 12 < bottom; r++)
                        {
                            IRow row = sheet.GetRow(r);
                            if (row == null) continue;
                            string text = string.Join(" | ", row.Cells.Select(c => formatter.FormatCellValue(c)).Where(t => t.Length > 0));
                            if (text.Length == 0) continue;
                            g.DrawString(text, font, XBrushes.Black, new XRect(x, y, width, 12), XStringFormats.TopLeft);
                            y += 12;
                        }
                    }
                }
                if (doc.PageCount == 0) throw new InvalidOperationException("The book has no visible sheet to export.");
                doc.Save(target);
            }
            // OpenAfterPublish: 出力後に開く閲覧ソフトはここには無い
        }
    }

    /// <summary>シートの集まり（添字は 1 始まりの番号かシート名）</summary>
    public class Sheets
    {
        private readonly Workbook book;

        internal Sheets(Workbook book) { this.book = book; }

        public int Count { get { return book.Book.NumberOfSheets; } }

        public Worksheet this[object Index]
        {
            get
            {
                int index = Index is string name ? book.Book.GetSheetIndex(name) : Convert.ToInt32(Index) - 1;
                if (index < 0 || index >= Count) throw new ArgumentOutOfRangeException(nameof(Index), Index, "No such sheet.");
                return new Worksheet(book, book.Book.GetSheetName(index));
            }
        }
    }

    /// <summary>シート</summary>
    public class Worksheet
    {
        private readonly Workbook book;

        internal Worksheet(Workbook book, string name)
        {
            this.book = book;
            this.Name = name;
        }

        public string Name { get; }

        private int Index { get { return book.Book.GetSheetIndex(Name); } }

        public XlSheetVisibility Visible
        {
            get
            {
                return book.Book.IsSheetVeryHidden(Index) ? XlSheetVisibility.xlSheetVeryHidden
                    : book.Book.IsSheetHidden(Index) ? XlSheetVisibility.xlSheetHidden : XlSheetVisibility.xlSheetVisible;
            }
            set
            {
                book.Book.SetSheetHidden(Index, value == XlSheetVisibility.xlSheetVisible ? SheetState.Visible
                    : value == XlSheetVisibility.xlSheetHidden ? SheetState.Hidden : SheetState.VeryHidden);
                book.Changed = true;
            }
        }

        /// <summary>シートを Before の前か After の後ろへ移す</summary>
        public void Move(object Before = null, object After = null)
        {
            // With neither Before nor After, the sheet goes to the end of this same book, whereas
            // Excel moves it into a new workbook.
            int target = Before is Worksheet before ? before.Index : After is Worksheet after ? after.Index + 1 : book.Book.NumberOfSheets;
            if (target > Index) target--;
            book.Book.SetSheetOrder(Name, target);
            book.Changed = true;
        }
    }
}
