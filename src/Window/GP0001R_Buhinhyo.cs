/*
 * Holds the instance state of a partial Windows Forms class built on DmsBaseForm: constant section
 * labels, status codes, file extensions and control-name pieces, plus mutable column indexes,
 * record tables, flags and working lists. Every member of the partial class shares these fields as
 * the state of one form instance. PARAM_ID is the only member with behavior; it returns
 * receiveRecordId as it is at call time, so it yields null until that field is assigned.
 */
using DrawingManagementCommon.Common;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Log;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Validation;
using DrawingManagementParking.Data;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Newtonsoft.Json;
using NPOI.SS.Formula.Functions;
using NPOI.SS.UserModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    /// <summary>Partslist reading form</summary>
    public partial class GP0001R_Buhinhyo : DmsBaseForm
    {
        // パラメータID
        public string PARAM_ID => receiveRecordId;

        #region フィールド
        // 除去時フォント設定
        private Color DEL_BACK_COLOR = Color.LightGray;
        /// <summary>
        /// These colors are plain instance fields rather than const or readonly, so any member can
        /// reassign them, and the change affects only this form instance.
        /// </summary>
        private Color DEL_FORE_COLOR = Color.Red;
        private Color CHANGE_BACK_COLOR = Color.Cyan;

        // Excelデータ部の列名
        // LLの場合：明細終わり
        private const string CON_EXCEL_HINMEI = "品名";
        private const string CON_EXCEL_KATASHIKI = "型式";
        private const string CON_EXCEL_KAITEIRIREKI = "改訂履歴";
        /// <summary>
        /// Each section label has an end label made by appending 終わり, as 明細 and 明細終わり do; the two
        /// are distinct strings, so an exact comparison against one never matches the other.
        /// </summary>
        private const string CON_EXCEL_KAITEIRIREKI_END = "改訂履歴終わり";
        private const string CON_EXCEL_SAGYONAIYO = "作業内容";
        private const string CON_EXCEL_KIJI = "記事";
        private const string CON_EXCEL_MEISAI = "明細";
        private const string CON_EXCEL_MEISAI_END = "明細終わり";
        // EDの場合：改訂～備考まで
        private const string CON_EXCEL_KAITEI = "改訂";
        /// <summary>
        /// These four labels have no end counterparts, unlike the 改訂履歴 and 明細 pairs above.
        /// </summary>
        private const string CON_EXCEL_SAKUJYO = "削除";
        private const string CON_EXCEL_KUMIZU = "組図";
        private const string CON_EXCEL_BUHIN = "部品";

        // CSVタイトル文言
        private const string CON_CSV_TITLE = "部品表データ";

        // ステータス
        // 有効
        private const string CON_MEISAI_STATUS_ENABLED = "0";
        // 変更
        private const string CON_MEISAI_STATUS_CHANGE = "1";
        // 削除
        private const string CON_MEISAI_STATUS_DELETE = "2";
        // 削除→変更
        private const string CON_MEISAI_STATUS_DELETED_CHANGE = "3";
        // 変更→削除
        private const string CON_MEISAI_STATUS_CHANGED_DELETE = "4";

        // ファイル拡張子
        // エクセル
        private const string CON_EXCEL_EXTENTION_XLS = ".xls";
        /// <summary>
        /// Each extension includes its leading dot, the same form Path.GetExtension returns, for
        /// example ".xlsm" for Book1.xlsm. A value without the dot would not equal any of these.
        /// </summary>
        private const string CON_EXCEL_EXTENTION_XLSX = ".xlsx";
        private const string CON_EXCEL_EXTENTION_XLSM = ".xlsm";
        // PDF
        private const string CON_PDF_EXTENTION = ".pdf";

        // 組図入力文字
        private const string CON_KUMIZU_CHECK = "○";

        // fileinfoの列名
        private const string CON_COLUMN_SECURITY = "Security";
        /// <summary>
        /// These three constants are column names rather than display text, so they must match the
        /// column names exactly as spelled.
        /// </summary>
        private const string CON_COLUMN_DOC_TYPE = "DocType";
        private const string CON_COLUMN_IMAGE = "Image";

        // 作業欄スクロール調整用
        private const int splBottomBuffer = 250;  // 下部バッファ
        /// <summary>
        /// Both buffers are const, so the pixel values are compiled into every use and do not vary
        /// by screen size or DPI.
        /// </summary>
        private const int screenRightBuffer = 50; // 右端から50pxバッファ

        // コントロール名
        private const string CON_CONTROL_SURYO = "SURYO_";
        /// <summary>
        /// SURYO_ and UCHISU_ end with an underscore and _FLG begins with one, so joining a prefix
        /// to a key yields a single separator, for example SURYO_ + A gives SURYO_A.
        /// </summary>
        private const string CON_CONTROL_LAY_WORK = "Lay_Work";
        private const string CON_CONTROL_TEXT_WORK = "Txt_Work";
        private const string CON_CONTROL_FLG = "_FLG";
        private const string CON_CONTROL_UCHISU = "UCHISU_";

        // ヘッダキー名
        private const string CON_HEADER_SEIHIN_TEXT = "SeihinText";

        // 列名
        private const string CON_COLUMN_COPY_ORIGIN = "CopyOrigin";

        // データ受け取り用
        private const string CON_KAITEI_NO = "KaiteiNo";
        /// <summary>
        /// These names are keys, not indexes; ZokuseiKaiteiNo is distinct from KaiteiNo, so the
        /// record revision number and the derived-type revision number are held under separate
        /// names.
        /// </summary>
        private const string CON_SHONIN_DATE = "ShoninDate";
        private const string CON_HYOJUN = "Hyojun";
        private const string CON_COLUMN_ZOKUSEI_KAITEI_NO = "ZokuseiKaiteiNo";

        // シート名
        private const string CON_SHEET_NAME_HYOSHI = "_表紙取込用_";
        /// <summary>
        /// Both sheet names carry leading and trailing underscores, so an exact name match will not
        /// select a sheet titled 表紙取込用 or 明細取込用 that lacks them.
        /// </summary>
        private const string CON_SHEET_NAME_MEISAI = "_明細取込用_";

        // 取込チェック列名
        private const string CON_TORIKOMI_FLG = "TorikomiFlg";

        // 受領側から受け取った管理番号
        // 受取り用
        private string receiveRecordId;

        // 新規登録時
        // 改訂No.
        private string recordKaiteiNo;

        // 表示用
        private string displayKaiteiNo;

        // 受取り用
        private string recordRecordName = null;

        // 明細シートの列番号
        // 組図
        private int colIdx_KUMIZU;
        // 行データ
        // 項番
        private int colIdx_KOBAN;

        // 改訂記号
        private int colIdx_KAITEI_KIGO;

        // 工事区分
        private int colIdx_KOJI_KBN;
        // A～Z
        private int colIdx_A;
        /// <summary>
        /// There is one index per letter from A to Z, the same 26 letters that workList holds.
        /// Every int field defaults to 0 until assigned, so an unassigned index points at the first
        /// column.
        /// </summary>
        private int colIdx_B;
        private int colIdx_C;
        private int colIdx_D;
        private int colIdx_E;
        private int colIdx_F;
        private int colIdx_G;
        private int colIdx_H;
        private int colIdx_I;
        private int colIdx_J;
        private int colIdx_K;
        private int colIdx_L;
        private int colIdx_M;
        private int colIdx_N;
        private int colIdx_O;
        private int colIdx_P;
        private int colIdx_Q;
        private int colIdx_R;
        private int colIdx_S;
        private int colIdx_T;
        private int colIdx_U;
        private int colIdx_V;
        private int colIdx_W;
        private int colIdx_X;
        private int colIdx_Y;
        private int colIdx_Z;

        // 図面番号
        private int colIdx_Zu;
        // 図番
        private int colIdx_Zuban;

        // 作業内容
        private int colIdx_SAGYO;

        // 部品名称
        private int colIdx_BUHIN;

        // 材質
        private int colIdx_ZAISHITSU;
        // 素材寸法
        private int colIdx_SOZAI_SUNPOU;
        // 備考
        private int colIdx_BIKOU;
        // 明細ID
        private int colIdx_MEISAI_ID;

        // ステータス
        private int colIdx_MEISAI_STATUS;

        // 管理ID
        private int colIdx_RECORD_ID;

        // 改訂No.
        private int colIdx_KAITEI_NO;

        // ファイルフラグ
        private int colIdx_FILE_FLG;

        // セキュリティ
        private int colIdx_SECURITY;
        // DocType
        private int colIdx_DOCTYPE;


        // 派生型情報
        // 原型図管理番号
        private int colIdx_DELTA_NO;
        // 本体
        private int colIdx_HONTAI;
        // 工事
        private int colIdx_KOJI;
        // 保守
        private int colIdx_HOSYU;

        // 標準
        private int colIdx_HYOJUN;
        // 派生型 改訂No.
        private int colIdx_ZOKUSEI_KAITEI_NO;
        // 承認日
        private int colIdx_SHONIN_DATE;

        // 複写元
        private int colIdx_COPY_ORIGIN;

        // 改訂情報列数
        private int colIdx_Kaitei_No;
        /// <summary>
        /// These revision-table indexes also default to 0, so any two that are never assigned refer
        /// to the same column.
        /// </summary>
        private int colIdx_Kaitei_Meisai_ID;
        private int colIdx_Kaitei_kaitei_Kigou;
        private int colIdx_Kaitei_Raireki;
        private int colIdx_Kaitei_Shijisho;
        private int colIdx_Kaitei_Jisshi;
        private int colIdx_Kaitei_Date;
        private int colIdx_Kaitei_Name;
        private int colIdx_Kaitei_Status;

        /// <summary>
        /// This table is null until it is assigned, so reading its Rows before then throws
        /// NullReferenceException.
        /// </summary>
        private DataTable recordList;

        /// <summary>
        /// Revision rows are held in a separate table from recordList and have their own
        /// colIdx_Kaitei_ indexes.
        /// </summary>
        private DataTable recordListKaitei;

        // 読み取り専用フラグ
        private bool isReadOnly;

        // 作業名リスト
        private List<string> workList = new List<string>("A B C D E F G H I J K L M N O P Q R S T U V W X Y Z".Split(' '));

        // ＋ー画像
        private Image ImgPlus = DrawingManagementParking.Properties.Resources.expand;
        /// <summary>
        /// Both images are set in field initializers, which run before any constructor body, so
        /// they are available from the start of construction.
        /// </summary>
        private Image ImgMinus = DrawingManagementParking.Properties.Resources.collapse;

        // コンテキストメニュー
        private ContextMenuStrip contextMeisai;
        /// <summary>
        /// Neither menu has an initializer, so each stays null until it is created.
        /// </summary>
        private ContextMenuStrip contextKaitei;

        // 明細開いた時の行インデックス
        private int currentRowIdx;

        // 初回表示
        private bool isShow;

        // 流用押下フラグ
        private bool isRyuyo;

        // 更新フラグ
        private bool isUpdated;

        // EDIT用
        // 添付ファイル一時保存先パス
        private string attachSaveName;
        // 添付ファイル一時ファイル名
        private string attachTempName;
        // メインファイル名
        private string mainFileName;
        // チェックアウトユーザ
        private string checkOutUser;

        // 改訂No.が変更されているリスト
        private List<Dictionary<string, string>> kaiteiChangeList = new List<Dictionary<string, string>>();

        // 選択したExcelのシート一覧
        private List<string> dialogSelectSheets;

        // 派生型情報ロック用背景色
        private bool isCheckRdb;

        // 作業欄ラジオボタンチェック変更実行チェック
        private bool isWorksCheckedChangedExec;

        // 裏側で設定された改訂Noキー：変更先改訂No／値：現在の改訂No
        // メール送信時に改訂された更新内容を送信するのに使用
        private Dictionary<string, string> newKaiteiNo = new Dictionary<string, string>();

        /// <summary>
        /// These lists start empty rather than null, so Count reads 0 and iteration does nothing
        /// before any value is added.
        /// </summary>
        private List<string> hontaiValueList = new List<string>();
        private List<string> kojiValueList = new List<string>();
        private List<string> hosyuValueList = new List<string>();

        /// <summary>
        /// These strings are null until assigned, not empty, so comparing one with an empty string
        /// gives false before assignment.
        /// </summary>
        private string fileId;
        private string seihinKbnValue;
        // ドキュメントタイプ値
        private string docTypeValue;

        /// <summary>
        /// Two-dimensional arrays are rectangular, so every row has the same column count; both
        /// arrays are null until they are allocated.
        /// </summary>
        private string[,] listConfAry;
        private string[,] listKaiteiAry;

        #endregion

        #region コントロール
        /// <summary>
        /// This container has no initializer, so it stays null unless it is assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
    }
}
