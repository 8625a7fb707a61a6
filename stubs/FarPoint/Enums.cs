// Stands in for FarPoint Spread for Windows Forms (FarPoint.Win, FarPoint.Win.Spread ...): the enumerations
// and constant sets that the program's grids and their designers use. Written from the callers in src/.
using System;

namespace FarPoint.Win
{
    /// <summary>見た目の様式 (ここでは値を保持するのみ)。</summary>
    public enum VisualStyles { Auto, On, Off }

    /// <summary>画像などの水平位置。</summary>
    public enum HorizontalAlignment { Left, Center, Right }

    /// <summary>画像などの垂直位置。</summary>
    public enum VerticalAlignment { Top, Center, Bottom }
}

namespace FarPoint.Win.Spread
{
    public enum CellHorizontalAlignment { General, Left, Center, Right, Justify, Distributed }

    public enum CellVerticalAlignment { General, Top, Center, Bottom, Justify, Distributed }

    /// <summary>シートの操作モード。</summary>
    public enum OperationMode { Normal, ReadOnly, RowMode, SingleSelect, MultiSelect, ExtendedSelect, Edit }

    public enum SplitBoxPolicy { Always, AsNeeded, Never, Single }

    public enum ScrollBarPolicy { AsNeeded, Always, Never }

    [Flags]
    public enum SelectionBlockOptions { None = 0, Cells = 1, Rows = 2, Columns = 4, Sheet = 8 }

    public enum InputMapMode { WhenFocused, WhenAncestorOfFocused, WhenParent }

    public enum TabStripPlacement { WithScrollBar, Top, Bottom }

    public enum TabStripPolicy { Always, AsNeeded, Never }

    public enum TextTipPolicy { Off, Floating, Fixed, FixedFocus }

    [Flags]
    public enum ClipboardOptions { NoHeaders = 0, ColumnHeaders = 1, RowHeaders = 2, AllHeaders = 3 }

    public enum AutoFilterMode { None, FilterGadget, EnhancedContextMenu }

    public enum VerticalPosition { Top, Center, Bottom, Nearest }

    public enum HorizontalPosition { Left, Center, Right, Nearest }

    /// <summary>シートの領域。</summary>
    public enum SheetArea { Normal = 1, Cells = 1, ColumnHeader = 2, RowHeader = 4, CornerHeader = 8, ColumnFooter = 16 }

    public enum SortIndicator { None, Ascending, Descending }

    public enum SortRule { None, Standard }

    /// <summary>Error イベントの種類。</summary>
    public enum EditError { NoCurrentCell, Format, Parse, ParseError, TypeFail, DataMap, InvalidValue }

    /// <summary>キー操作に割り当てる動作 (入力マップの値)。</summary>
    public enum SpreadActions
    {
        None, StartEditing, StartEditingFormula, StopEditing, CancelEditing, ShowSubEditor, ComboShowList, DateTimeNow,
        ClearCell, ClearSelectedCells, Undo, Redo,
        ClipboardCopy, ClipboardCut, ClipboardPasteAll, ClipboardCopyAsStringSkipHidden, ClipboardCutAsStringSkipHidden,
        ClipboardPasteAsStringSkipHidden,
        MoveToNextRow, MoveToPreviousRow, MoveToNextColumnVisual, MoveToPreviousColumnVisual, MoveToNextColumnWrap,
        MoveToPreviousColumnWrap, MoveToFirstCell, MoveToLastCell, MoveToFirstColumn, MoveToLastColumn,
        MoveToNextPageOfRows, MoveToPreviousPageOfRows, MoveToNextPageOfColumns, MoveToPreviousPageOfColumns,
        MoveToNext, MoveToPrevious,
        ExtendToNextRow, ExtendToPreviousRow, ExtendToNextColumnVisual, ExtendToPreviousColumnVisual,
        ExtendToFirstCell, ExtendToLastCell, ExtendToFirstColumn, ExtendToLastColumn,
        ExtendToNextPageOfRows, ExtendToPreviousPageOfRows, ExtendToNextPageOfColumns, ExtendToPreviousPageOfColumns,
        SelectRow, SelectColumn, SelectSheet,
    }
}

namespace FarPoint.Win.Spread.CellType
{
    public enum CharacterSet { AllChar, AllIME, AlphaNumeric, Ascii, DbChar, Numeric, Alpha, Katakana, Hiragana }

    public enum CurrencyNegativeFormat { ParenthesisSymbolNumber, Minus1_1, MinusSymbolNumber, SymbolMinusNumber }

    public enum CurrencyPositiveFormat { SymbolNumber, Number1_1, NumberSymbol, SymbolSpaceNumber }

    public enum DateTimeFormat { ShortDate, LongDate, ShortDateWithTime, TimeOnly, UserDefined }
}

namespace FarPoint.Win.Spread.Model
{
    public enum ReferenceStyle { A1, R1C1 }

    public enum SelectionPolicy { Single, Range, MultiRange }

    public enum SelectionUnit { Cell, Row, Column }

    /// <summary>シートのデータモデルの変更の種類。</summary>
    public enum SheetDataModelEventType { CellsUpdated, ValuesChanged, DataChanged, RowsAdded, RowsRemoved, ColumnsAdded, ColumnsRemoved }
}
