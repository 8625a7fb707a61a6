/*
 * Declares the state and controls of one part of a partial WinForms form derived from DmsBaseForm.
 * The state covers values handed in and kept for later use, a header object with a bindable list
 * of detail rows, lookup tables, previous-value holders, a column-name-to-index map, and mode and
 * permission flags. No method is shown, so each field holds its initializer or the language
 * default (null, false, 0) until other code in the class assigns it. listConfAry is read through
 * the type name G8002PA_CopyRequest_N, so it is static there, and this readonly field points at
 * that same array object.
 */
using System.Collections.Generic;
using System.Data;
using DrawingManagementCommon.FormControl;
using FarPoint.Win.Spread;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using DrawingManagementParking.Common;
using DrawingManagementParking.Data;
using DrawingManagementCommon;
using System.ComponentModel;
using System.Net.Http;
using Newtonsoft.Json;
using FarPoint.Win;
using global::Stec.Common;
using NPOI.POIFS.Properties;
using FarPoint.Win.Spread.Model;
using static System.Net.WebRequestMethods;
using static DrawingManagementParking.Common.CopyRequestCommonFunc;
using NPOI.Util;

namespace DrawingManagementParking.Window
{
    public partial class G8002PR_CopyRequest_N : DmsBaseForm
    {
        /// <summary>明細の列設定（項目ID,列ID,列幅,ロック,表示,ボタン文言：空港と同じ列）</summary>
        private readonly string[,] listConfAry = G8002PA_CopyRequest_N.listConfAry;

        /// <summary>その他承諾者区分</summary>
        private readonly System.Collections.Generic.List<string> sonae = new System.Collections.Generic.List<string>() { "&1888&UO社詳細&0", "&1888&UO社内管理&0", "&1888&UO社外管理&0" };

        /// <summary>一括印刷ボタンの制御</summary>
        private bool isBtnCompBookBindingEnabled = false;

        /// <summary>
        /// The five string fields from here on are null until assigned, so code that concatenates,
        /// compares or passes them on has to allow for a form opened without them.
        /// </summary>
        private string _recordId_CopyRequest;  // 引き渡された複写依頼管理のレコードID
        private string _recordID_Shijisho;  // 指示書入力画面で使っていたIDを退避しておく(Excel出力に使用)
        private string _sagyo;  // 引き渡された依頼種類が複写依頼か作業依頼か（主に依頼一覧画面にて右クリック起動の場合に使用、退避しておく用）
        private string _sakuban;  // 引き渡されたSakubanと図番（図面出力プレビュー画面のSpreadPrintingで使用するため、退避しておく用）
        private string _seihinKbn;  // 引き渡された設計部品区分（図面出力プレビュー画面のSpreadPrintingで使用するため、退避しておく用）
        /// <summary>
        /// This int has no initializer, so it starts at 0; the value 1 from its trailing comment
        /// exists only if other code in the class stores it.
        /// </summary>
        private int _haifuCnt; // 印刷部数(初期値:1)
        /// <summary>
        /// Works with _ryuyoMeisai and ryuyoFlg below: the flag tells which source applies, and
        /// both reference fields start as null, unlike header and meisai, which are created at
        /// construction.
        /// </summary>
        private CopyRequestHeaderInfo _ryuyoHeader;   // 引き渡し情報がnull時に保留仕用
        private BindingList<CopyRequestMeisaiInfo> _ryuyoMeisai;  // 引き渡し情報がnull時に保留仕用
        /// <summary>
        /// A bool field, so it starts false (the "handed-in data present" meaning in its comment)
        /// until assigned.
        /// </summary>
        private bool ryuyoFlg;    // 保留使用フラグ true:引き渡し情報がない false:引き渡し情報(null以外)
        /// <summary>
        /// True once the initial load has succeeded and the form may be shown. While it is false,
        /// the Shown handler closes the form.
        /// </summary>
        private bool isShow;    // フォームを表示出来るか trueならできる

