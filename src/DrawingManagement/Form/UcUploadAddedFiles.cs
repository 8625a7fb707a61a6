/*
 * Shows the files attached to a record in a spread grid, with an up button column, a down button
 * column and a file name column, and sends added, reordered and deleted files to the server. The
 * setters such as DispRecordId, isMulti, filter and filterDialog only store settings that Load,
 * SetRecordId, setData and addKanrenFile read later, so they are called first. SetRecordId fills
 * fileListDisp from the IOfileget request, or from the empty ColomsSet layout, and setData binds a
 * copy of its rows with DEL_FLG '0' to the sheet. The add button, drag and drop, the row buttons,
 * row dragging and the context menu change only that copy, and sortList renumbers SORT_KEY after
 * each change. saveFileData then merges the sheet table back into fileListDisp and builds
 * fileListUpdate, which Upload sends together with the local files that getUploadFileList picks
 * out.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Resources;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using Newtonsoft.Json;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Data;
using Stec.Common.Log;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Const;

namespace DrawingManagement.Form
{
    /// <summary>
    /// 添付ファイルコントロールクラスです
    /// </summary>
    public partial class UcUploadAddedFiles : DmsUserControl
    {
        /// <summary>
        /// Title of the open file dialog used by the add button.
        /// </summary>
        public const string SELECT_FILE = "ファイルを選択してください";

        /// <summary>
        /// ファイルリストの列名を定義する列挙体です
        /// </summary>
        private enum COLUMNS
        {
            /// <summary>
            /// Only the member names are used, through ToString, as DataTable column names.
            /// LOCAL_PATH, MOD_FLG, DEL_FLG and SORT_KEY drive the add, save and upload logic, and
            /// FILE_NAME_DISP is the one column bound to the grid.
            /// </summary>
            LOCAL_PATH = 0,
            MOD_FLG = 1,
            FILE_MAKE_USER_NAME = 2,
            FILE_UPD_USER_NAME = 3,
            DEL_FLG = 4,
            SORT_KEY = 5,
            FILE_NAME_DISP = 6,
        }

        public enum COL
        {
            ZOKUSEI_KOMOKU_NAME,
            ZOKUSEI_GROUP_NAME,
            ZOKUSEI_GROUP_ID,
            ZOKUSEI_KOMOKU_ID,
            WIDTH,
        }

        /// <summary>
        /// Member names serve as request parameter names: RecordId and KaiteiNo are sent to
        /// IOfileget by SetRecordId, and fileListUpdate is sent to IOfilereg by Upload.
        /// </summary>
        private enum JSON_REQ
        {
            RecordId,
            KaiteiNo,
            fileListUpdate,
            fileUploadF
        }
        /// <summary>
        /// Member names are the keys read from the responses: fileList in SetRecordId and
        /// UploadedFiles in Upload(list).
        /// </summary>
        private enum JSON_RES
        {
            fileList,
            UploadedFiles
        }

        /// <summary>
        /// Indexes into the second dimension of listConfAry, in the order the constructor's rows
        /// give their values: label id, bound column name, width, cell type code and button label
        /// id.
        /// </summary>
        public enum listConfIdx
        {
            LIST_KOMOKU_NAME,
            LIST_KOMOKU_ID,
            LIST_WIDTH,
            LIST_COL_TYPE,
            COL_BUTTON_NAME,
        }

        private int _isHightDisp;
        /// <summary>
        /// Sets the sheet's operation mode, the cell locks in sortList, whether the add button and
        /// the first context menu item are enabled, and whether DragEnter gives file drops the Move
        /// effect.
        /// </summary>
        protected bool _isEditable;
        /// <summary>
        /// Passed to every DmsWebRequest and to the download in loadRealFile.
        /// </summary>
        private DmsBaseForm _form;
        /// <summary>
        /// When this is null, SetRecordId skips the server request and shows an empty list.
        /// makeNewFileRow copies it and _kaiteiNo into each new row.
        /// </summary>
        private string _recordId;
        private string _kaiteiNo;
        /// <summary>
        /// Holds the file rows as loaded, including DEL_FLG and MOD_FLG. The sheet shows a separate
        /// copy, so edits in the grid reach fileListDisp only through saveFileData.
        /// </summary>
        protected DataTable fileListDisp;
        /// <summary>
        /// Built by saveFileData and read by both Upload overloads and by getUploadFileList, so
        /// saveFileData must have run before any of them.
        /// </summary>
        protected DataTable fileListUpdate;
        /// <summary>
        /// When false, adding stops after the first accepted file, and the add button, dropping and
        /// row moves stay off while the list has a row.
        /// </summary>
        protected bool _isMulti;
        /// <summary>
        /// Allowed file patterns. It has no default, and addKanrenFile enumerates it for every
        /// candidate file, so it must be set through filter before any file is added.
        /// </summary>
        protected string[] _filter;
        /// <summary>
        /// Filter string for the open file dialog. It only narrows what the dialog lists; _filter
        /// still decides which files are added.
        /// </summary>
        protected string _filterDialog;
        protected ContextMenuStrip context_subFile;
        /// <summary>
        /// One row per grid column, with its fields indexed by listConfIdx.
        /// </summary>
        private string[,] listConfAry;

        public void DispHight(int isDisp)
        {
            _isHightDisp = isDisp;
        }

        /// <summary>
        /// This setter and the others beside it only store a value. Load, SetRecordId, setData and
        /// addKanrenFile read the stored values later, so the setters run before those.
        /// </summary>
        public void DispForm(DmsBaseForm form)
        {
            _form = form;
        }

        public void DispEditable(bool isEditable)
        {
            _isEditable = isEditable;
        }

        public void DispRecordId(string recordId)
        {
            _recordId = recordId;
        }

        public void DispKaiteiNo(string kaiteiNo)
        {
            _kaiteiNo = kaiteiNo;
        }

        public void isMulti(bool isMulti)
        {
            _isMulti = isMulti;
        }

        public void filter(string[] filter)
        {
            _filter = filter;
        }
        public void filterDialog(string filterDialog)
        {
            _filterDialog = filterDialog;
        }

        public DataTable AllRows
        {
            get
            {
                return (DataTable)Spd_FileRelated.DataSource;
            }
        }

        public UcUploadAddedFiles()
        {
            _isHightDisp = 0;
            _isEditable = false;
            _isMulti = true;
            _filterDialog = "すべてのファイル(*.*)|*.*";

            //ｺﾝﾄﾛｰﾙ名, 所属ﾌﾟﾛﾊﾟﾃｨ名, ｺﾝﾄﾛｰﾙ幅, コントロールの型, ボタン名
            string[,] tmp = new string[,]{
                {LabelId.lb1_131.ToString(), "", "40", "8", LabelId.lb1_153.ToString()},
                {"", "", "40", "8", LabelId.lb1_151.ToString()},
                {LabelId.lb1_132.ToString(), COLUMNS.FILE_NAME_DISP.ToString(), "230", "1", ""},
            };
            // Defines three grid columns: an up button and a down button, each 40 wide with cell
            // type 8, then the text column bound to FILE_NAME_DISP. initSpread replaces that
            // column's 230 width with the space left over.
            listConfAry = tmp;

            InitializeComponent();
        }

        private async void Btn_RefZyuketusyo_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Multiselect = true;
                dlg.Filter = _filterDialog;
                dlg.Title = SELECT_FILE;
                // The dialog result is not checked. After a cancel, FileNames is empty and nothing
                // is added.
                dlg.ShowDialog();
                var AllFiles = new List<string>();
                var OkFiles = dlg.FileNames;
                FileInfo info;
                foreach (var file in OkFiles)
                {
                    // Each file is checked here and again in addKanrenFile, which also applies the
                    // extension filter and skips paths already in the list.
                    if (DmsFileCheck.CheckFile(file, out info, false))
                    {
                        AllFiles.Add(info.FullName);
                    }
                    info = null;
                }
                if (AllFiles.Count > 0)
                {
                    addKanrenFile(AllFiles.ToArray());
                }
            }
            catch (Exception ex)
            {
                // Errors, including those rethrown by addKanrenFile, are reported with the user id
                // and the control name rather than leaving the async void handler.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        private async void UcUploadAddedFiles_Load(object sender, EventArgs e)
        {
            try
            {
                // initSpread must run before setData or setSpread bind any data, because it
                // defines the three columns, their cell types and the binding, and turns column
                // generation off.
                initSpread();
                initContextMenu();
                // setData sets the add button's state again each time data is shown, so this line
                // only covers the time before that.
                if (!_isEditable)
                {
                    Btn_RefZyuketusyo.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// スプレッドの初期化を行います
        /// </summary>
        protected virtual void initSpread()
        {
            SheetView sheet = null;

            //シート用意
            sheet = Spd_FileRelated.ActiveSheet;
            // Columns come only from listConfAry. With generation left on, binding the file table
            // would add a column for every field.
            sheet.AutoGenerateColumns = false;
            sheet.DataSource = null;
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
            sheet.RowCount = 0;
            sheet.RowHeader.Visible = false;
            // The sheet stays read-only until setSpread switches it to Normal for editable use.
            sheet.OperationMode = OperationMode.ReadOnly;

            //テーブルを作る
            DataTable table = new DataTable();

            //各属性を定義する
            int i = 0;
            // width starts at 20 and grows by each fixed-width column, and the file name column
            // gets the remainder. With two 40-wide button columns and a spread 300 wide: 300 - (20
            // + 40 + 40) = 200. The file name column must stay after the fixed ones, because only
            // earlier widths are counted.
            int width = 20;
            for (int j = 0; j < listConfAry.GetLength(0); j++)
            {
                string colName = listConfAry[j, (int)listConfIdx.LIST_KOMOKU_NAME];
                string colId = (listConfAry[j, (int)listConfIdx.LIST_KOMOKU_ID]);
                string colTypeId = listConfAry[j, (int)listConfIdx.LIST_COL_TYPE];
                // The button columns have no column id and stay unbound; only FILE_NAME_DISP is
                // bound to data.
                if (!("".Equals(colId)))
                {
                    sheet.BindDataColumn(i, listConfAry[j, (int)listConfIdx.LIST_KOMOKU_ID]);
                }

                // An empty label becomes a single space instead of being looked up.
                sheet.ColumnHeader.Cells[0, i].Text = "".Equals(colName) ? " " : DmsLanguage.GetText(colName);
                sheet.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;

                if (colName == LabelId.lb1_132.ToString())
                {
                    sheet.SetColumnWidth(i, Spd_FileRelated.Width-width);
                }
                else
                {
                    sheet.SetColumnWidth(i, int.Parse(listConfAry[j, (int)listConfIdx.LIST_WIDTH]));
                    width += int.Parse(listConfAry[j, (int)listConfIdx.LIST_WIDTH]);
                }
                ICellType type;
                // listConfAry uses code 8, a button captioned from COL_BUTTON_NAME, and code 1,
                // which falls through to a text cell. Code 3 would give a currency cell.
                switch (colTypeId)
                {
                    case "3":
                        CurrencyCellType cType = new CurrencyCellType();
                        cType.ShowCurrencySymbol = false;
                        cType.NegativeFormat = CurrencyNegativeFormat.Minus1_1;
                        cType.PositiveFormat = CurrencyPositiveFormat.Number1_1;
                        cType.ShowCurrencySymbol = true;
                        type = cType;
                        break;
                    case "8":
                        ButtonCellType unlockBtn = new ButtonCellType();
                        unlockBtn.Text = DmsLanguage.GetText(listConfAry[j, (int)listConfIdx.COL_BUTTON_NAME].ToString());
                        type = unlockBtn;
                        break;
                    default:
                        TextCellType tCellType = new TextCellType();
                        type = tCellType;
                        break;
                }
                sheet.Columns[i].CellType = type;
                i++;
            }

            // Set after the loop, so the sheet has one column for each listConfAry row.
            sheet.ColumnCount = i;

            //ボタン列のヘッダーを結合
            sheet.ColumnHeader.Cells[0, 0].ColumnSpan = 2;


            // Locked button cells show gray text. sortList locks up on the first row and down on
            // the last.
            sheet.Columns[0].LockForeColor = System.Drawing.Color.Gray;
            sheet.Columns[1].LockForeColor = System.Drawing.Color.Gray;

            //表示
            sheet.DataSource = table;
        }

        /// <summary>
        /// 添付ファイルの設定を行います
        /// </summary>
        public virtual void setData()
        {

            //削除されていないファイルのみ表示する

            DataTable fileList = fileListDisp.Clone();
            // Needs fileListDisp to be set first, by SetRecordId or ColomsSet. Rows with DEL_FLG
            // '0' are imported into a clone, so the display edits below leave fileListDisp
            // unchanged.
            DataRow[] salesStaffList = fileListDisp.Select((COLUMNS.DEL_FLG.ToString() + " = '0'"));
            foreach (var row in salesStaffList)
            {
                fileList.ImportRow(row);
            }

            foreach (DataRow row in fileList.Rows)
            {
                // The display name joins name and extension. A new row for plan.pdf has FILE_NAME
                // plan and DOC_KIND_KBN .pdf, which gives plan.pdf.
                row[COLUMNS.FILE_NAME_DISP.ToString()] = row[TBW_FILE.FILE_NAME.ToString()].ToString() + row[TBW_FILE.DOC_KIND_KBN.ToString()].ToString();
            }

            // setSpread binds the copy and calls sortList, which sets MOD_FLG to '1' on every
            // shown row. saveFileData later recomputes the flag for registered rows.
            setSpread(fileList, Spd_FileRelated.ActiveSheet);

            // Editable with several files allowed: adding and moving are on. Editable with one
            // file: they are on only while the list is empty. Read-only: everything is off.
            if (_isEditable)
            {
                if (!_isMulti)
                {
                    if (fileList.Rows.Count > 0)
                    {
                        Spd_FileRelated.AllowDrop = false;
                        Spd_FileRelated.AllowRowMove = false;
                        Spd_FileRelated.AllowRowMoveMultiple = false;
                        Btn_RefZyuketusyo.Enabled = false;
                    }
                    else
                    {
                        Spd_FileRelated.AllowDrop = true;
                        Spd_FileRelated.AllowRowMove = true;
                        Spd_FileRelated.AllowRowMoveMultiple = true;
                        Btn_RefZyuketusyo.Enabled = true;
                    }
                }
                else
                {
                    Spd_FileRelated.AllowDrop = true;
                    Spd_FileRelated.AllowRowMove = true;
                    Spd_FileRelated.AllowRowMoveMultiple = true;
                    Btn_RefZyuketusyo.Enabled = true;
                }

            }
            else
            {
                Spd_FileRelated.AllowDrop = false;
                Spd_FileRelated.AllowRowMove = false;
                Spd_FileRelated.AllowRowMoveMultiple = false;
                Btn_RefZyuketusyo.Enabled = false;
            }
        }

        /// <summary>
        /// コンテキストメニューを初期化します。
        /// </summary>
        protected virtual void initContextMenu()
        {
            // The item order matters. CellClick enables Items[0], the delete entry, according to
            // _isEditable, while the second entry, which opens the file, stays enabled.
            context_subFile = new ContextMenuStrip();
            context_subFile.Items.Add(DmsLanguage.GetText(LabelId.lb1_161), null, deleteRow);
            context_subFile.Items.Add(DmsLanguage.GetText(LabelId.lb2_050), null, loadRealFileRelated);
        }

        /// <summary>
        /// スプレッドにデータテーブルの値を設定します
        /// </summary>
        /// <param name="table">設定する値</param>
        /// <param name="sheet">表示するシート</param>
        public void setSpread(DataTable table, SheetView sheet = null)
        {
            if (sheet == null) sheet = Spd_FileRelated.ActiveSheet;

            sheet.DataSource = null;
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
            sheet.RowCount = 0;
            sheet.OperationMode = _isEditable ? OperationMode.Normal : OperationMode.ReadOnly;
            sheet.DataSource = table;
            // Numbers SORT_KEY from 1 in the new table's row order and sets the button locks for
            // its rows.
            sortList();
        }

        #region ボタンカラム
        /// <summary>
        /// ボタンクリック時の処理です
        /// </summary>
        /// <param name="sender">ボタンの情報</param>
        /// <param name="e"></param>
        private async void Spd_FileRelated_ButtonClicked(object sender, FarPoint.Win.Spread.EditorNotifyEventArgs e)
        {
            try
            {
                SheetView sheet = Spd_FileRelated.ActiveSheet;
                var table = (DataTable)sheet.DataSource;
                // The clicked button is recognised by its caption, so the comparisons below use
                // the same localized labels that initSpread gave the button cells.
                var Text = e.EditingControl.Text;

                var currentRowIndex = e.Row;
                var currentRowValue = table.Rows[currentRowIndex];
                var otherRowValue = table.NewRow();
                otherRowValue.ItemArray = currentRowValue.ItemArray;
                if (DmsLanguage.GetText(LabelId.lb1_153).Equals(Text))
                {
                    // The first row has no up move; sortList also locks that cell.
                    if (currentRowIndex == 0) { return; }
                    moveFileRow(currentRowIndex, currentRowIndex - 1);
                }
                else if (DmsLanguage.GetText(LabelId.lb1_151).Equals(Text))
                {
                    // The last row has no down move; sortList also locks that cell.
                    if (currentRowIndex == sheet.Rows.Count - 1) { return; }
                    // moveFileRow inserts the copy before it removes the original, so a down move
                    // targets r + 2. For rows A, B, C and down on A (r = 0), inserting at 2 gives
                    // A, B, A', C, and removing A leaves B, A', C. An up move uses r - 1: up on B
                    // gives B', A, B, C, then B', A, C.
                    moveFileRow(currentRowIndex, currentRowIndex + 2);
                }
                currentRowValue = ((DataTable)sheet.DataSource).Rows[currentRowIndex];
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }
        /// <summary>
        /// ドラッグ時の処理です
        /// </summary>
        /// <param name="sender">ドラッグ先の情報</param>
        /// <param name="e"></param>
        private async void Spd_FileRelated_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Only an editable control sets the Move effect for file drops.
                if (_isEditable)
                {
                    if (e.Data.GetDataPresent(DataFormats.FileDrop))
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// ドロップされたファイルを添付ファイルに追加します
        /// </summary>
        /// <param name="sender">ドロップ先の情報</param>
        /// <param name="e"></param>
        private async void Spd_FileRelated_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // There is no editable check here. The handler relies on DragEnter and on
                // AllowDrop, which setData, addKanrenFile and deleteRow switch.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                    addKanrenFile(files);
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// スプレッドのセルクリック時のイベントです。右クリックで添付ファイルの操作制御を表示します
        /// </summary>
        /// <param name="sender">右クリック先の情報</param>
        /// <param name="e"></param>
        private async void Spd_FileRelated_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                SheetView sheet = Spd_FileRelated.ActiveSheet;

                if (e.Button == MouseButtons.Right)
                {
                    // A header click has no data row, so no menu is shown.
                    if (e.ColumnHeader || e.RowHeader)
                    {
                        return;
                    }

                    // The clicked cell becomes active because deleteRow and loadRealFileRelated
                    // both act on ActiveRowIndex.
                    sheet.ActiveRowIndex = e.Row;
                    sheet.ActiveColumnIndex = e.Column;

                    DataRow row = ((DataTable)sheet.DataSource).Rows[sheet.ActiveRowIndex];
                    context_subFile.Items[0].Enabled = _isEditable;
                    context_subFile.Show(Spd_FileRelated, e.X, e.Y);
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        private async void Spd_FileRelated_RowDragMoveCompleted(object sender, FarPoint.Win.Spread.DragMoveCompletedEventArgs e)
        {
            try
            {
                // moveMulti repeats the grid's move in the DataTable using the index and count,
                // and sortList then renumbers the rows.
                moveMulti(e.FromIndex, e.ToIndex, e.Count);
                sortList();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// スプレッドの右クリックメニュー、実ファイル参照がクリックされた時のイベント
        /// </summary>
        /// <param name="sender">右クリックメニューの情報</param>
        /// <param name="e"></param>
        protected virtual async void loadRealFileRelated(object sender, EventArgs e)
        {
            try
            {
                SheetView sheet = Spd_FileRelated.ActiveSheet;
                var table = (DataTable)sheet.DataSource;
                // Acts on the row that CellClick made active.
                loadRealFile(table, sheet.ActiveRowIndex);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }


        /// <summary>
        /// スプレッドの右クリックメニューが削除ボタンのクリック時のイベント
        /// ファイルの削除処理を行います
        /// </summary>
        /// <param name="sender">右クリック先の情報</param>
        /// <param name="e"></param>
        protected virtual async void deleteRow(object sender, EventArgs e)
        {
            try
            {
                SheetView sheet = Spd_FileRelated.ActiveSheet;
                DataTable table = (DataTable)sheet.DataSource;

                // ActiveRowIndex is the row that was right-clicked in CellClick.
                DataRow selectRow = table.Rows[sheet.ActiveRowIndex];
                string fileId = selectRow[TBW_FILE.FILE_ID.ToString()].ToString();
                string localPath = selectRow[COLUMNS.LOCAL_PATH.ToString()].ToString();


                // The row is only removed from the grid table. saveFileData later leaves a
                // registered row flagged as deleted because it is gone from the sheet, and drops
                // an unregistered one.
                table.Rows.Remove(selectRow);
                sortList();

                // In single-file mode, emptying the list turns adding and moving back on.
                if (!_isMulti)
                {
                    if (table.Rows.Count == 0)
                    {
                        Spd_FileRelated.AllowDrop = true;
                        Spd_FileRelated.AllowRowMove = true;
                        Spd_FileRelated.AllowRowMoveMultiple = true;
                        Btn_RefZyuketusyo.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        #endregion


        /// <summary>
        /// Copies the row at fromIndex, inserts the copy at toIndex and then removes the original,
        /// so toIndex counts positions while the original is still present. The button handler
        /// shows worked cases.
        /// </summary>
        private void moveFileRow(int fromIndex, int toIndex)
        {
            SheetView sheet = Spd_FileRelated.ActiveSheet;
            DataTable table = (DataTable)sheet.DataSource;
            int add = table.Rows.Count < toIndex ? toIndex : table.Rows.Count - 1;
            DataRow currentRowValue = table.Rows[fromIndex];
            DataRow otherRowValue = table.Rows[add];
            DataRow insertRow = table.NewRow();
            // The values are copied through ItemArray into a new row because a DataRow that
            // already belongs to the table cannot be inserted again.
            insertRow.ItemArray = currentRowValue.ItemArray;
            table.Rows.InsertAt(insertRow, toIndex);
            table.Rows.Remove(currentRowValue);
            sortList();
        }

        private void moveMulti(int from, int to, int count)
        {
            DataTable table = (DataTable)Spd_FileRelated.DataSource;
            DataRow[] rows = new DataRow[count];
            DataRow[] newRows = new DataRow[count];
            // 多重対応
            int i1 = from < to ? to - (count - 1) : to;
            for (var i = 0; i < count; i++)
            {
                DataRow currentRowValue = table.Rows[from + i];
                DataRow insertRow = table.NewRow();
                insertRow.ItemArray = currentRowValue.ItemArray;
                rows[i] = currentRowValue;
                // The copies are stored in reverse because each is inserted at the same index i1.
                // Each insert pushes the earlier ones down, which restores the original order.
                newRows[count - (i + 1)] = insertRow;
            }
            for (var i = 0; i < count; i++)
            {
                table.Rows.Remove(rows[i]);
            }
            for (var i = 0; i < count; i++)
            {
                table.Rows.InsertAt(newRows[i], i1);
            }
        }

        /// <summary>
        /// 添付ファイルを追加します
        /// </summary>
        /// <param name="files">ファイルパスの配列</param>
        public void addKanrenFile(string[] files)
        {
            try
            {
                // Works on the sheet's table, not on fileListDisp; saveFileData merges the result
                // later.
                DataTable table = (DataTable)Spd_FileRelated.ActiveSheet.DataSource;

                foreach (var file in files)
                {
                    FileInfo info;
                    // Paths that fail DmsFileCheck.CheckFile are skipped, and so are paths already
                    // in LOCAL_PATH. Single quotes are doubled because the path goes inside a
                    // Select filter string.
                    if (DmsFileCheck.CheckFile(file, out info, false))
                    {
                        //すでに追加済みのファイルは処理をスキップ
                        DataRow[] hitRows = table.Select("LOCAL_PATH = '" + info.FullName.Replace("'", "''") + "'");
                        if (hitRows.Length > 0)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }

                    int i = 0;
                    bool isExists = false;
                    bool right = false;
                    // The extension of each _filter pattern is compared with the file's by ordinal
                    // string equality, so *.pdf matches a.pdf but not A.PDF. A file that matches
                    // no pattern is skipped.
                    foreach (string type in _filter)
                    {
                        if (Path.GetExtension(type) == Path.GetExtension(info.Name))
                        {
                            right = true;
                            break;
                        }
                    }
                    if (!right)
                    {
                        continue;
                    }

                    // A listed file with the same name and extension is replaced: its row is
                    // removed, and i keeps the position it had.
                    foreach (DataRow row in table.Rows)
                    {
                        string rowFileName = row[TBW_FILE.FILE_NAME.ToString()].ToString() + row[TBW_FILE.DOC_KIND_KBN.ToString()].ToString();
                        if (rowFileName.Equals(info.Name))
                        {
                            table.Rows.Remove(row);
                            isExists = true;
                            break;
                        }
                        i++;
                    }
                    //ファイル情報取得
                    int sortKey = table.Rows.Count + 1;
                    // The new row is appended with SORT_KEY equal to the row count plus 1.
                    DataRow newRow = makeNewFileRow(table, info, false, sortKey);
                    table.Rows.Add(newRow);
                    // For a replacement, the new last row moves to the old position. With a, b, c
                    // and a new b at i = 1, removing b gives a, c; sortKey is 3; appending gives
                    // a, c, b'; and moveFileRow(2, 1) leaves a, b', c. If the old row was last, i
                    // + 1 equals sortKey and no move is made.
                    if (isExists && i + 1 != sortKey)
                    {
                        moveFileRow(sortKey - 1, i);
                    }
                    // In single-file mode the loop ends after the first file that is actually
                    // added; skipped files do not count.
                    if (!_isMulti)
                    {
                        break;
                    }
                }

                sortList();

                // Single-file mode turns adding and moving off once a row exists, and deleteRow
                // turns them back on when the list is empty again.
                if (!_isMulti)
                {
                    if (table.Rows.Count > 0)
                    {
                        Spd_FileRelated.AllowDrop = false;
                        Spd_FileRelated.AllowRowMove = false;
                        Spd_FileRelated.AllowRowMoveMultiple = false;
                        Btn_RefZyuketusyo.Enabled = false;
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions pass to the caller; the button and drop handlers report them.
                throw;
            }
        }

        /// <summary>
        /// ソートキー番号を付け直す
        /// </summary>
        private void sortList()
        {
            // SORT_KEY becomes 1, 2, 3 and so on in the table's current row order, and every row
            // gets MOD_FLG '1', so any reordering shows up in the sort keys that setFileUpdateFlag
            // compares.
            int i = 1;
            var SORT_KEY = COLUMNS.SORT_KEY.ToString();
            var MOD_FLG = COLUMNS.MOD_FLG.ToString();
            var table = (DataTable)Spd_FileRelated.ActiveSheet.DataSource;
            foreach (DataRow row in table.Rows)
            {
                row[SORT_KEY] = i++;
                row[MOD_FLG] = "1";
            }
            var sheet = Spd_FileRelated.ActiveSheet;
            for (var j = 0; j < sheet.RowCount; j++)
            {
                sheet.Rows[j].Resizable = false;
                // Up is locked on the first row and down on the last, and both are locked
                // everywhere when the control is not editable. With three rows, row 0 offers only
                // down, row 1 both, and row 2 only up.
                sheet.Cells[j, 0].Locked = _isEditable == false ||  j == 0;
                sheet.Cells[j, 1].Locked = _isEditable == false || j == sheet.RowCount - 1;
            }
        }

        //取得情報からデータテーブルが作成できないときは、従来どおりのカラム構成に設定する
        private void ColomsSet()
        {
            //ファイルリストの型定義を行う
            fileListDisp = new DataTable();

            //ファイルリスト情報の定義
            fileListDisp.Columns.Add(TBW_FILE_P.RECORD_ID.ToString());                  //文書ID(仮ID)
            // Columns are added by name only, so each one holds strings. This is the layout that
            // setData, makeNewFileRow and saveFileData read when no server table is available.
            fileListDisp.Columns.Add(TBW_FILE_P.KAITEI_NO.ToString());                  //改訂番号
            fileListDisp.Columns.Add(TBW_RECORD.ID.ToString());                   //図面ID
            fileListDisp.Columns.Add(TBW_FILE_P.FILE_ID.ToString());                     //ファイルID
            fileListDisp.Columns.Add(TBW_FILE_P.FILE_NAME.ToString());                //文書名
            fileListDisp.Columns.Add(COLUMNS.FILE_NAME_DISP.ToString());           //文書名
            fileListDisp.Columns.Add(TBW_FILE_P.DOC_KIND_KBN.ToString());              //文書種類区分
            fileListDisp.Columns.Add(TBW_FILE_P.OI_NO.ToString());                       //OI番号
            fileListDisp.Columns.Add(TBW_FILE_P.FILE_MAKE_TIME.ToString());            //更新日時(ファイル)
            fileListDisp.Columns.Add(COLUMNS.FILE_MAKE_USER_NAME.ToString());    //作成者名
            fileListDisp.Columns.Add(COLUMNS.LOCAL_PATH.ToString());            //ローカルファイルパス
            fileListDisp.Columns.Add(TBW_FILE_P.SORT_KEY.ToString());                     //ソートキー
            fileListDisp.Columns.Add(COLUMNS.DEL_FLG.ToString());                //削除フラグ
            fileListDisp.Columns.Add(COLUMNS.MOD_FLG.ToString());                  //変更フラグ
        }

        /// <summary>
        /// ファイル情報から新規ファイル登録用の行のデータを作成します
        /// </summary>
        /// <param name="table">ファイルリストデータ</param>
        /// <param name="info">参照で選択したファイル情報</param>
        /// <param name="isMainFile">メインファイルかどうか</param>
        /// <param name="sortKey">ソートキー</param>
        /// <returns>データ行</returns>
        private DataRow makeNewFileRow(DataTable table, FileInfo info, bool isMainFile, int sortKey)
        {
            // The row takes the schema of table, so table needs every column set below, as the
            // ColomsSet layout has. The row is returned unattached, and the caller adds it.
            DataRow newRow = table.NewRow();

            //DB反映で更新するカラムのみ設定

            newRow[TBW_FILE_P.RECORD_ID.ToString()] = _recordId;                  //文書ID(仮ID)
            newRow[TBW_FILE_P.KAITEI_NO.ToString()] = _kaiteiNo;
            newRow[TBW_RECORD.ID.ToString()] = "";                  //図面ID
            // An empty FILE_ID marks the row as not yet registered, and saveFileData imports such
            // rows as new.
            newRow[TBW_FILE_P.FILE_ID.ToString()] = "";                     //ファイルID
            // For C:\work\plan.pdf, FILE_NAME is plan, FILE_NAME_DISP is plan.pdf and DOC_KIND_KBN
            // is .pdf, matching the name-plus-extension join in setData and addKanrenFile.
            newRow[TBW_FILE_P.FILE_NAME.ToString()] = Path.GetFileNameWithoutExtension(info.FullName);                //文書名
            newRow[COLUMNS.FILE_NAME_DISP.ToString()] = Path.GetFileName(info.FullName);                //文書名
            newRow[TBW_FILE_P.DOC_KIND_KBN.ToString()] = info.Extension;              //文書種類区分
            newRow[TBW_FILE_P.OI_NO.ToString()] = "0";                       //OI番号
            newRow[TBW_FILE_P.FILE_MAKE_TIME.ToString()] = info.CreationTime;            //更新日時(ファイル)
            newRow[COLUMNS.FILE_MAKE_USER_NAME.ToString()] = UserInfo.GetInstance().UserName;    //作成者名
            // A non-empty LOCAL_PATH is what getUploadFileList selects for upload, and what makes
            // setFileUpdateFlag mark a registered row as modified.
            newRow[COLUMNS.LOCAL_PATH.ToString()] = info.FullName;            //ローカルファイルパス
            newRow[TBW_FILE_P.SORT_KEY.ToString()] = sortKey;                     //ソートキー
            newRow[COLUMNS.DEL_FLG.ToString()] = "0";                //削除フラグ
            newRow[COLUMNS.MOD_FLG.ToString()] = "1";                    //変更フラグ

            return newRow;
        }

        protected void loadRealFile(DataTable table, int rowIndex)
        {
            DataRow selectRow = table.Rows[rowIndex];
            string fileId = selectRow[TBW_FILE.FILE_ID.ToString()].ToString();

            string localPath = selectRow[COLUMNS.LOCAL_PATH.ToString()].ToString();

            // A row with a local path is opened from that path through Process.Start. If the file
            // is missing, message E0099 is shown with the path.
            if (!string.IsNullOrWhiteSpace(localPath))
            {
                if (File.Exists(localPath))
                {
                    System.Diagnostics.Process.Start(localPath);
                }
                else
                {
                    DMSMessageBox.ShowMessage("E0099", localPath);
                }
            }
            else
            {

                // Otherwise a row with a FILE_ID is downloaded through DmsRecordFile and opened
                // only when HiddenFileExists reports the file; if not, the case is only logged. A
                // row with neither value does nothing.
                if (!string.IsNullOrWhiteSpace(fileId))
                {
                    //単一ファイルを作成
                    DmsRecordFile file = new DmsRecordFile(selectRow);
                    bool openForm = true;       //フォームから実行しているか。今は常にtrue
                    file.DowonloadSaveTo(_form, true, true);

                    if (file.HiddenFileExists(openForm))
                    {
                        file.Open(openForm, false);
                    }
                    else
                    {
                        Stec.Common.Log.StecLogger.Info("チェックアウトユーザー かつ この端末で既に編集中の為ダウンロードに失敗しました。");
                    }
                }
            }
        }

        /// <summary>
        /// 添付ファイル一覧を取得して表示します
        /// </summary>
        public virtual void SetRecordId()
        {
            // With no record id there is nothing to fetch, so the else branch shows the empty list
            // that ColomsSet builds.
            if (_recordId != null)
            {
                using (var web = new DmsWebRequest(_form))
                {
                    web.WebAPI = WebAPIDefine.IOfileget;
                    web.SetParams(JSON_REQ.RecordId.ToString(), _recordId);
                    web.SetParams(JSON_REQ.KaiteiNo.ToString(), _kaiteiNo);
                    // Reading Result blocks until the request finishes.
                    var task = web.DoPostAsync(true, "");
                    // If the request fails or returns a message id, nothing is bound and
                    // fileListDisp keeps its previous value.
                    if (task.Result)
                    {
                        if (string.IsNullOrWhiteSpace(web.ResMessageId))
                        {
                            //初期化後にコントロールにデータを設定する
                            fileListDisp = web.DeserializeObject<DataTable>(JSON_RES.fileList.ToString());

                            // A response with no usable fileList falls back to the ColomsSet
                            // layout, which has no rows.
                            if (fileListDisp == null)
                            {
                                //取得情報からデータテーブルが作成できないときは、従来どおりのカラム構成に設定する
                                ColomsSet();
                            }
                            //COLUMNS.SORT_KEY.ToString() でDataViewのソートを実行する
                            DataView dv = fileListDisp.DefaultView;
                            // The rows are sorted by SORT_KEY before setData, so the grid follows
                            // the stored order, and sortList then renumbers it from 1.
                            dv.Sort = COLUMNS.SORT_KEY.ToString();
                            fileListDisp = dv.ToTable();

                            //UI表示を行います
                            setData();
                        }
                    }
                }
            }
            else
            {
                ColomsSet();
                //UI表示を行います
                setData();
            }
        }

        public virtual bool Upload()
        {
            bool ret = false;
            // Rebuilds fileListUpdate from the grid, so what is sent reflects the current sheet.
            saveFileData();
            //添付ファイルをアップロードします

            List<DmsFileUploadItem> uploadFileList = getUploadFileList();

            // fileListUpdate holds every grid row plus the deletions, so the request is skipped
            // only when the grid is empty and nothing was deleted. That case returns true.
            if (uploadFileList.Count > 0 || fileListUpdate.Rows.Count > 0)
            {
                using (var web = new DmsWebRequest(_form))
                {
                    web.ProcId = ProcDefine.RegistOrUpdate;
                    web.WebAPI = WebAPIDefine.IOfilereg;
                    web.SetParams(JSON_REQ.fileListUpdate.ToString(), fileListUpdate);
                    var task = web.FileuploadAsync(uploadFileList, false);
                    // Returns true only when the request succeeds and the response has no message
                    // id.
                    if (task.Result)
                    {
                        if (string.IsNullOrWhiteSpace(web.ResMessageId))
                        {
                            var ret2 = true;
                            ret = ret2;
                        }
                    }
                }
            }
            else
            {
                ret = true;
            }
            return ret;
        }
        
        /// <summary>
        /// Unlike Upload(), this does not call saveFileData, so fileListUpdate must already be
        /// built. The given list is sent as it is, and the UploadedFiles table from the response is
        /// returned. Null comes back both when nothing is sent and when the request fails.
        /// </summary>
        public virtual DataTable Upload(List<DmsFileUploadItem> uploadFileList)
        {
            DataTable ret = null;
            //添付ファイルをアップロードします

            List<DmsFileUploadItem> fileList = uploadFileList;

            if (fileList.Count > 0 || fileListUpdate.Rows.Count > 0)
            {
                using (var web = new DmsWebRequest(_form))
                {
                    web.ProcId = ProcDefine.RegistOrUpdate;
                    web.WebAPI = WebAPIDefine.IOfilereg;
                    web.SetParams(JSON_REQ.fileListUpdate.ToString(), fileListUpdate);
                    var task = web.FileuploadAsync(fileList, false);
                    if (task.Result)
                    {
                        if (string.IsNullOrWhiteSpace(web.ResMessageId))
                        {
                            ret = web.DeserializeObject<DataTable>(JSON_RES.UploadedFiles.ToString());
                        }
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// アップロードファイルの必要情報を更新します
        /// </summary>
        public void saveFileData()
        {

            DataTable sheetTable = (DataTable)Spd_FileRelated.ActiveSheet.DataSource;
            // Every shown row in fileListDisp that is registered (FILE_ID set) is first marked
            // deleted, with MOD_FLG '1' and SORT_KEY 0, and every unregistered one is dropped. The
            // loop after that restores the rows still on the grid, so a registered row the user
            // removed stays flagged as deleted.
            DataRow[] delRowsDisp = fileListDisp.Select(" DEL_FLG = '0'");
            // fileList is a copy of fileListDisp taken before this step, so rowOrigin below keeps
            // the row as loaded while rowUpdate takes the sheet's values.
            DataTable fileList = fileListDisp.Copy();
            foreach (DataRow dispRow in delRowsDisp)
            {
                // Unregistered rows are removed here and imported again from the grid below, so
                // repeated calls, such as HasUpdateData followed by Upload, do not duplicate new
                // rows.
                if (!string.IsNullOrEmpty(dispRow["FILE_ID"].ToString()))
                {
                    dispRow[COLUMNS.MOD_FLG.ToString()] = "1";
                    dispRow[COLUMNS.DEL_FLG.ToString()] = "1";
                    dispRow[TBW_FILE.SORT_KEY.ToString()] = 0;
                }
                else
                {
                    //登録してないのならば、削除
                    fileListDisp.Rows.Remove(dispRow);
                }
            }
            // Each grid row either overwrites its registered row, matched by FILE_ID, or is
            // imported as a new row. ItemArray is copied by position, which matches because
            // setData builds the grid table as a clone of fileListDisp.
            for (int i = 0; i < sheetTable.Rows.Count; i++)
            {
                var sheetRow = sheetTable.Rows[i];
                var FILE_ID = sheetRow["FILE_ID"].ToString();

                if (!string.IsNullOrWhiteSpace(FILE_ID))
                {

                    //登録、更新されたものの処理
                    DataRow[] rowOrigin = fileList.Select(" FILE_ID = '" + FILE_ID + "'");
                    DataRow[] rowUpdate = fileListDisp.Select(" FILE_ID = '" + FILE_ID + "'");
                    // setFileUpdateFlag compares the sheet's sort key with the one loaded, so a
                    // moved row is marked as modified.
                    rowUpdate[0].ItemArray = sheetRow.ItemArray;
                    setFileUpdateFlag(rowOrigin[0], rowUpdate[0]);
                    continue;
                }
                else
                {
                    //新規登録,更新ファイルの処理
                    fileListDisp.ImportRow(sheetRow);
                }
            }
            // Rows still flagged as deleted are appended to a copy of the sheet table, so
            // fileListUpdate carries the remaining rows plus the deletions. The displayed table's
            // contents are left as they are.
            DataTable updateTable = sheetTable.Copy();
            // Registered rows removed from the grid still have DEL_FLG '1' here, and they are
            // added so that they go out in fileListUpdate as deletions.
            DataRow[] delRows = fileListDisp.Select((" DEL_FLG = '1'"));
            for (int i = 0; i < delRows.Length; i++)
            {
                var delRow = delRows[i];
                updateTable.ImportRow(delRow);
            }
            // fileListUpdate is a copy of the sheet's DataTable, rebuilt on each call.
            fileListUpdate = updateTable;
        }

        public bool HasUpdateData()
        {
            // This calls saveFileData, so checking for updates has the same side effects on
            // fileListDisp as saving. Only rows marked modified (added, replaced, moved or
            // deleted) or files to upload count as updates.
            saveFileData();
            // 更新があるか
            return fileListDisp.Select(COLUMNS.MOD_FLG.ToString() + " = '1'").Length > 0 || getUploadFileList().Count > 0;
        }

        private void setFileUpdateFlag(DataRow rowOrigin, DataRow rowUpdate)
        {
            var localPath = rowUpdate[TBW_FILE.FILE_ID.ToString()].ToString();
            var delFlg = rowUpdate[COMMON.DEL_FLG.ToString()].ToString();
            var localFilePath = rowUpdate[COLUMNS.LOCAL_PATH.ToString()].ToString();
            var rowUpdateSortKey = rowUpdate[TBW_FILE.SORT_KEY.ToString()].ToString();
            var rowOriginSortKey = rowOrigin[TBW_FILE.SORT_KEY.ToString()].ToString();

            // The sort keys are compared as text. A row loaded with SORT_KEY 2 that is now first
            // has 1 and is marked '1'; an unmoved row with no local path and no delete flag gets
            // '0'.
            var ret = !string.IsNullOrWhiteSpace(localFilePath) || "1" == delFlg;
            ret |= rowUpdateSortKey != rowOriginSortKey; 
            rowUpdate[COLUMNS.MOD_FLG.ToString()] = ret ? "1" : "0";
        }

        public List<DmsFileUploadItem> getUploadFileList()
        {
            List<DmsFileUploadItem> ret = new List<DmsFileUploadItem>();

            // Sorts fileListUpdate by SORT_KEY and stores the sorted copy back, then returns one
            // upload item per row with a non-empty LOCAL_PATH, in sort-key order. saveFileData
            // must have built fileListUpdate first.
            DataTable fileList = fileListUpdate;
            DataView d = fileList.DefaultView;
            d.Sort = COLUMNS.SORT_KEY.ToString();
            fileList = d.ToTable();
            fileListUpdate = fileList;
            DataRow[] localFileRecords = fileList.Select((COLUMNS.LOCAL_PATH.ToString() + " <> ''"), COLUMNS.SORT_KEY.ToString());

            foreach (var data in localFileRecords)
            {
                DmsFileUploadItem uploadItem = new DmsFileUploadItem(data);
                //ドラック＆ドロップ使用（参照等添付ファイル）して選ばれたファイル０に設定する
                uploadItem.Drag_Drop_Flag = "0";
                ret.Add(uploadItem);
            }
            return ret;
        }
    }
}
