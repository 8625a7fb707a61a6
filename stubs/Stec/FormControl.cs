// Stand-in for the vendor library Stec.FormControl: the base form and the plain input
// controls (panel, combo boxes, date picker) that the screens place or test for.
using System.Windows.Forms;

namespace Stec.FormControl
{
    /// <summary>画面の基本フォーム</summary>
    public class DmsForm : Form { }

    /// <summary>入力補完付きコンボボックス</summary>
    public class DmsAutoCompleteCombo : ComboBox
    {
        public DmsAutoCompleteCombo()
        {
            this.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.AutoCompleteSource = AutoCompleteSource.ListItems;
        }
    }
}

namespace Stec.FormControl.Panel
{
    /// <summary>画面全体を載せるパネル</summary>
    public class StecPanel : System.Windows.Forms.Panel { }
}
