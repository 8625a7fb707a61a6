using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>チェックボックス（エラー色を持つ）</summary>
    public class DmsCheckbox : CheckBox
    {
        /// <summary>背景をエラー色にする</summary>
        public void SetErrorColor() => ErrorColor.Set(this);

        /// <summary>背景をエラー前の色に戻す</summary>
        public void ResetErrorColor() => ErrorColor.Reset(this);
    }

    /// <summary>ラジオボタン</summary>
    public class DmsRadioButton : RadioButton { }

    /// <summary>ラジオボタンをまとめる枠。中のラジオボタンは一つだけ選ばれる。</summary>
    public class DmsRadioGroup : Panel { }

    /// <summary>パネル</summary>
    public class DmsPanel : Panel { }

    /// <summary>タブ</summary>
    public class DmsTabControl : TabControl { }

    /// <summary>コントロールの上に浮かべて表示する吹き出し枠</summary>
    public class DmsPopup : ToolStripDropDown { }

    /// <summary>ツリー（エラー色を持つ）</summary>
    public class DmsTreeView : TreeView
    {
        /// <summary>背景をエラー色にする</summary>
        public void SetErrorColor() => ErrorColor.Set(this);

        /// <summary>背景をエラー前の色に戻す</summary>
        public void ResetErrorColor() => ErrorColor.Reset(this);
    }

    /// <summary>画面部品（ユーザーコントロール）の基底。中の Dms コントロールも言語切替の対象になる。</summary>
    public class DmsUserControl : UserControl { }
}
