// Stand-in for the vendor library Stec.FormControl: the base form and the plain input
// controls (panel, combo boxes, date picker) that the screens place or test for.
using System.Windows.Forms;

namespace Stec.FormControl
{
    /// <summary>画面の基本フォーム</summary>
    public class DmsForm : Form { }

    /// <summary>コンボボックス</summary>
    public class DmsComboBox : ComboBox { }

    /// <summary>入力補完付きコンボボックス</summary>
    public class DmsAutoCompleteCombo : ComboBox
    {
        public DmsAutoCompleteCombo()
        {
            this.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.AutoCompleteSource = AutoCompleteSource.ListItems;
        }
    }

    /// <summary>日付入力</summary>
    public class DmsDateTimePicker : DateTimePicker { }
}

namespace Stec.FormControl.Panel
{
    /// <summary>画面全体を載せるパネル</summary>
    public class StecPanel : System.Windows.Forms.Panel { }
}
