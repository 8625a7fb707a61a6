/*
 * Runs a modal search dialog for arrangement requests, in which the user picks one result row
 * whose values the caller then reads back. The constructor stores a column table, listConfAry, and
 * Load uses it in init to build the spread: one column per row, its binding name, width,
 * visibility and alignment, and the column positions saved in sakubanListColumnIndex.
 * Btn_Search_Click checks the input and posts the non-empty filters to the Web API. It widens the
 * returned DataTable to every bound column and binds it to the list. Clicking a row's import
 * button copies that row's cells into the selected* fields, sets the selection flag and closes the
 * form, so the getters are meaningful only after the dialog has closed.
 */
#region 使用する名前空間の定義 //----------------------------------------------------

using System;

using System.Drawing;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Stec.Common.Extensions; // Stecライブラリ

using System.Data;
using DrawingManagementParking.Common;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Validation;

using DrawingManagementParking.Const;
using FarPoint.Win;
using static DrawingManagementCommon.Const.DmsCommonConstValue.FormId;

#endregion //------------------------------------------------------------------------


namespace DrawingManagementParking.Window
{
    ///==========================================================================
    /// 手配依頼表取込画面
    ///--------------------------------------------------------------------------
    /// <remarks>
    /// <para>作成日：2021/08/26</para>
    /// </remarks>
    ///--------------------------------------------------------------------------
    public partial class GP0002_RicchuDialog : DmsBaseForm
    {

        #region 定数定義
        /// <summary>
        /// 処理タイプ
        /// </summary>
        private enum PROC_TYPE
        {
            /// <summary>
            /// The member name, not its number, is sent as the ProcType value, so renaming this
            /// member changes what the server receives.
            /// </summary>
            TEHAIIRAI_SEARCH = 0,
        }

        /// <summary>
        /// 検索要求パラメータ定義
        /// </summary>
        private enum SEARCH_REQUEST_PARAMETERS
        {
            /// <summary>
            /// Btn_Search_Click uses each member's name through ToString() as a request parameter
            /// key; the numbers themselves are never sent. The text of Txt_Eigyosho goes under the
            /// Eigyoshoname key.
            /// </summary>
            ProcType = 0,
            ProcName = 1,
            Sakuban = 2,
            IraiDayFrom = 3,
            IraiDayTo = 4,
            IraiTanto = 5,
            KojiName = 6,
            Bkname = 7,
            Eigyosho = 8,
            Eigyoshoname = 9,
            Finish = 10,
        }

        /// <summary>
        /// 手配依頼検索レスポンスパラメータ定義
        /// </summary>
        private enum TEHAIIRAI_SEARCH_RESPONSE_PARAMETERS
        {
            /// <summary>手配依頼一覧</summary>
            TehaiList = 0,
        }


        /// <summary>
        /// The names of these members are stored as strings in listConfAry and compared as strings
        /// in InitSpread. LEFT and CENTER are matched by name, and any other value, RIGHT included,
        /// gives right alignment.
        /// </summary>
        private enum HORIZONATAL_ALIGNMENT
        {
            LEFT,
            CENTER,
            RIGHT,
        }
        #endregion

        #region 列立て設定

        /// <summary>
        /// Filled only by InitSpread and read by Spr_SakubanList_ButtonClicked to find each value's
        /// sheet column in the clicked row.
        /// </summary>
        private SakubanListColumnIndex sakubanListColumnIndex;
        /// <summary>
        /// Every field starts at 0 and gets its real position when InitSpread finds the matching
        /// label ID in listConfAry. A field whose label is missing from the table stays 0, which
        /// points at the import button column in the current layout.
        /// </summary>
        private class SakubanListColumnIndex
        {
            public int SAKUBAN = 0;
            public int BKNAME = 0;
            public int KOJINAME = 0;
            public int HONTAIKAKAKU = 0;
            public int TEHAIIRAIDAY = 0;
            public int TEHAIIRAITANTO = 0;
            public int KOJIDAY = 0;
            public int URIAGETUKI = 0;
            public int EIGYOSHOCODE = 0;
            public int EIGYOSHONAME = 0;
            public int SAKANKBN = 0;
            public int NONYUTI = 0;
            public int KATASHIKI = 0;
            public int TI_SEQ_NO = 0;
            public int TEHAIIRAITANTOCODE = 0;
            public int TI_STATE = 0;
            public int TORIKOMI = 0;
        }

        /// <summary>
        /// 列設定用配列
        /// </summary>
        private string[,] listConfAry;

        /// <summary>
        /// 列設定用配列の要素数定義
        /// </summary>
        private enum listConfIdx
        {
            /// <summary>表示用ラベルID</summary>
            LIST_LABEL_ID = 0,

