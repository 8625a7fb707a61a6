using DrawingManagementCommon;
using DrawingManagementCommon.FormControl;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Data;
using System.Drawing;
using System.Net.Http;
using System.Web;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 指示書登録画面クラス
    /// </summary>
    public partial class GP0002_Shijisho : DmsBaseForm
    {
        # region 定数復活対応

        /// <summary>
        /// 処理フラグ(読み込み)
        /// </summary>
        private const string PROC_TYPE_LOAD = "LOAD";

        /// <summary>
        /// 処理フラグ(保存)
        /// </summary>
        private const string PROC_TYPE_SAVE = "SAVE";

        /// <summary>
        /// 項目初期値
        /// </summary>
        private const string KOBAN_DEFAULT_VALUE = "0000";

        /// <summary>
        /// 画面ソート番号初期値
        /// </summary>
        private const int SORT_NO_GAMEN_INIT_VALUE = 100000;

        /// <summary>
        /// 行追加の表示文言
        /// </summary>
        private const string ROW_ADD_VIEW_STRING = "*";

        /// <summary>
        /// 行削除の表示文言
        /// </summary>
        private const string ROW_DELETE_VIEW_STRING = "削除";

        /// <summary>
        /// 手配取消表示文言
        /// </summary>
        private const string TEHAI_TORIKESHI_VIEW_STRING = "取消";

        /// <summary>
        /// チェックボックスのON文言
        /// </summary>
        private const string CHECK_BOX_CELL_ON = "True";

        /// <summary>
        /// 画面側での結合特注形名の区切り文字
        /// </summary>
        private const string DELEMITER_RELATE_SPEC_NAME = "!?!";

        /// <summary>
        /// 結合特注形名の区切り文字(表示画面用)
        /// </summary>
        private const string DELEMITER_RELATE_SPEC_NAME_VIEW = "、";

        /// <summary>
        /// 主特注形名との区切り文字(表示画面用)
        /// </summary>
        private const string DELEMITER_MAIN_RELATE_SPEC_VIEW = "　";

        /// <summary>
        /// 部品表の文書名文字列
        /// </summary>
        private const string BUNSHO_SHURUI_BUHINHYOU = "部品表";

        /// <summary>
        /// コピー依頼時のCONFタブで渡す文字
        /// </summary>
        private const string COPY_REQUEST_PARAMETER_SAGOU = "A";

        /// <summary>
        /// CSV区切り文字
        /// </summary>
        private const char CSV_SEPARATE_CHARACTER = ',';

        /// <summary>
        /// CSVを囲む文字
        /// </summary>
        private const string CSV_SURROUND_CHARACTER = "\"";

        /// <summary>
        /// 改行文字列
        /// </summary>
        private const string CSV_NEW_LINE = "\\n";

        /// <summary>
        /// 日付フォーマット
        /// </summary>
        private const string DATE_FORMAT = "yyyy/MM/dd";

        /// <summary>
        /// 指示書明細レコードから改訂No取得列名
        /// </summary>
        private const string RECORD_KAITEI_NO = "改訂No（レコード）";

        /// <summary>
        /// 指示書明細レコードから内数A取得列名
        /// </summary>
        private const string UCHISU_A_FLG = "内数A(内部値)";

        /// <summary>
        /// 指示書明細レコードから内数B取得列名
        /// </summary>
        private const string UCHISU_B_FLG = "内数B(内部値)";

        /// <summary>
        /// 指示書明細レコードから内数C取得列名
        /// </summary>
        private const string UCHISU_C_FLG = "内数C(内部値)";

        /// <summary>
        /// 指示書明細レコードから内数D取得列名
        /// </summary>
        private const string UCHISU_D_FLG = "内数D(内部値)";

        /// <summary>
        /// 指示書明細ヘッダから改訂No取得列名
        /// </summary>
        private const string HEADER_KAITEI_NO = "改訂No（ヘッダ）";

        # endregion

        ///<summary>
        ///isUpdated
        ///</summary>
        ///<value>ファイルが置き換わったフラグ</value>
        private bool isUpdated = false;

        ///<summary>
        ///展開表示用画像
        ///</summary>
        private Image ImgPlus;

        ///<summary>
        ///折りたたみ表示用画像
        ///</summary>
        private Image ImgMinus;

        ///<summary>
        ///隠蔽フォルダ
        ///</summary>
        private string consealmentFolder;

        ///<summary>
        ///指示書ヘッダRecordID
        ///</summary>
        private string recordIdShijishoHeader;

        ///<summary>
        ///オーダー番号
        ///</summary>
        private string orderNo;

        ///<summary>
        ///オーダー項目番号
        ///</summary>
        private string orderItemNo;
        /// <summary>
        /// 右クリック
        /// </summary>
        private ContextMenuStrip context;

        ///<summary>
        ///モード(新規登録、更新)
        ///</summary>
        private string gamenMode;

        ///<summary>
        ///工務フラグ(手配入力不可、可)
        ///</summary>
        private string koumuFlg;

        ///<summary>
        ///採番ボタンフラグ
        ///</summary>
        private bool isSaiban;

        ///<summary>
        ///EXCELファイルパス
        ///</summary>
        private string excelFilePath;

        ///<summary>
        ///登録サーバファイルパス1
        ///</summary>
        private string registedServerFilePath1;

        ///<summary>
        ///登録サーバファイルパス2
        ///</summary>
        private string registedServerFilePath2;

        ///<summary>
        ///登録サーバファイルパス3
        ///</summary>
        private string registedServerFilePath3;

        ///<summary>
        ///登録サーバファイルパス4
        ///</summary>
        private string registedServerFilePath4;

        ///<summary>
        ///登録サーバファイルパス5
        ///</summary>
        private string registedServerFilePath5;

        ///<summary>
        ///ローカルファイルパス1
        ///</summary>
        private string localFilePath1;

        ///<summary>
        ///ローカルファイルパス2
        ///</summary>
        private string localFilePath2;

        ///<summary>
        ///ローカルファイルパス3
        ///</summary>
        private string localFilePath3;

        ///<summary>
        ///ローカルファイルパス4
        ///</summary>
        private string localFilePath4;

        ///<summary>
        ///ローカルファイルパス5
        ///</summary>
        private string localFilePath5;

        ///<summary>
        /// 改訂番号
        ///</summary>
        private string kaiteiNo;
        /// <summary>
        /// 承認ステータス
        /// </summary>
        private string shoninStatusCD;
        /// <summary>
        /// 登録ステータス
        /// </summary>
        private string tourokuStatusCD;

        /// <summary>
        /// 取り出し中フラグ
        /// </summary>
        private string isCheckOut;

        /// <summary>
        /// P+データ取込済フラグ
        /// </summary>
        private string torikomiZumiFlg;

        /// <summary>
        ///明細一覧列. 
        ///</summary>
        private MeisaiColumnIndex meisaiColumnIndex;

        /// <summary>
        ///  DBから取得した明細.  
        ///</summary>
        private DataTable dataSource;

        /// <summary>
        ///  レコード一覧改訂No用.  
        ///</summary>
        private DataTable recordListKaitei;

        /// <summary>
        /// confリスト保持.  
        /// </summary>
        private string[,] listConfAry;

        /// <summary>
        /// コンポーネント コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// フォームのレイアウトをサポートします。 Lay 表示
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel Lay_Display;
        /// <summary>
        /// スプレッド スプレッド 指示書明細
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsSpread Spr_ShijishoMeisai;
        /// <summary>
        /// シート シート 指示書明細
        /// </summary>
        private FarPoint.Win.Spread.SheetView Spr_ShijishoMeisai_Sheet1;
        /// <summary>
        /// フォームのレイアウトをサポートします。 Lay Top
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel Lay_Top;
        /// <summary>
        /// ラベル ラベル 指示書NO
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_ShijishoNo;
        /// <summary>
        /// ラジオボタン ラジオボタンのグループ 制作オーダー
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsRadioGroup Grp_SeisakuOrder;
        /// <summary>
        /// ラジオボタン ラジオボタンのグループ 指示書ヘッダ
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsRadioGroup Grp_ShijishoHeader;
        /// <summary>
        /// フォームのレイアウトをサポートします。 Lay ヘッダ
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel Lay_Header;
        /// <summary>
        /// テキストボックス テキストボックス 備考
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_Biko;
        /// <summary>
        /// ラベル ラベル 現図訂正
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_GenzuTeiseiTitle;
        /// <summary>
        /// フォームのレイアウトをサポートします。 Lay Htop 右
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel Lay_Header_TopRight;
        /// <summary>
        /// ラベル ラベル 登録状態タイトル
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_TourokuStatusTitle;
        /// <summary>
        /// ラベル ラベル 承認状態タイトル
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_ShoninStatusTitle;
        /// <summary>
        /// ラベル ラベル 型式
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_KatashikiTitle;
        /// <summary>
        /// ラベル ラベル 納入先
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_NonyusakiTitle;
        /// <summary>
        /// ラベル ラベル 関連指示書NO
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_KanrenShijishoTitle;
        /// <summary>
        /// テキストボックス テキストボックス 発行理由
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_HakkoRiyu;
        /// <summary>
        /// テキストボックス テキストボックス 関連指示書NO1
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_KanrenShijishoNo1;
        /// <summary>
        /// テキストボックス テキストボックス 関連指示書NO2
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_KanrenShijishoNo2;
        /// <summary>
        /// ラベル ラベル 発行理由
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_HakkoRiyuTitle;
        /// <summary>
        /// テキストボックス テキストボックス 発行者名
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_HakkoName;
        /// <summary>
        /// ラベル ラベル 発行者名
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_HakkoNameTitle;
        /// <summary>
        /// ラベル ラベル 作番
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_SakubanTitle;
        /// <summary>
        /// ラベル ラベル 文書
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_BunshoTitle;
        /// <summary>
        /// ラベル ラベル 製品区分
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_SeihinKbnTitle;
        /// <summary>
        /// チェックボックス チェックボックス 現図訂正済
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsCheckbox Chk_GenzuTeiseiSumi;
        /// <summary>
        /// チェックボックス チェックボックス 現図訂正未
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsCheckbox Chk_GenzuTeiseiMi;
        /// <summary>
        /// チェックボックス チェックボックス 現図訂正不要
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsCheckbox Chk_GenzuTeiseiFuyo;
        /// <summary>
        /// チェックボックス チェックボックス 現図訂正控え済
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsCheckbox Chk_GenzuTeiseiHikaeSumi;
        /// <summary>
        /// フォームのレイアウトをサポートします。 Lay 作番
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel Lay_Sakuban;
        /// <summary>
        /// テキストボックス テキストボックス 作番.
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_Sakuban;
        /// <summary>
        /// ラベル ラベル
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Line2;
        /// <summary>
        /// テキストボックス テキストボックス 孫番.
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_Magoban;
        /// <summary>
        /// ボタン ボタン 作番台帳.
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_SakubanDaicho;
        /// <summary>
        /// コンボボックス コンボ ボックス 製品区分
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsComboBox Cmb_SeihinKbn;
        /// <summary>
        /// コンボボックス コンボ ボックス 文書
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsComboBox Cmb_Bunsho;
        /// <summary>
        /// フォームのレイアウトをサポートします。 Lay Daisu
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel Lay_Daisu;
        /// <summary>
        /// ラベル ラベル D台数
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_DaisuDTitle;
        /// <summary>
        /// テキストボックス テキストボックス D台数
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_DaisuD;
        /// <summary>
        /// ラベル ラベル C台数
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_DaisuCTitle;
        /// <summary>
        /// テキストボックス テキストボックス C台数
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_DaisuC;
        /// <summary>
        /// ラベル ラベル B台数
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_DaisuBTitle;
        /// <summary>
        /// テキストボックス テキストボックス B台数
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_DaisuB;
        /// <summary>
        /// ラベル ラベル A台数
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_DaisuATitle;
        /// <summary>
        /// テキストボックス テキストボックス A台数
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_DaisuA;
        /// <summary>
        /// ラベル ラベル 希望納期
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_KiboNokiTitle;
        /// <summary>
        /// 日付 日付 希望納期
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsDate Date_KiboNoki;
        /// <summary>
        /// ラベル ラベル 備考
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_BikoTitle;
        /// <summary>
        /// ラベル ラベル 配布先
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_HaifusakiTitle;
        /// <summary>
        /// フォームのレイアウトをサポートします。 Lay 配布先
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel Lay_Haifusaki;
        /// <summary>
        /// ラベル ラベル 配布先控え
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_HaifuHikae;
        /// <summary>
        /// テキストボックス テキストボックス 配布先控え
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_HaifuHikae;
        /// <summary>
        /// ラベル ラベル 配布先工務
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_HaifuKomu;
        /// <summary>
        /// テキストボックス テキストボックス 配布先工務
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_HaifuKomu;
        /// <summary>
        /// ラベル ラベル 配布先製作
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_HaifuSeisaku;
        /// <summary>
        /// テキストボックス テキストボックス 配布先製作
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_HaifuSeisaku;
        /// <summary>
        /// ラベル ラベル 配布先品証
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_HaifuHinshou;
        /// <summary>
        /// テキストボックス テキストボックス 配布先品質保証
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_HaifuHinshou;
        /// <summary>
        /// ラベル ラベル 配布先資材
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_HaifuShizai;
        /// <summary>
        /// テキストボックス テキストボックス 配布先資材
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_HaifuShizai;
        /// <summary>
        /// ラベル ラベル 配布先サービス
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_HaifuService;
        /// <summary>
        /// テキストボックス テキストボックス 配布先サービス
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_HaifuService;
        /// <summary>
        /// フォームのレイアウトをサポートします。 Lay 中央
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel Lay_Center;
        /// <summary>
        /// フォームのレイアウトをサポートします。 Lay 中央左
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel Lay_Center_Left;
        /// <summary>
        /// コンボボックス コンボ ボックス メール配信グループ
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsComboBox Cmb_MailHaishinGroup;
        /// <summary>
        /// ラベル ラベル メール手配グループ
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_mailTehaiGroup;
        /// <summary>
        /// ボタン ボタン 手配依頼明細取込
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_TehaiIraiImport;
        /// <summary>
        /// フォームのレイアウトをサポートします。 Lay ボタン
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel Lay_BtnBase;
        /// <summary>
        /// ボタン ボタン 指示書PDF発行
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_PreviewPDF;
        /// <summary>
        /// ボタン ボタン 一時保存
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_TempSave;
        /// <summary>
        /// ボタン ボタン 登録
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_Regist;
        /// <summary>
        /// ボタン ボタン コピー依頼
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_CopyRequest;
        /// <summary>
        /// ボタン ボタン CSV出力
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_OutputCsv;
        /// <summary>
        /// ボタン ボタン CSVファイルの取込
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_ImportCSV;
        /// <summary>
        /// ボタン ボタン ExcelFile取込
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_ImportShijishoExcel;
        /// <summary>
        /// フォームのレイアウトをサポートします。 Lay 制作オーダー
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel Lay_SeisakuOrder;
        /// <summary>
        /// ラベル ラベル ExcelファイルTitle
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_ExcelFileTitle;
        /// <summary>
        /// ラベル ラベル 登録済みファイルTitle
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_RegistedFileTitle;
        /// <summary>
        /// ボタン ボタン 採番
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_Saiban;
        /// <summary>
        /// ラベル ラベル Excelファイル名
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_ExcelFileName;
        /// <summary>
        /// ボタン ボタン ダウンロード1
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_RegistedFileDownload1;
        /// <summary>
        /// ボタン ボタン 下へ1
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_RegistedFileBelow1;
        /// <summary>
        /// ボタン ボタン ダウンロード2
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_RegistedFileDownload2;
        /// <summary>
        /// ボタン ボタン ダウンロード3
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_RegistedFileDownload3;
        /// <summary>
        /// ボタン ボタン ダウンロード4
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_RegistedFileDownload4;
        /// <summary>
        /// ボタン ボタン ダウンロード5
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_RegistedFileDownload5;
        /// <summary>
        /// ラベル ラベル
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_FileName1;
        /// <summary>
        /// ボタン ボタン 上へ2
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_RegistedFileAbove2;
        /// <summary>
        /// ボタン ボタン 上へ3
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_RegistedFileAbove3;
        /// <summary>
        /// ボタン ボタン 上へ4
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_RegistedFileAbove4;
        /// <summary>
        /// ボタン ボタン 上へ5
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_RegistedFileAbove5;
        /// <summary>
        /// ボタン ボタン 下へ2
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_RegistedFileBelow2;
        /// <summary>
        /// ボタン ボタン 下へ3
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_RegistedFileBelow3;
        /// <summary>
        /// ボタン ボタン 下へ4
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_RegistedFileBelow4;
        /// <summary>
        /// ボタン ボタン 削除1
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_RegistedFileDelete1;
        /// <summary>
        /// ボタン ボタン 削除2
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_RegistedFileDelete2;
        /// <summary>
        /// ボタン ボタン 削除3
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_RegistedFileDelete3;
        /// <summary>
        /// ボタン ボタン 削除4
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_RegistedFileDelete4;
        /// <summary>
        /// ボタン ボタン 削除5
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_RegistedFileDelete5;
        /// <summary>
        /// ラベル ラベル 
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_FileName2;
        /// <summary>
        /// ラベル ラベル 
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_FileName3;
        /// <summary>
        /// ラベル ラベル 
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_FileName4;
        /// <summary>
        /// ラベル ラベル 
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_FileName5;
        /// <summary>
        /// ラベル ラベル 登録状態表示欄
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_TourokuStatusName;
        /// <summary>
        /// ラベル ラベル 承認状態表示欄
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_ShoninStatusName;
        /// <summary>
        /// テキストボックス テキストボックス 型式
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_Katashiki;
        /// <summary>
        /// テキストボックス テキストボックス 納入先
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_Nonyusaki;
        /// <summary>
        /// ラベル ラベル  指示書NO（呼出）
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_ShijishoNoYobidashi;
        /// <summary>
        /// テキストボックス テキストボックス 指示書NO（呼出）
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_ShijishoNoYobidashi;
        /// <summary>
        /// ボタン ボタン OK
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsButton Btn_ShijishoNoYobidashi;
        /// <summary>
        /// ラベル ラベル
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_ShoniDateTitle;
        /// <summary>
        /// ラベル ラベル 承認日時
        /// </summary>
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_ShoninDate;
        /// <summary>
        /// ピクチャー ピクチャー 指示書ヘッダ状態
        /// </summary>
        private PictureBox ImgShijishoHeader;
        /// <summary>
        /// ラベル ラベル 指示書ヘッダ状態
        /// </summary>
        private DmsLabel Lbl_ShijishoHeader;
        /// <summary>
        /// ラベル ラベル 指示書制作オーダー
        /// </summary>
        private DmsLabel Lbl_SeisakuOrder;
        /// <summary>
        /// ラベル ラベル 表示型式
        /// </summary>
        private DmsLabel Lbl_View_Katashiki;
        /// <summary>
        /// テキストボックス テキストボックス 表示型式
        /// </summary>
        private DmsTextBox Txt_View_Katashiki;
        /// <summary>
        /// ボタン ボタン 最終行削除
        /// </summary>
        private DmsButton Btn_DelLastRow;
        /// <summary>
        /// ボタン ボタン 行追加
        /// </summary>
        private DmsButton Btn_AddRow;
        /// <summary>
        /// ラベル ラベル 行追加削除
        /// </summary>
        private DmsLabel Lbl_RowAddDel;
        /// <summary>
        /// テキストボックス テキストボックス 配布先SAP
        /// </summary>
        private DmsTextBox Txt_HaifuSap;
        /// <summary>
        /// ラベル ラベル 配布先SAP
        /// </summary>
        private DmsLabel Lbl_HaifuSap;
        /// <summary>
        /// テキストボックス テキストボックス 関連指示書NO3
        /// </summary>
        private DmsTextBox Txt_KanrenShijishoNo3;
        /// <summary>
        /// フォームのレイアウトをサポートします。 Lay 現図訂正
        /// </summary>
        private TableLayoutPanel Lay_GenzuTeisei;
        /// <summary>
        /// ラベル ラベル 台数
        /// </summary>
        private DmsLabel Lbl_DaisuTitle;
        /// <summary>
        /// フォームのレイアウトをサポートします。 Lay 実施
        /// </summary>
        private FlowLayoutPanel Lay_Jisshi;
        /// <summary>
        /// テキストボックス テキストボックス 実施
        /// </summary>
        private DmsTextBox Txt_Jisshi;
        /// <summary>
        /// テキストボックス テキストボックス 部品表NO
        /// </summary>
        private DmsTextBox Txt_BuhinhyoNo;
        /// <summary>
        /// ラベル ラベル 実施
        /// </summary>
        private DmsLabel Lbl_JisshiTitle;
        /// <summary>
        /// ラベル ラベル 不良コード
        /// </summary>
        private DmsLabel Lbl_FuryoCode;
        /// <summary>
        /// ラベル ラベル 部品表NO
        /// </summary>
        private DmsLabel LblBuhinhyoNo;
        /// <summary>
        /// ピクチャー ピクチャー 特記
        /// </summary>
        private PictureBox Img_Tokki;
        /// <summary>
        /// テキストボックス テキストボックス 特記
        /// </summary>
        private DmsTextBox Txt_Tokki;
        /// <summary>
        /// ラベル ラベル
        /// </summary>
        private DmsLabel dmsLabel1;
        /// <summary>
        /// ボタン ボタン Excel参照
        /// </summary>
        private DmsButton Btn_ExcelReference;
        /// <summary>
        /// ピクチャー ピクチャー 制作オーダー状態
        /// </summary>
        private PictureBox ImgSeisakuOrder;
        /// <summary>
        /// チェックボックス チェックボックス メール配信
        /// </summary>
        private DmsCheckbox Chk_MaileHaishin;
        /// <summary>
        /// ラベル ラベル メール配信オーダー情報タイトル
        /// </summary>
        private DmsLabel Lbl_maileHaishin;
        /// <summary>
        /// コンボボックス コンボ ボックス 不良コード
        /// </summary>
        private DmsComboBox Cmb_BadCode;
        /// <summary>
        /// テキストボックス テキスト ボックス 手配SEQNO
        /// </summary>
        private DmsTextBox Txt_Tehaiseqno;
        /// <summary>
        /// フォームのレイアウトをサポートします。 
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// ラベル ラベル メール配信オーダー情報
        /// </summary>
        private DmsLabel Lbl_MaileHaishinMessage;
    }
}
