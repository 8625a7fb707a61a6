// Stands in for FarPoint Spread for Windows Forms: input maps and keystrokes, the event argument types of FpSpread,
// and the look-only settings (renderers, scroll bars, skins, borders) that the designers set; those are only kept.
// Written from the callers in src/.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win
{
    /// <summary>罫線 (保持するのみ)。</summary>
    public class LineBorder
    {
        public LineBorder() { }
        public LineBorder(Color color) { Color = color; }
        public LineBorder(Color color, int thickness) : this(color) { Thickness = thickness; }
        public Color Color { get; set; }
        public int Thickness { get; set; } = 1;
    }

    public class ThinLineBorder : LineBorder
    {
        public ThinLineBorder() { }
        public ThinLineBorder(Color color) : base(color) { }
    }

    public class ComplexBorder
    {
        public ComplexBorder(LineBorder left, LineBorder top, LineBorder right, LineBorder bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }
        public LineBorder Left { get; }
        public LineBorder Top { get; }
        public LineBorder Right { get; }
        public LineBorder Bottom { get; }
    }
}

namespace FarPoint.Win.Spread
{
    /// <summary>キー操作 (キーと修飾キー、または文字)。</summary>
    public class Keystroke : IEquatable<Keystroke>
    {
        public Keystroke(Keys keyCode, Keys modifiers) : this(keyCode, modifiers, false) { }
        public Keystroke(Keys keyCode, Keys modifiers, bool onKeyRelease) { KeyCode = keyCode; Modifiers = modifiers; OnKeyRelease = onKeyRelease; }
        public Keystroke(char keyChar) { KeyChar = keyChar; }
        public Keys KeyCode { get; }
        public Keys Modifiers { get; }
        public char KeyChar { get; }
        public bool OnKeyRelease { get; }
        public bool Equals(Keystroke o) => o != null && o.KeyCode == KeyCode && o.Modifiers == Modifiers && o.KeyChar == KeyChar;
        public override bool Equals(object obj) => Equals(obj as Keystroke);
        public override int GetHashCode() => ((int)KeyCode * 397) ^ (int)Modifiers ^ KeyChar;
    }

    /// <summary>キー操作から動作への対応表。見つからなければ Parent を見る。</summary>
    public class InputMap
    {
        private readonly Dictionary<Keystroke, object> map = new Dictionary<Keystroke, object>();
        public InputMap Parent { get; set; }
        public void Put(Keystroke keystroke, object action) { if (action == null) map.Remove(keystroke); else map[keystroke] = action; }
        public object Get(Keystroke keystroke) => map.TryGetValue(keystroke, out var a) ? a : Parent?.Get(keystroke);
        public void Remove(Keystroke keystroke) => map.Remove(keystroke);
        public void Clear() => map.Clear();
    }

    /// <summary>スクロールバーの描画設定 (保持するのみ)。</summary>
    public class DefaultScrollBarRenderer
    {
        public DefaultScrollBarRenderer() { }
        /// <summary>
        /// This empty constructor drops every colour passed to it, whereas FarPoint's renderer
        /// keeps them and draws with them.
        /// </summary>
        public DefaultScrollBarRenderer(Color arrowColor, Color arrowSelectedColor, Color arrowHoveredColor, Color arrowDisabledColor,
            Color trackColor, Color trackHoveredColor, Color trackSelectedColor, Color thumbColor, Color thumbHoveredColor,
            Color thumbSelectedColor, Color thumbBorderColor, Color gripColor, Color buttonColor) { }
        public string Name { get; set; }
    }

    public class EnhancedScrollBarRenderer : DefaultScrollBarRenderer
    {
        public EnhancedScrollBarRenderer() { }
        /// <summary>
        /// These colours are dropped as well, whereas FarPoint's enhanced renderer keeps them for
        /// drawing.
        /// </summary>
        public EnhancedScrollBarRenderer(Color arrowColor, Color arrowSelectedColor, Color arrowHoveredColor, Color arrowDisabledColor,
            Color trackColor, Color trackHoveredColor, Color trackSelectedColor, Color thumbColor, Color thumbHoveredColor,
            Color thumbSelectedColor, Color thumbBorderColor, Color gripColor, Color buttonColor) { }
    }