        /// <summary>
        /// Three lookup tables typed as System.Data.DataTable; they start null, so touching Rows or
        /// Columns before they are filled throws NullReferenceException.
        /// </summary>
        private DataTable productKbnList;
        private DataTable statusKbnList;
        private DataTable futanCodeList;
        /// <summary>
        /// The three previous-value strings start null and hold nothing until a first value is
        /// stored, so the first comparison against a current value sees null.
        /// </summary>
        private string zenkaitiKbn;     // 前回値持っておく用
        private string zenkaitiHaifu;     // 前回値持っておく用
        private string zenkaitiHaitatsu;     // 前回値持っておく用
                                            
        /// <summary>
        /// Created when the form object is built, so header and meisai are never null at
        /// construction, and other code can fill them without creating them first.
        /// </summary>
        CopyRequestHeaderInfo header = new CopyRequestHeaderInfo();
        /// <summary>
        /// A BindingList raises ListChanged when rows are added, removed or reset, so a control
        /// bound to meisai can follow the list without a manual refresh.
        /// </summary>
        BindingList<CopyRequestMeisaiInfo> meisai = new BindingList<CopyRequestMeisaiInfo>();

        /// <summary>
        /// The same type is imported by the using static directive above, so its static members can
        /// be called without qualification here, while instance members go through fnc, which stays
        /// null until assigned.
        /// </summary>
        CopyRequestCommonFunc fnc;

        /// <summary>
        /// Both menu items are built with the form, whether or not the context strip declared below
        /// has been created yet.
        /// </summary>
        private DmsToolStripMenuItem itemTenkai = new DmsToolStripMenuItem();
        private DmsToolStripMenuItem itemSort = new DmsToolStripMenuItem();

        private string _kaiteiNo;  // 改訂NOのロジックについて起案依頼書を流用する。
        private string kiboNoki;
        /// <summary>
        /// Public and not readonly, so other classes can read, change or replace the map. It holds
        /// 21 keys with the values 1 to 21 in a row, and no key maps to 0. The print-count keys
        /// come in groups of three per paper size, always in the order Buhinhyo, Shijisho, Meisai.
        /// Size An therefore starts at 3 + 3 × (n − 1): for A3 that is 3 + 6 = 9, so Buhinhyo is 9,
        /// Shijisho is 10 and Meisai is 11. Reading a key that is not in the map through the
        /// indexer throws KeyNotFoundException.
        /// </summary>
        public Dictionary<string, int> colIdxList = new Dictionary<string, int>() { 
            { "Col_InputDate", 1 }, {"Col_InputUser",  2}, {"Col_BuhinhyoPrintBusu_A1", 3}, {"Col_ShijishoPrintBusu_A1", 4}, {"Col_MeisaiPrintBusu_A1",  5}, 
            { "Col_BuhinhyoPrintBusu_A2", 6}, {"Col_ShijishoPrintBusu_A2", 7}, {"Col_MeisaiPrintBusu_A2",  8 }, { "Col_BuhinhyoPrintBusu_A3", 9 }, {"Col_ShijishoPrintBusu_A3",   10}, {"Col_MeisaiPrintBusu_A3", 11 }, 
            { "Col_BuhinhyoPrintBusu_A4", 12}, {"Col_ShijishoPrintBusu_A4", 13}, {"Col_MeisaiPrintBusu_A4",  14 }, { "Col_PrintPaperSize",        15}, {"Col_PrintBusu",                  16},
            { "Col_GenzukoSakuban",       17}, {"Col_GenzukoZuban",        18}, {"Col_GenzukoKoushinDate",       19 }, {"Col_GenzukoSeihonSizeKeiyku",        20}, { "Col_InputKbn", 21 } };

        /// <summary>
        /// These flags start false, so until they are assigned the form acts as if the user has no
        /// right to use the Genzuko menu and is not in read-only mode.
        /// </summary>
        private bool isGenzukoUser;  // 現図使用権限がある
        private bool isTalrabexPC;  // 出力担当のPCである
        private bool isReadOnlyMode;
        /// <summary>
        /// Protected, so derived forms can reach it; it is null until created.
        /// </summary>
        protected ContextMenuStrip context;

