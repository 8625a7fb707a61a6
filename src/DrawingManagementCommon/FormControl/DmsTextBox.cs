/*
 * Windows Forms text boxes for the drawing management screens. The base box paints a grey hint
 * when it is empty and unfocused. It can block or strip characters outside ASCII and half-width
 * kana, and it can force upper or lower case. DmsNumber filters keys before the base filter runs.
 * DmsDate reads and reformats Text through Value and offers a calendar menu. The error-colour
 * helper keeps each control's pre-error background in a weak table, so Set must come before Reset
 * for the colour to come back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DrawingManagementCommon.Const;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 入力エラー時の背景色。SetErrorColor で元の背景色を覚えて ERROR_BACK_COLOR にし、ResetErrorColor で戻す。
    /// </summary>
    internal static class ErrorColor
    {
        /// <summary>
        /// Weak keys let a disposed control be collected even if Reset is never called; the
        /// StrongBox wraps Color because the table needs a reference-type value.
        /// </summary>
        private static readonly ConditionalWeakTable<Control, StrongBox<Color>> saved = new ConditionalWeakTable<Control, StrongBox<Color>>();

        internal static void Set(Control c)
        {
            // Only the first Set stores the colour, so a second Set doesn't overwrite the saved
            // original with the error colour.
            if (!saved.TryGetValue(c, out _)) saved.Add(c, new StrongBox<Color>(c.BackColor));
            c.BackColor = DmsConstColor.ERROR_BACK_COLOR;
        }

        internal static void Reset(Control c)
        {
            // Reset without an earlier Set does nothing. After restoring, the entry is removed so
            // a later Set saves the colour again.
            if (!saved.TryGetValue(c, out StrongBox<Color> box)) return;
            c.BackColor = box.Value;
            saved.Remove(c);
        }
    }

    /// <summary>
    /// 入力欄。未入力時の透かし文字、全角文字の禁止、大文字/小文字への変換、エラー色を持つ。
    /// </summary>
    public class DmsTextBox : TextBox
    {
        private string placeholder = "";
        /// <summary>
        /// Defaults to true, so nothing is filtered until the property is switched off.
        /// </summary>
        private bool allowFullWithCharacter = true;
        private DmsCommonConstValue.UpperLowerType upperLowerType;

        /// <summary>未入力時に薄く表示する文字</summary>
        [Category("Dms"), DefaultValue("")]
        public string Placeholder { get => placeholder; set { placeholder = value ?? ""; Invalidate(); } }

        /// <summary>false のとき全角文字を入力させない（貼り付けた全角文字は取り除く）</summary>
        [Category("Dms"), DefaultValue(true)]
        public bool AllowFullWithCharacter
        {
            get => allowFullWithCharacter;
            // Switching the filter off also cleans text that is already there, such as text set in
            // the designer before this property.
            set { allowFullWithCharacter = value; if (!value) RemoveFullWidth(); }
        }

        /// <summary>入力文字を大文字/小文字に揃える</summary>
        [Category("Dms")]
        public DmsCommonConstValue.UpperLowerType UpperLowerType
        {
            get => upperLowerType;
            set
            {
                upperLowerType = value;
                // The casing is chosen by the prefix of the enum member's name: any member
                // starting with Upper or Lower maps to that casing, and every other member maps to
                // Normal.
                string name = value.ToString();
                CharacterCasing = name.StartsWith("Upper") ? CharacterCasing.Upper
                                : name.StartsWith("Lower") ? CharacterCasing.Lower : CharacterCasing.Normal;
            }
        }

        /// <summary>大文字/小文字だけを変えるとき（入力中の大文字化）は入力位置を動かさない</summary>
        public override string Text
        {
            get => base.Text;
            set
            {
                // recased is true only when the new value differs but matches ignoring case, e.g.
                // 'abc' to 'ABC'. The caret read beforehand is put back after the assignment, so
                // it stays where typing left it.
                bool recased = value != base.Text && string.Equals(value, base.Text, StringComparison.OrdinalIgnoreCase);
                int caret = recased ? SelectionStart : 0;
                base.Text = value;
                if (recased) Select(caret, 0);
            }
        }

        /// <summary>背景をエラー色にする</summary>
        public void SetErrorColor() => ErrorColor.Set(this);

        /// <summary>背景をエラー前の色に戻す</summary>
        public void ResetErrorColor() => ErrorColor.Reset(this);

        /// <summary>半角文字（ASCII と半角カナ）か</summary>
        internal static bool IsHalfWidth(char c) => c < 0x80 || (c >= '\uFF61' && c <= '\uFF9F');

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // A typed character is dropped when filtering is on, unless it is a control key such
            // as Backspace or a half-width character. Pasted text skips KeyPress and is cleaned in
            // OnTextChanged.
            if (!allowFullWithCharacter && !char.IsControl(e.KeyChar) && !IsHalfWidth(e.KeyChar)) e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // When full-width characters were removed, the cleaned Text assignment raises
            // TextChanged again. Returning here keeps subscribers from seeing the unfiltered
            // value.
            if (!allowFullWithCharacter && RemoveFullWidth()) return;
            base.OnTextChanged(e);
        }

        /// <summary>全角文字を取り除く。取り除いたら true（Text の再設定で TextChanged が改めて起きる）。</summary>
        private bool RemoveFullWidth()
        {
            // Control characters such as line breaks and every half-width character are kept, e.g.
            // 'A１B' becomes 'AB'.
            string half = new string(Text.Where(c => char.IsControl(c) || IsHalfWidth(c)).ToArray());
            if (half == Text) return false;
            // The caret is clamped to the shorter text so it never points past the end.
            int caret = Math.Min(SelectionStart, half.Length);
            Text = half;
            SelectionStart = caret;
            return true;
        }

        /// <summary>
        /// The box repaints on focus changes because the hint is drawn only while it is unfocused.
        /// </summary>
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }

        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        /// <summary>
        /// The hint is drawn over the native control after its own WM_PAINT handling; drawing
        /// before base.WndProc would be painted over.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
            const int WM_PAINT = 0x000F;
            if (m.Msg == WM_PAINT && TextLength == 0 && placeholder.Length > 0 && !Focused)
            {
                using (Graphics g = CreateGraphics())
                {
                    // EndEllipsis cuts a hint longer than the box with an ellipsis instead of
                    // wrapping it.
                    TextRenderer.DrawText(g, placeholder, Font, ClientRectangle, SystemColors.GrayText,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }
    }

    /// <summary>
    /// 数字だけを入力する欄
    /// </summary>
    public class DmsNumber : DmsTextBox
    {
        /// <summary>
        /// Turning off full-width input strips and blocks non-half-width characters, and disabling
        /// the IME keeps composition from starting.
        /// </summary>
        public DmsNumber() { AllowFullWithCharacter = false; ImeMode = ImeMode.Disable; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Only control keys and ASCII 0 to 9 pass here; the base handler then applies the
            // half-width rule as well.
            if (!char.IsControl(e.KeyChar) && (e.KeyChar < '0' || e.KeyChar > '9')) e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    /// <summary>
    /// 日付の入力欄。Value は Text を Format/CustomFormat で解釈した日付（空や不正なら null）。
    /// 右クリックメニューのカレンダーで日付を選べる。
    /// </summary>
    public class DmsDate : DmsTextBox
    {
        private DateTimePickerFormat format = DateTimePickerFormat.Short;
        private string customFormat;

        /// <summary>
        /// The menu is built at construction so the calendar works without further setup.
        /// </summary>
        public DmsDate() { ImeMode = ImeMode.Disable; ReMenu(); }

        /// <summary>表示形式</summary>
        [Category("Dms"), DefaultValue(DateTimePickerFormat.Short)]
        public DateTimePickerFormat Format { get => format; set { DateTime? v = Value; format = value; Value = v; } }

        /// <summary>Format が Custom のときの書式</summary>
        [Category("Dms"), DefaultValue(null)]
        public string CustomFormat { get => customFormat; set { DateTime? v = Value; customFormat = value; Value = v; } }

        /// <summary>表示に使う書式</summary>
        private string Pattern
        {
            get
            {
                DateTimeFormatInfo f = CultureInfo.CurrentCulture.DateTimeFormat;
                // Custom with an empty format and the default case both use the shared
                // DATE_FORMAT; Long and Time take the current culture's patterns.
                switch (format)
                {
                    case DateTimePickerFormat.Custom: return string.IsNullOrEmpty(customFormat) ? DmsCommonConstValue.Common.DATE_FORMAT : customFormat;
                    case DateTimePickerFormat.Long: return f.LongDatePattern;
                    case DateTimePickerFormat.Time: return f.LongTimePattern;
                    default: return DmsCommonConstValue.Common.DATE_FORMAT;
                }
            }
        }

        /// <summary>入力された日付（未入力・不正なら null）。設定すると書式に従って Text を表示する。</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime? Value
        {
            get
            {
                string text = Text.Trim();
                if (text.Length == 0) return null;
                // Text is first read exactly in the display pattern with invariant culture, then
                // leniently in the current culture, so other common forms still parse; anything
                // else gives null.
                if (DateTime.TryParseExact(text, Pattern, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d)) return d;
                return DateTime.TryParse(text, out d) ? d : (DateTime?)null;
            }
            // Writing Value reformats Text and null clears it. The Format and CustomFormat setters
            // rely on this to show the same date in the new pattern.
            set { Text = value.HasValue ? value.Value.ToString(Pattern, CultureInfo.InvariantCulture) : ""; }
        }

        /// <summary>解釈できる日付は離れるときに書式を揃える</summary>
        protected override void OnLeave(EventArgs e)
        {
            // Assigning a parsed date back normalises whatever form was typed to the display
            // pattern; text that can't be parsed is left as entered.
            DateTime? v = Value;
            if (v.HasValue) Value = v;
            base.OnLeave(e);
        }

        /// <summary>右クリックメニュー（カレンダーとクリア）を作り直す</summary>
        public void ReMenu()
        {
            // Each call makes a new calendar and menu, and the previous strip is disposed below.
            var calendar = new MonthCalendar { MaxSelectionCount = 1 };
            var menu = new ContextMenuStrip();
            menu.Items.Add(new ToolStripControlHost(calendar));
            menu.Items.Add("クリア", null, (s, e) => { if (!ReadOnly && Enabled) Text = ""; });
            // The menu won't open on a read-only or disabled box, and when the text holds a date
            // the calendar starts on it.
            menu.Opening += (s, e) => { e.Cancel = ReadOnly || !Enabled; DateTime? v = Value; if (v.HasValue) calendar.SetDate(v.Value); };
            // The picked date is written through Value so it appears in the current pattern, then
            // the menu closes.
            calendar.DateSelected += (s, e) => { Value = e.Start; menu.Close(); };
            ContextMenu = null;   // Mono の TextBox は自前の ContextMenu を持ち、ContextMenuStrip より先に出す
            ContextMenuStrip?.Dispose();
            ContextMenuStrip = menu;
        }
    }
}
