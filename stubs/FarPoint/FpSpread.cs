// Stands in for FarPoint Spread for Windows Forms: FarPoint.Win.Spread.FpSpread, the grid control. It shows its active
// SheetView in a WinForms DataGridView (virtual mode: the values stay in the sheet), edits cells in place with the
// editor that the cell type asks for, and raises the grid's events when the user acts. Written from the callers in src/.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    /// <summary>表計算形式のグリッド。</summary>
    public class FpSpread : Control, ISupportInitialize, GrapeCity.Spreadsheet.IWorkbook
    {
        private readonly ViewGrid grid;
        private readonly Dictionary<(InputMapMode, OperationMode), InputMap> inputMaps = new Dictionary<(InputMapMode, OperationMode), InputMap>();
        private int activeSheetIndex;
        private SheetView lastActiveSheet;   // 最後に見た作業中のシート (他のシートに替わると ActiveSheetChanged)
        private bool pending, pendingStructure, syncing, pushing;
        private int lastRow = -1, lastColumn = -1;
        private Point anchor;   // Shift の選択を始めたセル (X 列, Y 行): Shift を押さずに現在のセルが動くと、そのセル
        private readonly HScrollBar columnBar = new HScrollBar { Dock = DockStyle.Bottom, Visible = false, SmallChange = 1, LargeChange = 1 };
        private int scrolled;   // 左へスクロールして隠した列の数 (固定列の後の表示列のうち)
        private readonly ToolStrip tabs = new ToolStrip { Dock = DockStyle.Bottom, GripStyle = ToolStripGripStyle.Hidden, Visible = false };   // シートのタブ

        public FpSpread()
        {
            Sheets = new SheetViewCollection(this);
            grid = new ViewGrid(this)
            {
                Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AllowUserToOrderColumns = false, AllowUserToResizeRows = true, RowHeadersWidth = 40,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2, SelectionMode = DataGridViewSelectionMode.CellSelect,
                BackgroundColor = SystemColors.ControlDark, ShowCellToolTips = true, AutoGenerateColumns = false,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing,
                RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing,
            };
            grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            grid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.CellValueNeeded += Grid_CellValueNeeded;
            grid.CellValuePushed += Grid_CellValuePushed;
            grid.CellFormatting += Grid_CellFormatting;
            grid.CellPainting += Grid_CellPainting;
            grid.RowPostPaint += Grid_RowPostPaint;
            grid.CellMouseDown += Grid_CellMouseDown;
            grid.CellMouseDoubleClick += Grid_CellMouseDoubleClick;
            grid.ColumnHeaderMouseClick += Grid_HeaderMouseClick;
            grid.RowHeaderMouseClick += Grid_HeaderMouseClick;
            grid.CellContentClick += Grid_CellContentClick;
            grid.CellBeginEdit += Grid_CellBeginEdit;
            grid.CellEndEdit += Grid_CellEndEdit;
            grid.EditingControlShowing += Grid_EditingControlShowing;
            grid.CurrentCellChanged += Grid_CurrentCellChanged;
            grid.SelectionChanged += Grid_SelectionChanged;
            grid.ColumnWidthChanged += (s, e) => { if (!syncing && ActiveSheet != null && e.Column.Index < ActiveSheet.ColumnCount) ActiveSheet.columns[e.Column.Index].Width = e.Column.Width; };
            grid.DataError += Grid_DataError;
            grid.KeyUp += (s, e) => OnKeyUp(e);
            grid.KeyPress += (s, e) => OnKeyPress(e);
            grid.MouseDown += (s, e) => { if (!grid.ContainsFocus) grid.Focus(); OnMouseDown(e); };   // Spread はクリックでキー入力を受ける (Mono の表はフォーカスを取らない)
            grid.MouseUp += (s, e) => OnMouseUp(e);
            grid.MouseMove += (s, e) => OnMouseMove(e);
            grid.MouseClick += (s, e) => OnMouseClick(e);
            grid.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            grid.Click += (s, e) => OnClick(e);
            grid.DoubleClick += (s, e) => OnDoubleClick(e);
            grid.DragEnter += (s, e) => OnDragEnter(e);
            grid.DragOver += (s, e) => OnDragOver(e);
            grid.DragDrop += (s, e) => OnDragDrop(e);
            grid.DragLeave += (s, e) => OnDragLeave(e);
            grid.Resize += (s, e) => SyncColumnView();
            foreach (var bar in grid.Controls.OfType<VScrollBar>()) bar.VisibleChanged += (s, e) => SyncColumnView();   // 縦のバーが出ると横に出せる幅が減る
            columnBar.Scroll += (s, e) => { scrolled = e.NewValue; SyncColumnView(); };
            columnBar.GotFocus += (s, e) => grid.Focus();   // バーはキー入力を表に返す (Mono のバーはクリックでフォーカスを取る)
            tabs.ItemClicked += (s, e) => ActiveSheetIndex = tabs.Items.IndexOf(e.ClickedItem);
            Controls.Add(grid);
            Controls.Add(columnBar);
            Controls.Add(tabs);
        }

        // ---- シート ----
        public SheetViewCollection Sheets { get; }

        public SheetView ActiveSheet
        {
            get => activeSheetIndex >= 0 && activeSheetIndex < Sheets.Count ? Sheets[activeSheetIndex] : null;
            set { int i = Sheets.IndexOf(value); if (i < 0 && value != null) { Sheets.Add(value); i = Sheets.Count - 1; } ActiveSheetIndex = i; }
        }

        public int ActiveSheetIndex
        {
            get => activeSheetIndex;
            set
            {
                if (value == activeSheetIndex) return;
                var e = new ActiveSheetChangingEventArgs(value, activeSheetIndex);
                ActiveSheetChanging?.Invoke(this, e);
                if (e.Cancel) return;
                activeSheetIndex = value;
                lastActiveSheet = ActiveSheet;
                SyncView();
                ActiveSheetChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void OnSheetsChanged()
        {
            if (activeSheetIndex >= Sheets.Count) activeSheetIndex = Math.Max(0, Sheets.Count - 1);
            Schedule(true);
            var old = lastActiveSheet;
            lastActiveSheet = ActiveSheet;
            if (old != null && old != lastActiveSheet) ActiveSheetChanged?.Invoke(this, EventArgs.Empty);   // 作業中のシートを外すと隣のシートが作業中になる
        }

        /// <summary>イベント引数の View に入るブック (この FpSpread)。</summary>
        public GrapeCity.Spreadsheet.IWorkbook GetRootWorkbook() => this;

        public void BeginInit() { }
        public void EndInit() => Schedule(true);

        // ---- 構成 (見た目だけの設定は保持するのみ) ----
        public bool AllowRowMove { get; set; }
        public bool AllowRowMoveMultiple { get; set; }
        /// <summary>
        /// AllowColumnMove, AllowUndo, AllowUserZoom, EditModePermanent and the split box policies
        /// are only stored in this stub. In Spread they let the user drag columns, undo edits and
        /// zoom, keep the cell editor open, and split the view.
        /// </summary>
        public bool AllowColumnMove { get; set; }
        public bool AllowSelectBlock { get; set; }
        public bool AllowUndo { get; set; } = true;
        public bool AllowUserZoom { get; set; } = true;
        public bool AllowDragDrop { get; set; }
        public bool AutoClipboard { get; set; } = true;
        public ClipboardOptions ClipboardOptions { get; set; } = ClipboardOptions.AllHeaders;
        public bool ClipboardPasteToFill { get; set; }
        public SplitBoxPolicy ColumnSplitBoxPolicy { get; set; }
        public SplitBoxPolicy RowSplitBoxPolicy { get; set; }
        public bool EditModePermanent { get; set; }
        public bool EditModeReplace { get; set; }
        public DefaultFocusIndicatorRenderer FocusRenderer { get; set; }
        public FpScrollBar HorizontalScrollBar { get; } = new FpScrollBar();
        public FpScrollBar VerticalScrollBar { get; } = new FpScrollBar();
        public ScrollBarPolicy HorizontalScrollBarPolicy { get => hPolicy; set { hPolicy = value; SyncScrollBars(); } }
        public ScrollBarPolicy VerticalScrollBarPolicy { get => vPolicy; set { vPolicy = value; SyncScrollBars(); } }
        private ScrollBarPolicy hPolicy, vPolicy;
        public GroupBar GroupBar { get; } = new GroupBar();
        public NamedStyleCollection NamedStyles { get; } = new NamedStyleCollection();
        public bool PaintActiveCellInSelection { get; set; }
        public bool PaintSelectionHeader { get; set; } = true;
        public SelectionBlockOptions SelectionBlockOptions { get; set; } = SelectionBlockOptions.Cells | SelectionBlockOptions.Rows | SelectionBlockOptions.Columns | SelectionBlockOptions.Sheet;
        public SpreadSkin Skin { get; set; }
        /// <summary>
        /// TabStripPlacement and TabStripRatio are only stored here: the tab strip is always docked
        /// along the bottom at full width. Spread places it by TabStripPlacement and shares the
        /// width with the horizontal scroll bar by TabStripRatio.
        /// </summary>
        public TabStripPlacement TabStripPlacement { get; set; }
        public TabStripPolicy TabStripPolicy { get => tabPolicy; set { tabPolicy = value; SyncTabs(); } }
        private TabStripPolicy tabPolicy = TabStripPolicy.AsNeeded;
        public float TabStripRatio { get; set; } = 0.5f;
        /// <summary>
        /// TextTipPolicy and TextTipDelay are only stored in this stub, while Spread uses them to
        /// show tips with a cell's text.
        /// </summary>
        public TextTipPolicy TextTipPolicy { get; set; }
        public int TextTipDelay { get; set; } = 500;
        public VisualStyles VisualStyles { get; set; }
        public bool ScrollBarTrackPolicy { get; set; }
        public object InterfaceRenderer { get; set; }
        public BorderStyle BorderStyle { get => grid.BorderStyle; set => grid.BorderStyle = value; }

        /// <summary>連結するデータ (作業中のシートの DataSource)。</summary>
        public object DataSource { get => ActiveSheet?.DataSource; set { if (ActiveSheet != null) ActiveSheet.DataSource = value; } }
        public string DataMember { get => ActiveSheet?.DataMember; set { if (ActiveSheet != null) ActiveSheet.DataMember = value; } }

        public override bool AllowDrop { get => base.AllowDrop; set { base.AllowDrop = value; grid.AllowDrop = value; } }
        protected override void OnContextMenuStripChanged(EventArgs e) { grid.ContextMenuStrip = ContextMenuStrip; base.OnContextMenuStripChanged(e); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); grid.Focus(); }
        protected override void OnFontChanged(EventArgs e) { grid.Font = Font; base.OnFontChanged(e); }

        // ---- 入力マップ ----
        public InputMap GetInputMap(InputMapMode mode) => GetInputMap(mode, ActiveSheet?.OperationMode ?? OperationMode.Normal);

        public InputMap GetInputMap(InputMapMode mode, OperationMode operationMode)
        {
            if (!inputMaps.TryGetValue((mode, operationMode), out var map)) inputMaps[(mode, operationMode)] = map = new InputMap();
            return map;
        }

        public void SetInputMap(InputMapMode mode, InputMap map) => SetInputMap(mode, ActiveSheet?.OperationMode ?? OperationMode.Normal, map);
        public void SetInputMap(InputMapMode mode, OperationMode operationMode, InputMap map) => inputMaps[(mode, operationMode)] = map;

        /// <summary>キー操作に割り当てた動作 (入力マップに無ければ既定の動作、それも無ければ null)。</summary>
        internal object ActionFor(Keys keyData, bool editing)
        {
            var ks = new Keystroke(keyData & Keys.KeyCode, keyData & Keys.Modifiers);
            var op = ActiveSheet?.OperationMode ?? OperationMode.Normal;
            var mode = editing ? InputMapMode.WhenAncestorOfFocused : InputMapMode.WhenFocused;
            return (inputMaps.TryGetValue((mode, op), out var m) ? m.Get(ks) : null)
                ?? (inputMaps.TryGetValue((InputMapMode.WhenAncestorOfFocused, op), out var a) ? a.Get(ks) : null)
                ?? DefaultAction(keyData, editing);
        }

        /// <summary>入力マップに無いキーの、Spread の既定のマップの動作 (Delete は既定のマップに無い)。</summary>
        private static object DefaultAction(Keys keyData, bool editing)
        {
            switch (keyData)
            {
                case Keys.Down when editing: return SpreadActions.MoveToNextRow;
                case Keys.Up when editing: return SpreadActions.MoveToPreviousRow;
                case Keys.Control | Keys.C: return SpreadActions.ClipboardCopy;
                case Keys.Control | Keys.X: return SpreadActions.ClipboardCut;
                case Keys.Control | Keys.V: return SpreadActions.ClipboardPasteAll;
                case Keys.F4: return SpreadActions.ShowSubEditor;
                case Keys.Alt | Keys.Down: case Keys.Alt | Keys.Up: return SpreadActions.ComboShowList;
                default: return null;
            }
        }

        /// <summary>入力マップの動作を行う。行ったら true。</summary>
        internal bool DoAction(object action)
        {
            if (!(action is SpreadActions act)) return false;
            var s = ActiveSheet;
            if (grid.IsCurrentCellInEditMode && act >= SpreadActions.ClearCell && act <= SpreadActions.ClipboardPasteAsStringSkipHidden) return false;
            switch (act)
            {
                case SpreadActions.None: return true;
                case SpreadActions.ClipboardCopy: case SpreadActions.ClipboardCopyAsStringSkipHidden: CopySelection(act != SpreadActions.ClipboardCopy, false); return true;
                case SpreadActions.ClipboardCut: case SpreadActions.ClipboardCutAsStringSkipHidden: CopySelection(act != SpreadActions.ClipboardCut, true); return true;
                case SpreadActions.ClipboardPasteAll: case SpreadActions.ClipboardPasteAsStringSkipHidden: Paste(act != SpreadActions.ClipboardPasteAll); return true;
                case SpreadActions.ClearCell: ClearCells(new[] { new CellRange(s.ActiveRowIndex, s.ActiveColumnIndex, 1, 1) }); return true;
                case SpreadActions.ClearSelectedCells: ClearCells(s.SelectionCount > 0 ? s.GetSelections() : new[] { new CellRange(s.ActiveRowIndex, s.ActiveColumnIndex, 1, 1) }, true); return true;
                case SpreadActions.StartEditing: if (grid.IsCurrentCellInEditMode) return false; StartCellEditing(null, false); return true;
                case SpreadActions.StopEditing: grid.EndEdit(); return true;
                case SpreadActions.CancelEditing: CancelCellEditing(); return true;
                case SpreadActions.ShowSubEditor: case SpreadActions.ComboShowList: return ShowComboList();
                case SpreadActions.MoveToNextRow: case SpreadActions.MoveToPreviousRow:   // 一覧を閉じたコンボの編集は、表示している値で終えて上下の行へ (項目は動かさない。文字のセルは表が動く)
                    if (!(grid.EditingControl is ComboBox combo) || combo.DroppedDown) return false;
                    grid.EndEdit();
                    grid.MoveToNextOrPreviousRow(act == SpreadActions.MoveToNextRow);
                    return true;
                case SpreadActions.SelectRow: SelectRange(new CellRange(s.ActiveRowIndex, -1, 1, -1)); return true;
                case SpreadActions.SelectColumn: SelectRange(new CellRange(-1, s.ActiveColumnIndex, -1, 1)); return true;
                case SpreadActions.SelectSheet: SelectRange(new CellRange(-1, -1, -1, -1)); return true;
                default: return false;
            }
        }

        // ---- 表示の同期 ----
        /// <summary>シートが変わった。表示の更新を後でまとめて行う。</summary>
        internal void OnSheetChanged(SheetView sheet, bool structure)
        {
            if (sheet == ActiveSheet) Schedule(structure);
        }

        private void Schedule(bool structure)
        {
            pendingStructure |= structure;
            if (pending || !IsHandleCreated || syncing) return;
            pending = true;
            BeginInvoke(new Action(Flush));
        }

        private void Flush()
        {
            if (!pending && !pendingStructure) return;
            pending = false;
            if (pendingStructure) SyncView(); else grid.Invalidate();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            SyncView();
        }

        /// <summary>作業中のシートの行・列・セル型を表に映す。</summary>
        private void SyncView()
        {
            if (pushing) { Schedule(true); return; }   // 確定の Change で行が増えても、作り直しは表が現在のセルを動かし終えてから
            pendingStructure = false;
            SyncTabs();
            var s = ActiveSheet;
            syncing = true;
            try
            {
                if (grid.IsCurrentCellInEditMode) grid.CancelEdit();
                if (s == null) { grid.RowCount = 0; grid.ColumnCount = 0; return; }
                if (grid.Columns.Count > s.ColumnCount) grid.CurrentCell = null;   // Mono は消す列の現在のセルを右の表示列 (これも消す列のことがある) へ移す
                while (grid.Columns.Count > s.ColumnCount) grid.Columns.RemoveAt(grid.Columns.Count - 1);
                while (grid.Columns.Count < s.ColumnCount)
                    grid.Columns.Add(new DataGridViewTextBoxColumn { CellTemplate = new TextCell(), SortMode = DataGridViewColumnSortMode.NotSortable, FillWeight = 1 });
                int frozenCols = Math.Min(s.FrozenColumnCount, s.ColumnCount);
                for (int c = 0; c < s.ColumnCount; c++)
                {
                    var col = s.columns[c]; var gc = grid.Columns[c];
                    gc.HeaderText = s.ColumnHeader.HeaderText(c);
                    gc.Width = Math.Max(gc.MinimumWidth, (int)col.Width);
                    gc.Frozen = c < frozenCols;
                    gc.Resizable = col.Resizable ? DataGridViewTriState.True : DataGridViewTriState.False;
                }
                grid.ColumnHeadersVisible = s.ColumnHeader.Visible && s.ColumnHeader.RowCount > 0;
                if (grid.ColumnHeadersVisible) grid.ColumnHeadersHeight = Math.Max(4, (int)s.ColumnHeader.Height);
                grid.RowHeadersVisible = s.RowHeader.Visible && s.RowHeader.ColumnCount > 0;
                if (grid.RowHeadersVisible) grid.RowHeadersWidth = Math.Max(4, (int)s.RowHeader.Width);
                grid.RowTemplate.Height = Math.Max(2, (int)s.Rows.Default.Height);
                if (grid.RowCount != s.RowCount) { grid.RowCount = 0; grid.RowCount = s.RowCount; }
                for (int r = 0; r < s.RowCount; r++)
                {
                    var row = s.rows[r];
                    var shared = grid.Rows.SharedRow(r);
                    bool frozen = r < s.FrozenRowCount;
                    int h = Math.Max(2, (int)row.Height);
                    if (shared.Visible != row.Visible || shared.Height != h || shared.Frozen != frozen)
                    {
                        var gr = grid.Rows[r];
                        gr.Visible = row.Visible; gr.Height = h; gr.Frozen = frozen;
                    }
                    for (int c = 0; c < s.ColumnCount; c++) SyncCellKind(s, r, c, shared);
                }
                bool rowMode = s.OperationMode == OperationMode.RowMode || s.OperationMode == OperationMode.SingleSelect
                    || s.OperationMode == OperationMode.MultiSelect || s.OperationMode == OperationMode.ExtendedSelect;
                grid.SelectionMode = rowMode || s.SelectionUnit == SelectionUnit.Row ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect;
                grid.MultiSelect = s.OperationMode != OperationMode.SingleSelect && s.SelectionPolicy != SelectionPolicy.Single;
                grid.ReadOnly = s.OperationMode == OperationMode.ReadOnly || (rowMode && s.OperationMode != OperationMode.RowMode);
                SyncScrollBars();
                SetCurrentCell(s);
                SetSelection(s);
            }
            finally { syncing = false; }
            grid.Invalidate();
        }

        /// <summary>セル型に合う表のセル (チェックボックス、コンボ、ボタン ...) にする。</summary>
        private void SyncCellKind(SheetView s, int r, int c, DataGridViewRow shared)
        {
            var ct = s.dataArea.EffectiveCellType(r, c) as BaseCellType;
            var kind = s.rows[r].Group != null ? EditorKind.Text : ct?.Kind ?? EditorKind.Text;
            Type want;
            switch (kind)
            {
                case EditorKind.Check: want = typeof(DataGridViewCheckBoxCell); break;
                case EditorKind.Combo: want = typeof(ComboCell); break;
                case EditorKind.Button: want = typeof(DataGridViewButtonCell); break;
                case EditorKind.Link: want = typeof(DataGridViewLinkCell); break;
                case EditorKind.Image: want = typeof(DataGridViewImageCell); break;
                default: want = typeof(TextCell); break;
            }
            var cur = shared.Cells[c];
            if (cur.GetType() == want && !(cur is DataGridViewComboBoxCell)) return;
            var row = grid.Rows[r];
            DataGridViewCell cell = (DataGridViewCell)Activator.CreateInstance(want);
            if (cell is DataGridViewComboBoxCell cb)
            {
                cb.Items.AddRange(((ComboBoxCellType)ct).Items.Cast<object>().Distinct().ToArray());
                cb.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
                cb.FlatStyle = FlatStyle.Flat;
            }
            else if (cell is DataGridViewImageCell im) { im.Style.NullValue = null; im.ImageLayout = DataGridViewImageCellLayout.Zoom; }
            if (kind == EditorKind.Check || kind == EditorKind.Button || kind == EditorKind.Link || kind == EditorKind.Image) cell.ReadOnly = true;
            row.Cells[c] = cell;
        }

        /// <summary>シートごとのタブ (押すとそのシートが作業中になる)。TabStripPolicy の通りに出す (AsNeeded はシートが二枚以上のとき)。</summary>
        private void SyncTabs()
        {
            var names = Sheets.Select(x => x.SheetName).ToList();
            if (!names.SequenceEqual(tabs.Items.Cast<ToolStripItem>().Select(x => x.Text))) { tabs.Items.Clear(); foreach (var n in names) tabs.Items.Add(new ToolStripButton(n)); }
            for (int i = 0; i < tabs.Items.Count; i++) ((ToolStripButton)tabs.Items[i]).Checked = i == activeSheetIndex;
            tabs.Visible = tabPolicy == TabStripPolicy.Always || (tabPolicy == TabStripPolicy.AsNeeded && Sheets.Count > 1);
        }

        /// <summary>縦は表のスクロールバー、横は列単位のスクロールバー (columnBar, SyncColumnView)。</summary>
        private void SyncScrollBars()
        {
            // Always and AsNeeded both give ScrollBars.Vertical, and the grid shows that bar only
            // when the rows overflow. So, unlike Spread, Always does not keep the vertical bar
            // showing.
            grid.ScrollBars = vPolicy != ScrollBarPolicy.Never ? ScrollBars.Vertical : ScrollBars.None;
            SyncColumnView();
        }

        /// <summary>
        /// 横スクロール: Spread と同じく列単位で、固定列を残してその後の表示列の左から scrolled 列を隠す。Mono の表は横スクロール値の
        /// 画素位置を含む列から描くため、はみ出しが先頭の列の幅より狭いと動かず、固定列も一緒に流れてしまう。
        /// </summary>
        private void SyncColumnView()
        {
            var s = ActiveSheet;
            if (s == null || grid.ColumnCount < s.ColumnCount) return;
            var cols = ScrollColumns(s, out int frozen, out int room);
            int first = cols.Count, used = 0;   // 最後の列まで収まる最初の列
            while (first > 0 && used + grid.Columns[cols[first - 1]].Width <= room) used += grid.Columns[cols[--first]].Width;
            int max = Math.Max(0, Math.Min(first, cols.Count - 1));
            scrolled = Math.Max(0, Math.Min(scrolled, max));
            bool was = syncing;
            syncing = true;
            try { for (int c = 0; c < s.ColumnCount; c++) grid.Columns[c].Visible = s.columns[c].Visible && (c < frozen || scrolled == 0 || c >= cols[scrolled]); }
            finally { syncing = was; }
            columnBar.Maximum = max;
            columnBar.Value = scrolled;
            columnBar.Enabled = max > 0;
            columnBar.Visible = hPolicy == ScrollBarPolicy.Always || (hPolicy == ScrollBarPolicy.AsNeeded && max > 0);
        }

        /// <summary>横にスクロールする列 (固定列の後の表示列) と、それらを出せる幅。</summary>
        private List<int> ScrollColumns(SheetView s, out int frozen, out int room)
        {
            int f = frozen = Math.Min(s.FrozenColumnCount, s.ColumnCount);
            room = grid.ClientSize.Width - (grid.RowHeadersVisible ? grid.RowHeadersWidth : 0) - 2
                - (grid.Controls.OfType<VScrollBar>().Any(b => b.Visible) ? SystemInformation.VerticalScrollBarWidth : 0)
                - Enumerable.Range(0, f).Where(c => s.columns[c].Visible).Sum(c => grid.Columns[c].Width);
            return Enumerable.Range(f, s.ColumnCount - f).Where(c => s.columns[c].Visible).ToList();
        }

        /// <summary>列が左右に隠れていれば出す (left: その列を左端にする)。</summary>
        private void RevealColumn(int column, bool left)
        {
            var s = ActiveSheet;
            if (s == null || grid.ColumnCount < s.ColumnCount) return;
            var cols = ScrollColumns(s, out _, out int room);
            int i = cols.IndexOf(column);
            if (i < 0) return;
            if (left || i < scrolled) scrolled = i;
            while (scrolled < i && Enumerable.Range(scrolled, i - scrolled + 1).Sum(k => grid.Columns[cols[k]].Width) > room) scrolled++;
            SyncColumnView();
        }

        private static readonly System.Reflection.MethodInfo monoMoveCurrentCell = typeof(DataGridView).GetMethod("MoveCurrentCell", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        /// <summary>
        /// 横へ動くキーは表示列の間を、行き先の列を出してから動く (表は隠れた列へは動けず、止まるか現在のセルを失う): →・Ctrl+→ は次の、←・Ctrl+← は
        /// 前の表示列、Home・End は行の最初・最後の、Ctrl+Home・Ctrl+End は最初・最後の表示行の最初・最後の表示列、Tab・Shift+Tab は次・前の表示列
        /// (行の端からは次・前の表示行の端) へ。Shift+→・←・Home・End・Ctrl+Home・Ctrl+End は同じ所まで選択を広げる。Tab・Shift+Tab は表の端でも表に残り、入力を確定する。動いたら true、動く先が無ければ false、ほかのキーは null。
        /// </summary>
        internal bool? MoveAcross(Keys key)
        {
            var s = ActiveSheet;
            var cell = grid.CurrentCell;
            if (s == null || cell == null) return null;
            var shown = Enumerable.Range(0, s.ColumnCount).Where(c => s.columns[c].Visible).ToList();
            var rows = Enumerable.Range(0, grid.RowCount).Where(x => grid.Rows.SharedRow(x).Visible).ToList();
            int r = rows.IndexOf(cell.RowIndex), next = shown.FindIndex(c => c > cell.ColumnIndex), prev = shown.FindLastIndex(c => c < cell.ColumnIndex), i;
            switch (key)
            {
                case Keys.Right: case Keys.Control | Keys.Right: case Keys.Shift | Keys.Right: i = next; break;
                case Keys.Left: case Keys.Control | Keys.Left: case Keys.Shift | Keys.Left: i = prev; break;
                case Keys.Home: case Keys.Shift | Keys.Home: i = 0; break;
                case Keys.End: case Keys.Shift | Keys.End: i = shown.Count - 1; break;
                case Keys.Control | Keys.Home: case Keys.Control | Keys.Shift | Keys.Home: i = 0; r = 0; break;
                case Keys.Control | Keys.End: case Keys.Control | Keys.Shift | Keys.End: i = shown.Count - 1; r = rows.Count - 1; break;
                case Keys.Tab: i = next < 0 ? 0 : next; if (next < 0) r++; break;
                case Keys.Shift | Keys.Tab: i = prev < 0 ? shown.Count - 1 : prev; if (prev < 0) r--; break;
                default: return null;
            }
            bool tab = (key & Keys.KeyCode) == Keys.Tab;
            if (i < 0 || r < 0 || r >= rows.Count || (rows[r] == cell.RowIndex && shown[i] == cell.ColumnIndex))
            {
                if (tab) grid.EndEdit();
                return tab;
            }
            RevealColumn(shown[i], false);
            if (!tab && (key & Keys.Shift) != 0) monoMoveCurrentCell.Invoke(grid, new object[] { shown[i], rows[r], true, false, true, true });   // 選択を広げる (表の Shift+↓ と同じ)
            else grid.CurrentCell = grid[shown[i], rows[r]];
            return true;
        }

        private void SetCurrentCell(SheetView s)
        {
            int r = s.ActiveRowIndex, c = s.ActiveColumnIndex;
            if (c >= 0 && c < grid.ColumnCount && !s.columns[c].Visible) c = FirstVisibleColumn();   // 隠した列のアクティブセルは、その行の最初の表示列を現在のセルにする
            if (r < 0 || c < 0 || r >= grid.RowCount || c >= grid.ColumnCount || !grid.Columns[c].Visible || !grid.Rows.SharedRow(r).Visible) return;
            try { if (grid.CurrentCell == null || grid.CurrentCell.RowIndex != r || grid.CurrentCell.ColumnIndex != c) grid.CurrentCell = grid[c, r]; }
            catch (InvalidOperationException) { }
            lastRow = r; lastColumn = c;
        }

        private void SetSelection(SheetView s)
        {
            grid.ClearSelection();
            foreach (var range in s.selections)
            {
                int r0 = Math.Max(0, range.Row), r1 = range.Row < 0 ? grid.RowCount : Math.Min(grid.RowCount, range.Row + range.RowCount);
                int c0 = Math.Max(0, range.Column), c1 = range.Column < 0 ? grid.ColumnCount : Math.Min(grid.ColumnCount, range.Column + range.ColumnCount);
                for (int r = r0; r < r1; r++)
                {
                    if (grid.SelectionMode == DataGridViewSelectionMode.FullRowSelect) { grid.Rows[r].Selected = true; continue; }
                    for (int c = c0; c < c1; c++) if (grid.Columns[c].Visible) grid[c, r].Selected = true;
                }
            }
        }

        /// <summary>シートのアクティブセルを表に映す。</summary>
        internal void SyncActiveCell(SheetView sheet)
        {
            if (sheet != ActiveSheet || !IsHandleCreated) return;
            if (pendingStructure) SyncView();
            syncing = true;
            try { SetCurrentCell(sheet); } finally { syncing = false; }
        }

        internal void SyncSelection(SheetView sheet)
        {
            if (sheet != ActiveSheet || !IsHandleCreated) return;
            if (pendingStructure) SyncView();
            syncing = true;
            try { SetSelection(sheet); } finally { syncing = false; }
        }

        /// <summary>利用者の操作で選択をこの範囲にする (表に映し、SelectionChanged を起こす)。</summary>
        private void SelectRange(CellRange range)
        {
            ActiveSheet.SetSelectionsFromView(new[] { range });
            SyncSelection(ActiveSheet);
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(this, range));
        }

        /// <summary>Shift+←・→・Home・End・↑・↓ で動いた (Shift・Ctrl+クリックした): Shift の選択を始めたセル (anchor) から現在のセルまでを選ぶ (広げも狭めもする)。</summary>
        internal void SelectFromAnchor()
        {
            var cell = grid.CurrentCell;
            if (ActiveSheet == null || cell == null) return;
            var from = grid.MultiSelect ? anchor : new Point(cell.ColumnIndex, cell.RowIndex);   // 一つだけ選べるシートは現在のセル (行) だけ
            SelectRange(new CellRange(Math.Min(from.Y, cell.RowIndex), Math.Min(from.X, cell.ColumnIndex), Math.Abs(from.Y - cell.RowIndex) + 1, Math.Abs(from.X - cell.ColumnIndex) + 1));
        }

        // ---- 表示位置 ----
        public void ShowActiveCell(VerticalPosition vertical, HorizontalPosition horizontal)
        {
            var s = ActiveSheet;
            if (s == null) return;
            ShowCell(0, 0, s.ActiveRowIndex, s.ActiveColumnIndex, vertical, horizontal);
        }

        public void ShowActiveRow() => ShowRow(0, ActiveSheet?.ActiveRowIndex ?? 0, VerticalPosition.Nearest);

        /// <summary>
        /// rowViewportIndex is ignored here, as are the viewport indexes of the methods below: this
        /// stub has one viewport, while Spread can split the view into several.
        /// </summary>
        public void ShowRow(int rowViewportIndex, int row, VerticalPosition position)
        {
            if (!IsHandleCreated) return;
            Flush();
            if (row < 0 || row >= grid.RowCount || !grid.Rows.SharedRow(row).Visible) return;
            int visible = Math.Max(1, grid.DisplayedRowCount(false));
            int first = grid.FirstDisplayedScrollingRowIndex;
            int target = position == VerticalPosition.Top ? row : position == VerticalPosition.Center ? row - visible / 2
                : position == VerticalPosition.Bottom ? row - visible + 1 : row < first ? row : row >= first + visible ? row - visible + 1 : first;
            target = Math.Max(0, Math.Min(target, grid.RowCount - 1));
            while (target < grid.RowCount && (!grid.Rows.SharedRow(target).Visible || grid.Rows.SharedRow(target).Frozen)) target++;
            if (target >= grid.RowCount) return;
            try { grid.FirstDisplayedScrollingRowIndex = target; } catch (InvalidOperationException) { }
        }

        public void ShowColumn(int columnViewportIndex, int column, HorizontalPosition position)
        {
            if (!IsHandleCreated) return;
            Flush();
            RevealColumn(column, position == HorizontalPosition.Left);
        }

        public void ShowCell(int rowViewportIndex, int columnViewportIndex, int row, int column, VerticalPosition vertical, HorizontalPosition horizontal)
        {
            ShowRow(rowViewportIndex, row, vertical);
            ShowColumn(columnViewportIndex, column, horizontal);
        }

        public void SetViewportLeftColumn(int columnViewportIndex, int column) => ShowColumn(columnViewportIndex, column, HorizontalPosition.Left);
        public void SetViewportLeftColumn(int rowViewportIndex, int columnViewportIndex, int column) => ShowColumn(columnViewportIndex, column, HorizontalPosition.Left);
        public void SetViewportTopRow(int rowViewportIndex, int row) => ShowRow(rowViewportIndex, row, VerticalPosition.Top);
        /// <summary>
        /// Does nothing in this stub; in Spread it makes the given viewport of a split view the
        /// active one.
        /// </summary>
        public void SetActiveViewport(int rowViewportIndex, int columnViewportIndex) { }
        public void SetActiveViewport(int rowViewportIndex, int columnViewportIndex, int rowCount) { }
        public int GetViewportTopRow(int rowViewportIndex) => IsHandleCreated ? Math.Max(0, grid.FirstDisplayedScrollingRowIndex) : 0;
        public int GetViewportLeftColumn(int columnViewportIndex) => ActiveSheet == null ? 0 : ScrollColumns(ActiveSheet, out _, out _).ElementAtOrDefault(scrolled);

        // ---- 編集 ----
        public Control EditingControl => grid.EditingControl;
        public bool EditMode { get => grid.IsCurrentCellInEditMode; set { if (value) StartCellEditing(null, false); else StopCellEditing(); } }

        public void StartCellEditing(EventArgs e, bool selectAll)
        {
            if (!IsHandleCreated) return;
            Flush();
            if (ActiveSheet != null) SyncActiveCell(ActiveSheet);
            grid.Focus();
            grid.BeginEdit(selectAll);
        }

        /// <summary>アクティブセルがコンボなら編集を始めて一覧を開く (F4・Alt+↓・↑)。開いたら true。</summary>
        private bool ShowComboList()
        {
            if (!(grid.CurrentCell is ComboCell)) return false;
            if (!grid.IsCurrentCellInEditMode) StartCellEditing(null, false);
            if (!(grid.EditingControl is ComboBox cb)) return false;
            cb.DroppedDown = true;
            return true;
        }

        public void StopCellEditing() { if (grid.IsCurrentCellInEditMode) grid.EndEdit(); }
        public void CancelCellEditing()   // Mono の CancelEdit は編集コントロールを外すだけでフォーカスを表に返さず、開いた一覧も閉じない
        {
            if (!grid.IsCurrentCellInEditMode) return;
            if (grid.EditingControl is ComboBox cb && cb.DroppedDown) CloseList(cb, true);
            grid.CancelEdit(); grid.EndEdit(); grid.Focus();
        }

        private int openIndex;   // 一覧を開いた (マウスで項目を取った) ときのコンボの項目
        private string openText;

        /// <summary>開いた一覧を閉じる (restore: 開いたときの項目に戻す)。閉じて項目が替わっていれば ComboSelChange。</summary>
        private void CloseList(ComboBox cb, bool restore)
        {
            if (restore) { cb.SelectedIndex = openIndex; if (openIndex < 0) cb.Text = openText; }
            cb.DroppedDown = false;
        }

        /// <summary>一覧を開いたコンボが入力マップより先に取るキー: Escape は開いたときの値に戻して、F4・Alt+↓・↑ はそのまま閉じ、Return は項目を取って編集を終え現在のセルに残る。</summary>
        internal bool ListKey(ComboBox cb, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Escape: CloseList(cb, true); return true;
                case Keys.F4: case Keys.Alt | Keys.Down: case Keys.Alt | Keys.Up: CloseList(cb, false); return true;
                case Keys.Return: CloseList(cb, false); grid.EndEdit(); return true;
                default: return false;
            }
        }

        /// <summary>セルの書式 (セル → 行 → 列 → シートの既定の順に決まる)。</summary>
        public StyleInfo GetStyleInfo(int area, int row, int column)
        {
            var s = ActiveSheet;
            var st = new StyleInfo();
            if (s == null || !s.dataArea.Valid(row, column)) return st;
            var cell = s.Cells[row, column];
            st.BackColor = cell.BackColor; st.ForeColor = cell.ForeColor; st.Locked = cell.Locked; st.Font = cell.Font;
            st.HorizontalAlignment = cell.HorizontalAlignment; st.VerticalAlignment = cell.VerticalAlignment;
            st.CellType = s.GetCellType(row, column);
            return st;
        }

        // ---- クリップボード ----
        private void CopySelection(bool skipHidden, bool cut)
        {
            var s = ActiveSheet;
            if (s == null) return;
            var range = s.SelectionCount > 0 ? s.GetSelection(0) : new CellRange(s.ActiveRowIndex, s.ActiveColumnIndex, 1, 1);
            int r0 = Math.Max(0, range.Row), r1 = range.Row < 0 ? s.RowCount : Math.Min(s.RowCount, range.Row + range.RowCount);
            int c0 = Math.Max(0, range.Column), c1 = range.Column < 0 ? s.ColumnCount : Math.Min(s.ColumnCount, range.Column + range.ColumnCount);
            var sb = new StringBuilder();
            for (int r = r0; r < r1; r++)
            {
                if (skipHidden && !s.rows[r].Visible) continue;
                var cells = new List<string>();
                for (int c = c0; c < c1; c++) if (!skipHidden || s.columns[c].Visible) cells.Add(s.dataArea.GetText(r, c));
                sb.Append(string.Join("\t", cells)).Append("\r\n");
            }
            if (sb.Length == 0) return;
            try { Clipboard.SetText(sb.ToString()); } catch (Exception ex) when (ex is System.Runtime.InteropServices.ExternalException || ex is System.Threading.ThreadStateException) { return; }
            if (cut) ClearCells(new[] { new CellRange(r0, c0, r1 - r0, c1 - c0) });
        }

        /// <summary>クリップボードの文字 (タブ区切り) をアクティブセルから貼る。読み取り専用のセル (IsReadOnlyCell) とアクティブセルの無いシートには貼らない。</summary>
        private void Paste(bool skipHidden)
        {
            var s = ActiveSheet;
            if (s == null || !s.dataArea.Valid(s.ActiveRowIndex, s.ActiveColumnIndex)) return;
            string text;
            try { text = Clipboard.ContainsText() ? Clipboard.GetText() : null; }
            catch (Exception ex) when (ex is System.Runtime.InteropServices.ExternalException || ex is System.Threading.ThreadStateException || ex is System.Runtime.Serialization.SerializationException) { return; }   // 読めないクリップボード (Mono は他のプログラムの文字で SerializationException) は貼らない
            if (string.IsNullOrEmpty(text)) return;
            var lines = text.Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            var e = new ClipboardPastingEventArgs(new CellRange(s.ActiveRowIndex, s.ActiveColumnIndex, lines.Length, lines.Max(l => l.Split('\t').Length)), text);
            ClipboardPasting?.Invoke(this, e);
            if (e.Handled) return;
            int r = s.ActiveRowIndex;
            foreach (var line in lines)
            {
                while (skipHidden && r < s.RowCount && !s.rows[r].Visible) r++;
                if (r >= s.RowCount) break;
                int c = s.ActiveColumnIndex;
                foreach (var v in line.Split('\t'))
                {
                    while (skipHidden && c < s.ColumnCount && !s.columns[c].Visible) c++;
                    if (c >= s.ColumnCount) break;
                    if (!IsReadOnlyCell(s, r, c)) s.dataArea.SetText(r, c, v);
                    c++;
                }
                r++;
            }
            grid.Invalidate();
        }

        /// <summary>範囲のセルを空にする (shownOnly: 隠した列は残す)。</summary>
        private void ClearCells(IEnumerable<CellRange> ranges, bool shownOnly = false)
        {
            var s = ActiveSheet;
            foreach (var range in ranges)
            {
                int r0 = Math.Max(0, range.Row), r1 = range.Row < 0 ? s.RowCount : Math.Min(s.RowCount, range.Row + range.RowCount);
                int c0 = Math.Max(0, range.Column), c1 = range.Column < 0 ? s.ColumnCount : Math.Min(s.ColumnCount, range.Column + range.ColumnCount);
                for (int r = r0; r < r1; r++)
                    for (int c = c0; c < c1; c++)
                        if (!IsReadOnlyCell(s, r, c) && (!shownOnly || s.columns[c].Visible)) { s.dataArea.SetValue(r, c, null, true); Change?.Invoke(this, new ChangeEventArgs(this, r, c)); }
            }
            grid.Invalidate();
        }

        private static bool IsReadOnlyCell(SheetView s, int r, int c) =>
            s.rows[r].Group != null || (s.Protect && s.dataArea.EffectiveLocked(r, c)) || s.OperationMode == OperationMode.ReadOnly
            || s.OperationMode == OperationMode.SingleSelect || s.OperationMode == OperationMode.MultiSelect || s.OperationMode == OperationMode.ExtendedSelect
            || (s.dataArea.EffectiveCellType(r, c) as BaseCellType)?.ReadOnly == true;

        /// <summary>表のキー操作: KeyDown を起こし、Handled でなければ入力マップの動作を行う。</summary>
        private void GridKeyDown(KeyEventArgs e)
        {
            OnKeyDown(e);
            if (e.Handled || ActiveSheet == null || grid.IsCurrentCellInEditMode) return;
            var action = ActionFor(e.KeyData, false);
            if (action == null) return;
            if (!AutoClipboard && action is SpreadActions act && act >= SpreadActions.ClipboardCopy && act <= SpreadActions.ClipboardPasteAsStringSkipHidden) return;   // クリップボードのキー (既定でも入力マップでも) は AutoClipboard のときだけ
            if (DoAction(action)) { e.Handled = true; e.SuppressKeyPress = true; }
        }

        // ---- 表からのイベント ----
        private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            var s = ActiveSheet;
            if (s == null || !s.dataArea.Valid(e.RowIndex, e.ColumnIndex)) return;
            var row = s.rows[e.RowIndex];
            if (row.Group != null) { e.Value = e.ColumnIndex == FirstVisibleColumn() ? row.Group.Text : null; return; }
            if (s.SpanOf(s.dataArea, e.RowIndex, e.ColumnIndex, true) is CellRange sp && (sp.Row != e.RowIndex || sp.Column != e.ColumnIndex)) { e.Value = null; return; }
            var ct = s.dataArea.EffectiveCellType(e.RowIndex, e.ColumnIndex) as BaseCellType;
            object v = s.dataArea.GetValue(e.RowIndex, e.ColumnIndex);
            switch (ct?.Kind ?? EditorKind.Text)
            {
                case EditorKind.Check: e.Value = CheckBoxCellType.IsChecked(v); break;
                case EditorKind.Image: e.Value = v as Image ?? ((ImageCellType)ct).Image ?? ct.BackgroundImage?.Image; break;
                case EditorKind.Combo:
                    string t = ct.Format(v);
                    e.Value = ((ComboBoxCellType)ct).Items.Contains(t) ? t : null; break;
                default: e.Value = ct != null ? ct.Format(v) : BaseCellType.FormatGeneral(v); break;
            }
        }

        private void Grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            var s = ActiveSheet;
            if (s == null || !s.dataArea.Valid(e.RowIndex, e.ColumnIndex)) return;
            string before = s.dataArea.GetText(e.RowIndex, e.ColumnIndex);
            s.dataArea.SetText(e.RowIndex, e.ColumnIndex, Convert.ToString(e.Value));
            pushing = true;
            try { if (s.dataArea.GetText(e.RowIndex, e.ColumnIndex) != before) Change?.Invoke(this, new ChangeEventArgs(this, e.RowIndex, e.ColumnIndex)); }
            finally { pushing = false; }
        }

        private int FirstVisibleColumn() { for (int c = 0; c < grid.ColumnCount; c++) if (grid.Columns[c].Visible) return c; return 0; }

        /// <summary>セル・行・列の色と配置を表示に使う。</summary>
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var s = ActiveSheet;
            if (s == null || !s.dataArea.Valid(e.RowIndex, e.ColumnIndex)) return;
            var row = s.rows[e.RowIndex];
            if (row.Group != null)
            {
                var gi = s.GroupInfos.Count > 0 ? s.GroupInfos[0] : null;
                e.CellStyle.BackColor = gi != null && !gi.BackColor.IsEmpty ? gi.BackColor : SystemColors.Control;
                if (gi != null && !gi.ForeColor.IsEmpty) e.CellStyle.ForeColor = gi.ForeColor;
                return;
            }
            var cell = s.Cells[e.RowIndex, e.ColumnIndex];
            var col = s.columns[e.ColumnIndex];
            bool locked = s.Protect && cell.Locked;
            Color back = cell.BackColor, fore = cell.ForeColor;
            if (locked && !col.LockBackColor.IsEmpty && back.IsEmpty) back = col.LockBackColor;
            if (locked && !col.LockForeColor.IsEmpty && fore.IsEmpty) fore = col.LockForeColor;
            if (locked && back.IsEmpty && !s.LockBackColor.IsEmpty) back = s.LockBackColor;
            if (locked && fore.IsEmpty && !s.LockForeColor.IsEmpty) fore = s.LockForeColor;
            if (back.IsEmpty && !s.DefaultStyle.BackColor.IsEmpty) back = s.DefaultStyle.BackColor;
            if (!back.IsEmpty) e.CellStyle.BackColor = back;
            if (!fore.IsEmpty) e.CellStyle.ForeColor = fore;
            if (cell.Font != null) e.CellStyle.Font = cell.Font;
            var ct = s.dataArea.EffectiveCellType(e.RowIndex, e.ColumnIndex);
            if (ct is TextCellType tc && (tc.Multiline || tc.WordWrap)) e.CellStyle.WrapMode = DataGridViewTriState.True;
            e.CellStyle.Alignment = Align(cell.HorizontalAlignment, cell.VerticalAlignment, e.Value);
        }

        private static DataGridViewContentAlignment Align(CellHorizontalAlignment h, CellVerticalAlignment v, object value)
        {
            if (h == CellHorizontalAlignment.General) h = value is string || value == null ? CellHorizontalAlignment.Left : CellHorizontalAlignment.Right;
            int hi = h == CellHorizontalAlignment.Center ? 1 : h == CellHorizontalAlignment.Right ? 2 : 0;
            int vi = v == CellVerticalAlignment.Top ? 0 : v == CellVerticalAlignment.Bottom ? 2 : 1;
            return (DataGridViewContentAlignment)(1 << (vi * 4 + hi));
        }

        /// <summary>結合したセルを一つの枠に描く。背景画像を持つセル型は画像も描く。余白 (CellPadding) のあるセルは中身を余白の内側に描く。</summary>
        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var s = ActiveSheet;
            if (s == null || e.RowIndex < 0 || e.ColumnIndex < 0 || !s.dataArea.Valid(e.RowIndex, e.ColumnIndex)) return;
            var span = s.SpanOf(s.dataArea, e.RowIndex, e.ColumnIndex, true);
            if (span != null)
            {
                if (span.Row != e.RowIndex || span.Column != e.ColumnIndex) { e.PaintBackground(e.ClipBounds, false); e.Handled = true; return; }
                var rect = e.CellBounds;
                for (int c = span.Column + 1; c < Math.Min(grid.ColumnCount, span.Column + span.ColumnCount); c++) if (grid.Columns[c].Visible) rect.Width += grid.Columns[c].Width;
                for (int r = span.Row + 1; r < Math.Min(grid.RowCount, span.Row + span.RowCount); r++) if (grid.Rows.SharedRow(r).Visible) rect.Height += grid.Rows.SharedRow(r).Height;
                using (var b = new SolidBrush(e.CellStyle.BackColor)) e.Graphics.FillRectangle(b, rect);
                using (var pen = new Pen(grid.GridColor)) e.Graphics.DrawRectangle(pen, rect.X - 1, rect.Y - 1, rect.Width, rect.Height);
                TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font, rect, e.CellStyle.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | (e.CellStyle.Alignment.ToString().EndsWith("Center") ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left));
                e.Handled = true;
                return;
            }
            var pic = (s.dataArea.EffectiveCellType(e.RowIndex, e.ColumnIndex) as BaseCellType)?.BackgroundImage;
            if (pic?.Image != null && !(s.dataArea.EffectiveCellType(e.RowIndex, e.ColumnIndex) is ImageCellType))
            {
                e.PaintBackground(e.ClipBounds, true);
                var img = pic.Image; var b = e.CellBounds;
                int w = Math.Min(img.Width, b.Width - 2), h = Math.Min(img.Height, b.Height - 2);
                int x = pic.AlignHorz == HorizontalAlignment.Left ? b.X + 1 : pic.AlignHorz == HorizontalAlignment.Right ? b.Right - w - 1 : b.X + (b.Width - w) / 2;
                e.Graphics.DrawImage(img, x, b.Y + (b.Height - h) / 2, w, h);
                e.PaintContent(e.ClipBounds);
                e.Handled = true;
                return;
            }
            var pad = s.dataArea.Data(e.RowIndex, e.ColumnIndex)?.CellPadding;
            if (pad != null && pad.Left + pad.Top + pad.Right + pad.Bottom != 0)
            {
                e.PaintBackground(e.ClipBounds, true);
                var b = e.CellBounds;   // Mono はチェックボックスをセル全体の中央に描くので、余白の内側の中央へずらす
                var inner = grid.Rows.SharedRow(e.RowIndex).Cells[e.ColumnIndex] is DataGridViewCheckBoxCell
                    ? new Rectangle(b.X + (pad.Left - pad.Right) / 2, b.Y + (pad.Top - pad.Bottom) / 2, b.Width, b.Height)
                    : new Rectangle(b.X + pad.Left, b.Y + pad.Top, b.Width - pad.Left - pad.Right, b.Height - pad.Top - pad.Bottom);
                new DataGridViewCellPaintingEventArgs(grid, e.Graphics, e.ClipBounds, inner, e.RowIndex, e.ColumnIndex, e.State, e.Value, e.FormattedValue,
                    e.ErrorText, e.CellStyle, e.AdvancedBorderStyle, e.PaintParts).PaintContent(e.ClipBounds);
                e.Handled = true;
            }
        }

        /// <summary>行ヘッダの文字 (既定は行番号)。</summary>
        private void Grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            var s = ActiveSheet;
            if (s == null || !grid.RowHeadersVisible || e.RowIndex >= s.RowCount) return;
            var rect = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, grid.RowHeadersWidth, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, s.RowHeader.HeaderText(e.RowIndex), grid.RowHeadersDefaultCellStyle.Font ?? Font, rect,
                SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        private CellClickEventArgs ClickArgs(DataGridViewCellMouseEventArgs e)
        {
            var s = ActiveSheet;
            var rect = grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            var a = new CellClickEventArgs(this, Math.Max(e.RowIndex, e.RowIndex < 0 ? 0 : e.RowIndex), Math.Max(e.ColumnIndex, e.ColumnIndex < 0 ? 0 : e.ColumnIndex),
                rect.X + e.X, rect.Y + e.Y, e.Button, e.RowIndex < 0, e.ColumnIndex < 0);
            if (s != null && e.RowIndex >= 0 && e.ColumnIndex >= 0) a.CellType = s.GetCellType(e.RowIndex, e.ColumnIndex);
            return a;
        }

        private void Grid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (ActiveSheet == null || e.RowIndex < 0 || e.ColumnIndex < 0) return;   // ヘッダは Grid_HeaderMouseClick
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0 && !grid[e.ColumnIndex, e.RowIndex].Selected)
            {
                try { grid.CurrentCell = grid[e.ColumnIndex, e.RowIndex]; } catch (InvalidOperationException) { }
            }
            CellClick?.Invoke(this, ClickArgs(e));
        }

        /// <summary>列ヘッダ・行ヘッダのクリック (CellClick の ColumnHeader / RowHeader が true)。</summary>
        private void Grid_HeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (ActiveSheet == null || (e.RowIndex < 0 && e.ColumnIndex < 0)) return;
            CellClick?.Invoke(this, ClickArgs(e));
        }

        private void Grid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (ActiveSheet == null || (e.RowIndex < 0 && e.ColumnIndex < 0)) return;
            CellDoubleClick?.Invoke(this, ClickArgs(e));
        }

        /// <summary>ボタン・リンク・チェックボックスのセルを押した。</summary>
        private void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            var s = ActiveSheet;
            if (s == null || !s.dataArea.Valid(e.RowIndex, e.ColumnIndex) || s.rows[e.RowIndex].Group != null) return;
            var ct = s.dataArea.EffectiveCellType(e.RowIndex, e.ColumnIndex) as BaseCellType;
            switch (ct?.Kind)
            {
                case EditorKind.Check:
                    if (IsReadOnlyCell(s, e.RowIndex, e.ColumnIndex) && s.OperationMode != OperationMode.RowMode && (s.OperationMode != OperationMode.SingleSelect || ct.ReadOnly)) return;   // an unlocked box of a selected row is ticked
                    if (s.Protect && s.dataArea.EffectiveLocked(e.RowIndex, e.ColumnIndex)) return;
                    s.dataArea.SetValue(e.RowIndex, e.ColumnIndex, !CheckBoxCellType.IsChecked(s.dataArea.GetValue(e.RowIndex, e.ColumnIndex)), true);
                    grid.InvalidateCell(e.ColumnIndex, e.RowIndex);
                    ButtonClicked?.Invoke(this, new EditorNotifyEventArgs(this, new CheckBox { Text = ((CheckBoxCellType)ct).Caption, Checked = CheckBoxCellType.IsChecked(s.dataArea.GetValue(e.RowIndex, e.ColumnIndex)) }, e.RowIndex, e.ColumnIndex));
                    Change?.Invoke(this, new ChangeEventArgs(this, e.RowIndex, e.ColumnIndex));
                    break;
                case EditorKind.Button:
                case EditorKind.Link:
                    if (s.Protect && s.dataArea.EffectiveLocked(e.RowIndex, e.ColumnIndex) && ct.Kind == EditorKind.Button) return;
                    // 押したボタンを編集コントロールとして渡す (Text はボタンの文言)。
                    ButtonClicked?.Invoke(this, new EditorNotifyEventArgs(this, new Button { Text = ct.Format(s.dataArea.GetValue(e.RowIndex, e.ColumnIndex)) }, e.RowIndex, e.ColumnIndex));
                    break;
            }
        }

        private void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var s = ActiveSheet;
            Unhook();   // 取り消した編集 (CancelEdit は CellEndEdit を起こさない) のコントロールを、新しい値を入れる前に外す
            if (s == null || IsReadOnlyCell(s, e.RowIndex, e.ColumnIndex)) { e.Cancel = true; return; }
            // 編集するセルをアクティブセルにする (Mono はクリックで現在のセルを変えても CurrentCellChanged を起こさないことがある)
            Grid_CurrentCellChanged(grid, EventArgs.Empty);
            var a = new EditModeStartingEventArgs(e.RowIndex, e.ColumnIndex);
            EditModeStarting?.Invoke(this, a);
            e.Cancel = a.Cancel;
        }

        private Control hooked;

        private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            Unhook();
            hooked = e.Control ?? grid.EditingControl;
            var s = ActiveSheet;
            if (hooked == null) { EditModeOn?.Invoke(this, EventArgs.Empty); return; }
            int r = grid.CurrentCell?.RowIndex ?? 0, c = grid.CurrentCell?.ColumnIndex ?? 0;
            hooked.TextChanged += Editor_TextChanged;
            if (hooked is ComboBox cb)
            {
                var ct = s?.dataArea.EffectiveCellType(r, c) as ComboBoxCellType;
                if (ct != null && ct.Editable) cb.DropDownStyle = ComboBoxStyle.DropDown;
                if (ct != null && ct.ListWidth > 0) cb.DropDownWidth = ct.ListWidth;
                if (ct != null && ct.Editable && grid.KeyStarts) cb.SelectAll();   // キーで始めた編集は打った文字で置き換える
                cb.SelectionChangeCommitted += Combo_SelectionChangeCommitted;
                cb.SelectedIndexChanged += Combo_SelectedIndexChanged;
                cb.DropDown += Combo_DropDown;
                cb.DropDownClosed += Combo_DropDownClosed;
            }
            else if (hooked is TextBox tb && s != null && s.dataArea.EffectiveCellType(r, c) is TextCellType tc)
            {
                tb.KeyPress += Text_KeyPress;
                tb.MaxLength = tc.MaxLength > 0 ? tc.MaxLength : 32767;
                tb.CharacterCasing = tc.CharacterCasing;
                tb.Multiline = tc.Multiline;
                if (tc.PasswordChar != '\0') tb.PasswordChar = tc.PasswordChar;
            }
            EditModeOn?.Invoke(this, EventArgs.Empty);
        }

        private void Unhook()
        {
            if (hooked == null) return;
            hooked.TextChanged -= Editor_TextChanged;
            hooked.KeyPress -= Text_KeyPress;
            if (hooked is ComboBox cb)
            {
                cb.SelectionChangeCommitted -= Combo_SelectionChangeCommitted;
                cb.SelectedIndexChanged -= Combo_SelectedIndexChanged;
                cb.DropDown -= Combo_DropDown;
                cb.DropDownClosed -= Combo_DropDownClosed;
            }
            hooked = null;
        }

        private EditorNotifyEventArgs EditorArgs() =>
            new EditorNotifyEventArgs(this, grid.EditingControl, grid.CurrentCell?.RowIndex ?? -1, grid.CurrentCell?.ColumnIndex ?? -1);

        /// <summary>TextCellType.CharacterSet に合わない文字を打たせない。</summary>
        private void Text_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || grid.CurrentCell == null) return;
            var tc = ActiveSheet?.dataArea.EffectiveCellType(grid.CurrentCell.RowIndex, grid.CurrentCell.ColumnIndex) as TextCellType;
            char ch = e.KeyChar;
            switch (tc?.CharacterSet)
            {
                case CharacterSet.Numeric: e.Handled = !char.IsDigit(ch) || ch > 127; break;
                case CharacterSet.AlphaNumeric: e.Handled = !char.IsLetterOrDigit(ch) || ch > 127; break;
                case CharacterSet.Alpha: e.Handled = !char.IsLetter(ch) || ch > 127; break;
                case CharacterSet.Ascii: e.Handled = ch > 127; break;
            }
        }

        private void Editor_TextChanged(object sender, EventArgs e) => EditChange?.Invoke(this, EditorArgs());
        private void Combo_DropDown(object sender, EventArgs e)
        {
            openIndex = ((ComboBox)sender).SelectedIndex; openText = ((ComboBox)sender).Text;
            ComboDropDown?.Invoke(this, EditorArgs());
        }

        private void Combo_DropDownClosed(object sender, EventArgs e)
        {
            ComboCloseUp?.Invoke(this, EditorArgs());
            if (((ComboBox)sender).SelectedIndex != openIndex) Combo_SelectionChangeCommitted(sender, e);   // 開いた一覧でキーで選んだ項目を取った
        }

        /// <summary>一覧を閉じたままキー (打った文字) で替わった項目も取る (Mono は SelectionChangeCommitted をマウスでしか起こさない)。</summary>
        private void Combo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!((ComboBox)sender).DroppedDown && ((ComboBox)sender).SelectedIndex >= 0) Combo_SelectionChangeCommitted(sender, e);
        }

        private void Combo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            openIndex = ((ComboBox)sender).SelectedIndex;   // 一覧が閉じるときにもう一度起こさない
            var a = EditorArgs();
            grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            ComboSelChange?.Invoke(this, a);
        }

        private void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Unhook();
            EditModeOff?.Invoke(this, EventArgs.Empty);
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (grid.CurrentCell != null && (ModifierKeys & Keys.Shift) == 0) anchor = new Point(grid.CurrentCell.ColumnIndex, grid.CurrentCell.RowIndex);
            var s = ActiveSheet;
            if (s == null || grid.CurrentCell == null || syncing) return;
            int r = grid.CurrentCell.RowIndex, c = grid.CurrentCell.ColumnIndex;
            if (r != lastRow || c != lastColumn)
            {
                if (lastRow >= 0) LeaveCell?.Invoke(this, new LeaveCellEventArgs(this, lastRow, lastColumn, r, c));
                lastRow = r; lastColumn = c;
            }
            s.SetActiveFromView(r, c);
            if (MouseButtons == MouseButtons.None) RevealColumn(c, false);   // キー操作で動いた先を出す (クリックした列は動かさない)
        }

        /// <summary>表の選択をシートの選択範囲にする (行全体は Column = -1)。</summary>
        private void Grid_SelectionChanged(object sender, EventArgs e)
        {
            var s = ActiveSheet;
            if (s == null || syncing) return;
            var ranges = new List<CellRange>();
            var cells = grid.SelectedCells.Cast<DataGridViewCell>().ToList();
            if (cells.Count > 0)
            {
                var byRow = cells.GroupBy(x => x.RowIndex).OrderBy(g => g.Key).ToList();
                int visibleCols = grid.Columns.Cast<DataGridViewColumn>().Count(x => x.Visible);   // Mono の GetColumnCount(Visible) は 0 を返す
                bool fullRows = byRow.All(g => g.Count() >= visibleCols);
                if (fullRows)
                {
                    int start = byRow[0].Key, prev = start;
                    foreach (var g in byRow.Skip(1))
                    {
                        if (g.Key != prev + 1) { ranges.Add(new CellRange(start, -1, prev - start + 1, -1)); start = g.Key; }
                        prev = g.Key;
                    }
                    ranges.Add(new CellRange(start, -1, prev - start + 1, -1));
                }
                else
                {
                    int r0 = cells.Min(x => x.RowIndex), r1 = cells.Max(x => x.RowIndex), c0 = cells.Min(x => x.ColumnIndex), c1 = cells.Max(x => x.ColumnIndex);
                    ranges.Add(new CellRange(r0, c0, r1 - r0 + 1, c1 - c0 + 1));
                }
            }
            s.SetSelectionsFromView(ranges);
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(this, ranges.FirstOrDefault()));
        }

        private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            if ((e.Context & (DataGridViewDataErrorContexts.Commit | DataGridViewDataErrorContexts.Parsing)) == 0) return;
            var a = new ErrorEventArgs(EditError.Parse, e.RowIndex, e.ColumnIndex);
            Error?.Invoke(this, a);
            e.Cancel = a.Cancel;
        }

        // ---- イベント ----
        public event CellClickEventHandler CellClick;
        public event CellClickEventHandler CellDoubleClick;
        public event ChangeEventHandler Change;
        public event EditorNotifyEventHandler EditChange;
        public event EditorNotifyEventHandler ButtonClicked;
        public event EditorNotifyEventHandler ComboCloseUp;
        public event EditorNotifyEventHandler ComboSelChange;
        public event EditorNotifyEventHandler ComboDropDown;
        public event EventHandler EditModeOn;
        public event EventHandler EditModeOff;
        public event EditModeStartingEventHandler EditModeStarting;
        public event LeaveCellEventHandler LeaveCell;
        public event SelectionChangedEventHandler SelectionChanged;
        public event ClipboardPastingEventHandler ClipboardPasting;
        public event ErrorEventHandler Error;
        public event DragMoveCompletedEventHandler RowDragMoveCompleted;
        public event EventHandler ActiveSheetChanged;
        public event ActiveSheetChangingEventHandler ActiveSheetChanging;

        /// <summary>シートの範囲 (端を含む) を行順に探し、最初に合うセルの行・列を返す (無ければ -1)。</summary>
        public void Search(int sheetIndex, string searchString, bool caseSensitive, bool exactMatch, bool useRegularExpression, bool searchNotes,
            int rowStart, int columnStart, int rowEnd, int columnEnd, ref int rowFound, ref int columnFound)
        {
            // searchNotes is ignored, so cell notes are never searched here, unlike Spread when it
            // is true.
            rowFound = columnFound = -1;
            SheetView sheet = Sheets[sheetIndex];
            var cmp = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            for (int r = Math.Max(0, rowStart); r <= Math.Min(rowEnd, sheet.RowCount - 1); r++)
                for (int c = Math.Max(0, columnStart); c <= Math.Min(columnEnd, sheet.ColumnCount - 1); c++)
                {
                    string text = sheet.Cells[r, c].Text ?? "";
                    bool hit = useRegularExpression
                        ? System.Text.RegularExpressions.Regex.IsMatch(text, exactMatch ? "^(?:" + searchString + ")$" : searchString, caseSensitive ? System.Text.RegularExpressions.RegexOptions.None : System.Text.RegularExpressions.RegexOptions.IgnoreCase)
                        : exactMatch ? string.Equals(text, searchString, cmp) : text.IndexOf(searchString ?? "", cmp) >= 0;
                    if (hit) { rowFound = r; columnFound = c; return; }
                }
        }

        /// <summary>行をドラッグで動かし終えた (上下移動)。</summary>
        protected virtual void OnRowDragMoveCompleted(DragMoveCompletedEventArgs e) => RowDragMoveCompleted?.Invoke(this, e);

        /// <summary>DataGridView にキー操作の入力マップを効かせたもの。</summary>
        private sealed class ViewGrid : DataGridView
        {
            private readonly FpSpread owner;
            public ViewGrid(FpSpread owner) { this.owner = owner; DoubleBuffered = true; }

            /// <summary>データ連結しない表なので、編集コントロールの追加などで現在のセルを戻させない (Mono は戻す)。</summary>
            protected override void OnBindingContextChanged(EventArgs e) { if (DataSource != null) base.OnBindingContextChanged(e); }

            /// <summary>
            /// 選択範囲の中の右クリックは選択を変えない (Mono は選び直す)。イベントだけ起こす。一つだけ選べるシートの Shift・Ctrl+クリックはそのセル (行) だけを選ぶ (Mono は MultiSelect を見ない)。
            /// ダブルクリックで始めた編集は、EditModeReplace でなければ文字を選ばずカーソルを末尾に置く (Mono は全体を選ぶ)。
            /// </summary>
            protected override void OnMouseDown(MouseEventArgs e)
            {
                var hit = HitTest(e.X, e.Y);
                if (e.Button != MouseButtons.Right || hit.RowIndex < 0 || hit.ColumnIndex < 0 || !this[hit.ColumnIndex, hit.RowIndex].Selected)
                {
                    base.OnMouseDown(e);
                    if (e.Clicks == 2) CaretToEnd();
                    if (!MultiSelect && e.Button == MouseButtons.Left && hit.RowIndex >= 0 && hit.ColumnIndex >= 0 && (ModifierKeys & (Keys.Shift | Keys.Control)) != 0) owner.SelectFromAnchor();
                    return;
                }
                owner.OnMouseDown(e);
                var rect = GetCellDisplayRectangle(hit.ColumnIndex, hit.RowIndex, false);
                OnCellMouseDown(new DataGridViewCellMouseEventArgs(hit.ColumnIndex, hit.RowIndex, e.X - rect.X, e.Y - rect.Y, e));
            }

            private bool listOpen;   // いま処理しているキーを押したとき、コンボの一覧が開いていた

            /// <summary>ダブルクリック・F2 で始めた編集は、EditModeReplace でなければ文字を選ばずカーソルを末尾に置く (Mono は全体を選ぶ)。</summary>
            private void CaretToEnd() { if (IsCurrentCellInEditMode && !owner.EditModeReplace && EditingControl is TextBox tb) tb.Select(tb.TextLength, 0); }

            /// <summary>現在のセルを下・上の行へ動かす (表の ↓・↑ と同じ。行のデータを動かす SheetView.MoveRow とは別)。</summary>
            internal void MoveToNextOrPreviousRow(bool next) { if (next) ProcessDownKey(Keys.Down); else ProcessUpKey(Keys.Up); }

            /// <summary>編集中のキーは編集用の入力マップ (WhenAncestorOfFocused) で処理する。開いたコンボの一覧が先に取るキーもある (ListKey)。</summary>
            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                listOpen = EditingControl is ComboBox cb && cb.DroppedDown;
                if (listOpen && owner.ListKey((ComboBox)EditingControl, keyData)) return true;
                if (IsCurrentCellInEditMode && owner.ActiveSheet != null)
                {
                    var action = owner.ActionFor(keyData, true);
                    if (action != null && owner.DoAction(action)) return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }

            private static readonly System.Reflection.FieldInfo monoFirstColumn = typeof(DataGridView).GetField("first_col_index", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

            /// <summary>横は FpSpread が列を隠してスクロールするので、Mono の表が描き始める列 (first_col_index) は先頭のままにする。</summary>
            protected override void OnScroll(ScrollEventArgs e)
            {
                monoFirstColumn?.SetValue(this, 0);
                base.OnScroll(e);
            }

            /// <summary>横へ動くキーは FpSpread が表示列の間を動かす (MoveAcross)。編集中の Escape は入力を取り消し、表がキー入力を受け続ける。コンボの一覧を開いている間の ↑・↓ は一覧のもの。F2 で始めた編集は CaretToEnd。</summary>
            protected override bool ProcessDataGridViewKey(KeyEventArgs e)
            {
                if (e.KeyData == Keys.Escape && IsCurrentCellInEditMode) { owner.CancelCellEditing(); return true; }
                if (listOpen && (e.KeyData == Keys.Up || e.KeyData == Keys.Down)) return true;   // 上下は一覧の中を動く (Mono はキーを一覧にも送る)
                if (e.KeyData == Keys.F2 && !IsCurrentCellInEditMode) { bool began = base.ProcessDataGridViewKey(e); CaretToEnd(); return began; }
                bool moved = owner.MoveAcross(e.KeyData) ?? base.ProcessDataGridViewKey(e);
                if (moved && e.Shift && e.KeyCode >= Keys.End && e.KeyCode <= Keys.Down) owner.SelectFromAnchor();   // End, Home, ←, ↑, →, ↓ (Mono は行き先のセルを足すだけ)
                return moved;
            }

            private bool released;   // いま処理しているキーは離したキー (WM_KEYUP)

            protected override bool ProcessKeyEventArgs(ref Message m)
            {
                released = m.Msg == 0x101;
                try { return base.ProcessKeyEventArgs(ref m); } finally { KeyStarts = false; }
            }

            /// <summary>いま処理しているキーがセルの編集を始める (Mono の表はセルが true を返すと編集を始めてからキーを編集コントロールに送る)。</summary>
            internal bool KeyStarts { get; private set; }

            /// <summary>キーで編集を始めてよいか: Ctrl・Alt と押したキー、離したキー (Mono の表はこれにもセルに尋ねる)、入力マップに動作のあるキーでは始めない。</summary>
            internal bool KeyMayEdit(KeyEventArgs e) => !e.Control && !e.Alt && !released && owner.ActionFor(e.KeyData, false) == null;

            /// <summary>セルの KeyEntersEditMode: KeyMayEdit のときだけ。編集を始めるキーなら KeyStarts。</summary>
            internal bool KeyEntersEditMode(KeyEventArgs e, bool cellEnters)
            {
                bool enters = KeyMayEdit(e) && cellEnters;
                KeyStarts = enters && !IsCurrentCellInEditMode;
                return enters;
            }

            /// <summary>上下移動のドラッグ (Alt+上下キーで行を一つ動かし、動かした行が現在の行に残る)。表が Alt+上下を上下として動く前に行う。</summary>
            protected override void OnKeyDown(KeyEventArgs e)
            {
                owner.GridKeyDown(e);
                if (e.Handled) return;
                var s = owner.ActiveSheet;
                int from = s?.ActiveRowIndex ?? -1, to = from + (e.KeyCode == Keys.Up ? -1 : 1);
                if (s == null || !owner.AllowRowMove || !e.Alt || (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down) || to < 0 || to >= s.RowCount) { base.OnKeyDown(e); return; }
                int column = s.ActiveColumnIndex;
                s.MoveRow(from, to, true);
                owner.OnRowDragMoveCompleted(new DragMoveCompletedEventArgs(from, to, 1));   // 連結した行を並べ直す画面がある
                s.SetActiveCell(to, column);
                e.Handled = true;
            }
        }

        /// <summary>文字のセル。編集を始めるキーかを表にも尋ねる (Mono の文字のセルはキーの番号だけを見て、表は KeyDown の前に編集を始める)。</summary>
        private sealed class TextCell : DataGridViewTextBoxCell
        {
            public override bool KeyEntersEditMode(KeyEventArgs e) => ((ViewGrid)DataGridView).KeyMayEdit(e) && base.KeyEntersEditMode(e);
        }

        /// <summary>コンボのセル。文字のセルと同じキーで編集を始める (Mono のコンボのセルは Ctrl を見ない)。一覧を開くキーは ShowComboList。</summary>
        private sealed class ComboCell : DataGridViewComboBoxCell
        {
            public override bool KeyEntersEditMode(KeyEventArgs e) => ((ViewGrid)DataGridView).KeyEntersEditMode(e, base.KeyEntersEditMode(e));
        }
    }
}
