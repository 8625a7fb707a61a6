// Stands in for FarPoint Spread for Windows Forms: FarPoint.Win.Spread.Model (cell ranges, the sheet's data model
// with its Changed event, and the group model that shows rows under group header rows). Written from the callers in src/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FarPoint.Win.Spread.Model
{
    /// <summary>セル範囲。行全体の選択では Column が -1、列全体では Row が -1。</summary>
    public class CellRange
    {
        public CellRange(int row, int column, int rowCount, int columnCount)
        {
            Row = row; Column = column; RowCount = rowCount; ColumnCount = columnCount;
        }
        public int Row { get; }
        public int Column { get; }
        public int RowCount { get; }
        public int ColumnCount { get; }
        public bool Contains(int row, int column) =>
            (Row < 0 || (row >= Row && row < Row + RowCount)) && (Column < 0 || (column >= Column && column < Column + ColumnCount));
        public override string ToString() => $"({Row},{Column},{RowCount},{ColumnCount})";
    }

    /// <summary>ヘッダのセル範囲 (罫線の設定を保持)。</summary>
    public class HeaderCellRange : CellRange
    {
        public HeaderCellRange(int row, int column, int rowCount, int columnCount) : base(row, column, rowCount, columnCount) { }
        public object Border { get; set; }
    }

    public interface ISheetDataModel
    {
        int RowCount { get; }
        int ColumnCount { get; }
        object GetValue(int row, int column);
        void SetValue(int row, int column, object value);
    }

    public delegate void SheetDataModelEventHandler(object sender, SheetDataModelEventArgs e);

    public class SheetDataModelEventArgs : EventArgs
    {
        public SheetDataModelEventArgs(SheetDataModelEventType type, int row, int column) { Type = type; Row = row; Column = column; }
        public SheetDataModelEventType Type { get; }
        public int Row { get; }
        public int Column { get; }
    }

    /// <summary>シートの値 (グループ見出し行を除くデータの行)。</summary>
    public class DefaultSheetDataModel : ISheetDataModel
    {
        internal readonly SheetView sheet;
        internal DefaultSheetDataModel(SheetView sheet) { this.sheet = sheet; }
        public event SheetDataModelEventHandler Changed;
        public bool UnionedChangeCellRange { get; set; } = true;
        public int RowCount => sheet.modelRows.Count;
        public int ColumnCount => sheet.columns.Count;
        public object GetValue(int row, int column) =>
            row >= 0 && row < sheet.modelRows.Count && column >= 0 && column < sheet.columns.Count
                ? sheet.dataArea.ValueOf(sheet.modelRows[row], sheet.columns[column]) : null;
        public void SetValue(int row, int column, object value)
        {
            int viewRow = sheet.rows.IndexOf(sheet.modelRows[row]);
            if (viewRow >= 0) sheet.dataArea.SetValue(viewRow, column, value, true);
        }
        internal void OnChanged(SheetDataModelEventType type, int row, int column) =>
            Changed?.Invoke(this, new SheetDataModelEventArgs(type, row, column));
    }

    /// <summary>行をグループに分けて見出し行の下に並べるモデル。</summary>
    public class GroupDataModel : ISheetDataModel
    {
        private readonly DefaultSheetDataModel target;
        public GroupDataModel(ISheetDataModel target)
        {
            this.target = target as DefaultSheetDataModel ?? (target as GroupDataModel)?.target
                ?? throw new ArgumentException("シートのデータモデルを指定してください。", nameof(target));
            Group(new SortInfo[0]);
        }
        public ISheetDataModel TargetModel => target;
        public ArrayList Groups { get; } = new ArrayList();
        public SortInfo[] SortInfo { get; private set; } = new SortInfo[0];
        public SortInfo[] GroupSortInfo { get; private set; } = new SortInfo[0];
        public int RowCount => Groups.Count + target.RowCount;
        public int ColumnCount => target.ColumnCount;

        /// <summary>表示の行 row の値 (見出し行はグループの文字)。</summary>
        public object GetValue(int row, int column)
        {
            int i = 0;
            foreach (Group g in Groups)
            {
                if (row == i) return g.Text;
                if (row <= i + g.Rows.Count) return target.GetValue((int)g.Rows[row - i - 1], column);
                i += g.Rows.Count + 1;
            }
            return null;
        }
        public void SetValue(int row, int column, object value)
        {
            int i = 0;
            foreach (Group g in Groups)
            {
                if (row == i) { g.Text = Convert.ToString(value); return; }
                if (row <= i + g.Rows.Count) { target.SetValue((int)g.Rows[row - i - 1], column, value); return; }
                i += g.Rows.Count + 1;
            }
        }

        /// <summary>keys の列の値が等しい行を一つのグループにまとめる (null の条件は無視)。</summary>
        public void Group(SortInfo[] keys)
        {
            GroupSortInfo = (keys ?? new SortInfo[0]).Where(k => k != null).ToArray();
            var idx = Enumerable.Range(0, target.RowCount).ToList();
            Groups.Clear();
            if (GroupSortInfo.Length == 0) { var all = new Group(this, "", -1); all.Rows.AddRange(idx); Groups.Add(all); }
            else
            {
                var k0 = GroupSortInfo[0];
                var ordered = idx.OrderBy(i => target.GetValue(i, k0.Index), Comparer(k0)).ToList();
                foreach (var i in ordered)
                {
                    object v = target.GetValue(i, k0.Index);
                    var g = Groups.Cast<Group>().FirstOrDefault(x => Equals(Norm(x.Value), Norm(v)));
                    if (g == null)
                    {
                        string label = k0.Index < target.sheet.columns.Count ? target.sheet.columns[k0.Index].Label : null;
                        Groups.Add(g = new Group(this, (string.IsNullOrEmpty(label) ? "" : label + ": ") + Convert.ToString(v), k0.Index) { Value = v });
                    }
                    g.Rows.Add(i);
                }
            }
            if (SortInfo.Length > 0) Sort(SortInfo);
            else Rebuild();
        }

        /// <summary>各グループの中の行を並べ替える。</summary>
        public void Sort(SortInfo[] keys)
        {
            SortInfo = (keys ?? new SortInfo[0]).Where(k => k != null).ToArray();
            foreach (Group g in Groups)
            {
                var rows = g.Rows.Cast<int>().ToList();
                rows.Sort((a, b) =>
                {
                    foreach (var k in SortInfo)
                    {
                        object x = target.GetValue(a, k.Index), y = target.GetValue(b, k.Index);
                        int r = k.Comparer != null ? k.Comparer.Compare(x, y) : SheetView.CompareValues(x, y);
                        if (r != 0) return k.Ascending ? r : -r;
                    }
                    return a.CompareTo(b);
                });
                g.Rows.Clear(); g.Rows.AddRange(rows);
            }
            Rebuild();
        }

        private static object Norm(object v) => v is DBNull ? null : v;
        private static IComparer<object> Comparer(SortInfo k) => Comparer<object>.Create((x, y) =>
        {
            int r = k.Comparer != null ? k.Comparer.Compare(x, y) : SheetView.CompareValues(x, y);
            return k.Ascending ? r : -r;
        });

        private void Rebuild()
        {
            if (target.sheet.Models.Data == this) target.sheet.ShowRows(BuildRows());
        }

        internal List<Row> BuildRows()
        {
            var list = new List<Row>();
            foreach (Group g in Groups)
            {
                g.header = g.header ?? new Row(target.sheet) { Group = g };
                list.Add(g.header);
                foreach (int i in g.Rows) if (i < target.sheet.modelRows.Count) list.Add(target.sheet.modelRows[i]);
            }
            return list;
        }
    }

    /// <summary>グループ (見出しの文字と、モデルの行番号の並び)。</summary>
    public class Group
    {
        private readonly GroupDataModel model; private string text;
        internal Row header; internal object Value;
        internal Group(GroupDataModel model, string text, int column) { this.model = model; this.text = text; Column = column; }
        public ArrayList Rows { get; } = new ArrayList();
        public int Column { get; }
        public bool Expanded { get; set; } = true;
        public string Text { get => text; set { text = value; header?.sheet?.Changed(false); } }
    }

    /// <summary>シートのモデルの組。</summary>
    public class SheetModels
    {
        private readonly SheetView sheet;
        internal SheetModels(SheetView sheet) { this.sheet = sheet; }
        /// <summary>データモデル。GroupDataModel を入れるとグループ表示、TargetModel を戻すと解除。</summary>
        public ISheetDataModel Data { get => sheet.DataModel; set => sheet.DataModel = value; }
    }
}
