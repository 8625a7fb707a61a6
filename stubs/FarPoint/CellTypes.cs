// Stands in for FarPoint Spread for Windows Forms: FarPoint.Win.Spread.CellType (the cell types the program sets,
// each turning a cell's value into the text it shows and the text typed into a value) and FarPoint.Win.Picture.
// Written from the callers in src/.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace FarPoint.Win
{
    /// <summary>セルの背景などに描く画像。</summary>
    public class Picture
    {
        public Picture() { }
        public Picture(Image image) { Image = image; }
        public Picture(Image image, HorizontalAlignment alignHorz, VerticalAlignment alignVert) : this(image) { AlignHorz = alignHorz; AlignVert = alignVert; }
        public Image Image { get; set; }
        public HorizontalAlignment AlignHorz { get; set; } = HorizontalAlignment.Center;
        public VerticalAlignment AlignVert { get; set; } = VerticalAlignment.Center;
    }

    /// <summary>セルに置くチェックボックス (イベント引数の編集コントロールとして使う)。</summary>
    public class FpCheckBox : CheckBox { }
}

namespace FarPoint.Win.Spread.CellType
{
    /// <summary>
    /// The interface declares no members here, unlike FarPoint's ICellType, which brings in editor,
    /// formatter and renderer members.
    /// </summary>
    public interface ICellType { }

    /// <summary>コンボボックスのセルの値に入れるもの。</summary>
    public enum EditorValue { Index, String, ItemData }

    internal enum EditorKind { Text, Check, Combo, Button, Image, Link }

    /// <summary>セル型の共通部分: 値 → 表示文字 (Format)、入力文字 → 値 (Parse)。</summary>
    public abstract class BaseCellType : ICellType, ICloneable
    {
        public bool ReadOnly { get; set; }
        public object Tag { get; set; }
        public Picture BackgroundImage { get; set; }
        internal virtual EditorKind Kind => EditorKind.Text;
        internal virtual string Format(object value) => FormatGeneral(value);
        internal virtual object Parse(string text) => text;
        public object Clone() => MemberwiseClone();

        internal static string FormatGeneral(object value)
        {
            switch (value)
            {
                case null: return "";
                case DBNull _: return "";
                case DateTime d: return d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy/MM/dd" : "yyyy/MM/dd H:mm:ss", CultureInfo.CurrentCulture);
                case IFormattable f: return f.ToString(null, CultureInfo.CurrentCulture);
                case Image _: return "";
                default: return value.ToString();
            }
        }
    }

    /// <summary>既定のセル型 (文字のまま保持)。</summary>
    public class GeneralCellType : BaseCellType { }

    public class TextCellType : BaseCellType
    {
        public int MaxLength { get; set; } = 255;
        public bool Multiline { get; set; }
        public bool WordWrap { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        /// <summary>
        /// CharacterSet is only kept, and Parse accepts any character, whereas FarPoint limits
        /// typing to the chosen set.
        /// </summary>
        public CharacterSet CharacterSet { get; set; }
        /// <summary>
        /// PasswordChar is only kept, and Format shows the text as it is, whereas FarPoint masks
        /// the shown text with this character.
        /// </summary>
        public char PasswordChar { get; set; }
        public bool AcceptsTab { get; set; }
        internal override object Parse(string text)
        {
            if (text == null) return null;
            if (CharacterCasing == CharacterCasing.Upper) text = text.ToUpper();
            else if (CharacterCasing == CharacterCasing.Lower) text = text.ToLower();
            if (MaxLength > 0 && text.Length > MaxLength) text = text.Substring(0, MaxLength);
            return text;
        }
    }

    /// <summary>RTF の値は書式を除いた文字を表示する。</summary>
    public class RichTextCellType : TextCellType
    {
        internal override string Format(object value)
        {
            if (!(value is string s) || !s.StartsWith(@"{\rtf")) return base.Format(value);
            using (var box = new RichTextBox { Rtf = s }) return box.Text;
        }
    }

