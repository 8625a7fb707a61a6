/*
 * Declares the state and the on-screen controls of a Windows Forms screen derived from DmsBaseForm
 * that edits a 指示書 with a grid of detail rows. The state covers a detail column table built once
 * per instance, the screen mode, a revision number, status codes, several flags, and DataTables
 * for assy codes, revisions and instruction categories. The controls include a FarPoint Spread
 * grid, header text boxes and combo boxes, radio button pairs, file upload and progress widgets,
 * and action buttons. Fields without an initializer take their default, so reference fields start
 * null and flags start false.
 */
using DrawingManagement.Form;
using DrawingManagementCommon.FormControl;
using DrawingManagementParking.Common;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Newtonsoft.Json;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Button = System.Windows.Forms.Button;
using ComboBox = System.Windows.Forms.ComboBox;
using ContextMenuStrip = System.Windows.Forms.ContextMenuStrip;
using Image = System.Drawing.Image;
using ListViewItem = System.Windows.Forms.ListViewItem;
using TextBox = DrawingManagementCommon.FormControl.DmsTextBox;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// GP0002R_Shijisho / GP0002R 駐車場情報システムオーダー画面
    /// </summary>
    public partial class GP0002R_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// Built once per form instance by MeisaiColumns(), which must be static because an
        /// instance field initializer cannot call instance members. Initializers run before any
        /// constructor body, so the array already exists when the constructor starts. Being
        /// readonly, the reference cannot be replaced later, though its elements can still change.
        /// </summary>
        private readonly string[,] listConfAry = MeisaiColumns();

        /// <summary>
        /// As a const, this text is fixed at compile time and copied into every place that uses it,
        /// so changing it needs a rebuild of those callers.
        /// </summary>
        private const string BAD_CODE_TEHAI = "手配";

        /// <summary>
        /// Kept as the two-character string "99" rather than a number, so plain string equality
        /// treats "099" or " 99" as different values.
        /// </summary>
        private const string KAITEI_NG = "99";

        /// <summary>
        /// 初期表示時スプレッドデータ取得
        /// </summary>
        private bool isUpdated = false;

        /// <summary>
        /// ヘッダ用レコードID(画面間連携での指示書NO)
        /// </summary>
        private string recordIdShijishoHeader = "";

        /// <summary>
        /// Has no initializer, so it is null until a menu is assigned. The alias at the top pins
        /// this to the Windows Forms ContextMenuStrip even with the FarPoint namespaces imported.
        /// </summary>
        private ContextMenuStrip context;

        /// <summary>
        /// 画面の状態を保持する
        /// </summary>
        private ShijishoCommonFunc.GAMEN_MODE gamenMode;

        /// <summary>
        /// 作番再発行で開いたかどうか
        /// </summary>
        private bool isSaiban = false;

        // ※　カスタマイズ時…指示書No._仕様変更改訂No.枝番（枝番は0～9）
        private string kaiteiNo;

        // 指示書の承認ステータスを保持(表示名)
        private string shoninStatusCD;

        // 指示書の登録ステータスを保持(表示名)
        private string tourokuStatusCD;

        // 閉じるボタンを押したか
        private string isCheckOut;

        /// <summary>
        /// Its type is nested in ShijishoCommonFunc, the same class that supplies GAMEN_MODE.
        /// </summary>
        private ShijishoCommonFunc.MeisaiColumnIndex meisaiColumnIndex;

        // プレビューPDFか否か
        private bool isPreview = false;
        /// <summary>
        /// Has no initializer, so any member call on it before assignment throws
        /// NullReferenceException.
        /// </summary>
        private ShijishoCommonFunc fnc;
        /// <summary>
        /// Starts null rather than as an empty table, so code reading it must test for null first;
        /// the flag declared next starts false.
        /// </summary>
        private DataTable assyCodeList = null;
        private bool isAssyCodeSelectedChanged = false;
        /// <summary>
        /// Unlike the neighbouring tables it has no explicit initializer, but as a reference field
        /// it also starts null.
        /// </summary>
        private DataTable dataSource;
        private DataTable recordListKaitei = null;
        private DataTable kbnShijiKbnList = null;
        /// <summary>
        /// The only field here created with new, so it starts as an empty list that can be added to
        /// or enumerated without a null check.
        /// </summary>
        private List<string> noRequestList = new List<string>();

        /// <summary>
        /// Windows Forms component container; it has no initializer and starts null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public TableLayoutPanel Lay_Display;
        /// <summary>
        /// The FarPoint Spread grid that shows the detail rows; its cells are reached through the
        /// SheetView declared next.
        /// </summary>
        public DmsSpread Spr_ShijishoMeisai;
        public SheetView Spr_ShijishoMeisai_Sheet1;
        public TableLayoutPanel Lay_Top;
        public DmsLabel Lbl_ShijishoNo;
        public DmsRadioGroup Grp_SeisakuOrder;
        public DmsRadioGroup Grp_ShijishoHeader;
        public TableLayoutPanel Lay_Header;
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
        public FlowLayoutPanel Lay_Sakuban;
        public DmsTextBox Txt_Sakuban;
        public DmsTextBox Txt_Magoban;
        public DmsButton Btn_SakubanDaicho;
        public FlowLayoutPanel Lay_Daisu;
        public DmsLabel Lbl_DaisuDTitle;
        /// <summary>
        /// The daisu boxes are declared in D, C, B, A order, so source order here says nothing
        /// about their order on screen.
        /// </summary>
        public DmsTextBox Txt_DaisuD;
        public DmsLabel Lbl_DaisuCTitle;
        public DmsTextBox Txt_DaisuC;
        public DmsLabel Lbl_DaisuBTitle;
        public DmsTextBox Txt_DaisuB;
        public DmsLabel Lbl_DaisuATitle;
        public DmsTextBox Txt_DaisuA;
        public DmsLabel Lbl_KiboNokiTitle;
        public DmsDate Date_KiboNoki;
        public DmsLabel Lbl_HaifusakiTitle;
        public FlowLayoutPanel Lay_Haifusaki;
        public DmsLabel Lbl_HaifuHikae;
        /// <summary>
        /// Haifu boxes 2 to 9 each come as a pair of Txt_HaifuN and Txt_HaifuNName, while this
        /// hikae box has no name partner.
        /// </summary>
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
        public DmsLabel Lbl_DaisuTitle;
        public FlowLayoutPanel Lay_Jisshi;
        public DmsTextBox Txt_Jisshi;
        public DmsLabel Lbl_JisshiTitle;
        public DmsLabel Lbl_FuryoCode;
        public PictureBox Img_Tokki;
        public DmsTextBox Txt_Tokki;
        public DmsLabel Lbl_Tokki;
        public PictureBox Img_SeisakuOrder;
        public DmsCheckbox Chk_MaileHaishin;
        public DmsLabel Lbl_maileHaishin;
        /// <summary>
        /// Declared alongside Lbl_FuryoCode, which is its caption.
        /// </summary>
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
        public UcUploadAddedFiles Con_AddedFiles;
        /// <summary>
        /// Along with Pnl_WaitMessage and its two labels, this gives the form a way to show
        /// progress and a waiting status.
        /// </summary>
        public ProgressBar Pgb_Conversion;
        public FlowLayoutPanel Lay_SeihinKbn;
        public DmsComboBox Cmb_SeihinKbn;
        public DmsComboBox Cmb_Bunsho;
        public DmsLabel Lbl_Assy;
        public DmsComboBox Cmb_AssyCode;
        public DmsLabel Lbl_Kanri;
        public DmsComboBox Cmb_KanriCode;
        public DmsLabel Lbl_Suetsuke;
        /// <summary>
        /// Suetsuke, hoshu and tehai-shizi each place a pair of radio buttons in their own
        /// FlowLayoutPanel. Windows Forms treats radio buttons that share a parent as one group, so
        /// each panel allows exactly one checked choice.
        /// </summary>
        public FlowLayoutPanel Pnl_Suetsuke;
        public DmsRadioButton Rdb_SuetsukeHi;
        public DmsRadioButton Rdb_SuetsukeYo;
        public DmsLabel Lbl_Hoshu;
        public FlowLayoutPanel Pnl_Hoshu;
        public DmsRadioButton Rdb_HoshuHi;
        public DmsRadioButton Rdb_HoshuYo;
        public DmsLabel Lbl_HyomenShori;
        public DmsTextBox Txt_HyomenShori;
        public DmsComboBox Cmb_GenpinShori;
        public DmsLabel Lbl_TehaiShizi;
        public FlowLayoutPanel Pnl_TehaiShizi;
        public DmsRadioButton Rdb_TehaiShiziTotyu;
        public DmsRadioButton Rdb_TehaiShiziKanryo;
        public PictureBox Img_Sagyo;
        public DmsRadioGroup Grp_Sagyo;
        public TableLayoutPanel Lay_Sagyo;
        /// <summary>
        /// Sagyo areas A to D each have a Goki box and a Kanri box, from Txt_SagyoA_Goki through
        /// Txt_SagyoD_Kanri.
        /// </summary>
        public DmsLabel Lbl_SagyoA;
        public DmsLabel Lbl_SagyoC;
        public DmsLabel Lbl_SagyoA_Goki;
        public DmsLabel Lbl_SagyoC_Goki;
        public DmsLabel Lbl_SagyoA_Kanri;
        public DmsLabel Lbl_SagyoC_Kanri;
        public DmsLabel Lbl_SagyoB;
        public DmsLabel Lbl_SagyoD;
        public DmsLabel Lbl_SagyoB_Kanri;
        public DmsLabel Lbl_SagyoD_Kanri;
        public DmsTextBox Txt_SagyoA_Goki;
        public DmsTextBox Txt_SagyoC_Goki;
        public DmsTextBox Txt_SagyoA_Kanri;
        public DmsTextBox Txt_SagyoC_Kanri;
        public DmsTextBox Txt_SagyoB_Kanri;
        public DmsTextBox Txt_SagyoD_Kanri;
        public DmsButton Btn_BKSetsubiSearch;
        public DmsButton Btn_SakubanBKSearch;
        public DmsLabel Lbl_SagyoB_Goki;
        public DmsLabel Lbl_SagyoD_Goki;
        public DmsTextBox Txt_SagyoB_Goki;
        public DmsTextBox Txt_SagyoD_Goki;
        public DmsTextBox Txt_Haifu8Name;
        public DmsTextBox Txt_Haifu8;
        public DmsTextBox Txt_Haifu9Name;
        public DmsTextBox Txt_Haifu9;
        public DmsLabel Lbl_Sagyo;
        public DmsLabel Lbl_GenpinShori;
        /// <summary>
        /// The only private layout panel. Lay_Center_Left and every other panel are public.
        /// </summary>
        private TableLayoutPanel Lay_Center_Right;
    }
}
