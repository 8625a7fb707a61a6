/*
 * Shared helper for the two instruction-sheet screen forms, GP0002A_Shijisho and GP0002R_Shijisho;
 * the constructor picks the screen from the owner's type, and that choice (isKuKo or isRiChu),
 * together with the owner's data kind, steers the branches of many methods. It finds controls by
 * name and reads and writes the detail spreadsheet through column positions that InitSpread
 * records in a MeisaiColumnIndex. It also posts blocking requests through DmsWebRequest for
 * attributes, latest revisions and pre-registration checks. Callers must hand over a
 * MeisaiColumnIndex with SetColumnIdxInfo before InitSpread or any row helper runs, and must call
 * SetDefaultSizeInfo before SetDisplayMinSize. Other parts write and read a fixed-position CSV
 * layout, convert attached Excel files to PDF in a per-user folder, and add a search dialog
 * subclass that also returns the chosen row's sub number.
 */
using DrawingManagement.Form;
using DrawingManagementCommon;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using DrawingManagementParking.Const;
using DrawingManagementParking.Converter;
using DrawingManagementParking.Window;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Newtonsoft.Json.Linq;
using Stec.Common.Extensions;
using Stec.Common.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DrawingManagementParking.Common
{
	/// <summary>
	/// 指示書の共通機能クラス
	/// </summary>
	class ShijishoCommonFunc
	{
		#region 定数

		// procTypeパラメータ値
		public const string PROC_TYPE_LOAD = "LOAD";
		public const string PROC_TYPE_SAVE = "SAVE";

		// 特殊文字
		public const string KOBAN_DEFAULT_VALUE = "0000";
		/// <summary>
		/// ImportCSV adds this to its 1-based counter of kept rows to fill SORT_NO_GAMEN, and
		/// OutputCSV orders the detail rows by that column before writing them.
		/// </summary>
		public const int SORT_NO_GAMEN_INIT_VALUE = 100_000;
		/// <summary>
		/// Marker text for the row-add view column. ChangeValue writes this same literal,
		/// ChangeBackColorMaisaiSpread colours a row light yellow when that column holds it, and
		/// SetLatestKaiteiInfo treats a drawing-number cell holding it as having no drawing.
		/// </summary>
		public const string ROW_ADD_VIEW_STRING = "*";
		/// <summary>
		/// ChangeValue writes this text and the cancel text below into their view columns when the
		/// matching stored flag is "1".
		/// </summary>
		public const string ROW_DELETE_VIEW_STRING = "削除";
		public const string TEHAI_TORIKESHI_VIEW_STRING = "取消";
		/// <summary>
		/// Document-type values that mark a row as a parts list. DicBOMJudge groups them by data
		/// kind, and IsZubanBOM compares a row's document-type cell against the group for this
		/// screen.
		/// </summary>
		public const string BOM_VAL_KUKO = "部品表";
		public const string BOM_VAL_RICHU_1 = "(PF)部品表";
		public const string BOM_VAL_RICHU_2 = "(PG)購入仕様書";

		// 初期値
		public const string COPY_REQ_INIT_SAGYO = "A";

		// CSV出力関連
		public const char CSV_SEPARATE_CHARACTER = ',';
		/// <summary>
		/// Quote character for CSV fields. EncodeCsv wraps every field in it, and SplitLine reads a
		/// doubled quote inside a quoted field as one literal quote.
		/// </summary>
		public const string CSV_SURROUND_CHARACTER = "\"";
		/// <summary>
		/// Verbatim string of two characters, a backslash and the letter n. EncodeCsv replaces
		/// Environment.NewLine in string fields with it so that each record stays on one line, and
		/// SplitLine turns it back into Environment.NewLine.
		/// </summary>
		public const string CSV_NEW_LINE = @"\n";

		// 日付変換書式
		public const string DATE_FORMAT = "yyyy/MM/dd";
		#endregion

		#region 定数
		//データテーブルのパラメータ
		public const string RECORD_KAITEI_NO = "改訂No（レコード）";
		public const string UCHISU_A_FLG = "内数A(内部値)";
		public const string UCHISU_B_FLG = "内数B(内部値)";
		public const string UCHISU_C_FLG = "内数C(内部値)";
		public const string UCHISU_D_FLG = "内数D(内部値)";
		public const string HEADER_KAITEI_NO = "改訂No（ヘッダ）";
		public const string HEADER_COPY_FLG = "印刷要否（ヘッダ）"; 
		public const string SHIJI_KBN_TEHAI = "手配";
		public const string SHIJI_KBN_HIKIATE = "引当";
		/// <summary>
		/// Clipboard format name that GetClipboardPasteString checks for. When the clipboard also
		/// holds this format, the text is split on Environment.NewLine instead of being read line
		/// by line.
		/// </summary>
		public const string XmlFmt = "XML Spreadsheet";
		public const string ExcelXmlIdxAttr = "ss:Index";
		/// <summary>
		/// Tab separator for clipboard text. MeisaiCheckAndCopy joins cells with it,
		/// GetClipboardPasteString splits on its first character, and JudgeSplitChar also accepts
		/// it as a CSV separator.
		/// </summary>
		public const string KEY_TAB = "\t";
        /// <summary>
        /// Expand and collapse icons. ToggleControlDisp compares the picture box image to ImgPlus
        /// by reference, so the box must hold this instance's ImgPlus or ImgMinus object for its
        /// state to be read correctly.
        /// </summary>
        public readonly Image ImgPlus = Properties.Resources.expand;
        public readonly Image ImgMinus = Properties.Resources.collapse;
        public readonly string[] FilterList = new string[] { ".xls", ".xlsx", ".pdf" };
        /// <summary>
        /// Maps the data kind held in dataKbn to the document types that count as a parts list.
        /// GetBOMJudgeValueList indexes this dictionary directly, so any data kind other than "K"
        /// or "R" throws KeyNotFoundException.
        /// </summary>
        public readonly Dictionary<string, List<string>> DicBOMJudge = new Dictionary<string, List<string>>()
		{
			{ "K", new List<string>() { BOM_VAL_KUKO } },
			{ "R", new List<string>() { BOM_VAL_RICHU_1, BOM_VAL_RICHU_2 } },
        };
		/// <summary>
		/// Descriptions of the two security levels that HasRecordSecurityUpdate accepts. A row's
		/// security cell must equal one of these texts exactly to pass.
		/// </summary>
		public readonly List<String> SecurityUpdList = new List<string>()
		{
			EnumUtility.GetDescription(DmsCommonConstValue.SECURITY.SAISEI_OK),
			EnumUtility.GetDescription(DmsCommonConstValue.SECURITY.KANRI_YO)
		};

		/// <summary>
		/// Data kind read from the owner form in the constructor. It is sent as DATA_KBN with every
		/// request and also serves as the DicBOMJudge key.
		/// </summary>
		private string dataKbn = string.Empty;
		/// <summary>
		/// Screen form this helper serves. Its panel is the root for most control lookups, and its
		/// runtime type decides which form class each accessor casts to.
		/// </summary>
		private DmsBaseForm owner = null;
		/// <summary>
		/// Column positions of the detail sheet. The object arrives through SetColumnIdxInfo and is
		/// filled by SetColIdxInfo while InitSpread builds the columns; row helpers read it
		/// directly, so it must be set before any of them runs.
		/// </summary>
		private MeisaiColumnIndex idxInfo = null;
		/// <summary>
		/// Default section heights captured by SetDefaultSizeInfo; SetDisplayMinSize adds them up.
		/// </summary>
		private SizeInfo sizeInfo = null;

		/// <summary>
		/// True when the owner is GP0002A_Shijisho. It is assigned in the constructor and read by
		/// the screen-specific branches throughout the class.
		/// </summary>
		private bool isKuKo { get; set; }
		/// <summary>
		/// The negation of isKuKo, so any owner that is not GP0002A_Shijisho takes the RiChu
		/// branches.
		/// </summary>
		private bool isRiChu { get { return isKuKo == false; } }

		/// <summary>
		/// 保存ボタン押下後の表示状態
		/// </summary>
		public enum GAMEN_MODE
		{
			/// <summary>初期表示</summary>
			SHOKI_HYOUJI = 0,
			/// <summary>採番済み受付中</summary>
			SAIBAN_ZUMI = 1,
			/// <summary>登録済み</summary>
			TOUROKU_ZUMI = 2,
			/// <summary>処理中</summary>
			SHOUNIN_CHU = 3,
			/// <summary>処理済み</summary>
			SHOUNIN_ZUMI = 4,
			/// <summary>参照モード</summary>
			SANSHO = 5,
			/// <summary>採番済みチェックアウト中</summary>
			SAIBANJO_CHU = 6
		}

		/// <summary>
		/// Holds four of the seven GAMEN_MODE values: registered, in processing, processed and
		/// reference. The initial mode and the two numbered modes are not in the list.
		/// </summary>
		public readonly List<GAMEN_MODE> dispPreviewDlList = new List<GAMEN_MODE>()
		{
			GAMEN_MODE.TOUROKU_ZUMI,
			GAMEN_MODE.SHOUNIN_CHU,
			GAMEN_MODE.SHOUNIN_ZUMI,
            GAMEN_MODE.SANSHO
        };

		/// <summary>
		/// 表示状態タイトル名
		/// </summary>
		public enum COLUMNS
		{
			KOMOKU_NAME,
			STATUS_NAME,
			TOROKU_NAME,
			SEIHIN_DAISU,
			SHONIN_DATE,
			ORDERNOITEMNO,
			LOCAL_PATH,
			CO_USER_NAME,
			ASSY_NAME
		}

		/// <summary>
		/// 表示状態タイトル名
		/// </summary>
		public enum COLUMNS_KAITEI_CHANGE
		{
			KOUBAN,
			ZUBAN,
			ZOKUSEI_KAITEI,
			SHONIN_DATE,
		}

		/// <summary>
		/// コントロール名
		/// </summary>
		public enum CONTROL
		{
			/// <summary>
			/// Member names equal control names. GetControl and GetText search by the member's
			/// ToString, so renaming a member breaks its lookup unless the control is renamed to
			/// match.
			/// </summary>
			Btn_AddRow,
			Btn_BKSetsubiSearch,
			Btn_CopyRequest,
			Btn_DelLastRow,
			Btn_ImportCSV,
			Btn_ImportShijishoExcel,
			Btn_OutputCsv,
			Btn_PreviewPDF,
			Btn_Regist,
			Btn_Saiban,
			Btn_SakubanBKSearch,
			Btn_SakubanDaicho,
			Btn_ShijishoNoYobidashi,
			Btn_TehaiIraiImport,
			Btn_TempSave,
            Chk_GenzuTeiseiFuyo,
			Chk_GenzuTeiseiHikaeSumi,
			Chk_GenzuTeiseiMi,
			Chk_GenzuTeiseiSumi,
			Chk_MaileHaishin,
			Cmb_AssyCode,
			Cmb_BadCode,
			Cmb_Bunsho,
			Cmb_GenpinShori,
			Cmb_KanriCode,
			Cmb_MailHaishinGroup,
			Cmb_SeihinKbn,
			Con_AddedFiles,
			Date_KiboNoki,
			Grp_Sagyo,
			Grp_SeisakuOrder,
			Grp_ShijishoHeader,
			Img_Sagyo,
			Img_SeisakuOrder,
			Img_ShijishoHeader,
			Img_Tokki,
			Lay_BtnBase,
			Lay_Center,
			Lay_Center_Left,
			Lay_Daisu,
			Lay_Display,
			Lay_GenzuTeisei,
			Lay_Haifusaki,
			Lay_Header,
			Lay_Header_TopRight,
			Lay_Jisshi,
			Lay_KiboNoki,
			Lay_Sagyo,
			Lay_Sakuban,
			Lay_SeihinKbn,
			Lay_SeisakuOrder,
			Lay_Top,
			LblBuhinhyoNo,
			Lbl_Assy,
			Lbl_BikoTitle,
			Lbl_BunshoTitle,
			Lbl_DaisuATitle,
			Lbl_DaisuBTitle,
			Lbl_DaisuCTitle,
			Lbl_DaisuDTitle,
			Lbl_DaisuTitle,
			Lbl_ExcelFileTitle,
			Lbl_FuryoCode,
			Lbl_GenpinShori,
			Lbl_GenzuTeiseiTitle,
			Lbl_HaifuHikae,
			Lbl_HaifusakiTitle,
			Lbl_HakkoNameTitle,
			Lbl_HakkoRiyuTitle,
			Lbl_Hanrei,
			Lbl_Hoshu,
			Lbl_HyomenShori,
			Lbl_JisshiTitle,
			Lbl_KanrenShijishoTitle,
			Lbl_Kanri,
			Lbl_KatashikiTitle,
			Lbl_KiboNokiTitle,
			Lbl_Line2,
			Lbl_MaileHaishinMessage,
			Lbl_NonyusakiTitle,
			Lbl_RowAddDel,
			Lbl_Sagyo,
			Lbl_SagyoA,
			Lbl_SagyoA_Goki,
			Lbl_SagyoA_Kanri,
			Lbl_SagyoB,
			Lbl_SagyoB_Goki,
			Lbl_SagyoB_Kanri,
			Lbl_SagyoC,
			Lbl_SagyoC_Goki,
			Lbl_SagyoC_Kanri,
			Lbl_SagyoD,
			Lbl_SagyoD_Goki,
			Lbl_SagyoD_Kanri,
			Lbl_SakubanTitle,
			Lbl_SeihinKbnTitle,
			Lbl_SeisakuOrder,
			Lbl_ShijishoHeader,
			Lbl_ShijishoNo,
			Lbl_ShijishoNoYobidashi,
			Lbl_ShoniDateTitle,
			Lbl_ShoninDate,
			Lbl_ShoninStatusName,
			Lbl_ShoninStatusTitle,
			Lbl_Suetsuke,
			Lbl_TehaiShizi,
			Lbl_Tokki,
			Lbl_TourokuStatusName,
			Lbl_TourokuStatusTitle,
			Lbl_View_Katashiki,
			Lbl_WaitMessage,
			Lbl_WaitingStatus,
			Lbl_mailTehaiGroup,
			Lbl_maileHaishin,
			Pgb_Conversion,
			Pnl_Hoshu,
			Pnl_Mail,
			Pnl_Suetsuke,
			Pnl_TehaiShizi,
			Pnl_WaitMessage,
			Rdb_HoshuHi,
			Rdb_HoshuYo,
			Rdb_SuetsukeHi,
			Rdb_SuetsukeYo,
			Rdb_TehaiShiziKanryo,
			Rdb_TehaiShiziTotyu,
			Spr_ShijishoMeisai,
			Spr_ShijishoMeisai_Sheet1,
			Txt_Biko,
			Txt_BuhinhyoNo,
			Txt_DaisuA,
			Txt_DaisuB,
			Txt_DaisuC,
			Txt_DaisuD,
			Txt_Haifu2,
			Txt_Haifu2Name,
			Txt_Haifu3,
			Txt_Haifu3Name,
			Txt_Haifu4,
			Txt_Haifu4Name,
			Txt_Haifu5,
			Txt_Haifu5Name,
			Txt_Haifu6,
			Txt_Haifu6Name,
			Txt_Haifu7,
			Txt_Haifu7Name,
			Txt_Haifu8,
			Txt_Haifu8Name,
			Txt_Haifu9,
			Txt_Haifu9Name,
			Txt_HaifuHikae,
			Txt_HakkoName,
			Txt_HakkoRiyu,
			Txt_HyomenShori,
			Txt_Jisshi,
			Txt_KanrenShijishoNo1,
			Txt_KanrenShijishoNo2,
			Txt_KanrenShijishoNo3,
			Txt_Katashiki,
			Txt_Magoban,
			Txt_Nonyusaki,
			Txt_SagyoA_Goki,
			Txt_SagyoA_Kanri,
			Txt_SagyoB_Goki,
			Txt_SagyoB_Kanri,
			Txt_SagyoC_Goki,
			Txt_SagyoC_Kanri,
			Txt_SagyoD_Goki,
			Txt_SagyoD_Kanri,
			Txt_Sakuban,
			Txt_ShijishoNoYobidashi,
			Txt_Tehaiseqno,
			Txt_Tokki,
			Txt_View_Katashiki
		}

		/// <summary>
		/// 指示書明細シートのカラムインデックス
		/// </summary>
		public class MeisaiColumnIndex
		{
			/// <summary>
			/// 指示書RECORD_ID
			/// </summary>
			public int RECORD_ID = 0;

			/// <summary>
			/// 指示書改訂番号
			/// </summary>
			public int SHIJISHO_KAITEI_NO = 0;

			/// <summary>
			/// 明細RECORD_ID
			/// </summary>
			public int RECORD_ID_MEISAI = 0;

			/// <summary>
			/// 台数A
			/// </summary>
			public int A = 0;

			/// <summary>
			/// 台数B
			/// </summary>
			public int B = 0;

			/// <summary>
			/// 台数C
			/// </summary>
			public int C = 0;

			/// <summary>
			/// 台数D
			/// </summary>
			public int D = 0;

			/// <summary>
			/// 図番
			/// </summary>
			public int ZUBAN = 0;

			/// <summary>
			/// 改訂番号
			/// </summary>
			public int KAITEI_NO = 0;

			/// <summary>
			/// 明細番号
			/// </summary>
			public int MEISAI = 0;

			/// <summary>
			/// ソートNo（画面）
			/// </summary>
			public int SORT_NO_GAMEN = 0;

			/// <summary>
			/// 型式
			/// </summary>
			public int KATASHIKI = 0;

			/// <summary>
			/// 図番属性情報取得状態フラグ
			/// </summary>
			public int ZUBAN_INFO_GET_FLG = 0;

			/// <summary>
			/// 品名
			/// </summary>
			public int HINMEI = 0;

			/// <summary>
			/// 備考
			/// </summary>
			public int BIKO = 0;

			/// <summary>
			/// 行追加フラグ
			/// </summary>
			public int ROW_ADD_FLG = 0;

			/// <summary>
			/// 行削除フラグ
			/// </summary>
			public int ROW_DELETE_FLG = 0;

			/// <summary>
			/// 手配取消フラグ
			/// </summary>
			public int TEHAI_TORIKESHI_FLG = 0;

			/// <summary>
			/// 内数A(内部値)
			/// </summary>
			public int UCHISU_A_FLG = 0;

			/// <summary>
			/// 内数B(内部値)
			/// </summary>
			public int UCHISU_B_FLG = 0;

			/// <summary>
			/// 内数C(内部値)
			/// </summary>
			public int UCHISU_C_FLG = 0;

			/// <summary>
			/// 内数D(内部値)
			/// </summary>
			public int UCHISU_D_FLG = 0;

			/// <summary>
			/// 管理コード
			/// </summary>
			public int CODE = 0;

			/// <summary>
			/// 行追加フラグ(表示用)
			/// </summary>
			public int ROW_ADD_FLG_VIEW = 0;

			/// <summary>
			/// 行削除フラグ(表示用)
			/// </summary>
			public int ROW_DELETE_FLG_VIEW = 0;

			/// <summary>
			/// 手配取消フラグ(表示用)
			/// </summary>
			public int TEHAI_TORIKESHI_FLG_VIEW = 0;

			/// <summary>
			/// 作業NO
			/// </summary>
			public int SAGYO = 0;

			/// <summary>
			/// 材質
			/// </summary>
			public int ZAISHITSU = 0;

			/// <summary>
			/// 素材
			/// </summary>
			public int SOZAI = 0;

			/// <summary>
			/// 仕上
			/// </summary>
			public int SIAGE = 0;

			/// <summary>取消・取消図番・取消作業（手配取消前の値）</summary>
			public int TORIKESHI = 0, TORIKESHIZUBAN = 0, TORIKESHISAGYO = 0;

			/// <summary>
			/// 列追加/列削除フラグ
			/// </summary>
			public int DALETE_MARK = 0;

			/// <summary>
			/// 文書種類
			/// </summary>
			public int BUNSHO_SHURUI = 0;

			/// <summary>
			/// 図列
			/// </summary>
			public int ZU = 0;

			/// <summary>
			/// セキュリティ
			/// </summary>
			public int SECURITY = 0;

			/// <summary>
			/// 検索データFile列
			/// </summary>
			public int FILE_FLG = 0;

			/// <summary>
			/// 属性改訂順序
			/// </summary>
			public int ZOKUSEI_KAITEI_NO = 0;
			/// <summary>
			/// 孔番
			/// </summary>
			public int KOUBAN = 0;

			/// <summary>
			/// 指示区分
			/// </summary>
			public int SHIJI_KBN = 0;

			/// <summary>
			/// 表準
			/// </summary>
			public int HYOJUN = 0;

			/// <summary>
			/// コピー依頼印刷
			/// </summary>
			public int COPY_FLG = 0;

			/// <summary>
			/// コピー依頼印刷(表示用)
			/// </summary>
			public int COPY_FLG_VIEW = 0;
		}

		/// <summary>
		/// 可変サイズ箇所のサイズ情報
		/// </summary>
		public class SizeInfo
		{
			/// <summary>
			/// Heights in pixels. MEISAI_MIN is the spread's minimum height; HEADER, SAGYO, TOKKI
			/// and SUB are section heights that are added only while the section is visible; AMARI
			/// covers the rest of the screen.
			/// </summary>
			public int MEISAI_MIN;
			public int HEADER;
			public int SAGYO;
			public int TOKKI;
			public int SUB;
			public int AMARI;
		}

		/// <summary>
		/// リストの項目使用有無がIdx順になっているか
		/// </summary>
		public enum ListConfIdx
		{
			/// <summary>リストの項目id</summary>
			LIST_LABEL_ID,
			/// <summary>リストの表示データ</summary>
			LIST_BIND_ID,
			/// <summary>リストの項目横幅</summary>
			LIST_WIDTH,
			/// <summary>リストの項目使用有無</summary>
			LIST_VISIBLE,
			/// <summary>リストの表示位置</summary>
			LIST_HORIZONATAL_ALIGNMENT,
			/// <summary>IME ON OFF 切り替え</summary>
			LIST_IME_MODE
		}

		/// <summary>
		/// 文字列の位置
		/// </summary>
		public enum HORIZONATAL_ALIGNMENT
		{
			LEFT,
			CENTER,
			RIGHT
		}

		/// <summary>
		/// キー操作の種類
		/// </summary>
		public enum KEY_TYPE
		{
			/// <summary>
			/// IsClipBoardProc sets this from the pressed keys; MeisaiCheckAndCopy builds clipboard
			/// text only for COPY and CUT.
			/// </summary>
			COPY,
			CUT,
			PASTE,
			DELETE
		}

		/// <summary>
		/// 選択範囲のキー
		/// </summary>
		public enum KEY_RANGE
		{
			/// <summary>
			/// Keys of the dictionary that GetSelectedRange returns. RowTo and ColTo are exclusive
			/// ends.
			/// </summary>
			RowFrom,
			RowTo,
			ColFrom,
			ColTo
		}

		/// <summary>
		/// 保存種別
		/// </summary>
		public enum SAVE_TYPE
		{
			TEMP_SAVE,
			TEMP_UPLOAD,
			PREVIEW,
			CHECKIN
		}

		/// <summary>
		/// 指示書ヘッダの画面用項目
		/// </summary>
		public enum SHIJISHO_HEADER
		{
			SEIHIN_KBN_NAME,
			BUNSHO_SHURUI_NAME,
			LOCAL_FILE_PATH1,
			LOCAL_FILE_PATH2,
			LOCAL_FILE_PATH3,
			LOCAL_FILE_PATH4,
			LOCAL_FILE_PATH5,
			MAILE_HAISHIN_GROUP_NAME
		}

		/// <summary>
		/// 指示書明細の画面用項目
		/// </summary>
		public enum SHIJISHO_MEISAI
		{
			/// <summary>
			/// Screen-only column names. InitSpread and SetColIdxInfo compare config bind ids to
			/// these names through ToString.
			/// </summary>
			KOUBAN,
			ZU,
			ROW_DEL_FLG_VIEW,
			ROW_ADD_FLG_VIEW,
			TEHAI_TORIKESHI_FLG_VIEW,
			COPY_FLG_VIEW,
			RECORD_ID_MEISAI,
			SORT_NO_GAMEN,
			ZUBAN_INFO_GET_FLG,
			DALETE_MARK,
			GROUPING,
			BUNSHO_SHURUI,
			SECURITY,
			FILE_FLG,
			ZOKUSEI_KAITEI_NO
		}

		/// <summary>
		/// リクエスト・レスポンスのパラメータ名
		/// </summary>
		public enum REQ_SHIJI
		{
			/// <summary>
			/// Member names double as request parameter names and response keys, so each name must
			/// match the server's key text exactly.
			/// </summary>
			ShijishoNo,
			Record,
			SeihinList,
			BadCodeList,
			BunshoList,
			KbnHaifuDefNameList,
			ShijishoHeader,
			ShijishoMeisai,
			Sakuban,
			Magoban,
			MailHaishinGroupList,
			ZokuseiKaiteiChgList,
			ZenkaitiValue,
			MaileZenkaitiValue,
			ShijishoAddedFiles,
			SeihinKbnId,
			SeihinKbnName,
			BunshoShuruiId,
			BunshoShuruiName,
			MainFileInfo,
			AssyCodeList,
			KbnKanriCodeList,
			KbnGenpinShoriList,
			KbnShijiKbnList,
			IraiTantoCode,
			IraiTanto,
			IraiDate,
			EigyoshoCode,
			BkName,
			UriageTuki,
			SeqNo,
			WarningOKFlg,
			Status,
			OrderMeisai,
			ZubanList,
			LatestKaiteiList,
			NGZubanList,
			OnCheckOutZubanList,
			Zuban,
			Sagyo,
			SuuA,
			SuuB,
			SuuC,
			SuuD,
			Uchisu_A_Flg,
			Uchisu_B_Flg,
			Uchisu_C_Flg,
			Uchisu_D_Flg,
			TenkaiList,
			MakerList,
			HacchuList,
			KumizuList,
			ZUBAN_ZOKUSEI_LIST,
			KATASHIKI,
			SEIHIN_DAISU,
			NONYU_SAKI,
			KOMOKU_NAME,
			ZUBAN,
			SAGYOU,
			RECORD_ID,
			KAITEI_NO,
			HINMEI,
			KUMIZU_ZUBAN,
			KUMIZU_SAGYO,
			DOC_TYPE,
			SECURITY,
			FILE_FLG,
			ZOKUSEI_KAITEI_NO,
			MAKER_NAME,
			MODEL_NUMBER,
			CHECK_OUT,
			DATA_KBN,
			SpreadData
		}

		/// <summary>
		/// フィルター
		/// </summary>
		public class FILE_FILTER
		{
			/// <summary>
			/// xls
			/// </summary>
			public const string XLS_XLSX = "Excelブック(*.xls;*.xlsx)|*.xls;*.xlsx";

			/// <summary>
			/// csv
			/// </summary>
			public const string CSV = "CSVファイル|*.csv";
			/// <summary>
			/// xls
			/// </summary>
			public const string XLS_XLSX_PDF = "Excelブック(*.xls;*.xlsx)|*.xls;*.xlsx|PDF(*.pdf)|*.pdf";
		}

		/// <summary>
		/// ファイルダイアログタイトル
		/// </summary>
		public class FILE_DIALOG_TITLE
		{
			/// <summary>取り込みファイル</summary>
			public const string SELECT_SAVE_FILE = "保存先のファイルを選択してください";

			/// <summary>出力ファイル</summary>
			public const string SELECT_OPEN_FILE = "開くファイルを選択してください";

			/// <summary>csv取込み</summary>
			public const string SELECT_OPEN_FILE_CSV = "csvファイルを選択してください";

			/// <summary>指示書取込み</summary>
			public const string SELECT_OPEN_FILE_SIJISHO = "指示書ファイルを選択してください";
		}

		/// <summary>
		/// 指示書Excel出力仕様ファイルの情報
		/// 行列 
		/// </summary>
		public enum ExcelSenIgaiRow
		{
			/// <summary>
			/// Several members share one value, for example DaisuA through DaisuD are all 6, so
			/// casting a number back to this enum cannot tell those members apart.
			/// </summary>
			ShijishoNo = 0,
			Koban = 8,
			MeisaiStart = 10,
			KanrenShijishoNo1 = 1,
			KanrenShijishoNo2 = 2,
			HakkoRiyu = 2,
			Jisshi = 4,
			BadCode = 3,
			BuhinhyoNo = 4,
			DaisuD = 6,
			DaisuC = 6,
			DaisuB = 6,
			DaisuA = 6,
			Biko = 5,
			HaifusakiHikae = 27,
			HaifusakiKomu = 28,
			HaifusakiSeisaku = 29,
			HaifusakiHinsho = 30,
			HaifusakiShizai = 31,
			HaifusakiService = 33,
			GenzuTeiseiZumi = 1,
			GenzuTeiseiMi = 2,
			GenzuTeiseiHuyou = 3,
			GenzuTeiseiHikaeZumi = 4,
			GenpinShoriShiyo = 6,
			GenpinShoriHaikyaku = 7,
			GenpinShoriRyuuyo = 8,
			GenpinShoriHokan = 9,
			ShijiNaiyoTehai = 11,
			ShijiNaiyoKumitate = 12,
			ShijiNaiyoZutei = 13,
			ShijiNaiyoTeisei = 14,
			ShijiNaiyoKounyu = 15,
			ShijiNaiyoShiken = 16,
			ShijiNaiyoHikiate = 17,
			ShijiNaiyoFurikae = 18,
			ShijiNaiyoTuikakou = 19,
			ShijiNaiyoShukkoReinyu = 20,
        }

		/// <summary>
		/// 指示書Excel出力仕様ファイルの情報
		/// 行列 
		/// </summary>
		public enum ExcelSenIgaiColumn
		{
			/// <summary>
			/// Members share values here as well; many are 2, so a number maps back to only one of
			/// those names.
			/// </summary>
			ShijishoNo = 29,
			Title = 13,
			Form = 35,
			KanrenShijishoNo1 = 29,
			KanrenShijishoNo2 = 29,
			HakkoRiyu = 13,
			Jisshi = 5,
			BadCode = 25,
			BuhinhyoNo = 13,
			DaisuD = 5,
			DaisuC = 6,
			DaisuB = 7,
			DaisuA = 8,
			Biko = 13,
			HaifusakiHikae = 2,
			HaifusakiKomu = 2,
			HaifusakiSeisaku = 2,
			HaifusakiHinsho = 2,
			HaifusakiShizai = 2,
			HaifusakiService = 2,
			GenzuTeiseiZumi = 2,
			GenzuTeiseiMi = 2,
			GenzuTeiseiHuyou = 2,
			GenzuTeiseiHikaeZumi = 2,
			GenpinShoriShiyo = 2,
			GenpinShoriHaikyaku= 2,
			GenpinShoriRyuuyo = 2,
			GenpinShoriHokan = 2,
			ShijiNaiyoTehai = 2,
			ShijiNaiyoKumitate = 2,
			ShijiNaiyoZutei = 2,
			ShijiNaiyoTeisei = 2,
			ShijiNaiyoKounyu = 2,
			ShijiNaiyoShiken = 2,
			ShijiNaiyoHikiate = 2,
			ShijiNaiyoFurikae = 2,
			ShijiNaiyoTuikakou = 2,
			ShijiNaiyoShukkoReinyu = 2,
			Maisai_Koban = 3,
			Meisai_A = 8,
			Meisai_B = 7,
			Meisai_C = 6,
			Meisai_D = 5,
			Meisai_CODE = 9,
			Meisai_KATABAN = 10,
			Meisai_SAGYO = 15,
			Meisai_HINMEI = 16,
			Meisai_ZAISHITSU = 22,
			Meisai_KATASHIKI = 25,
			Meisai_SOZAI = 31,
			Meisai_SIAGE = 32,
        }

		/// <summary>
		/// 指示書開発情報Excel出力仕様ファイルのケミカルバインド情報
		/// </summary>
		public class SIJISHO_EXCEL
		{
			public const string KOUBAN = "No.";
		}

		/// <summary>
		/// visible
		/// </summary>
		public class VISIBLE
		{
			/// <summary>
			/// Text flags "1" and "0". ConversionFlgValue, ChangeValue, EncodeCsv and the file
			/// table use ON and OFF as the true and false text.
			/// </summary>
			public const string ON = "1";
			public const string OFF = "0";
		}

		/// <summary>
		/// IME
		/// </summary>
		public class IME_MODE
		{
			/// <summary>
			/// InitSpread compares the config IME text with these values; any other text leaves the
			/// column's IME mode unchanged.
			/// </summary>
			public const string ON = "ON";
			public const string OFF = "OFF";
		}

		/// <summary>
		///	登録区分のコードマスタ
		/// </summary>
		public class TOUROKU_KBN
		{
			public const string SHINKI = "0";
			public const string ICHIJI_HOZON = "1";
			public const string TOROKU_ZUMI = "2";
		}

		/// <summary>
		/// 承認ステータス値
		/// </summary>
		public class SHONIN_STATUS
		{
			public const string MI_SHONIN = "0";
			public const string SHONIN_CHU = "1";
			public const string SHONIN_ZUMI = "2";
		}

		/// <summary>
		/// csv出力時の指示書タイトル
		/// </summary>
		public class CSV_ITEM_NAME
		{
			/// <summary>
			/// Labels that OutputCSV writes. JudgeSplitChar checks that the first line starts with
			/// TITLE and finds the separator right after SHIJISHONO on the second line, so changing
			/// either label changes which files an import accepts.
			/// </summary>
			public const string TITLE = "指示書CSVデータ";
			public const string SHIJISHONO = "【指示書番号】";
			public const string SEIHIN_KBN = "【製品区分】";
			public const string BUNSHO_CODE = "【文書種類】";
			public const string SAKUBAN = "【作番】";
			public const string MAGOBAN = "【孫番】";
			public const string HAKKO_NAME = "【発行者】";
			public const string HAKKO_RIYU = "【発行理由】";
			public const string KANREN_SHIJISHONO_1 = "【関連指示書No1】";
			public const string KANREN_SHIJISHONO_2 = "【関連指示書No2】";
			public const string KANREN_SHIJISHONO_3 = "【関連指示書No3】";
			public const string JISSHI = "【空港名/物件名】";
			public const string BAD_CODE = "【不良コード】";
			public const string BUHINHYO_NO = "【部品表番号】";
			public const string BIKO = "【備考】";
			public const string KIBO_NOKI = "【希望納期】";
			public const string MAILE_HAISHIN_GROUP = "【メール配信グループ】";
			public const string TEHAI_SHIJI_MAILEHAISHIN = "【手配指示メール配信】";
			public const string TEHAI_HAKKO_KBN = "【手配発行区分】";
			public const string GENZU_TEISEI = "【原図訂正】";
			public const string GENZU_TEISEI_SUMI = "【済】";
			public const string GENZU_TEISEI_MI = "【未済】";
			public const string GENZU_TEISEI_FUYO = "【不要】";
			public const string GENZU_TEISEI_HIKAESUMI = "【控済】";
			public const string TEHAI_ASSY = "【手配ASSY】";
			public const string KANRI_CODE = "【管理コード】";
			public const string HOSYU_YO = "【要保守】";
			public const string SUETUKE_YO = "【要据付】";
			public const string HYOMEN_SHORI = "【表面処理】";
			public const string GENPIN_SHORI = "【現品処理】";
			public const string SAGYO_DETAIL = "【作業詳細】";
			public const string SAGYO = "【作業】";
			public const string SAGYO_GOKI = "【号機/作業説明】";
			public const string SAGYO_KANRI = "【管理番号】";
			public const string DAISU = "【台数】";
			public const string DAISU_D = "【D】";
			public const string DAISU_C = "【C】";
			public const string DAISU_B = "【B】";
			public const string DAISU_A = "【A】";
			public const string HAIFU = "【配布先】";
			public const string HAIFU_HIKAE = "【(控)】";
			public const string HAIFU_2 = "【配布先2】";
			public const string HAIFU_3 = "【配布先3】";
			public const string HAIFU_4 = "【配布先4】";
			public const string HAIFU_5 = "【配布先5】";
			public const string HAIFU_6 = "【配布先6】";
			public const string HAIFU_7 = "【配布先7】";
			public const string HAIFU_8 = "【配布先8】";
			public const string HAIFU_9 = "【配布先9】";
			public const string MEISAI_D = "【D】";
			public const string MEISAI_C = "【C】";
			public const string MEISAI_B = "【B】";
			public const string MEISAI_A = "【A】";
			public const string MEISAI_SHIJI_KBN = "【指示区分】";
			public const string MEISAI_CODE = "【コード】";
			public const string MEISAI_ZUBAN = "【型番】";
			public const string MEISAI_KAITEI_NO = "【改訂番号】";
			public const string MEISAI_SAGYO = "【作業】";
			public const string MEISAI_HINMEI = "【品名】";
			public const string MEISAI_ZAISHITSU = "【材質】";
			public const string MEISAI_BIKO = "【備考】";
			public const string MEISAI_ROW_DEL_FLG = "【行削除】";
			public const string MEISAI_ROW_ADD_FLG = "【行追加】";
			public const string MEISAI_SOZAI = "【質量_素材】";
			public const string MEISAI_SIAGE = "【質量_仕上】";
			public const string MEISAI_TEHAI_TORIKESHI_FLG = "【手配取消】";
			public const string MEISAI_KATASHIKI = "【型式】";
			public const string MEISAI_COPY_KBN = "【コピー依頼印刷】";
			public const string TOKKIJIKO = "【特記事項】";
		}

		/// <summary>
		/// 画面モード管理用のステータス
		/// </summary>
		public enum PROC_TYPE
		{
			//指示書照会（新規，変更）
			LOAD_INS,		//指示書照会(新規)
			LOAD_UPD,		//指示書照会(変更)
			GET_SEIHIN_NAME,//製品区分名検索
			SAIBAN,			//採番
			SIYO_IMPORT,	//仕様書取込み
			EXPAND_BUHINHYO,//部品表展開
			GET_ZOKUSEI,	//属性情報取得
			GET_MAKER,		//メーカー取得

			// 共ボタン情報取得
			GET_BUHINHYO,	//部品表で管理番号(号機情報)取得
			BIFU_UPDATE,	//毎日更新

			TEMPLETE_FILE_DOWNLOAD,			//テンプレート取得

			SEISAKU_SHIJI_FILE_DOWNLOAD,	//製作指示書
			SEISAKU_SHIJI_FILE_DOWNLOAD_PDF,//製作指示書
			SAVETEMP,						//一方保存
			SAVE,							//登録

			SEARCH_ZUBAN_KAITEI,			//図番属性最新改訂Noと承認日を取得

			/// <summary>
			/// SetCommonParams sends the member name as the ProcType parameter.
			/// GetBeforeCheckInInfo uses SEARCH_CHECK_REGISTER and GetLatestDispKaitei uses
			/// SEARCH_LATEST_KAITEI.
			/// </summary>
			SEARCH_CHECK_REGISTER,			//指示書登録ボタン押下後のチェック用情報取得
			SEARCH_LATEST_KAITEI,			//指定図番の属性改訂順序の最新情報取得

			DELETE_MEISAI,					//指示書明細削除
			TEHAISEI_TORIKESHI,				//指示書明細手配取消
			TEHAISEI_TORIKESHI_KAIJOU,		//指示書明細手配取消解除
		};

		/// <summary>
		/// 指示書画面連携図番改定情報確認の操作モード
		/// </summary>
		public enum SHIJI_CONTEXT
		{
			ADD,		//指示書明細行新規作成モード 
			DEL,		//指示書明細行削除 
			TEHAI_TORIKESHI,	//指示書明細行手配取消 
			TEHAI_TORIKESHI_RESET,	//指示書明細行取消取り消しモード 
			SAISHUTOKU,	//属性情報最新移動モード		
			TENKAI,		//表準展皆済削除モード	
			SURYO_KAKKO_CHG, //内数表示モード
			DISP_KAITEI_CHG, 	//属性改訂順序確認モード
			GET_LATEST_KAITEI,	//属性改訂順序の最新化モード
		};

		/// <summary>
		/// 指示書Rごと画面連携
		/// </summary>
		public class LatestKaiteiInfo
		{
			/// <summary>
			/// Element of the LatestKaiteiList response. GetReqZubanList also sends it with only
			/// Zuban filled, and SetLatestKaiteiInfo copies its ids into the sheet.
			/// </summary>
			public string Zuban { get; set; } = string.Empty;
			public string RecordId { get; set; } = string.Empty;
			public string KaiteiNo { get; set; } = string.Empty;
			public string FileFlg { get; set; } = string.Empty;
			public string Security { get; set; } = string.Empty;
			public string ZokuseiKaiteiNo { get; set; } = string.Empty;
			public string ShoninDate { get; set; } = string.Empty;
			/// <summary>
			/// Defaults to "0". HasEmptySagyoZuban checks only the drawings whose flag is "0".
			/// </summary>
			public string KatabanFlg { get; set; } = "0";
		}

		/// <summary>
		/// Column names of the attached-file table. ComplementFileDataTable and ConvertExcelToPdf
		/// use the member names as column keys.
		/// </summary>
		private enum DATA_TABLE_COLUMN
		{
			RECORD_ID,
			KAITEI_NO,
			FILE_ID,
			FILE_NAME,
			FILE_NAME_DISP,
			MAIN_FILE_FLG,
			DOC_KIND_KBN,
			OI_NO,
			PDF_CHANGE_KBN,
			FILE_MAKE_TIME,
			FILE_UPD_TIME,
			FILE_MAKE_USER_NAME,
			FILE_UPD_USER_NAME,
			LOCAL_PATH,
			SORT_KEY,
			DEL_FLG,
			MOD_FLG,
		}
		#endregion

		#region 変数
		/// <summary>
		/// ExcelをPDF変換するために保存するフォルダパス
		/// </summary>
		public const string EXCEL_CONV_ROOT = "TEMP_SHIJI";
		/// <summary>
		/// Sub-folder under each instruction's conversion folder. Downloaded Excel files and the
		/// PDFs made from them are both placed in SOURCE.
		/// </summary>
		public const string EXCEL_CONV_SRC = "SOURCE";
		public const string EXCEL_CONV_CONV = "CONV";
		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ShijishoCommonFunc(DmsBaseForm owner)
		{
			this.owner = owner;
			this.sizeInfo = new SizeInfo();

			// Any owner that is not GP0002A_Shijisho is cast to GP0002R_Shijisho, so the owner
			// must be one of these two forms or the cast throws InvalidCastException.
			if (owner is GP0002A_Shijisho)
			{
				isKuKo = true;
				dataKbn = ((GP0002A_Shijisho)owner).DataKbn;
			}
			else
			{
				isKuKo = false;
				dataKbn = ((GP0002R_Shijisho)owner).DataKbn;
			}
		}

		#endregion

		#region 基本処理
		/// <summary>
		/// 指示書明細シートのカラムIndex情報を保持
		/// </summary>
		/// <param name="idxInfo"></param>
		public void SetColumnIdxInfo(MeisaiColumnIndex idxInfo)
		{
			// Keeps a reference to the caller's object. SetColIdxInfo later writes into that same
			// object, so the caller sees the positions that InitSpread records.
			this.idxInfo = idxInfo;
		}

		/// <summary>
		/// 指定したコントロールを、対象画面から名前を指定して取得
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="name"></param>
		/// <returns></returns>
		public T GetControl<T>(object name)
		{
			// Searches from the owner's panel. The string GetText overload searches from the form
			// itself instead.
			return GetControl<T>(owner.panel, name);
		}

		/// <summary>
		/// 指定したコントロールを、親コントロールから名前を指定して取得
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="name"></param>
		/// <returns></returns>
		public T GetControl<T>(Control parent, object name)
		{
			Control c = GetControl(parent, name);
			if (c == null) return default(T);

			// Convert.ChangeType returns an object that does not implement IConvertible only when
			// T is exactly that object's runtime type. T must therefore name the control's own
			// class, not a base class.
			return (T)Convert.ChangeType(c, typeof(T));
		}

		/// <summary>
		/// 指定したコントロールを、親コントロールから名前を指定して取得
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="name"></param>
		/// <returns></returns>
		public Control GetControl(Control parent, object name)
		{
			// Controls.Find with true searches every descendant and returns all controls with that
			// name; the first match is used.
			Control[] c = parent.Controls.Find(name.ToString(), true);
			if (c.Length != 0)
			{
				return c[0];
			}
			else
			{
				// 子要素取得
				foreach (Control t in parent.Controls)
				{
					// レイアウト使用時
					if (t is TableLayoutPanel || t is FlowLayoutPanel || t is GroupBox)
					{
						// When Find returns nothing, table layouts, flow layouts and group boxes
						// are searched recursively. Null is returned if no branch finds the name.
						Control control = GetControl(t, name);
						if (control != null) return control;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// 対象コントロールの値を取得
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="ctrlName"></param>
		/// <returns></returns>
		public string GetText(CONTROL ctrlName)
		{
			return GetText(ctrlName.ToString());
		}

		/// <summary>
		/// 対象コントロールの値を取得
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="ctrlName"></param>
		/// <returns></returns>
		public string GetText(string ctrlName)
		{
			Control ctrl = GetControl(owner, ctrlName);
			// A missing control, or a control whose text is null, reads as an empty string rather
			// than null.
			return ctrl == null ? string.Empty : (ctrl.Text ?? string.Empty);
		}

		/// <summary>
		/// 対象コントロールの値を取得
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="ctrlName"></param>
		/// <returns></returns>
		public bool GetChecked(CONTROL ctrlName)
		{
			// Only CheckBox and RadioButton report a state. A missing control, or a control of any
			// other type, reads as false.
			Control ctrl = GetControl(owner.panel, ctrlName);
			if (ctrl == null) return false;
			else if (ctrl is CheckBox) return ((CheckBox)ctrl).Checked;
			else if (ctrl is RadioButton) return ((RadioButton)ctrl).Checked;
			else return false;
		}

		/// <summary>
		/// コントロールにテキスト値を設定する
		/// </summary>
		/// <param name="ctrlName"></param>
		/// <param name="value"></param>
		public void SetTextValue(CONTROL ctrlName, string value)
		{
			SetTextValue(ctrlName.ToString(), value);
		}

		/// <summary>
		/// コントロールにテキスト値を設定する
		/// </summary>
		/// <param name="ctrlName"></param>
		/// <param name="value"></param>
		public void SetTextValue(string ctrlName, string value)
		{
			// No null check here: the named control must exist under the owner's panel, or this
			// line throws.
			GetControl(owner.panel, ctrlName).Text = value;
		}

		/// <summary>
		/// コントロールにテキスト値を設定する
		/// </summary>
		/// <param name="header"></param>
		/// <param name="ctrlName"></param>
		/// <param name="valueName"></param>
		public void SetTextValue(JToken header, CONTROL ctrlName, object valueName)
		{
			// Writes the text of header[valueName], so that key must be present in the JSON header
			// object.
			SetTextValue(ctrlName, header[valueName.ToString()].ToString());
		}

		/// <summary>
		/// コントロールにセットする値を選択状態にする
		/// </summary>
		/// <param name="ctrlName"></param>
		/// <param name="value"></param>
		public void SetSelectValue(CONTROL ctrlName, string value)
		{
			// Selects the combo entry by its value, not by its display text.
			GetControl<DmsComboBox>(owner.panel, ctrlName).SelectedValue = value;
		}

		/// <summary>
		/// コントロールにセットする値を選択状態にする
		/// </summary>
		/// <param name="ctrlName"></param>
		/// <param name="value"></param>
		public void SetSelectValue(JToken header, CONTROL ctrlName, object valueName)
		{
			SetSelectValue(ctrlName, header[valueName.ToString()].ToString());
		}

		/// <summary>
		/// コントロールの選択状態を設定
		/// </summary>
		/// <param name="ctrlName"></param>
		/// <param name="isCheck"></param>
		public void SetCheck(CONTROL ctrlName, bool value)
		{
			// A missing control, or one that is neither a CheckBox nor a RadioButton, is ignored.
			Control ctrl = GetControl(owner.panel, ctrlName);
			if (ctrl is CheckBox)
			{
				((CheckBox)ctrl).Checked = value;
			}
			else if (ctrl is RadioButton)
			{
				((RadioButton)ctrl).Checked = value;
			}
		}

		/// <summary>
		/// データテーブルオブジェクトの取得
		/// </summary>
		/// <param name="req"></param>
		/// <param name="paramName"></param>
		/// <returns></returns>
		public DataTable GetDataTable(DmsWebRequest req, object paramName)
		{
			return req.DeserializeObject<DataTable>(paramName.ToString());
		}

		/// <summary>
		/// コンボボックスオブジェクトの値セット
		/// </summary>
		/// <param name="con"></param>
		/// <param name="src"></param>
		/// <param name="dispColName"></param>
		/// <param name="valueColName"></param>
		public void SetComboBox(DmsComboBox con, DataTable src, object dispColName, object valueColName)
		{
			con.Init();
			con.setDataTable(src, dispColName.ToString(), valueColName.ToString());
		}

		/// <summary>
		/// コンボボックスの値セット
		/// </summary>
		/// <param name="req"></param>
		/// <param name="srcParam"></param>
		/// <param name="conParam"></param>
		/// <param name="dispColName"></param>
		/// <param name="valueColName"></param>
		/// <param name="lastInputParam"></param>
		public void SetComboBox(DmsWebRequest req, string srcParam, string conParam, string dispColName, string valueColName, string lastInputParam = null)
		{
			// srcParam names the response table, conParam the combo box, and lastInputParam an
			// optional response string that holds the previous input.
			DataTable dt = GetDataTable(req, srcParam);

			// コンボボックスにデータを設定
			DmsComboBox con = GetControl<DmsComboBox>(owner.panel, conParam);
			SetComboBox(con, dt, dispColName, valueColName);

			if (lastInputParam != null)
			{
				string val = req.DeserializeObject<string>(lastInputParam);
				// The previous value is applied as display text only when it is not blank;
				// otherwise the combo stays as setDataTable left it.
				if (!string.IsNullOrWhiteSpace(val))
				{
					con.Text = val;
				}
			}
		}

		/// <summary>
		/// Overload that accepts enums: every argument is converted to its name. A null
		/// lastInputParam stays null, so no previous value is applied.
		/// </summary>
		public void SetComboBox(DmsWebRequest req, object srcParam, object conParam, object dispColName, object valueColName, object lastInputParam = null)
		{
			var paramCondition = lastInputParam == null ? null : lastInputParam.ToString();

			SetComboBox(req, srcParam.ToString(), conParam.ToString(),
				dispColName.ToString(), valueColName.ToString(), paramCondition);
		}

		/// <summary>
		/// 発行先のフローレイアウト取得用
		/// </summary>
		/// <returns></returns>
		public FlowLayoutPanel GetHaifuSakiPanel()
		{
			// Each accessor below chooses the form class by isKuKo and reads the member of the
			// same name from it.
			return isKuKo ? ((GP0002A_Shijisho)owner).Lay_Haifusaki : ((GP0002R_Shijisho)owner).Lay_Haifusaki;
		}

		/// <summary>
		/// 指示書明細スプレッドコントロール取得用
		/// </summary>
		/// <returns></returns>
		public DmsSpread GetMeisaiSpread()
		{
			return isKuKo ? ((GP0002A_Shijisho)owner).Spr_ShijishoMeisai : ((GP0002R_Shijisho)owner).Spr_ShijishoMeisai;
		}

		/// <summary>
		/// 指示書明細シート取得用
		/// </summary>
		/// <returns></returns>
		public SheetView GetMeisaiSheet()
		{
			return GetMeisaiSpread().ActiveSheet;
		}

		/// <summary>
		/// 実ファイル情報スプレッドコントロール取得用
		/// </summary>
		/// <returns></returns>
		public UcUploadAddedFiles GetSubFileControl()
		{
			return isKuKo ? ((GP0002A_Shijisho)owner).Con_AddedFiles : ((GP0002R_Shijisho)owner).Con_AddedFiles;
		}

		/// <summary>
		/// 指示書ExcelからPDF変換メッセージパネル取得用
		/// </summary>
		/// <returns></returns>
		public DmsPanel GetPdfConvertMsgPanel()
		{
			return isKuKo ? ((GP0002A_Shijisho)owner).Pnl_WaitMessage : ((GP0002R_Shijisho)owner).Pnl_WaitMessage;
		}

		/// <summary>
		/// 指示書ヘッダrecordId取得用
		/// </summary>
		/// <returns></returns>
		public string GetShijishoRecordId()
		{
			// PARAM_ID of the owner form. ImportCSV also stamps it as RECORD_ID on imported rows,
			// and CreateDmsFileUploadItem puts it on upload items.
			return isKuKo ? ((GP0002A_Shijisho)owner).PARAM_ID : ((GP0002R_Shijisho)owner).PARAM_ID;
		}

		/// <summary>
		/// 指示書番号の取得
		/// </summary>
		/// <returns></returns>
		public string GetShijishoNo()
		{
			return isKuKo ? ((GP0002A_Shijisho)owner).Lbl_ShijishoNo.Text : ((GP0002R_Shijisho)owner).Lbl_ShijishoNo.Text;
		}

		/// <summary>
		/// 製品区分値の取得
		/// </summary>
		/// <returns></returns>
		public string GetSeihinKbn()
		{
			return isKuKo ? ((GP0002A_Shijisho)owner).Cmb_SeihinKbn.Text : ((GP0002R_Shijisho)owner).Cmb_SeihinKbn.Text;
		}

		/// <summary>
		/// 文書種類値の取得
		/// </summary>
		/// <returns></returns>
		public string GetBunshoShurui()
		{
			return isKuKo ? ((GP0002A_Shijisho)owner).Cmb_Bunsho.Text : ((GP0002R_Shijisho)owner).Cmb_Bunsho.Text;
		}

		/// <summary>
		/// 作番値の取得
		/// </summary>
		/// <returns></returns>
		public string GetSakuban()
		{
			return isKuKo ? ((GP0002A_Shijisho)owner).Txt_Sakuban.Text : ((GP0002R_Shijisho)owner).Txt_Sakuban.Text;
		}

		/// <summary>
		/// 孫番値の取得
		/// </summary>
		/// <returns></returns>
		public string GetMagoban()
		{
			return isKuKo ? ((GP0002A_Shijisho)owner).Txt_Magoban.Text : ((GP0002R_Shijisho)owner).Txt_Magoban.Text;
		}

		/// <summary>
		///  最終行ボタンの活性非活性判定
		/// </summary>
		public void EnableJudgeBtn_DelLastRow()
		{
			// The delete-last-row button is enabled only while the sheet has at least one row.
			GetControl<DmsButton>(CONTROL.Btn_DelLastRow).Enabled =
				GetMeisaiSheet().RowCount > 0;
		}

		/// <summary>
		/// 対象列の値を取得する
		/// </summary>
		/// <param name="rowIdx"></param>
		/// <param name="colIdx"></param>
		/// <returns></returns>
		public string GetCellText(int rowIdx, int colIdx)
		{
			return GetCellText(GetMeisaiSpread(), rowIdx, colIdx);
		}

		/// <summary>
		/// 対象列の値を取得する
		/// </summary>
		/// <param name="rowIdx"></param>
		/// <param name="colIdx"></param>
		/// <returns></returns>
		public string GetCellText(DmsSpread spread, int rowIdx, int colIdx)
		{
			return GetCellText(spread.ActiveSheet, rowIdx, colIdx);
		}

		/// <summary>
		/// 対象列の値を取得する
		/// </summary>
		/// <param name="rowIdx"></param>
		/// <param name="colIdx"></param>
		/// <returns></returns>
		public string GetCellText(SheetView wkSheet, int rowIdx, int colIdx)
		{
			Cell cell = wkSheet.Cells[rowIdx, colIdx];
			// Null cell text becomes an empty string, so callers can call string methods on the
			// result.
			return wkSheet.Cells[rowIdx, colIdx].Text ?? string.Empty;
		}

		/// <summary>
		/// 対象列に値を設定する
		/// </summary>
		/// <param name="rowIdx"></param>
		/// <param name="colIdx"></param>
		/// <param name="value"></param>
		public void SetCellText(SheetView wkSheet, int rowIdx, int colIdx, string value)
		{
			// A null value is written as an empty string.
			wkSheet.SetText(rowIdx, colIdx, value ?? string.Empty);
		}

		/// <summary>
		/// 対象列に値を設定する
		/// </summary>
		/// <param name="rowIdx"></param>
		/// <param name="colIdx"></param>
		/// <param name="value"></param>
		public void SetCellText(int rowIdx, int colIdx, string value)
		{
			SetCellText(GetMeisaiSheet(), rowIdx, colIdx, value);
		}

		/// <summary>
		/// 対象列の値を取得する
		/// </summary>
		/// <param name="rowIdx"></param>
		/// <returns></returns>
		public string GetZuban(int rowIdx)
		{
			return GetCellText(rowIdx, idxInfo.ZUBAN);
		}

		/// <summary>
		/// 対象列の値を取得する
		/// </summary>
		/// <param name="rowIdx"></param>
		/// <returns></returns>
		public string GetSagyo(int rowIdx)
		{
			return GetCellText(rowIdx, idxInfo.SAGYO);
		}

		/// <summary>
		/// 指示書明細RecordIdの取得
		/// </summary>
		/// <param name="rowIdx"></param>
		/// <returns></returns>
		public string GetMeisaiRecordId(int rowIdx)
		{
			return GetCellText(rowIdx, idxInfo.RECORD_ID_MEISAI);
		}

		/// <summary>
		/// 対象の行は手配取消行かを判定
		/// </summary>
		/// <param name="rowIdx"></param>
		/// <returns></returns>
		public bool IsTehaiTorikeshiRow(int rowIdx)
		{
			// Only the exact text "1" counts as cancelled; a blank cell or any other text gives
			// false.
			return "1".Equals(GetCellText(rowIdx, idxInfo.TEHAI_TORIKESHI_FLG));
		}

		/// <summary>
		/// 対象の行は指示書明細RecordIdを持っているか
		/// </summary>
		/// <param name="rowIdx"></param>
		/// <returns></returns>
		public bool HasMeisaiRecordId(int rowIdx)
		{
			return string.IsNullOrWhiteSpace(GetMeisaiRecordId(rowIdx)) == false;
		}

		/// <summary>
		/// 指示書明細の対象の行は、Fileを持っているか
		/// </summary>
		/// <param name="rowIdx"></param>
		/// <returns></returns>
		public bool HasFile(int rowIdx)
		{
			return "1".Equals(GetCellText(rowIdx, idxInfo.FILE_FLG));
		}

		/// <summary>
		/// 指示書明細のレコードのセキュリティを持っているか
		/// </summary>
		/// <param name="rowIdx"></param>
		/// <returns></returns>
		public bool HasRecordSecurity(int rowIdx)
		{
			return string.IsNullOrWhiteSpace(GetCellText(rowIdx, idxInfo.SECURITY)) == false;
		}

		/// <summary>
		/// 対象の行に作成可能なセキュリティ情報が含まれるか判定
		/// </summary>
		/// <param name="rowIdx"></param>
		/// <returns></returns>
		public bool HasRecordSecurityUpdate(int rowIdx)
		{
			// Compares the whole security text with SecurityUpdList, so a blank cell gives false.
			return SecurityUpdList.Contains(GetCellText(rowIdx, idxInfo.SECURITY));
		}

		/// <summary>
		/// BOM判定用リストを取得する
		/// </summary>
		/// <returns></returns>
		public List<string> GetBOMJudgeValueList()
		{
			return DicBOMJudge[dataKbn];
		}

		/// <summary>
		/// 対象の行は、部品表の対象の行かの判定
		/// </summary>
		/// <param name="rowIdx"></param>
		/// <returns></returns>
		public bool IsZubanBOM(int rowIdx)
		{
			var bunshoShurui = GetCellText(rowIdx, idxInfo.BUNSHO_SHURUI);
			// Compares the row's document-type cell with the list for this data kind; for example,
			// an R-kind row whose cell holds BOM_VAL_RICHU_2 counts as a parts list.
			return GetBOMJudgeValueList().Contains(bunshoShurui);
		}
		#endregion

		#region 共通
		/// <summary>
		/// Sets the API (ShijishoReference unless api is given) and DATA_KBN on every request.
		/// ProcType is added only when procType is not blank.
		/// </summary>
		public void SetCommonParams(DmsWebRequest req, string procType, WebAPIDefine? api = null)
		{
			req.WebAPI = api ?? WebAPIDefine.ShijishoReference;
			req.SetParams(REQ_SHIJI.DATA_KBN, dataKbn);

			if (!string.IsNullOrWhiteSpace(procType))
			{
				req.SetParams(ConstValueParking.ReqParams.ProcType, procType);
			}
		}

		public void SetCommonParams(DmsWebRequest req, Enum procType, WebAPIDefine? api = null)
		{
			// A null enum gives a null string, so no ProcType parameter is sent.
			var procParam = procType == null ? null : procType.ToString();
			SetCommonParams(req, procParam, api);
		}

		// 図番属性情報取得
		public Dictionary<string, string> SelectZokusei(string kataban, string sagyo, string suuA, string suuB, string suuC, string suuD, string uchisu_A_Flg, string uchisu_B_Flg, string uchisu_C_Flg, string uchisu_D_Flg)
		{
			// Posts an attribute lookup for one row and waits on Task.Result, which blocks the
			// calling thread until the reply arrives. It returns the first dictionary of
			// ZUBAN_ZOKUSEI_LIST, or null when the post fails, the server returns a message id, or
			// the list is empty.
			using (DmsWebRequest req = new DmsWebRequest(owner))
			{
				SetCommonParams(req, PROC_TYPE.GET_ZOKUSEI);
				req.ProcId = ProcDefine.D0002_1;
				req.ProcName = DmsLanguage.GetText(LabelId.ZUBAN_SHUTOKU);

				req.SetParams(REQ_SHIJI.Zuban, kataban);
				req.SetParams(REQ_SHIJI.Sagyo, sagyo);
				req.SetParams(REQ_SHIJI.SuuA, suuA);
				req.SetParams(REQ_SHIJI.SuuB, suuB);
				req.SetParams(REQ_SHIJI.SuuC, suuC);
				req.SetParams(REQ_SHIJI.SuuD, suuD);
				req.SetParams(REQ_SHIJI.Uchisu_A_Flg, uchisu_A_Flg);
				req.SetParams(REQ_SHIJI.Uchisu_B_Flg, uchisu_B_Flg);
				req.SetParams(REQ_SHIJI.Uchisu_C_Flg, uchisu_C_Flg);
				req.SetParams(REQ_SHIJI.Uchisu_D_Flg, uchisu_D_Flg);

				Task<bool> result = req.DoPostAsync(true, "");
				if (result.Result)
				{
					// A non-blank ResMessageId returns null, so the caller treats the row as
					// having no attributes.
					if (!string.IsNullOrWhiteSpace(req.ResMessageId))
					{
						// エラーをまとめて表示する
						return null;
					}

					List<Dictionary<string, string>> listZuban = req.DeserializeObject<List<Dictionary<string, string>>>(REQ_SHIJI.ZUBAN_ZOKUSEI_LIST);

					if (listZuban.Count >= 1)
					{
						return listZuban[0];
					}
				}
			}
			return null;
		}

		#region 属性改訂順序確認
		/// <summary>
		/// 属性改訂順序確認イベント処理
		/// </summary>
		public void DispKaiteiChange(object sender, EventArgs e)
		{
			// Exceptions are reported through DmsSendException with the screen id instead of
			// leaving the event handler.
			try
			{
				DispKaiteiChangeMeisaiList();
			}
			catch (Exception exception)
			{
				DmsSendException.doAsyncShow(exception, EnumUtility.GetDescription(owner.GamenId));
			}
		}

		/// <summary>
		/// 属性最新改訂No確認 全件
		/// </summary>
		public void DispKaiteiChangeMeisaiList()
		{
			// Takes every row's drawing number, without duplicates and in sorted order. An empty
			// list shows E0112 and stops before any request is sent.
			List<string> zubanList = GetZubanList();

			if(zubanList.Count == 0)
			{
				DMSMessageBox.ShowMessage("E0112", DmsLanguage.GetText(LabelId.ZUBAN), DmsLanguage.GetText(LabelId.KENSAKU));
				return;
			}

			// A null reply means the request failed or the server returned a message, and the
			// method stops without showing anything further.
			List<LatestKaiteiInfo> kaiteiInfo = GetLatestDispKaitei(zubanList);
			if(kaiteiInfo == null) return;

			//属性改訂順序確認リスト
			DataTable dsKaiteiChg = SetLatestKaiteiInfo(kaiteiInfo, false, true);

			// SetLatestKaiteiInfo has also written the latest ids into the sheet by now. The
			// comparison window opens only when at least one row's attribute revision order
			// differs from the latest value.
			if (dsKaiteiChg.Rows.Count > 0)
			{
				ShowKaiteiChangeList(dsKaiteiChg);
			}
		}
		#endregion

		#region 属性改訂順序最新化
		/// <summary>
		/// 属性改訂順序最新化イベント処理
		/// </summary>
		public void GetLatestKaitei(object sender, EventArgs e)
		{
			try
			{
				// The clicked item's text decides the range: when it equals the ZENGYO_KIIN label
				// every row is refreshed, otherwise only the selection. sender must be a
				// ToolStripItem for the cast to work.
				bool isAllRow = DmsLanguage.GetText(LabelId.ZENGYO_KIIN).Equals(((ToolStripItem)sender).Text);

				RefreshLatestKaitei(isAllRow);
			}
			catch (Exception exception)
			{
				DmsSendException.doAsyncShow(exception, EnumUtility.GetDescription(owner.GamenId));
			}

		}
		/// <summary>
		/// 選択行（または全行）の属性改訂順序を最新化する
		/// </summary>
		public void RefreshLatestKaitei(bool isAllRow)
		{
			// from and to form a half-open row range; GetZubanList and SetLatestKaiteiInfo clamp
			// them again.
			int from = 0, to = 1;
			List<string> zubanList;
			SheetView wkSheet = GetMeisaiSheet();
			List<LatestKaiteiInfo> kaiteiInfo;

			if (isAllRow)
			{
				from = 0;
				to = wkSheet.Rows.Count;
			}
			else
			{
				// GetSelection(0) returns the first selection. With no selection only the active
				// row is used, so from 4 gives to 5.
				CellRange range = wkSheet.GetSelection(0);

				if (range == null)
				{
					from = wkSheet.ActiveRowIndex;
					to = from + 1;
				}
				else
				{
					// A Row of -1 means whole columns are selected, so every row is covered.
					if (range.Row == -1)
					{
						from = 0;
						to = wkSheet.Rows.Count;
					}
					else
					{
						from = range.Row;
						to = from + range.RowCount;
					}
				}
			}

			zubanList = GetZubanList(from, to);
			if (zubanList.Count == 0)
			{
				DMSMessageBox.ShowMessage("E0112", DmsLanguage.GetText(LabelId.ZUBAN), DmsLanguage.GetText(LabelId.KENSAKU));
				return;
			}

			//図番ごとに最新PDF保存、属性改訂順序を最新化
			kaiteiInfo = GetLatestDispKaitei(zubanList);
			// With isRefresh set, the attribute revision order cells are overwritten with the
			// latest values, and no comparison table is built.
			if (kaiteiInfo == null) return;

			//属性改訂順序確認リスト
			SetLatestKaiteiInfo(kaiteiInfo, true, false, from, to);
		}
		#endregion

		#region 内数表示変更
		/// <summary>
		/// 内数表示変更イベント処理
		/// </summary>
		public void SuryoKakkoChange(object sender, EventArgs e)
		{
			try
			{
				SuryoKakkoChange();
			}
			catch (Exception exception)
			{
				DmsSendException.doAsyncShow(exception, EnumUtility.GetDescription(owner.GamenId));
			}
		}

		/// <summary>
		/// 選択範囲の台数の"(" ")"（内数表示）を切り替える
		/// </summary>
		public void SuryoKakkoChange()
		{
			DmsSpread spread = GetMeisaiSpread();
			SheetView wkSheet = GetMeisaiSheet();
			DataTable dt = (DataTable)wkSheet.DataSource;

			CellRange range = wkSheet.GetSelection(0);

			// -1の時は全行を対象とする
			var rowStart = range == null ? wkSheet.ActiveRowIndex : range.Row;
			var rowCnt = range == null ? 1 : range.RowCount;
			if (range != null && range.Row == -1)
			{
				rowStart = 0;
				rowCnt = wkSheet.Rows.Count;
			}

			// rowEnd is exclusive; for example, a selection that starts at row 2 and spans 3 rows
			// covers rows 2, 3 and 4.
			var rowEnd = rowStart + rowCnt;

			// Only the four count columns A to D are toggled.
			var contextList = new List<int>() {
				idxInfo.A,
				idxInfo.B,
				idxInfo.C,
				idxInfo.D
			};

			for (var rIdx = rowStart; rIdx < rowEnd; rIdx++)
			{
				foreach (var cIdx in contextList)
				{
					var data = GetCellText(wkSheet, rIdx, cIdx);

					if (string.IsNullOrWhiteSpace(data))
					{
						continue;
					}

					// Brackets are removed before the number check, so both "3" and "(3)" give
					// "3". Non-numeric text such as "x" gives an empty string, and that cell is
					// left unchanged.
					string val = InspectionNumberFormat(data, true);

					if (string.IsNullOrWhiteSpace(val))
					{
						continue;
					}

					// 内数なら"(" ")"を外し、そうでなければ"(" ")"で囲う
					data = IsUchisuu(data) ? val : $"({val})";
					// Example: "3" is written back as "(3)", and "(3)" is written back as "3".
					SetCellText(wkSheet, rIdx, cIdx, data);
				}
			}
		}
		#endregion

		/// <summary>
		/// 孔番を連番で振りなおしを行う
		/// </summary>
		/// <param name="dt">孔番振りなおしを行うDataTable</param>
		/// <returns>孔番振りなおしを行ったデータ</returns>
		public DataTable SetKouban(DataTable dt)
		{
			// Overwrites KOUBAN with 1, 2, 3 and so on in the table's current row order and
			// returns the same table for chaining. The table must have a KOUBAN column.
			int index = 1;

			//孔番号の登録
			foreach (DataRow dr in dt.Rows)
			{
				dr["KOUBAN"] = index;
				index++;
			}

			return dt;
		}

		#region indexのコピー処理群
		/// <summary>
		/// ctrl + C or X or V を押されたか判定
		/// </summary>
		/// <param name="e"></param>
		/// <param name="type"></param>
		/// <returns></returns>
		public bool IsClipBoardProc(KeyEventArgs e, out KEY_TYPE type)
		{
			// KeyData must equal the combination exactly, so Ctrl+Shift+C or Shift+Delete returns
			// false. Whenever false is returned, type is left as COPY.
			var flg = false;
			type = KEY_TYPE.COPY;
			const Keys DELETE = Keys.Delete;
			const Keys COPY = Keys.C | Keys.Control;
			const Keys CUT = Keys.X | Keys.Control;
			const Keys PASTE = Keys.V | Keys.Control;

			if (e.KeyData == COPY)
			{
				flg = true;
			}
			else if (e.KeyData == CUT)
			{
				flg = true;
				type = KEY_TYPE.CUT;
			}
			else if (e.KeyData == PASTE)
			{
				flg = true;
				type = KEY_TYPE.PASTE;
			}
			else if (e.KeyData == DELETE)
			{
				flg = true;
				type = KEY_TYPE.DELETE;
			}

			return flg;
		}

		/// <summary>
		/// 対象のCellRangeからrowFrom, rowTo, colFrom, colToを返却する
		/// </summary>
		/// <param name="range"></param>
		/// <returns></returns>
		public Dictionary<KEY_RANGE, int> GetSelectedRange(CellRange range)
		{
			Dictionary<KEY_RANGE, int> rangeFromTo;
			Dictionary<string, int> visibleColList;
			GetSelectedRange(range, out rangeFromTo, out visibleColList);
			return rangeFromTo;
		}

		/// <summary>
		/// 対象のCellRangeからrowFrom, rowTo, colFrom, colTo, visibleColListを返却する
		/// </summary>
		/// <param name="range"></param>
		/// <param name="visibleColList"></param>
		/// <returns></returns>
		public Dictionary<KEY_RANGE, int> GetSelectedRange(CellRange range, out Dictionary<string, int> visibleColList)
		{
			Dictionary<KEY_RANGE, int> rangeFromTo;
			GetSelectedRange(range, out rangeFromTo, out visibleColList);
			return rangeFromTo;
		}

		/// <summary>
		/// 対象のCellRangeからrowFrom, rowTo, colFrom, colToを返却する
		/// </summary>
		/// <param name="range"></param>
		/// <param name="rangeFromTo"></param>
		/// <param name="visibleColList"></param>
		public void GetSelectedRange(CellRange range, out Dictionary<KEY_RANGE, int> rangeFromTo, out Dictionary<string, int> visibleColList)
		{
			// Produces half-open row and column bounds for a selection, clamped to the sheet's row
			// count and to the span of visible columns.
			SheetView wkSheet = GetMeisaiSheet();

			rangeFromTo = new Dictionary<KEY_RANGE, int>();
			int colFirst, colLast;
			visibleColList = GetVisibleColList(out colFirst, out colLast);

			int rowFrom, rowCnt, colFrom, colCnt;

			//明細行選択ボタンから入ってきた
			if (range == null)
			{
				rowFrom = wkSheet.ActiveRowIndex;
				rowCnt = 1;
				colFrom = wkSheet.ActiveColumnIndex;
				colCnt = 1;
			}
			else
			{
				rowFrom = range.Row;
				rowCnt = range.RowCount;
				colFrom = range.Column;
				colCnt = range.ColumnCount;

				//行選択か列選択かの判定
				if (rowFrom < 0 || rowCnt < 0)
				{
					//範囲指定クリック
					rowFrom = 0;
					// A negative row start or count means whole columns were selected, so every
					// row is taken.
					rowCnt = wkSheet.Rows.Count;
				}

				if (colFrom < 0 || colCnt < 0)
				{
					//範囲指定クリック
					colFrom = colFirst;
					// Whole rows are selected here, so the column span becomes the first to the
					// last visible column; for example, visible columns 2 to 9 give colFrom 2 and
					// a count of 8.
					colCnt = colLast - colFirst + 1;
				}

				//shift + rightでスプレッドの範囲より右に行こうとしていた処理を修正する
				if (colFrom < colFirst)
				{
					// A start left of the first visible column moves right, and the count shrinks
					// by the same amount: with colFirst 2, a start of 0 and a count of 4 become a
					// start of 2 and a count of 2.
					colCnt -= colFirst - colFrom;
					colFrom = colFirst;
				}
				else if (colFrom > colLast)
				{
					// A start past the last visible column collapses to that last column alone.
					colFrom = colLast;
					colCnt = 1;
				}
			}

			int rowTo = rowFrom + rowCnt;
			// Both ends are clamped: rowTo never exceeds the row count and colTo never exceeds
			// colLast + 1, so both are exclusive bounds.
			rowTo = Math.Min(wkSheet.Rows.Count, rowTo);

			int colTo = colFrom + colCnt;
			colTo = Math.Min(colLast + 1, colTo);

			rangeFromTo.Add(KEY_RANGE.RowFrom, rowFrom);
			rangeFromTo.Add(KEY_RANGE.RowTo, rowTo);
			rangeFromTo.Add(KEY_RANGE.ColFrom, colFrom);
			rangeFromTo.Add(KEY_RANGE.ColTo, colTo);
		}

		/// <summary>
		/// 表示列の列番号リストを取得
		/// </summary>
		/// <param name="colFirst"></param>
		/// <param name="colLast"></param>
		/// <returns></returns>
		public Dictionary<string, int> GetVisibleColList(out int colFirst, out int colLast)
		{
			Dictionary<string, int> visibleColList = new Dictionary<string, int>();
			// Both values stay -1 when no column is visible.
			colFirst = colLast = -1;

			SheetView wkSheet = GetMeisaiSheet();
			for (var i = 0; i < wkSheet.Columns.Count; i++)
			{
				if (wkSheet.Columns[i].Visible)
				{
					if (colFirst == -1) colFirst = i;
					colLast = i;

					// Keyed by DataField. Dictionary.Add throws on a repeated key, so visible
					// columns need distinct DataField values.
					visibleColList.Add(wkSheet.Columns[i].DataField, i);
				}
			}
			return visibleColList;
		}

		/// <summary>
		/// 選択列以降の表示列番号リストを取得
		/// </summary>
		/// <param name="colFrom"></param>
		/// <returns></returns>
		public List<int> GetVisibleColListAfter(int colFrom)
		{
			SheetView wkSheet = GetMeisaiSheet();
			List<int> list = new List<int>();
			for (var i = 0; i < wkSheet.Columns.Count; i++)
			{
				// Indexes are returned in ascending order. SetPasteValueList sends the j-th pasted
				// value to the j-th entry, so hidden columns are skipped over.
				if (wkSheet.Columns[i].Visible && colFrom <= i)
				{
					list.Add(i);
				}
			}
			return list;
		}

		/// <summary>
		/// 選択範囲をチェックし、コピー文字列を作成する
		/// </summary>
		/// <param name="wkSheet"></param>
		/// <param name="type"></param>
		/// <param name="copyString"></param>
		/// <returns></returns>
		public bool MeisaiCheckAndCopy(SheetView wkSheet, KEY_TYPE type, out string copyString)
		{
			// Returns false and shows EP0031 when the selection starts on the drawing column or on
			// a button or hyperlink column. Otherwise it returns true, and copyString is filled
			// only for copy and cut.
			copyString = string.Empty;
			CellRange range = wkSheet.GetSelection(0);

			Dictionary<KEY_RANGE, int> rangeFromTo;
			Dictionary<String, int> visibleColList;
			GetSelectedRange(range, out rangeFromTo, out visibleColList);

			int colFrom = rangeFromTo[KEY_RANGE.ColFrom];
			int rowFrom = rangeFromTo[KEY_RANGE.RowFrom];

			// 図面を操作した場合エラー
			bool isZu = idxInfo.ZU == colFrom;
			if (wkSheet.Columns[colFrom].CellType != null)
			{
				if (wkSheet.Columns[colFrom].CellType is ButtonCellType
					|| wkSheet.Columns[colFrom].CellType is HyperLinkCellType)
				{
					// ファイルプレビューを行っている列の判断
					isZu = true;
				}
			}

			if (isZu)
			{
				// The message shows the header text of the column where the selection starts.
				var title = wkSheet.ColumnHeader.Cells[0, colFrom].Text;
				DMSMessageBox.ShowMessage("EP0031", title);
				return false;
			}

			// 貼り付け・削除の場合はコピー文字列を作成しない
			if (type != KEY_TYPE.COPY && type != KEY_TYPE.CUT)
			{
				return true;
			}

			StringBuilder sb = new StringBuilder();

			// Rows are separated by line breaks and cells by tabs. Hidden columns are skipped
			// entirely, so a selection of two rows by three columns, one of them hidden, gives two
			// lines of two tab-separated values.
			var rowTo = rangeFromTo[KEY_RANGE.RowTo];
			var colTo = rangeFromTo[KEY_RANGE.ColTo];
			for (var j = rowFrom; j < rowTo; j++)
			{
				//区切り判定
				if (j != rowFrom)
				{
					sb.AppendLine();
				}

				for (var i = colFrom; i < colTo; i++)
				{
					if (wkSheet.Columns[i].Visible == false)
					{
						continue;
					}

					//区切り判定
					if (i != colFrom)
					{
						sb.Append(KEY_TAB);
					}

					var type2 = wkSheet.Columns[i].CellType;
					var copyVal = GetCellText(j, i);

					// チェックボックス列の場合は、1/0で出力する
					if (type2 is CheckBoxCellType)
					{
						bool chk;
						// Checkbox text "True" becomes "1"; "False", or any text that is not a
						// boolean, becomes "0". This matches what SetPasteValueList writes into
						// checkbox columns.
						if (bool.TryParse(copyVal, out chk))
						{
							copyVal = chk ? "1" : "0";
						}
						else
						{
							copyVal = "0";
						}
					}
					// ボタン、ハイパーリンク
					else if (type2 is ButtonCellType || type2 is HyperLinkCellType)
					{
						// Button, hyperlink and drawing cells are copied as empty text, so the
						// number of values per line still matches the visible columns.
						copyVal = string.Empty;
					}
					// 図面列
					else if (i == idxInfo.ZU)
					{
						copyVal = string.Empty;
					}

					sb.Append(copyVal);
				}
			}

			copyString = sb.ToString();
			return true;
		}

		/// <summary>
		/// セルを初期化する
		/// </summary>
		/// <param name="range"></param>
		/// <returns></returns>
		public List<string> GetResetValueList(Dictionary<KEY_RANGE, int> range)
		{
			// Handles the delete key: clears each editable text cell in the range that holds text,
			// and returns the cleared positions as "row,col" strings such as "3,7".
			SheetView wkSheet = GetMeisaiSheet();

			List<string> resetValList = new List<string>();

			var rowFrom = range[KEY_RANGE.RowFrom];
			var rowTo = range[KEY_RANGE.RowTo];
			var colFrom = range[KEY_RANGE.ColFrom];
			var colTo = range[KEY_RANGE.ColTo];

			// Each row first has its locks recalculated, so the Locked check below reflects the
			// row's current file and security state.
			for (var j = rowFrom; j < rowTo; j++)
			{
				// 編集行の初期化
				EnabledShijishoMaisaiSpread(j, false);

				for (var k = colFrom; k < colTo; k++)
				{

					//非表示項目には設定しない
					if (wkSheet.Columns[k].Visible == false)
					{
						continue;
					}
					else if (wkSheet.Columns[k].CellType is HyperLinkCellType
						|| wkSheet.Columns[k].CellType is ButtonCellType)
					{
						continue;
					}
					else if (wkSheet.Columns[k].CellType is CheckBoxCellType)
					{
						continue;
					}
					else if (k == idxInfo.ZU)
					{
						continue;
					}

					// Cells locked by that recalculation, and blank cells, are left alone and are
					// not reported.
					if (wkSheet.Cells[j, k].Locked == false)
					{
						if(string.IsNullOrWhiteSpace(wkSheet.Cells[j, k].Text) == false)
						{
							wkSheet.Cells[j, k].ResetValue();
							resetValList.Add($"{j},{k}");
						}
					}
				}
			}
			return resetValList;
		}

		/// <summary>
		/// 貼り付け文字列(\t, \n)を配列の配列にして返す
		/// </summary>
		/// <param name="res"></param>
		/// <returns></returns>
		public bool GetClipboardPasteString(out string[][] res)
		{
			// Returns false when the clipboard holds no text. Otherwise res holds one array per
			// line, each split on tabs, and the lines may have different lengths.
			res = null;

			if (Clipboard.ContainsText() == false)
			{
				return false;
			}

			if (Clipboard.ContainsData(XmlFmt))
			{
				var str = Clipboard.GetText();
				// Splits on Environment.NewLine and drops the final empty piece left by a trailing
				// line break; for example, a TAB b CRLF c TAB d CRLF gives two rows.
				var lines = str.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

				// 最終行判定
				var lastLine = str.EndsWith(Environment.NewLine);
				var LINE_CNT = lines.Length - (lastLine ? 1 : 0);

				var colsCnt = lines[0].Split(KEY_TAB[0]).Length;

				res = new string[LINE_CNT][];
				for (var i = 0; i < LINE_CNT; i++)
				{
					var vals = lines[i].Split(KEY_TAB[0]);
					res[i] = vals;
				}
			}
			else
			{
				var orig = Clipboard.GetText();
				var list = new List<string[]>();
				var maxColsCnt = 0;

				// Other text is read with StringReader.ReadLine, which accepts CR, LF or CRLF
				// endings and produces no empty last row for a trailing break.
				using (StringReader sr = new StringReader(orig))
				{
					string work;
					while ((work = sr.ReadLine()) != null)
					{
						var vals = work.Split(KEY_TAB[0]);
						list.Add(vals);
						maxColsCnt = Math.Max(maxColsCnt, vals.Length);
					}
				}

				var lCnt = list.Count;
				var tmp = new string[lCnt][];
				for (var i = 0; i < lCnt; i++)
				{
					tmp[i] = list[i];
				}

				res = tmp;
			}

			return true;
		}

		/// <summary>
		/// 貼り付け値を対象列以降に設定する
		/// </summary>
		/// <param name="arr"></param>
		/// <param name="rowFrom"></param>
		/// <param name="colFrom"></param>
		public void SetPasteValueList(string[][] arr, int rowFrom, int colFrom)
		{
			// Value j of pasted line i goes to row rowFrom + i and to the j-th visible column from
			// colFrom onward. Values beyond the last visible column are dropped.
			List<int> visibleColListAfter = GetVisibleColListAfter(colFrom);
			SheetView wkSheet = GetMeisaiSheet();

			for (var i = 0; i < arr.Length; i++)
			{
				// 貼付先行
				int tRow = rowFrom + i;

				var vals = arr[i];

				// 編集行の初期化
				EnabledShijishoMaisaiSpread(tRow, false);

				var tColIdx = colFrom;

				for (var j = 0; j < vals.Length; j++)
				{
					if (j >= visibleColListAfter.Count)
					{
						break;
					}

					var tCol = visibleColListAfter[j];

					// Locked cells, link or button columns and the drawing column are skipped, but
					// the skipped value still takes its position, so the values after it stay
					// aligned.
					ICellType type = wkSheet.Columns[tCol].CellType;
					Cell tCell = wkSheet.Cells[tRow, tCol];

					//編集不可項目には設定しない
					if (tCell.Locked)
					{
						continue;
					}
					else if (type is HyperLinkCellType || type is ButtonCellType)
					{
						continue;
					}
					else if (tCol == idxInfo.ZU)
					{
						continue;
					}

					var isCheckboxType = type is CheckBoxCellType;
					// A checkbox cell's current state is compared as "1" or "0" with the pasted
					// text, and line breaks in pasted text become spaces. Equal values are
					// skipped, so no change event is raised for them.
					var tVal = isCheckboxType
						? bool.Parse(tCell.Text) ? "1" : "0" : tCell.Text;
					var val = ReplaceLineBreak(vals[j] ?? string.Empty, " ");

					if (string.Equals(tVal, val))
					{
						//文字列が同じならスキップする
						continue;
					}

					var valForEvent = true;
					if (isCheckboxType)
					{
						// Only the pasted text "1" checks the box; anything else clears it.
						tCell.Value = "1".Equals(val);
					}
					else if (isRiChu && tCol == idxInfo.SHIJI_KBN)
					{
						// On the RiChu screen the instruction-kind column takes only values in the
						// combo's item list. Other text resets the cell to "0"; when the cell
						// already holds "0", nothing changes and no event is raised.
						var tEditor = (ComboBoxCellType)type;

						if (tEditor.Items.Contains(val))
						{
							tCell.Text = val;
						}
						else
						{
							if("0".Equals(tCell.Value) == false)
							{
								tCell.Value = "0";
							}
							else
							{
								valForEvent = false;
							}
						}
					}
					else
					{
						tCell.Text = val;
					}
					
					if(valForEvent)
					{
						// Each changed cell is passed to the owner's ProcCellValueChange one at a
						// time, in row order and then column order.
						EvalCellChangeEvent(tRow, tCol, isCheckboxType);
					}
				}
			}
		}

		/// <summary>
		/// セル値変更後のイベント処理を呼び出す
		/// </summary>
		/// <param name="rowIdx"></param>
		/// <param name="colIdx"></param>
		/// <param name="isCheckboxType"></param>
		public void EvalCellChangeEvent(int rowIdx, int colIdx, bool isCheckboxType)
		{
			// Dispatches by form type; an owner of any other type gets no event.
			if(owner is GP0002A_Shijisho)
			{
				((GP0002A_Shijisho)owner).ProcCellValueChange(rowIdx, colIdx, isCheckboxType);
			}
			else if (owner is GP0002R_Shijisho)
			{
				((GP0002R_Shijisho)owner).ProcCellValueChange(rowIdx, colIdx, isCheckboxType);
			}
		}

		/// <summary>
		/// 改行コードを削除
		/// </summary>
		/// <param name="rowIdx"></param>
		public void RemoveLineCodes(int rowIdx)
		{
			// Removes line breaks from every cell of the row. The drawing-number cell is trimmed
			// at both ends and every other cell only at the end; for example, a space, AB12 and a
			// line feed become AB12.
			var wkSheet = GetMeisaiSheet();

			for (var i = 0; i < wkSheet.Columns.Count; i++)
			{
				var val = wkSheet.Cells[rowIdx, i].Text;
				if (string.IsNullOrWhiteSpace(val))
				{
					val = string.Empty;
				}
				else
				{
					val = ReplaceLineBreak(val);
				}
			
				wkSheet.Cells[rowIdx, i].Text = i == idxInfo.ZUBAN ? val.Trim() : val.TrimEnd();
			}
		}

		/// <summary>
		/// 改行コードを変換(CRLF, CR, LF)
		/// </summary>
		/// <param name="target"></param>
		/// <returns></returns>
		public string ReplaceLineBreak(string target, string replacementString = "")
		{
			//改行コードを変換(CRLF, CR, LF)
			var targetValue = target ?? string.Empty;
			// CR and LF characters are replaced with replacementString, which is empty by default.
			// Null input gives an empty string.
			targetValue = Regex.Replace(targetValue, @"\r|\r\n?|\n", replacementString);

			return targetValue;
		}

		/// <summary>
		/// 指示書明細シートに登録対象の情報があるか判定
		/// </summary>
		/// <returns></returns>
		public bool HasMeisaiRecord()
		{
			// Returns true as soon as one row is not empty by IsEmptyMeisaiRecord; an empty sheet
			// gives false.
			SheetView wkSheet = GetMeisaiSheet();

			for (var i = 0; i < wkSheet.RowCount; i++)
			{
				if(IsEmptyMeisaiRecord(i))
				{
					continue;
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// 指示書明細シートの対象行が空行かを判定
		/// </summary>
		/// <returns></returns>
		public bool IsEmptyMeisaiRecord(int rowIdx)
		{
			// A row is empty only when every checked cell is empty: counts D to A, CODE (KuKo
			// only), drawing number, attribute revision order, work, name, material, model and
			// remarks. Flag, id, weight and view columns are not checked, so a row that holds only
			// those values still counts as empty.
			if (string.IsNullOrEmpty(GetCellText(rowIdx, idxInfo.D)) == false)
			{
				return false;
			}

			if (string.IsNullOrEmpty(GetCellText(rowIdx, idxInfo.C)) == false)
			{
				return false;
			}

			if (string.IsNullOrEmpty(GetCellText(rowIdx, idxInfo.B)) == false)
			{
				return false;
			}

			if (string.IsNullOrEmpty(GetCellText(rowIdx, idxInfo.A)) == false)
			{
				return false;
			}

			if (isKuKo)
			{
				if (string.IsNullOrEmpty(GetCellText(rowIdx, idxInfo.CODE)) == false)
				{
					return false;
				}
			}

			if (string.IsNullOrEmpty(GetZuban(rowIdx)) == false)
			{
				return false;
			}

			if (string.IsNullOrEmpty(GetCellText(rowIdx, idxInfo.ZOKUSEI_KAITEI_NO)) == false)
			{
				return false;
			}

			if (string.IsNullOrEmpty(GetSagyo(rowIdx)) == false)
			{
				return false;
			}

			if (string.IsNullOrEmpty(GetCellText(rowIdx, idxInfo.HINMEI)) == false)
			{
				return false;
			}

			if (string.IsNullOrEmpty(GetCellText(rowIdx, idxInfo.ZAISHITSU)) == false)
			{
				return false;
			}

			if (string.IsNullOrEmpty(GetCellText(rowIdx, idxInfo.KATASHIKI)) == false)
			{
				return false;
			}

			if (string.IsNullOrEmpty(GetCellText(rowIdx, idxInfo.BIKO)) == false)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// 指示書明細の図番リストを取得する
		/// </summary>
		/// <returns></returns>
		public List<string> GetZubanList(int from = 0, int to = -1)
		{
			// Collects the non-blank drawing numbers in rows from up to to, without duplicates and
			// in SortedSet order. A to of -1 means up to the last row.
			var zubanList = new SortedSet<string>();
			SheetView wkSheet = GetMeisaiSheet();

			// 不正な指定を丸める
			if (from > wkSheet.Rows.Count) from = wkSheet.Rows.Count - 1;
			if (from < 0) from = 0;
			// Out-of-range bounds are clamped; with 10 rows, a from of 12 becomes 9 and a to of 20
			// becomes 10.
			if (to < 0 || to > wkSheet.Rows.Count) to = wkSheet.Rows.Count;

			for(var i = from; i < to; i++)
			{
				var zuban = GetCellText(wkSheet, i, idxInfo.ZUBAN);

				if (string.IsNullOrWhiteSpace(zuban))
				{
					continue;
				}

				zubanList.Add(zuban);
			}

			return zubanList.ToList();
		}

		/// <summary>
		/// リクエスト用の図番情報リストに変換
		/// </summary>
		/// <param name="zubanList"></param>
		/// <returns></returns>
		public List<LatestKaiteiInfo> GetReqZubanList(List<string> zubanList)
		{
			List<LatestKaiteiInfo> reqList = new List<LatestKaiteiInfo>();
			foreach (string zuban in zubanList)
			{
				// Only Zuban is filled; the other properties keep their defaults when the list is
				// serialized.
				reqList.Add(new LatestKaiteiInfo() { Zuban = zuban });
			}
			return reqList;
		}

		/// <summary>
		/// 登録ボタン押下時のチェック用情報
		/// </summary>
		/// <param name="zubanList"></param>
		/// <param name="resultList"></param>
		/// <returns></returns>
		public bool GetBeforeCheckInInfo(List<string> zubanList, out Dictionary<Enum, object> resultList)
		{
			// Posts the drawing numbers with SEARCH_CHECK_REGISTER. On success it fills resultList
			// with three entries keyed by REQ_SHIJI members: the unknown drawings, the table of
			// checked-out drawings and the latest revision list. It returns false, leaving
			// resultList empty, when the post fails or the server sends a message id.
			resultList = new Dictionary<Enum, object>();

			using (DmsWebRequest req = new DmsWebRequest(owner))
			{
				SetCommonParams(req, PROC_TYPE.SEARCH_CHECK_REGISTER);
				req.ProcId = ProcDefine.D0002_1;

				req.SetParams(REQ_SHIJI.ZubanList, GetReqZubanList(zubanList));

				Task<bool> result = req.DoPostAsync(true, "");
				if (result.Result)
				{
					if (!string.IsNullOrWhiteSpace(req.ResMessageId))
					{
						return false;
					}

					List<string> ngZubanList = req.DeserializeObject<List<string>>(REQ_SHIJI.NGZubanList);
					DataTable OnCheckOutZubanList = req.DeserializeObject<DataTable>(REQ_SHIJI.OnCheckOutZubanList);
					List<LatestKaiteiInfo> latestInfo = req.DeserializeObject<List<LatestKaiteiInfo>>(REQ_SHIJI.LatestKaiteiList);

					resultList.Add(REQ_SHIJI.NGZubanList, ngZubanList);
					resultList.Add(REQ_SHIJI.OnCheckOutZubanList, OnCheckOutZubanList);
					resultList.Add(REQ_SHIJI.LatestKaiteiList, latestInfo);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 図番ごとの最新の属性改訂情報を取得
		/// </summary>
		/// <param name="zubanList"></param>
		/// <returns></returns>
		public List<LatestKaiteiInfo> GetLatestDispKaitei(List<string> zubanList)
		{
			// Uses the same request pattern with SEARCH_LATEST_KAITEI. Null means the post failed
			// or the server sent a message, and callers stop when they receive it.
			using (DmsWebRequest req = new DmsWebRequest(owner))
			{
				SetCommonParams(req, PROC_TYPE.SEARCH_LATEST_KAITEI);
				req.ProcId = ProcDefine.D0002_1;

				req.SetParams(REQ_SHIJI.ZubanList, GetReqZubanList(zubanList));

				Task<bool> result = req.DoPostAsync(true, "");
				if (result.Result)
				{
					if (!string.IsNullOrWhiteSpace(req.ResMessageId))
					{
						return null;
					}

					return req.DeserializeObject<List<LatestKaiteiInfo>>(REQ_SHIJI.LatestKaiteiList);
				}
			}
			return null;
		}

		/// <summary>
		///	指示書明細シートの各行に最新属性改訂No, レコードID, 改訂No, セキュリティ, ファイル情報をセットする
		/// </summary>
		/// <param name="latestInfo"></param>
		public DataTable SetLatestKaiteiInfo(List<LatestKaiteiInfo> latestInfo, bool isRefresh = false, bool isDispChangeList = false, int from = 0, int to = -1)
		{
			// Writes the latest record id, revision, security and file flag into each row of the
			// range. When isDispChangeList is set it returns a table of rows whose attribute
			// revision order differs from the latest value; otherwise it returns null.
			SheetView wkSheet = GetMeisaiSheet();
			//属性改訂順序確認の場合はDataTableを生成する
			DataTable dt = isDispChangeList ? ComplementKaiteiChgDataTable() : null;

			// 不正な指定を丸める
			if (from > wkSheet.Rows.Count) from = wkSheet.Rows.Count - 1;
			if (from < 0) from = 0;
			if (to < 0 || to > wkSheet.Rows.Count) to = wkSheet.Rows.Count;

			for (var i = from; i < to; i++)
			{
				var zuban = GetCellText(wkSheet, i, idxInfo.ZUBAN);
				var no = (i + 1).ToString();

				// Blank rows, and rows whose drawing cell holds the add marker "*", have their id,
				// revision, security and file cells cleared.
				if (string.IsNullOrWhiteSpace(zuban) || ROW_ADD_VIEW_STRING.Equals(zuban))
				{
					// 図番が無い場合は設定なし
					SetCellText(wkSheet, i, idxInfo.RECORD_ID_MEISAI, string.Empty);
					SetCellText(wkSheet, i, idxInfo.KAITEI_NO, string.Empty);
					SetCellText(wkSheet, i, idxInfo.SECURITY, string.Empty);
					SetCellText(wkSheet, i, idxInfo.FILE_FLG, string.Empty);
					continue;
				}

				// The first entry with the same drawing number is used. A drawing missing from the
				// reply gets an empty LatestKaiteiInfo, which writes empty text into the four
				// cells.
				LatestKaiteiInfo tempInfo = latestInfo.FirstOrDefault(s => zuban.Equals(s.Zuban)) ?? new LatestKaiteiInfo();

				//明細列にセット
				var recordId = tempInfo.RecordId;
				var kaiteiNo = tempInfo.KaiteiNo;
				var fileFlg = tempInfo.FileFlg;
				var security = tempInfo.Security;
				var zokuseiKaiteiNo = tempInfo.ZokuseiKaiteiNo;

				SetCellText(wkSheet, i, idxInfo.RECORD_ID_MEISAI, tempInfo.RecordId);
				SetCellText(wkSheet, i, idxInfo.KAITEI_NO, tempInfo.KaiteiNo);
				SetCellText(wkSheet, i, idxInfo.SECURITY, tempInfo.Security);
				SetCellText(wkSheet, i, idxInfo.FILE_FLG, tempInfo.FileFlg);
				//最新化の際は属性改訂順序も最新化としてセットする
				if (isRefresh)
				{
					SetCellText(wkSheet, i, idxInfo.ZOKUSEI_KAITEI_NO, tempInfo.ZokuseiKaiteiNo);
				}

				//値をセットした後は表示状態を連携しなければならない
				ChangeValue(wkSheet, idxInfo, i);

				//属性改訂順序確認
				if (isDispChangeList && !string.IsNullOrWhiteSpace(recordId))
				{
					//行の属性改訂順序が最新化情報リストと異なる場合リストに追加
					var sheetZokuseiKaitei = GetCellText(wkSheet, i, idxInfo.ZOKUSEI_KAITEI_NO);
					// Rows without a record id are not compared. KOUBAN receives the 1-based row
					// number, so row index 4 is listed as "5"; CheckHasKaiteiDiffTehai turns it
					// back into an index.
					var listZokuseiKaitei = tempInfo.ZokuseiKaiteiNo;

                    if (!sheetZokuseiKaitei.Equals(listZokuseiKaitei))
					{
						DataRow dr = dt.NewRow();
						dr["KOUBAN"] = no;
						dr["ZUBAN"] = zuban;
						dr["ZOKUSEI_KAITEI"] = listZokuseiKaitei;
						dr["SHONIN_DATE"] = tempInfo.ShoninDate;
						dt.Rows.Add(dr);
					}
				}
			}

			return dt;
		}

		/// <summary>
		/// 空欄作業を含む図番が存在するかの判定
		/// </summary>
		/// <param name="latestInfo"></param>
		/// <returns>存在するかの判定結果</returns>
		public bool HasEmptySagyoZuban(List<LatestKaiteiInfo> latestInfo)
		{
			// Checks only drawings whose KatabanFlg is "0". Each row holding such a drawing with a
			// blank work cell gets an error background, and one EP0047 message lists each drawing
			// with its 1-based rows, such as "AB12 : 2,5". Returns true when any row was flagged.
			List<string> katabanZubanList = new List<string>();
			foreach (var info in latestInfo)
			{
				if ("0" == info.KatabanFlg)
				{
					katabanZubanList.Add(info.Zuban);
				}
			}

			if (katabanZubanList.Count == 0) return false;

			var ngRows = new Dictionary<string, List<string>>();

			var wkSheet = GetMeisaiSheet();

			for (var i = 0; i < wkSheet.Rows.Count; i++)
			{
				var zuban = GetCellText(wkSheet, i, idxInfo.ZUBAN);
				var row = (i + 1).ToString();

				if (string.IsNullOrWhiteSpace(zuban))
				{
					continue;
				}

				if (katabanZubanList.Contains(zuban) == false)
				{
					continue;
				}

				var sagyo = GetCellText(wkSheet, i, idxInfo.SAGYO);

				if (string.IsNullOrWhiteSpace(sagyo) == false)
				{
					continue;
				}

				wkSheet.Cells[i, idxInfo.SAGYO].BackColor = DmsConstColor.ERROR_BACK_COLOR;

				if (ngRows.ContainsKey(zuban))
				{
					ngRows[zuban].Add(row);
				}
				else
				{
					var list = new List<string>() { row };
					ngRows.Add(zuban, list);
				}
			}

			if (ngRows.Keys.Count == 0)
			{
				return false;
			}

			//重複しないリストに変換し、あいうえお（数字＋アルファベット）順に並び変える
			var ngZubanCount = ngRows.Keys.ToList();
			ngZubanCount.Sort();

			// The message text starts with a line break, followed by one line per drawing in
			// sorted order.
			StringBuilder zubanData = new StringBuilder().AppendLine();
			foreach (var zuban in ngZubanCount)
			{
				var rows = String.Join(",", ngRows[zuban]);
				zubanData.AppendLine($"{zuban} : {rows}");
			}

			DMSMessageBox.ShowMessage(this.owner, "EP0047", zubanData.ToString());
			return true;
		}
		#endregion

		#region アラート表示関数
		/// <summary>
		/// 存在しない図番のアラート表示関数
		/// </summary>
		/// <param name="ngZubanList">図番リスト</param>
		public void DispNGZubanMessage(List<string> ngZubanList)
		{
			// Follows the same pattern for drawings the server reported as unknown: each matching
			// drawing cell is coloured, and EP0034 lists the rows. Nothing is shown when no row
			// matches.
			var wkSheet = GetMeisaiSheet();
			var ngRows = new Dictionary<string, List<string>>();

			// スプレッドエラー表示
			for (var i = 0; i < wkSheet.RowCount; i++)
			{
				var zuban = GetCellText(wkSheet, i, idxInfo.ZUBAN);
				var row = (i + 1).ToString();

				if (string.IsNullOrWhiteSpace(zuban))
				{
					continue;
				}

				if (ngZubanList.Contains(zuban) == false)
				{
					continue;
				}

				wkSheet.Cells[i, idxInfo.ZUBAN].BackColor = DmsConstColor.ERROR_BACK_COLOR;

				if (ngRows.ContainsKey(zuban))
				{
					ngRows[zuban].Add(row);
				}
				else
				{
					var list = new List<string>() { row };
					ngRows.Add(zuban, list);
				}
			}

			if (ngRows.Keys.Count == 0)
			{
				return;
			}

			//重複しないリストに変換し、あいうえお（数字＋アルファベット）順に並び変える
			var ngZubanCount = ngRows.Keys.ToList();
			ngZubanCount.Sort();

			StringBuilder zubanData = new StringBuilder().AppendLine();
			foreach (var zuban in ngZubanCount)
			{
				var rows = String.Join(",", ngRows[zuban]);
				zubanData.AppendLine($"{zuban} : {rows}");
			}

			DMSMessageBox.ShowMessage(this.owner, "EP0034", zubanData.ToString());
		}

		/// <summary>
		/// チェックアウト状態の図番をアラート表示する
		/// </summary>
		public void DispCheckOutZubanMessage(DataTable coZubanList)
		{
			var wkSheet = GetMeisaiSheet();

			// Rows are sorted by drawing number. CopyToDataTable throws when there are no rows, so
			// callers must pass a non-empty table.
			var coDt = coZubanList.Select("1 = 1",
				$"{TBW_SHIJISHO_MEISAI.ZUBAN}")
				.CopyToDataTable();

			StringBuilder zubanData = new StringBuilder().AppendLine();
			for (var i = 0; i < coDt.Rows.Count; i++)
			{
				DataRow dr = coDt.Rows[i];
				var zuban = ConvertUtility.ToString(dr["ZUBAN"]);
				var userId = ConvertUtility.ToString(dr["CO_USER_ID"]);
				var userName = ConvertUtility.ToString(dr["CO_USER_NAME"]);
				// Each line of the message reads drawing / user id / user name.
				zubanData.AppendLine($"{zuban} / {userId} / {userName}");
			}

			DMSMessageBox.ShowMessage(this.owner, "EP0040", DmsLanguage.GetText(LabelId.ZUBAN),
				zubanData.ToString());
		}
		#endregion

		/// <summary>
		///	属性改訂順序が異なる図番に手配対象の指示書明細行があるかチェック
		/// </summary>
		/// <param name="kaiteiChgList">属性改訂順序が異なる図番一覧</param>
		/// <returns></returns>
		public bool CheckHasKaiteiDiffTehai(DataTable kaiteiChgList, MeisaiColumnIndex idxInfo)
		{
			// For each row listed in the revision-difference table, checks whether the row still
			// orders something: on KuKo any unbracketed count other than 0, on RiChu an
			// instruction kind of "0". Returns true at once when no row does; otherwise asks
			// QP0010 with the rows grouped by drawing and returns true only on Yes.
			Dictionary<string, List<string>> ngRows = new Dictionary<string, List<string>>();

			foreach (DataRow dr in kaiteiChgList.Rows)
			{
				string row = dr["KOUBAN"].ToString();
				// KOUBAN holds the 1-based row number written by SetLatestKaiteiInfo, so "5"
				// points at row index 4. The idxInfo parameter hides the field of the same name.
				int index = int.Parse(row) - 1;

				bool isShijiKbnTehai = isKuKo ? HasTehaiCount(index, idxInfo) : IsShijiKbnTehai(index, idxInfo);

				if (isShijiKbnTehai)
				{
					string tZuban = dr["ZUBAN"].ToString();

					//キーがある時は行番号を追加、ない場合はキーを追加
					if (ngRows.ContainsKey(tZuban))
					{
						ngRows[tZuban].Add(row);
					}
					else
					{
						List<string> tNoList = new List<string>() { row };
						ngRows.Add(tZuban, tNoList);
					}
				}
			}

			if (ngRows.Keys.Count == 0)
			{
				return true;
			}

			//重複しないリストに変換し、あいうえお（数字＋アルファベット）順に並び変える
			var ngZubanCount = ngRows.Keys.ToList();
			ngZubanCount.Sort();

			//メッセージ内容全てを含んだstringBuilderの作成
			StringBuilder sb = new StringBuilder();
			foreach (var zuban in ngZubanCount)
			{
				var rows = String.Join(",", ngRows[zuban]);
				sb.AppendLine($"{zuban} : {rows}");
			}

			DialogResult msgRes = DMSMessageBox.ShowMessage(this.owner, "QP0010",
				sb.ToString());

			return msgRes == DialogResult.Yes;
		}

		/// <summary>
		/// 手配数が0以外かどうかのチェック
		/// </summary>
		/// <param name="rowIdx">算出に使用する行番号</param>
		/// <returns>内数以外の台数に0以外があるか</returns>
		public bool HasTehaiCount(int rowIdx, MeisaiColumnIndex idxInfo)
		{
			// Example: A "(2)", B "0", C blank and D "1" give true because of D. Bracketed
			// in-counts are ignored, and int.Parse is used, so each remaining value must be an
			// integer.
			SheetView wkSheet = GetMeisaiSheet();
			List<string> checkedInputList = new List<string>();
			checkedInputList.Add(GetCellText(wkSheet, rowIdx, idxInfo.A));
			checkedInputList.Add(GetCellText(wkSheet, rowIdx, idxInfo.B));
			checkedInputList.Add(GetCellText(wkSheet, rowIdx, idxInfo.C));
			checkedInputList.Add(GetCellText(wkSheet, rowIdx, idxInfo.D));

			foreach (string input in checkedInputList)
			{
				if (string.IsNullOrWhiteSpace(input))
				{
					continue;
				}

				//内数表示の場合は対象外
				if (IsUchisuu(input))
				{
					continue;
				}

				int iInput = int.Parse(input);

				if (iInput != 0) return true;
			}

			return false;
		}

		/// <summary>
		/// スプレッドに入力された値が内数かを判定する
		/// </summary>
		/// <param name="number">検査したい値</param>
		/// <returns>内数かどうかの真偽値</returns>
		public bool IsUchisuu(string number)
		{
			// True only for text wrapped in parentheses whose inside parses as a double: "(3)" and
			// "(1.5)" are true, while "3", "()" and "(x)" are false.
			if (string.IsNullOrEmpty(number))
			{
				return false;
			}

			if (number[0].Equals('(')
				&& number[number.Length - 1].Equals(')'))
			{
				var uchisuNumber = number.Substring(1, number.Length - 2);
				if (double.TryParse(uchisuNumber, out double iParsedUchisu))
				{
					return true;
				}
				else
				{
					return false;
				}
			}

			return false;
		}
		
		/// <summary>
		/// number内に存在する数字を抽出する
		/// </summary>
		/// <returns>numberを内数と判定した時は、
		/// 　　　　　()を取った後に含まれる数字かつ、数字に変えられる文字を返却する
		/// numberを内数と判定しない時は、数字に変えられる文字を返却する
		/// </returns>
		public string InspectionNumberFormat(string number, bool isCheckUchisuu = false)
		{
			// Returns the text itself if double.TryParse accepts it, else an empty string; the
			// brackets of an in-count are removed first only when isCheckUchisuu is set. That
			// parse does not accept parentheses, so "(3)" gives "3" with the flag and an empty
			// string without it.
			var str = number;

			//内数判定なら()付きのものだったら取り除く
			if (isCheckUchisuu && IsUchisuu(str))
			{
				str = str.Substring(1, str.Length - 2);
			}

			if (double.TryParse(str, out double tryRes))
			{
				return str;
			}
			else
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// 指示区分値が手配（0）かどうか
		/// </summary>
		/// <param name="rowIdx">指示区分が含める行数</param>
		/// <returns></returns>
		public bool IsShijiKbnTehai(int rowIdx, MeisaiColumnIndex idxInfo)
		{
			SheetView wkSheet = GetMeisaiSheet();
			// Compares the cell's Value, not its text, with the string "0". SetZubanZokuseiInfo
			// and SetPasteValueList store "0" as a string.
			object kubun = wkSheet.Cells[rowIdx, idxInfo.SHIJI_KBN].Value;
			return "0".Equals(kubun);
		}

		#region 画面初期設定群

		/// <summary>
		/// スプレッド初期化処理
		/// </summary>
		/// <param name="listConfAry">列設定</param>
		public void InitSpread(string[,] listConfAry)
		{

			// Rebuilds the detail sheet from listConfAry, one config row per column, and records
			// each column's position in idxInfo through SetColIdxInfo. Hidden columns are still
			// bound and get a table column, so positions count every config row. The method ends
			// by binding an empty table and giving the file control an empty file table.
			DmsSpread tempSpread = GetMeisaiSpread();
			UcUploadAddedFiles con_AddedFiles = GetSubFileControl();

			//スプレッドの初期化処理
			tempSpread.InitializeSpread();

			SheetView wkSheet = tempSpread.ActiveSheet;

			//行列の初期化処理
			wkSheet.ClearRange(0, 0, wkSheet.Rows.Count, wkSheet.Columns.Count, false);

			wkSheet.RowHeader.Visible = false;
			wkSheet.ColumnCount = listConfAry.GetLength(0);	// 列数の設定
			//列を自動で作成しない設定
			wkSheet.AutoGenerateColumns = false;

			// スプレッド見た目変更
			wkSheet.ColumnHeader.DefaultStyle.VisualStyles = VisualStyles.Off;
			tempSpread.PaintSelectionHeader = false; // 選択列の文字色を変えない

			// 列ヘッダの色変更
			EnhancedColumnHeaderRenderer zuSelect = new EnhancedColumnHeaderRenderer(
				SystemColors.Control, SystemColors.Control, SystemColors.ControlDark,
				SystemColors.Control, SystemColors.Control, SystemColors.Control
				, false);
			zuSelect.VisualStyles = VisualStyles.Off;
			wkSheet.ColumnHeader.DefaultStyle.Renderer = zuSelect;
			
			DataTable dt = new DataTable();

			//指定されたリソース指定を加えて指定されたフォーマットにあてはめてスプレッドを作成する
			for (var i = 0; i < listConfAry.GetLength(0); i++)
			{
				//列の設定
				if (listConfAry[i, (int)ListConfIdx.LIST_VISIBLE].Equals(VISIBLE.ON))
				{
					// The header text comes from the label id in the config, and LIST_WIDTH must
					// parse as an integer.
					wkSheet.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(listConfAry[i, (int)ListConfIdx.LIST_LABEL_ID]);
					wkSheet.SetColumnWidth(i, int.Parse(listConfAry[i, (int)ListConfIdx.LIST_WIDTH]));
					wkSheet.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;

					//ソートを行わない
					wkSheet.Columns[i].AllowAutoSort = false;

					//文字位置
					if(HORIZONATAL_ALIGNMENT.LEFT.ToString().Equals(listConfAry[i, (int)ListConfIdx.LIST_HORIZONATAL_ALIGNMENT]))
					{
						wkSheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Left;
					}
					else if(HORIZONATAL_ALIGNMENT.CENTER.ToString().Equals(listConfAry[i, (int)ListConfIdx.LIST_HORIZONATAL_ALIGNMENT]))
					{
						wkSheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
					}
					else
					{
						// Any alignment text other than LEFT or CENTER gives right alignment.
						wkSheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Right;
					}

					//IME 有効化設定
					if(IME_MODE.ON.ToString().Equals(listConfAry[i, (int)ListConfIdx.LIST_IME_MODE]))
					{
						wkSheet.Columns[i].ImeMode = ImeMode.On;
					}else if(IME_MODE.OFF.ToString().Equals(listConfAry[i, (int)ListConfIdx.LIST_IME_MODE]))
					{
						wkSheet.Columns[i].ImeMode = ImeMode.Off;
					}

				}
				else
				{
					wkSheet.Columns[i].Visible = false;
				}

				// Config column 1 is the bind id, the same entry LIST_BIND_ID points at. The
				// data-table column gets the same name, so the sheet and the table line up by
				// name.
				wkSheet.BindDataColumn(i, listConfAry[i, 1]);

				dt.Columns.Add(new DataColumn(listConfAry[i, (int)ListConfIdx.LIST_BIND_ID]));

				var textType = new TextCellType
				{
				};

				var dataField = listConfAry[i, 1];

				//列番号情報を保持しておく
				SetColIdxInfo(dataField, i);

				// Every column starts as a text cell; the branches below change its settings or
				// replace the cell type for specific fields.
				wkSheet.Columns[i].CellType = textType;

				if (TBW_SHIJISHO_MEISAI.BIKO.ToString().Equals(dataField))
				{
					textType.MaxLength = 1208; // 最大文字列の指定
				}

				if (TBW_SHIJISHO_MEISAI.ZUBAN.ToString().Equals(dataField))
				{
					textType.CharacterCasing = CharacterCasing.Upper; //半角大文字に変換
					textType.MaxLength = 20; // 最大文字列の指定
				}
				else if (TBW_SHIJISHO_MEISAI.SAGYO.ToString().Equals(dataField))
				{
					textType.CharacterCasing = CharacterCasing.Upper; //半角大文字に変換
					textType.CharacterSet = CharacterSet.AlphaNumeric;	  //英数字のみ入力可
					textType.MaxLength = 1; // 最大文字列の指定
				}
				else if (SHIJISHO_MEISAI.ZOKUSEI_KAITEI_NO.ToString().Equals(dataField))
				{
					// 改定順序は数値のため出力フォーマット修正
					var numType = new NumberCellType
					{
						MaximumValue = 99999,
						MinimumValue = 0,
						DecimalPlaces = 0,
						EnableSubEditor = false //入力中にも-の表示がされているのを修正するために追加
					};

					wkSheet.Columns[i].CellType = numType;
				}
				else if (TBW_SHIJISHO_MEISAI.KATASHIKI.ToString().Equals(dataField))
				{
					//型式の手前までの列を固定する
					tempSpread.ActiveSheet.FrozenColumnCount = i;
				}
				else if (TBW_SHIJISHO_MEISAI.SHIJI_KBN.ToString().Equals(dataField))
				{
					// 紙指示区分はComboBoxセルタイプ
					var zuType = new ComboBoxCellType
					{
						// 値のみ表示
						EditorValue = EditorValue.ItemData
					};

					// With EditorValue.ItemData the cell's Value holds the item data of the chosen
					// entry; no items are added in this method.
					wkSheet.Columns[i].CellType = zuType;
				}
				else if (SHIJISHO_MEISAI.COPY_FLG_VIEW.ToString().Equals(dataField))
				{
					// チェックボックスセルタイプ
					var cheType = new CheckBoxCellType();

					wkSheet.Columns[i].CellType = cheType;
					wkSheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
				}
			}

			// カラムの幅にフィットさせる
			tempSpread.SetHeaderHeightFit();

			// 指示書明細データをバインドする 先頭数値を指示No.用にする
			wkSheet.DataSource = SetKouban(dt.DeepCopy());
			//ファイル情報も空のDataTableをセットしておく
			con_AddedFiles.setSpread(ComplementFileDataTable(new DataTable()));
		}

		/// <summary>
		/// 明細番号の初期化
		/// </summary>
		/// <param name="dataField"></param>
		/// <param name="i"></param>
		public void SetColIdxInfo(string dataField, int i)
		{
			// Matches the bind id against known field names and stores the position in the
			// matching field; the first matching branch wins. A field with no matching column
			// keeps its earlier value, which is 0 for a new MeisaiColumnIndex.
			if (TBW_SHIJISHO_MEISAI.RECORD_ID.ToString().Equals(dataField))
			{
				idxInfo.RECORD_ID = i;
			}
			else if ("SHIJISHO_KAITEI_NO".Equals(dataField))
			{
				idxInfo.SHIJISHO_KAITEI_NO = i;
			}
			else if (SHIJISHO_MEISAI.RECORD_ID_MEISAI.ToString().Equals(dataField))
			{
				idxInfo.RECORD_ID_MEISAI = i;
			}
			else if (TBW_SHIJISHO_MEISAI.ZUBAN.ToString().Equals(dataField))
			{
				idxInfo.ZUBAN = i;
			}
			else if (TBW_SHIJISHO_MEISAI.A.ToString().Equals(dataField))
			{
				idxInfo.A = i;
			}
			else if (TBW_SHIJISHO_MEISAI.B.ToString().Equals(dataField))
			{
				idxInfo.B = i;
			}
			else if (TBW_SHIJISHO_MEISAI.C.ToString().Equals(dataField))
			{
				idxInfo.C = i;
			}
			else if (TBW_SHIJISHO_MEISAI.D.ToString().Equals(dataField))
			{
				idxInfo.D = i;
			}
			else if (TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString().Equals(dataField))
			{
				idxInfo.MEISAI = i;
			}
			else if (SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString().Equals(dataField))
			{
				idxInfo.SORT_NO_GAMEN = i;
			}
			else if (TBW_SHIJISHO_MEISAI.KATASHIKI.ToString().Equals(dataField))
			{
				idxInfo.KATASHIKI = i;
			}
			else if (SHIJISHO_MEISAI.ZOKUSEI_KAITEI_NO.ToString().Equals(dataField))
			{
				idxInfo.ZOKUSEI_KAITEI_NO = i;
			}
			else if (SHIJISHO_MEISAI.ZUBAN_INFO_GET_FLG.ToString().Equals(dataField))
			{
				idxInfo.ZUBAN_INFO_GET_FLG = i;
			}
			else if (TBW_SHIJISHO_MEISAI.HINMEI.ToString().Equals(dataField))
			{
				idxInfo.HINMEI = i;
			}
			else if (TBW_SHIJISHO_MEISAI.BIKO.ToString().Equals(dataField))
			{
				idxInfo.BIKO = i;
			}
			else if (TBW_SHIJISHO_MEISAI.SAGYO.ToString().Equals(dataField))
			{
				idxInfo.SAGYO = i;
			}
			else if (TBW_SHIJISHO_MEISAI.ZAISHITSU.ToString().Equals(dataField))
			{
				idxInfo.ZAISHITSU = i;
			}
			else if (TBW_SHIJISHO_MEISAI.SOZAI.ToString().Equals(dataField))
			{
				idxInfo.SOZAI = i;
			}
			else if (TBW_SHIJISHO_MEISAI.SIAGE.ToString().Equals(dataField))
			{
				idxInfo.SIAGE = i;
			}
			else if (SHIJISHO_MEISAI.ROW_ADD_FLG_VIEW.ToString().Equals(dataField))
			{
				idxInfo.ROW_ADD_FLG_VIEW = i;
			}
			else if (SHIJISHO_MEISAI.ROW_DEL_FLG_VIEW.ToString().Equals(dataField))
			{
				idxInfo.ROW_DELETE_FLG_VIEW = i;
			}
			else if (SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG_VIEW.ToString().Equals(dataField))
			{
				idxInfo.TEHAI_TORIKESHI_FLG_VIEW = i;
			}
			else if (TBW_SHIJISHO_MEISAI.ROW_ADD_FLG.ToString().Equals(dataField))
			{
				idxInfo.ROW_ADD_FLG = i;
			}
			else if (TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString().Equals(dataField))
			{
				idxInfo.ROW_DELETE_FLG = i;
			}
			else if (TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString().Equals(dataField))
			{
				idxInfo.TEHAI_TORIKESHI_FLG = i;
			}
			else if (nameof(idxInfo.TORIKESHI).Equals(dataField)) { idxInfo.TORIKESHI = i; }
			else if (nameof(idxInfo.TORIKESHIZUBAN).Equals(dataField)) { idxInfo.TORIKESHIZUBAN = i; }
			else if (nameof(idxInfo.TORIKESHISAGYO).Equals(dataField)) { idxInfo.TORIKESHISAGYO = i; }
			else if (SHIJISHO_MEISAI.DALETE_MARK.ToString().Equals(dataField))
			{
				idxInfo.DALETE_MARK = i;
			}
			else if (TBW_SHIJISHO_MEISAI.UCHISU_A_FLG.ToString().Equals(dataField))
			{
				idxInfo.UCHISU_A_FLG = i;
			}
			else if (TBW_SHIJISHO_MEISAI.UCHISU_B_FLG.ToString().Equals(dataField))
			{
				idxInfo.UCHISU_B_FLG = i;
			}
			else if (TBW_SHIJISHO_MEISAI.UCHISU_C_FLG.ToString().Equals(dataField))
			{
				idxInfo.UCHISU_C_FLG = i;
			}
			else if (TBW_SHIJISHO_MEISAI.UCHISU_D_FLG.ToString().Equals(dataField))
			{
				idxInfo.UCHISU_D_FLG = i;
			}
			else if (TBW_SHIJISHO_MEISAI.CODE.ToString().Equals(dataField))
			{
				idxInfo.CODE = i;
			}
			else if (SHIJISHO_MEISAI.BUNSHO_SHURUI.ToString().Equals(dataField))
			{
				idxInfo.BUNSHO_SHURUI = i;
			}
			else if (SHIJISHO_MEISAI.ZU.ToString().Equals(dataField))
			{
				idxInfo.ZU = i;
			}
			else if (SHIJISHO_MEISAI.SECURITY.ToString().Equals(dataField))
			{
				idxInfo.SECURITY = i;
			}
			else if (SHIJISHO_MEISAI.FILE_FLG.ToString().Equals(dataField))
			{
				idxInfo.FILE_FLG = i;
			}
			else if (TBW_SHIJISHO_MEISAI.KAITEI_NO.ToString().Equals(dataField))
			{
				idxInfo.KAITEI_NO = i;
			}
			else if (TBW_SHIJISHO_MEISAI.SHIJI_KBN.ToString().Equals(dataField))
			{
				idxInfo.SHIJI_KBN = i;
			}
			else if (TBW_SHIJISHO_MEISAI.COPY_FLG.ToString().Equals(dataField))
			{
				idxInfo.COPY_FLG = i;
			}
			else if (TBW_SHIJISHO_MEISAI.HYOJUN.ToString().Equals(dataField))
			{
				idxInfo.HYOJUN = i;
			}
			else if (SHIJISHO_MEISAI.COPY_FLG_VIEW.ToString().Equals(dataField))
			{
				idxInfo.COPY_FLG_VIEW = i;
			}
		}

		/// <summary>
		/// 初期化フィールドのコンボボックス設定
		/// </summary>
		public void SetInitComboBox(DmsWebRequest req)
		{
			// Fills the product-kind, document-type, defect-code and mail-group combos on both
			// screens, restoring the previous product kind and mail group from ZenkaitiValue and
			// MaileZenkaitiValue. The RiChu screen also gets the assembly, control-code and
			// item-handling combos. Every named list must be present in the response.
			SetComboBox(req, REQ_SHIJI.SeihinList, CONTROL.Cmb_SeihinKbn, TBM_ZOKUSEI_SELECT.NAME, TBM_ZOKUSEI_SELECT.ID, REQ_SHIJI.ZenkaitiValue);
			// 文書種類コンボボックス
			SetComboBox(req, REQ_SHIJI.BunshoList, CONTROL.Cmb_Bunsho, TBM_ZOKUSEI_SELECT.NAME, TBM_ZOKUSEI_SELECT.ID);
			// 不良コードコンボボックス
			SetComboBox(req, REQ_SHIJI.BadCodeList, CONTROL.Cmb_BadCode, TBM_KUBUN.ITEM_VALUE, TBM_KUBUN.ITEM_VALUE);
			// メール配信グループコンボボックス
			SetComboBox(req, REQ_SHIJI.MailHaishinGroupList, CONTROL.Cmb_MailHaishinGroup, TBM_USER_GROUP.GROUP_ABBREVI, TBM_USER_GROUP.GROUP_CODE, REQ_SHIJI.MaileZenkaitiValue);

			if (isRiChu)
			{
				//アセンブリ製番コンボボックス
				SetComboBox(req, REQ_SHIJI.AssyCodeList, CONTROL.Cmb_AssyCode, TBM_ASSY.ASSY_NAME, TBM_ASSY.ASSY_CODE);
				// 管理コードコンボボックス
				SetComboBox(req, REQ_SHIJI.KbnKanriCodeList, CONTROL.Cmb_KanriCode, TBM_KUBUN.ITEM_VALUE, TBM_KUBUN.ITEM_VALUE);
				// 現品処理コンボボックス
				SetComboBox(req, REQ_SHIJI.KbnGenpinShoriList, CONTROL.Cmb_GenpinShori, REQ_SHIJI.KOMOKU_NAME, TBM_KUBUN.ITEM_VALUE);
			}
		}

		/// <summary>
		/// レコード情報を取得し、設定用Dictionaryを返却する
		/// </summary>
		/// <param name="req"></param>
		/// <returns></returns>
		public Dictionary<Enum, string> GetRecordInfo(DmsWebRequest req)
		{
			// Reads the response's Record object into a dictionary keyed by members of several
			// enums, passing each of the seven values through ConvertUtility.ToString.
			Dictionary<Enum, string> temp = new Dictionary<Enum, string>();

			var record = req.ResJson[REQ_SHIJI.Record.ToString()];
			temp.Add(TBW_RECORD.KAITEI_NO, ConvertUtility.ToString(record["KAITEI_NO"]));
			temp.Add(TBW_RECORD.STATUS, ConvertUtility.ToString(record["STATUS"]));
			temp.Add(COLUMNS.STATUS_NAME, ConvertUtility.ToString(record["STATUS_NAME"]));
			temp.Add(TBW_RECORD.SHONIN_DATE, ConvertUtility.ToString(record["SHONIN_DATE"]));
			temp.Add(TBW_SHIJISHO_HEADER.TOUROKU_KBN, ConvertUtility.ToString(record["TOUROKU_KBN"]));
			temp.Add(COLUMNS.TOROKU_NAME, ConvertUtility.ToString(record["TOROKU_NAME"]));
			temp.Add(REQ_SHIJI.CHECK_OUT, ConvertUtility.ToString(record["CHECK_OUT"]));

			return temp;
		}

		/// <summary>
		/// 配布先の既定名称を設定
		/// </summary>
		public void SetHaifuDefaultName(DmsWebRequest req)
		{
			// Each row's ID builds a text box name such as Txt_Haifu3Name. Rows with no such box
			// on the distribution panel are skipped.
			DataTable dt = req.DeserializeObject<DataTable>(REQ_SHIJI.KbnHaifuDefNameList.ToString());

			FlowLayoutPanel haifusaki = GetHaifuSakiPanel();

			//配布先名称テキストボックスに既定名称を設定する
			foreach (DataRow dr in dt.Rows)
			{
				string no = dr[TBM_KUBUN.ID.ToString()].ToString();
				String defName = dr[TBM_KUBUN.NAME.ToString()].ToString();
				String txtName = $"Txt_Haifu{no}Name";

				DmsTextBox tName = GetControl<DmsTextBox>(haifusaki, txtName);

				if(tName == null)
				{
					continue;
				}

				tName.Text = defName;
			}
		}
		
		/// <summary>
		/// 配布先情報を設定
		/// </summary>
		public void SetHaifuSaki(JToken shijishoHeader)
		{
			SetTextValue(shijishoHeader, CONTROL.Txt_HaifuHikae, TBW_SHIJISHO_HEADER.HAIFU_HIKAE);

			// KuKo fills boxes 2 to 7 and RiChu boxes 2 to 9. The header keys HAIFU_i and
			// HAIFU_i_NAME must exist for each; for example, i 4 fills Txt_Haifu4 and
			// Txt_Haifu4Name.
			var haifuCount = isKuKo ? 7 : 9;
			var haifusaki = GetHaifuSakiPanel();


			for (int i = 2; i <= haifuCount; i++)
			{
				GetControl<DmsTextBox>(haifusaki, $"Txt_Haifu{i}").Text = shijishoHeader[$"HAIFU_{i}"].ToString();

				GetControl<DmsTextBox>(haifusaki, $"Txt_Haifu{i}Name").Text = shijishoHeader[$"HAIFU_{i}_NAME"].ToString();
			}
		}

		/// <summary>
		/// コントロールが、可変で変更可能な箇所のデフォルトサイズを保持する
		/// 個別のサイズ情報変数に保持。可変可能箇所は最小サイズとしても設定する
		/// </summary>
		public void SetDefaultSizeInfo()
		{
			// Captures the current heights as defaults, so it must run while every section has its
			// initial size and before SetDisplayMinSize. SAGYO stays 0 on KuKo, and AMARI adds a
			// fixed 150 or 170 to the button bar height.
			sizeInfo.MEISAI_MIN = GetMeisaiSpread().MinimumSize.Height;
			sizeInfo.HEADER = GetControl(owner, CONTROL.Grp_ShijishoHeader).Height;
			sizeInfo.SAGYO = isKuKo ? 0 : GetControl(owner, CONTROL.Grp_Sagyo).Height;
			sizeInfo.TOKKI = GetControl(owner, CONTROL.Txt_Tokki).Height;
			sizeInfo.SUB = GetControl(owner, CONTROL.Grp_SeisakuOrder).Height;
			// 指示書明細以外のサイズを合計
			sizeInfo.AMARI = (isKuKo ? 150 : 170) + GetControl(owner, CONTROL.Lay_BtnBase).Height;
		}

		/// <summary>
		/// 指定した箇所を表示/非表示切り替えする
		/// </summary>
		/// <param name="chkTarget">切り替えの発火イベントを受け取るチェックボックス</param>
		/// <param name="dispExpandList">表示する箇所</param>
		/// <param name="dispCollapseList">非表示を箇所（任意）</param>
		public void ToggleControlDisp(PictureBox chkTarget, List<Control> dispExpandList, List<Control> dispCollapseList = null)
		{
			//開く図の時は、表示にする
			bool flg = chkTarget.Image == ImgPlus;

			//開く、閉じるボタンの切り替え
			chkTarget.Image = flg ? ImgMinus : ImgPlus;

			// When the image was the plus icon, the expand list is shown and the collapse list
			// hidden; otherwise the reverse. The minimum size is then recomputed from the new
			// visibility.
			if (dispExpandList != null)
			{
				// 開く（表示）
				foreach (Control c in dispExpandList)
				{
					c.Visible = flg;
				}
			}
			
			if (dispCollapseList != null)
			{
				// 閉じる（非表示）
				foreach (Control c in dispCollapseList)
				{
					c.Visible = !flg;
				}
			}

			// 親コントロールの最小サイズを変更（最小サイズまで縮む）
			SetDisplayMinSize();
		}

		/// <summary>
		/// 親コントロールの最小サイズを変更（最小サイズまで縮む）
		/// </summary>
		public void SetDisplayMinSize(bool isInit = false)
		{
			// The height is MEISAI_MIN plus AMARI plus each visible section's saved height; for
			// example, 200 + 190 + header 120 + order 80 = 590 while the notes box is hidden. The
			// width keeps the current minimum width, or uses the preferred width when isInit is
			// true.
			var con = GetControl<TableLayoutPanel>(CONTROL.Lay_Display);

			var height = sizeInfo.MEISAI_MIN + sizeInfo.AMARI;

			if (GetControl(owner, CONTROL.Grp_ShijishoHeader).Visible)
			{
				height += sizeInfo.HEADER;
			}

			// 作業欄はisRiChuの場合のみ
			if (isRiChu)
			{
				if (GetControl(owner, CONTROL.Grp_Sagyo).Visible)
				{
					height += sizeInfo.SAGYO;
				}
			}

			if (GetControl(owner, CONTROL.Txt_Tokki).Visible)
			{
				height += sizeInfo.TOKKI;
			}

			if (GetControl(owner, CONTROL.Grp_SeisakuOrder).Visible)
			{
				height += sizeInfo.SUB;
			}

			//画面起動時は最小サイズが取れないので推奨サイズを設定する
			var size = new Size(isInit ? con.PreferredSize.Width : con.MinimumSize.Width, height);

			// 最小サイズを変更
			con.MinimumSize = size;
			// スクロール範囲を調整
			owner.panel.AutoScrollMinSize = con.PreferredSize;
		}
		#endregion

		#region 子ウィンドウのモーダル開く処理群
		/// <summary>
		/// 明細の改訂表示変更内容確認画面を表示
		/// </summary>
		/// <param name="kaiteiMeisai"></param>
		public void ShowKaiteiChangeList(DataTable kaiteiMeisai)
		{
			// Null or empty tables show nothing. Open GP0002_Sub child windows of the screen are
			// closed first, so only one comparison window remains, and the new one is shown
			// modeless.
			if (kaiteiMeisai == null || kaiteiMeisai.Rows.Count == 0) return;

			//  展開状態関連のWindowを全て閉じる
			foreach (DmsBaseForm dms in owner.ChildWindows)
			{
				if (dms is GP0002_Sub)
				{
					if (!dms.IsDisposed)
					{
						((Form)dms).Close();
					}
				}
			}

			// 画面展開
			GP0002_Sub gp0002Sub = new GP0002_Sub(GetShijishoNo(), kaiteiMeisai);
			gp0002Sub.Show(owner);
		}

		/// <summary>
		/// 説明画面を表示
		/// </summary>
		public void ShowExplanatory()
		{
			// Opens a modal explanation window that is given this screen's id and data kind.
			var explanatoryWin = new PP0002_Explanatory()
			{
				GamenId = owner.GamenId,
				DataKbn = dataKbn
			};
			explanatoryWin.ShowDialog();
		}

		/// <summary>
		/// 作番台帳画面を表示する
		/// </summary>
		public void DispSakubanDaicho()
		{
			// Opens the search dialog with the current numbers. When a row was chosen, both boxes
			// are overwritten and the owner's numbering step runs at once.
			string sakuban = GetControl<DmsTextBox>(CONTROL.Txt_Sakuban).Text;
			string magoban = GetControl<DmsTextBox>(CONTROL.Txt_Magoban).Text;

			using (var sakubanDialog = new GP0002_Dialog(sakuban, magoban))
			{
				sakubanDialog.GamenId = owner.GamenId;
				sakubanDialog.ShowDialog();

				if (sakubanDialog.IsSelectedSakuban())
				{
					SetTextValue(CONTROL.Txt_Sakuban, sakubanDialog.getSakuban());
					SetTextValue(CONTROL.Txt_Magoban, sakubanDialog.getMagoban());

					//採番を呼び出し
					ExecuteSaibanProc();
				}
			}
		}
		#endregion

		#region プロセス関数　処理群
		/// <summary>
		/// 採番処理実施
		/// </summary>
		public void ExecuteSaibanProc()
		{
			// Dispatches DoSaiban by form type; any owner that is not the A form is cast to
			// GP0002R_Shijisho.
			if (owner is GP0002A_Shijisho)
			{
				((GP0002A_Shijisho)owner).DoSaiban();
			}
			else
			{
				((GP0002R_Shijisho)owner).DoSaiban();
			}
		}

		/// <summary>
		/// TempSaveProc、SaveProc開始前の列データリセット
		/// </summary>
		/// <param name="shijishoMeisai"></param>
		public void ResetColumnData(DataTable shijishoMeisai)
		{
			// Changes the rows passed in, in place. KuKo clears the instruction kind and HYOJUN
			// and sets COPY_FLG to "1"; RiChu clears CODE.
			foreach (DataRow dr in shijishoMeisai.Rows)
			{
				if (isKuKo)
				{
					dr[TBW_SHIJISHO_MEISAI.SHIJI_KBN.ToString()] = string.Empty;
					dr[TBW_SHIJISHO_MEISAI.HYOJUN.ToString()] = string.Empty;
					dr[TBW_SHIJISHO_MEISAI.COPY_FLG.ToString()] = VISIBLE.ON;
				}
				else
				{
					dr[TBW_SHIJISHO_MEISAI.CODE.ToString()] = string.Empty;
				}
			}
		}
		#endregion
		#endregion

		#region スプレッド 基本処理
		/// <summary>
		/// スプレッドの表示値を切り替える
		/// </summary>
		public void ChangeValue()
		{
			// Runs the per-row ChangeValue over every row of the sheet.
			var wkSheet = GetMeisaiSheet();

			for (var i = 0; i < wkSheet.Rows.Count; i++)
			{
				ChangeValue(wkSheet, idxInfo, i);
			}
		}

		/// <summary>
		/// スプレッドの表示値を切り替える
		/// </summary>
		public void ChangeValue(SheetView wkSheet, MeisaiColumnIndex idxInfo, int rowIdx)
		{
			// Derives view-only cells from the stored flags. A "1" in the add or delete flag
			// writes its marker, but a "0" does not clear a marker already there; the cancel view
			// is set or cleared either way. The drawing cell then becomes a clickable preview link
			// only when the file flag is "1" and security is not blank.
			var addFlg = GetCellText(wkSheet, rowIdx, idxInfo.ROW_ADD_FLG);
			var delFlg = GetCellText(wkSheet, rowIdx, idxInfo.ROW_DELETE_FLG);
			var torikeshiFlg = GetCellText(wkSheet, rowIdx, idxInfo.TEHAI_TORIKESHI_FLG);

			if (VISIBLE.ON.Equals(addFlg))
			{
				wkSheet.Cells[rowIdx, idxInfo.ROW_ADD_FLG_VIEW].Text = "*";
			}

			if (VISIBLE.ON.Equals(delFlg))
			{
				wkSheet.Cells[rowIdx, idxInfo.ROW_DELETE_FLG_VIEW].Text = ROW_DELETE_VIEW_STRING;
			}

			if (VISIBLE.ON.Equals(torikeshiFlg))
			{
				wkSheet.Cells[rowIdx, idxInfo.TEHAI_TORIKESHI_FLG_VIEW].Text = TEHAI_TORIKESHI_VIEW_STRING;
			}
			else
			{
				wkSheet.Cells[rowIdx, idxInfo.TEHAI_TORIKESHI_FLG_VIEW].Text = string.Empty;
			}

			var fileFlg = wkSheet.Cells[rowIdx, idxInfo.FILE_FLG].Text;
			var security = wkSheet.Cells[rowIdx, idxInfo.SECURITY].Text;

			var showIcon = VISIBLE.ON.Equals(fileFlg) && string.IsNullOrWhiteSpace(security) == false;
			// ファイルからセキュリティを取得できない場合は、ファイル閲覧を行えない
			if (showIcon)
			{
				// A new link cell type is created for each row and unlocked so that the link can
				// be clicked.
				var hLink = new HyperLinkCellType();
				hLink.BackgroundImage = new FarPoint.Win.Picture(Properties.Resources.preview);
				hLink.BackgroundImage.AlignHorz = FarPoint.Win.HorizontalAlignment.Center;

				wkSheet.Cells[rowIdx, idxInfo.ZU].CellType = hLink;
				wkSheet.Cells[rowIdx, idxInfo.ZU].Locked = false;
			}
			else
			{
				// Otherwise the drawing cell becomes a plain, locked text cell, so no preview is
				// offered.
				wkSheet.Cells[rowIdx, idxInfo.ZU].CellType = new TextCellType();
				wkSheet.Cells[rowIdx, idxInfo.ZU].Locked = true;
			}

			if (isRiChu)
			{
				SetCopyFlgDisp(rowIdx);
			}
		}

		/// <summary>
		/// コピー依頼印刷のチェック状態を表示されるチェックボックスにセットする
		/// </summary>
		/// <param name="rowIdx"></param>
		public void SetCopyFlgDisp(int rowIdx)
		{
			var copyFlg = GetCellText(rowIdx, idxInfo.COPY_FLG);
			// The checkbox shows true only when COPY_FLG is exactly "1".
			GetMeisaiSheet().Cells[rowIdx, idxInfo.COPY_FLG_VIEW].Value = VISIBLE.ON.Equals(copyFlg);
		}

		/// <summary>
		/// 指示書明細の編集可否の切り替え
		/// </summary>
		public void EnabledShijishoMaisaiSpread(bool isAllLock = false)
		{
			// Applies the lock rule to every row of the sheet.
			SheetView wkSheet = GetMeisaiSheet();

			for (var i = 0; i < wkSheet.RowCount; i++)
			{
				EnabledShijishoMaisaiSpread(wkSheet, i, isAllLock);
			}
		}

		/// <summary>
		/// 指示書明細の編集可否の切り替え
		/// </summary>
		public void EnabledShijishoMaisaiSpread(int row, bool isAllLock = false)
		{
			EnabledShijishoMaisaiSpread(GetMeisaiSheet(), row, isAllLock);
		}

		/// <summary>
		/// 指示書明細の編集可否の切り替え
		/// </summary>
		public void EnabledShijishoMaisaiSpread(SheetView wkSheet, int row, bool isAllLock = false)
		{
			List<int> enableColumnList = GetEnableColumnList(row, isAllLock);
			EnabledShijishoMaisaiSpread(row, enableColumnList);
		}

		/// <summary>
		/// 指定した列のみ編集可能にする
		/// </summary>
		/// <param name="row"></param>
		/// <param name="enableColumnList"></param>
		public void EnabledShijishoMaisaiSpread(int row, List<int> enableColumnList)
		{
			SheetView wkSheet = GetMeisaiSheet();

			//編集可能を設定
			for (var i = 0; i < wkSheet.ColumnCount; i++)
			{
				// Every column not in the list is locked, so the list is the complete set of
				// editable cells for the row.
				wkSheet.Cells[row, i].Locked = !enableColumnList.Contains(i);
			}
		}

		/// <summary>
		/// 編集可能な列のリストを返却する
		/// </summary>
		/// <param name="row"></param>
		/// <returns></returns>
		public List<int> GetEnableColumnList(int row, bool isAllLock)
		{
			// 編集可能カラムのリスト
			var enableList = new List<int>();

			// The drawing column is editable only when the row has a file and a security value,
			// even with isAllLock set. The other editable columns are added only when isAllLock is
			// false.
			SheetView wkSheet = GetMeisaiSheet();
			var fileFlg = wkSheet.Cells[row, idxInfo.FILE_FLG].Text;
			var security = wkSheet.Cells[row, idxInfo.SECURITY].Text;

			// ファイル等取得できたか
			if (HasFile(row) && HasRecordSecurity(row))
			{
				// 図列は常に非活性でない
				enableList.Add(idxInfo.ZU);
			}

			if (isAllLock)
			{
				return enableList;
			}

			enableList.Add(idxInfo.A);
			enableList.Add(idxInfo.B);
			enableList.Add(idxInfo.C);
			enableList.Add(idxInfo.D);
			enableList.Add(idxInfo.ZUBAN);
			enableList.Add(idxInfo.SAGYO);
			enableList.Add(idxInfo.HINMEI);
			enableList.Add(idxInfo.ZAISHITSU);
			enableList.Add(idxInfo.BIKO);
			enableList.Add(idxInfo.SOZAI);
			enableList.Add(idxInfo.SIAGE);
			enableList.Add(idxInfo.KATASHIKI);
			enableList.Add(idxInfo.ZOKUSEI_KAITEI_NO);

			// CODE is editable only on KuKo; the instruction kind and the copy checkbox only on
			// RiChu.
			if (isKuKo)
			{
				enableList.Add(idxInfo.CODE);
			}

			if (isRiChu)
			{
				enableList.Add(idxInfo.SHIJI_KBN);
				enableList.Add(idxInfo.COPY_FLG_VIEW);
			}

			return enableList;
		}

		/// <summary>
		/// 指示書明細スプレッドの背景色の設定
		/// </summary>
		public void ChangeBackColorMaisaiSpread()
		{
			SheetView wkSheet = GetMeisaiSheet();

			//行毎に更新
			for (var i = 0; i < wkSheet.RowCount; i++)
			{
				ChangeBackColorMaisaiSpread(i);
			}
		}

		/// <summary>
		/// 指示書明細スプレッドの背景色の設定
		/// </summary>
		public void ChangeBackColorMaisaiSpread(int row)
		{
			SheetView wkSheet = GetMeisaiSheet();

			// Colours follow a priority order: a delete flag of "1" gives black with white text;
			// otherwise a cancel flag of "1" gives pink; otherwise an add view showing "*" gives
			// light yellow. The add check reads the view column, so ChangeValue must have run for
			// the row first.
			var addFlg = wkSheet.Cells[row, idxInfo.ROW_ADD_FLG_VIEW].Text;
			var delFlg = wkSheet.Cells[row, idxInfo.ROW_DELETE_FLG].Text;
			var torikeshiFlg = wkSheet.Cells[row, idxInfo.TEHAI_TORIKESHI_FLG].Text;

			if (!string.IsNullOrEmpty(delFlg) && VISIBLE.ON.Equals(delFlg))
			{
				//削除フラグの色
				wkSheet.Rows[row].BackColor = Color.Black;
				wkSheet.Rows[row].ForeColor = Color.White;
			}
			else if (!string.IsNullOrEmpty(torikeshiFlg) && VISIBLE.ON.Equals(torikeshiFlg))
			{
				//取消フラグの色
				wkSheet.Rows[row].BackColor = Color.Pink;
			}
			else if (ROW_ADD_VIEW_STRING.Equals(addFlg))
			{
				//行追加フラグの色
				wkSheet.Rows[row].BackColor = Color.LightYellow;
			}
			else
			{
				//それ以外の色のリセット
				wkSheet.Rows[row].ResetBackColor();
				// Plain rows have the row colours and each cell's colours reset, which also
				// removes error backgrounds set by HasEmptySagyoZuban or DispNGZubanMessage.
				// Coloured rows keep their cell colours.
				wkSheet.Rows[row].ResetForeColor();

				for (var j = 0; j < wkSheet.Columns.Count; j++)
				{
					wkSheet.Cells[row, j].ResetBackColor();
					wkSheet.Cells[row, j].ResetForeColor();
				}
			}
		}
		#endregion

		#region csv処理

		/// <summary>
		/// CSV入出力関連処理群（CSV出力メニュー処理）
		/// </summary>
		public void OutputCSV()
		{
            //出力名
            SaveFileDialog sfd = new SaveFileDialog();

			//はじめのファイル名を指定する
			sfd.FileName = string.Empty;

			//[ファイルの種類]ボックスの文字を指定
			sfd.Filter = FILE_FILTER.CSV;

			//タイトルを設定する
			sfd.Title = FILE_DIALOG_TITLE.SELECT_SAVE_FILE;

			// The file name defaults to Synchro_ followed by the instruction number. The layout is
			// fixed: titles, label rows, value rows and blank lines come in exactly the order
			// ImportCSV skips and reads them, so any added or moved line must be mirrored there.
			sfd.FileName = "Synchro_" + GetShijishoNo() + ".csv";

			//ダイアログを表示する
			if (sfd.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			// Encoding.UTF8 writes a byte order mark, which JudgeEndode uses to read the file back
			// as UTF-8.
			using (StreamWriter sw = new StreamWriter(sfd.FileName, false, Encoding.UTF8))
			{
				//1行目
				var temp = new List<Object>();
				temp.Add(CSV_ITEM_NAME.TITLE);
				sw.WriteLine(CreateNewLineCsvFormat(temp));

				//1行目
				var temp2 = new List<Object>();
				temp2.Add(CSV_ITEM_NAME.SHIJISHONO);
				temp2.Add(CSV_ITEM_NAME.SEIHIN_KBN);
				temp2.Add(CSV_ITEM_NAME.BUNSHO_CODE);
				temp2.Add(CSV_ITEM_NAME.SAKUBAN);
				temp2.Add(CSV_ITEM_NAME.MAGOBAN);
				sw.WriteLine(CreateNewLineCsvFormat(temp2));

				//2行目
				var temp3 = new List<Object>();
				temp3.Add(GetShijishoNo());
				temp3.Add(GetSeihinKbn());
				temp3.Add(GetBunshoShurui());
				temp3.Add(GetSakuban());
				temp3.Add(GetMagoban());
				sw.WriteLine(CreateNewLineCsvFormat(temp3));

				//空行
				sw.WriteLine(CreateNewLineCsvFormat(new List<Object>()));

				//3行目
				var temp4 = new List<Object>();
				temp4.Add(CSV_ITEM_NAME.HAKKO_NAME);
				temp4.Add(CSV_ITEM_NAME.HAKKO_RIYU);
				temp4.Add(CSV_ITEM_NAME.KANREN_SHIJISHONO_1);
				temp4.Add(CSV_ITEM_NAME.KANREN_SHIJISHONO_2);
				temp4.Add(CSV_ITEM_NAME.KANREN_SHIJISHONO_3);
				temp4.Add(CSV_ITEM_NAME.JISSHI);
				temp4.Add(CSV_ITEM_NAME.BAD_CODE);
				temp4.Add(CSV_ITEM_NAME.BUHINHYO_NO);
				temp4.Add(CSV_ITEM_NAME.BIKO);
				temp4.Add(CSV_ITEM_NAME.KIBO_NOKI);
				temp4.Add(CSV_ITEM_NAME.TEHAI_SHIJI_MAILEHAISHIN);
				temp4.Add(CSV_ITEM_NAME.MAILE_HAISHIN_GROUP);
				temp4.Add(CSV_ITEM_NAME.TEHAI_HAKKO_KBN);

				sw.WriteLine(CreateNewLineCsvFormat(temp4));

				//4行目の変数
				var temp5 = new List<Object>();
				temp5.Add(GetText(CONTROL.Txt_HakkoName));
				temp5.Add(GetText(CONTROL.Txt_HakkoRiyu));
				temp5.Add(GetText(CONTROL.Txt_KanrenShijishoNo1));
				temp5.Add(GetText(CONTROL.Txt_KanrenShijishoNo2));
				temp5.Add(GetText(CONTROL.Txt_KanrenShijishoNo3));
				temp5.Add(GetText(CONTROL.Txt_Jisshi));
				temp5.Add(GetText(CONTROL.Cmb_BadCode));
				// Fields that belong only to the other screen are written as empty or false, so
				// both screens share one column layout.
				temp5.Add(isKuKo ? GetText(CONTROL.Txt_BuhinhyoNo) : string.Empty);
				temp5.Add(isKuKo ? GetText(CONTROL.Txt_Biko) : string.Empty);
				temp5.Add(GetText(CONTROL.Date_KiboNoki));
				temp5.Add(GetChecked(CONTROL.Chk_MaileHaishin));
				temp5.Add(GetText(CONTROL.Cmb_MailHaishinGroup));
				// On KuKo this issue-kind value is true regardless of the radio buttons.
				temp5.Add(isKuKo || GetChecked(CONTROL.Rdb_TehaiShiziKanryo));

				sw.WriteLine(CreateNewLineCsvFormat(temp5));

				//空行
				sw.WriteLine(CreateNewLineCsvFormat(new List<Object>()));

				//5行目
				var temp6 = new List<Object>();
				temp6.Add(CSV_ITEM_NAME.GENZU_TEISEI);

				sw.WriteLine(CreateNewLineCsvFormat(temp6));

				//6行目
				var temp7 = new List<Object>();
				temp7.Add(CSV_ITEM_NAME.GENZU_TEISEI_SUMI);
				temp7.Add(CSV_ITEM_NAME.GENZU_TEISEI_MI);
				temp7.Add(CSV_ITEM_NAME.GENZU_TEISEI_FUYO);
				temp7.Add(CSV_ITEM_NAME.GENZU_TEISEI_HIKAESUMI);

				sw.WriteLine(CreateNewLineCsvFormat(temp7));

				//7行目の変数
				var temp8 = new List<Object>();
				temp8.Add(isKuKo ? GetChecked(CONTROL.Chk_GenzuTeiseiSumi) : false);
				temp8.Add(isKuKo ? GetChecked(CONTROL.Chk_GenzuTeiseiMi) : false);
				temp8.Add(isKuKo ? GetChecked(CONTROL.Chk_GenzuTeiseiFuyo) : false);
				temp8.Add(isKuKo ? GetChecked(CONTROL.Chk_GenzuTeiseiHikaeSumi) : false);

				sw.WriteLine(CreateNewLineCsvFormat(temp8));

				//空行
				sw.WriteLine(CreateNewLineCsvFormat(new List<Object>()));

				//8行目
				var temp9 = new List<Object>();
				temp9.Add(CSV_ITEM_NAME.TEHAI_ASSY);
				temp9.Add(CSV_ITEM_NAME.KANRI_CODE);
				temp9.Add(CSV_ITEM_NAME.SUETUKE_YO);
				temp9.Add(CSV_ITEM_NAME.HOSYU_YO);
				temp9.Add(CSV_ITEM_NAME.HYOMEN_SHORI);
				temp9.Add(CSV_ITEM_NAME.GENPIN_SHORI);

				sw.WriteLine(CreateNewLineCsvFormat(temp9));

				//9行目の変数
				var temp10 = new List<Object>();
				temp10.Add(isRiChu ? GetText(CONTROL.Cmb_AssyCode) : string.Empty);
				temp10.Add(isRiChu ? GetText(CONTROL.Cmb_KanriCode) : string.Empty);
				temp10.Add(isRiChu ? GetChecked(CONTROL.Rdb_SuetsukeYo) : false);
				temp10.Add(isRiChu ? GetChecked(CONTROL.Rdb_HoshuYo) : false);
				temp10.Add(isRiChu ? GetText(CONTROL.Txt_HyomenShori) : string.Empty);
				temp10.Add(isRiChu ? GetText(CONTROL.Cmb_GenpinShori) : string.Empty);

				sw.WriteLine(CreateNewLineCsvFormat(temp10));

				//空行
				sw.WriteLine(CreateNewLineCsvFormat(new List<Object>()));
				sw.WriteLine(CreateNewLineCsvFormat(new List<Object>()));

				//13行目
				var temp11 = new List<Object>();
				temp11.Add(CSV_ITEM_NAME.DAISU);

				sw.WriteLine(CreateNewLineCsvFormat(temp11));

				//14行目
				var temp12 = new List<Object>();
				temp12.Add(CSV_ITEM_NAME.DAISU_D);
				temp12.Add(CSV_ITEM_NAME.DAISU_C);
				temp12.Add(CSV_ITEM_NAME.DAISU_B);
				temp12.Add(CSV_ITEM_NAME.DAISU_A);

				sw.WriteLine(CreateNewLineCsvFormat(temp12));

				//15行目
				var temp13 = new List<Object>();
				temp13.Add(GetText(CONTROL.Txt_DaisuD));
				temp13.Add(GetText(CONTROL.Txt_DaisuC));
				temp13.Add(GetText(CONTROL.Txt_DaisuB));
				temp13.Add(GetText(CONTROL.Txt_DaisuA));

				sw.WriteLine(CreateNewLineCsvFormat(temp13));

				//空行
				sw.WriteLine(CreateNewLineCsvFormat(new List<Object>()));

				//18行目
				var temp14 = new List<Object>();
				temp14.Add(CSV_ITEM_NAME.HAIFU);

				sw.WriteLine(CreateNewLineCsvFormat(temp14));

				//19行目
				var temp15 = new List<Object>();
				temp15.Add(CSV_ITEM_NAME.HAIFU_HIKAE);
				temp15.Add(CSV_ITEM_NAME.HAIFU_2);
				temp15.Add(CSV_ITEM_NAME.HAIFU_3);
				temp15.Add(CSV_ITEM_NAME.HAIFU_4);
				temp15.Add(CSV_ITEM_NAME.HAIFU_5);
				temp15.Add(CSV_ITEM_NAME.HAIFU_6);
				temp15.Add(CSV_ITEM_NAME.HAIFU_7);
				temp15.Add(CSV_ITEM_NAME.HAIFU_8);
				temp15.Add(CSV_ITEM_NAME.HAIFU_9);

				sw.WriteLine(CreateNewLineCsvFormat(temp15));

				//20行目
				var temp16 = new List<Object>();
				temp16.Add(GetText(CONTROL.Lbl_HaifuHikae));
				temp16.Add(GetText(CONTROL.Txt_Haifu2Name));
				temp16.Add(GetText(CONTROL.Txt_Haifu3Name));
				temp16.Add(GetText(CONTROL.Txt_Haifu4Name));
				temp16.Add(GetText(CONTROL.Txt_Haifu5Name));
				temp16.Add(GetText(CONTROL.Txt_Haifu6Name));
				temp16.Add(GetText(CONTROL.Txt_Haifu7Name));
				temp16.Add(isRiChu ? GetText(CONTROL.Txt_Haifu8Name) : string.Empty);
				temp16.Add(isRiChu ? GetText(CONTROL.Txt_Haifu9Name) : string.Empty);

				sw.WriteLine(CreateNewLineCsvFormat(temp16));

				//21行目
				var temp17 = new List<Object>();
				temp17.Add(GetText(CONTROL.Txt_HaifuHikae));
				temp17.Add(GetText(CONTROL.Txt_Haifu2));
				temp17.Add(GetText(CONTROL.Txt_Haifu3));
				temp17.Add(GetText(CONTROL.Txt_Haifu4));
				temp17.Add(GetText(CONTROL.Txt_Haifu5));
				temp17.Add(GetText(CONTROL.Txt_Haifu6));
				temp17.Add(GetText(CONTROL.Txt_Haifu7));
				temp17.Add(isRiChu ? GetText(CONTROL.Txt_Haifu8) : string.Empty);
				temp17.Add(isRiChu ? GetText(CONTROL.Txt_Haifu9) : string.Empty);

				sw.WriteLine(CreateNewLineCsvFormat(temp17));

				//空行
				sw.WriteLine(CreateNewLineCsvFormat(new List<Object>()));

				//25行目
				var temp18 = new List<Object>();
				temp18.Add(CSV_ITEM_NAME.SAGYO_DETAIL);

				sw.WriteLine(CreateNewLineCsvFormat(temp18));

				//26行目
				var temp19 = new List<Object>();
				temp19.Add(CSV_ITEM_NAME.SAGYO);
				temp19.Add(CSV_ITEM_NAME.SAGYO_GOKI);
				temp19.Add(CSV_ITEM_NAME.SAGYO_KANRI);

				sw.WriteLine(CreateNewLineCsvFormat(temp19));

				//27行目
				var sagyoControlPrefix = "Txt_Sagyo";
				//Excel出力に合わせてAから横方向に出力

				for (var i = 0; i < 4; i++)
				{
					// Writes four work rows labelled A to D. Each label char reaches EncodeCsv as
					// an object and is written quoted.
					var s = (char)('A' + i);

					var dan = new List<Object>();
					dan.Add(s);
					dan.Add(isRiChu ? GetText($"{sagyoControlPrefix}{s}_Goki") : string.Empty);
					dan.Add(isRiChu ? GetText($"{sagyoControlPrefix}{s}_Kanri") : string.Empty);

					sw.WriteLine(CreateNewLineCsvFormat(dan));
				}

				//空行
				sw.WriteLine(CreateNewLineCsvFormat(new List<Object>()));

				//空行
				sw.WriteLine(CreateNewLineCsvFormat(new List<Object>()));

				//35行目
				var temp21 = new List<Object>();
				temp21.Add(CSV_ITEM_NAME.MEISAI_D);
				temp21.Add(CSV_ITEM_NAME.MEISAI_C);
				temp21.Add(CSV_ITEM_NAME.MEISAI_B);
				temp21.Add(CSV_ITEM_NAME.MEISAI_A);
				temp21.Add(CSV_ITEM_NAME.MEISAI_SHIJI_KBN);
				temp21.Add(CSV_ITEM_NAME.MEISAI_CODE);
				temp21.Add(CSV_ITEM_NAME.MEISAI_ZUBAN);
				temp21.Add(CSV_ITEM_NAME.MEISAI_KAITEI_NO);
				temp21.Add(CSV_ITEM_NAME.MEISAI_SAGYO);
				temp21.Add(CSV_ITEM_NAME.MEISAI_HINMEI);
                temp21.Add(CSV_ITEM_NAME.MEISAI_ZAISHITSU);
                temp21.Add(CSV_ITEM_NAME.MEISAI_KATASHIKI);
                temp21.Add(CSV_ITEM_NAME.MEISAI_BIKO);
				temp21.Add(CSV_ITEM_NAME.MEISAI_ROW_DEL_FLG);
				temp21.Add(CSV_ITEM_NAME.MEISAI_ROW_ADD_FLG);
				temp21.Add(CSV_ITEM_NAME.MEISAI_SOZAI);
				temp21.Add(CSV_ITEM_NAME.MEISAI_SIAGE);
				temp21.Add(CSV_ITEM_NAME.MEISAI_TEHAI_TORIKESHI_FLG);
				temp21.Add(CSV_ITEM_NAME.MEISAI_COPY_KBN);


				sw.WriteLine(CreateNewLineCsvFormat(temp21));

				//36行目
				var sortedMeisaiRows = ((DataTable)GetMeisaiSpread().DataSource).Select("1=1", SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString());

				// Rows are sorted by SORT_NO_GAMEN, and MEISAI_NO is rewritten as 1, 2, 3 and so
				// on in the bound rows themselves, so the screen's table changes too.
				int index = 1;
				foreach (DataRow dr in sortedMeisaiRows)
				{
					dr[TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = index.ToString();
					index++;
				}

				// An empty sheet gives no selected rows, and CopyToDataTable throws when there are
				// none, so an empty clone of the table is used instead.
				DataTable meisaiTable = sortedMeisaiRows.Length > 0 ? sortedMeisaiRows.CopyToDataTable() : ((DataTable)GetMeisaiSpread().DataSource).Clone();

				//37行目
				for (var i = 0; i < meisaiTable.Rows.Count; i++)
				{
					var temp23 = new List<Object>();
					DataRow meisaiRow = meisaiTable.Rows[i];

					// Writes nineteen fields per row in the label row's order. ImportCSV requires
					// at least 19 fields and reads them by these positions; the revision column
					// carries the attribute revision order.
					temp23.Add(meisaiRow[TBW_SHIJISHO_MEISAI.D.ToString()]);
					temp23.Add(meisaiRow[TBW_SHIJISHO_MEISAI.C.ToString()]);
					temp23.Add(meisaiRow[TBW_SHIJISHO_MEISAI.B.ToString()]);
					temp23.Add(meisaiRow[TBW_SHIJISHO_MEISAI.A.ToString()]);
					temp23.Add(isRiChu ? meisaiRow[TBW_SHIJISHO_MEISAI.SHIJI_KBN.ToString()] : string.Empty);
					temp23.Add(isKuKo ? meisaiRow[TBW_SHIJISHO_MEISAI.CODE.ToString()] : string.Empty);
					temp23.Add(meisaiRow[TBW_SHIJISHO_MEISAI.ZUBAN.ToString()]);
					temp23.Add(meisaiRow[SHIJISHO_MEISAI.ZOKUSEI_KAITEI_NO.ToString()]);
					temp23.Add(meisaiRow[TBW_SHIJISHO_MEISAI.SAGYO.ToString()]);
					temp23.Add(meisaiRow[TBW_SHIJISHO_MEISAI.HINMEI.ToString()]);
					temp23.Add(meisaiRow[TBW_SHIJISHO_MEISAI.ZAISHITSU.ToString()]);
                    temp23.Add(meisaiRow[TBW_SHIJISHO_MEISAI.KATASHIKI.ToString()]);
                    temp23.Add(meisaiRow[TBW_SHIJISHO_MEISAI.BIKO.ToString()]);
					temp23.Add(meisaiRow[TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString()]);
					temp23.Add(meisaiRow[TBW_SHIJISHO_MEISAI.ROW_ADD_FLG.ToString()]);
					temp23.Add(meisaiRow[TBW_SHIJISHO_MEISAI.SOZAI.ToString()]);
					temp23.Add(meisaiRow[TBW_SHIJISHO_MEISAI.SIAGE.ToString()]);
					temp23.Add(meisaiRow[TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString()]);
					// KuKo rows export "1" for the copy-print column whatever the row holds.
					temp23.Add(isRiChu ? meisaiRow[TBW_SHIJISHO_MEISAI.COPY_FLG.ToString()] : "1");


					sw.WriteLine(CreateNewLineCsvFormat(temp23));
				}

				//空行
				sw.WriteLine(CreateNewLineCsvFormat(new List<Object>()));

				//50行目
				var temp25 = new List<Object>();
				temp25.Add(CSV_ITEM_NAME.TOKKIJIKO);

				sw.WriteLine(CreateNewLineCsvFormat(temp25));

				//51
				var temp26 = new List<Object>();
				temp26.Add(GetText(CONTROL.Txt_Tokki));

				sw.WriteLine(CreateNewLineCsvFormat(temp26));
				DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.CSV_SYUTSURYOKU));
			}
		}

		/// <summary>
		/// CSV入出力関連処理群（取込みメニュー処理）
		/// </summary>
		public void ImportCSV(string[,] listConfAry)
		{
			// ファイルダイヤルグの作成
			var ofd = new OpenFileDialog();

			//初期ディレクトリの設定
			ofd.InitialDirectory = "";
			//[ファイルの種類]ボックスの文字を指定
			ofd.Filter = FILE_FILTER.CSV;
			//タイトルの設定
			ofd.Title = FILE_DIALOG_TITLE.SELECT_OPEN_FILE_CSV;

			// Reads a file in OutputCSV's layout purely by line position. Header blocks fill
			// screen controls, then detail rows are read until a line with fewer than 19 fields or
			// all fields empty, then the notes line. Controls that this screen does not import
			// keep their values, and the file must match the export line for line or fields land
			// in the wrong controls.
			if (ofd.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			owner.StatusMessage = "";

			//マウスカーソルを待機中に設定する
			Cursor.Current = Cursors.WaitCursor;

			//エンコードの判別
			Encoding enc;
			// A file under three bytes makes the import stop without a message.
			if (!JudgeEndode(ofd.FileName, out enc)) return;

			//csvファイルを読み込む準備
			using (var fr = File.Open(ofd.FileName,
				FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				var sr = new StreamReader(fr, enc);

				//1行目
				string line = sr.ReadLine();

				string splitChar = string.Empty;

				//指示書CSVのデータかを判定する
				if (!JudgeSplitChar(sr, line, out splitChar)) return;

				//3行目
				string[] record2 = SplitLine(sr.ReadLine(), splitChar);

				//改定取込みチェック用
				SetTextValue(CONTROL.Txt_KanrenShijishoNo1, record2[0]);
                // JudgeSplitChar already consumed the label line, so record2 is the value row. Its
                // first field, the exported instruction number, goes into related number 1, and
                // related numbers 2 and 3 are cleared.
                SetTextValue(CONTROL.Txt_KanrenShijishoNo2, string.Empty);
				SetTextValue(CONTROL.Txt_KanrenShijishoNo3, string.Empty);

				//空行
				SkipCSVLine(sr, 2);

				//6行目
				string[] record3 = SplitLine(sr.ReadLine(), splitChar);

				// Positions follow OutputCSV's value row: 0 Txt_HakkoName, 1 Txt_HakkoRiyu, 5
				// Txt_Jisshi, 6 Cmb_BadCode, 7 and 8 for KuKo only, 9 the date, 10 the mail flag,
				// 11 the mail group and 12 the issue kind.
				SetTextValue(CONTROL.Txt_HakkoName, record3[0]);
				SetTextValue(CONTROL.Txt_HakkoRiyu, record3[1]);
				SetTextValue(CONTROL.Txt_Jisshi, record3[5]);
				SetTextValue(CONTROL.Cmb_BadCode, record3[6]);

				if (isKuKo)
				{
					SetTextValue(CONTROL.Txt_BuhinhyoNo, record3[7]);
					SetTextValue(CONTROL.Txt_Biko, record3[8]);
				}

				// DATE_FORMAT is matched exactly under the current culture; a value with any other
				// shape returns null.
				DateTime? date = InspectionDateTimeFormat(record3[9], DATE_FORMAT);

				//指定した変換に失敗した場合は、入力値をセットしてエラー画面で表示
				if (date == null)
				{
					GetControl<DmsDate>(CONTROL.Date_KiboNoki).Text = record3[9];
				}
				else
				{
					GetControl<DmsDate>(CONTROL.Date_KiboNoki).Value = date.Value;
				}

				// Flags are true only for the text "1".
				SetCheck(CONTROL.Chk_MaileHaishin, ConversionFlgValue(record3[10]));
				SetTextValue(CONTROL.Cmb_MailHaishinGroup, record3[11]);

				if(isRiChu)
				{
					bool isTehaiShiziKanryo = ConversionFlgValue(record3[12]);

					SetCheck(CONTROL.Rdb_TehaiShiziKanryo, isTehaiShiziKanryo);
					SetCheck(CONTROL.Rdb_TehaiShiziTotyu, !isTehaiShiziKanryo);
				}


				//空行
				SkipCSVLine(sr, 3);

				//8行目
				string[] record6 = SplitLine(sr.ReadLine(), splitChar);

				// The three lines skipped before this are the blank line, the correction title and
				// its label row. record6 is the correction value row, which is used only on KuKo.
				if (isKuKo)
				{
					SetCheck(CONTROL.Chk_GenzuTeiseiSumi, ConversionFlgValue(record6[0]));
					SetCheck(CONTROL.Chk_GenzuTeiseiMi, ConversionFlgValue(record6[1]));
					SetCheck(CONTROL.Chk_GenzuTeiseiFuyo, ConversionFlgValue(record6[2]));
					SetCheck(CONTROL.Chk_GenzuTeiseiHikaeSumi, ConversionFlgValue(record6[3]));
				}

				//空行
				SkipCSVLine(sr, 2);

				//10行目
				string[] record7 = SplitLine(sr.ReadLine(), splitChar);

				// record7 is the assembly and handling value row, applied only on RiChu. Each
				// yes/no pair of radio buttons is set to opposite states.
				if (isRiChu)
				{
					SetTextValue(CONTROL.Cmb_AssyCode, record7[0]);
					SetTextValue(CONTROL.Cmb_KanriCode, record7[1]);

					bool isSuetsukeYo = ConversionFlgValue(record7[2]);
					SetCheck(CONTROL.Rdb_SuetsukeYo, isSuetsukeYo);
					SetCheck(CONTROL.Rdb_SuetsukeHi, !isSuetsukeYo);

					bool isHoshuYo = ConversionFlgValue(record7[3]);
					SetCheck(CONTROL.Rdb_HoshuYo, isHoshuYo);
					SetCheck(CONTROL.Rdb_HoshuHi, !isHoshuYo);

					SetTextValue(CONTROL.Txt_HyomenShori, record7[4]);
					SetTextValue(CONTROL.Cmb_GenpinShori, record7[5]);
				}

				//空行
				SkipCSVLine(sr, 4);

				//16行目
				string[] record8 = SplitLine(sr.ReadLine(), splitChar);

				// Counts that are not numbers are imported as empty. Brackets are not removed
				// here, so "(2)" and "x" both give an empty string.
				SetTextValue(CONTROL.Txt_DaisuD, InspectionNumberFormat(record8[0]));
				SetTextValue(CONTROL.Txt_DaisuC, InspectionNumberFormat(record8[1]));
				SetTextValue(CONTROL.Txt_DaisuB, InspectionNumberFormat(record8[2]));
				SetTextValue(CONTROL.Txt_DaisuA, InspectionNumberFormat(record8[3]));

				//空行
				SkipCSVLine(sr, 3);

				//21行目
				var max = isKuKo ? 7 : 9;
				var dt = "Txt_Haifu";

				string[] record10 = SplitLine(sr.ReadLine(), splitChar);

				// Index 0 of the name row holds the copy label and is not imported. Entries 1 to
				// max-1 go to boxes 2 to max; for example, i 1 fills Txt_Haifu2Name.
				for (var i = 1; i < max; i++)
				{
					var n = i + 1;
					SetTextValue($"{dt}{n}Name", record10[i]);
				}

				string[] record11 = SplitLine(sr.ReadLine(), splitChar);

				// Distribution values pass through InspectionNumberFormat, so non-numeric text is
				// imported as empty.
				SetTextValue(CONTROL.Txt_HaifuHikae, InspectionNumberFormat(record11[0]));

				for (var i = 1; i < max; i++)
				{
					var n = i + 1;
					SetTextValue($"{dt}{n}", InspectionNumberFormat(record11[i]));
				}

				//空行
				SkipCSVLine(sr, 3);

				// KuKo skips the four work rows; RiChu reads fields 1 and 2 of each row into the A
				// to D boxes.
				if (isKuKo)
				{
					//25~28行目 None
					SkipCSVLine(sr, 4);
				}
				else if(isRiChu)
				{
					//25行目
					var dt2 = "Txt_Sagyo";
					//Excel出力に合わせてAから横方向に出力

					for (var i = 0; i < 4; i++)
					{
						var s = (char)('A' + i);
						var record = SplitLine(sr.ReadLine(), splitChar);

						SetTextValue($"{dt2}{s}_Goki", record[1]);
						SetTextValue($"{dt2}{s}_Kanri", record[2]);
					}
				}

				//空行
				SkipCSVLine(sr, 3);

				//29行目
				var dataTable = new DataTable();
				// The import table gets a column for every config bind id, so it can be bound the
				// same way as the screen table.
				ComplementMeisaiTable(listConfAry, dataTable);

				//29~行目
				var dataRowFlg = true;
				var ko = 0;

				while (dataRowFlg)
				{
					string[] record = SplitLine(sr.ReadLine(), splitChar);

					// The blank line OutputCSV writes after the details splits into one empty
					// field, fewer than 19, which ends the loop.
					if (record == null || record.Length < 19)
					{
						dataRowFlg = false;
						break;
					}

					//空行で明細の終わりとする
					if (IsAllEmpty(record))
					{
						dataRowFlg = false;
						break;
					}

					// 行削除を行っている場合は、取り込みを行わない
					if ("1".Equals(record[13]))
					{
						// Rows exported with a delete flag of "1" are dropped and do not use up a
						// number.
						continue;
					}

					DataRow dr = dataTable.NewRow();

					//隠し項目に設定する値（固定データ等）
					dr[TBW_SHIJISHO_MEISAI.RECORD_ID.ToString()] = this.GetShijishoRecordId();

					//CSVの値を明細の列にセットする
					dr[TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = (++ko).ToString();
					dr[TBW_SHIJISHO_MEISAI.D.ToString()] = record[0];
					dr[TBW_SHIJISHO_MEISAI.C.ToString()] = record[1];
					dr[TBW_SHIJISHO_MEISAI.B.ToString()] = record[2];
					dr[TBW_SHIJISHO_MEISAI.A.ToString()] = record[3];

					if(isRiChu)
					{
						dr[TBW_SHIJISHO_MEISAI.SHIJI_KBN.ToString()] = record[4];
					}

					if(isKuKo)
					{
						dr[TBW_SHIJISHO_MEISAI.CODE.ToString()] = record[5];
					}

					dr[TBW_SHIJISHO_MEISAI.ZUBAN.ToString()] = record[6];
					dr[SHIJISHO_MEISAI.ZOKUSEI_KAITEI_NO.ToString()] = record[7];
					dr[TBW_SHIJISHO_MEISAI.SAGYO.ToString()] = record[8];
					dr[TBW_SHIJISHO_MEISAI.HINMEI.ToString()] = record[9];
					dr[TBW_SHIJISHO_MEISAI.ZAISHITSU.ToString()] = record[10];
                    dr[TBW_SHIJISHO_MEISAI.KATASHIKI.ToString()] = record[11];
                    dr[TBW_SHIJISHO_MEISAI.BIKO.ToString()] = record[12];
					dr[TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString()] = record[13];
					dr[TBW_SHIJISHO_MEISAI.ROW_ADD_FLG.ToString()] = record[14];
					dr[TBW_SHIJISHO_MEISAI.SOZAI.ToString()] = record[15];
					dr[TBW_SHIJISHO_MEISAI.SIAGE.ToString()] = record[16];
					dr[TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString()] = record[17];

					if(isRiChu)
					{
						//コピー依頼印刷のチェック処理
						bool isCopyPrint = ConversionFlgValue(record[18]);
						// Copy-print is stored as "1" or "0" text, and its view column as a bool.
						dr[TBW_SHIJISHO_MEISAI.COPY_FLG.ToString()] = isCopyPrint ? "1" : "0";
						dr[SHIJISHO_MEISAI.COPY_FLG_VIEW.ToString()] = isCopyPrint;
					}


					// Example: the second kept row gets a counter of 2 and a SORT_NO_GAMEN of
					// 100002.
					dr[SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()] = ko + SORT_NO_GAMEN_INIT_VALUE;

					dataTable.Rows.Add(dr);
				}

				//空行
				SkipCSVLine(sr);

				//65行目
				string[] record12 = SplitLine(sr.ReadLine(), splitChar);

				// The line skipped before this is the notes title; record12 is the notes value
				// row.
				SetTextValue(CONTROL.Txt_Tokki, record12[0]);

				SheetView wkSheet = GetMeisaiSpread().ActiveSheet;
				// The new table replaces the data source after KOUBAN is renumbered 1, 2, 3 and so
				// on.
				GetMeisaiSpread().DataSource = SetKouban(dataTable);

				//図番ごとに属性情報を取得する
				for (var j = 0; j < wkSheet.RowCount; j++)
				{
					// Sends one attribute request per row, one after another. With isFileImport
					// set, the imported name and remarks are kept.
					SetZubanZokuseiInfo(j, true);
				}

				// Order matters: ChangeValue fills the view columns that the colour step reads,
				// and locks are recalculated after the file and security cells are set.
				ChangeValue();
				ChangeBackColorMaisaiSpread();
				EnabledShijishoMaisaiSpread();

				// エラー解除
				Validator.ResetErrorColor(this.owner);

				// 最終行ボタンの活性非活性判定
				EnableJudgeBtn_DelLastRow();

				DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.CSV_TORIKOMI));

				SetTextValue(CONTROL.Txt_Tehaiseqno, string.Empty);
			}
		}

		/// <summary>
		/// 指定行数を読み飛ばす
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="cnt"></param>
		public void SkipCSVLine(StreamReader reader, int cnt = 1)
		{
			// Reads and discards cnt lines; a cnt below 1 reads nothing.
			if (cnt < 1)
				return;

			for (var i = 0; i < cnt; i++)
			{
				string[] record = reader.ReadLine().Split(CSV_SEPARATE_CHARACTER);
			}
		}

		/// <summary>
		/// 全項目が空かを判定する
		/// </summary>
		/// <param name="list"></param>
		/// <returns></returns>
		public bool IsAllEmpty(string[] list)
		{
			// An empty array also counts as all empty.
			foreach(var s in list)
			{
				if (!string.IsNullOrEmpty(s)) return false;
			}
			return true;
		}


		/// <summary>
		/// ファイルの文字コードを判定する
		/// </summary>
		/// <param name="filePath"></param>
		/// <param name="enc"></param>
		/// <returns></returns>
		public bool JudgeEndode(string filePath, out Encoding enc)
		{
			// Reads the whole file into memory and returns false without a message when it is
			// under three bytes. A start of EF BB BF selects a UTF-8 decoder that throws on
			// invalid bytes; any other start is read as Shift_JIS, and true is returned.
			enc = null;

			//ファイル情報を全て読み込む
			byte[] bs = File.ReadAllBytes(filePath);

			//ファイルのサイズをチェック
			if (bs.Length < 3)
			{
				//サイズ不足のエラー
				return false;
			}

			//BOM付きUTF-8か判定
			if (bs[0] == 0xEF && bs[1] == 0xBB && bs[2] == 0xBF)
			{
				enc = new System.Text.UTF8Encoding(true, true);
				return true;
			}
			else
			{
				enc = Encoding.GetEncoding("Shift_JIS");
				return true;
			}
		}

		/// <summary>
		/// ファイル異常判定と区切り文字の取得
		/// </summary>
		/// <param name="sr"></param>
		/// <param name="line"></param>
		/// <param name="splitChar"></param>
		/// <returns></returns>
		public bool JudgeSplitChar(StreamReader sr, string line, out string splitChar)
		{
			// Accepts the file only when its first line, after an optional opening quote, starts
			// with the CSV title. It then reads the second line and takes the character right
			// after the instruction-number label, and after its closing quote when quoted, as the
			// separator. Each failure shows ES0021 and returns false, and the second line is
			// consumed either way.
			splitChar = string.Empty;

			if (line == null)
			{
				//指示書CSVファイルではない
				DMSMessageBox.ShowMessage("ES0021", DmsLanguage.GetText(LabelId.KEY_INOUTPUT_CSV));
				return false;
			}

			//囲い文字の有無を判定する
			var pos_i = line.StartsWith("\"") ? 1 : 0;

			if(line.Substring(pos_i).IndexOf(CSV_ITEM_NAME.TITLE) != 0)
			{
				//指示書CSVファイルではない
				DMSMessageBox.ShowMessage("ES0021", DmsLanguage.GetText(LabelId.KEY_INOUTPUT_CSV));
				return false;
			}

			var record1 = sr.ReadLine();

			if (record1 == null || record1.Length < (pos_i * 2 + CSV_ITEM_NAME.SHIJISHONO.Length + 1))
			{
				DMSMessageBox.ShowMessage("ES0021", DmsLanguage.GetText(LabelId.IMPORT_FILE_ERROR));
				return false;
			}

			// With quotes, pos_i is 1 and the label is seven characters long, so the separator
			// sits at index 1 + 7 + 1 = 9, just after the closing quote; without quotes it sits at
			// index 7.
			splitChar = record1.Substring(pos_i + CSV_ITEM_NAME.SHIJISHONO.Length + pos_i, 1);

			// Only a comma or a tab is accepted as the separator.
			if (!splitChar.Equals(CSV_SEPARATE_CHARACTER.ToString())
			    && !splitChar.Equals(KEY_TAB))
			{
				//区切り文字が異なるファイルである
				DMSMessageBox.ShowMessage("ES0021", DmsLanguage.GetText(LabelId.IMPORT_FILE_ERROR));
				return false;
			}
			return true;
		}

		/// <summary>
		/// 1行を区切り文字で分割する
		/// </summary>
		/// <param name="line"></param>
		/// <param name="splitChar"></param>
		/// <returns></returns>
		public string[] SplitLine(string line, string splitChar)
		{
			// Splits on splitChar outside quotes, keeps it inside quotes, and drops the quote
			// characters themselves. The two-character backslash-n sequence is restored to a line
			// break first; for example, "a""b",c gives a"b and c. The line must not be null.
			string tempC = string.Empty;
			string tempCW = string.Empty;
			bool comma = false;
			var list = new List<string>();

			//"\n"に変換した改行を元に戻す
			line = line.Replace(CSV_NEW_LINE, Environment.NewLine);

			for (var j = 0; j < line.Length; j++)
			{
				tempC = line.Substring(j, 1);

				//囲い文字の時
				if (tempC.Equals(CSV_SURROUND_CHARACTER))
				{
					//囲い文字内で連続する囲い文字はエスケープされた文字として追加する
					if (comma && j + 1 < line.Length && line.Substring(j + 1, 1).Equals(CSV_SURROUND_CHARACTER))
					{
						// A doubled quote inside quotes adds one quote here. The state flips twice
						// across the pair, so quoting continues after it.
						tempCW = tempCW + tempC;
					}

					//囲い状態を反転する
					comma = !comma;
				}
				//囲い文字内の区切り文字
				else if (tempC.Equals(splitChar) && comma)
				{
					tempCW = tempCW + tempC;
				}
				//囲い文字外の区切り文字
				else if (tempC.Equals(splitChar) && comma == false)
				{
					list.Add(tempCW);
					tempCW = string.Empty;
				}
				else
				{
					tempCW = tempCW + tempC;
				}
			}

			// The last field is always added, so an empty line gives one empty field.
			list.Add(tempCW);
			return list.ToArray();
		}

		/// <summary>
		/// CSVの1行分の文字列を作成する
		/// </summary>
		/// <param name="record"></param>
		/// <returns></returns>
		public string CreateNewLineCsvFormat(List<object> record)
		{
			// Joins the encoded fields with commas. An empty list gives an empty string, which
			// OutputCSV writes as a blank line.
			StringBuilder builder = new StringBuilder();

			for (var i = 0; i < record.Count; i++)
			{
				if (i != 0)
				{
					builder.Append(CSV_SEPARATE_CHARACTER);
				}

                builder.Append(EncodeCsv(record[i]));
			}

			return builder.ToString();
		}

		/// <summary>
		/// CSVの改行ルールに従う
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public string EncodeCsv(object value)
		{
			// Every field is quoted. A bool becomes "1" or "0"; a string has its quotes doubled
			// and Environment.NewLine replaced by the two-character backslash-n sequence; any
			// other value is written with its default text, so DBNull gives "".
			StringBuilder builder = new StringBuilder();

            //bool
            if (value is bool)
            {
                if ((bool)value) {
                    builder.Append(CSV_SURROUND_CHARACTER);
                    builder.Append(VISIBLE.ON);
                    builder.Append(CSV_SURROUND_CHARACTER);
                }
                else
                {
                    builder.Append(CSV_SURROUND_CHARACTER);
                    builder.Append(VISIBLE.OFF);
                    builder.Append(CSV_SURROUND_CHARACTER);
                }
            }
            else if (value is string)
			{
				//囲い文字をエスケープする
				value = ((string)value).Replace("\"", "\"\"");

				//改行判定
				value = ((string)value).Replace(Environment.NewLine, CSV_NEW_LINE);

				builder.Append(CSV_SURROUND_CHARACTER);
				builder.Append(value);
				builder.Append(CSV_SURROUND_CHARACTER);
			}
			else
			{
				builder.Append(CSV_SURROUND_CHARACTER);
				builder.Append(value);
				builder.Append(CSV_SURROUND_CHARACTER);
			}

			return builder.ToString();
		}

		/// <summary>
		/// 対象の日付をDateTime型に変換する
		/// </summary>
		/// <returns></returns>
		public DateTime? InspectionDateTimeFormat(string targetValue, string format)
		{
			DateTime? res;
			// TryParseExact with the current culture and no styles, so leading or trailing spaces
			// make the parse fail; any failure returns null.
			System.Globalization.CultureInfo provider = System.Globalization.CultureInfo.CurrentCulture;
			System.Globalization.DateTimeStyles style = System.Globalization.DateTimeStyles.None;

			System.DateTime buildDate;

			if (System.DateTime.TryParseExact(targetValue, format, provider, style, out buildDate))
			{
				res = buildDate;
			}
			else
			{
				res = null;
			}

			return res;
		}

		/// <summary>
		/// CSVのフラグ値をbool値に変換する
		/// </summary>
		/// <param name="flg"></param>
		/// <returns></returns>
		public bool ConversionFlgValue(string flg)
		{
			// Only the exact text "1" is true; "True", " 1" or a blank value are all false.
			return VISIBLE.ON.Equals(flg);
		}

		/// <summary>
		/// Looks up the row's drawing attributes and writes them into the row. Counts are sent
		/// without brackets, each with a "1"/"0" in-count flag, so "(2)" is sent as 2 with flag 1.
		/// On success the ids, attribute order, document type, file flag and security are set, and
		/// the name and remarks only when isFileImport is false. On failure the ids are cleared,
		/// the file flag becomes "0" and security empty; the fetched flag is "1" either way.
		/// </summary>
		public void SetZubanZokuseiInfo(int rowIndex, bool isFileImport = false)
		{
			SheetView wkSheet = GetMeisaiSheet();

			// 図番
			string kataban = wkSheet.Cells[rowIndex, idxInfo.ZUBAN].Text;
			string suuA = InspectionNumberFormat(wkSheet.Cells[rowIndex, idxInfo.A].Text, true);
			string suuB = InspectionNumberFormat(wkSheet.Cells[rowIndex, idxInfo.B].Text, true);
			string suuC = InspectionNumberFormat(wkSheet.Cells[rowIndex, idxInfo.C].Text, true);
			string suuD = InspectionNumberFormat(wkSheet.Cells[rowIndex, idxInfo.D].Text, true);

			//入力台数が内数かを設定
			string uchisu_A_Flg = IsUchisuu(wkSheet.Cells[rowIndex, idxInfo.A].Text) ? "1" : "0";
			string uchisu_B_Flg = IsUchisuu(wkSheet.Cells[rowIndex, idxInfo.B].Text) ? "1" : "0";
			string uchisu_C_Flg = IsUchisuu(wkSheet.Cells[rowIndex, idxInfo.C].Text) ? "1" : "0";
			string uchisu_D_Flg = IsUchisuu(wkSheet.Cells[rowIndex, idxInfo.D].Text) ? "1" : "0";

			// 作業内容
			string sagyo = wkSheet.Cells[rowIndex, idxInfo.SAGYO].Text;

			Dictionary<string, string> temp = SelectZokusei(kataban, sagyo, suuA, suuB, suuC, suuD,
															uchisu_A_Flg, uchisu_B_Flg, uchisu_C_Flg, uchisu_D_Flg);

			if (temp != null)
			{
				// 指示書明細RECORD_ID設定
				wkSheet.Cells[rowIndex, idxInfo.RECORD_ID_MEISAI].Text = temp[REQ_SHIJI.RECORD_ID.ToString()];
				// 指示書明細改訂番号設定
				wkSheet.Cells[rowIndex, idxInfo.KAITEI_NO].Text = temp[REQ_SHIJI.KAITEI_NO.ToString()];
				// 属性改訂順序設定
				wkSheet.Cells[rowIndex, idxInfo.ZOKUSEI_KAITEI_NO].Text = temp[REQ_SHIJI.ZOKUSEI_KAITEI_NO.ToString()];
				// ファイル取込み以外では、品名・備考に情報を連携する
				if(!isFileImport)
				{
					// 品名
					wkSheet.Cells[rowIndex, idxInfo.HINMEI].Text = temp[REQ_SHIJI.HINMEI.ToString()];
					wkSheet.Cells[rowIndex, idxInfo.HINMEI].ResetBackColor();
					//備考欄に組図番と組図作業を連結する
					string kumizuZuban = temp[REQ_SHIJI.KUMIZU_ZUBAN.ToString()];
					string kumizuSagyo = temp[REQ_SHIJI.KUMIZU_SAGYO.ToString()];

					// Remarks are replaced by the assembly drawing number followed by its work
					// whenever either is present, so AB12 and C give AB12C; otherwise the remarks
					// are kept.
					if (!string.IsNullOrEmpty(kumizuZuban) || string.IsNullOrEmpty(kumizuSagyo) == false)
					{
						wkSheet.Cells[rowIndex, idxInfo.BIKO].Text = $"{kumizuZuban}{kumizuSagyo}";
					}
				}
				
				// 文書種類
				wkSheet.Cells[rowIndex, idxInfo.BUNSHO_SHURUI].Text = temp[REQ_SHIJI.DOC_TYPE.ToString()];

				// ファイルフラグ
				wkSheet.Cells[rowIndex, idxInfo.FILE_FLG].Text = temp[REQ_SHIJI.FILE_FLG.ToString()];
				// セキュリティ
				wkSheet.Cells[rowIndex, idxInfo.SECURITY].Text = temp[REQ_SHIJI.SECURITY.ToString()];
				// 図番属性情報取得状態フラグを"1"
				wkSheet.Cells[rowIndex, idxInfo.ZUBAN_INFO_GET_FLG].Text = VISIBLE.ON;

				//表準をセット
				if (isRiChu)
				{
					wkSheet.Cells[rowIndex, idxInfo.HYOJUN].Text = temp[TBW_SHIJISHO_MEISAI.HYOJUN.ToString()];
				}
			}
			else
			{
				// 指示書明細RECORD_ID設定
				wkSheet.Cells[rowIndex, idxInfo.RECORD_ID_MEISAI].Text = string.Empty;
				// 指示書明細改訂番号設定
				wkSheet.Cells[rowIndex, idxInfo.KAITEI_NO].Text = string.Empty;
				// 属性改訂順序設定
				wkSheet.Cells[rowIndex, idxInfo.ZOKUSEI_KAITEI_NO].Text = string.Empty;
				//ファイル取込み以外では品名をクリアする
				if (!isFileImport)
				{
					//図番が入力されている場合のみクリアする
					if (string.IsNullOrWhiteSpace(kataban) == false)
					{
						// The name is cleared only when a drawing number was entered, so a name
						// typed into a row with no drawing is kept.
						wkSheet.Cells[rowIndex, idxInfo.HINMEI].Text = string.Empty;
					}
					wkSheet.Cells[rowIndex, idxInfo.HINMEI].ResetBackColor();
				}
				
				// 図番属性情報取得状態フラグを"1"
				wkSheet.Cells[rowIndex, idxInfo.ZUBAN_INFO_GET_FLG].Text = VISIBLE.ON;
				// ファイルフラグ
				wkSheet.Cells[rowIndex, idxInfo.FILE_FLG].Text = "0";
				// セキュリティ
				wkSheet.Cells[rowIndex, idxInfo.SECURITY].Text = string.Empty;
			}

			//紙指示区分が未設定なら手配としておく
			if(isRiChu)
			{
				if (string.IsNullOrWhiteSpace(GetCellText(wkSheet, rowIndex, idxInfo.SHIJI_KBN)))
				{
					// Stored as the string "0", which IsShijiKbnTehai reads as an ordering row.
					wkSheet.Cells[rowIndex, idxInfo.SHIJI_KBN].Value = "0";
				}
			}

		}
		#endregion

		#region PDF変換処理
		/// <summary>
		/// ユーザごとの非公開データフォルダを取得する
		/// </summary>
		/// <returns></returns>
		public string GetConsealmentFolder()
		{
			// Per-user folder: the private data folder joined with the user id.
			return Path.Combine(SystemVariable.PrivateDataFileFolder, UserInfo.GetInstance().UserId);
		}

		/// <summary>
		/// PDF変換用のルートフォルダを取得する
		/// </summary>
		/// <returns></returns>
		public string GetPdfConvertRoot()
		{
			return Path.Combine(GetConsealmentFolder(), EXCEL_CONV_ROOT);
		}

		/// <summary>
		/// 指示書ごとのPDF変換用フォルダを取得する
		/// </summary>
		/// <returns></returns>
		public string GetPdfConvertFolder()
		{
			string sakuban = GetControl<DmsTextBox>(CONTROL.Txt_Sakuban).Text;
			string magoban = GetControl<DmsTextBox>(CONTROL.Txt_Magoban).Text;
			string shijishoNo = GetControl<DmsLabel>(CONTROL.Lbl_ShijishoNo).Text;

			// Builds the path root, TEMP_SHIJI, then sakuban-magoban, then the instruction number,
			// all taken from the screen's current values.
			return Path.Combine(GetPdfConvertRoot(), $"{sakuban}-{magoban}", shijishoNo);
		}

		/// <summary>
		/// PNL_WaitingMessageのラベルにメッセージをセットし、PDF変換処理を実施する
		/// </summary>
		/// <returns></returns>
		public bool ConvertExcelToPdf(out List<DmsFileUploadItem> uploadPdfList)
		{
			// Takes the attached .xls and .xlsx files that are already registered (no LOCAL_PATH).
			// It downloads missing ones into SOURCE, converts each one there to a PDF named after
			// its FILE_ID, and returns upload items for them. The first failed download or
			// conversion returns false, and the wait panel is hidden in every case.
			uploadPdfList = new List<DmsFileUploadItem>();

			DmsPanel pnl_Cnv = GetPdfConvertMsgPanel();
			DmsLabel lbl_Msg = GetControl<DmsLabel>(pnl_Cnv, CONTROL.Lbl_WaitMessage);
			DmsLabel lbl_Status = GetControl<DmsLabel>(pnl_Cnv, CONTROL.Lbl_WaitingStatus);
			ProgressBar pgb_Cnv = GetControl<ProgressBar>(pnl_Cnv, CONTROL.Pgb_Conversion);

			try
			{
				DataTable dt = GetSubFileControl().AllRows;

				DataTable exceldt = new DataTable();
				exceldt = dt.Clone();

				if (dt.Rows.Count > 0)
				{
					//Excelファイルのみ抽出する
					foreach (DataRow dr in dt.Rows)
					{
						// The extension is compared in lower case, so ".XLSX" also matches.
						string doc = dr[ShijishoCommonFunc.DATA_TABLE_COLUMN.DOC_KIND_KBN.ToString()].ToString().ToLower();

						if (doc == ".xls" || doc == ".xlsx")
						{
							exceldt.ImportRow(dr);
						}
					}
				}

				if (exceldt.Rows.Count > 0)
				{
					//変換可能なエクセルファイルをPDF変換データフォルダにダウンロードする。

					var tempFolder = GetPdfConvertFolder();

					var srcFolderPath = Path.Combine(tempFolder, EXCEL_CONV_SRC);

					//操作対象のフォルダパスが存在しない時は作る
					if (Directory.Exists(srcFolderPath) == false)
					{
						Directory.CreateDirectory(srcFolderPath);
					}

					// 進捗表示
					lbl_Msg.Text = DmsLanguage.GetText(LabelId.SYNCHRO_PREVIEW_INFO);
					lbl_Status.Text = string.Empty;
					this.owner.StatusMessage = string.Empty;
					pgb_Cnv.Value = 0;

					pnl_Cnv.Visible = true;
					lbl_Msg.Visible = true;
					lbl_Status.Visible = true;
					pgb_Cnv.Visible = true;

					var dt2 = new DataTable();
					dt2 = exceldt.Clone();

					//登録済み（ローカルパスを持たない）ファイルを対象とする
					foreach (DataRow dr2 in exceldt.Rows)
					{
						if(string.IsNullOrWhiteSpace(dr2["LOCAL_PATH"].ToString()))
						{
							dt2.ImportRow(dr2);
						}
					}

					// The progress step is an integer share of 100, with one download step and one
					// conversion step per file; for example, 3 files give 100 / 6 = 16 per step.
					// No files gives 0, which avoids dividing by zero.
					var cPer = dt2.Rows.Count == 0 ? 0 : 100 / (dt2.Rows.Count * 2);

					this.owner.StatusMessage = DmsLanguage.GetText(LabelId.S0033I.ToString());

					foreach (DataRow dr in dt2.Rows)
					{
						var filePath = dr[TBW_FILE_P.FILE_NAME.ToString()].ToString();
						var fileNameDisp = dr[DATA_TABLE_COLUMN.FILE_NAME_DISP.ToString()].ToString();

						// A download is attempted only when the existence check fails, and a
						// failed download ends the whole conversion with false.
						if (!File.Exists(srcFolderPath + filePath))
						{
							lbl_Status.Text = DmsLanguage.GetText(LabelId.S0035I) + $" : {fileNameDisp}";

							if (!DownloadFile(dr, srcFolderPath))
							{
								return false;
							}

							pgb_Cnv.Value += cPer;
						}
					}

					//ダウンロードしたファイルを変換する
					DataTable pdfdt = new DataTable();
					pdfdt = dt2.Clone();

					foreach (DataRow dr in dt2.Rows)
					{
						var recordId = dr["FILE_ID"].ToString();
						var fileName = dr[TBW_FILE_P.FILE_NAME.ToString()].ToString();
						var docKbn = dr[TBW_FILE_P.DOC_KIND_KBN.ToString()].ToString();
						var fileNameDisp = dr[DATA_TABLE_COLUMN.FILE_NAME_DISP.ToString()].ToString();

						lbl_Status.Text = DmsLanguage.GetText(LabelId.S0037I) + $" : {fileNameDisp}";

						ExcelToPdf cExcelToPDF = new ExcelToPdf();
						// Converts the downloaded file to a PDF in the same SOURCE folder, named
						// after the row's FILE_ID.
						bool isNotError = DmsCommandParking.MakeExcelToPDF(Path.Combine(srcFolderPath, fileName + docKbn),
								Path.Combine(srcFolderPath, recordId + ".pdf"), out var fileSozai, true);

						if (isNotError)
						{
							pdfdt.ImportRow(dr);
							pgb_Cnv.Value += cPer;
						}
						else
						{
							return false;
						}
					}

					//変換に成功した分をアップロード対象にする
					foreach (DataRow dr in pdfdt.Rows)
					{
						var recordId = dr["FILE_ID"].ToString();
						var fileName = dr[TBW_FILE_P.FILE_NAME.ToString()].ToString();

						// Every row has been converted by this point, since a failure returns
						// earlier; each PDF is listed under its FILE_ID.
						uploadPdfList.Add(CreateDmsFileUploadItem(Path.Combine(srcFolderPath, recordId + ".pdf"), recordId));
					}
				}

				return true;
			}
			catch (Exception exception)
			{
				DmsSendException.doAsyncShow(exception, EnumUtility.GetDescription(owner.GamenId));
				return false;
			}
			finally
			{
				pnl_Cnv.Visible = false;
			}
		}

		/// <summary>
		/// 指定した情報でダウンロードする
		/// </summary>
		/// <param name="dr"></param>
		/// <param name="path"></param>
		/// <returns></returns>
		public bool DownloadFile(DataRow dr, string path)
		{
			// Builds a record-file descriptor from the row; KAITEI_NO must parse as an integer.
			// Returns the result of DownloadSaveAt for the target folder.
			DmsRecordFile dmsFile = new DmsRecordFile();
			dmsFile.RECORD_ID = dr[TBW_FILE_P.RECORD_ID.ToString()].ToString();
			dmsFile.KAITEI_NO = Int32.Parse(dr[TBW_FILE_P.KAITEI_NO.ToString()].ToString());
            dmsFile.RECORD_NAME = dr[TBW_RECORD.RECORD_NAME.ToString()].ToString();
            dmsFile.FILE_ID = dr[TBW_FILE_P.FILE_ID.ToString()].ToString();
			dmsFile.FILE_NAME = dr[TBW_FILE_P.FILE_NAME.ToString()].ToString(); 
			dmsFile.DOC_KIND_KBN = dr[TBW_FILE_P.DOC_KIND_KBN.ToString()].ToString();
			dmsFile.SetHiddenPath();

			if (!dmsFile.DownloadSaveAt(this.owner, path, false, false))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// DB登録用フォーマットを作って返す
		/// アップロード成功時にID指定用のメソッドを使わないといけないので、ファイルIDも渡す形で作ってもらう
		/// </summary>
		/// <param name="filePath"></param>
		/// <param name="fileId"></param>
		/// <returns></returns>
		public DmsFileUploadItem CreateDmsFileUploadItem(string filePath, string fileId)
		{
			// For a path ending in abc.pdf: FileName and FILE_NAME are abc, DOC_KIND_KBN is .pdf,
			// RECORD_ID is the instruction header's id, and MAIN_FILE_FLG is "0".
			DmsFileUploadItem ret = new DmsFileUploadItem();

			ret.LocalPath = filePath;
			ret.FileName = Path.GetFileNameWithoutExtension(filePath);
			ret.FILE_NAME = Path.GetFileNameWithoutExtension(filePath);

			ret.RECORD_ID = GetShijishoRecordId();
			ret.FILE_ID = fileId;
			ret.DOC_KIND_KBN = Path.GetExtension(filePath);
			ret.MAIN_FILE_FLG = "0";

			return ret;
		}

		/// <summary>
		/// 指示書明細用のDataTableに列を補完する
		/// </summary>
		/// <returns></returns>
		public void ComplementMeisaiTable(string[,] listConfAry, DataTable dataTable)
		{
			// Adds a column for each config bind id that is not already in the table. Existing
			// columns and their types are left alone, so a second call adds nothing.
			for (var i = 0; i < listConfAry.GetLength(0); i++)
			{
				var bindId = listConfAry[i, (int)ListConfIdx.LIST_BIND_ID];

				if (dataTable.Columns.Contains(bindId) == false)
				{
					if (SHIJISHO_MEISAI.COPY_FLG_VIEW.Equals(bindId))
					{
						dataTable.Columns.Add(new DataColumn(bindId, typeof(int)));
					}
					else
					{
						dataTable.Columns.Add(new DataColumn(bindId, typeof(string)));
					}
				}
			}
		}

		/// <summary>
		/// 属性改訂順序変更確認用テーブルの作成
		/// </summary>
		/// <param name="table"></param>
		/// <returns></returns>
		public DataTable ComplementKaiteiChgDataTable(DataTable table = null)
		{
			// Creates four string columns named after COLUMNS_KAITEI_CHANGE. With a source table,
			// ImportRow copies values only into columns with matching names.
			DataTable kaiteiChgDt = new DataTable();

			//画面側で使用する列名作成
			foreach (COLUMNS_KAITEI_CHANGE Key in Enum.GetValues(typeof(COLUMNS_KAITEI_CHANGE)))
			{
				kaiteiChgDt.Columns.Add(Key.ToString(), typeof(string));
			}

			if (table == null)
			{
				return kaiteiChgDt;
			}

			//データを設定
			foreach (DataRow dr in table.Rows)
			{
				kaiteiChgDt.ImportRow(dr);
			}

			return kaiteiChgDt;
		}

		/// <summary>
		/// ファイルスプレッドにデータをセットするデータテーブルを作成
		/// </summary>
		/// <returns></returns>
		public DataTable ComplementFileDataTable(DataTable table)
		{
			//ファイル情報をセットするためのデータテーブル
			DataTable fileTable = new DataTable();
			// Builds the fixed file-table columns and copies nine of them from each source row, so
			// every source row must have those nine columns. RECORD_NAME and LOCAL_PATH stay
			// empty. The display name is FILE_NAME + DOC_KIND_KBN, so plan and .xlsx give
			// plan.xlsx, and the delete and modified flags start at "0".
			fileTable.Columns.Add(TBW_FILE_P.RECORD_ID.ToString());
			fileTable.Columns.Add(TBW_FILE_P.KAITEI_NO.ToString());
			fileTable.Columns.Add(TBW_RECORD.RECORD_NAME.ToString());
			fileTable.Columns.Add(TBW_FILE_P.FILE_ID.ToString());
			fileTable.Columns.Add(TBW_FILE_P.FILE_NAME.ToString());
			fileTable.Columns.Add(DATA_TABLE_COLUMN.FILE_NAME_DISP.ToString());
			fileTable.Columns.Add(TBW_FILE_P.DOC_KIND_KBN.ToString());
			fileTable.Columns.Add(TBW_FILE_P.OI_NO.ToString());
			fileTable.Columns.Add(TBW_FILE_P.FILE_MAKE_TIME.ToString());
			fileTable.Columns.Add(DATA_TABLE_COLUMN.FILE_MAKE_USER_NAME.ToString());
			fileTable.Columns.Add(DATA_TABLE_COLUMN.LOCAL_PATH.ToString());
			fileTable.Columns.Add(TBW_FILE_P.SORT_KEY.ToString());
			fileTable.Columns.Add(DATA_TABLE_COLUMN.DEL_FLG.ToString());
			fileTable.Columns.Add(DATA_TABLE_COLUMN.MOD_FLG.ToString());

			//ファイル情報にデータを設定
			foreach (DataRow dr1 in table.Rows)
			{
				DataRow dr2 = fileTable.NewRow();

				//要素が増えたらここも増やさねばならない
				dr2[TBW_FILE_P.RECORD_ID.ToString()] = dr1[TBW_FILE_P.RECORD_ID.ToString()].ToString();
				dr2[TBW_FILE_P.KAITEI_NO.ToString()] = dr1[TBW_FILE_P.KAITEI_NO.ToString()].ToString();
				dr2[TBW_FILE_P.FILE_ID.ToString()] = dr1[TBW_FILE_P.FILE_ID.ToString()].ToString();
				dr2[TBW_FILE_P.FILE_NAME.ToString()] = dr1[TBW_FILE_P.FILE_NAME.ToString()].ToString();
				dr2[TBW_FILE_P.DOC_KIND_KBN.ToString()] = dr1[TBW_FILE_P.DOC_KIND_KBN.ToString()].ToString();
				dr2[TBW_FILE_P.OI_NO.ToString()] = dr1[TBW_FILE_P.OI_NO.ToString()].ToString();
				dr2[TBW_FILE_P.FILE_MAKE_TIME.ToString()] = dr1[TBW_FILE_P.FILE_MAKE_TIME.ToString()].ToString();
				dr2[DATA_TABLE_COLUMN.FILE_MAKE_USER_NAME.ToString()] = dr1[DATA_TABLE_COLUMN.FILE_MAKE_USER_NAME.ToString()].ToString();
				dr2[TBW_FILE_P.SORT_KEY.ToString()] = dr1[TBW_FILE_P.SORT_KEY.ToString()].ToString();

				//リストに作成
				fileTable.Rows.Add(dr2);
			}

			//表示名とフラグを設定
			foreach (DataRow fileDr in fileTable.Rows)
			{
				fileDr[DATA_TABLE_COLUMN.FILE_NAME_DISP.ToString()] = fileDr[TBW_FILE_P.FILE_NAME.ToString()].ToString() + fileDr[TBW_FILE_P.DOC_KIND_KBN.ToString()].ToString();
				fileDr[DATA_TABLE_COLUMN.DEL_FLG.ToString()] = VISIBLE.OFF;
				fileDr[DATA_TABLE_COLUMN.MOD_FLG.ToString()] = VISIBLE.OFF;
			}

			return fileTable;
		}
		#endregion
	}

	/// <summary>
	/// 作番台帳画面：作番検索画面（作番・孫番で検索し、確定ボタンで1行選ぶ）に、選んだ行の孫番の取得を加えたもの
	/// </summary>
	public class GP0002_Dialog : G8002PR_SakubanSearch
	{
		/// <summary>
		/// Spread of the base search form, found by its control name.
		/// </summary>
		private readonly FpSpread sakubanList;
		/// <summary>
		/// Row of the last button click in the list; it stays -1 until a row is clicked.
		/// </summary>
		private int selectedRow = -1;

		public GP0002_Dialog(string sakuban, string magoban) : base(sakuban, magoban)
		{
			// First() throws if the base form has no spread named Spr_SakubanList. Every button
			// click in the list overwrites selectedRow, so the last click is the one read back.
			sakubanList = Controls.Find("Spr_SakubanList", true).OfType<FpSpread>().First();
			// 確定ボタンを押した行を覚えておく
			sakubanList.ButtonClicked += (sender, e) => selectedRow = e.Row;
		}

		/// <summary>
		/// 選んだ行の孫番（未選択なら空）
		/// </summary>
		public string getMagoban()
		{
			// Returns empty when IsSelectedSakuban is false or no row was clicked. Otherwise it
			// reads the clicked row's cell in the column bound to MAGOBAN, or returns empty when
			// no column is bound to that field.
			if (!IsSelectedSakuban() || selectedRow < 0) return string.Empty;
			SheetView sheet = sakubanList.ActiveSheet;
			for (int col = 0; col < sheet.ColumnCount; col++)
			{
				if (TBM_SAKUBAN.MAGOBAN.ToString().Equals(sheet.Columns[col].DataField)) return sheet.Cells[selectedRow, col].Text;
			}
			return string.Empty;
		}
	}
}