    /// <summary>数値。値は double、表示は小数桁数に合わせる。</summary>
    public class NumberCellType : BaseCellType
    {
        public int DecimalPlaces { get; set; } = -1;
        public double MaximumValue { get; set; } = 99999999999999;
        public double MinimumValue { get; set; } = -99999999999999;
        public bool ShowSeparator { get; set; }
        public bool EnableSubEditor { get; set; } = true;
        public bool FixedPoint { get; set; } = true;
        internal virtual string NumberFormat => (ShowSeparator ? "N" : "F") + (DecimalPlaces >= 0 ? DecimalPlaces : 2);
        internal override string Format(object value)
        {
            if (!TryNumber(value, out var d)) return FormatGeneral(value);
            return DecimalPlaces < 0 && !ShowSeparator ? d.ToString(CultureInfo.CurrentCulture) : d.ToString(NumberFormat, CultureInfo.CurrentCulture);
        }
        internal override object Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            if (!double.TryParse(text.Replace(",", "").Replace(NumberFormatInfo.CurrentInfo.CurrencySymbol, ""), NumberStyles.Any, CultureInfo.CurrentCulture, out var d))
                return null;
            if (DecimalPlaces >= 0 && Math.Abs(d) < 7.9e27) d = (double)Math.Round((decimal)d, Math.Min(DecimalPlaces, 28), MidpointRounding.AwayFromZero);
            return Math.Max(MinimumValue, Math.Min(MaximumValue, d));
        }
        internal static bool TryNumber(object value, out double d)
        {
            d = 0;
            if (value == null || value is DBNull) return false;
            if (value is IConvertible && !(value is string)) { try { d = Convert.ToDouble(value, CultureInfo.CurrentCulture); return true; } catch (Exception) { return false; } }
            return double.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.CurrentCulture, out d);
        }
    }

    /// <summary>通貨。</summary>
    public class CurrencyCellType : NumberCellType
    {
        public bool ShowCurrencySymbol { get; set; } = true;
        /// <summary>
        /// NegativeFormat and PositiveFormat are only kept, and Format always writes a leading
        /// minus before the symbol, whereas FarPoint places the sign and symbol by these settings.
        /// </summary>
        public CurrencyNegativeFormat NegativeFormat { get; set; }
        public CurrencyPositiveFormat PositiveFormat { get; set; }
        public string CurrencySymbol { get; set; }
        public CurrencyCellType() { DecimalPlaces = 0; ShowSeparator = true; }
        internal override string Format(object value)
        {
            if (!TryNumber(value, out var d)) return FormatGeneral(value);
            string n = Math.Abs(d).ToString("N" + Math.Max(0, DecimalPlaces), CultureInfo.CurrentCulture);
            string sym = ShowCurrencySymbol ? CurrencySymbol ?? NumberFormatInfo.CurrentInfo.CurrencySymbol : "";
            return (d < 0 ? "-" : "") + sym + n;
        }
    }

    /// <summary>日付・時刻。値は DateTime。</summary>
    public class DateTimeCellType : BaseCellType
    {
        public DateTimeFormat DateTimeFormat { get; set; }
        public string UserDefinedFormat { get; set; }
        internal string Pattern
        {
            get
            {
                switch (DateTimeFormat)
                {
                    case DateTimeFormat.UserDefined when !string.IsNullOrEmpty(UserDefinedFormat): return UserDefinedFormat;
                    case DateTimeFormat.LongDate: return CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;
                    case DateTimeFormat.ShortDateWithTime: return "yyyy/MM/dd H:mm";
                    case DateTimeFormat.TimeOnly: return "H:mm:ss";
                    default: return "yyyy/MM/dd";
                }
            }
        }
        internal override string Format(object value)
        {
            if (value is DateTime d) return d.ToString(Pattern, CultureInfo.CurrentCulture);
            if (value is string s && DateTime.TryParse(s, out var p)) return p.ToString(Pattern, CultureInfo.CurrentCulture);
            return FormatGeneral(value);
        }
        internal override object Parse(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            if (DateTime.TryParseExact(text, Pattern, CultureInfo.CurrentCulture, DateTimeStyles.None, out var d)) return d;
            // Not a date: refused (the grid's commit raises FpSpread.Error) and the cell keeps its value
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out d) ? (object)d : throw new FormatException(text);
        }
    }

    /// <summary>チェックボックス。値は bool。</summary>
    public class CheckBoxCellType : BaseCellType
    {
        public string Caption { get; set; }
        /// <summary>
        /// ThreeState is only kept, and IsChecked always gives true or false, so the indeterminate
        /// state that FarPoint allows with ThreeState never arises.
        /// </summary>
        public bool ThreeState { get; set; }
        internal override EditorKind Kind => EditorKind.Check;
        internal override string Format(object value) => IsChecked(value) ? "True" : value == null || value is DBNull ? "" : "False";
        internal override object Parse(string text) => IsChecked(text);
        internal static bool IsChecked(object value)
        {
            switch (value)
            {
                case bool b: return b;
                case null: return false;
                case DBNull _: return false;
                case string s: return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
                default: return NumberCellType.TryNumber(value, out var d) && d != 0;
            }
        }
    }

    /// <summary>コンボボックス。表示は Items、値は EditorValue に従い番号・文字・ItemData。</summary>
    public class ComboBoxCellType : BaseCellType
    {
        public string[] Items { get; set; } = new string[0];
        public string[] ItemData { get; set; }
        public EditorValue EditorValue { get; set; }
        public bool Editable { get; set; }
        public int ListWidth { get; set; }
        public int MaxDrop { get; set; } = 8;
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public AutoCompleteSource AutoCompleteSource { get; set; }
        internal override EditorKind Kind => EditorKind.Combo;

        /// <summary>値に当たる項目の番号 (無ければ -1)。</summary>
        internal int IndexOf(object value)
        {
            if (value == null || value is DBNull) return -1;
            string s = Convert.ToString(value, CultureInfo.InvariantCulture);
            switch (EditorValue)
            {
                case EditorValue.Index: return int.TryParse(s, out var i) && i >= 0 && i < Items.Length ? i : -1;
                case EditorValue.ItemData: int d = ItemData == null ? -1 : Array.IndexOf(ItemData, s); return d >= 0 ? d : Array.IndexOf(Items, s);   // a value given as an item's text shows as that item
                default: return Array.IndexOf(Items, s);
            }
        }
        internal object ValueAt(int index) =>
            EditorValue == EditorValue.Index ? index : EditorValue == EditorValue.ItemData
                ? (object)(ItemData != null && index < ItemData.Length ? ItemData[index] : null) : Items[index];
        internal override string Format(object value)
        {
            int i = IndexOf(value);
            return i >= 0 && i < Items.Length ? Items[i] : EditorValue == EditorValue.String || Editable ? FormatGeneral(value) : "";
        }
        internal override object Parse(string text)
        {
            int i = Array.IndexOf(Items, text);
            if (i >= 0) return ValueAt(i);
            if (EditorValue == EditorValue.ItemData && ItemData != null && Array.IndexOf(ItemData, text) >= 0) return text;
            return Editable || EditorValue == EditorValue.String ? text : null;
        }
    }

    /// <summary>ボタン。押すと FpSpread.ButtonClicked が起きる。</summary>
    public class ButtonCellType : BaseCellType
    {
        public string Text { get; set; }
        public string TextDown { get; set; }
        public Picture Picture { get; set; }
        public Color ButtonColor { get; set; } = SystemColors.Control;
        internal override EditorKind Kind => EditorKind.Button;
        internal override string Format(object value) => Text ?? FormatGeneral(value);
    }

    /// <summary>ハイパーリンク。押すと FpSpread.ButtonClicked が起きる。</summary>
    public class HyperLinkCellType : BaseCellType
    {
        public HyperLinkCellType() { }
        public HyperLinkCellType(string link) { Link = link; }
        public string Link { get; set; }
        public string Text { get; set; }
        public string Target { get; set; }
        public Color LinkColor { get; set; } = Color.Blue;
        internal override EditorKind Kind => EditorKind.Link;
        internal override string Format(object value) => Text ?? FormatGeneral(value);
    }

    /// <summary>画像。値は Image。</summary>
    public class ImageCellType : BaseCellType
    {
        public ImageCellType() { }
        public ImageCellType(Image image) { Image = image; }
        public Image Image { get; set; }
        public RenderStyle Style { get; set; } = RenderStyle.Normal;
        internal override EditorKind Kind => EditorKind.Image;
        internal override string Format(object value) => value is Image || value == null ? "" : FormatGeneral(value);
    }

    public enum RenderStyle { Normal, Stretch, StretchAndScale, Tile }

    /// <summary>列ヘッダの描画設定 (保持するのみ)。</summary>
    public class EnhancedColumnHeaderRenderer
    {
        public EnhancedColumnHeaderRenderer() { }
        public EnhancedColumnHeaderRenderer(string name) { Name = name; }
        public EnhancedColumnHeaderRenderer(Color normalBackgroundColor, Color activeBackgroundColor, Color normalGridLineColor,
            Color selectedBackgroundColor, Color selectedActiveBackgroundColor, Color selectedGridLineColor, bool pictureZoomEffect)
        {
            NormalBackgroundColor = normalBackgroundColor; ActiveBackgroundColor = activeBackgroundColor; NormalGridLineColor = normalGridLineColor;
            SelectedBackgroundColor = selectedBackgroundColor; SelectedActiveBackgroundColor = selectedActiveBackgroundColor;
            SelectedGridLineColor = selectedGridLineColor; PictureZoomEffect = pictureZoomEffect;
        }
        public string Name { get; set; }
        public Color ActiveBackgroundColor { get; set; }
        public Color NormalBackgroundColor { get; set; }
        public Color NormalGridLineColor { get; set; }
        public Color SelectedActiveBackgroundColor { get; set; }
        public Color SelectedBackgroundColor { get; set; }
        public Color SelectedGridLineColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public bool PictureZoomEffect { get; set; }
        public double TextRotationAngle { get; set; }
        public float ZoomFactor { get; set; } = 1;
        public VisualStyles VisualStyles { get; set; }
    }

    public class EnhancedRowHeaderRenderer : EnhancedColumnHeaderRenderer
    {
        public EnhancedRowHeaderRenderer() { }
        public EnhancedRowHeaderRenderer(string name) : base(name) { }
    }

    public class EnhancedCornerRenderer : EnhancedColumnHeaderRenderer
    {
        public EnhancedCornerRenderer() { }
        public EnhancedCornerRenderer(string name) : base(name) { }
    }
}
