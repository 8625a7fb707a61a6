// Stands in for the GrapeCity types that the program's lines use beside FarPoint Spread: the workbook that grid
// events name (GrapeCity.Spreadsheet.IWorkbook), the base of the grid's styles (GrapeCity.Spreadsheet.Win.BaseStyleInfo)
// and the InputMan text box that a screen looks for among its controls. Written from the callers in src/.
namespace GrapeCity.Spreadsheet
{
    /// <summary>ブック (FpSpread.GetRootWorkbook が返す。イベント引数の View)。</summary>
    public interface IWorkbook { }
}

namespace GrapeCity.Spreadsheet.Win
{
    /// <summary>書式の基本部分。</summary>
    public class BaseStyleInfo
    {
        /// <summary>ロック (編集不可)。</summary>
        public bool Locked { get; set; }
    }
}

namespace GrapeCity.Win.Editors
{
    /// <summary>文字入力コントロール。</summary>
    public class GcTextBox : System.Windows.Forms.TextBox { }
}
