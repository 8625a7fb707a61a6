/*
 * Defines controls whose caption comes from a label ID instead of literal text. Setting
 * LabelTypeId stores the ID and at once looks up its text through DmsLanguage. ApplyLabel can be
 * called again later to refresh the caption after the language changes. The label, button and menu
 * item repeat the same pattern, and the menu item also passes the refresh down to its drop-down
 * items.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DrawingManagementCommon.Lang;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// ラベルIDの文言を表示するコントロール。言語切替時に DmsBaseForm が ApplyLabel を呼び直す。
    /// </summary>
    public interface IDmsLabelText
    {
        /// <summary>ラベルIDの文言を現在の言語で表示し直す</summary>
        void ApplyLabel();
    }

    /// <summary>
    /// 文言をラベルID（LabelTypeId）で指定するラベル
    /// </summary>
    public class DmsLabel : Label, IDmsLabelText
    {
        /// <summary>
        /// Stays null until LabelTypeId is set, so ApplyLabel leaves text assigned some other way
        /// untouched. Until then the getter reports the default LabelId.
        /// </summary>
        private LabelId? labelTypeId;

        /// <summary>表示する文言のラベルID。設定すると DmsLanguage の文言が Text になる。</summary>
        [Category("Dms"), Description("表示する文言のラベルID")]
        public LabelId LabelTypeId { get => labelTypeId ?? default; set { labelTypeId = value; ApplyLabel(); } }

        /// <inheritdoc/>
        public void ApplyLabel() { if (labelTypeId.HasValue) Text = DmsLanguage.GetText(labelTypeId.Value); }
    }

    /// <summary>
    /// 文言をラベルID（LabelTypeId）で指定するボタン
    /// </summary>
    public class DmsButton : Button, IDmsLabelText
    {
        private LabelId? labelTypeId;

        /// <summary>表示する文言のラベルID。設定すると DmsLanguage の文言が Text になる。</summary>
        [Category("Dms"), Description("表示する文言のラベルID")]
        public LabelId LabelTypeId { get => labelTypeId ?? default; set { labelTypeId = value; ApplyLabel(); } }

        /// <inheritdoc/>
        public void ApplyLabel() { if (labelTypeId.HasValue) Text = DmsLanguage.GetText(labelTypeId.Value); }
    }

    /// <summary>
    /// 文言をラベルID（LabelTypeId）で指定するメニュー項目
    /// </summary>
    public class DmsToolStripMenuItem : ToolStripMenuItem, IDmsLabelText
    {
        private LabelId? labelTypeId;

        /// <summary>表示する文言のラベルID。設定すると DmsLanguage の文言が Text になる。</summary>
        [Category("Dms"), Description("表示する文言のラベルID")]
        public LabelId LabelTypeId { get => labelTypeId ?? default; set { labelTypeId = value; ApplyLabel(); } }

        /// <inheritdoc/>
        public void ApplyLabel()
        {
            if (labelTypeId.HasValue) Text = DmsLanguage.GetText(labelTypeId.Value);
            // Reaches nested submenus recursively. Items that don't implement IDmsLabelText are
            // skipped.
            foreach (ToolStripItem item in DropDownItems) (item as IDmsLabelText)?.ApplyLabel();
        }
    }
}