            /// <summary>バインドID</summary>
            LIST_BIND_ID = 1,

            /// <summary>横幅</summary>
            LIST_WIDTH = 2,

            /// <summary>表示隠す：非表示 0、表示 1</summary>
            LIST_VISIBLE = 3,
            
            /// <summary>水平方向の配置</summary>
            LIST_HORIZONATAL_ALIGNMENT = 4,
        }
        #endregion
        /// <summary>
        /// 設定：表示
        /// </summary>
        private static class VISIBLE
        {
            /// <summary>表示</summary>
            public const string ON = "1";

            /// <summary>非表示</summary>
            public const string OFF = "0";
        }

        #region ファンクション定義

        /// <summary>
        /// 作番と項番の区切り文字
        /// </summary>
        private const string SEPARATE_CHARACTER_SAKUBAN_KOBAN = "-";

        /// <summary>
        /// 作番選択済み
        /// </summary>
        bool isSelectedSakuban = false;

        /// <summary>
        /// 選択された作番
        /// </summary>
        string selectedSakuban = string.Empty;

        /// <summary>
        /// 選択された号車
        /// </summary>
        string selectedBkname = string.Empty;
        /// <summary>
        /// 選択名称
        /// </summary>
        string selectedKojiname = string.Empty;
        /// <summary>
        /// 選択本体価格
        /// </summary>
        string selectedHontaikakaku = string.Empty;
        /// <summary>
        /// 選択手配依頼日
        /// </summary>
        string selectedTehaiiraiday = string.Empty;
        /// <summary>
        /// 選択手配依頼担当
        /// </summary>
        string selectedTehaiiraiTanto = string.Empty;
        /// <summary>
        /// 選択起票日
        /// </summary>
        string selecteKojiday = string.Empty;
        /// <summary>
        /// 選択売上月
        /// </summary>
        string selectedUriagetuki = string.Empty;
        /// <summary>
        /// 選択営業所コード
        /// </summary>
        string selectedEigyoshocode = string.Empty;
        /// <summary>
        /// 選択営業所名
        /// </summary>
        string selectedEigyoshoname = string.Empty;
        /// <summary>
        /// 選択作業区分
        /// </summary>
        string selectedSakanKubun = string.Empty;
        /// <summary>
        /// 選択納入先
        /// </summary>
        string selectedNonyuti = string.Empty;
        /// <summary>
        /// 選択型式
        /// </summary>
        string selectedKatashiki = string.Empty;
        /// <summary>
        /// 選択SQNO
        /// </summary>
        string selectedSQNO = string.Empty;
        /// <summary>
        /// 選択手配依頼担当者コード
        /// </summary>
        string selectedTehaiiraitantoCode = string.Empty;
        /// <summary>
        /// 選択手配依頼ステータス
        /// </summary>
        string selectedTistatus = string.Empty;

        /// <summary>
        /// 作番選択済み
        /// </summary>
        /// <returns></returns>
        public bool IsSelectedSakuban()
        {
            // False until a row's import button is clicked, and reset to false by init on every
            // Load. A caller can use it to tell a real pick from a dialog closed without one.
            return isSelectedSakuban;
        }
        /// <summary>
        /// 選択された作番を取得します。
        /// </summary>
        /// <returns></returns>
        public string getSakuban()
        {
            // Like every getter below, returns the cell text copied from the clicked row, or an
            // empty string when no row was picked.
            return selectedSakuban;

        }

        /// <summary>
        /// 選択された号車を取得します。
        /// </summary>
        /// <returns></returns>
        public string getBkname()
        {
            return selectedBkname;
        }

        /// <summary>
        /// 選択された名称を取得します。
        /// </summary>
        /// <returns></returns>
        public string getKojiname()
        {
            return selectedKojiname;
        }
        /// <summary>
        /// 選択された本体価格を取得します。
        /// </summary>
        /// <returns></returns>
        public string getHontaikakaku()
        {
            return selectedHontaikakaku;

        }

        /// <summary>
        /// 選択された手配依頼日を取得します。
        /// </summary>
        /// <returns></returns>
        public string getTehaiiraiday()
        {
            return selectedTehaiiraiday;
        }

        /// <summary>
        /// 選択された手配依頼担当を取得します。
        /// </summary>
        /// <returns></returns>
        public string getTehaiiraiTanto()
        {
            return selectedTehaiiraiTanto;

        }

        /// <summary>
        /// 選択された起票日を取得します。
        /// </summary>
        /// <returns></returns>
        public string getKojiday()
        {
            return selecteKojiday;
        }

        /// <summary>
        /// 選択された売上月を取得します。
        /// </summary>
        /// <returns></returns>
        public string getUriagetuki()
        {
            return selectedUriagetuki;
        }
        /// <summary>
        /// 選択された営業所コードを取得します。
        /// </summary>
        /// <returns></returns>
        public string getEigyoshocode()
        {
            return selectedEigyoshocode;
        }

