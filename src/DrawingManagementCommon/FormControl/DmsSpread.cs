/*
 * Builds the application's grid on a Spread-based control and lets each screen switch features on
 * at design time. The base class only holds the switches. DmsSpread reads them whenever they are
 * used: header clicks go to the sort handler, Ctrl+C and the context menu go to copy and file
 * export, and key preview decides which keys the grid keeps. Column setup is meant to start with
 * InitializeSpread, then addZokuseiColumn and addHiddenColumn, then SetHeaderHeightFit once
 * headers and widths exist. Every operation acts on the active sheet only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Zokusei;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>クリップボードへコピーする範囲</summary>
    public enum CopyRange
    {
        /// <summary>選択範囲（無ければアクティブセル）</summary>
        Selection,
        /// <summary>シート全体（表示している行・列）</summary>
        Sheet,
    }

    /// <summary>
    /// グリッドの基底：画面毎に設計時に指定する機能の有無（並べ替え、コピー、列固定、CSV/Excel出力 …）
    /// </summary>
    public class DrawingManagementSpreadBase : Stec.FormControl.Spread.StecSpread
    {
        /// <summary>列見出しのクリックで並べ替える</summary>
        [Category("Dms"), DefaultValue(false)] public bool UseSort { get; set; }

        /// <summary>並べ替えない列の番号</summary>
        [Category("Dms")] public int[] NoSortColumnIndex { get; set; } = new int[0];

        /// <summary>Ctrl+C と右クリックメニューでクリップボードにコピーする</summary>
        [Category("Dms"), DefaultValue(false)] public bool UseClipboardCopy { get; set; }

        /// <summary>右クリックメニューで列を固定できる</summary>
        [Category("Dms"), DefaultValue(false)] public bool UseFrozen { get; set; }

        /// <summary>右クリックメニューで CSV に出力できる</summary>
        [Category("Dms"), DefaultValue(false)] public bool UseOutputCsv { get; set; }

        /// <summary>右クリックメニューで Excel に出力できる</summary>
        [Category("Dms"), DefaultValue(false)] public bool UseOutputExcel { get; set; }

        /// <summary>矢印・Tab・Enter キーをグリッドで処理する（フォームのキー処理に渡さない）</summary>
        [Category("Dms"), DefaultValue(false)] public bool UsePreviewKeyDown { get; set; }

        /// <summary>列の表示設定を保存する時のID（利用者毎の設定の識別）</summary>
        [Category("Dms"), DefaultValue(null)] public string PerpetuationSerialId { get; set; }

        /// <summary>列の表示を利用者の表示設定で制御する</summary>
        [Category("Dms"), DefaultValue(false)] public bool DisplayControled { get; set; }
    }

    /// <summary>
    /// グリッド。属性定義からの列作成、隠し列、見出しの高さ合わせ、行の追加・削除、並べ替え、
    /// コピー、CSV/Excel 出力、着せ替え、エラー色の解除を持つ。
    /// </summary>
    public class DmsSpread : DrawingManagementSpreadBase
    {
        private static DmsSpread shared;

        /// <summary>
        /// 共有インスタンス。画面の全グリッドに同じ外観を当てる元（Skin が設定されていればそれを当てる）。
        /// </summary>
        public static DmsSpread I => shared ?? (shared = new DmsSpread());

        /// <summary>
        /// The column last sorted by a header click, or -1 if none. Together with sortAscending it
        /// decides whether the next click on that column reverses the order.
        /// </summary>
        private int sortColumn = -1;
        private bool sortAscending;

        public DmsSpread()
        {
            // The handler and menu are attached to every grid. Because the Use switches are
            // checked only when these fire, they can change after construction.
            CellClick += SortOnHeaderClick;
            ContextMenuStrip = CreateMenu();
        }

        /// <summary>
        /// control の中の全グリッドの外観を着せ替える。共有インスタンスに Skin があればそれを、
        /// 無ければ各グリッドに設計時に指定した Skin を当て直す。
        /// </summary>
        public void DoSkinChange(Control control)
        {
            foreach (DmsSpread spread in DmsBaseForm.AllControls(control).OfType<DmsSpread>())
            {
                (Skin ?? spread.Skin)?.Apply(spread);
            }
        }

        /// <summary>初期化：行・列・選択・並べ替えの状態を消し、列を自動で作らない一枚のシートにする</summary>
        public void InitializeSpread()
        {
            if (Sheets.Count == 0) Sheets.Add(new SheetView());
            SheetView sheet = ActiveSheet;
            // ColumnCount is not reset, so existing columns remain and later addZokuseiColumn
            // calls append after them. With AutoGenerateColumns off, a later binding fills only
            // columns that have a DataField.
            sheet.DataSource = null;
            sheet.AutoGenerateColumns = false;
            sheet.RowCount = 0;
            sheet.ClearSelection();
            // sortAscending is left as it is. The next header click recomputes it anyway, because
            // sortColumn no longer matches any column.
            sortColumn = -1;
        }

        /// <summary>属性の定義から、見出し・幅・セル型・連結する列名を持つ列を末尾に加える（参照用で編集不可）</summary>
        public void addZokuseiColumn(List<ZokuseiKomoku> cols)
        {
            SheetView sheet = ActiveSheet;
            foreach (ZokuseiKomoku col in cols)
            {
                // Each definition is appended at the current end, so repeating a call duplicates
                // columns. For example, 3 existing columns plus 2 definitions create columns 3 and
                // 4.
                int i = sheet.ColumnCount;
                sheet.ColumnCount = i + 1;
                sheet.ColumnHeader.Cells[0, i].Text = col.ColumnHeaderName();
                sheet.Columns[i].CellType = col.createZokuseiCellType();
                sheet.Columns[i].DataField = col.BindColumnName();
                sheet.Columns[i].Locked = true;
                // A WIDTH of zero or less keeps the default width.
                if (col.WIDTH > 0) sheet.Columns[i].Width = col.WIDTH;
            }
        }

        /// <summary>index の列を、連結する列名 name の隠し列にする（無ければ列を増やす）</summary>
        public void addHiddenColumn(int index, string name)
        {
            SheetView sheet = ActiveSheet;
            // Grows the sheet to index+1 columns if needed. An existing column at index keeps any
            // settings not set here, such as its cell type.
            if (sheet.ColumnCount <= index) sheet.ColumnCount = index + 1;
            sheet.ColumnHeader.Cells[0, index].Text = name;
            sheet.Columns[index].DataField = name;
            // Because it is hidden, the column is left out of copy, export and header fitting,
            // which all use visible columns only.
            sheet.Columns[index].Visible = false;
        }

        /// <summary>列見出しの高さを、列幅で折り返した見出しの文字が収まる高さにする</summary>
        public void SetHeaderHeightFit()
        {
            SheetView sheet = ActiveSheet;
            for (int r = 0; r < sheet.ColumnHeader.Rows.Count; r++)
            {
                float height = 0;
                for (int c = 0; c < sheet.ColumnCount; c++)
                {
                    if (!sheet.Columns[c].Visible) continue;
                    string text = sheet.ColumnHeader.Cells[r, c].Text;
                    // Text is wrapped to the column width less 4 (at least 1), and 6 is added to
                    // its height. For example, a 100-wide column is measured at 96, and text 30
                    // high gives 36. An empty header is measured as a space, so it still gets one
                    // line of height.
                    Size size = TextRenderer.MeasureText(string.IsNullOrEmpty(text) ? " " : text, Font,
                        new Size(Math.Max(1, (int)sheet.Columns[c].Width - 4), int.MaxValue), TextFormatFlags.WordBreak);
                    height = Math.Max(height, size.Height + 6);
                }
                // A header row whose columns are all hidden keeps its height.
                if (height > 0) sheet.ColumnHeader.Rows[r].Height = height;
            }
        }

        /// <summary>末尾に count 行を加え、加えた最初の行をアクティブにして表示する</summary>
        public void AddRows(int count)
        {
            SheetView sheet = ActiveSheet;
            // The old RowCount is the index of the first new row. For example, 5 rows plus 3 gives
            // rows 5–7, and row 5 becomes active.
            int row = sheet.RowCount;
            sheet.AddRows(row, count);
            // Keeps the current column, or column 0 when none is active.
            sheet.SetActiveCell(row, Math.Max(0, sheet.ActiveColumnIndex));
            ShowActiveCell(VerticalPosition.Nearest, HorizontalPosition.Nearest);
        }

        /// <summary>選択行（選択が無ければアクティブ行）を削除し、削除後のアクティブ行を返す（行が無ければ -1）</summary>
        public int DeleteSelectedRows()
        {
            SheetView sheet = ActiveSheet;
            // The sorted set merges overlapping selections into distinct row numbers.
            var rows = new SortedSet<int>();
            foreach (var sel in sheet.GetSelections())
            {
                // A negative Row marks a selection of whole columns, so it is taken as every row.
                int first = sel.Row < 0 ? 0 : sel.Row;
                int count = sel.Row < 0 ? sheet.RowCount : sel.RowCount;
                for (int r = first; r < first + count && r < sheet.RowCount; r++) rows.Add(r);
            }
            // The active row is used only when the selections yielded no row and that row exists.
            if (rows.Count == 0 && sheet.ActiveRowIndex >= 0 && sheet.ActiveRowIndex < sheet.RowCount) rows.Add(sheet.ActiveRowIndex);
            if (rows.Count == 0) return -1;
            // Rows are removed from the highest index down, so each removal leaves the lower
            // indices still to be removed in place. For example, {1,3} removes 3 and then 1.
            foreach (int r in rows.Reverse()) sheet.RemoveRows(r, 1);
            sheet.ClearSelection();
            // Picks the lowest deleted index, capped at the new last row. Deleting rows 3–4 of 5
            // leaves 3 rows with row 2 active. Deleting all rows returns -1 and sets no active
            // cell.
            int active = Math.Min(rows.Min, sheet.RowCount - 1);
            if (active >= 0) sheet.SetActiveCell(active, Math.Max(0, sheet.ActiveColumnIndex));
            return active;
        }

        /// <summary>アクティブ行を指定の位置に表示する</summary>
        public void ShowActiveRow(VerticalPosition vertical, HorizontalPosition horizontal) => ShowActiveCell(vertical, horizontal);

        /// <summary>エラー色にしたセルの背景色を元（行・列の色）に戻す</summary>
        public void ResetErrorColor()
        {
            SheetView sheet = ActiveSheet;
            for (int r = 0; r < sheet.RowCount; r++)
            {
                for (int c = 0; c < sheet.ColumnCount; c++)
                {
                    // Only cells whose own BackColor equals the error color are reset. Color.Empty
                    // lets the row or column color show again.
                    if (sheet.Cells[r, c].BackColor == DmsConstColor.ERROR_BACK_COLOR) sheet.Cells[r, c].BackColor = Color.Empty;
                }
            }
        }

        #region 並べ替え・コピー・出力

        /// <summary>UseSort のとき、列見出しのクリックでその列を昇順、もう一度で降順に並べ替える</summary>
        private void SortOnHeaderClick(object sender, CellClickEventArgs e)
        {
            // Ignores clicks when sorting is off, on data cells, on a negative column, or on a
            // listed column. A null NoSortColumnIndex counts as empty.
            if (!UseSort || !e.ColumnHeader || e.Column < 0 || (NoSortColumnIndex ?? new int[0]).Contains(e.Column)) return;
            // A new column always starts ascending, and the same column toggles. For example,
            // column 2 sorts ascending, column 2 again sorts descending, and column 5 then sorts
            // ascending.
            sortAscending = sortColumn != e.Column || !sortAscending;
            sortColumn = e.Column;
            ActiveSheet.SortRows(e.Column, sortAscending, true);
        }

        /// <summary>表示している列の番号</summary>
        private List<int> VisibleColumns() => Enumerable.Range(0, ActiveSheet.ColumnCount).Where(c => ActiveSheet.Columns[c].Visible).ToList();

        /// <summary>範囲のセルの文字をタブ区切りでクリップボードに置く</summary>
        public void CopyToClipboard(CopyRange range)
        {
            SheetView sheet = ActiveSheet;
            IEnumerable<int> rows, cols;
            // Only the first selection range is copied.
            CellRange sel = range == CopyRange.Selection ? sheet.GetSelections().FirstOrDefault() : null;
            if (range == CopyRange.Sheet)
            {
                rows = Enumerable.Range(0, sheet.RowCount);
                cols = VisibleColumns();
            }
            else if (sel != null)
            {
                // A negative Row or Column means the whole axis. Hidden columns are dropped, but
                // hidden rows are copied.
                rows = sel.Row < 0 ? Enumerable.Range(0, sheet.RowCount) : Enumerable.Range(sel.Row, sel.RowCount);
                cols = sel.Column < 0 ? VisibleColumns() : Enumerable.Range(sel.Column, sel.ColumnCount).Where(c => sheet.Columns[c].Visible);
            }
            else
            {
                rows = new[] { sheet.ActiveRowIndex };
                cols = new[] { sheet.ActiveColumnIndex };
            }
            // Cells are joined with tabs and rows with Environment.NewLine, using each cell's
            // display text.
            string text = string.Join(Environment.NewLine, rows.Select(r => string.Join("\t", cols.Select(c => sheet.GetText(r, c)))));
            // Empty text leaves the clipboard's previous contents in place.
            if (text.Length > 0) Clipboard.SetText(text);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyData must be exactly Ctrl+C, so Ctrl+Shift+C does not match. The base handler
            // still runs after Handled is set.
            if (UseClipboardCopy && e.KeyData == (Keys.Control | Keys.C))
            {
                CopyToClipboard(CopyRange.Selection);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // Marking these keys as input keys keeps the form's dialog-key handling from taking
            // them, so they reach the grid's own navigation.
            if (UsePreviewKeyDown && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left
                || e.KeyCode == Keys.Right || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter)) e.IsInputKey = true;
            base.OnPreviewKeyDown(e);
        }

        /// <summary>右クリックメニュー。Use～ で有効にした項目だけを出す（無ければ出さない）。</summary>
        private ContextMenuStrip CreateMenu()
        {
            var menu = new ContextMenuStrip();
            ToolStripItem copy = menu.Items.Add("コピー", null, (s, e) => CopyToClipboard(CopyRange.Selection));
            ToolStripItem copyAll = menu.Items.Add("すべてコピー", null, (s, e) => CopyToClipboard(CopyRange.Sheet));
            // Freezes every column up to and including the active one. An active column of 2 gives
            // a FrozenColumnCount of 3.
            ToolStripItem freeze = menu.Items.Add("この列まで固定", null, (s, e) => ActiveSheet.FrozenColumnCount = ActiveSheet.ActiveColumnIndex + 1);
            ToolStripItem unfreeze = menu.Items.Add("列の固定を解除", null, (s, e) => ActiveSheet.FrozenColumnCount = 0);
            ToolStripItem csv = menu.Items.Add("CSV出力", null, (s, e) => Output("CSV (*.csv)|*.csv", WriteCsv));
            ToolStripItem excel = menu.Items.Add("Excel出力", null, (s, e) => Output("Excel (*.xlsx)|*.xlsx", WriteExcel));
            // Visibility is recomputed on every opening, so switches changed at run time apply.
            // When no item is available the opening is cancelled, so no empty menu appears.
            menu.Opening += (s, e) =>
            {
                copy.Available = copyAll.Available = UseClipboardCopy;
                freeze.Available = unfreeze.Available = UseFrozen;
                csv.Available = UseOutputCsv;
                excel.Available = UseOutputExcel;
                e.Cancel = !menu.Items.Cast<ToolStripItem>().Any(i => i.Available);
            };
            return menu;
        }

        /// <summary>保存先を選ばせて書き出す</summary>
        private void Output(string filter, Action<string> write)
        {
            // Suggests the control's Name as the file name. The writer runs only on OK, so Cancel
            // writes nothing.
            using (var dialog = new SaveFileDialog { Filter = filter, RestoreDirectory = true, FileName = Name })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK) write(dialog.FileName);
            }
        }

        /// <summary>見出しと表示中の行・列の文字</summary>
        private IEnumerable<string[]> OutputLines()
        {
            SheetView sheet = ActiveSheet;
            List<int> cols = VisibleColumns();
            // Header text comes from the last column-header row, for the same visible columns as
            // the data.
            yield return cols.Select(c => sheet.ColumnHeader.Cells[sheet.ColumnHeader.Rows.Count - 1, c].Text).ToArray();
            for (int r = 0; r < sheet.RowCount; r++)
            {
                // Unlike the clipboard copy, hidden rows are skipped here. Lines are produced
                // lazily, while the file is being written.
                if (sheet.Rows[r].Visible) yield return cols.Select(c => sheet.GetText(r, c)).ToArray();
            }
        }

        /// <summary>CSV（UTF-8 BOM付き、全項目をダブルクォートで囲む）で書き出す</summary>
        internal void WriteCsv(string path)
        {
            // Every field is quoted and inner quotes are doubled. For example, a"b becomes "a""b",
            // and null becomes "".
            IEnumerable<string> lines = OutputLines().Select(cells => string.Join(",", cells.Select(t => "\"" + (t ?? "").Replace("\"", "\"\"") + "\"")));
            // UTF8Encoding(true) writes a byte-order mark, and an existing file is overwritten.
            System.IO.File.WriteAllLines(path, lines, new UTF8Encoding(true));
        }

        /// <summary>Excel（xlsx、1シート）で書き出す</summary>
        internal void WriteExcel(string path)
        {
            var book = new XSSFWorkbook();
            ISheet sheet = book.CreateSheet(string.IsNullOrEmpty(ActiveSheet.SheetName) ? "Sheet1" : ActiveSheet.SheetName);
            int r = 0;
            foreach (string[] cells in OutputLines())
            {
                IRow row = sheet.CreateRow(r++);
                // Every value is written as a string, so numbers and dates become text cells.
                for (int c = 0; c < cells.Length; c++) row.CreateCell(c).SetCellValue(cells[c] ?? "");
            }
            // FileMode.Create truncates an existing file. The whole workbook is built in memory
            // before it is written.
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write)) book.Write(stream);
        }

        #endregion
    }
}
