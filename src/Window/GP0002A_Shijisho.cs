/*
 * A Windows Forms screen for creating instruction-document information. The constructor builds a
 * fixed column-definition table for the detail grid and creates a ShijishoCommonFunc helper bound
 * to this form. It registers a MeisaiColumnIndex with that helper and, outside design mode, hooks
 * the Shown event. The Shown handler closes the form when IsShow is false; otherwise it records
 * the default size, stretches the layout, sets a minimum size and hides the parent screen. A
 * second constructor runs the first one, then stores a header record id, which PARAM_ID returns;
 * ComplementMeisaiTable passes the column table and a caller's DataTable on to the helper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Net.Http;
using System.Windows.Forms;
using DrawingManagement;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementParking.Common;
using DrawingManagementParking.Const;
using DrawingManagementParking.Properties;
using FarPoint.Win.Spread;
using Newtonsoft.Json;
using static DrawingManagementParking.Common.ShijishoCommonFunc;

namespace DrawingManagementParking.Window
{
    /// <summary>
    ///     指図情報作成画面
    /// </summary>
    public partial class GP0002A_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// 備考の最大行数
        /// </summary>
        private const int maxLineBiko = 4;

        #region プロパティ

        /// <summary>
        /// 明細列定義
        /// </summary>
        private readonly string[,] listConfAry;

        #endregion

        #region メンバ変数

        /// <summary>
        /// 指図書情報更新フラグ
        /// </summary>
        private bool isUpdated;

        /// <summary>
        /// ヘッダレコードID
        /// </summary>
        private string recordIdShijishoHeader;

        /// <summary>
        /// コンテキストメニュー
        /// </summary>
        private ContextMenuStrip context;

        /// <summary>
        /// 画面モード
        /// </summary>
        private ShijishoCommonFunc.GAMEN_MODE gamenMode;

        /// <summary>
        /// 採番ボタンフラグ
        /// </summary>
        private bool isSaiban;

        /// <summary>
        /// 改訂No
        /// </summary>
        private string kaiteiNo;

        /// <summary>
        /// 承認状態_コード
        /// </summary>
        private string shoninStatusCD;

        /// <summary>
        /// 登録状態_コード
        /// </summary>
        private string tourokuStatusCD;

        /// <summary>
        /// 明細列定義情報
        /// </summary>
        private MeisaiColumnIndex meisaiColumnIndex;

        /// <summary>
        /// チェックアウト状態　0:チェックアウトしていない 1:チェックアウト 2:チェックアウト可能
        /// </summary>
        private string isCheckOut;

        /// <summary>
        /// プレビュー画面用ｃｓｖ出力
        /// </summary>
        private bool isPreview;

        /// <summary>
        /// 指図書共通処理クラス
        /// </summary>
        private ShijishoCommonFunc fnc;

        //DataTableを作成する
        private DataTable dataSource = new DataTable();
        /// <summary>
        /// Starts as an empty table rather than null, so code reading it before any data is loaded
        /// gets zero rows instead of a null reference.
        /// </summary>
        private DataTable recordListKaitei = new DataTable();

        /// <summary>
        /// No list is created here or in either constructor, so this field is null until something
        /// assigns it.
        /// </summary>
        private List<string> convExtensions;


        #endregion

        #region コントロール

        /// <summary>
        /// Starts as null; the constructors shown here never assign it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// The controls are public fields, so any code holding a reference to the form can read and
        /// change them directly. That includes the ShijishoCommonFunc instance, which is
        /// constructed with this.
        /// </summary>
        public TableLayoutPanel Lay_Display;
        /// <summary>
        /// The detail grid; its first sheet is held in Spr_ShijishoMeisai_Sheet1 below, and
        /// listConfAry describes the columns meant for its rows.
        /// </summary>
        public DmsSpread Spr_ShijishoMeisai;
        public SheetView Spr_ShijishoMeisai_Sheet1;
        public TableLayoutPanel Lay_Top;
        public DmsLabel Lbl_ShijishoNo;
        public DmsRadioGroup Grp_SeisakuOrder;
        public DmsRadioGroup Grp_ShijishoHeader;
        public TableLayoutPanel Lay_Header;
        public DmsTextBox Txt_Biko;
        public DmsLabel Lbl_GenzuTeiseiTitle;
        public TableLayoutPanel Lay_Header_TopRight;
        public DmsLabel Lbl_TourokuStatusTitle;
        public DmsLabel Lbl_ShoninStatusTitle;
        public DmsLabel Lbl_KatashikiTitle;
        public DmsLabel Lbl_NonyusakiTitle;
        public DmsLabel Lbl_KanrenShijishoTitle;
        public DmsTextBox Txt_HakkoRiyu;
        public DmsTextBox Txt_KanrenShijishoNo1;
        public DmsTextBox Txt_KanrenShijishoNo2;
        public DmsLabel Lbl_HakkoRiyuTitle;
        public DmsTextBox Txt_HakkoName;
        public DmsLabel Lbl_HakkoNameTitle;
        public DmsLabel Lbl_SakubanTitle;
        public DmsLabel Lbl_BunshoTitle;
        public DmsLabel Lbl_SeihinKbnTitle;
        public DmsCheckbox Chk_GenzuTeiseiSumi;
        public DmsCheckbox Chk_GenzuTeiseiMi;
        public DmsCheckbox Chk_GenzuTeiseiFuyo;
        public DmsCheckbox Chk_GenzuTeiseiHikaeSumi;
        public FlowLayoutPanel Lay_Sakuban;
        public DmsTextBox Txt_Sakuban;
        public DmsTextBox Txt_Magoban;
        public DmsButton Btn_SakubanDaicho;
        public DmsComboBox Cmb_SeihinKbn;
        public DmsComboBox Cmb_Bunsho;
        public FlowLayoutPanel Lay_Daisu;
        public DmsLabel Lbl_DaisuDTitle;
        public DmsTextBox Txt_DaisuD;
        public DmsLabel Lbl_DaisuCTitle;
        public DmsTextBox Txt_DaisuC;
        public DmsLabel Lbl_DaisuBTitle;
        public DmsTextBox Txt_DaisuB;
        public DmsLabel Lbl_DaisuATitle;
        public DmsTextBox Txt_DaisuA;
        public DmsLabel Lbl_KiboNokiTitle;
        public DmsDate Date_KiboNoki;
        public DmsLabel Lbl_BikoTitle;
        public DmsLabel Lbl_HaifusakiTitle;
        public FlowLayoutPanel Lay_Haifusaki;
        public DmsLabel Lbl_HaifuHikae;
        public DmsTextBox Txt_HaifuHikae;
        public DmsTextBox Txt_Haifu2;
        public DmsTextBox Txt_Haifu3;
        public DmsTextBox Txt_Haifu4;
        public DmsTextBox Txt_Haifu5;
        public DmsTextBox Txt_Haifu6;
        public TableLayoutPanel Lay_Center;
        public FlowLayoutPanel Lay_Center_Left;
        public DmsComboBox Cmb_MailHaishinGroup;
        public DmsLabel Lbl_mailTehaiGroup;
        public DmsButton Btn_TehaiIraiImport;
        public FlowLayoutPanel Lay_BtnBase;
        public DmsButton Btn_PreviewPDF;
        public DmsButton Btn_TempSave;
        public DmsButton Btn_Regist;
        public DmsButton Btn_CopyRequest;
        public DmsButton Btn_OutputCsv;
        public DmsButton Btn_ImportCSV;
        public DmsButton Btn_ImportShijishoExcel;
        public TableLayoutPanel Lay_SeisakuOrder;
        public DmsButton Btn_Saiban;
        public DmsLabel Lbl_TourokuStatusName;
        public DmsLabel Lbl_ShoninStatusName;
        public DmsTextBox Txt_Katashiki;
        public DmsTextBox Txt_Nonyusaki;
        public DmsLabel Lbl_ShijishoNoYobidashi;
        public DmsTextBox Txt_ShijishoNoYobidashi;
        public DmsButton Btn_ShijishoNoYobidashi;
        public DmsLabel Lbl_ShoniDateTitle;
        public DmsLabel Lbl_ShoninDate;
        public PictureBox Img_ShijishoHeader;
        public DmsLabel Lbl_ShijishoHeader;
        public DmsLabel Lbl_SeisakuOrder;
        public DmsLabel Lbl_View_Katashiki;
        public DmsTextBox Txt_View_Katashiki;
        public DmsButton Btn_DelLastRow;
        public DmsButton Btn_AddRow;
        public DmsLabel Lbl_RowAddDel;
        public DmsTextBox Txt_Haifu7;
        public DmsTextBox Txt_KanrenShijishoNo3;
        public TableLayoutPanel Lay_GenzuTeisei;
        public DmsLabel Lbl_DaisuTitle;
        public FlowLayoutPanel Lay_Jisshi;
        public DmsTextBox Txt_Jisshi;
        public DmsTextBox Txt_BuhinhyoNo;
        public DmsLabel Lbl_JisshiTitle;
        public DmsLabel Lbl_FuryoCode;
        public DmsLabel Lbl_BuhinhyoNo;
        public PictureBox Img_Tokki;
        public DmsTextBox Txt_Tokki;
        public DmsLabel Lbl_Tokki;
        public PictureBox Img_SeisakuOrder;
        public DmsCheckbox Chk_MaileHaishin;
        public DmsLabel Lbl_maileHaishin;
        public DmsComboBox Cmb_BadCode;
        public DmsTextBox Txt_Tehaiseqno;
        public FlowLayoutPanel Pnl_Mail;
        public DmsLabel Lbl_MaileHaishinMessage;
        public DmsLabel Lbl_Hanrei;
        public DmsPanel Pnl_WaitMessage;
        public DmsLabel Lbl_WaitMessage;
        public DmsLabel Lbl_WaitingStatus;
        public DmsTextBox Txt_Haifu2Name;
        public DmsTextBox Txt_Haifu3Name;
        public DmsTextBox Txt_Haifu4Name;
        public DmsTextBox Txt_Haifu5Name;
        public DmsTextBox Txt_Haifu6Name;
        public DmsTextBox Txt_Haifu7Name;
        public DmsLabel Lbl_ExcelFileTitle;
        public DrawingManagement.Form.UcUploadAddedFiles Con_AddedFiles;
        public ProgressBar Pgb_Conversion;
        /// <summary>
        /// Unlike the other control fields this one is private, so only code inside this class can
        /// reach it.
        /// </summary>
        private TableLayoutPanel Lay_Center_Right;

        #endregion

        #region コンストラクタ

        /// <summary>
        ///     指図情報作成画面
        /// </summary>
        /// <remarks>
        ///     変更点一覧画面から画面を呼び出す際のコンストラクタ
        /// </remarks>
        public GP0002A_Shijisho()
        {
            // Runs before anything else in the constructor, so the control fields are populated
            // before the helper is built around this form and before the Shown handler is
            // attached.
            InitializeComponent();
            #region 定義
            // Thirty-eight rows of six strings each: display label, field name, width as text, "0"
            // hidden or "1" shown, alignment name, and an ON/OFF flag. Sixteen rows are shown: the
            // item number, D to A, ZU, CODE, ZUBAN, SAGYO, attribute revision, HINMEI, ZAISHITSU,
            // KATASHIKI, BIKO, the row-add view flag and the arrangement-cancel view flag. The
            // other 22 are hidden. Field names come from two enums, SHIJISHO_MEISAI and
            // TBW_SHIJISHO_MEISAI, which are mixed within the table. Every row uses LEFT
            // alignment, and exactly six rows carry "ON": HINMEI, ZAISHITSU, KATASHIKI, BIKO,
            // SOZAI and SIAGE.
            listConfAry = new[,]
            {
                //表示名、フィールド名、幅、0:非表示,1:表示
                {
                    LabelId._000515.ToString(),
                    SHIJISHO_MEISAI.KOUBAN.ToString(),
                    "40",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000479.ToString(),
                    TBW_SHIJISHO_MEISAI.D.ToString(),
                    "20",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000478.ToString(),
                    TBW_SHIJISHO_MEISAI.C.ToString(),
                    "20",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000477.ToString(),
                    TBW_SHIJISHO_MEISAI.B.ToString(),
                    "20",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000476.ToString(),
                    TBW_SHIJISHO_MEISAI.A.ToString(),
                    "20",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000519.ToString(),
                    SHIJISHO_MEISAI.ZU.ToString(),
                    "30",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000705.ToString(),
                    TBW_SHIJISHO_MEISAI.CODE.ToString(),
                    "50",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000562.ToString(),
                    TBW_SHIJISHO_MEISAI.ZUBAN.ToString(),
                    "100",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000434.ToString(),
                    TBW_SHIJISHO_MEISAI.SAGYO.ToString(),
                    "35",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000206.ToString(),
                    SHIJISHO_MEISAI.ZOKUSEI_KAITEI_NO.ToString(),
                    "35",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000563.ToString(),
                    TBW_SHIJISHO_MEISAI.HINMEI.ToString(),
                    "150",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "ON"
                },
                {
                    LabelId._000564.ToString(),
                    TBW_SHIJISHO_MEISAI.ZAISHITSU.ToString(),
                    "100",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "ON"
                },
                {
                    LabelId._000724.ToString(),
                    TBW_SHIJISHO_MEISAI.KATASHIKI.ToString(),
                    "100",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "ON"
                },
                {
                    LabelId._000409.ToString(),
                    TBW_SHIJISHO_MEISAI.BIKO.ToString(),
                    "100",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "ON"
                },
                {
                    LabelId._000097.ToString(),
                    SHIJISHO_MEISAI.ROW_DEL_FLG_VIEW.ToString(),
                    "50",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000045.ToString(),
                    SHIJISHO_MEISAI.ROW_ADD_FLG_VIEW.ToString(),
                    "50",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000524.ToString(),
                    TBW_SHIJISHO_MEISAI.SOZAI.ToString(),
                    "75",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "ON"
                },
                {
                    LabelId._000525.ToString(),
                    TBW_SHIJISHO_MEISAI.SIAGE.ToString(),
                    "75",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "ON"
                },
                {
                    LabelId._000526.ToString(),
                    SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG_VIEW.ToString(),
                    "75",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000656.ToString(),
                    TBW_SHIJISHO_MEISAI.RECORD_ID.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    "改訂No（ヘッダ）",
                    TBW_SHIJISHO_MEISAI.SHIJISHO_KAITEI_NO.ToString(),
                    "70",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000657.ToString(),
                    TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000669.ToString(),
                    SHIJISHO_MEISAI.RECORD_ID_MEISAI.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000670.ToString(),
                    TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000671.ToString(),
                    TBW_SHIJISHO_MEISAI.ROW_ADD_FLG.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000672.ToString(),
                    TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    "内数A(内部値)",
                    TBW_SHIJISHO_MEISAI.UCHISU_A_FLG.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    "内数B(内部値)",
                    TBW_SHIJISHO_MEISAI.UCHISU_B_FLG.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    "内数C(内部値)",
                    TBW_SHIJISHO_MEISAI.UCHISU_C_FLG.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    "内数D(内部値)",
                    TBW_SHIJISHO_MEISAI.UCHISU_D_FLG.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000674.ToString(),
                    SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000675.ToString(),
                    SHIJISHO_MEISAI.ZUBAN_INFO_GET_FLG.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000676.ToString(),
                    TBW_SHIJISHO_MEISAI.BIFUZUMEN_FLG.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000678.ToString(),
                    SHIJISHO_MEISAI.DALETE_MARK.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000437.ToString(),
                    SHIJISHO_MEISAI.BUNSHO_SHURUI.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000682.ToString(),
                    SHIJISHO_MEISAI.SECURITY.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    LabelId._000683.ToString(),
                    SHIJISHO_MEISAI.FILE_FLG.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    "改訂No（レコード）",
                    TBW_SHIJISHO_MEISAI.KAITEI_NO.ToString(),
                    "70",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                }
            };

            #endregion
            // The helper receives this form itself. Because the second constructor chains to this
            // one, the helper and the column index exist before a header record id is stored.
            fnc = new ShijishoCommonFunc(this);
            // Created here before being handed to SetColumnIdxInfo, so that call always receives a
            // new, non-null instance, and the field keeps that same reference.
            this.meisaiColumnIndex = new MeisaiColumnIndex();
            // Registration happens once per form instance, right after the helper is created and
            // before the Shown handler is attached.
            this.fnc.SetColumnIdxInfo(this.meisaiColumnIndex);

            // When DesignMode is true, construction stops here. The column table, helper and
            // column index are already set up, but the Shown handler is never attached.
            if (DesignMode)
            {
                // Skipping the subscription means the permission check, resizing and parent hiding
                // in GP0002A_Shijisho_Shown do not run for this instance.
                return;
            }

            // 指示書作成画面初期化
            this.Shown += GP0002A_Shijisho_Shown;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks>
        ///     採番一覧画面から画面を呼び出す際のコンストラクタ
        /// </remarks>
        /// <param name="recordId">ヘッダレコードＩＤ</param>
        public GP0002A_Shijisho(string recordId) : this()
        {
            // The chained parameterless constructor has already run in full, so listConfAry, fnc
            // and meisaiColumnIndex are ready when the id is stored. PARAM_ID returns this value;
            // when the form is built with the parameterless constructor, the field stays null and
            // PARAM_ID returns null.
            this.recordIdShijishoHeader = recordId;
            // A bool field already defaults to false, so this assignment leaves the flag cleared
            // just as the parameterless constructor does.
            this.isSaiban = false;
        }


        /// <summary>
        /// 指示書作成画面初期化
        /// </summary>
        private void GP0002A_Shijisho_Shown(object sender, EventArgs e)
        {
            // Wraps the whole handler so any exception from the helper calls or from CommonAction
            // is passed to ShowException instead of leaving the Shown event unhandled.
            try
            {
                // 表示権限無かったらForm閉じる
                if (!IsShow)
                {
                    // IsShow is an auto-property that defaults to false. The creator of the form
                    // must set it to true before the form is shown; otherwise the form closes as
                    // soon as it appears.
                    Close();
                    // Returning right after Close skips the size recording, layout changes and
                    // parent hiding, so a form closed for lack of permission leaves the parent
                    // screen as it was.
                    return;
                }

                //デフォルトサイズを保存
                this.fnc.SetDefaultSizeInfo();

                // 当該レイアウトを拡張
                Lay_Display.Dock = DockStyle.Fill;
                // Runs after SetDefaultSizeInfo, so the size recorded as the default is the one
                // the form had when first shown, before docking and sizing settings change it.
                // With GrowOnly, automatic sizing could enlarge the form but never shrink it below
                // its content.
                AutoSizeMode = AutoSizeMode.GrowOnly;
                // Turning AutoSize off means the form's size is no longer driven by its content.
                // Lay_Display, now docked to Fill, stretches to whatever size the form is given.
                AutoSize = false;

                // Called after the docking and sizing changes, so the helper applies the minimum
                // size to the form in its final layout mode. It always passes true.
                this.fnc.SetDisplayMinSize(true);

                // 親画面を非表示にする
                CommonAction.SetParentToMain(this, false);
            }
            catch (Exception ex)
            {
                // Reports any failure from the steps above through the base form's ShowException.
                // The form stays open in whatever partial state it reached, for example docked but
                // with the parent still visible.
                ShowException(ex);
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 指図情報作成画面起動可能かどうか
        /// </summary>
        public bool IsShow { get; set; }

        /// <summary>
        /// DataKbn
        /// </summary>
        public string DataKbn => "K";

        /// <summary>
        /// ヘッダレコードID
        /// </summary>
        public string PARAM_ID => recordIdShijishoHeader;

        /// <summary>
        /// 明細テーブルを列定義で補完する
        /// </summary>
        /// <param name="dataTable">明細テーブル</param>
        private void ComplementMeisaiTable(DataTable dataTable)
        {
            // Hands the fixed column table together with the caller's DataTable to the helper. Any
            // change to the rows of listConfAry, including their order, names, widths or flags,
            // changes what the helper receives here.
            this.fnc.ComplementMeisaiTable(listConfAry, dataTable);
        }

        #endregion
    }
}
