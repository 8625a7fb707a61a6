/*
 * A text/value pair for combo box items. ToString returns Text, so the list displays the text
 * while code reads Value.
 */
namespace DrawingManagementCommon.Entity
{
    /// <summary>コンボボックスの項目（表示文字と値）</summary>
    public class ComboItem
    {
        public ComboItem() { }
        public ComboItem(string text, object value) { Text = text; Value = value; }
        /// <summary>表示文字</summary>
        public string Text { get; set; }
        /// <summary>値</summary>
        public object Value { get; set; }
        public override string ToString() => Text;
    }
}
