/*
 * Shows a dialog that lists attribute values with check boxes, ticks the ones already selected,
 * and on Select writes the ticked values back to the calling search condition control. The
 * constructor stores the caller and flags, builds the layout, then fills the grid through SetList.
 * The grid's three columns follow E_INDEX order. Cancel only closes, so the search condition is
 * left unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrawingManagement.Form;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 画面ID:G0003
    /// 画面名:画像・属性値一覧。属性値の一覧にチェックを付けて選ぶ。
    /// </summary>
    public partial class G0003_Dialog : DmsBaseForm
    {
        /// <summary>一覧の列</summary>
        protected enum E_INDEX { CHK, VALUE, NAME }

        /// <summary>属性値の一覧</summary>
        protected DmsSpread spread;
        protected DmsLabel Lbl_KomokuName;
        protected DmsButton Btn_Select;
        protected DmsButton Btn_Cancel;

        /// <summary>呼び出し元の検索条件コントロール</summary>
        protected UcSearchCondition searchCondition;
        /// <summary>属性項目の一覧か（false なら画像の一覧）</summary>
        protected bool isZokuseiKomoku;
        /// <summary>グリッド表示か</summary>
        protected bool isSpread;

        /// <summary>
        /// With a null list, SetList leaves an empty grid, and the null selection is replaced by an
        /// empty list.
        /// </summary>
        public G0003_Dialog() : this(null, "", null, null) { }

        /// <param name="control">検索条件コントロール</param>
        /// <param name="zokuseiKomokuName">属性項目名</param>
        /// <param name="zokuseiSelectList">属性値一覧（VALUE 列、無ければ先頭列が値。NAME 等の列があれば表示名）</param>
        /// <param name="seleceValList">選択済みの値</param>
        public G0003_Dialog(UcSearchCondition control, string zokuseiKomokuName, DataTable zokuseiSelectList, List<string> seleceValList,
            bool isZokuseiKomoku = true, bool isSpread = false)
        {
            searchCondition = control;
            this.isZokuseiKomoku = isZokuseiKomoku;
            this.isSpread = isSpread;
            // Must run before the next two lines, because it creates the label and the spread they
            // use.
            InitializeComponent();
            Lbl_KomokuName.Text = zokuseiKomokuName;
            SetList(zokuseiSelectList, seleceValList ?? new List<string>());
        }

        private void InitializeComponent()
        {
            SheetView sheet;
            spread = ScreenLayout.Spread("spread", out sheet);
            Lbl_KomokuName = new DmsLabel { Name = "Lbl_KomokuName", AutoSize = true, Padding = new Padding(3) };
            Btn_Select = ScreenLayout.Button("Btn_Select", LabelId.LBL_SELECT, (s, e) => Btn_Select_Click(s, e));
            Btn_Cancel = ScreenLayout.Button("Btn_Cancel", LabelId.CANCEL, (s, e) => Close());
            ScreenLayout.Columns(sheet, "", DmsLanguage.GetText(LabelId.PROC_SELECT), "");
            sheet.Columns[(int)E_INDEX.CHK].CellType = new CheckBoxCellType();
            sheet.Columns[(int)E_INDEX.CHK].Width = 30;
            sheet.Columns[(int)E_INDEX.VALUE].Locked = true;
            sheet.Columns[(int)E_INDEX.VALUE].Width = 200;
            sheet.Columns[(int)E_INDEX.NAME].Locked = true;
            sheet.Columns[(int)E_INDEX.NAME].Width = 200;
            ScreenLayout.Place(panel, spread, new Control[] { Lbl_KomokuName }, ScreenLayout.Buttons("Lay_Button", Btn_Select, Btn_Cancel));
            Name = "G0003_Dialog";
            ClientSize = new Size(460, 420);
            SetCustomTitle(DmsLanguage.GetText(LabelId.PROC_SELECT), true, true);
        }

        /// <summary>一覧に属性値を並べ、選択済みの値にチェックを付ける</summary>
        protected void SetList(DataTable list, List<string> selected)
        {
            SheetView sheet = spread.ActiveSheet;
            // Rows are cleared first, so a null or column-less table leaves an empty grid.
            sheet.RowCount = 0;
            if (list == null || list.Columns.Count == 0) return;
            // Uses the VALUE column if there is one, otherwise the first column; for a table with
            // columns CODE and NAME, CODE supplies the values.
            DataColumn valueCol = list.Columns.Contains(TBM_ZOKUSEI_SELECT.VALUE.ToString()) ? list.Columns[TBM_ZOKUSEI_SELECT.VALUE.ToString()] : list.Columns[0];
            // Takes the first of NAME, DISPLAY_NAME or TEXT that exists and is not the value
            // column; if the first column is NAME and there is no VALUE column, DISPLAY_NAME is
            // tried next.
            DataColumn nameCol = new[] { TBM_ZOKUSEI_SELECT.NAME, TBM_ZOKUSEI_SELECT.DISPLAY_NAME, TBM_ZOKUSEI_SELECT.TEXT }
                .Select(c => c.ToString()).Where(list.Columns.Contains).Select(c => list.Columns[c]).FirstOrDefault(c => c != valueCol);
            sheet.Columns[(int)E_INDEX.NAME].Visible = nameCol != null;
            sheet.RowCount = list.Rows.Count;
            for (int r = 0; r < list.Rows.Count; r++)
            {
                string value = list.Rows[r][valueCol].ToString();
                // A row is ticked only when its value string exactly equals an entry in the
                // selected list.
                sheet.Cells[r, (int)E_INDEX.CHK].Value = selected.Contains(value);
                sheet.Cells[r, (int)E_INDEX.VALUE].Value = value;
                if (nameCol != null) sheet.Cells[r, (int)E_INDEX.NAME].Value = list.Rows[r][nameCol].ToString();
            }
        }

        /// <summary>チェックした値を ';' 区切りで呼び出し元の検索条件に返して閉じる</summary>
        protected virtual void Btn_Select_Click(object sender, EventArgs e)
        {
            SheetView sheet = spread.ActiveSheet;
            List<string> values = new List<string>();
            for (int r = 0; r < sheet.RowCount; r++)
            {
                // Only cells holding boolean true count; unset or false cells are skipped.
                if (sheet.Cells[r, (int)E_INDEX.CHK].Value is bool b && b) values.Add(sheet.Cells[r, (int)E_INDEX.VALUE].Text);
            }
            // Ticking A and C gives "A;C", and ticking nothing gives an empty string.
            if (searchCondition != null) searchCondition.Text = string.Join(";", values);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
