// Stand-in for the vendor library's grid helpers: Stec.FormControl.Spread.StecSpread (the grid
// control the product's grids build on) and Stec.Common.FpSpreadUtility / CommonUtil (row
// insertion, committing edits, a DataTable shaped like the grid, column lookup by data field,
// the Office automation error message), on the FarPoint Spread stand-in in stubs/FarPoint.
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace Stec.FormControl.Spread
{
    /// <summary>グリッド</summary>
    public class StecSpread : FpSpread
    {
        /// <summary>アクティブシートの末尾に行を追加する</summary>
        public void AddRows(int count)
        {
            ActiveSheet.AddRows(ActiveSheet.RowCount, count);
        }
    }
}

namespace Stec.Common
{
    public static class FpSpreadUtility
    {
        /// <summary>row の位置に count 行を挿入する（連結中ならデータソースにも行を足す）</summary>
        public static void InsertRow(FpSpread spread, int row, int count)
        {
            spread.ActiveSheet.AddRows(row, count);
        }

        /// <summary>編集中のセルを確定してシート（連結データ）へ書き込む</summary>
        public static Task Save(FpSpread spread)
        {
            spread.StopCellEditing();
            return Task.FromResult(true);
        }

        /// <summary>グリッドの列（DataField、無ければ Tag の名前）と同じ列を table に作る</summary>
        public static void CreateDataTable(FpSpread spread, DataTable table)
        {
            SheetView sheet = spread.ActiveSheet;
            for (int i = 0; i < sheet.ColumnCount; i++)
            {
                string name = !string.IsNullOrEmpty(sheet.Columns[i].DataField) ? sheet.Columns[i].DataField : sheet.Columns[i].Tag?.ToString();
                if (!string.IsNullOrEmpty(name) && !table.Columns.Contains(name))
                {
                    table.Columns.Add(name, typeof(string));
                }
            }
        }

        /// <summary>データを入れた後のグリッド設定：以後の連結で列を作り直さず、先頭セルを表示する</summary>
        public static void SetSpread(FpSpread spread)
        {
            SheetView sheet = spread.ActiveSheet;
            sheet.AutoGenerateColumns = false;
            if (sheet.RowCount > 0 && sheet.ColumnCount > 0)
            {
                sheet.SetActiveCell(0, 0);
                spread.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
            }
        }
    }

    public static class CommonUtil
    {
        /// <summary>アクティブシートで DataField が name の列番号（無ければ -1）</summary>
        public static int FindColumnIndex(FpSpread spread, string name)
        {
            SheetView sheet = spread.ActiveSheet;
            for (int i = 0; i < sheet.ColumnCount; i++)
            {
                if (sheet.Columns[i].DataField == name) return i;
            }
            return -1;
        }

        /// <summary>Office の自動操作で起きたエラーを画面名を題にして知らせる</summary>
        public static DialogResult ShowOfficeAutomationExceptionMessage(System.Exception ex, string formName)
        {
            return MessageBox.Show(ex.Message, formName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