    /// <summary>フォーカス枠の描画設定 (保持するのみ)。</summary>
    public class DefaultFocusIndicatorRenderer
    {
        public DefaultFocusIndicatorRenderer() { }
        public DefaultFocusIndicatorRenderer(int thickness) { Thickness = thickness; }
        public int Thickness { get; set; } = 1;
        public Color Color { get; set; }
    }

    /// <summary>スクロールバーのボタンの並び ("BackwardLineButton,ThumbTrack,ForwardLineButton")。</summary>
    public class FpScrollBarButtonCollection
    {
        public FpScrollBarButtonCollection(string buttons) { Buttons = buttons; }
        public string Buttons { get; }
    }

    /// <summary>スクロールバーの設定 (表示は FpSpread の表が持つスクロールバー)。</summary>
    public class FpScrollBar
    {
        public string Name { get; set; } = "";
        public FpScrollBarButtonCollection Buttons { get; set; }
        public object Renderer { get; set; }
        public Color BackColor { get; set; }
    }

    /// <summary>外観の組 (保持するのみ)。</summary>
    public class SpreadSkin
    {
        public SpreadSkin(string name) { Name = name; }
        public string Name { get; }
        /// <summary>
        /// This only stores the skin on the control, whereas FarPoint's Apply also sets the
        /// control's colours and renderers from the skin.
        /// </summary>
        public void Apply(FpSpread spread) => spread.Skin = this;
        /// <summary>
        /// This does nothing here, whereas FarPoint applies the skin's settings to the sheet.
        /// </summary>
        public void Apply(SheetView sheet) { }
    }

    public static class DefaultSpreadSkins
    {
        public static SpreadSkin Default { get; } = new SpreadSkin("Default");
        public static SpreadSkin Classic { get; } = new SpreadSkin("Classic");
        public static SpreadSkin Colorful1 { get; } = new SpreadSkin("Colorful1");
    }

    /// <summary>グループバー (グループ化のために列見出しを置く帯)。</summary>
    public class GroupBar
    {
        public bool Visible { get; set; }
        public List<object> Items { get; } = new List<object>();
        public Color BackColor { get; set; }
    }