        /// <summary>
        /// 選択された営業所名を取得します。
        /// </summary>
        /// <returns></returns>
        public string getEigyoshoname()
        {
            return selectedEigyoshoname;
        }

        /// <summary>
        /// 選択された作業区分を取得します。
        /// </summary>
        /// <returns></returns>
        public string getSakanKubun()
        {
            return selectedSakanKubun;
        }
        /// <summary>
        /// 選択された納入先を取得します。
        /// </summary>
        /// <returns></returns>
        public string getNonyuti()
        {
            return selectedNonyuti;
        }

        /// <summary>
        /// 選択された型式を取得します。
        /// </summary>
        /// <returns></returns>
        public string getKatashiki()
        {
            return selectedKatashiki;
        }

        /// <summary>
        /// 選択されたSQNOを取得します。
        /// </summary>
        /// <returns></returns>
        public string getSQNO()
        {
            // This value comes from a hidden column: a column with visibility "0" is still bound
            // and filled, so its cell text can be read even though the user never sees it.
            return selectedSQNO;
        }

        /// <summary>
        /// 選択された手配依頼担当コードを取得します。
        /// </summary>
        /// <returns></returns>
        public string getTehaiiraiTantoCode()
        {
            return selectedTehaiiraitantoCode;

        }

        /// <summary>
        /// 選択された手配依頼ステータスを取得します。
        /// </summary>
        /// <returns></returns>
        public string getTistatus()
        {
            // Also read from a hidden, bound column, like the two getters just above it.
            return selectedTistatus;

        }
        #endregion

        /// <summary>
        /// 手配依頼表取込画面のコンストラクタです。
        /// </summary>
        public GP0002_RicchuDialog()
        {
            // Each row describes one sheet column, in sheet order, as label ID, bind name, width
            // in pixels, visibility ("1" shown, "0" hidden) and alignment name. For example, row 0
            // gives a shown 50-pixel centred column at index 0, which becomes the import button
            // column. The last three rows are hidden and exist only to carry values for the
            // getters. Most bind names come from SAKUBAN_LIST, but the Sakuban, name and model
            // columns bind to TBM_SAKUBAN names.
            string[,] listConfAry =
            {
                {
                    LabelId.LBL_TORIKOMI.ToString(), SAKUBAN_LIST.TORIKOMI.ToString(), "50", "1",HORIZONATAL_ALIGNMENT.CENTER + ""
                },
                {
                    LabelId.LBL_SAKUBAN.ToString(), Const.TBM_SAKUBAN.SAKUBAN.ToString(), "150", "1",HORIZONATAL_ALIGNMENT.LEFT + ""
                },
                {
                    LabelId.LBL_BKNAME.ToString(), SAKUBAN_LIST.BKNAME.ToString(), "50", "1",HORIZONATAL_ALIGNMENT.LEFT + ""
                },
                {
                    LabelId.LBL_KOJI_NAME.ToString(), Const.TBM_SAKUBAN.KOJI_NAME.ToString(), "150", "1",HORIZONATAL_ALIGNMENT.LEFT + ""
                },
               {
                    LabelId.LBL_HONTAIKAKAKU.ToString() , SAKUBAN_LIST.HONTAIKAKAKU.ToString(), "75", "1",HORIZONATAL_ALIGNMENT.LEFT + ""
                },
              {
                    LabelId.LBL_TEHAIIRAIDAY.ToString() , SAKUBAN_LIST.TEHAIIRAIDAY.ToString(), "75", "1",HORIZONATAL_ALIGNMENT.LEFT + ""
                },
             {
                    LabelId.LBL_TEHAIIRAITANTO.ToString() , SAKUBAN_LIST.TEHAIIRAITANTO.ToString(), "75", "1",HORIZONATAL_ALIGNMENT.LEFT + ""
                },
            {
                    LabelId.LBL_KOJIDAY.ToString() , SAKUBAN_LIST.KOJIDAY.ToString(), "75", "1",HORIZONATAL_ALIGNMENT.LEFT + ""
                },
             {
                    LabelId.LBL_URIAGETUKI.ToString() , SAKUBAN_LIST.URIAGETUKI.ToString(), "75", "1",HORIZONATAL_ALIGNMENT.LEFT + ""
                },



                {
                    LabelId.LBL_EIGYOSHOCODE.ToString() , SAKUBAN_LIST.EIGYOSHOCODE.ToString(), "75", "1",HORIZONATAL_ALIGNMENT.LEFT + ""
                },
                {
                    LabelId.LBL_EIGYOSHONAME.ToString() , SAKUBAN_LIST.EIGYOSHONAME.ToString(), "75", "1",HORIZONATAL_ALIGNMENT.LEFT + ""
                },
           {
                    LabelId.LBL_SAKANKBN.ToString() , SAKUBAN_LIST.SAKANKBN.ToString(), "75", "1",HORIZONATAL_ALIGNMENT.LEFT + ""
                },
           {
                    LabelId.LBL_NONYUTI.ToString() , SAKUBAN_LIST.NONYUTI.ToString(), "125", "1",HORIZONATAL_ALIGNMENT.LEFT + ""
                },
             {
                    LabelId.LBL_KATASHIKI.ToString() , Const.TBM_SAKUBAN.KATASHIKI.ToString(), "100", "1",HORIZONATAL_ALIGNMENT.LEFT + ""
                },
            {
                    LabelId.LBL_TI_SEQ_NO.ToString() , SAKUBAN_LIST.TI_SEQ_NO.ToString(), "50", "0",HORIZONATAL_ALIGNMENT.CENTER+ ""
                },
            {
                    LabelId.LBL_TEHAIIRAITANTOCODE.ToString() , SAKUBAN_LIST.TEHAIIRAITANTOCODE.ToString(), "75", "0",HORIZONATAL_ALIGNMENT.LEFT + ""
                },
            {  LabelId.LBL_TI_STATE.ToString(),SAKUBAN_LIST.TI_STATE.ToString(), "75", "0",HORIZONATAL_ALIGNMENT.LEFT + ""
                },

            };

            // The field must be set before Load fires, because InitSpread and
            // complementSakubanList both read it.
            this.listConfAry = listConfAry;
            InitializeComponent();
            // Created here with all indexes 0; they stay 0 until Load runs InitSpread.
            sakubanListColumnIndex = new SakubanListColumnIndex();
        }

