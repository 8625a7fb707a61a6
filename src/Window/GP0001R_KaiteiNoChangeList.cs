/*
 * Shows a dialog listing the entries passed to the constructor in a four-column grid. On Load the
 * title is set, then initSpread builds and styles the columns from listConfAry, and setSpread adds
 * one row per dictionary and fills it by key. The first entry's record ID is shown in the label
 * above the grid. The list must be given to the constructor, because setSpread reads it only when
 * Load fires.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Lang;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
  /// <summary>
  /// 改訂符号変更一覧
  /// </summary>
  public partial class GP0001R_KaiteiNoChangeList : DrawingManagementCommon.FormControl.DmsBaseForm
  {
    /// <summary> 一覧フォーム使用列宣言 </summary>
    enum COLUMNS_KAITEI_SHEET : int
    {
      KOBAN = 0,
      ZUBANKATABAN = 1,
      DELTA = 2,
      SHONINDATE = 3
    }

    /// <summary> リスト項目定義 </summary>
    enum listConfIdx : int
    {
      LIST_KOMOKU_NAME = 0,
      LIST_KOMOKU_ID = 1,
      LIST_WIDTH = 2,
      LIST_VISIBLE = 3,
      LIST_CELL_TYPE = 4,
    }
    /// <summary> 一覧列項目定義 </summary>
    enum listColIdx : int
    {
      /// <summary>
      /// These values must match the row order of listConfAry, so the cells written in setSpread
      /// land under the headers set in initSpread; reorder both together.
      /// </summary>
      LIST_KOBAN = 0,
      LIST_ZUBAN = 1,
      LIST_DELTA = 2,
      LIST_SHONIN_DATE = 3
    }

    /// <summary>一覧フォーム使用列名</summary>
    private const string CON_COLUMN_ZOKUSEI_KAITEI_NO = "ZokuseiKaiteiNo";

    /// <summary>
    /// Row i configures grid column i, so there are four columns here. The width must parse as an
    /// integer, and only a visible flag of "1" applies the header, width and lock.
    /// </summary>
    private readonly string[,] listConfAry = {
          //リスト項目名                                  リスト項目ID                  リスト項目幅 Visble CellType
          { ((LabelId)515).ToString(),   COLUMNS_KAITEI_SHEET.KOBAN.ToString(),          "40"  ,   "1" ,   "1"       },
          { ((LabelId)562).ToString(),   COLUMNS_KAITEI_SHEET.ZUBANKATABAN.ToString(),   "100" ,   "1" ,   "1"       },
          { ((LabelId)1044).ToString(),   COLUMNS_KAITEI_SHEET.DELTA.ToString(),   "40" ,   "1" ,   "1"       },
          { ((LabelId)249).ToString(),   COLUMNS_KAITEI_SHEET.SHONINDATE.ToString(),   "100" ,   "1" ,   "1"       }
    };

    /// <summary>
    /// The constructor replaces this with the caller's list itself, not a copy, so changes the
    /// caller makes before Load are what appear.
    /// </summary>
    private List<Dictionary<string, string>> kaiteiList = new List<Dictionary<string, string>>();

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public GP0001R_KaiteiNoChangeList(List<Dictionary<string, string>> kaiteiChangeList)
    {
      InitializeComponent();
      kaiteiList = kaiteiChangeList;
    }

    /// <summary>
    /// フォームLoad時処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void GP0001R_KaiteiNoChangeList_Load(object sender, EventArgs e)
    {
      //フォームのタイトルを設定
      this.SetFormTitle(DmsCommonConstValue.FormId.URPL00511);
      // initSpread must run first because it sets the column count that setSpread's cell writes
      // rely on.
      initSpread();
      setSpread();
    }

    /// <summary>
    /// スプレッド初期化
    /// </summary>
    private void initSpread()
    {
      FarPoint.Win.Spread.SheetView sheet = Spr_KaiteiNoChangeList.ActiveSheet;
      sheet.RowHeader.Visible = false;
      // Clears any cells left from earlier use before the column count is reset to the number of
      // rows in listConfAry.
      sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
      sheet.ColumnCount = listConfAry.GetLength(0);
      sheet.AutoGenerateColumns = false;   //自動コラム生成False

      this.Spr_KaiteiNoChangeList.PaintSelectionHeader = false;

      //カラムヘッダーのカスタム設定
      FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer headerRendere =
        new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer(
          SystemColors.Control,
          SystemColors.Control,
          SystemColors.ControlDark,
          SystemColors.Control,
          SystemColors.Control,
          SystemColors.Control,
          false);
      headerRendere.VisualStyles = FarPoint.Win.VisualStyles.Off;
      sheet.ColumnHeader.DefaultStyle.Renderer = headerRendere;
      for (int i = 0; i < this.listConfAry.GetLength(0); i++)
      {
        if (this.listConfAry[i, (int)listConfIdx.LIST_VISIBLE].Equals("1"))
        {
          string itemNameId = listConfAry[i, (int)listConfIdx.LIST_KOMOKU_NAME];
          // An empty label ID gives a single-space header instead of a text lookup.
          sheet.ColumnHeader.Cells[0, i].Text = "".Equals(itemNameId) ?
            " " : DmsLanguage.GetText(itemNameId);
          sheet.SetColumnWidth(i, int.Parse(this.listConfAry[i, (int)listConfIdx.LIST_WIDTH]));
          sheet.ColumnHeader.Cells[0, i].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
          sheet.Columns[i].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
          // Each configured column is centred and locked, so the grid serves as a read-only list.
          sheet.Columns[i].Locked = true;
        }
      }
      this.MaximizeBox = false;
      MinimizeBox = false;
    }

    /// <summary>
    /// sprにデータの内容を詰める
    /// </summary>
    private void setSpread()
    {
      FarPoint.Win.Spread.SheetView sheet = Spr_KaiteiNoChangeList.ActiveSheet;
      // Adds one row per entry from row 0; an empty list adds no rows and leaves the label
      // untouched.
      sheet.AddRows(0, kaiteiList.Count);
      int i = 0;
      foreach (var recordData in kaiteiList)
      {
        if (i == 0)
        {
          // Only the first entry sets the label, so every entry is expected to belong to the same
          // record.
          this.Lbl_RecordName.Text = recordData[TBW_RECORD.RECORD_ID.ToString()];
        }
        // Every dictionary needs all four keys, or the indexer throws KeyNotFoundException; the
        // first key is the same label-ID string used for the first column header.
        sheet.Cells[i, (int)listColIdx.LIST_KOBAN].Value = recordData[((LabelId)515).ToString()];
        sheet.Cells[i, (int)listColIdx.LIST_ZUBAN].Value = recordData[Const.TBW_E_BOM_MEISAI.ZUBAN.ToString()];
        sheet.Cells[i, (int)listColIdx.LIST_DELTA].Value = recordData[CON_COLUMN_ZOKUSEI_KAITEI_NO];
        sheet.Cells[i, (int)listColIdx.LIST_SHONIN_DATE].Value = recordData[TBW_RECORD.SHONIN_DATE.ToString()];
        i++;
      }

    }

    /// <summary>
    /// 閉じるボタン押下時処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Btn_Close_Click(object sender, EventArgs e)
    {
      this.Close();
    }
  }
}
