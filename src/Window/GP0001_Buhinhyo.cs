/*
 * Implements the parts-list screen for one arrangement record, whose ID arrives through the
 * constructor and is exposed read-only through PARAM_ID. On load it first takes an update block on
 * that record, then styles and configures the detail grid (Spr_Result) and the revision grid
 * (Spr_Kaitei), logs the start action and runs the search. The block is released in a finally
 * step, so it is returned even when setup or search throws. Three import buttons each pick a file
 * (PDF, zip or xlsx), send extracted data to a web API and pass the reply to a matching check
 * routine. Resize handlers stretch both grids to the form size.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Util;
using DrawingManagementParking.Const;
using DrawingManagementParking.Excel;
using DrawingManagementParking.Services;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using static DrawingManagementParking.Services.ExcelService;
using Convert = System.Convert;
using DMCSTEC.Common;


namespace DrawingManagementParking.Window
{
    public partial class GP0001_Buhinhyo : DmsBaseForm
    {
        /// <summary>
        /// Read-only view of the record ID given to the constructor; no other member in this file
        /// assigns it.
        /// </summary>
        public string PARAM_ID
        {
            get
            {
                return receiveRecordId;
            }
        }

        public GP0001_Buhinhyo(string recordId)
        {
            InitializeComponent();

            // Stored after InitializeComponent, so anything that runs during designer setup still
            // sees a null record ID.
            this.receiveRecordId = recordId;
        }

        /// <summary>
        /// Colour pairs for row display states; gray background with white text and an aquamarine
        /// background are held as fields rather than constants.
        /// </summary>
        private Color DEL_BACK_COLOR = Color.Gray;
        private Color DEL_FORE_COLOR = Color.White;
        private Color CHANGE_BACK_COLOR = Color.Aquamarine;

        private string receiveRecordId; // 部品表一覧から受け取る手配IDを格納する。

        private string recordKaiteiNo; // 以前の帳票の改訂NOを格納する。
        private string displayKaiteiNo;

        /// <summary>
        /// Fixed header texts used when matching or writing spreadsheet cells and CSV titles.
        /// </summary>
        private const string CON_EXCEL_ZUBAN_M = "M";
        private const string CON_EXCEL_ZUBAN_F = "F";
        private const string CON_EXCEL_SAGYONAIYO = "WORK OUTLINE";
        private const string CON_EXCEL_KIJI = "REMARK";
        private const string CON_EXCEL_KOUBAN = "No.";
        /// <summary>
        /// The embedded newline makes this header text span two lines within one cell.
        /// </summary>
        private const string CON_EXCEL_KIGOU = "CHG.\nIDENT.";
        private const string CON_CSV_TITLE = "部品表データ";
        private const string CON_CSV_KANRI_NO = "【管理NO】";

        /// <summary>
        /// Detail row status codes held as strings, "0" through "4", so comparisons against grid or
        /// table values must use the same string form.
        /// </summary>
        private const string CON_MEISAI_STATUS_ENABLED = "0";
        private const string CON_MEISAI_STATUS_CHANGE = "1";
        private const string CON_MEISAI_STATUS_DELETE = "2";
        private const string CON_MEISAI_STATUS_DELETED_CHANGE = "3";
        private const string CON_MEISAI_STATUS_CHANGED_DELETE = "4";

        /// <summary>
        /// Names of extra grid columns that have no table column of their own; CON_COLUMN_IMAGE and
        /// CON_COLUMN_COPY_ORIGIN reappear as bound names in the column definition table.
        /// </summary>
        private const string CON_COLUMN_SECURITY = "Security";
        private const string CON_COLUMN_DOC_TYPE = "DocType";
        private const string CON_COLUMN_IMAGE = "Image";
        private const string CON_COLUMN_COPY_ORIGIN = "CopyOrigin";

        #region カラムインデックス

        // 明細の列インデックスを宣言する。(初期化して画面レイアウトが崩れることを防ぐ。)
        private int colIdx_KUMIZU = -1;
        private int colIdx_KOBAN = -1;
        private int colIdx_KAITEI_KIGO = -1;
        private int colIdx_KOJI_KBN = -1;
        private int colIdx_A = -1;
        private int colIdx_Zu = -1;
        private int colIdx_Zuban = -1;
        private int colIdx_SAGYO = -1;
        private int colIdx_BUHIN = -1;
        private int colIdx_ZAISHITSU = -1;
        private int colIdx_SOZAI_SUNPOU = -1;
        private int colIdx_BIKOU = -1;
        private int colIdx_MEISAI_ID = -1;
        private int colIdx_MEISAI_STATUS = -1;
        private int colIdx_RECORD_ID = -1;
        private int colIdx_KAITEI_NO = -1;
        private int colIdx_FILE_FLG = -1;
        private int colIdx_SECURITY = -1;
        private int colIdx_DOCTYPE = -1;
        private int colIdx_COPY_ORIGIN = -1;
        /// <summary>
        /// Pixel margins passed to the grid resize helpers: the bottom one when sizing the detail
        /// grid's height, the right one when sizing grid widths.
        /// </summary>
        private const int splBottomBuffer = 250;
        private const int screenRightBuffer = 50;

        // 改訂の列インデックスを宣言する。(初期化して画面レイアウトが崩れることを防ぐ。)
        private int colIdx_Kaitei_No = -1;
        private int colIdx_Kaitei_Meisai_ID = -1;
        private int colIdx_Kaitei_kaitei_Kigou = -1;
        private int colIdx_Kaitei_Raireki = -1;
        private int colIdx_Kaitei_Shijisho = -1;
        private int colIdx_Kaitei_Jisshi = -1;
        private int colIdx_Kaitei_Date = -1;
        private int colIdx_Kaitei_Name = -1;
        private int colIdx_Kaitei_Status = -1;

        #endregion カラムインデックス

        #region テーブルデータ

        /// <summary>
        /// Table data for the detail grid and the revision grid; both start empty and are created
        /// with the form.
        /// </summary>
        private DataTable recordList = new DataTable();
        private DataTable recordListKaitei = new DataTable();

        #endregion テーブルデータ

        private bool isReadOnly = true; // 参照のみのフラグ
        private int copyOriginalMeisaiId = -1; // 貼り付け元の明細IDを格納する

        #region 作業コントロール名

        /// <summary>
        /// Joined with a letter from workList, the label and text-box prefixes spell the names of
        /// the shown controls, for example "Txt_Work" plus "A" gives "Txt_WorkA".
        /// </summary>
        private const string CON_CONTROL_SURYO = "SURYO_";
        private const string CON_CONTROL_LABEL_WORK = "Lbl_Work";
        private const string CON_CONTROL_CHECK_WORK = "Chk_Work";
        private const string CON_CONTROL_TEXT_WORK = "Txt_Work";
        private const string CON_CONTROL_FLG = "_FLG";
        private const string CON_CONTROL_UCHISU = "UCHISU_";

        #endregion 作業コントロール名

        /// <summary>
        /// The four work letters, in order A to D, matching the four Lbl_Work and Txt_Work control
        /// pairs declared below.
        /// </summary>
        private List<string> workList = new List<string> { "A", "B", "C", "D" };

        #region 画像ファイル

        /// <summary>
        /// Expand and collapse icons loaded once from the project resources when the form is
        /// created.
        /// </summary>
        Image ImgPlus = Properties.Resources.expand; // プラス
        Image ImgMinus = Properties.Resources.collapse; // マイナス

        #endregion 画像ファイル

        #region ポップアップメニュー

        /// <summary>
        /// Right-click menus for the detail grid and the revision grid; they are only declared here
        /// and are null until assigned.
        /// </summary>
        ContextMenuStrip contextMeisai;
        ContextMenuStrip contextKaitei;

        #endregion ポップアップメニュー

        private int currentRowIdx = 0; // 選択されている行番号

        private const string CON_HEADER_SEIHIN_TEXT = "SeihinText";

        /// <summary>
        /// Held as the string "0" rather than a bool, so any test against it compares text.
        /// </summary>
        private string migrationHeaderFlg = "0"; // ヘッダ情報の移行判定フラグ

        private bool isShow = false; // 改訂情報の表示状態

        private bool isRyuyo = false; // 留用の有無

        private bool isUpdated = false; // 更新があったかどうか。

        #region ビューコンフィッグ

        /// <summary>
        /// エクセル出力の列定義
        /// </summary>
        private string[,] listConfAry = new string[,]
        {
            ////組図
            { TBW_E_BOM_MEISAI.KUMIZU.ToString(), TBW_E_BOM_MEISAI.KUMIZU.ToString(), "10", "0", "0" },
            ////明細ID
            { TBW_E_BOM_MEISAI.MEISAI_ID.ToString(), TBW_E_BOM_MEISAI.MEISAI_ID.ToString(), "99", "0", "0" },
            ////工番
            { LabelId.LBL_KOBAN.ToString(), TBW_E_BOM_MEISAI.KOBAN.ToString(), "40", "1", "0" },
            ////改訂記号
            { LabelId.LBL_KAITEI.ToString(), TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString(), "80", "1", "0" },
            ////数量D/W
            { LabelId.LBL_COL_SURYO_D.ToString(), TBW_E_BOM_MEISAI.SURYO_D.ToString(), "30", "1", "0" },
            ////数量C/W
            { LabelId.LBL_COL_SURYO_C.ToString(), TBW_E_BOM_MEISAI.SURYO_C.ToString(), "30", "1", "0" },
            ////数量B/W
            { LabelId.LBL_COL_SURYO_B.ToString(), TBW_E_BOM_MEISAI.SURYO_B.ToString(), "30", "1", "0" },
            ////数量A/W
            { LabelId.LBL_COL_SURYO_A.ToString(), TBW_E_BOM_MEISAI.SURYO_A.ToString(), "30", "1", "0" },
            ////工事区分
            { LabelId.LBL_KOJI_KBN.ToString(), TBW_E_BOM_MEISAI.KOJI_KBN.ToString(), "80", "1", "0" },
            ////画像
            { LabelId.LBL_FLAG.ToString(), CON_COLUMN_IMAGE, "20", "1", "0" },
            ////図番
            { LabelId.LBL_ZUBAN.ToString(), TBW_E_BOM_MEISAI.ZUBAN.ToString(), "120", "1", "0" },
            ////作業内容
            { LabelId.LBL_SAGYONAIYO.ToString(), TBW_E_BOM_MEISAI.SAGYOU.ToString(), "40", "1", "0" },
            ////品名
            { LabelId.LBL_HINMEI.ToString(), TBW_E_BOM_MEISAI.HINMEI.ToString(), "120", "1", "1" },
            ////材質
            { LabelId.LBL_ZAISHITSU.ToString(), TBW_E_BOM_MEISAI.ZAISHITSU.ToString(), "80", "1", "1" },
            ////素材寸法
            { LabelId.LBL_SOZAI_SUNPOU.ToString(), TBW_E_BOM_MEISAI.SUNPOU.ToString(), "150", "1", "1" },
            ////備考
            { LabelId.LBL_BIKOU.ToString(), TBW_E_BOM_MEISAI.BIKOU.ToString(), "200", "1", "1" },
            ////明細ステータス
            { TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString(), TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString(), "99", "0", "0" },
            ////手配ID
            { TBW_RECORD.RECORD_ID.ToString(), TBW_RECORD.RECORD_ID.ToString(), "99", "0", "0" },
            ////改訂NO
            { TBW_RECORD.KAITEI_NO.ToString(), TBW_RECORD.KAITEI_NO.ToString(), "99", "0", "0" },
            //// セキュリティ
            { CON_COLUMN_SECURITY, CON_COLUMN_SECURITY, "99", "0", "0" },
            //// 新規改訂種別
            { TBW_RECORD.NEW_CHANGE.ToString(), TBW_RECORD.NEW_CHANGE.ToString(), "99", "0", "0" },
            //// ドキュメント種類
            { CON_COLUMN_DOC_TYPE, CON_COLUMN_DOC_TYPE, "99", "0", "0" },
            //// 貼り付け取得元
            { CON_COLUMN_COPY_ORIGIN, CON_COLUMN_COPY_ORIGIN, "99", "0", "0" },
        };

        /// <summary>
        /// Revision grid column definitions; each row, like those in the detail table above, holds
        /// a header label key, the bound data column name, a width written as text and two "0"/"1"
        /// flags. The row order here is the column order, so inserting a row shifts every later
        /// index.
        /// </summary>
        private string[,] listKaiteiAry = new string[,]
        {
            ////改訂NO
            { TBW_E_BOM_KAITEI.KAITEI_NO.ToString(), TBW_E_BOM_KAITEI.KAITEI_NO.ToString(), "99", "0", "0" },
            ////明細ID
            { TBW_E_BOM_KAITEI.MEISAI_ID.ToString(), TBW_E_BOM_KAITEI.MEISAI_ID.ToString(), "99", "0", "0" },
            ////No
            { LabelId.LBL_KAITEI_NO.ToString(), TBW_E_BOM_KAITEI.KAITEI_KIGO.ToString(), "50", "1", "0" },
            ////履歴
            { LabelId.LBL_RAIREKI.ToString(), TBW_E_BOM_KAITEI.RAIREKI.ToString(), "200", "1", "1" },
            ////指示書
            { LabelId.LBL_NO.ToString(), TBW_E_BOM_KAITEI.SHIJISHO_NO.ToString(), "120", "1", "0" },
            ////実施
            { LabelId.LBL_JISSHIGOKI.ToString(), TBW_E_BOM_KAITEI.JISSHI_GOKI.ToString(), "120", "1", "1" },
            ////日付
            { LabelId.LBL_NITIJI.ToString(), TBW_E_BOM_KAITEI.TEISEI_DATE.ToString(), "80", "1", "0" },
            ////氏名
            { LabelId.LBL_SHIMEI.ToString(), TBW_E_BOM_KAITEI.TEISEI_USER_NAME.ToString(), "100", "1", "0" },
            ////審査状況
            { LabelId.LBL_SHISA_STATUS.ToString(), TBW_E_BOM_KAITEI.SINSA_JYOKYO.ToString(), "300", "1", "1" },
        };

        #endregion ビューコンフィッグ

        #region コントロール

        /// <summary>
        /// Designer-owned component container; it stays null until InitializeComponent assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DmsLabel Lbl_Zuban;
        private DmsLabel Lbl_Status;
        private DmsLabel Lbl_KaiteiNo;
        private DmsButton Btn_SaveTemp;
        private DmsButton Btn_PDFPreview;
        private DmsButton Btn_CheckIn;
        private DmsLabel Lbl_Seihin;
        private DmsComboBox Cmb_Seihin;
        private DmsLabel Lbl_Hinmei;
        private DmsTextBox Txt_Hinmei;
        private DmsTextBox Txt_Katashiki;
        private DmsLabel Lbl_Katashiki;
        private DmsButton Btn_Saiban;
        private PictureBox imgImport;
        private DmsSpread Spr_Result;
        private SheetView Spr_Result_Sheet1;
        private FlowLayoutPanel Lay_Work;
        private PictureBox imgWork;
        private TableLayoutPanel Lay_WorkCheck;
        private DmsLabel Lbl_WorkA;
        private DmsTextBox Txt_WorkA;
        private DmsLabel Lbl_WorkB;
        private DmsTextBox Txt_WorkB;
        private DmsLabel Lbl_WorkC;
        private DmsTextBox Txt_WorkC;
        private DmsLabel Lbl_WorkD;
        private DmsTextBox Txt_WorkD;
        private TableLayoutPanel Lay_Kaitei;
        private PictureBox imgKaitei;
        private DmsLabel Lbl_Import;
        private DmsLabel Lbl_Kaitei;
        private DmsSpread Spr_Kaitei;
        private SheetView Spr_Kaitei_Sheet1;
        private DmsLabel Lbl_Work;
        private TableLayoutPanel Lay_WorkBase;
        private TableLayoutPanel Lay_KaiteiHeader;
        private TableLayoutPanel Lay_ImportHeader;
        private TableLayoutPanel Lay_WorkHeader;
        private TableLayoutPanel Lay_KijiHeader;
        private DmsLabel Lbl_Kiji;
        private PictureBox imgKiji;
        private TableLayoutPanel Lay_Kiji;
        private DmsTextBox Txt_Kiji;
        private DmsButton Btn_OutputCSV;
        private TableLayoutPanel Lay_ImportBase;
        private DmsButton Btn_ImportExcel;
        private DmsButton Btn_ImportCSV;
        private DmsButton Btn_ImportShijisho;
        private TableLayoutPanel Lay_Screen;
        private TableLayoutPanel Lay_Header;
        private FlowLayoutPanel Lay_Button;
        private FlowLayoutPanel Lay_Import;
        private TableLayoutPanel Lay_Result;
        private FlowLayoutPanel Lay_Saiban;
        private DmsButton Btn_AddRow;
        private DmsButton Btn_DelLastRow;
        private DmsLabel Lbl_RowAddDel;
        private DmsLabel Lbl_DraftingName;
        private DmsLabel Lbl_DraftingDate;
        private DmsTextBox Txt_DraftingName;
        private DmsTextBox Txt_DraftingDate;
        private DmsButton Btn_Ryuyo;
        private TableLayoutPanel Lay_Main;

        #endregion コントロール

        #region ベース中間メソッド

        /// <summary>
        /// Load order matters: the update block is taken before any UI work, the grids are
        /// configured before the search, and the block and splash screen are released in finally
        /// whether or not setup succeeds.
        /// </summary>
        private async void GP0001_Buhinhyo_Load(object sender, EventArgs e)
        {
            // Timeout.Infinite is -1, so dt is one millisecond before the current time; the same
            // dt goes to both BlockUpdateAsync and SearchBuhinAsync.
            int blockMillesecond = System.Threading.Timeout.Infinite;
            DateTime dt = System.DateTime.Now.AddMilliseconds(blockMillesecond);
            // The block request covers a list holding just this screen's record ID, converted from
            // the string received in the constructor.
            RecordIdList = new List<long>();
            RecordIdList.Add(StringUtil.ToLong(receiveRecordId));
            bool bol = await BlockUpdateAsync(dt, BLOCK_GRP);
            // When the block cannot be obtained the form sets Cancel as its dialog result and
            // returns before the try, so the splash screen and block release below are not
            // touched.
            if (!bol)
            {
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            // Bringing the splash screen forward keeps it above the form while the slow setup and
            // search run.
            try
            {
                App.SplashScreen.BringToFront();

                #region 初期設定

                // フォント設定
                StyleInfo normalStyle = Spr_Result.GetStyleInfo((int)SheetArea.Normal, 0, 1);
                // Both grids take the same font for their normal cell area, built from the shared
                // default font name and size.
                normalStyle.Font = new Font(CON_DEF_FONT, CON_NORMAL_FONT_SIZE, FontStyle.Regular);
                Spr_Result_Sheet1.DefaultStyle = normalStyle; // コンテンツ領域のデフォルト

                // フォント設定
                StyleInfo normalStyle2 = Spr_Kaitei.GetStyleInfo((int)SheetArea.Normal, 0, 1);
                normalStyle2.Font = new Font(CON_DEF_FONT, CON_NORMAL_FONT_SIZE, FontStyle.Regular);
                Spr_Kaitei_Sheet1.DefaultStyle = normalStyle2; // コンテンツ領域のデフォルト

                // スプレッドの読み込み詳細設定
                // ブロックモード設定（貼り付けオペレーション用）
                Spr_Result_Sheet1.OperationMode = OperationMode.Normal;

                // 選択範囲の設定、スプレッド挙動設定
                Spr_Result.SetViewportLeftColumn(0, Spr_Result_Sheet1.Columns.Frozen.Count, Spr_Result_Sheet1.Columns.Count);
                // Viewport setup makes columns past the frozen ones the left scrolling area, and
                // editing mode is not kept on after a cell loses focus.
                Spr_Result.SetActiveViewport(0, 0, Spr_Result_Sheet1.Rows.Count);
                Spr_Result.EditModePermanent = false;
                // クイックソート解除
                Spr_Result_Sheet1.AllowColumnMove = false;
                Spr_Result_Sheet1.SortRule = SortRule.None;
                // Merges one cell in row 0 across two columns, starting at the column index equal
                // to the last column-header row index.
                Spr_Result_Sheet1.AddSpanCell(0, Spr_Result_Sheet1.ColumnHeader.RowCount - 1, 1, 2);

                // スプレッドの改訂詳細設定
                // ブロックモード設定（貼り付けオペレーション用）
                Spr_Kaitei_Sheet1.OperationMode = OperationMode.SingleSelect;

                // 選択範囲の設定、スプレッド挙動設定
                Spr_Kaitei.SetViewportLeftColumn(0, Spr_Kaitei_Sheet1.Columns.Frozen.Count, Spr_Kaitei_Sheet1.Columns.Count);
                Spr_Kaitei.SetActiveViewport(0, 0, Spr_Kaitei_Sheet1.Rows.Count);
                Spr_Kaitei.EditModePermanent = false;
                Spr_Kaitei_Sheet1.SortRule = SortRule.None;

                // 列ヘッダがダブルクリックされた場合、選択されていたセルあるいは範囲を変更したセルまたは範囲が解除され、ブロック全体が選択状態になる問題の回避
                Spr_Result.AllowSelectBlock = false;
                Spr_Kaitei.AllowSelectBlock = false;

                // Column setup runs after styles and behaviour flags are set, so the columns it
                // defines are built on that configuration.
                Spr_Result_SetColumn();
                Spr_Kaitei_SetColumn();


                // Writes a timing entry for the setup stage before the start action log is
                // written.
                GenericLog("既存の処理", DateTime.Now);

                // アクションログを出力する。
                PageList_Load(TransactionType.START);

                #endregion 初期設定

                // 改訂履歴なしの時は改訂履歴を非表示にする。
                if (!ShowFlgIsActive())
                {
                    this.Spr_Kaitei.Hide();
                    // このタイミングでサイズ変更発生
                    this.GP0001_Buhinhyo_SizeChanged(sender, e);
                }
                // 検索処理
                await SearchBuhinAsync(dt);

            }
            finally
            {
                // Passing true releases the block taken at the start of Load; because it sits in
                // finally it runs even if the search throws.
                BlockUpdate(BLOCK_GRP, true);
                App.CloseSplashScreen();
            }
            // After loading, a user whose authority value is "2" cannot add rows; the check runs
            // after the finally block, so it is skipped if Load throws.
            if (userInfo.Authority == "2")
            {
                Btn_AddRow.Enabled = false;
            }
        }

        /// <summary>
        /// Stops early when the form is minimized or the revision display flag is off; otherwise it
        /// scales the detail grid from the ratio of the form size to the auto-scale base size.
        /// </summary>
        private async void GP0001_Buhinhyo_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized || !ShowFlgIsActive())
            {
                return;
            }
            // For example, a form 1200 wide with a base width of 6 gives ratW = 200, and 210 is
            // then passed to the width helper.
            decimal ratW = Convert.ToDecimal(this.Size.Width) / this.AutoScaleBaseSize.Width;
            decimal ratH = Convert.ToDecimal(this.Size.Height) / this.AutoScaleBaseSize.Height;

            // 画面下部
            Spr_Base_HeightChange_Full(this.Spr_Result, ratH, splBottomBuffer);

            // 画面右端
            Spr_Base_WidthChange(this.Spr_Result, ratW + 10, screenRightBuffer);

            //「改訂は」一覧表示しない時は高さを調整する
            if (isShow == false)
            {
                // With the revision list hidden, its height is forced to zero so it takes no space
                // under the detail grid.
                Spr_Kaitei.Height = 0;
            }
        }

        /// <summary>
        /// The revision grid's right margin is its own X position plus screenRightBuffer, so its
        /// width follows the layout's left offset as well as the form width.
        /// </summary>
        private async void Lay_WorkBase_SizeChanged(object sender, EventArgs e)
        {
            // スプレッドの列幅を明細の左上に合わせ画面幅に合わせて調整する
            Spr_Base_WidthChange(Spr_Kaitei, 0, Spr_Kaitei.Location.X + screenRightBuffer);
        }

        /// <summary>
        /// Row addition and removal of the last row are delegated to AddRow and DelLastRow; the add
        /// button may already be disabled by the authority check in Load.
        /// </summary>
        private async void Btn_AddRow_Click(object sender, EventArgs e)
        {
            this.AddRow();
        }

        private async void Btn_DelLastRow_Click(object sender, EventArgs e)
        {
            this.DelLastRow();
        }

        /// <summary>
        /// On leaving the field, the typed date is replaced with the text returned by reEditDate,
        /// called with false as its second argument.
        /// </summary>
        private void Txt_DraftingDate_Leave(object sender, EventArgs e)
        {
            Txt_DraftingDate.Text = this.reEditDate(Txt_DraftingDate.Text, false);
        }

        /// <summary>
        /// 資料入力形式として標示指示書ファイルを読み込む
        /// </summary>
        private async void Btn_ImportShijisho_Click(object sender, EventArgs e)
        {
            // The base click handler runs first, before any file dialog is shown.
            base.CButtonR_Y_Click(sender, e);

            var dialog = new OpenFileDialog();
            dialog.Title = "ファイルを選択";
            dialog.Filter = "PDFまたはXplanファイル(*.pdf .xplan)|*.pdf; *.xplan";
            dialog.RestoreDirectory = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                //指示書ファイルの読み込み
                string filePath = dialog.FileName;
                // Only a path ending in lowercase "pdf" is processed; any other chosen file,
                // including the .xplan type the filter offers, leaves the method with no further
                // action.
                if (filePath.EndsWith("pdf"))
                {
                    // The PDF is loaded into a viewer control, shown in a modal document dialog,
                    // and only after that dialog closes is its data sent to the API and the
                    // returned table checked.
                    var axAcroPDF = new AxAcroPDF();
                    axAcroPDF.LoadFile(filePath);
                    var server = axAcroPDF.src;
                    DlgShowDocument dlg = new DlgShowDocument(server, axAcroPDF);
                    dlg.ShowDialog();
                    DataTable dt = await CommonService.PostAsync<DataTable>(Const.PathConst.GetAPIUrlOrit() + "P-602/2/0", AxAcroPDFLib2Hashtable(axAcroPDF, filePath));
                    ImportShijishoCheck(dt);
                }
            }
        }

        /// <summary>
        /// 資料入力形式として図研掲示板ファイルを読み込む
        /// </summary>
        private async void Btn_ImportCSV_Click(object sender, EventArgs e)
        {
            // Same start as the other import buttons: the base click handler runs, then a zip file
            // is chosen, starting from the application folder.
            base.CButtonR_Y_Click(sender, e);

            var dialog = new OpenFileDialog();
            dialog.Title = "ファイルを選択";
            dialog.Filter = "zipファイル(*.zip)|*.zip";

            var appPath = System.Windows.Forms.Application.StartupPath;
            dialog.InitialDirectory = appPath;
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                //zipファイル
                string filePath = dialog.FileName;
                var unzipPath = "";

                unzipPath = appPath + @"\unzip\" + Path.GetFileName(filePath).Replace(".zip", "");

                // The archive is extracted first; the setStructure folder is then created inside
                // the extracted folder as the destination for a nested archive's files.
                ZipUtil.ZipUnZip(filePath, unzipPath);

                //親フォルダを作る
                System.IO.Directory.CreateDirectory(unzipPath + @"\setStructure");

                //ファイル構造を整える
                //zipファイルの中にzipファイルがある場合
                string zipName = unzipPath.Split('\\')[unzipPath.Split('\\').Length - 1];
                // The restructuring runs only when the extracted folder holds a subfolder named
                // like the zip, and that subfolder holds a "dummy" folder; otherwise the extracted
                // tree is sent as it is.
                if (Directory.Exists(unzipPath + @"\" + zipName) && Directory.Exists(unzipPath + @"\" + zipName + @"\dummy"))
                {
                    //二つ目のzipを消す
                    if (System.IO.Directory.Exists(unzipPath + @"\.dsub_30"))
                    {
                        // The .dsub_30 folder is deleted recursively before the nested contents
                        // are moved.
                        System.IO.Directory.Delete(unzipPath + @"\.dsub_30", true);
                    }
                    // Of the nested folder's subfolders, only the one named zip name plus "0001"
                    // (for abc, "abc0001") is kept as the source; every other subfolder is deleted
                    // with its contents.
                    DirectoryInfo dirInfo = new DirectoryInfo(unzipPath + @"\" + zipName);
                    var dirs = dirInfo.GetDirectories();
                    var sourcePath = "";
                    foreach (var dir in dirs)
                    {
                        if (dir.Name == zipName + @"0001")
                        {
                            sourcePath = unzipPath + @"\" + zipName + @"\" + dir.Name;
                        }
                        else
                        {
                            //0001以外のディレクトリ削除
                            System.IO.Directory.Delete(unzipPath + @"\" + zipName + @"\" + dir.Name, true);
                        }
                    }
                    //二つ目のzip内のdummyディレクトリ以外を移動させる
                    foreach (var str in Directory.GetFiles(sourcePath))
                    {
                        // Files from the kept folder move into setStructure under their own names;
                        // File.Move throws if a file of that name is already there.
                        System.IO.File.Move(str, unzipPath + @"\setStructure\" + Path.GetFileName(str));

                    }
                    // Subfolders also move into setStructure, except "dummy", which is deleted;
                    // afterwards the whole nested folder is removed.
                    foreach (var str in Directory.GetDirectories(sourcePath))
                    {
                        if (Path.GetFileName(str) != @"dummy")
                        {
                            System.IO.Directory.Move(str, unzipPath + @"\setStructure\" + Path.GetFileName(str));
                        }
                        else
                        {
                            System.IO.Directory.Delete(str, true);
                        }
                    }
                    //つめたzipディレクトリの削除
                    System.IO.Directory.Delete(unzipPath + @"\" + zipName, true);
                }

                // The extracted folder's data is converted into request data and posted to the
                // API, and the reply table goes through ExtractBuhinhyoRequested before
                // ImportCsvCheck.
                DataTable dt = await CommonService.PostAsync<DataTable>(Const.PathConst.GetAPIUrlOrit() + "P-601/2/0", ExtractMultiInfo(ExtractDataBuhinhyoInfo(new ImportReqModel(string.Empty, unzipPath)) as ImportCADBuhinhyo));



                ImportCsvCheck(ExtractBuhinhyoRequested(dt));
            }
        }

        /// <summary>
        /// 資料入力形式として部品表ファイルを読み込む
        /// </summary>
        private async void Btn_ImportExcel_Click(object sender, EventArgs e)
        {
            // The base click handler runs before the xlsx file dialog opens.
            base.CButtonR_Y_Click(sender, e);

            var dialog = new OpenFileDialog();
            dialog.Title = "ファイルを選択";
            dialog.Filter = "xlsxファイル(*.xlsx)|*.xlsx";
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                //部品表ファイルの読み込み
                string fileName = dialog.FileName;
                // The request is built from the chosen workbook, the detail grid and the current
                // user's ID; the API reply is a single DataRow.
                DataRow dataRow = await CommonService.PostAsync<DataRow>(Const.PathConst.GetAPIUrlOrit() + "P-600/2/0", ExcelService.ExtractMultiInfo(ExcelService.ExtractDataBuhinhyoInfo(new ImportReqModel(fileName)) as ImportExcelBuhinhyo, Spr_Result, App.UserInfo.UserId));
                // The returned row is checked and then finished in that order, both calls
                // receiving the same DataRow.
                ImportExcelCheck(dataRow);
                ImportExcelFinish(dataRow);
            }
        }

        #endregion ベース中間メソッド

    }
}