    // ---- イベント ----
    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);
    public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);
    public delegate void EditorNotifyEventHandler(object sender, EditorNotifyEventArgs e);
    public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);
    public delegate void EditModeStartingEventHandler(object sender, EditModeStartingEventArgs e);
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
    public delegate void DragMoveCompletedEventHandler(object sender, DragMoveCompletedEventArgs e);
    public delegate void LeaveCellEventHandler(object sender, LeaveCellEventArgs e);
    public delegate void ClipboardPastingEventHandler(object sender, ClipboardPastingEventArgs e);
    public delegate void ActiveSheetChangingEventHandler(object sender, ActiveSheetChangingEventArgs e);

    /// <summary>セルのクリック (ヘッダのクリックでは ColumnHeader / RowHeader が true)。</summary>
    public class CellClickEventArgs : EventArgs
    {
        public CellClickEventArgs(GrapeCity.Spreadsheet.IWorkbook view, int row, int column, int x, int y, MouseButtons button, bool columnHeader, bool rowHeader)
            : this(view, row, column, x, y, button, columnHeader, rowHeader, false) { }
        public CellClickEventArgs(GrapeCity.Spreadsheet.IWorkbook view, int row, int column, int x, int y, MouseButtons button, bool columnHeader, bool rowHeader, bool footer)
        {
            View = view; Row = row; Column = column; X = x; Y = y; Button = button; ColumnHeader = columnHeader; RowHeader = rowHeader; ColumnFooter = footer;
        }
        public GrapeCity.Spreadsheet.IWorkbook View { get; }
        public int Row { get; }
        public int Column { get; }
        public int X { get; }
        public int Y { get; }
        /// <summary>クリックしたセルの位置。</summary>
        public CellLocation Location => new CellLocation(Row, Column, X, Y);
        public MouseButtons Button { get; }
        public bool ColumnHeader { get; }
        public bool RowHeader { get; }
        public bool ColumnFooter { get; }
        public bool Cancel { get; set; }
        /// <summary>クリックされたセルのセル型。</summary>
        public ICellType CellType { get; internal set; }
    }

    /// <summary>セルの位置 (行・列と画面上の座標)。</summary>
    public class CellLocation
    {
        public CellLocation(int row, int column, int x, int y) { Row = row; Column = column; X = x; Y = y; }
        public int Row { get; }
        public int Column { get; }
        public int X { get; }
        public int Y { get; }
    }

    /// <summary>ユーザーによるセルの値の変更。</summary>
    public class ChangeEventArgs : EventArgs
    {
        public ChangeEventArgs(GrapeCity.Spreadsheet.IWorkbook view, int row, int column) { View = view; Row = row; Column = column; }
        public GrapeCity.Spreadsheet.IWorkbook View { get; }
        public int Row { get; }
        public int Column { get; }
        public bool RowHeader { get; internal set; }
        public bool ColumnHeader { get; internal set; }
    }

    /// <summary>編集コントロールからの通知 (ボタン、チェックボックス、コンボ、編集中の文字)。</summary>
    public class EditorNotifyEventArgs : EventArgs
    {
        public EditorNotifyEventArgs(GrapeCity.Spreadsheet.IWorkbook view, Control editingControl, int row, int column)
        {
            View = view; EditingControl = editingControl; Row = row; Column = column;
        }
        public GrapeCity.Spreadsheet.IWorkbook View { get; }
        public Control EditingControl { get; }
        public int Row { get; }
        public int Column { get; }
    }

    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(EditError editError, int row, int column) { EditError = editError; Row = row; Column = column; }
        public EditError EditError { get; }
        public int Row { get; }
        public int Column { get; }
        public bool Cancel { get; set; }
    }

    public class EditModeStartingEventArgs : EventArgs
    {
        public EditModeStartingEventArgs(int row, int column) { Row = row; Column = column; }
        public int Row { get; }
        public int Column { get; }
        public bool Cancel { get; set; }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(GrapeCity.Spreadsheet.IWorkbook view, CellRange range) { View = view; Range = range; }
        public GrapeCity.Spreadsheet.IWorkbook View { get; }
        public CellRange Range { get; }
    }

    public class DragMoveCompletedEventArgs : EventArgs
    {
        public DragMoveCompletedEventArgs(int fromIndex, int toIndex, int count) { FromIndex = fromIndex; ToIndex = toIndex; Count = count; }
        public int FromIndex { get; }
        public int ToIndex { get; }
        public int Count { get; }
    }

    public class LeaveCellEventArgs : EventArgs
    {
        public LeaveCellEventArgs(GrapeCity.Spreadsheet.IWorkbook view, int row, int column, int newRow, int newColumn)
        {
            View = view; Row = row; Column = column; NewRow = newRow; NewColumn = newColumn;
        }
        public GrapeCity.Spreadsheet.IWorkbook View { get; }
        public int Row { get; }
        public int Column { get; }
        public int NewRow { get; }
        public int NewColumn { get; }
        public bool Cancel { get; set; }
    }

    public class ClipboardPastingEventArgs : EventArgs
    {
        public ClipboardPastingEventArgs(CellRange range, string text) { CellRange = range; Text = text; }
        public CellRange CellRange { get; }
        public string Text { get; }
        public bool Handled { get; set; }
    }

    public class ActiveSheetChangingEventArgs : EventArgs
    {
        public ActiveSheetChangingEventArgs(int activating, int deactivating) { ActivatingSheetIndex = activating; DeactivatingSheetIndex = deactivating; }
        public int ActivatingSheetIndex { get; }
        public int DeactivatingSheetIndex { get; }
        public bool Cancel { get; set; }
    }
}