        private MODE gamenMode;
        private string coUserId;
        /// <summary>
        /// Starts false; stays so until other code in the class sets it.
        /// </summary>
        private bool isUpdated;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel Pnl_Display;
        private System.Windows.Forms.FlowLayoutPanel Pnl_Title;
        private DmsLabel Lbl_RecordName;
        private System.Windows.Forms.TableLayoutPanel Pnl_BasicInfo;
        private FlowLayoutPanel Pnl_RequestKbn;
        private DmsRadioButton Rad_IraiCopy;
        private DmsRadioButton Rad_IraiSagyo;
        private DmsLabel Lbl_HakkoDate;
        private DmsTextBox Txt_HakkoDate;
        private DmsLabel Lbl_HakkoUserName;
        private DmsTextBox Txt_HakkoUserName;
        private DmsLabel Lbl_Sakuban;
        /// <summary>
        /// Unlike most controls here, Txt_Sakuban, Txt_HutanCode, the spread and its first sheet
        /// are public, so code outside this class can read or change them directly.
        /// </summary>
        public DmsTextBox Txt_Sakuban;
        private DmsLabel Lbl_HutanCode;
        public DmsTextBox Txt_HutanCode;
        public DmsSpread Spr_Detail;
        /// <summary>
        /// A FarPoint SheetView, the sheet object that holds the spread's rows, columns and cell
        /// types.
        /// </summary>
        public SheetView Spr_Detail_Sheet1;
        private FlowLayoutPanel Pnl_BtnBase;
        private DmsButton Btn_Regist;
        private DmsButton Btn_Check;
        private DmsButton Btn_DelSameSonae;
        /// <summary>
        /// Public, so code outside the class can reach the settings panel and every control inside
        /// it.
        /// </summary>
        public System.Windows.Forms.TableLayoutPanel Pnl_Settings;
        private DmsLabel Lbl_Paper;
        private DmsLabel Lbl_Ori;
        private DmsLabel Lbl_Shiage;
        private DmsLabel Lbl_Daishi;
        private DmsLabel Lbl_OutputTarget;
        private DmsLabel Lbl_Hyojyunzu;
        private DmsLabel Lbl_Douitsu;
        private DmsLabel Lbl_Nyushukko;
        private DmsLabel Lbl_Henkyaku;
        private DmsLabel Lbl_DeliveryDate;
        private DmsLabel Lbl_Bikou;
        private DmsLabel Lbl_SeihonSize;
        private DmsLabel Lbl_HyoshiSakusei;
        private DmsLabel Lbl_InsatsuyoshiSize;
        private DmsLabel Lbl_Stamp;
        /// <summary>
        /// The fee label and textbox are public, as is Txt_Bikou, while Txt_DeliveryTime stays
        /// private.
        /// </summary>
        public DmsLabel Lbl_FeeEtc;
        public DmsTextBox Txt_FeeEtc;
        private DmsTextBox Txt_DeliveryTime;
        public DmsTextBox Txt_Bikou;
        private DmsCheckbox Chk_Suetsuke;
        private DmsCheckbox Chk_Seihon;
        private FlowLayoutPanel Pnl_PaperType;
        private DmsLabel Lbl_PaperType;
        private FlowLayoutPanel Pnl_Ori;
        /// <summary>
        /// Despite the Chk_ prefix, the Ori, Daishi, Hyojunzu, PrintSame, Nyushukko and Henkyaku
        /// choices are declared as DmsRadioButton; the Shiage, OutputTarget, Seihon, SeihonSize and
        /// Stamp choices are DmsCheckbox.
        /// </summary>
        private DmsRadioButton Chk_OriFuyo;
        private DmsLabel Lbl_OriSlash1;
        private DmsRadioButton Chk_OriFile;
        private DmsLabel Lbl_OriSlash2;
        private DmsRadioButton Chk_OriNormal;
        private FlowLayoutPanel Pnl_Shiage;
        /// <summary>
        /// Declared as DmsCheckbox, unlike the DmsRadioButton groups before and after it.
        /// </summary>
        private DmsCheckbox Chk_ShiageFuyo;
        private DmsLabel Lbl_ShiageSlash1;
        private DmsCheckbox Chk_Hodome;
        private DmsLabel Lbl_ShiageSlash2;
        private DmsCheckbox Chk_AnaAke;
        private FlowLayoutPanel Pnl_Daishi;
        private DmsRadioButton Chk_DaishiFuyo;
        private DmsLabel Lbl_DaishiSlash1;
        private DmsRadioButton Chk_Daishi;
        private DmsLabel Lbl_DaishiSlash2;
        private DmsRadioButton Chk_Vinyl;
        private DmsLabel Lbl_DaishiSlash3;
        private DmsRadioButton Chk_DaishiFile;
        private DmsLabel Lbl_DaishiLeftKakko;
        /// <summary>
        /// The only textbox among the Daishi choices; it sits between the two bracket labels.
        /// </summary>
        private DmsTextBox Txt_DaishiColor;
        private DmsLabel Lbl_DaishiRightKakko;
        private DmsLabel Lbl_DaishiColor;
        private FlowLayoutPanel Pnl_OutputTarget;
        /// <summary>
        /// The four output-target choices are DmsCheckbox fields, not DmsRadioButton fields.
        /// </summary>
        private DmsCheckbox Chk_Unspecified;
        private DmsLabel Lbl_OutputTargetSlash1;
        private DmsCheckbox Chk_Hontai;
        private DmsLabel Lbl_OutputTargetSlash2;
        private DmsCheckbox Chk_Koji;
        private DmsLabel Lbl_OutputTargetSlash3;
        private DmsCheckbox Chk_Hosyu;
        private FlowLayoutPanel Pnl_Hyojunzu;
        private DmsRadioButton Chk_HyojunzuFuyo;
        private DmsLabel Lbl_HyojunzuSlash;
        private DmsRadioButton Chk_HyojunzuYo;
        private FlowLayoutPanel Pnl_PrintSame;
        /// <summary>
        /// Both print-same choices are public, so code outside the class can set or read them.
        /// </summary>
        public DmsRadioButton Chk_NoPrintSame;
        private DmsLabel Lbl_SlashPrintSame;
        public DmsRadioButton Chk_DoPrintSame;
        private FlowLayoutPanel Pnl_Nyushukko;
        private DmsRadioButton Chk_NyushukkoFuyo;
        private DmsLabel Lbl_NyushukkoSlash;
        private DmsRadioButton Chk_Nyuko;
        private DmsLabel Lbl_NyushukkoSlash2;
        private DmsRadioButton Chk_Syukko;
        private FlowLayoutPanel Pnl_Henkyaku;
        private DmsRadioButton Chk_HenkyakuFuyo;
        private DmsLabel Lbl_HenkyakuSlash;
        private DmsRadioButton Chk_HenkyakuYo;
        private DmsLabel Lbl_HenkyakuMessage;
        private FlowLayoutPanel Pnl_Seihon;
        private DmsCheckbox Chk_CrossSeihon;
        private DmsLabel Lbl_SeihonSlash1;
        private DmsCheckbox Chk_SebariSeihon;
        private DmsLabel Lbl_SeihonSlash2;
        private DmsCheckbox Chk_Manual;
        private FlowLayoutPanel Pnl_SeihonSize;
        /// <summary>
        /// Only three size choices are declared for Seihon, A1 to A3, with no A4 box.
        /// </summary>
        private DmsCheckbox Chk_SeihonSizeA1;
        private DmsLabel Lbl_SeihonSizeSlash1;
        private DmsCheckbox Chk_SeihonSizeA2;
        private DmsLabel Lbl_SeihonSizeSlash2;
        private DmsCheckbox Chk_SeihonSizeA3;
        private DmsLabel dmsLabel27;
        private System.Windows.Forms.TableLayoutPanel Pnl_HyoushiSakusei;
        private DmsButton Btn_Sakusei;
        private FlowLayoutPanel Pnl_Stamp;
        /// <summary>
        /// Five stamp choices, each a separate DmsCheckbox, split up by slash labels.
        /// </summary>
        private DmsCheckbox Chk_StampDate;
        private DmsLabel Lbl_StampSlash1;
        private DmsCheckbox Chk_StampSonae;
        private DmsLabel Lbl_StampSlash2;
        private DmsCheckbox Chk_StampCorrection;
        private DmsLabel Lbl_StampSlash3;
        private DmsCheckbox Chk_StampReference;
        private DmsLabel Lbl_StampSlash4;
        private DmsCheckbox Chk_StampEibun;
        private System.Windows.Forms.TableLayoutPanel Pnl_SizeColumn;
        /// <summary>
        /// Each of the four column labels, A1 to A4, has its own Lbl_MoveRight label next to it in
        /// the field list.
        /// </summary>
        private DmsLabel Lbl_ColumnA1;
        private DmsLabel Lbl_MoveRightA1;
        private DmsLabel Lbl_ColumnA2;
        private DmsLabel Lbl_MoveRightA2;
        private DmsLabel Lbl_ColumnA3;
        private DmsLabel Lbl_MoveRightA3;
        private DmsLabel Lbl_ColumnA4;
        private DmsLabel Lbl_MoveRightA4;
        private System.Windows.Forms.TableLayoutPanel Pnl_SizeRow;
        private DmsLabel Lbl_RowA1;
        private DmsLabel Lbl_RowA2;
        private DmsLabel Lbl_RowA3;
        private DmsLabel Lbl_RowA4;
        private System.Windows.Forms.TableLayoutPanel Pnl_PrintPaperSize;
        /// <summary>
        /// Sixteen public checkboxes, one for every pairing AxtoAy with x and y each running from
        /// A1 to A4, so outside code can read or set any pairing.
        /// </summary>
        public DmsCheckbox Chk_PrintPaperSizeA1toA1;
        public DmsCheckbox Chk_PrintPaperSizeA1toA2;
        public DmsCheckbox Chk_PrintPaperSizeA1toA3;
        public DmsCheckbox Chk_PrintPaperSizeA1toA4;
        public DmsCheckbox Chk_PrintPaperSizeA2toA1;
        public DmsCheckbox Chk_PrintPaperSizeA2toA2;
        public DmsCheckbox Chk_PrintPaperSizeA2toA3;
        public DmsCheckbox Chk_PrintPaperSizeA2toA4;
        public DmsCheckbox Chk_PrintPaperSizeA3toA1;
        public DmsCheckbox Chk_PrintPaperSizeA3toA2;
        public DmsCheckbox Chk_PrintPaperSizeA3toA3;
        public DmsCheckbox Chk_PrintPaperSizeA3toA4;
        public DmsCheckbox Chk_PrintPaperSizeA4toA1;
        public DmsCheckbox Chk_PrintPaperSizeA4toA2;
        public DmsCheckbox Chk_PrintPaperSizeA4toA3;
        public DmsCheckbox Chk_PrintPaperSizeA4toA4;
        private FlowLayoutPanel Pnl_ConfigExCol;
        /// <summary>
        /// Public, so code outside the class can change the image or hook its events.
        /// </summary>
        public System.Windows.Forms.PictureBox Img_Config;
        private DmsLabel Lbl_Config;
        private System.Windows.Forms.TableLayoutPanel Pnl_BusuInfo;
        /// <summary>
        /// Each count row has a private base textbox and four public ones suffixed _A1 to _A4:
        /// Txt_BusuAll, Txt_BusuShijisho and Txt_BusuBuhinhyoAndShijisho all follow this layout.
        /// </summary>
        private DmsTextBox Txt_BusuAll;
        public DmsTextBox Txt_BusuAll_A1;
        public DmsTextBox Txt_BusuAll_A2;
        public DmsTextBox Txt_BusuAll_A3;
        public DmsTextBox Txt_BusuAll_A4;
        /// <summary>
        /// Four public per-size count textboxes, one each for A1 to A4.
        /// </summary>
        public DmsTextBox Txt_CountA1;
        public DmsTextBox Txt_CountA2;
        public DmsTextBox Txt_CountA3;
        public DmsTextBox Txt_CountA4;
        private DmsTextBox Txt_BusuShijisho;
        public DmsTextBox Txt_BusuShijisho_A1;
        public DmsTextBox Txt_BusuShijisho_A2;
        public DmsTextBox Txt_BusuShijisho_A3;
        public DmsTextBox Txt_BusuShijisho_A4;
        /// <summary>
        /// The completed and remaining print-count textboxes are both public.
        /// </summary>
        public DmsTextBox Txt_CompletePrintBusu;
        public DmsTextBox Txt_RemainBusu;
        private DmsTextBox Txt_BusuBuhinhyoAndShijisho;
        public DmsTextBox Txt_BusuBuhinhyoAndShijisho_A1;
        public DmsTextBox Txt_BusuBuhinhyoAndShijisho_A2;
        public DmsTextBox Txt_BusuBuhinhyoAndShijisho_A3;
        public DmsTextBox Txt_BusuBuhinhyoAndShijisho_A4;
        private FlowLayoutPanel Pnl_BusuTitle;
        private DmsLabel Lbl_Busu;
        private DmsLabel Lbl_BasicInfo;
        private FlowLayoutPanel Pnl_MeisaiTitle;
        private DmsLabel Lbl_Meisai;
        public System.Windows.Forms.TableLayoutPanel Pnl_SimpleInfo;
        private System.Windows.Forms.TableLayoutPanel Pnl_SettingInfo;
        /// <summary>
        /// Every Lbl_Info…Title label in this panel has a matching Lbl_Info…Value label, sixteen
        /// pairs in all, counting the Color pair declared further down.
        /// </summary>
        private DmsLabel Lbl_InfoPaperTitle;
        private DmsLabel Lbl_InfoOriTitle;
        private DmsLabel Lbl_InfoPaperValue;
        private DmsLabel Lbl_InfoOriValue;
        private DmsLabel Lbl_InfoHodomeTitle;
        private DmsLabel Lbl_InfoAnaAkeTitle;
        private DmsLabel Lbl_InfoHodomeValue;
        private DmsLabel Lbl_InfoAnaAkeValue;
        private DmsLabel Lbl_InfoDaishiTitle;
        private DmsLabel Lbl_InfoBuhinhyoTitle;
        private DmsLabel Lbl_InfoDaishiValue;
        private DmsLabel Lbl_InfoBuhinhyoValue;
        private DmsLabel Lbl_InfoHyojyunzuTitle;
        private DmsLabel Lbl_InfoDouitsuTitle;
        private DmsLabel Lbl_InfoHyojyunzuValue;
        private DmsLabel Lbl_InfoDouitsuValue;
        private DmsLabel Lbl_InfoNyusyukoTitle;
        private DmsLabel Lbl_InfoHenkyakuTitle;
        private DmsLabel Lbl_InfoNyusyukoValue;
        private DmsLabel Lbl_InfoHenkyakuValue;
        private DmsLabel Lbl_InfoSuetsukeTitle;
        private DmsLabel Lbl_InfoSuetsukeValue;
        private DmsLabel Lbl_InfoSeihonShuruiTitle;
        private DmsLabel Lbl_InfoSeihonSizeTitle;
        private DmsLabel Lbl_InfoSeihonShuruiValue;
        private DmsLabel Lbl_InfoSeihonSizeValue;
        private DmsLabel Lbl_InfoPaperSizeTitle;
        private DmsLabel Lbl_InfoPaperSizeValue;
        private DmsLabel Lbl_InfoStampTitle;
        private DmsLabel Lbl_InfoStampValue;
        private FlowLayoutPanel Pnl_PrintBusu;
        /// <summary>
        /// Public, so the print count shown here can be read or set from outside the class.
        /// </summary>
        public DmsTextBox Txt_PrintBusu;
        private FlowLayoutPanel Pnl_BrainTech;
        private DmsButton Btn_Output1;
        private DmsButton Btn_Output2;
        private DmsButton Btn_Print;
        private FlowLayoutPanel Pnl_BtnRegist;
        /// <summary>
        /// A separate bool field named after this button, isBtnCompBookBindingEnabled, is declared
        /// above and starts false.
        /// </summary>
        private DmsButton Btn_CompBookBinding;
        private DmsButton Btn_NyukoRegist;
        private DmsButton Btn_NyukoConfirm;
        private FlowLayoutPanel Pnl_RowControl;
        private DmsLabel Lbl_RowAddDel;
        private DmsButton Btn_AddRow;
        private DmsButton Btn_DelLastRow;
        private FlowLayoutPanel Pnl_BasicInfoTitle;
        private DmsLabel dmsLabel2;
        private DmsLabel Lbl_InfoColorTitle;
        private DmsLabel Lbl_InfoColorValue;
        private DmsLabel Lbl_GenzukoMenu;
        private DmsLabel Lbl_PrintBusu;
        /// <summary>
        /// These labels cover the same three kinds per size, Meisai, Shijisho and BuhinhyoShijisho,
        /// for A1 to A4, which are also the three count kinds per size in the colIdxList keys.
        /// </summary>
        private DmsLabel Lbl_MeisaiPrintBusu_A1;
        private DmsLabel Lbl_ShijishoPrintBusu_A1;
        private DmsLabel Lbl_BuhinhyoShijishoPrintBusu_A1;
        private DmsLabel Lbl_MeisaiPrintBusu;
        private DmsLabel Lbl_BuhinhyoShijishoPrintBusu;
        private DmsLabel Lbl_ShijishoPrintBusu;
        private DmsLabel Lbl_ShijishoPrintBusu_A2;
        private DmsLabel Lbl_BuhinhyoShijishoPrintBusu_A2;
        private DmsLabel Lbl_MeisaiPrintBusu_A2;
        private DmsLabel Lbl_ShijishoPrintBusu_A3;
        private DmsLabel Lbl_BuhinhyoShijishoPrintBusu_A3;
        private DmsLabel Lbl_MeisaiPrintBusu_A3;
        private DmsLabel Lbl_ShijishoPrintBusu_A4;
        private DmsLabel Lbl_BuhinhyoShijishoPrintBusu_A4;
        private DmsLabel Lbl_MeisaiPrintBusu_A4;
        private DmsLabel Lbl_BuhinhyoShijishoBusuMeisai;
        private DmsLabel Lbl_ShijishoBusuMeisai;
        private DmsLabel Lbl_MeisaiBusuMeisai;
        private DmsLabel Lbl_CountA1;
        private DmsLabel Lbl_CountA2;
        private DmsLabel Lbl_CountA3;
        private DmsLabel Lbl_CountA4;
        /// <summary>
        /// Labels in the print-count area; Lbl_CompletePrintBusu and Lbl_RemainBusu go with the two
        /// public textboxes of the same names.
        /// </summary>
        private DmsLabel Lbl_TotalPrintCount;
        private DmsLabel Lbl_GenzukoKomoku;
        private DmsLabel Lbl_CompletePrintBusu;
        private DmsLabel Lbl_RemainBusu;
        private System.Windows.Forms.TableLayoutPanel Pnl_Btn;
        private DmsButton Btn_Ryuyou;
        private DmsLabel Lbl_Status;
        private DmsLabel Lbl_RequestType;
        private DmsLabel Lbl_ProductKbn;
        private DmsLabel Lbl_HyoushiSakusei;
        private DmsLabel Lbl_Tel;
        /// <summary>
        /// Public, along with Cmb_ProductKbn and Txt_Haitatsusaki below, so outside code can read
        /// or set them.
        /// </summary>
        public DmsTextBox Txt_Tel;
        public DmsComboBox Cmb_ProductKbn;
        private DmsCheckbox Chk_Kaisyu;
        private DmsLabel Lbl_SuetsukeComment;
        /// <summary>
        /// Public textbox for the Haitatsusaki entry; its label follows as a private field.
        /// </summary>
        public DmsTextBox Txt_Haitatsusaki;
        private DmsLabel Lbl_Haitatsusaki;
    }
}
