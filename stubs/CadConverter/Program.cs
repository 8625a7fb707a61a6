// Stand-in for AutoCAD's core console (accoreconsole.exe) as src/Common/CadToPdf.cs runs it:
//   accoreconsole /i "<drawing>" /s "<script.scr>" /readonly /isolate "<profile>" "<profile folder>"
// It reads the script (Shift_JIS, as CadToPdf writes it); for a -PLOT command it writes one PDF
// of the drawing: the paper named on the script's fifth line (the line CadToPdf fills with the
// size), saved under the file or folder the script names for the plot file, or, where that
// answer is blank, beside the drawing as <drawing name>.pdf (AutoCAD's default). A CAD drawing
// can't be rendered here, so the page shows a frame and a title block naming the drawing.
// Exit code 0 on success (the code CadToPdf checks), 1 for bad arguments or a missing file,
// 2 when the plot fails.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace CadConverter
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string drawing = null, script = null;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i].ToLowerInvariant())
                {
                    case "/i": drawing = i + 1 < args.Length ? args[++i] : null; break;
                    case "/s": script = i + 1 < args.Length ? args[++i] : null; break;
                    case "/isolate": i += 2; break;   // 利用者名と一時プロファイルのフォルダ
                    case "/l": case "/p": i++; break;  // 言語・プロファイル
                }
            }
            drawing = LocalPath(drawing);
            script = LocalPath(script);
            if (drawing == null || script == null || !File.Exists(drawing) || !File.Exists(script))
            {
                Console.Error.WriteLine("Usage: accoreconsole /i <drawing> /s <script> [/readonly] [/isolate <user> <folder>]; a file is missing.");
                return 1;
            }
            Console.WriteLine("Opening drawing: " + drawing);
            try
            {
                foreach (string pdf in RunScript(drawing, ReadScript(script)))
                {
                    Console.WriteLine("Plot written: " + pdf);
                }
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Plot failed: " + ex.Message);
                return 2;
            }
        }

        private static string[] ReadScript(string path)
        {
            Encoding enc;
            try { enc = Encoding.GetEncoding("Shift_JIS"); } catch (ArgumentException) { enc = Encoding.UTF8; }
            return File.ReadAllLines(path, enc);
        }

        /// <summary>スクリプトの -PLOT ごとに PDF を1つ出力する</summary>
        private static List<string> RunScript(string drawing, string[] lines)
        {
            var written = new List<string>();
            for (int i = 0; i < lines.Length; i++)
            {
                string command = lines[i].Trim().TrimStart('_', '.').ToUpperInvariant();
                if (command != "-PLOT" && command != "PLOT")
                {
                    continue;
                }
                // -PLOT の応答: 詳細設定, レイアウト, 出力デバイス, 用紙サイズ, ... 出力ファイル名 ...
                string paper = i + 4 < lines.Length ? lines[i + 4].Trim() : string.Empty;
                int end = Array.FindIndex(lines, i + 1, l => Regex.IsMatch(l.Trim(), @"^[_.]?-?PLOT$", RegexOptions.IgnoreCase));
                var answers = lines.Skip(i + 1).Take((end < 0 ? lines.Length : end) - i - 1).Select(l => l.Trim()).ToList();
                string target = answers.FirstOrDefault(a => a.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase)
                    || a.EndsWith("\\") || a.EndsWith("/") || (a.Length > 0 && Directory.Exists(LocalPath(a))));
                string pdf = OutputPath(drawing, target);
                Plot(drawing, paper, pdf);
                written.Add(pdf);
            }
            return written;
        }

        private static string OutputPath(string drawing, string target)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(drawing));
            string name = Path.GetFileNameWithoutExtension(drawing) + ".pdf";
            if (string.IsNullOrEmpty(target)) return Path.Combine(folder, name);
            target = LocalPath(target);
            string full = Path.IsPathRooted(target) ? target : Path.Combine(folder, target);
            return full.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) ? full : Path.Combine(full, name);
        }

        /// <summary>用紙名から大きさ(mm, 横×縦)を得る: "(841.00 x 594.00 MM)" の寸法か A0～A4 の名前、無ければ A4 横</summary>
        private static (double W, double H) PaperSize(string paper)
        {
            var m = Regex.Match(paper, @"([\d.]+)\s*[x×]\s*([\d.]+)\s*(MM|mm|Inches|inches)?");
            if (m.Success)
            {
                double k = m.Groups[3].Value.StartsWith("I", StringComparison.OrdinalIgnoreCase) ? 25.4 : 1;
                return (double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) * k, double.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture) * k);
            }
            var a = Regex.Match(paper, @"A([0-4])", RegexOptions.IgnoreCase);
            double[] sides = { 1189, 841, 594, 420, 297, 210 };
            int n = a.Success ? int.Parse(a.Groups[1].Value) : 4;
            return (sides[n], sides[n + 1]);
        }

        private static void Plot(string drawing, string paper, string pdf)
        {
            Stubs.PdfFonts.Register();
            var size = PaperSize(paper);
            using (var doc = new PdfDocument())
            {
                doc.Info.Title = Path.GetFileName(drawing);
                PdfPage page = doc.AddPage();
                page.Width = XUnit.FromMillimeter(size.W);
                page.Height = XUnit.FromMillimeter(size.H);
                using (XGraphics g = XGraphics.FromPdfPage(page))
                {
                    double w = page.Width.Point, h = page.Height.Point, margin = XUnit.FromMillimeter(10).Point;
                    g.DrawRectangle(new XPen(XColors.Black, 1.5), margin, margin, w - 2 * margin, h - 2 * margin);
                    double bw = Math.Min(w / 2, 400), bh = 80;
                    var block = new XRect(w - margin - bw, h - margin - bh, bw, bh);
                    g.DrawRectangle(XPens.Black, block);
                    var font = new XFont("Arial", 11);
                    string[] rows = { "Drawing: " + Path.GetFileName(drawing), "Paper: " + (paper.Length > 0 ? paper : "A4"), "Plotted: " + DateTime.Now.ToString("yyyy/MM/dd HH:mm") };
                    for (int r = 0; r < rows.Length; r++)
                    {
                        g.DrawString(rows[r], font, XBrushes.Black, new XRect(block.X + 8, block.Y + 8 + r * 22, bw - 16, 20), XStringFormats.TopLeft);
                    }
                }
                Directory.CreateDirectory(Path.GetDirectoryName(pdf));
                doc.Save(pdf);
            }
        }

        /// <summary>Windows 形式の区切り(\)をこの端末の区切りにする</summary>
        private static string LocalPath(string path)
        {
            return path == null || Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
