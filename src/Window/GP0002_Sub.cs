/*
 * Shows a read-only list of detail rows handed in by the caller, under a title label holding the
 * passed number. The constructor only stores the number and the DataTable. The Load handler writes
 * the number into the title label, calls InitSpread, then sets the form title. InitSpread builds
 * one sheet column per row of listConfAry, giving each its header text, width, alignment and bind
 * name, and finally binds a copy of the stored table. Exceptions in either event handler are
 * passed to DmsSendException.doAsync with the user id and form name instead of propagating.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using System;
using System.Data;
using System.Drawing;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Log;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// *********************************************************
    ///  機能id      ：   GP0002
    ///  機能名      ：   試作依頼書発行改訂情報画面
    /// 
    ///  作成日付    ：   2025/05/01
    /// 
    /// *********************************************************
    /// </summary>
    public partial class GP0002_Sub : DmsBaseForm
    {
        #region 定数

        /// <summary>
        /// 一覧設定配列インデックス
        /// </summary>
        enum listConfIdx
        {
            /// <summary>
            /// Positions within each row of listConfAry; InitSpread reads a row's entries with
            /// (int)listConfIdx casts, so this order must match the order of values in every row of
            /// the array.
            /// </summary>
            LIST_LABEL_ID,              //ラベルID
            LIST_BIND_ID,               //バインド名
            LIST_WIDTH,                 //幅
            LIST_VISIBLE,               //表示非表示
            LIST_HORIZONATAL_ALIGNMENT, //横位置

        }

        /// <summary>
        /// 位置種類
        /// </summary>
        enum HORIZONATAL_ALIGNMENT
        {
            /// <summary>
            /// InitSpread compares these names as strings with the last entry of each listConfAry
            /// row; a value other than LEFT or CENTER ends in right alignment.
            /// </summary>
            LEFT,   //左
            CENTER, //中央
            RIGHT   //右
        }

        /// <summary>
        /// 列挙型 カラム
        /// </summary>
        private enum COLUMNS
        {
            /// <summary>
            /// Each name's ToString text is used as a bind name for a sheet column, e.g. "ZUBAN".
            /// BindDataColumn matches it against column names of the bound table, so
            /// receiveMeisaiList must use these same names.
            /// </summary>
            KOUBAN,             // 項番
            ZUBAN,              // 図番
            ZOKUSEI_KAITEI,     // 属性改定
            SHONIN_DATE,        // 承認年月日
        }
        #endregion

        #region フィールド
        /// <summary>
        /// Only read in the Load handler, where it becomes the title label's text.
        /// </summary>
        string receiveShijishoNo;       // 指示書NO
        /// <summary>
        /// Caller's table; InitSpread binds a copy made by DataTable.Copy, not this instance.
        /// </summary>
        DataTable receiveMeisaiList;    // 明細情報（リスト情報）

        /// <summary>
        ///  一覧設定配列
        /// （ラベルのId, データバインド名, 幅, 表示非表示, 横位置）
        /// </summary>
        string[,] listConfAry = new string[,]
        {
            {LabelId.LBL_BASE_KOUBAN.ToString()                 , COLUMNS.KOUBAN.ToString()          , "50" , "1", HORIZONATAL_ALIGNMENT.CENTER.ToString() },
            {LabelId.LBL_BASE_ZUBAN.ToString()                  , COLUMNS.ZUBAN.ToString()           , "150", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString() },
            {LabelId.LBL_BASE_KAITEIKBN.ToString()              , COLUMNS.ZOKUSEI_KAITEI.ToString()   , "50" , "1", HORIZONATAL_ALIGNMENT.LEFT.ToString() },
            {LabelId.LBL_BASE_SHONIN_NENGAPPI.ToString()        , COLUMNS.SHONIN_DATE.ToString()     , "150", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString() }
        };
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="shijishoNo">指示書NO</param>
        /// <param name="meisaiList">明細情報</param>
        public GP0002_Sub(string shijishoNo, DataTable meisaiList)
        {
            // The designer controls must exist before the Load handler runs, and that handler is
            // what reads the two fields stored below.
            InitializeComponent();
            receiveShijishoNo = shijishoNo;
            receiveMeisaiList = meisaiList;
        }

        #endregion

        #region コントロールイベント

        #region フォームロード

        /// <summary>
        /// ロード時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void GP0002_Sub_Load(object sender, EventArgs e)
        {
            // A failure here is reported through DmsSendException and the form still opens,
            // possibly with the sheet only partly set up.
            try
            {
                #region 初期処理

                //指示書NOを表示
                Lbl_Title.Text = receiveShijishoNo;

                // スプレッド初期設定
                InitSpread();

                #endregion

                // 画面ﾀｲﾄﾙ取得
                SetFormTitle(DmsCommonConstValue.FormId.GP0002);

            }
            catch (Exception ex)
            {
                // 例外ログの出力を行う
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        #endregion

        #region 閉じるボタン

        /// <summary>
        /// 閉じるボタン：Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Close_Click(object sender, EventArgs e)
        {
            try
            {
                // Close ends the dialog; nothing runs after it in this handler.
                this.Close();
                return;
            }
            catch (Exception ex)
            {
                // Same reporting as in the Load handler, using the form's Name.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        #endregion

        #endregion


        #region 　プライベートメソッド

        #region スプレッド初期化

        /// <summary>
        /// スプレッド初期化
        /// </summary>
        private void InitSpread()
        {
            #region スプレッド初期化

            // Runs first, so the sheet settings below take effect over any it makes to the same
            // properties.
            Spr_KaiteiChgList.InitializeSpread();
            // The designer adds exactly one sheet, Sheet1, so this is that sheet. Its ColumnCount
            // of 10 from the designer is reset below to the 4 rows of listConfAry.
            SheetView sheetView = Spr_KaiteiChgList.ActiveSheet;
            //現在のシートをクリアして、行数や列数を初期状態に戻す。
            sheetView.ClearRange(0, 0, sheetView.Rows.Count, sheetView.Columns.Count, false);
            //ヘッダーの行見出し(行ヘッダー)表示
            sheetView.RowHeader.Visible = false;
            //シートの列数（横の列の数）を表示リストの行数（配列の0列目の項目数）を設定
            sheetView.ColumnCount = listConfAry.GetLength(0);
            //拡張選択
            sheetView.OperationMode = OperationMode.ExtendedSelect;
            //緑色のHeaderを無くす
            sheetView.AutoGenerateColumns = false;
            //列ヘッダーのビジュアルスタイルを無効にする
            sheetView.ColumnHeader.DefaultStyle.VisualStyles = VisualStyles.Off;
            //Rowの高さを25ピクセルに設定
            sheetView.Rows.Default.Height = (float)25;

            //行ヘッダー選択ボタンを非表示にする
            Spr_KaiteiChgList.PaintSelectionHeader = false;
            // Header renderer built from system control colours; set below as the default renderer
            // for every column header cell.
            EnhancedColumnHeaderRenderer ecrForEach = new EnhancedColumnHeaderRenderer(
                SystemColors.Control, SystemColors.Control, SystemColors.ControlDark,
            SystemColors.Control, SystemColors.Control, SystemColors.Control, false);

            //列見出し(ヘッダー)のビジュアルスタイルを無効にする
            ecrForEach.VisualStyles = VisualStyles.Off;
            //列ヘッダーのスタイルに「ecrForEach」のスタイルを適用
            sheetView.ColumnHeader.DefaultStyle.Renderer = ecrForEach;

            #endregion
            #region スプレッド設定

            // データテーブル作成
            DataTable dataTable = new DataTable();

            // 設定されている列数を繰り返し
            for (int i = 0; i < listConfAry.GetLength(0); i++)
            {
                // 表示非表示が設定されている時
                if (listConfAry[i, (int)listConfIdx.LIST_VISIBLE].Equals("1"))
                {
                    // 列見出し(ヘッダー)のテキストを設定
                    sheetView.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(listConfAry[i, (int)listConfIdx.LIST_LABEL_ID]);
                    // 列幅を設定
                    sheetView.SetColumnWidth(i, (int.Parse(listConfAry[i, (int)listConfIdx.LIST_WIDTH])));
                    // 列見出し(ヘッダー)で位置を設定
                    sheetView.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
                    // 列見出し(ヘッダー)の列ソート機能をを無効に設定
                    sheetView.Columns[i].AllowAutoSort = false;

                    // 列の横位置を設定
                    if (HORIZONATAL_ALIGNMENT.LEFT.ToString().Equals(listConfAry[i, (int)listConfIdx.LIST_HORIZONATAL_ALIGNMENT]))
                    {
                        // Example: the ZUBAN row holds "LEFT", so column 1 is left-aligned. The
                        // header cell stays left-aligned whatever this branch sets.
                        sheetView.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Left;
                    }
                    else if (HORIZONATAL_ALIGNMENT.CENTER.ToString().Equals(listConfAry[i, (int)listConfIdx.LIST_HORIZONATAL_ALIGNMENT]))
                    {
                        // Only the KOUBAN row holds "CENTER", so only column 0 is centred.
                        sheetView.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
                    }
                    else
                    {
                        // Reached for "RIGHT" and also for any unrecognised text; no current row
                        // of listConfAry reaches it.
                        sheetView.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Right;
                    }
                }

                // Visibleフラグが”0”の場合
                else
                {
                    // 非表示設定
                    sheetView.Columns[i].Visible = false;

                }
                // 列（横の列）バインドデータをFpSpreadにセットするデータのフィールド名を設定
                sheetView.BindDataColumn(i, listConfAry[i, (int)listConfIdx.LIST_BIND_ID]);
                // データテーブル カラムの追加
                dataTable.Columns.Add(new DataColumn(listConfAry[i, (int)listConfIdx.LIST_BIND_ID]));
                // 列のセルタイプを設定
                TextCellType cellType = new TextCellType();
                // A separate TextCellType is created for each column in turn. The cells are then
                // locked, and a copy of receiveMeisaiList is bound after the loop finishes, so
                // each bound column takes its values by the bind name set above.
                sheetView.Columns[i].CellType = cellType;
                // セルのロックを設定
                sheetView.Columns[i].Locked = true;
            }
            // 明細内容を検索結果に反映する
            // スプレッドのデータソースにスプレッドデータを設定
            sheetView.DataSource = receiveMeisaiList.Copy();

            #endregion
        }

        #endregion
        #endregion
    }
}