        /// <summary>
        /// 画面ロードハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GP0002_RicchuDialog_Load(object sender, EventArgs e)
        {
            // All setup happens at Load time rather than in the constructor, so the selection and
            // the list start empty each time the form loads.
            init();


        }

        /// <summary>
        /// 初期処理です。
        /// </summary>
        private void init()
        {
            // 選択項目の初期化
            isSelectedSakuban = false;
            // 選択された作番
            selectedSakuban = string.Empty;
            // 選択された号車
            selectedBkname = string.Empty;
            // Every selected* field is cleared so that, until a new row is picked, each getter
            // returns an empty string rather than a value from an earlier use.
            selectedKojiname = string.Empty;
            selectedHontaikakaku = string.Empty;
            selectedTehaiiraiday = string.Empty;
            selectedTehaiiraiTanto= string.Empty;
            selecteKojiday = string.Empty;
            selectedUriagetuki = string.Empty;
            selectedEigyoshocode= string.Empty;
            selectedEigyoshoname= string.Empty;
            selectedSakanKubun = string.Empty;
            selectedNonyuti= string.Empty;
            selectedKatashiki= string.Empty;
            selectedSQNO= string.Empty;
            selectedTehaiiraitantoCode= string.Empty;
            selectedTistatus= string.Empty;

            // ラベル初期化
            SetLabel();

            // 一覧の初期化
            InitSpread();


        }

        /// <summary>
        /// 一覧の初期化をします。
        /// </summary>
        private void InitSpread()
        {
            // 初期化
            Spr_SakubanList.InitializeSpread();
            // Every setting below goes to the active sheet, which is the only sheet the designer
            // adds.
            var sheet = Spr_SakubanList.ActiveSheet;
            // Removes any existing cell contents over the whole sheet range before the columns are
            // rebuilt.
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);

            // ヘッダー非表示
            sheet.RowHeader.Visible = false;

            // One sheet column per listConfAry row: 17 with the current table, hidden ones
            // included.
            sheet.ColumnCount = listConfAry.GetLength(0);
            // In row mode a click selects the whole row instead of a single cell.
            sheet.OperationMode = OperationMode.RowMode;

            // With this off, binding a DataTable makes no columns of its own; only the columns
            // bound by name in the loop below show data.
            sheet.AutoGenerateColumns = false;
            sheet.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.On;

            // 行の高さ設定
            sheet.Rows.Default.Height = 25;

            // 以下を実現すると、行選択ではなく既存のクラシックの選択状態になる
            // @link http://help.grapecity.com/WebHelpExt/SpreadDotNet/Help/15/ja/index.html#!Documents/rowheadervisualstyle.htm
            Spr_SakubanList.PaintSelectionHeader = false;
            // Uses system control colours for the column header background and border, and draws
            // the header with visual styles.
            FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer renderer = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer(SystemColors.Control, SystemColors.Control, SystemColors.ControlDark, SystemColors.Control, SystemColors.Control, SystemColors.Control, false);
            renderer.VisualStyles = FarPoint.Win.VisualStyles.On;
            sheet.ColumnHeader.DefaultStyle.Renderer = renderer;


