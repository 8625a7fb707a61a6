/*
 * Input checks for WinForms controls. A failed check goes through Fail, which colours the control,
 * focuses it and throws LogicException with a message ID and arguments. A run of Validate calls
 * therefore stops at the first bad field. ResetErrorColor walks the whole control tree to clear
 * colours left by earlier failures.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Utility;
using Stec.Common.Exception;

namespace DrawingManagementCommon.Validation
{
    /// <summary>
    /// 入力チェック。不正な入力欄をエラー色にしてフォーカスを移し、LogicException（メッセージIDと引数）を投げる。
    /// </summary>
    public static class Validator
    {
        private static void Fail(Control control, string messageId, params string[] args)
        {
            // Colour and focus are applied before the throw, so the faulty field is marked even
            // though the exception ends the caller's flow.
            ErrorColor.Set(control);
            control.Focus();
            throw new LogicException(messageId, args);
        }

        /// <summary>画面（コントロール）配下のエラー色を全て戻す</summary>
        public static void ResetErrorColor(Control root)
        {
            if (root == null) return;
            ErrorColor.Reset(root);
            // Recurses through every nested container, so controls inside panels are reset too.
            foreach (Control c in root.Controls) ResetErrorColor(c);
        }

        /// <summary>必須入力（E0001:{0}を入力してください）</summary>
        public static void ValidateRequired(string itemName, Control control)
        {
            // Text made only of whitespace counts as empty.
            if (string.IsNullOrWhiteSpace(control.Text)) Fail(control, "E0001", itemName);
        }

        /// <summary>必須選択（E0002:{0}は必ず入力してください）</summary>
        public static void ValidateRequiredSelected(string itemName, Control control)
        {
            // For a ComboBox, the bound SelectedValue is checked, with SelectedItem used when
            // there is no value. Typed text that matches no item therefore does not count. Other
            // controls use Text.
            string value = control is ComboBox cmb ? (cmb.SelectedValue ?? cmb.SelectedItem)?.ToString() : control.Text;
            if (string.IsNullOrWhiteSpace(value)) Fail(control, "E0002", itemName);
        }

        /// <summary>バイト長（E0004:{0}は{1}バイト以内で入力してください。入力:{2}）</summary>
        public static void ValidateLength(string itemName, Control control, int length)
        {
            int count = StringUtility.GetByteCount(control.Text);
            // The count is in Shift_JIS, so a limit of 10 allows ten half-width or five full-width
            // characters. The message reports both the limit and the actual count.
            if (count > length) Fail(control, "E0004", itemName, length.ToString(), count.ToString());
        }

        /// <summary>値のバイト長（E0004）。入力欄を持たない値（コンボの入力文字列など）用。</summary>
        public static void ValidateLength(string itemName, string value, int length)
        {
            int count = StringUtility.GetByteCount(value ?? "");
            // This overload has no control to mark, so it throws directly without colouring or
            // focusing anything.
            if (count > length) throw new LogicException("E0004", new[] { itemName, length.ToString(), count.ToString() });
        }

        /// <summary>日付の書式（E0005:{0}は{1}の形式で入力してください。値:{2}）。未入力は可。</summary>
        public static void ValidateDateFormat(string itemName, Control control, string format)
        {
            string text = control.Text;
            if (string.IsNullOrWhiteSpace(text)) return;
            // Parsing is exact and culture-invariant. With the format "yyyy/MM/dd", a single-digit
            // month or day fails.
            if (!DateTime.TryParseExact(text, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
                Fail(control, "E0005", itemName, format, text);
        }

        /// <summary>整数（E0006:{0}は数値ではありません。値:{1}）。未入力は可。</summary>
        public static void ValidateInteger(string itemName, Control control)
        {
            string text = control.Text;
            if (string.IsNullOrWhiteSpace(text)) return;
            // Values outside the int range fail as well as non-numeric text.
            if (!int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out _)) Fail(control, "E0006", itemName, text);
        }

        /// <summary>整数の範囲（E0007:{0}は{1}以上{2}以下で入力してください。値:{3}）。isAllowEmpty なら未入力は可。</summary>
        public static void ValidateIntegerRange(string itemName, Control control, int min, int max, bool isAllowEmpty)
        {
            string text = control.Text;
            if (string.IsNullOrWhiteSpace(text))
            {
                // An empty field that is not allowed reports E0001, the required-input message,
                // rather than E0007.
                if (!isAllowEmpty) Fail(control, "E0001", itemName);
                return;
            }
            // Non-numbers throw E0006 here, so the Parse below only receives valid integer text.
            ValidateInteger(itemName, control);
            int value = int.Parse(text, CultureInfo.InvariantCulture);
            // Both bounds are inclusive: with min 1 and max 99, the values 0 and 100 fail while 1
            // and 99 pass.
            if (value < min || max < value) Fail(control, "E0007", itemName, min.ToString(), max.ToString(), text);
        }

        /// <summary>半角英数字のみ（E0064:{0}の値は半角英数字で入力してください）。未入力は可。</summary>
        public static void ValidateHalfsizeAlphanumeric(string itemName, Control control)
        {
            // The * quantifier lets empty text pass, and full-width letters and digits fail.
            if (!Regex.IsMatch(control.Text ?? "", "^[0-9a-zA-Z]*$")) Fail(control, "E0064", itemName);
        }
    }
}
