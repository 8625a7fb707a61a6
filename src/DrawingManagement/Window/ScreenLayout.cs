/*
 * Builds and arranges WinForms controls in code for screens that have no designer layout. Factory
 * helpers create named buttons, labels, flow rows and a grid with one sheet, other helpers fill or
 * size that sheet's columns, and Place docks the finished pieces into a host panel. Text given as
 * a string goes through DmsLanguage.GetText, while the LabelId overloads hand the label ID to the
 * control itself. A screen typically creates its controls, groups them with Flow or Buttons, then
 * calls Place once; no state is kept between calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using FarPoint.Win.Spread;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 基底画面のコントロール配置の共通処理（コードで組む画面用）
    /// </summary>
    internal static class ScreenLayout
    {
        /// <summary>名前（と文言）を付けたコントロール</summary>
        public static T Make<T>(string name, string text = null) where T : Control, new()
        {
            T c = new T { Name = name };
            // A null text leaves the control's default Text alone, whereas an empty string would
            // overwrite it.
            if (text != null) c.Text = text;
            return c;
        }

        /// <summary>ラベルIDの文言を持つボタン</summary>
        public static DmsButton Button(string name, LabelId label, EventHandler click = null)
        {
            // AutoSize lets the button grow with its caption, while MinimumSize keeps a short
            // caption at least 90 by 28.
            DmsButton b = new DmsButton { Name = name, AutoSize = true, MinimumSize = new Size(90, 28) };
            b.LabelTypeId = label;
            if (click != null) b.Click += click;
            return b;
        }

        /// <summary>文言（ラベル表に無ければそのまま）を持つボタン</summary>
        public static DmsButton Button(string name, string text, EventHandler click = null)
        {
            DmsButton b = new DmsButton { Name = name, AutoSize = true, MinimumSize = new Size(90, 28), Text = DmsLanguage.GetText(text) };
            if (click != null) b.Click += click;
            return b;
        }

        /// <summary>表の列のうち、names の最初にある列（無ければ fallback 番目の列、列が無ければ null）の名前</summary>
        public static string PickColumn(System.Data.DataTable table, int fallback, params string[] names)
        {
            if (table == null) return null;
            // Candidates are tried in the order given and the first one present wins: names
            // ("NAME", "TITLE") returns NAME on a table that has both, and TITLE on one that has
            // only TITLE.
            foreach (string n in names) if (table.Columns.Contains(n)) return n;
            // With no matching name, fallback is used as a column index; a negative or too large
            // index, which is every index on a table without columns, gives null.
            return fallback >= 0 && fallback < table.Columns.Count ? table.Columns[fallback].ColumnName : null;
        }

        /// <summary>ラベルIDの文言を持つラベル</summary>
        public static DmsLabel Label(string name, LabelId label)
        {
            DmsLabel l = new DmsLabel { Name = name, AutoSize = true, Anchor = AnchorStyles.Left };
            l.LabelTypeId = label;
            return l;
        }

        /// <summary>文言（ラベル表に無ければそのまま）を持つラベル</summary>
        public static DmsLabel Label(string name, string text) =>
            new DmsLabel { Name = name, AutoSize = true, Anchor = AnchorStyles.Left, Text = DmsLanguage.GetText(text) };

        /// <summary>一枚のシートを持つグリッド（sheetName のシート）</summary>
        public static DmsSpread Spread(string name, out SheetView sheet, string sheetName = "Sheet1")
        {
            DmsSpread spread = new DmsSpread { Name = name, Dock = DockStyle.Fill };
            // The sheet starts with no rows or columns and AutoGenerateColumns off, so binding
            // data later will not add columns by itself; callers define them, for example with
            // Columns.
            sheet = new SheetView(sheetName) { AutoGenerateColumns = false, RowCount = 0, ColumnCount = 0 };
            spread.Sheets.Add(sheet);
            return spread;
        }

        /// <summary>シートの列を見出し付きで用意する（既存の列は作り直す）</summary>
        public static void Columns(SheetView sheet, params string[] headers)
        {
            // Setting ColumnCount drops any columns past headers.Length and adds missing ones;
            // only header row 0 receives text.
            sheet.ColumnCount = headers.Length;
            for (int i = 0; i < headers.Length; i++) sheet.ColumnHeader.Cells[0, i].Text = headers[i];
        }

        /// <summary>表の列（見出しは列名のラベル）と行をそのまま読取専用で表示する</summary>
        public static void ReadOnlyTable(SheetView sheet, System.Data.DataTable list)
        {
            sheet.ColumnCount = list.Columns.Count;
            sheet.RowCount = list.Rows.Count;
            for (int c = 0; c < list.Columns.Count; c++)
            {
                sheet.ColumnHeader.Cells[0, c].Text = DmsLanguage.GetText(list.Columns[c].ColumnName);
                // Values are copied cell by cell rather than bound, so later changes to the
                // DataTable do not reach the sheet.
                for (int r = 0; r < list.Rows.Count; r++) sheet.Cells[r, c].Value = list.Rows[r][c];
            }
            sheet.OperationMode = OperationMode.ReadOnly;
        }

        /// <summary>右寄せで横に並べたボタン列</summary>
        public static FlowLayoutPanel Buttons(string name, params Control[] buttons)
        {
            FlowLayoutPanel p = new FlowLayoutPanel
            {
                Name = name, Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft, WrapContents = false,
            };
            // The panel flows right to left, so the first control added sits at the right edge;
            // adding in reverse keeps the given order on screen, e.g. (OK, Cancel) shows OK to the
            // left of Cancel, with Cancel at the right edge.
            for (int i = buttons.Length - 1; i >= 0; i--) p.Controls.Add(buttons[i]);
            return p;
        }

        /// <summary>横に並べた行（左寄せ）</summary>
        public static FlowLayoutPanel Flow(string name, params Control[] controls)
        {
            FlowLayoutPanel p = new FlowLayoutPanel { Name = name, Dock = DockStyle.Top, AutoSize = true, WrapContents = true };
            p.Controls.AddRange(controls);
            return p;
        }

        /// <summary>
        /// 画面の panel に配置する。fill は残りを埋め、tops は上から、bottoms は下から順に並ぶ。
        /// </summary>
        public static void Place(Control panel, Control fill, Control[] tops, params Control[] bottoms)
        {
            // Layout is suspended so docking is worked out once, at ResumeLayout(true), after
            // every control is in place.
            panel.SuspendLayout();
            if (fill != null) { fill.Dock = DockStyle.Fill; panel.Controls.Add(fill); }
            // Docked controls are laid out from the back of the z-order forward, so bringing each
            // new top control to the front puts the first one against the top edge and the later
            // ones below it; a null tops array counts as none.
            foreach (Control c in tops ?? new Control[0]) { c.Dock = DockStyle.Top; panel.Controls.Add(c); c.BringToFront(); }
            // Bottoms work the same way: the first one sits against the bottom edge and the later
            // ones stack above it.
            foreach (Control c in bottoms) { c.Dock = DockStyle.Bottom; panel.Controls.Add(c); c.BringToFront(); }
            // The fill control must be frontmost so it is docked last and takes only the space
            // left by the top and bottom controls; if it were docked earlier, it would cover the
            // whole panel underneath them.
            fill?.BringToFront();
            panel.ResumeLayout(true);
        }
    }
}
