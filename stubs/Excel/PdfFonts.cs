// Helper of the stand-ins that write PDFs (Excel's ExportAsFixedFormat, the CAD converter
// program): a PDFsharp font resolver that finds a TrueType font on this machine (a Japanese
// one where installed, else DejaVu Sans or Arial), since PDFsharp finds none by itself off Windows.
using System;
using System.IO;
using System.Linq;
using PdfSharp.Fonts;

namespace Stubs
{
    internal sealed class PdfFonts : IFontResolver
    {
        private static readonly string[] Candidates = { "ipagp.ttf", "ipag.ttf", "ipaexg.ttf", "DejaVuSans.ttf", "arial.ttf" };
        private static readonly object Sync = new object();
        private static string fontFile;

        /// <summary>PDFsharp に解決器を登録する（他で登録済みならそのまま）</summary>
        public static void Register()
        {
            lock (Sync)
            {
                if (GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = new PdfFonts();
                }
            }
        }

        /// <summary>どの書体名でもこの端末の1書体を返す</summary>
        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            return new FontResolverInfo("StubFont", bold, italic);
        }

        public byte[] GetFont(string faceName)
        {
            if (fontFile == null)
            {
                var dirs = new[] { Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "/usr/share/fonts", "/usr/local/share/fonts" }
                    .Where(d => !string.IsNullOrEmpty(d) && Directory.Exists(d)).ToArray();
                fontFile = Candidates
                    .SelectMany(name => dirs.SelectMany(d => Directory.EnumerateFiles(d, name, SearchOption.AllDirectories)))
                    .FirstOrDefault() ?? throw new FileNotFoundException("No TrueType font found for PDF output: " + string.Join(", ", Candidates));
            }
            return File.ReadAllBytes(fontFile);
        }
    }
}
