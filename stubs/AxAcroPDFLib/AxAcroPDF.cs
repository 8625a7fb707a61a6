// Stand-in for the Adobe Acrobat Reader ActiveX control (AxAcroPDFLib.AxAcroPDF), which embeds a PDF
// view in a form. This replacement shows the name of the loaded PDF and opens the file in the
// system's PDF viewer on double click; only the members the program calls are here.
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxAcroPDFLib
{
    /// <summary>PDF を表示する枠（読み込んだファイルを既定のビューアで開く）</summary>
    public class AxAcroPDF : Control
    {
        private string source;

        public AxAcroPDF()
        {
            BackColor = SystemColors.ControlDark;
            ForeColor = SystemColors.ControlLightLight;
            DoubleClick += (s, e) => { if (File.Exists(FilePath)) Process.Start(new ProcessStartInfo(FilePath) { UseShellExecute = true }); };
        }

        /// <summary>表示する PDF（パスの後ろに "#..." で表示の指定を付けられる）</summary>
        public string src { get => source; set { source = value; Invalidate(); } }

        /// <summary>表示の配置（"onecolumn" など）</summary>
        public string LayoutMode { get; private set; }

        /// <summary>ファイルを読み込む。無いファイルなら空の表示。</summary>
        public bool LoadFile(string fileName)
        {
            src = File.Exists(fileName) ? fileName : null;
            return src != null;
        }

        public void setLayoutMode(string layoutMode) => LayoutMode = layoutMode;

        private string FilePath => source == null ? null : source.Split('#')[0];

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (FilePath != null) TextRenderer.DrawText(e.Graphics, Path.GetFileName(FilePath), Font, ClientRectangle, ForeColor);
        }
    }
}
