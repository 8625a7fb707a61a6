// Stands in for FarPoint Spread for Windows Forms: FarPoint.Win.Spread.SheetView, the sheet of a grid, with its rows,
// columns, cells, headers, spans, selections, data binding and grouping. The data is held here, so the sheet works
// without a window; FpSpread shows it. Written from the callers in src/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    /// <summary>シート。行・列・セルの値と書式、ヘッダ、選択範囲、データ連結を持つ。</summary>
    public class SheetView : ISupportInitialize
    {
        internal readonly List<Row> rows = new List<Row>();        // 表示中の行 (グループ化時は見出し行を含む)
        internal readonly List<Row> modelRows = new List<Row>();   // データモデルの行
        internal readonly List<Column> columns = new List<Column>();
        internal readonly List<CellRange> selections = new List<CellRange>();
        internal readonly List<CellRange> spans = new List<CellRange>();
        internal readonly Area dataArea;
        private IList boundList;
        private PropertyDescriptorCollection boundProps;
        private object dataSource;
        private ISheetDataModel dataModel;
        private int activeRow, activeColumn;
        private int suspend;

        public SheetView() : this("Sheet1") { }

        public SheetView(string name)
        {
            SheetName = name;
            dataArea = new Area(this, () => rows, () => columns, true);
            ColumnHeader = new ColumnHeaderArea(this);
            RowHeader = new RowHeaderArea(this);
            ColumnFooter = new ColumnHeaderArea(this) { Visible = false };
            FilterBar = new HeaderArea(this);
            Cells = new Cells(dataArea);
            Rows = new Rows(this, rows);
            Columns = new Columns(this, columns);
            Models = new SheetModels(this);
            dataModel = new DefaultSheetDataModel(this);
            ColumnCount = 26;
            RowCount = 500;
        }

        // ---- 構成 (見た目のみの設定は保持するだけ) ----
        public string SheetName { get; set; }
        public FpSpread FpSpread { get; internal set; }
        public ReferenceStyle ReferenceStyle { get; set; }
        public StyleInfo DefaultStyle { get; set; } = new StyleInfo();
        public StyleInfo SheetCornerStyle { get; set; } = new StyleInfo();
        public StyleInfo ColumnFooterSheetCornerStyle { get; set; } = new StyleInfo();
        public StyleInfo FilterBarHeaderStyle { get; set; } = new StyleInfo();
        public ColumnHeaderArea ColumnHeader { get; }
        public RowHeaderArea RowHeader { get; }
        public ColumnHeaderArea ColumnFooter { get; }
        public HeaderArea FilterBar { get; }
        public Cells Cells { get; }
        public Rows Rows { get; }
        public Columns Columns { get; }
        public SheetModels Models { get; }
        public bool DataAutoCellTypes { get; set; } = true;
        public bool DataAutoSizeColumns { get; set; } = true;
        public bool DataAutoHeadings { get; set; } = true;
        public bool AutoGenerateColumns { get; set; } = true;
        public bool AllowColumnMove { get; set; }
        public bool AllowRowMove { get; set; }
        public bool AllowGroup { get; set; }
        public AutoFilterMode AutoFilterMode { get; set; }
        public SortRule SortRule { get; set; }
        public GroupInfoCollection GroupInfos { get; set; } = new GroupInfoCollection();
        public Color GrayAreaBackColor { get; set; } = SystemColors.ControlDark;
        public Color SelectionBackColor { get; set; } = SystemColors.Highlight;
        public Color LockBackColor { get; set; }
        public Color LockForeColor { get; set; }
        public SelectionPolicy SelectionPolicy { get; set; } = SelectionPolicy.MultiRange;
        public SelectionUnit SelectionUnit { get; set; }
        public bool Protect { get; set; } = true;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }

        private OperationMode operationMode;
        public OperationMode OperationMode { get => operationMode; set { operationMode = value; Changed(true); } }

        private int frozenRows, frozenColumns;
        public int FrozenRowCount { get => frozenRows; set { frozenRows = value; Changed(true); } }
        public int FrozenColumnCount { get => frozenColumns; set { frozenColumns = value; Changed(true); } }

        /// <summary>
        /// Only the binding, rows, columns, selections, spans, header row and column counts and the
        /// active cell return to their starting state in this stub. DefaultStyle, the frozen
        /// counts, OperationMode and the other sheet settings keep their values, unlike Spread,
        /// where Reset returns the whole sheet to its default settings.
        /// </summary>
        public void Reset()
        {
            BindTo(null);
            rows.Clear(); modelRows.Clear(); columns.Clear(); selections.Clear(); spans.Clear();
            ColumnHeader.RowCount = 1; RowHeader.ColumnCount = 1;
            RowCount = 500; ColumnCount = 26;
            activeRow = activeColumn = 0;
        }

        public void BeginInit() { }
        public void EndInit() { }

        // ---- 行数・列数 ----
        public int RowCount
        {
            get => rows.Count;
            set
            {
                value = Math.Max(0, value);
                if (value > rows.Count) AddRowsCore(rows.Count, value - rows.Count, false);
                else if (value < rows.Count) RemoveRowsCore(value, rows.Count - value, false);
            }
        }

        public int ColumnCount
        {
            get => columns.Count;
            set
            {
                value = Math.Max(0, value);
                while (columns.Count < value) columns.Add(new Column(this));
                if (columns.Count > value) columns.RemoveRange(value, columns.Count - value);
                Changed(true);
            }
        }

        public void AddRows(int count) => AddRows(rows.Count, count);

        /// <summary>row の位置に count 行を挿入する。連結中はデータソースにも行を足す。</summary>
        public void AddRows(int row, int count) => AddRowsCore(row, count, true);

        public void RemoveRows(int row, int count) => RemoveRowsCore(row, count, true);

        public void AddColumns(int column, int count)
        {
            for (int i = 0; i < count; i++) columns.Insert(Math.Min(column, columns.Count), new Column(this));
            Changed(true);
        }

        public void RemoveColumns(int column, int count)
        {
            columns.RemoveRange(column, Math.Min(count, columns.Count - column));
            Changed(true);
        }

        private void AddRowsCore(int row, int count, bool toSource)
        {
            row = Math.Max(0, Math.Min(row, rows.Count));
            for (int i = 0; i < count; i++)
            {
                var r = new Row(this);
                if (toSource && boundList != null) r.DataItem = AddItemToSource();
                rows.Insert(row + i, r);
                int mi = row + i < rows.Count - 1 ? modelRows.IndexOf(rows[row + i + 1]) : -1;
                modelRows.Insert(mi < 0 ? modelRows.Count : mi, r);
            }
            RaiseModel(SheetDataModelEventType.RowsAdded, row, -1);
            Changed(true);
        }

        private void RemoveRowsCore(int row, int count, bool toSource)
        {
            count = Math.Min(count, rows.Count - row);
            if (row < 0 || count <= 0) return;
            for (int i = 0; i < count; i++)
            {
                var r = rows[row];
                rows.RemoveAt(row);
                modelRows.Remove(r);
                if (toSource && r.DataItem != null) RemoveItemFromSource(r.DataItem);
            }
            if (activeRow >= rows.Count) activeRow = Math.Max(0, rows.Count - 1);
            RaiseModel(SheetDataModelEventType.RowsRemoved, row, -1);
            Changed(true);
        }

        /// <summary>行を移動する (行ドラッグ・上下移動ボタン)。</summary>
        public void MoveRow(int fromRow, int toRow, bool moveStyles)
        {
            // moveStyles is ignored in this stub: the whole Row object moves, taking its cell
            // values and formatting with it. In Spread, styles move only when moveStyles is true.
            if (fromRow < 0 || fromRow >= rows.Count || toRow < 0 || toRow >= rows.Count) return;
            var r = rows[fromRow];
            rows.RemoveAt(fromRow);
            rows.Insert(toRow, r);
            modelRows.Remove(r);
            modelRows.Insert(Math.Min(toRow, modelRows.Count), r);
            Changed(true);
        }

        /// <summary>
        /// moveStyles is ignored here as well: the Column object moves, taking its settings with
        /// it. In Spread, column styles move only when moveStyles is true.
        /// </summary>
        public void MoveColumn(int fromColumn, int toColumn, bool moveStyles)
        {
            var c = columns[fromColumn];
            columns.RemoveAt(fromColumn);
            columns.Insert(toColumn, c);
            Changed(true);
        }

        // ---- 値 ----
        public object GetValue(int row, int column) => dataArea.GetValue(row, column);
        public void SetValue(int row, int column, object value) => dataArea.SetValue(row, column, value, true);
        public string GetText(int row, int column) => dataArea.GetText(row, column);
        public void SetText(int row, int column, string text) => dataArea.SetText(row, column, text);
        public object GetTag(int row, int column) => dataArea.Data(row, column)?.Tag;
        public void SetTag(int row, int column, object tag) => dataArea.Data(row, column, true).Tag = tag;
        public string GetNote(int row, int column) => dataArea.Data(row, column)?.Note;
        public void SetNote(int row, int column, string note) => dataArea.Data(row, column, true).Note = note;
        public ICellType GetCellType(int row, int column) => dataArea.EffectiveCellType(row, column);
        public bool GetLocked(int row, int column) => dataArea.EffectiveLocked(row, column);

        /// <summary>範囲の値 (と書式) を消す。</summary>
        public void ClearRange(int row, int column, int rowCount, int columnCount, bool dataOnly)
        {
            for (int r = Math.Max(0, row); r < Math.Min(rows.Count, row + rowCount); r++)
                for (int c = Math.Max(0, column); c < Math.Min(columns.Count, column + columnCount); c++)
                {
                    dataArea.SetValue(r, c, null, false);
                    if (!dataOnly) rows[r].cells.Remove(columns[c]);
                }
            RaiseModel(SheetDataModelEventType.ValuesChanged, -1, -1);
            Changed(!dataOnly);
        }

        /// <summary>範囲の文字 (列はタブ、行は改行で区切る)。</summary>
        public string GetClip(int row, int column, int rowCount, int columnCount)
        {
            var sb = new System.Text.StringBuilder();
            for (int r = row; r < Math.Min(rows.Count, row + rowCount); r++)
            {
                var cells = new List<string>();
                for (int c = column; c < Math.Min(columns.Count, column + columnCount); c++) cells.Add(dataArea.GetText(r, c));
                sb.Append(string.Join("\t", cells)).Append("\r\n");
            }
            return sb.ToString();
        }

        /// <summary>タブ・改行区切りの文字を範囲に入れる。</summary>
        public void SetClip(int row, int column, int rowCount, int columnCount, string value)
        {
            var lines = (value ?? "").Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            for (int i = 0; i < Math.Min(lines.Length, rowCount) && row + i < rows.Count; i++)
            {
                var cells = lines[i].Split('\t');
                for (int j = 0; j < Math.Min(cells.Length, columnCount) && column + j < columns.Count; j++) dataArea.SetText(row + i, column + j, cells[j]);
            }
        }

        public void SetColumnWidth(int column, int width) => Columns[column].Width = width;
        public void SetRowHeight(int row, int height) => Rows[row].Height = height;
        public float GetPreferredRowHeight(int row) => Rows[row].GetPreferredHeight();
        public float GetPreferredColumnWidth(int column) => Columns[column].GetPreferredWidth();
        public void SetColumnVisible(int column, bool visible) => Columns[column].Visible = visible;
        public void SetRowVisible(int row, bool visible) => Rows[row].Visible = visible;

        // ---- 結合 ----
        public void AddSpanCell(int row, int column, int rowCount, int columnCount)
        {
            RemoveSpanCell(row, column);
            spans.Add(new CellRange(row, column, rowCount, columnCount));
            Changed(true);
        }

        public void RemoveSpanCell(int row, int column)
        {
            spans.RemoveAll(s => s.Row == row && s.Column == column);
            Changed(true);
        }

        private readonly Dictionary<Area, List<CellRange>> areaSpans = new Dictionary<Area, List<CellRange>>();
        internal List<CellRange> SpansFor(Area a)
        {
            if (a == dataArea) return spans;
            if (!areaSpans.TryGetValue(a, out var l)) areaSpans[a] = l = new List<CellRange>();
            return l;
        }

        /// <summary>(r, c) を起点とする結合 (containing: (r, c) を含む結合)。</summary>
        internal CellRange SpanOf(Area a, int r, int c, bool containing = false) => SpansFor(a).FirstOrDefault(s => containing
            ? r >= s.Row && r < s.Row + s.RowCount && c >= s.Column && c < s.Column + s.ColumnCount : s.Row == r && s.Column == c);

        internal void SetSpan(Area a, int r, int c, int rowCount, int columnCount)
        {
            var l = SpansFor(a);
            l.RemoveAll(s => s.Row == r && s.Column == c);
            if (rowCount > 1 || columnCount > 1) l.Add(new CellRange(r, c, Math.Max(1, rowCount), Math.Max(1, columnCount)));
            Changed(true);
        }

        public CellRange GetSpanCell(int row, int column) =>
            spans.FirstOrDefault(s => row >= s.Row && row < s.Row + s.RowCount && column >= s.Column && column < s.Column + s.ColumnCount);

        // ---- アクティブセル ----
        public int ActiveRowIndex { get => rows.Count == 0 ? -1 : activeRow; set => SetActiveCell(value, activeColumn, false); }
        public int ActiveColumnIndex { get => columns.Count == 0 ? -1 : activeColumn; set => SetActiveCell(activeRow, value, false); }
        public Cell ActiveCell => activeRow >= 0 && activeRow < rows.Count && activeColumn >= 0 && activeColumn < columns.Count
            ? Cells[activeRow, activeColumn] : null;
        public Row ActiveRow => activeRow >= 0 && activeRow < rows.Count ? Rows[activeRow] : null;
        public Column ActiveColumn => activeColumn >= 0 && activeColumn < columns.Count ? Columns[activeColumn] : null;

        public void SetActiveCell(int row, int column) => SetActiveCell(row, column, true);

        /// <summary>アクティブセルを決める。シートに無い行・列はアクティブにならない (末尾より後は最後の行・列)。</summary>
        public void SetActiveCell(int row, int column, bool clearSelection)
        {
            activeRow = Math.Min(row, Math.Max(0, rows.Count - 1)); activeColumn = Math.Min(column, Math.Max(0, columns.Count - 1));
            if (clearSelection) selections.Clear();
            FpSpread?.SyncActiveCell(this);
        }

        internal void SetActiveFromView(int row, int column) { activeRow = row; activeColumn = column; }

        // ---- 選択範囲 ----
        public int SelectionCount => selections.Count;
        public CellRange[] GetSelections() => selections.ToArray();
        public CellRange GetSelection(int index) => index >= 0 && index < selections.Count ? selections[index] : null;

        public void AddSelection(int row, int column, int rowCount, int columnCount)
        {
            if (SelectionPolicy == SelectionPolicy.Single || SelectionPolicy == SelectionPolicy.Range) selections.Clear();
            selections.Add(new CellRange(row, column, rowCount, columnCount));
            FpSpread?.SyncSelection(this);
        }

        public void ClearSelection()
        {
            selections.Clear();
            FpSpread?.SyncSelection(this);
        }

        public bool IsSelected(int row, int column) => selections.Any(s =>
            (s.Row < 0 || (row >= s.Row && row < s.Row + s.RowCount)) &&
            (s.Column < 0 || (column >= s.Column && column < s.Column + s.ColumnCount)));

        internal void SetSelectionsFromView(IEnumerable<CellRange> ranges)
        {
            selections.Clear();
            selections.AddRange(ranges);
        }

        // ---- 並べ替え ----
        public bool SortRows(int column, bool ascending, bool showIndicator)
        {
            if (showIndicator)
                foreach (var c in columns) c.SortIndicator = c == Columns[column] ? (ascending ? SortIndicator.Ascending : SortIndicator.Descending) : SortIndicator.None;
            return SortRows(0, rows.Count, new[] { new SortInfo(column, ascending) });
        }

        public bool SortRows(int row, int count, SortInfo[] sortInfo)
        {
            if (sortInfo == null || count <= 1) return false;
            var part = rows.GetRange(row, count);
            var sorted = part.OrderBy(r => r, new RowComparer(this, sortInfo)).ToList();
            for (int i = 0; i < sorted.Count; i++) rows[row + i] = sorted[i];
            if (!(Models.Data is GroupDataModel)) { modelRows.Clear(); modelRows.AddRange(rows); }
            Changed(true);
            return true;
        }

        public void SetColumnSortIndicator(int column, SortIndicator indicator) => Columns[column].SortIndicator = indicator;

        // ---- データ連結 ----
        public object DataSource { get => dataSource; set { dataSource = value; BindTo(value); } }
        public string DataMember { get; set; }

        /// <summary>列 column をデータソースの項目 field に連結する。</summary>
        public void BindDataColumn(int column, string field)
        {
            if (column >= columns.Count) ColumnCount = column + 1;
            columns[column].DataField = field;
            Changed(false);
        }

        private void BindTo(object source)
        {
            if (boundList is IBindingList old) old.ListChanged -= OnListChanged;
            // the same list bound again keeps each item's row (its unbound cells)
            var kept = ListBindingHelper.GetList(source, DataMember) == boundList && boundList != null ? modelRows.Where(r => r.DataItem != null).GroupBy(r => ItemKey(r.DataItem)).ToDictionary(k => k.Key, k => k.First()) : new Dictionary<object, Row>();
            if (Models.Data is GroupDataModel g) dataModel = g.TargetModel;
            boundList = null; boundProps = null;
            if (source == null) { foreach (var r in rows) r.DataItem = null; Changed(true); return; }
            if (source is System.Data.DataSet ds && string.IsNullOrEmpty(DataMember) && ds.Tables.Count > 0) source = ds.Tables[0];
            boundList = ListBindingHelper.GetList(source, DataMember) as IList;
            if (boundList == null) return;
            boundProps = ListBindingHelper.GetListItemProperties(boundList);
            if (AutoGenerateColumns)
            {
                ColumnCount = boundProps.Count;
                for (int i = 0; i < boundProps.Count; i++)
                {
                    columns[i].DataField = boundProps[i].Name;
                    if (DataAutoHeadings) columns[i].Label = boundProps[i].DisplayName;
                }
            }
            if (DataAutoCellTypes)
                foreach (var c in columns)
                {
                    var p = c.DataField != null ? boundProps.Find(c.DataField, true) : null;
                    if (p != null && c.CellType == null) c.CellType = AutoCellType(p.PropertyType);
                }
            rows.Clear(); modelRows.Clear();
            foreach (var item in boundList) { var r = kept.TryGetValue(ItemKey(item), out var k) && kept.Remove(ItemKey(item)) ? k : new Row(this); r.DataItem = item; rows.Add(r); modelRows.Add(r); }
            if (boundList is IBindingList bl) bl.ListChanged += OnListChanged;
            activeRow = activeColumn = 0;
            selections.Clear();
            RaiseModel(SheetDataModelEventType.DataChanged, -1, -1);
            Changed(true);
        }

        private static ICellType AutoCellType(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (t == typeof(bool)) return new CheckBoxCellType();
            if (t == typeof(DateTime)) return new DateTimeCellType();
            if (t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(decimal) || t == typeof(double) || t == typeof(float))
                return new NumberCellType();
            return null;
        }

        /// <summary>データソース側の行の増減を表示行に合わせる。</summary>
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                // 項目の置き換え (list[i] = 新しい項目) は、その位置の行の項目が一覧から消えていれば新しい項目にする
                var row = e.NewIndex >= 0 && e.NewIndex < boundList.Count ? modelRows.Where(r => r.DataItem != null).ElementAtOrDefault(e.NewIndex) : null;
                if (row != null && !boundList.Cast<object>().Any(i => Equals(ItemKey(i), ItemKey(row.DataItem)))) row.DataItem = boundList[e.NewIndex];
                Changed(false); return;
            }
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
            { boundProps = ListBindingHelper.GetListItemProperties(boundList); Changed(true); return; }
            var keep = new Dictionary<object, Row>();
            foreach (var r in modelRows) if (r.DataItem != null) keep[ItemKey(r.DataItem)] = r;
            var items = boundList.Cast<object>().ToList();
            var present = new HashSet<object>(items.Select(ItemKey));
            rows.RemoveAll(r => r.DataItem != null && !present.Contains(ItemKey(r.DataItem)));
            modelRows.RemoveAll(r => r.DataItem != null && !present.Contains(ItemKey(r.DataItem)));
            // 新しい項目は一覧で次に来る項目の行の前に置く (InsertAt で並べ替えた表もその順に出す)
            for (int i = items.Count - 1; i >= 0; i--)
            {
                if (keep.TryGetValue(ItemKey(items[i]), out var r)) { r.DataItem = items[i]; continue; }
                var nr = keep[ItemKey(items[i])] = new Row(this) { DataItem = items[i] };
                Row next = i + 1 < items.Count ? keep[ItemKey(items[i + 1])] : null;
                int at = rows.IndexOf(next), modelAt = modelRows.IndexOf(next);
                rows.Insert(at < 0 ? rows.Count : at, nr); modelRows.Insert(modelAt < 0 ? modelRows.Count : modelAt, nr);
            }
            // 一覧の中で動いた項目 (同じ項目の Insert と RemoveAt) の行は、一覧の順に並べ直す
            var order = items.Select(ItemKey).Distinct().Select(k => keep[k]).ToList();
            foreach (var list in new[] { rows, modelRows })
            {
                var bound = new HashSet<Row>(list.Where(r => r.DataItem != null));
                var next = order.Where(bound.Contains).GetEnumerator();
                for (int i = 0; i < list.Count; i++) if (list[i].DataItem != null && next.MoveNext()) list[i] = next.Current;
            }
            if (activeRow >= rows.Count) activeRow = Math.Max(0, rows.Count - 1);
            RaiseModel(SheetDataModelEventType.DataChanged, -1, -1);
            Changed(true);
        }

        private static object ItemKey(object item) => item is System.Data.DataRowView v ? v.Row : item;

        private object AddItemToSource()
        {
            object item;
            if (boundList is IBindingList bl && bl.AllowNew)
            {
                bl.ListChanged -= OnListChanged;
                try
                {
                    item = bl.AddNew();
                    try { (item as IEditableObject)?.EndEdit(); }
                    catch (Exception) { (item as IEditableObject)?.CancelEdit(); item = null; }   // 制約を満たさない行は連結しない
                }
                finally { bl.ListChanged += OnListChanged; }
                return item;
            }
            var type = ListBindingHelper.GetListItemType(boundList);
            if (boundList.IsFixedSize || type == null || type.GetConstructor(Type.EmptyTypes) == null) return null;
            item = Activator.CreateInstance(type);
            boundList.Add(item);
            return item;
        }

        private void RemoveItemFromSource(object item)
        {
            if (boundList is IBindingList bl) bl.ListChanged -= OnListChanged;
            try
            {
                if (item is System.Data.DataRowView v) v.Row.Delete();
                else if (!boundList.IsFixedSize) boundList.Remove(item);
            }
            finally { if (boundList is IBindingList b2) b2.ListChanged += OnListChanged; }
        }

        internal PropertyDescriptor BoundProperty(Column c) =>
            boundProps == null || string.IsNullOrEmpty(c.DataField) ? null : boundProps.Find(c.DataField, true);

        /// <summary>連結中のデータソースの行。</summary>
        public System.Data.DataRow GetDataRow(int row) => (rows[row].DataItem as System.Data.DataRowView)?.Row;

        // ---- データモデル ----
        internal ISheetDataModel DataModel
        {
            get => dataModel;
            set
            {
                if (value == null || value == dataModel) return;
                dataModel = value;
                ShowRows(value is GroupDataModel g ? g.BuildRows() : modelRows.ToList());
            }
        }

        internal void ShowRows(List<Row> list)
        {
            rows.Clear(); rows.AddRange(list);
            activeRow = Math.Min(activeRow, Math.Max(0, rows.Count - 1));
            Changed(true);
        }

        public void SuspendEvent() => suspend++;
        public void ResumeEvent() => suspend = Math.Max(0, suspend - 1);

        internal void RaiseModel(SheetDataModelEventType type, int row, int column)
        {
            if (suspend == 0) (dataModel as DefaultSheetDataModel ?? (dataModel as GroupDataModel)?.TargetModel as DefaultSheetDataModel)?.OnChanged(type, row, column);
        }

        /// <summary>表示の更新を求める (structure: 行列の構成が変わった)。</summary>
        internal void Changed(bool structure) => FpSpread?.OnSheetChanged(this, structure);

        private sealed class RowComparer : IComparer<Row>
        {
            private readonly SheetView sheet; private readonly SortInfo[] keys;
            public RowComparer(SheetView s, SortInfo[] k) { sheet = s; keys = k.Where(x => x != null).ToArray(); }
            public int Compare(Row a, Row b)
            {
                foreach (var k in keys)
                {
                    if (k.Index < 0 || k.Index >= sheet.columns.Count) continue;
                    var col = sheet.columns[k.Index];
                    object x = sheet.dataArea.ValueOf(a, col), y = sheet.dataArea.ValueOf(b, col);
                    int r = k.Comparer != null ? k.Comparer.Compare(x, y) : CompareValues(x, y);
                    if (r != 0) return k.Ascending ? r : -r;
                }
                return 0;
            }
        }

        internal static int CompareValues(object x, object y)
        {
            if (x is DBNull) x = null; if (y is DBNull) y = null;
            if (x == null || y == null) return x == null ? (y == null ? 0 : -1) : 1;
            if (x.GetType() == y.GetType() && x is IComparable cx) return cx.CompareTo(y);
            if (double.TryParse(x.ToString(), out var dx) && double.TryParse(y.ToString(), out var dy)) return dx.CompareTo(dy);
            return string.CompareOrdinal(x.ToString(), y.ToString());
        }
    }

    /// <summary>セルの値と書式 (未設定は行・列・既定の書式を引き継ぐ)。</summary>
    internal sealed class CellData
    {
        public object Value; public object Tag; public string Note; public ICellType CellType;
        public bool? Locked; public Color BackColor, ForeColor; public Font Font;
        public CellHorizontalAlignment? HAlign; public CellVerticalAlignment? VAlign;
        public int ColumnSpan = 1, RowSpan = 1; public Inset CellPadding;
    }

    /// <summary>セルの並び (データ領域、列ヘッダ、行ヘッダ) を行・列の並びとして扱う。</summary>
    internal sealed class Area
    {
        public readonly SheetView Sheet; public readonly bool IsData;
        private readonly Func<IList<Row>> rows; private readonly Func<IList<Column>> cols;
        public Area(SheetView s, Func<IList<Row>> r, Func<IList<Column>> c, bool data) { Sheet = s; rows = r; cols = c; IsData = data; }
        public IList<Row> Rows => rows();
        public IList<Column> Columns => cols();
        public bool Valid(int r, int c) => r >= 0 && c >= 0 && r < Rows.Count && c < Columns.Count;

        public CellData Data(int r, int c, bool create = false)
        {
            if (!Valid(r, c)) return create ? new CellData() : null;   // 範囲外への設定は捨てる
            var row = Rows[r]; var col = Columns[c];
            if (!row.cells.TryGetValue(col, out var d) && create) row.cells[col] = d = new CellData();
            return d;
        }

        public object ValueOf(Row row, Column col)
        {
            if (row.Group != null) return row.Group.Text;
            if (IsData && row.DataItem != null)
            {
                var p = Sheet.BoundProperty(col);
                if (p != null) return p.GetValue(row.DataItem);
            }
            return row.cells.TryGetValue(col, out var d) ? d.Value : null;
        }

        public object GetValue(int r, int c) => Valid(r, c) ? ValueOf(Rows[r], Columns[c]) : null;

        public void SetValue(int r, int c, object value, bool notify)
        {
            if (!Valid(r, c)) return;
            var row = Rows[r]; var col = Columns[c];
            if (row.Group != null) return;   // グループの見出し行はデータのセルではない
            var p = IsData && row.DataItem != null ? Sheet.BoundProperty(col) : null;
            if (p != null && !p.IsReadOnly)
            {
                object v = value;
                var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                if (v == null || (v is string s && s.Length == 0 && t != typeof(string)))
                    v = row.DataItem is System.Data.DataRowView ? DBNull.Value : null;
                else if (!(v is DBNull) && !t.IsInstanceOfType(v))
                    try { v = Convert.ChangeType(v, t); } catch (Exception) { v = row.DataItem is System.Data.DataRowView ? DBNull.Value : null; }
                p.SetValue(row.DataItem, v);
                (row.DataItem as IEditableObject)?.EndEdit();
            }
            else Data(r, c, true).Value = value;
            if (notify && IsData) Sheet.RaiseModel(SheetDataModelEventType.ValuesChanged, r, c);
            Sheet.Changed(false);
        }

        public ICellType EffectiveCellType(int r, int c)
        {
            if (!Valid(r, c)) return null;
            var row = Rows[r]; var col = Columns[c];
            return (row.cells.TryGetValue(col, out var d) ? d.CellType : null) ?? row.CellType
                ?? (IsData ? col.CellType ?? Sheet.DefaultStyle.CellType : null);   // a column's cell type is not its header's
        }

        public bool EffectiveLocked(int r, int c)
        {
            if (!Valid(r, c)) return true;
            var row = Rows[r]; var col = Columns[c];
            return (row.cells.TryGetValue(col, out var d) ? d.Locked : null) ?? row.locked ?? col.locked ?? Sheet.DefaultStyle.Locked;
        }

        public string GetText(int r, int c)
        {
            if (!Valid(r, c)) return "";
            var v = GetValue(r, c);
            if (Rows[r].Group != null) return Convert.ToString(v);
            var ct = EffectiveCellType(r, c) as BaseCellType;
            return ct != null ? ct.Format(v) : BaseCellType.FormatGeneral(v);
        }

        public void SetText(int r, int c, string text)
        {
            var ct = EffectiveCellType(r, c) as BaseCellType;
            SetValue(r, c, ct != null ? ct.Parse(text) : (object)text, true);
        }
    }
}