            // 削除列用にダミー列作成
            DataTable sampleDatasource = new DataTable();

            // 列の作成、ColumnHeader表示
            for (int i = 0; i < listConfAry.GetLength(0); i++)
            {
                // 1の場合のみ表示する←0の場合、見たくない、削除したい場合でもテーブル列として残しておく必要があるため
                // 非表示とはテーブル列を見せないことのみ
                if (listConfAry[i, (int)listConfIdx.LIST_VISIBLE].Equals(VISIBLE.ON))
                {
                    // ヘッダー部、ラベル文言設定
                    sheet.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(listConfAry[i, (int)listConfIdx.LIST_LABEL_ID]);
                    // 列幅設定
                    sheet.SetColumnWidth(i, Convert.ToInt32(listConfAry[i, (int)listConfIdx.LIST_WIDTH]));
                    //ヘッダー部TEXT文字の配置 左詰め
                    sheet.ColumnHeader.Cells[0, i].HorizontalAlignment =
                            FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                    // Sorting is turned off per column, so a click on the header keeps the
                    // server's row order.
                    sheet.Columns[i].AllowAutoSort = (false);

                    // 列の表示位置。左詰め、右詰め
                    if (HORIZONATAL_ALIGNMENT.LEFT.ToString().Equals(listConfAry[i, (int)listConfIdx.LIST_HORIZONATAL_ALIGNMENT]))
                    {
                        // 列の左、右詰め設定 内容
                        sheet.Columns[i].HorizontalAlignment =
                            FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                    }
                    else if (HORIZONATAL_ALIGNMENT.CENTER.ToString().Equals(listConfAry[i, (int)listConfIdx.LIST_HORIZONATAL_ALIGNMENT]))
                    {
                        // CENTER applies only to the import button column and the hidden TI_SEQ_NO
                        // column in the current table.
                        sheet.Columns[i].HorizontalAlignment =
                             FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                    }
                    else
                    {
                        // 列の左、右詰め設定 内容
                        sheet.Columns[i].HorizontalAlignment =
                            FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                    }
                    

                }
                else
                {
                    // 列非表示
                    sheet.Columns[i].Visible = false;
                }

                // 列毎にバインド設定
                sheet.BindDataColumn(i, listConfAry[i, (int)listConfIdx.LIST_BIND_ID]);

                // ダミー列追加
                sampleDatasource.Columns.Add(new DataColumn(listConfAry[i, (int)listConfIdx.LIST_BIND_ID]));

                // The import column is recognised by its label ID rather than by position, so
                // moving its row in listConfAry still gives a button column.
                if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_TORIKOMI.ToString()))
                {
                    //　取込ボタン列
                    ButtonCellType btn = new ButtonCellType();
                    //  LabelId.LBL_TORIKOMI でボタン文言を表示
                    btn.Text = DmsLanguage.GetText(LabelId.LBL_TORIKOMI.ToString());

                    // This button cell type is the source of Spr_SakubanList_ButtonClicked, which
                    // reads the clicked row and closes the dialog.
                    sheet.Columns[i].CellType = btn;
                    // The button column is left unlocked so its buttons can be clicked; every
                    // other column is locked below so the list is read-only.
                    sheet.Columns[i].Locked = false;
                }
                else
                {

                    // 表示文言設定(TextCellType)
                    TextCellType textCell = new TextCellType();
                    // All other columns show plain text and are locked, so the list can't be
                    // edited even though it is bound to the DataTable.
                    sheet.Columns[i].CellType = textCell;
                    sheet.Columns[i].Locked = true;
                }
                // インデックス列の設定に情報を詰める
                // 手配依頼リスト_作番
                if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_SAKUBAN.ToString()))
                {
                    // This chain of checks maps each label ID to its sheet column. With the
                    // current table, SAKUBAN gets 1, BKNAME 2 and so on up to TI_STATE at 16.
                    // Matching is by label, so reordering the rows of listConfAry needs no change
                    // here.
                    sakubanListColumnIndex.SAKUBAN = i;

                }
                else if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_BKNAME.ToString()))
                {
                    sakubanListColumnIndex.BKNAME = i;

                }
                else if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_KOJI_NAME.ToString()))
                {
                    sakubanListColumnIndex.KOJINAME = i;

                }
                else if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_HONTAIKAKAKU.ToString()))
                {
                    sakubanListColumnIndex.HONTAIKAKAKU = i;
                }
                else if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_TEHAIIRAIDAY.ToString()))
                {
                    sakubanListColumnIndex.TEHAIIRAIDAY = i;
                }
                else if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_TEHAIIRAITANTO.ToString()))
                {
                    sakubanListColumnIndex.TEHAIIRAITANTO = i;
                }
                else if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_KOJIDAY.ToString()))
                {
                    sakubanListColumnIndex.KOJIDAY = i;
                }
                else if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_URIAGETUKI.ToString()))
                {
                    sakubanListColumnIndex.URIAGETUKI = i;
                }
                else if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_EIGYOSHOCODE.ToString()))
                {
                    sakubanListColumnIndex.EIGYOSHOCODE = i;
                }
                else if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_EIGYOSHONAME.ToString()))
                {
                    sakubanListColumnIndex.EIGYOSHONAME = i;
                }
                else if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_SAKANKBN.ToString()))
                {
                    sakubanListColumnIndex.SAKANKBN = i;
                }
                else if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_NONYUTI.ToString()))
                {
                    sakubanListColumnIndex.NONYUTI = i;
                }
                else if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_KATASHIKI.ToString()))
                {
                    sakubanListColumnIndex.KATASHIKI = i;
                }
                else if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_TORIKOMI.ToString()))
                {
                    // The button check above is a separate if, so the import column still reaches
                    // this branch and records index 0.
                    sakubanListColumnIndex.TORIKOMI = i;
                }
                else if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_TI_SEQ_NO.ToString()))
                {
                    sakubanListColumnIndex.TI_SEQ_NO = i;
                }
                else if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_TEHAIIRAITANTOCODE.ToString()))
                {
                    sakubanListColumnIndex.TEHAIIRAITANTOCODE = i;
                }
                else if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.LBL_TI_STATE.ToString()))
                {
                    sakubanListColumnIndex.TI_STATE = i;
                }


            }
            // データソースを設定(この処理でスプレッドに列ができる) DeepCopyでDataTableの列定義も複製しないと整合性が取れにくい。
            sheet.DataSource = sampleDatasource.DeepCopy();
        }



        /// <summary>
        /// ラベルを設定します。
        /// </summary>
        private void SetLabel()
        {

            Lbl_Title.Text = DmsLanguage.GetText(LabelId.LBL_HAITA_IRAIHYOTORIKOMI.ToString());
            Grp_SearchConditions.Text = DmsLanguage.GetText(LabelId.LBL_SEARCH_SAKUBAN.ToString());
          
        }



        /// <summary>
        /// 検索ボタンクリック時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Search_Click(object sender, EventArgs e)
        {
             // Any exception from validation, the post, deserialising or binding is caught below
             // and passed on with the user id and form name.
             try
            {

                // Runs before anything is sent; only the Sakuban field is checked.
                ValidateSearch();
                // メッセージをクリア
                StatusMessage = string.Empty;

                // The request is disposed when the block ends, after its response has been read.
                using (var request = new DmsWebRequest(this))
                {

                    // The endpoint, process id and a display name taken from the search label
                    // identify this call.
                    request.WebAPI = WebAPIDefine.CMD_0004_GP0002_DATA;
                    request.ProcId = ProcDefine.RicchuGetData;
                    request.ProcName = DmsLanguage.GetText(LabelId.LBL_SEARCH);

                    // The name of the only PROC_TYPE member is sent as the process type.
                    request.SetParams(SEARCH_REQUEST_PARAMETERS.ProcType.ToString(), PROC_TYPE.TEHAIIRAI_SEARCH.ToString());

                    // 作番
                    request.SetParams(SEARCH_REQUEST_PARAMETERS.Sakuban.ToString(), Txt_Sakuban.Text);
                    // 工事名
                    if(!string.IsNullOrWhiteSpace(Txt_kojiName.Text))
                        request.SetParams(SEARCH_REQUEST_PARAMETERS.KojiName.ToString(), Txt_kojiName.Text);
                    // 依頼日
                    if (!string.IsNullOrWhiteSpace(Txt_IraiDayFrom.Text))
                        request.SetParams(SEARCH_REQUEST_PARAMETERS.IraiDayFrom.ToString(), Txt_IraiDayFrom.Text);
                    // 依頼日
                    if (!string.IsNullOrWhiteSpace(Txt_IraiDayTo.Text))
                        request.SetParams(SEARCH_REQUEST_PARAMETERS.IraiDayTo.ToString(), Txt_IraiDayTo.Text);
                    // 依頼担当
                    if (!string.IsNullOrWhiteSpace(Txt_iraiTanto.Text))
                        request.SetParams(SEARCH_REQUEST_PARAMETERS.IraiTanto.ToString(), Txt_iraiTanto.Text);
                    // 号車
                    if (!string.IsNullOrWhiteSpace(Txt_bkName.Text))
                        request.SetParams(SEARCH_REQUEST_PARAMETERS.Bkname.ToString(),Txt_bkName.Text);
                    //営業所
                    if (!string.IsNullOrWhiteSpace(Txt_Eigyosho.Text))
                        request.SetParams(SEARCH_REQUEST_PARAMETERS.Eigyoshoname.ToString(), Txt_Eigyosho.Text);
                    // Waits for the post by reading Result, so the handler stays on the calling
                    // thread until the response arrives. Binding happens only when the post
                    // reports success.
                    if (request.DoPostAsync().Result)
                    {
                        // Results are bound only when the response message id is blank or equals
                        // this one id. Any other id leaves the list exactly as it was.
                        if (string.IsNullOrWhiteSpace(request.ResMessageId) || request.ResMessageId.Equals("S0005"))
                        {
                            // 手配依頼リスト
                            DataTable tehaiListDt = request.DeserializeObject<DataTable>(TEHAIIRAI_SEARCH_RESPONSE_PARAMETERS.TehaiList.ToString());
                            //Stecの列設定だけ取得するので、List用カラム設定データから、再度生成する
                            complementSakubanList(tehaiListDt);
                            // 取得データのバインド
                            Spr_SakubanList.DataSource = tehaiListDt;
                            SetSakubanKoban();
                            // Only the local reference is dropped; the table stays alive as the
                            // spread's data source.
                            tehaiListDt = null;
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// クリアボタンクリック時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Clear_Click(object sender, EventArgs e)
        {
            // Clears the search text boxes and empties the list rows; the column layout built by
            // InitSpread stays, so a later search binds into the same columns.
            try
            {
                // メッセージを消す
                StatusMessage = string.Empty;
                // 作番テキスト初期化
                Txt_Sakuban.Text = string.Empty;
                // 号車テキスト初期化
                Txt_bkName.Text = string.Empty;
             
                // The office filter box, which Btn_Search_Click sends under the Eigyoshoname key.
                Txt_Eigyosho.Text = string.Empty;

                Txt_kojiName.Text = string.Empty;

                Txt_iraiTanto.Text = string.Empty;

                // Setting RowCount to 0 on the next line removes the rows but keeps the column
                // setup.
                Txt_kojiName.Text = string.Empty;
                // 一覧の初期化を行う
                Spr_SakubanList.ActiveSheet.RowCount = 0;

            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        #region プライベートメソッド
        /// <summary>
        /// スプレッドのButonClickedイベントハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Spr_SakubanList_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // 押下された行の取得
            var selectRow = e.Row;


            // 選択した行の内容を保持する
            isSelectedSakuban = true;
            // Each read below uses the column index recorded by InitSpread and the row of the
            // clicked button. Cell Text is the displayed text, so each getter returns strings even
            // for price or date columns.
            selectedSakuban = Spr_SakubanList.ActiveSheet.Cells[selectRow, sakubanListColumnIndex.SAKUBAN].Text;
            selectedBkname = Spr_SakubanList.ActiveSheet.Cells[selectRow, sakubanListColumnIndex.BKNAME].Text;
            selectedKojiname = Spr_SakubanList.ActiveSheet.Cells[selectRow, sakubanListColumnIndex.KOJINAME].Text;
            selectedHontaikakaku = Spr_SakubanList.ActiveSheet.Cells[selectRow, sakubanListColumnIndex.HONTAIKAKAKU].Text;
            selectedTehaiiraiday = Spr_SakubanList.ActiveSheet.Cells[selectRow, sakubanListColumnIndex.TEHAIIRAIDAY].Text;
            selectedTehaiiraiTanto = Spr_SakubanList.ActiveSheet.Cells[selectRow, sakubanListColumnIndex.TEHAIIRAITANTO].Text;
            selecteKojiday = Spr_SakubanList.ActiveSheet.Cells[selectRow, sakubanListColumnIndex.KOJIDAY].Text;
            selectedUriagetuki = Spr_SakubanList.ActiveSheet.Cells[selectRow, sakubanListColumnIndex.URIAGETUKI].Text;
            selectedEigyoshocode = Spr_SakubanList.ActiveSheet.Cells[selectRow, sakubanListColumnIndex.EIGYOSHOCODE].Text;
            selectedEigyoshoname = Spr_SakubanList.ActiveSheet.Cells[selectRow, sakubanListColumnIndex.EIGYOSHONAME].Text;
            selectedSakanKubun = Spr_SakubanList.ActiveSheet.Cells[selectRow, sakubanListColumnIndex.SAKANKBN].Text;
            selectedNonyuti = Spr_SakubanList.ActiveSheet.Cells[selectRow, sakubanListColumnIndex.NONYUTI].Text;
            selectedKatashiki = Spr_SakubanList.ActiveSheet.Cells[selectRow, sakubanListColumnIndex.KATASHIKI].Text;
            selectedSQNO = Spr_SakubanList.ActiveSheet.Cells[selectRow, sakubanListColumnIndex.TI_SEQ_NO].Text;
            selectedTehaiiraitantoCode = Spr_SakubanList.ActiveSheet.Cells[selectRow, sakubanListColumnIndex.TEHAIIRAITANTOCODE].Text;
            selectedTistatus = Spr_SakubanList.ActiveSheet.Cells[selectRow, sakubanListColumnIndex.TI_STATE].Text;
            // Closing the form right after the fields are filled lets the caller read the getters
            // as soon as the dialog returns.
            this.Close();
        }

        /// <summary>
        /// 作番テキスト フォーカスアウト時の処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Txt_Sakuban_Leave(object sender, EventArgs e)
        {
            try
            {
                // Upper-cases the entered Sakuban on focus loss using the current culture, so
                // mixed-case input is sent in upper case.
                Txt_Sakuban.Text = Txt_Sakuban.Text.ToUpper();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// 検索バリデートチェック
        /// </summary>
        private void ValidateSearch()
        {
            // Clears earlier error colours on the form before the new check is made.
            Validator.ResetErrorColor(this);
            // 作番
            if (!string.IsNullOrEmpty(Txt_Sakuban.Text))
            {
                // An empty Sakuban skips this check; otherwise the text must pass the half-width
                // alphanumeric check, and the Sakuban label is used as the field name.
                Validator.ValidateHalfsizeAlphanumeric(DmsLanguage.GetText(LabelId.LBL_SAKUBAN), Txt_Sakuban);

            }
        }

        /// <summary>
        /// 作番マスタの作番を一覧の作番列にSETする。
        /// </summary>
        private void SetSakubanKoban()
        {
            // The cast assumes the data source is the DataTable bound by Btn_Search_Click, which
            // calls this method just after binding.
            var dataSource = (DataTable)Spr_SakubanList.DataSource;
            // For each row, copies the value in the TBM_SAKUBAN Sakuban column into the
            // SAKUBAN_LIST Sakuban column. Because rows are changed in place, the bound sheet
            // shows the change.
            foreach (DataRow row in dataSource.Rows)
            {
                // 作番を取得
                string sakuban = row[Const.TBM_SAKUBAN.SAKUBAN.ToString()].ToString();

                // 一覧_作番
                row[SAKUBAN_LIST.SAKUBAN.ToString()] = sakuban;

            }
        }
        /// <summary>
        /// 一覧の列を、列設定から再設定する
        /// </summary>
        /// <param name="dataTable"></param>
        private void complementSakubanList(DataTable dataTable)
        {
            // 列設定データから、バインド名を順に取得し、テーブルに列が存在しない場合は追加する
            // 列設定は重複不可でUnique扱いとする
            for (int i = 0; i < listConfAry.GetLength(0); i++)
            {
                // Bind names are treated as unique: a name listed twice in listConfAry still adds
                // only one column, because Contains is checked first.
                string bindName = listConfAry[i, (int)listConfIdx.LIST_BIND_ID];
                if (!dataTable.Columns.Contains(bindName))
                {
                    // Columns the response lacks are added empty, so each of the 17 columns bound
                    // by InitSpread finds a column by name. The hidden columns then read as empty
                    // text instead of failing.
                    dataTable.Columns.Add(new DataColumn(bindName));
                }
            }
        }
        /// <summary>
        /// 手配依頼一覧のカラムのバインダーです。
        /// </summary>
        private enum SAKUBAN_LIST
        {

            /// <summary>手配依頼リスト_作番</summary>
            SAKUBAN,

            // 手配依頼リスト_取込
            TORIKOMI,

            // 手配依頼リスト_BKNAME
            BKNAME,

            // 手配依頼リスト_工事名
            KOJINAME,

            // 手配依頼リスト_本体価格
            HONTAIKAKAKU,

            // 手配依頼リスト_手配依頼日
            TEHAIIRAIDAY,

            // 手配依頼リスト_手配依頼担当
            TEHAIIRAITANTO,

            // 手配依頼リスト_起票日
            KOJIDAY,

            // 手配依頼リスト_売上月
            URIAGETUKI,

            // 手配依頼リスト_営業所コード
            EIGYOSHOCODE,

            // 手配依頼リスト_営業所名
            EIGYOSHONAME,
            // 手配依頼リスト_作業区分
            SAKANKBN,
            // 手配依頼リスト_納入先
            NONYUTI,
            //型式
            KATASHIKI,
            // 手配依頼リスト_SQNO
            TI_SEQ_NO,
            //依頼担当コード
            TEHAIIRAITANTOCODE,
            //ステータス
            TI_STATE,


        }
        #endregion
    }
}
