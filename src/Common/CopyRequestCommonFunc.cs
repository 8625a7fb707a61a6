/*
 * Shares the validation, row editing, server calls and print output of the two copy-request forms,
 * and finds every form control by name through GetControl. The constructor accepts only those two
 * form types and fixes the data kind sent with server requests. Header and grid checks colour the
 * control at fault and throw LogicException at the first failure. Quantity changes, drawing or
 * work-order lookups and deleting a print row call resetBuhinCheckInfo, which clears earlier count
 * results. Some calls come in pairs through shared fields: getOriginValue before checkNumber, and
 * getOriginData before getDocumentInfo, while buhyoNum hands out new sort keys. For output,
 * getOutputFile fetches each row's file into a temp folder; doOutput then copies the files to the
 * output folder, gathers entries with setPJSheetInfo and writes one .lst print sheet per used
 * sheet kind with writePJSheet.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Print;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using DrawingManagementParking.Data;
using DrawingManagementParking.Properties;
using DrawingManagementParking.Window;
using FarPoint.Win.Spread;
using Stec.Common.Exception;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.Security.Policy;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;


namespace DrawingManagementParking.Common
{
    /// <summary>
    /// Holds the form it serves and a few fields of per-edit state, so one instance serves one
    /// form. The nested static classes and enums hold the literal values that grid cells, header
    /// fields and JSON keys are compared with or sent under.
    /// </summary>
    public class CopyRequestCommonFunc
    {
        #region 定数

        /// <summary>
        /// ダウンロードファイルの拡張子
        /// </summary>
        public static class Extension
        {
            /// <summary>PDF拡張子</summary>
            public const string EXT_PDF = ".pdf";

            /// <summary>TIFF拡張子</summary>
            public const string EXT_TIFF = ".tif";
        }

        /// <summary>
        /// 状態
        /// </summary>
        public static class Status
        {
            /// <summary>未承認</summary>
            public const string UNAPPROVED = "未承認";

            /// <summary>承認待ち</summary>
            public const string AWAITING_APPROVAL = "承認待ち";

            /// <summary>承認済み</summary>
            public const string APPROVED = "承認済み";

            /// <summary>出庫チェックアウト</summary>
            public const string ON_CHECKOUT = "出庫チェックアウト";

            /// <summary>未登録</summary>
            public const string UNREGISTERED = "未登録";

            /// <summary>ファイル未登録</summary>
            public const string FILE_UNREGISTERED = "ファイル未登録";

            /// <summary>廃止</summary>
            public const string HAIZU = "使用禁止(廃図)";
        }

        /// <summary>
        /// 作業依頼区分
        /// </summary>
        public static class SagyoKBN
        {
            /// <summary>コピー依頼</summary>
            public const string IRAI_COPY = "コピー依頼";

            /// <summary>作業依頼</summary>
            public const string IRAI_SAGYO = "作業依頼";

            /// <summary>登録依頼</summary>
            public const string IRAI_REGIST = "登録依頼";
        }

        /// <summary>
        /// 出力区分
        /// </summary>
        public static class ShoriKBN
        {
            /// <summary>出力する</summary>
            public const string PRINT = "出力する";

            /// <summary>出力しない</summary>
            public const string NO_PRINT = "出力しない";

            /// <summary>同一図面出力しない機能で、図面類が重複</summary>
            public const string NO_PRINT_SAME = "同一図面未出力";

            /// <summary>備付に図面が含まれる為、同時に出力しない</summary>
            public const string NO_PRINT_SONAE = "備付図面未出力";

            /// <summary>登録依頼</summary>
            public const string IRAI_REGIST = "登録依頼する";

            /// <summary>エラー</summary>
            public const string ERROR = "エラー";
        }

        /// <summary>
        /// 原図サイズ
        /// </summary>
        public static class PageSize
        {
            /// <summary>原寸</summary>
            public const string ORIGIN = "原寸";

            /// <summary>空白</summary>
            public const string EMPTY = "-";

            /// <summary>複数サイズ</summary>
            public const string MULTI = "M";

            /// <summary>A1サイズ</summary>
            public const string A1 = "A1";

            /// <summary>A2サイズ</summary>
            public const string A2 = "A2";

            /// <summary>A3サイズ</summary>
            public const string A3 = "A3";

            /// <summary>A4サイズ</summary>
            public const string A4 = "A4";
        }

        /// <summary>
        /// 依頼ステータス
        /// </summary>
        public static class IraiStatus
        {
            /// <summary>新規</summary>
            public const string NEW = "0";

            /// <summary>依頼</summary>
            public const string REQUESTING = "1";

            /// <summary>承認済</summary>
            public const string APPROVED = "2";

            /// <summary>登録済</summary>
            public const string REGISTERED = "3";

            /// <summary>完了</summary>
            public const string COMPLETED = "4";
        }

        /// <summary>
        /// 図面類
        /// </summary>
        public static class DocType
        {
            /// <summary>部品表（K）</summary>
            public const string BOM_K = "部品表";

            /// <summary>指示書</summary>
            public const string SIJI = "指示書";

            /// <summary>部品表（R）</summary>
            public const string BOM_R = "(PF)部品表";

            /// <summary>購入仕様書（R）</summary>
            public const string SHIYOSHO_R = "(PG)購入仕様書";

            /// <summary>図面目録</summary>
            public const string MOKUROKU = "図面目録";
        }

        /// <summary>
        /// 図面類展開の種別
        /// </summary>
        public enum TENKAI
        {
            /// <summary>指示書展開</summary>
            SHIJI,

            /// <summary>部品表展開</summary>
            BUHIN,

            /// <summary>部品表・指示書展開</summary>
            BUHIN_ALL,


            /// <summary>図面目録展開</summary>
            MOKUROKU,

            /// <summary>原図庫一覧の名称で、検索出来そうなだけのものを展開</summary>
            GENZUKO
        }

        /// <summary>
        /// Spread表示の列情報
        /// </summary>
        public enum COLUMNS_MEISAI_INFO
        {
            /// <summary>印列</summary>
            PRINT,

            /// <summary>対象列</summary>
            TARGET,

            /// <summary>階層列</summary>
            LV,

            /// <summary>図番列</summary>
            ZUBAN,

            /// <summary>作業指令書列</summary>
            SAGYO,

            /// <summary>ステータス列</summary>
            STATUS,

            /// <summary>処理区分列</summary>
            SHORI_KBN,

            /// <summary>原図サイズ列</summary>
            PAPER_SIZE,

            /// <summary>品名列</summary>
            HINMEI,

            /// <summary>図面類列</summary>
            DOCUMENT_TYPE,

            /// <summary>備考列</summary>
            DOCUMENT_KBN,

            /// <summary>詳細再区分列</summary>
            TECH_KBN,

            /// <summary>標準伝票区分列</summary>
            HYOJUN,

            /// <summary>上へ移動ボタン列</summary>
            CHANGESORTUP,

            /// <summary>下へ移動ボタン列</summary>
            CHANGESORTDOWN,

            /// <summary>原図庫展開列</summary>
            GENZUKO_TENKAI_FLG,

            //以下、画面には表示しないが、データを保持する列

            /// <summary>レコードID列</summary>
            RECORD_ID,

            /// <summary>改訂符号列</summary>
            KAITEI_NO,

            /// <summary>明細番号列</summary>
            MEISAI_NO,

            /// <summary>原図サイズOri列</summary>
            PAPER_SIZE_DEF,

            /// <summary>レベル列</summary>
            LEVEL,

            /// <summary>備付区分列</summary>
            SONAE,

            /// <summary>ソートキー列</summary>
            SORT_KEY,

            /// <summary>親図番列</summary>
            P_ZUBAN,

            /// <summary>親ソートキー列</summary>
            P_SORT_KEY,

            /// <summary>ソートキー（図類）列</summary>
            SORT_KEY_DOCTYPE,

            /// <summary>処理区分（A1枚数）列</summary>
            PAGECOUNT_A1,

            /// <summary>処理区分（A2枚数）列</summary>
            PAGECOUNT_A2,

            /// <summary>処理区分（A3枚数）列</summary>
            PAGECOUNT_A3,

            /// <summary>処理区分（A4枚数）列</summary>
            PAGECOUNT_A4,

            /// <summary>処理区分（Total枚数）列</summary>
            PAGECOUNT_TOTAL
        }

        /// <summary>
        /// 図面類の優先順を格納する変数
        /// </summary>
        public static readonly Dictionary<string, string> DOC_SORT_KEY_LIST = new Dictionary<string, string>()
        {
            { "指示書"                 , "01" },
            { "部品表"                 , "02" },
            { "A1図面"                 , "03" },
            { "A2図面"                 , "04" },
            { "A3図面"                 , "05" },
            { "A4図面"                 , "06" },
            { "仕様書"                 , "07" },
            { "定形外（A3以下）"       , "08" },
            { "定形外（A1以下）"       , "09" },
            { "部品カタログ"           , "10" },
            { "メモ代わり文書(月報他)" , "11" },
            { "技術計算書・技術資料"   , "12" },
            { "技術報告書"             , "13" },
            { "技術連絡票"             , "14" },
            { "議事録・報告書"         , "15" },
            { "その他"                 , "16" }
        };

        /// <summary>
        /// Maps three print-quantity keys to LabelId values. The dictionary uses the default
        /// ordinal comparer, so a lookup must match the key exactly, including case: "ALL" would
        /// not find "All".
        /// </summary>
        public static readonly Dictionary<string, LabelId> LABEL_BUSU_TYPE = new Dictionary<string, LabelId>()
        {
            { "All"         , LabelId.PRINT_BUSU_ALL },
            { "SHIJISHO"    , LabelId.PRINT_BUSHSHIJISHO },
            { "BUHINHYO"    , LabelId.PRINT_BUHINHYO_SHIJISHO }
        };

        /// <summary>子画面起動で管理する変数</summary>
        public enum MODE
        {
            /// <summary>初期表示</summary>
            NEW,

            /// <summary>図番更新</summary>
            UPDATE,

            /// <summary>登録依頼起動</summary>
            NYUKO_REGIST,

            /// <summary>出力依頼起動</summary>
            OUTPUT_REGIST,

            /// <summary>参照モード</summary>
            READ_ONLY,

            /// <summary>出力完了起動</summary>
            COMPLETED
        }

        #endregion

        #region 列挙型

        /// <summary>
        /// 出力処理区分
        /// </summary>
        public enum REQUEST_PROC_TYPE
        {
            /// <summary>初期表示</summary>
            INIT = 0,

            /// <summary>図番更新</summary>
            RECORD,

            /// <summary>図番類一括展開</summary>
            TENKAI,

            /// <summary>欠品チェック</summary>
            BUHIN_CHECK,

            /// <summary>枚数チェック</summary>
            PRINT,

            /// <summary>ストプレ確認</summary>
            SUETSUKE_CHECK,

            /// <summary>登録</summary>
            REGIST,

            /// <summary>更新（枚数再算出時に使用）</summary>
            UPDATE,

            /// <summary>更新（1-3部済更新）</summary>
            UPDATE_BUSU_ZUMI,

            /// <summary>図面類出力</summary>
            OUTPUT,

            /// <summary>プレビュー</summary>
            PREVIEW,

            /// <summary>PDF出力</summary>
            OUTPUT_PDF
        }

        /// <summary>
        /// 出力JSONリクエストの形式
        /// </summary>
        public enum JSON_REQ
        {
            /// <summary>処理区分コード</summary>
            ProcType,

            /// <summary>レコードID_出力依頼書（ブレンテック連携確認時に使用）</summary>
            RecordId_CopyRequest,

            /// <summary>レコードID_作業指令書（ブレンテック連携確認時に使用）</summary>
            RecordId_Shijisho,

            /// <summary>参照フラグ</summary>
            ReadOnlyFlg,

            /// <summary>コンソール名</summary>
            ConsoleName,

            /// <summary>ログインユーザー名</summary>
            UserName,

            /// <summary>コード値取得用マスタ種別</summary>
            LoadType,

            /// <summary>データ区分</summary>
            DataKbn,

            /// <summary>詳細再展開揃えグループ一覧</summary>
            GroupIdList,

            /// <summary>詳細再展開項目一覧</summary>
            KomokuIdList,

            /// <summary>レコードID</summary>
            RecordId,

            /// <summary>図面番号（行ごとの選択図面番号に使用）</summary>
            Zuban,

            /// <summary>作業指示書番号（行ごとの選択図面番号に使用）</summary>
            Sagyo,

            /// <summary>並び順（再展開に使用）</summary>
            SortKey,

            /// <summary>階層（再展開に使用）</summary>
            Level,

            /// <summary>全再展開フラグ</summary>
            ZentenkaiFlg,

            /// <summary>TableName</summary>
            TableFlg,

            /// <summary>出力依頼書番号</summary>
            CopyRequestNo,

            /// <summary>ファイル区分（レコードから図番の改訂符号、KBNの取得に使用）</summary>
            FileKbn,

            /// <summary>目録展開内容を表示するかのフラグ</summary>
            MokurokuFlg,

            /// <summary>ヘッダ情報</summary>
            CopyRequestHeaderInfo,

            /// <summary>明細情報</summary>
            CopyRequestMeisaiList,

            /// <summary>ストプレ台数（トレーシングプレート装置）確認フラグ</summary>
            SuetsukeFlg,

            /// <summary>図番リスト</summary>
            ZubanList,

            /// <summary>ブレンテックの出力先</summary>
            BrainTechOutputTo,
        }

        /// <summary>
        /// 出力JSONレスポンスの形式
        /// </summary>
        public enum JSON_RES
        {
            /// <summary>申請区分のコードビン</summary>
            ProductKbnList,

            /// <summary>状態のコードビン</summary>
            StatusKbnList,

            /// <summary>所属部課コードビン（ケース課込み、部課単位の負担部課コードビンも含む）</summary>
            FutanCodeList,

            /// <summary>現図庫取出権限の有無</summary>
            GenzukoUserFlg,

            /// <summary>ブレンテック連携ボタン表示フラグ</summary>
            BraintechFlg,

            /// <summary>参照モード判定フラグ</summary>
            ReadOnlyFlg,

            /// <summary>ユーザーCOID</summary>
            CoUserId,

            /// <summary>ヘッダー情報格納用</summary>
            CopyRequestHeaderInfo,

            /// <summary>明細情報格納用</summary>
            CopyRequestMeisaiList,

            /// <summary>改訂符号</summary>
            KaiteiNo,

            /// <summary>詳細再展開揃えグループ一覧</summary>
            GroupIdList,

            /// <summary>詳細再展開項目一覧</summary>
            KomokuIdList,

            /// <summary>図番情報（図番更新以外で利用）</summary>
            DocumentInfo,

            /// <summary>レコードIDリスト</summary>
            RecordIdList,

            /// <summary>エラー内容</summary>
            ErrorList,

            /// <summary>図番情報（形式が上記と異なるため）</summary>
            ZubanInfo,

            /// <summary>ブレンテック連携情報</summary>
            BrainTechInfo,

            /// <summary>希望納期（デフォルト表示に使用）</summary>
            KiboNoki,

            /// <summary>標準配付区分のリスト</summary>
            ZenkaitiKbnValue,

            /// <summary>全再展開配付区分の値</summary>
            ZenkaitiHaifuValue,

            /// <summary>全再展開配達区分の値</summary>
            ZenkaitiHaitatsuValue,

            /// <summary>出力依頼画面の表示確認用の情報（ステータス・枚数済・登録の有無）</summary>
            QueStatus,

            /// <summary>Talrabex PC判定フラグ</summary>
            TalrabexFlg,
        }

        /// <summary>
        /// 欠品、枚数チェック結果を格納するDicのキー
        /// </summary>
        public enum PJSHEET
        {
            /// <summary>全部数プリントシートのキー</summary>
            ALL = 1,

            /// <summary>指示書のみプリントシートのキー</summary>
            SIJI = 2,

            /// <summary>部品表・指示書プリントシートのキー</summary>
            BUHINHYO = 3
        }

        /// <summary>
        /// JOSC詳細情報の格納
        /// </summary>
        public enum listConfIdx
        {
            /// <summary>名称</summary>
            LIST_KOMOKU_NAME,

            /// <summary>項目ID</summary>
            LIST_KOMOKU_ID,

            /// <summary>表示幅</summary>
            LIST_WIDTH,

            /// <summary>編集可不可</summary>
            LIST_LOCK_FLG,

            /// <summary>非表示</summary>
            LIST_VISIBLE_FLG,

            /// <summary>列ボタン表示</summary>
            COL_BUTTON_NAME
        }

        #endregion



        /// <summary>
        /// Sent unchanged as GroupIdList in the RECORD requests of getDocumentInfo and in the
        /// CHECK_BASIC request of getZubanData. This class only reads it, so the owning form
        /// assigns it before those calls.
        /// </summary>
        public Dictionary<string, string> groupIdList;
        /// <summary>
        /// Sent as KomokuIdList next to groupIdList in the same requests. Like groupIdList, it is
        /// only read here.
        /// </summary>
        public Dictionary<string, string> komokuIdList;

        /// <summary>
        /// The form whose controls GetControl searches. The constructor sets it, and updateBusuZumi
        /// uses it for its request, while the other server calls take a form argument.
        /// </summary>
        DmsBaseForm frm = null;
        /// <summary>
        /// True for the G8002PA form. getDocumentInfo turns it into the DataKbn value "K" or "R"
        /// that it sends.
        /// </summary>
        private bool isKuko = false;

        /// <summary>
        /// The same choice as isKuko in string form, "K" or "R". getZubanData and checkFileData
        /// send it as DataKbn.
        /// </summary>
        private string DATA_KBN = "";

        /// <summary>図番類行追加時のソートキー</summary>
        public int buhyoNum = 0;

        /// <summary>1-3部済の変更前の値を保持しておく</summary>
        public int inputBefore = 0;

        /// <summary>図番更新前の図番と作業指令書を保持しておく</summary>
        public string[] drawingInfoBefore = new string[2];

        #region コンストラクタ

        /// <summary>
        /// Accepts only the two copy-request form types. Any other form, null included, fails both
        /// "is" tests and reaches the throw, so an instance never exists without a data kind.
        /// </summary>
        public CopyRequestCommonFunc(DmsBaseForm argFrm)
        {
            frm = argFrm;

            if (frm is G8002PA_CopyRequest_N)
            {
                isKuko = true;
                DATA_KBN = "K";
            }
            else if (frm is G8002PR_CopyRequest_N)
            {
                isKuko = false;
                DATA_KBN = "R";
            }
            else
            {
                throw new Exception("間違った親を渡している");
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コントロールの取得
        /// </summary>
        /// <param name="controlName"></param>
        /// <returns></returns>
        public Control GetControl(string controlName)
        {
            // Searches all nested containers by name and takes the first match. When no control
            // has that name, the empty array makes the indexer throw. That is why optional
            // controls such as Txt_Haitatsusaki are probed with Find before GetControl is used.
            return frm.Controls.Find(controlName, true)[0];
        }

        /// <summary>
        /// 必須チェック
        /// </summary>
        public void checkInput(
            SheetView wkSheet,
            Dictionary<string, int> colIdxList,
            BindingList<CopyRequestMeisaiInfo> meisai
            , DataTable futanCodeList
            , CopyRequestHeaderInfo header
            )
        {
            // 明細がない場合Error
            if (meisai.Count == 0 &&
                (CopyRequestCommonFunc.SagyoKBN.IRAI_COPY.Equals(header.REQUEST_KBN) ||
                CopyRequestCommonFunc.SagyoKBN.IRAI_REGIST.Equals(header.REQUEST_KBN)))
            {
                // An empty detail list is rejected only for copy and registration requests. A work
                // request (IRAI_SAGYO) can pass with no rows.
                throw new LogicException("E0054");
            }

            // 図番バックカラーをクリア
            // 全行チェック処理を継続
            checkZubanAllRows(wkSheet, colIdxList, meisai);
            // Row checks run before the header checks and stop at the first bad row, so a grid
            // error is reported even when header fields are also wrong. checkZubanAllRows runs
            // over every row first, so a bad ZUBAN in any row is reported before a bad SAGYO in
            // any row.
            checkSagyoAllRows(wkSheet, colIdxList, meisai);

            // エラーのバックカラーをクリア
            ((DmsComboBox)GetControl("Cmb_ProductKbn")).ResetErrorColor();
            ((DmsTextBox)GetControl("Txt_Sakuban")).ResetErrorColor();
            ((DmsTextBox)GetControl("Txt_HutanCode")).ResetErrorColor();
            ((DmsTextBox)GetControl("Txt_Tel")).ResetBackColor();
            ((DmsTextBox)GetControl("Txt_DaishiColor")).ResetErrorColor();
            ((DmsTextBox)GetControl("Txt_DeliveryTime")).ResetErrorColor();
            ((DmsTextBox)GetControl("Txt_FeeEtc")).ResetErrorColor();
            

            // 配達先のバックカラーをクリア
            if (frm.Controls.Find("Txt_Haitatsusaki", true).Length > 0)
            {
                ((DmsTextBox)GetControl("Txt_Haitatsusaki")).ResetErrorColor();
            }
            #region 共通
            // 申請区分
            Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.REQUEST_KBN.ToString()), ((DmsComboBox)GetControl("Cmb_ProductKbn")));
            // 作番と負担課コードの入力フォーマットチェック
            string sagyoNo = ((DmsTextBox)GetControl("Txt_Sakuban")).Text;
            // Both texts are read once for the rule below, which needs exactly one of the two
            // boxes filled.
            string hutanCode = ((DmsTextBox)GetControl("Txt_HutanCode")).Text;
            // Exactly one of Txt_Sakuban and Txt_HutanCode must be filled; both empty or both
            // filled fails with EP0044. For example, "A123" with an empty code passes, while
            // "A123" with "B45" fails.
            if ((string.IsNullOrEmpty(sagyoNo) && string.IsNullOrEmpty(hutanCode)) || !string.IsNullOrEmpty(sagyoNo) && !string.IsNullOrEmpty(hutanCode))
            {
                ((DmsTextBox)GetControl("Txt_Sakuban")).SetErrorColor();
                ((DmsTextBox)GetControl("Txt_HutanCode")).SetErrorColor();
                ((DmsTextBox)GetControl("Txt_Sakuban")).Focus();
                throw new LogicException("EP0044", DmsLanguage.GetText(LabelId.SAKUBAN).ToString(), DmsLanguage.GetText(LabelId.HUTANKA_CODE).ToString());
            }

            // 作番の桁数・フォーマットチェック
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.SAKUBAN.ToString()), ((DmsTextBox)GetControl("Txt_Sakuban")), 10); // 作番桁数
            // The pattern wants one uppercase letter followed by one to nine uppercase letters or
            // digits, so two to ten characters. "A1" and "K12345" pass, while "A" alone or "1A"
            // fails. An empty box skips the pattern, because the rule above already allowed it.
            if (!string.IsNullOrEmpty(((DmsTextBox)GetControl("Txt_Sakuban")).Text) && !Regex.IsMatch(((DmsTextBox)GetControl("Txt_Sakuban")).Text, "^[A-Z][A-Z0-9]{1,9}$"))
            {
                ((DmsTextBox)GetControl("Txt_Sakuban")).SetErrorColor();
                ((DmsTextBox)GetControl("Txt_Sakuban")).Focus();
                throw new LogicException("EP0043", DmsLanguage.GetText(LabelId.SAKUBAN));
            }

            // 負担課コードの桁数・フォーマットチェック
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.HUTANKA_CODE.ToString()), ((DmsTextBox)GetControl("Txt_HutanCode")), 3); // 負担課コード桁数
            // The pattern has no end anchor, so it fixes only the first three characters: one
            // uppercase letter and two digits. "B45" passes and "4B5" fails; anything longer is
            // left to the length check above.
            if (!string.IsNullOrEmpty(((DmsTextBox)GetControl("Txt_HutanCode")).Text) && !Regex.IsMatch(((DmsTextBox)GetControl("Txt_HutanCode")).Text, "^[A-Z][0-9][0-9]"))
            {
                ((DmsTextBox)GetControl("Txt_HutanCode")).SetErrorColor();
                ((DmsTextBox)GetControl("Txt_HutanCode")).Focus();
                throw new LogicException("EP0043", DmsLanguage.GetText(LabelId.HUTANKA_CODE));
            }
            // checkTEL throws on its own failures, so the checks after it run only when the phone
            // number is valid.
            checkTEL();

            // The delivery-destination box exists on only some forms. It is required and
            // length-checked only when Find locates it, which keeps GetControl from indexing an
            // empty result.
            if (frm.Controls.Find("Txt_Haitatsusaki", true).Length > 0)
            {
                Validator.ValidateRequired(DmsLanguage.GetText(LabelId.HAITATSUSAKI.ToString()), ((DmsTextBox)GetControl("Txt_Haitatsusaki")));
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.HAITATSUSAKI.ToString()), ((DmsTextBox)GetControl("Txt_Haitatsusaki")), 80);
            }

            // 代使面色
            if (!string.IsNullOrEmpty(((DmsTextBox)GetControl("Txt_DaishiColor")).Text))
            {
                // The colour box is optional. Its length limit of 10 applies only when something
                // was typed.
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.DAISHI_COLOR.ToString()), ((DmsTextBox)GetControl("Txt_DaishiColor")), 10);
            }
            // 納期
            Validator.ValidateDateFormat(DmsLanguage.GetText(LabelId.EMERGENCY_DATE.ToString()), ((DmsTextBox)GetControl("Txt_DeliveryTime")), "yyyy/MM/dd");
            // 作番単独代金
            if (!string.IsNullOrEmpty(((DmsTextBox)GetControl("Txt_FeeEtc")).Text))
            {
                // The fee needs integer form only when the box is non-empty; an empty box passes
                // untouched.
                Validator.ValidateInteger(DmsLanguage.GetText(LabelId.BUSU_FEE_ETC.ToString()), ((DmsTextBox)GetControl("Txt_FeeEtc")));
            }
            // 承認備考
            if (!string.IsNullOrWhiteSpace(((DmsTextBox)GetControl("Txt_Bikou")).Text))
            {
                // The remark is checked only when it has non-whitespace text, so a box holding
                // only spaces is not length-checked.
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.APPROVAL_COMMENT.ToString()), ((DmsTextBox)GetControl("Txt_Bikou")), 1024);
            }

            // 処理区分判定
            int targetCount = meisai.Where(s => string.IsNullOrWhiteSpace(s.SHORI_KBN)).Count();

            // Any row with a blank SHORI_KBN fails here. resetBuhinCheckInfo blanks SHORI_KBN on
            // every row, so after any reset this error comes back until every row's SHORI_KBN is
            // filled again.
            if (targetCount > 0)
            {
                // 処理区分が未設定の明細があればエラー
                throw new LogicException("ES0018");
            }

            // 作業依頼かつ入出庫不要にチェックが入っている場合、明細をクリアする
            if (((DmsRadioButton)GetControl("Rad_IraiSagyo")).Checked && ((DmsRadioButton)GetControl("Chk_NyushukkoFuyo")).Checked)
            {
                // The rows are cleared only after every check above has passed, so they are still
                // validated before being dropped. The cast means Chk_NyushukkoFuyo must be a
                // DmsRadioButton.
                meisai.Clear();
            }
            #endregion
        }

        /// <summary>
        /// スプレッド入力チェック
        /// </summary>
        /// <param name="wkSheet"></param>
        /// <param name="index"></param>
        public void checkSpreadInput(
            SheetView wkSheet,
            Dictionary<string, int> colIdxList,
            BindingList<CopyRequestMeisaiInfo> meisai)
        {

            // The active cell is taken to be the cell just edited. Only its row has its colours
            // reset and is checked.
            int activeRowIdx = wkSheet.ActiveRowIndex; // アクティブな行番
            int activeColIdx = wkSheet.ActiveColumnIndex; // アクティブな列番
            wkSheet.Cells[activeRowIdx, colIdxList[COLUMNS_MEISAI_INFO.SAGYO.ToString()]].ResetBackColor();
            wkSheet.Cells[activeRowIdx, colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()]].ResetBackColor();

            var currntItem = meisai[activeRowIdx];

            // 図番チェック：図番列を変更している場合
            if (activeColIdx == colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()])
            {
                // Only the edited column is validated, so a bad value left in the other column of
                // the row is not reported here. checkInput catches it later through the all-rows
                // checks.
                checkZuban(wkSheet, colIdxList, activeRowIdx);
            }
            // 作業指令No.：作業指令No.を変更している場合
            else if (activeColIdx == colIdxList[COLUMNS_MEISAI_INFO.SAGYO.ToString()])
            {
                checkSagyo(wkSheet, colIdxList, activeRowIdx);
            }
        }

        /// <summary>
        /// 最大行数繰り返して図番をチェックする
        /// </summary>
        /// <param name="wkSheet"></param>
        /// <param name="colIdxList"></param>
        public void checkZubanAllRows(SheetView wkSheet, Dictionary<string, int> colIdxList, BindingList<CopyRequestMeisaiInfo> meisai)
        {
            // Loops by the bound list's length, so the sheet must have at least meisai.Count rows.
            // The first failing row throws, and rows after it keep whatever colour they had.
            for (int ix = 0; ix < meisai.Count; ix++)
            {
                checkZuban(wkSheet, colIdxList, ix);
            }
        }

        /// <summary>
        /// 図番チェック
        /// </summary>
        /// <param name="wkSheet"></param>
        /// <param name="colIdxList"></param>
        /// <param name="aIndexRow"></param>
        public void checkZuban(SheetView wkSheet, Dictionary<string, int> colIdxList, int aIndexRow)
        {
            // Reads the cell's displayed Text, not the bound ZUBAN. The colour is reset before the
            // test, so a corrected value loses its error background even when nothing is raised.
            string Zuban = wkSheet.Cells[aIndexRow, colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()]].Text;
            wkSheet.Cells[aIndexRow, colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()]].ResetBackColor();

            if (!string.IsNullOrWhiteSpace(Zuban))
            {
                // Allowed characters are uppercase letters, digits and hyphens, so "AB-12" passes
                // and "ab-12" or "AB 12" fails. A blank or whitespace-only cell is skipped
                // entirely.
                if (!Regex.IsMatch(Zuban, "^[A-Z0-9\\-]*$"))
                {
                    wkSheet.Cells[aIndexRow, colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()]].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    throw new LogicException("ES0004");
                }
            }
        }

        /// <summary>
        /// 最大行数繰り返して作業指令書をチェックする
        /// </summary>
        /// <param name="wkSheet"></param>
        /// <param name="colIdxList"></param>
        public void checkSagyoAllRows(SheetView wkSheet, Dictionary<string, int> colIdxList, BindingList<CopyRequestMeisaiInfo> meisai)
        {
            // Same loop as checkZubanAllRows but for the SAGYO column; it stops at the first row
            // that fails.
            for (int ix = 0; ix < meisai.Count; ix++)
            {
                checkSagyo(wkSheet, colIdxList, ix);
            }
        }

        /// <summary>
        /// 作業指令書番号チェック
        /// </summary>
        /// <param name="wkSheet"></param>
        /// <param name="aIndexRow"></param>
        public static void checkSagyo(SheetView wkSheet, Dictionary<string, int> colIdxList, int aIndexRow)
        {
            // Static, so it works only from the sheet and the column map and needs no form. The
            // DOCUMENT_TYPE cell text decides whether the row is checked at all.
            string workNo = wkSheet.Cells[aIndexRow, colIdxList[COLUMNS_MEISAI_INFO.SAGYO.ToString()]].Text;
            string docType = wkSheet.Cells[aIndexRow, colIdxList[COLUMNS_MEISAI_INFO.DOCUMENT_TYPE.ToString()]].Text;
            wkSheet.Cells[aIndexRow, colIdxList[COLUMNS_MEISAI_INFO.SAGYO.ToString()]].ResetBackColor();

            // 指示書・部品表・購入仕様書以外はチェックしない
            if (CopyRequestCommonFunc.DocType.SIJI != docType &&
                CopyRequestCommonFunc.DocType.BOM_K != docType &&
                CopyRequestCommonFunc.DocType.BOM_R != docType &&
                CopyRequestCommonFunc.DocType.SHIYOSHO_R != docType)
            {
                // Rows of any other document type, blank ones included, return before the
                // work-order number is read, so it may be empty or hold anything there.
                return;
            }

            // For SIJI, BOM_K, BOM_R and SHIYOSHO_R rows the number is mandatory; whitespace alone
            // counts as empty and raises E0001.
            if (string.IsNullOrWhiteSpace(workNo))
            {
                wkSheet.Cells[aIndexRow, colIdxList[COLUMNS_MEISAI_INFO.SAGYO.ToString()]].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                throw new LogicException("E0001", DmsLanguage.GetText(LabelId.SAGYO_SHIIKISHO_NO));
            }

            // Only uppercase letters and hyphens are allowed, no digits, so "AB-C" passes and
            // "AB1" fails. spreadPaste uses the same pattern to blank out pasted values.
            if (!Regex.IsMatch(workNo, "^[-A-Z]*$"))
            {
                wkSheet.Cells[aIndexRow, colIdxList[COLUMNS_MEISAI_INFO.SAGYO.ToString()]].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                throw new LogicException("EP0038", new string[0]);
            }
        }

        /// <summary>
        /// TEL
        /// </summary>
        public void checkTEL()
        {
            // The text is read once for the pattern test. The required and length checks run
            // first, so an empty box fails there rather than slipping through the pattern, which
            // accepts an empty string.
            string telVal = ((DmsTextBox)GetControl("Txt_Tel")).Text;
            Validator.ValidateRequired(DmsLanguage.GetText(LabelId.TELEPHONE_NO.ToString()), ((DmsTextBox)GetControl("Txt_Tel")));
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.TELEPHONE_NO.ToString()), ((DmsTextBox)GetControl("Txt_Tel")), 80);
            if (!string.IsNullOrWhiteSpace(telVal))
            {
                // Digits and hyphens only: "03-1234-5678" passes, while "+81 3" fails with ES0017.
                if (!Regex.IsMatch(telVal, "^[0-9\\-]*$"))
                {
                    ((DmsTextBox)GetControl("Txt_Tel")).BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    throw new LogicException("ES0017");
                }
            }
        }

        /// <summary>
        /// 印刷部数チェック
        /// </summary>
        public void checkPrintBusu(CopyRequestHeaderInfo header, MODE gamenMode)
        {

            ((DmsTextBox)GetControl("Txt_PrintBusu")).ResetBackColor();

            string printPaper = ((DmsTextBox)GetControl("Txt_PrintBusu")).Text;

            // busuNum is the total ordered over the three print-sheet kinds. doOutput falls back
            // to the same sum for its remaining count.
            int busuNum = header.BUSU_ALL + header.BUSU_BUHINHYO_SHIJISHO + header.BUSU_SHIJISHO;
            // Falls back to busuNum when Txt_RemainBusu is empty. For example, BUSU_ALL 2,
            // BUSU_BUHINHYO_SHIJISHO 1 and BUSU_SHIJISHO 1 give "4".
            string remainBusu = string.IsNullOrEmpty(((DmsTextBox)GetControl("Txt_RemainBusu")).Text) ? busuNum.ToString() : ((DmsTextBox)GetControl("Txt_RemainBusu")).Text;

            Validator.ValidateRequired(DmsLanguage.GetText(LabelId.PRINT_BUSU.ToString()), ((DmsTextBox)GetControl("Txt_PrintBusu")));
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.HUTANKA_CODE.ToString()), ((DmsTextBox)GetControl("Txt_PrintBusu")), 5);

            if (!string.IsNullOrWhiteSpace(printPaper))
            {
                // Only plain digits pass, so signs, spaces and decimals are rejected before
                // int.Parse is reached below.
                if (!Regex.IsMatch(printPaper, "^[0-9]+$"))
                {
                    ((DmsTextBox)GetControl("Txt_PrintBusu")).BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    throw new LogicException("E0024", DmsLanguage.GetText(LabelId.PRINT_BUSU));
                }

                if (!string.IsNullOrWhiteSpace(remainBusu))
                {
                    // In COMPLETED mode the count may exceed what remains. In the other modes,
                    // typing 5 with 4 remaining fails with E0050.
                    if (gamenMode != MODE.COMPLETED)
                    {
                        if (int.Parse(printPaper) > int.Parse(remainBusu))
                        {
                            ((DmsTextBox)GetControl("Txt_PrintBusu")).BackColor = DmsConstColor.ERROR_BACK_COLOR;
                            throw new LogicException("E0050", DmsLanguage.GetText(LabelId.PRINT_BUSU), DmsLanguage.GetText(LabelId.MIOUTPUT));
                        }
                    }

                    // A value of "0" or "000" passes the digit pattern but fails here, since at
                    // least one copy is required.
                    if (int.Parse(printPaper) < 1)
                    {
                        ((DmsTextBox)GetControl("Txt_PrintBusu")).BackColor = DmsConstColor.ERROR_BACK_COLOR;
                        throw new LogicException("E0049", DmsLanguage.GetText(LabelId.PRINT_BUSU), "1");
                    }
                }
            }
        }

        /// <summary>
        /// 部数または費用の値を取得しておく
        /// </summary>
        /// <param name="aIndexRow"></param>
        public void getOriginValue(DmsTextBox num, CopyRequestHeaderInfo header)
        {
            // Starts from 0, so a box with any other name, Txt_PrintBusu included, leaves
            // inputBefore at 0. checkNumber then treats any non-zero entry in such a box as a
            // change.
            inputBefore = 0;
            // Run when editing starts, before checkNumber. checkNumber compares the new text with
            // this saved value to decide whether anything changed.
            if (num.Name == "Txt_FeeEtc")
            {
                inputBefore = header.FEE_ETC;
            }
            else
            {
                switch (num.Name)
                {
                    case "Txt_BusuAll":
                        inputBefore = header.BUSU_ALL;
                        break;
                    case "Txt_BusuShijisho":
                        inputBefore = header.BUSU_SHIJISHO;
                        break;
                    case "Txt_BusuBuhinhyoAndShijisho":
                        inputBefore = header.BUSU_BUHINHYO_SHIJISHO;
                        break;
                }
            }
        }

        /// <summary>
        /// 部数または費用の入力チェック
        /// </summary>
        /// <param name="aIndexRow"></param>
        public void checkNumber(DmsTextBox num, CopyRequestHeaderInfo header, BindingList<CopyRequestMeisaiInfo> meisai)
        {
            num.ResetErrorColor();
            string numName = num.Name;
            // Quantities are limited to 0–999; only the fee box raises the limit to 0–99999.
            int maxValue = 999;
            string text = "";

            // The label beside each box gives the item name passed to the range validator. A box
            // name not listed here leaves that name empty.
            if (numName != "Txt_FeeEtc")
            {
                
                if (numName == "Txt_BusuAll")
                {
                    text = ((DmsLabel)GetControl("Lbl_MeisaiPrintBusu")).Text;
                }
                else if (numName == "Txt_BusuShijisho")
                {
                    text = ((DmsLabel)GetControl("Lbl_ShijishoPrintBusu")).Text;
                }
                else if (numName == "Txt_BusuBuhinhyoAndShijisho")
                {
                    text = ((DmsLabel)GetControl("Lbl_BuhinhyoShijishoPrintBusu")).Text;
                }
                else if (numName == "Txt_PrintBusu")
                {
                    text = ((DmsLabel)GetControl("Lbl_PrintBusu")).Text;
                }
            }
            else
            {
                text = ((DmsLabel)GetControl("Lbl_FeeEtc")).Text;
                maxValue = 99999;
            }

            // Runs before int.Parse below. Blank text skips the parse and counts as 0.
            Validator.ValidateIntegerRange(text, num, 0, maxValue, true);

            int inputVal = string.IsNullOrWhiteSpace(num.Text) ? 0 : int.Parse(num.Text);

            // Acts only on a real change. With BUSU_ALL saved as 2, typing 3 resets the check
            // results and stores 3, while retyping 2 leaves the header and the results untouched.
            if (inputVal != this.inputBefore)
            {
                if (numName == "Txt_FeeEtc")
                {
                    // 費用の場合
                    header.FEE_ETC = inputVal;
                }
                else
                {
                    // 印刷部数以外の場合、欠品、枚数チェックのフラグをリセットして部数を反映する
                    if (numName != "Txt_PrintBusu")
                    {
                        // A change to any of the three quantities makes the per-size counts stale,
                        // so the reset runs before the new value is stored. A Txt_PrintBusu change
                        // is never written to the header.
                        resetBuhinCheckInfo(header, meisai);

                        switch (numName)
                        {
                            case "Txt_BusuAll":
                                header.BUSU_ALL = inputVal;
                                break;
                            case "Txt_BusuShijisho":
                                header.BUSU_SHIJISHO = inputVal;
                                break;
                            case "Txt_BusuBuhinhyoAndShijisho":
                                header.BUSU_BUHINHYO_SHIJISHO = inputVal;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 図番類の優先順SortKeyの付与
        /// </summary>
        /// <param name="bl"></param>
        /// <param name="colIdxList"></param>
        public void setSortKeyDoctypeAllRows(BindingList<CopyRequestMeisaiInfo> meisai)
        {
            // Ranks each row in place by its document type; the list itself is not reordered.
            for (int ix = 0; ix < meisai.Count; ix++)
            {
                CopyRequestMeisaiInfo info = meisai[ix];
                setSortKeyDoctype(info);
            }
        }

        /// <summary>
        /// 図番類の優先順SortKeyの付与
        /// </summary>
        /// <param name="bl"></param>
        /// <param name="colIdxList"></param>
        public static void setSortKeyDoctype(CopyRequestMeisaiInfo row)
        {
            // 図面類の取得
            string docType = row.DOCUMENT_TYPE;

            // The lookup is by exact text: "A3図面" gets "05", and any type not in DOC_SORT_KEY_LIST
            // ranks "16" with その他. DOCUMENT_TYPE must not be null, because Dictionary.ContainsKey
            // rejects a null key.
            if (DOC_SORT_KEY_LIST.ContainsKey(docType))
            {
                row.SORT_KEY_DOCTYPE = DOC_SORT_KEY_LIST[docType];
            }
            else
            {
                row.SORT_KEY_DOCTYPE = DOC_SORT_KEY_LIST["その他"];
            }
        }

        /// <summary>
        /// 部品表のソートキーの整形（既存データのソートキーを変更する）
        /// </summary>
        /// <param name="bl"></param>
        /// <param name="dr"></param>
        public void setSortKeyBuhyo(BindingList<CopyRequestMeisaiInfo> meisai, int baseIndex, int tenkaiRowCount)
        {
            // The expanded row and the tenkaiRowCount rows after it are expected to hold their new
            // keys already. Every other row keyed above the base row is pushed back to make room
            // for them.
            int baseRowSortKey = meisai[baseIndex].SORT_KEY;

            for (int ix = 0; ix < meisai.Count; ix++)
            {
                // The range is inclusive at both ends, covering the base row plus tenkaiRowCount
                // rows. With baseIndex 2 and a count of 3, indices 2 to 5 are left alone.
                if (baseIndex <= ix && ix <= baseIndex + tenkaiRowCount)
                {
                    continue;
                }

                // Only keys greater than the base key move. With a base key of 5 and a count of 3,
                // a row keyed 6 becomes 9 and a row keyed 4 stays 4.
                if (baseRowSortKey < meisai[ix].SORT_KEY)
                {
                    meisai[ix].SORT_KEY += tenkaiRowCount;
                }

                // Parent keys are compared with the base's own key, whether or not the base is
                // top level, so children of later siblings follow their moved parents.
                // A null parent key means the row is top level and is never shifted.
                if (baseRowSortKey < meisai[ix].P_SORT_KEY && meisai[ix].P_SORT_KEY != null)
                {
                    meisai[ix].P_SORT_KEY += tenkaiRowCount;
                }
            }
            // buhyoNum, the counter getDocumentInfo increments for new row keys, grows by the same
            // amount as the shift.
            buhyoNum += tenkaiRowCount;
        }

        /// <summary>
        /// 上に移動する
        /// </summary>
        /// <param name="wkSheet"></param>
        /// <param name="header"></param>
        /// <param name="rowIdx"></param>
        public void changeSortUp(SheetView wkSheet, CopyRequestHeaderInfo header, BindingList<CopyRequestMeisaiInfo> meisai, int rowIdx)
        {

            // 先頭行の場合は何もしない
            if (rowIdx == 0)
            {
                // The first row has no row above it to swap with.
                return;
            }

            // 行の移動は同階層下にあるもののみ
            // レベル1ならレベル下のものはすべて移動
            // レベル2ならレベル下のレベル2も移動
            // 他はコピー
            // レベル下位にあるもので一番レベル上のものを探す
            if (meisai[rowIdx].LV > meisai[rowIdx - 1].LV)
            {
                // 指定した行の階層が移動先の行の階層より大きいとき
                return;
            }
            // 移動する下位の行の数
            int downlowerNum = 1;

            // downlowerNum counts the row plus the run of deeper rows right after it, which all
            // move together. The run ends at the first row at the same or a shallower level, or at
            // the end of the list.
            if (rowIdx != meisai.Count - 1)
            {
                for (int i = rowIdx + 1; i < meisai.Count; i++)
                {
                    if (meisai[rowIdx].LV < meisai[i].LV)
                    {
                        downlowerNum++;
                    }
                    else
                    {
                        break;
                    }
                }
            }

            // 移動する上位の行の数
            int upperNum = 0;

            // upperNum counts the rows the block jumps over. These are the deeper rows just above
            // it, which belong to the previous sibling, plus the first row found at the same or a
            // shallower level.
            for (int i = rowIdx - 1; i >= 0; i--)
            {
                if (meisai[rowIdx].LV < meisai[i].LV)
                {
                    // 非表示になっている指示書の移動の修正により数を決定するロジックを変更
                    upperNum = upperNum + 1;
                    continue;
                }
                else
                {
                    upperNum = upperNum + 1;
                    break;
                }
            }

            // 移動先の前にコピーして、移動元を削除する
            for (int j = rowIdx; j < rowIdx + downlowerNum; j++)
            {
                // 背景色はDataSourceの「回避しないといけない背景色」で持っているので、
                // DataSourceのInsertを実行するとNGになる。なので、insertする前に移動対象の行の背景色を保存する。
                Color cc = wkSheet.Rows[j].ForeColor;
                // 移動の仕方を調整
                meisai.Insert(j - upperNum, meisai[j]);
                wkSheet.Rows[j - upperNum].ForeColor = cc;

                // Inserting first pushes the original one index down, hence RemoveAt(j + 1). With
                // levels [1,2,2,1,2] and rowIdx 3, downlowerNum is 2 and upperNum is 3, so row 3
                // lands at index 0 and row 4 at index 1, giving the order r3, r4, r0, r1, r2.
                meisai.RemoveAt(j + 1);
            }
        }

        /// <summary>
        /// Moves a row and its deeper block below the next sibling and that sibling's block. It
        /// does nothing on the last row, when the next row is shallower, or when the block ends at
        /// a shallower row so that no sibling follows.
        /// </summary>
        public void changeSortDown(SheetView wkSheet, CopyRequestHeaderInfo header, BindingList<CopyRequestMeisaiInfo> meisai, int rowIdx)
        {

            // 最終行の場合は何もしない
            if (rowIdx == meisai.Count - 1)
            {
                return;
            }

            // 行の移動は同階層下にあるもののみ
            // レベル1ならレベル下のものはすべて移動
            // レベル2ならレベル下のレベル2も移動
            // 他はコピー
            // レベル下位にあるもので一番レベル上のものを探す
            if (meisai[rowIdx].LV > meisai[rowIdx + 1].LV)
            {
                // 指定した行の階層が移動先の行の階層より大きいとき
                return;
            }

            // 移動する下位の行の数
            int downlowerNum = 1;

            // Counts the block as changeSortUp does, but returns without moving anything when a
            // shallower row comes before any same-level row, because then there is no following
            // sibling.
            if (rowIdx != meisai.Count - 1)
            {
                for (int i = rowIdx + 1; i < meisai.Count; i++)
                {
                    if (meisai[rowIdx].LV < meisai[i].LV)
                    {
                        downlowerNum++;
                    }
                    else if (meisai[rowIdx].LV == meisai[i].LV)
                    {
                        break;
                    }
                    else
                    {
                        return;
                    }
                }
            }

            // 移動する上位の行の数
            int upperNum = 0;
            // in1stLvRow marks that the next sibling has been counted. Counting goes on through
            // that sibling's deeper rows and stops at the next row of the same or a shallower
            // level.
            bool in1stLvRow = false;

            // Unlike changeSortUp, upperNum here also includes the moving block itself. This makes
            // up for each RemoveAt(rowIdx) shifting the later rows up by one.
            for (int i = rowIdx + 1; i < meisai.Count; i++)
            {
                if (meisai[rowIdx].LV < meisai[i].LV)
                {
                    upperNum++;
                    continue;
                }
                else
                {
                    if (in1stLvRow == false)
                    {
                        upperNum++;
                        in1stLvRow = true;
                    }
                    else
                    {
                        break;
                    }
                }
            }

            // 移動先の前にコピーして、移動元を削除する
            for (int j = rowIdx; j < rowIdx + downlowerNum; j++)
            {
                // 背景色はDataSourceの「回避しないといけない背景色」で持っているので、
                // DataSourceのInsertを実行するとNGになる。なので、insertする前に移動対象の行の背景色を保存する。
                Color cc = wkSheet.Rows[rowIdx].ForeColor;
                // Each pass moves the current front row of the block to just after the sibling's
                // block, then removes it from the front. With levels [1 a, 2 a1, 1 b, 2 b1] and
                // rowIdx 0, upperNum is 3, and two passes give b, b1, a, a1.
                meisai.Insert(rowIdx + upperNum + 1, meisai[rowIdx]);
                wkSheet.Rows[rowIdx + upperNum + 1].ForeColor = cc;

                meisai.RemoveAt(rowIdx);
            }
        }

        /// <summary>
        /// チェックを付けた所の行を削除する
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <param name="dt"></param>
        public void deleteTargetRow(
            SheetView wkSheet,
            Dictionary<string, int> colIdxList,
            BindingList<CopyRequestMeisaiInfo> meisai
            , CopyRequestHeaderInfo header
            )
        {
            // check records whether any removed row was marked PRINT. Only then are the computed
            // counts stale and reset.
            bool check = false;

            // Walking from the end keeps the indices of rows not yet visited valid while rows are
            // removed.
            for (int rowIdx = meisai.Count - 1; rowIdx >= 0; rowIdx--)
            {
                
                string target = wkSheet.Cells[rowIdx, colIdxList[COLUMNS_MEISAI_INFO.TARGET.ToString()]].Text;

                // The Text test keeps an empty cell from reaching the cast. A cell that has text
                // must hold a bool Value, because the cast requires it.
                if (!string.IsNullOrEmpty(target) && (bool)wkSheet.Cells[rowIdx, colIdxList[COLUMNS_MEISAI_INFO.TARGET.ToString()]].Value)
                {
                    if (CopyRequestCommonFunc.ShoriKBN.PRINT.Equals(meisai[rowIdx].SHORI_KBN))
                    {
                        check = true;
                    }
                    meisai.RemoveAt(rowIdx);
                }
            }

            if (check)
            {
                // 欠品チェック、枚数チェックのフラグを初期化する
                resetBuhinCheckInfo(header, meisai);
            }
        }

        /// <summary>
        /// チェクを行う図番の下階層にチェックが付いている行にターゲットチェックを伝搬（付く）する
        /// </summary>
        /// <param name="wkSheet"></param>
        /// <param name="colIdxList"></param>
        /// <param name="rowIdx"></param>
        public void checkTarget(SheetView wkSheet, Dictionary<string, int> colIdxList, BindingList<CopyRequestMeisaiInfo> meisai, int rowIdx)
        {

            // Copies the TARGET cell text of the clicked row to each following row with a higher
            // LV. It stops at the first row with the same or a lower LV, so only that row's own
            // subtree follows the check.
            int lv = meisai[rowIdx].LV;
            string targetVal = wkSheet.Cells[rowIdx, colIdxList[COLUMNS_MEISAI_INFO.TARGET.ToString()]].Text;

            for (int i = rowIdx + 1; i < meisai.Count; i++)
            {
                if (meisai[i].LV > lv)
                {
                    wkSheet.Cells[i, colIdxList[COLUMNS_MEISAI_INFO.TARGET.ToString()]].Text = targetVal;
                }
                else
                {
                    break;
                }
            }
        }

        /// <summary>
        /// 図番類表示・非表示切替ボタンが押された時に切り替わるフィールド
        /// </summary>
        public Image ImgPlus = Resources.expand;

        /// <summary>
        /// 図番類非表示時の設定
        /// </summary>
        public Image ImgMinus = Resources.collapse;

        /// <summary>
        /// 図番類表示・非表示ボタンの挙動
        /// </summary>
        public void Img_Config_Clic()
        {
            try
            {
                // The comparison is by reference, so the panels open only when the PictureBox
                // holds this instance's ImgPlus object. Any other image, or none, takes the hide
                // branch and sets ImgPlus.
                if (((PictureBox)GetControl("Img_Config")).Image == ImgPlus)
                {
                    // 図番類展開設定部分を表示
                    ((TableLayoutPanel)GetControl("Pnl_Settings")).Visible = true;
                    ((TableLayoutPanel)GetControl("Pnl_SimpleInfo")).Visible = true;
                    ((PictureBox)GetControl("Img_Config")).Image = ImgMinus;
                }
                else
                {
                    // 図番類展開設定部分を非表示
                    ((TableLayoutPanel)GetControl("Pnl_Settings")).Visible = false;
                    ((TableLayoutPanel)GetControl("Pnl_SimpleInfo")).Visible = false;
                    ((PictureBox)GetControl("Img_Config")).Image = ImgPlus;
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// 変更対象の図番の変更前の値を取得しておく
        /// </summary>
        /// <param name="wkSheet"></param>
        /// <param name="colIdxList"></param>
        public void getOriginData(SheetView wkSheet, Dictionary<string, int> colIdxList, BindingList<CopyRequestMeisaiInfo> meisai)
        {

            // 編集セル判定
            Cell cell = wkSheet.ActiveCell;

            // Saves the active row's ZUBAN and SAGYO as they stand before editing, so that
            // getDocumentInfo can tell whether the edit changed anything.
            if (wkSheet.ActiveCell != null && wkSheet.ActiveColumnIndex == colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()] || wkSheet.ActiveColumnIndex == colIdxList[COLUMNS_MEISAI_INFO.SAGYO.ToString()])
            {
                CopyRequestMeisaiInfo info = meisai[wkSheet.ActiveRowIndex];
                drawingInfoBefore[0] = info.ZUBAN;
                drawingInfoBefore[1] = info.SAGYO;
            }
        }

        /// <summary>
        /// 図番更新処理 
        /// </summary>
        /// <param name="wkSheet"></param>
        /// <param name="colIdxList"></param>
        /// <param name="tenkai_kbn"></param>
        /// <param name="post_kbn"></param>
        /// <param name="meisai"></param>
        public void getDocumentInfo(DmsBaseForm frm, SheetView wkSheet, Dictionary<string, int> colIdxList, CopyRequestHeaderInfo header, BindingList<CopyRequestMeisaiInfo> meisai, bool ryuyoFlg = false)
        {
            // Runs after an edit of the active cell. Only an edit in the ZUBAN or SAGYO column
            // leads anywhere; other columns return with no effect.
            int rowIdx = wkSheet.ActiveRowIndex;

            // 編集セル判定
            Cell cell = wkSheet.ActiveCell;

            // 図番変更前と後が一緒か判定
            if (wkSheet.ActiveCell != null && wkSheet.ActiveColumnIndex == colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()])
            {
                // The saved ZUBAN is compared untrimmed with the trimmed new value. A null saved
                // value differs even from an empty new one, so that case also counts as a change.
                string tmpZubanBefore = drawingInfoBefore[0];
                string tmpSagyoBefore = string.IsNullOrEmpty(drawingInfoBefore[1]) ? string.Empty : drawingInfoBefore[1];
                string tmpZubanAfter = string.IsNullOrWhiteSpace(meisai[wkSheet.ActiveRowIndex].ZUBAN) ? string.Empty : meisai[wkSheet.ActiveRowIndex].ZUBAN.Trim();
                // 変更前の値をクリアしておく
                drawingInfoBefore[0] = null;
                // Both saved values are cleared whatever happens next, so a later ZUBAN edit
                // without a new getOriginData call compares against null.
                drawingInfoBefore[1] = null;

                var target = meisai[wkSheet.ActiveRowIndex];

                // ryuyoFlg forces the refetch even when the number is unchanged.
                if (tmpZubanAfter != tmpZubanBefore || ryuyoFlg)
                {
                    // 欠品チェック、枚数チェックのフラグ初期化
                    resetBuhinCheckInfo(header, meisai);

                    target = meisai[wkSheet.ActiveRowIndex];

                    // The row is replaced by an empty object before the server call, so it stays
                    // blank on any failure below. The old object is kept in target for its
                    // hierarchy fields.
                    meisai[wkSheet.ActiveRowIndex] = new CopyRequestMeisaiInfo();

                    // 図番や作業指令書に変更があった場合は白ハイライトに変更
                    wkSheet.Rows[rowIdx].BackColor = DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR;
                    // A blank new number skips the server call and leaves an empty row that keeps
                    // only the old LV.
                    if (!string.IsNullOrWhiteSpace(tmpZubanAfter))
                    {
                        // 図面情報取得API呼び出し
                        using (DmsWebRequest web = new DmsWebRequest(frm))
                        {
                            web.WebAPI = WebAPIDefine.OSC_SELROZO_COPY_REQUEST;
                            web.ProcName = DmsLanguage.GetText(LabelId.CMSG);
                            web.ProcId = ProcDefine.CopyRequestCommon;
                            web.SetParams(JSON_REQ.ProcType.ToString(), REQUEST_PROC_TYPE.RECORD.ToString());
                            web.SetParams(JSON_REQ.Zuban.ToString(), tmpZubanAfter);
                            web.SetParams(JSON_REQ.Sagyo.ToString(), tmpSagyoBefore);

                            web.SetParams(JSON_REQ.GroupIdList.ToString(), groupIdList);
                            web.SetParams(JSON_REQ.KomokuIdList.ToString(), komokuIdList);

                            if (isKuko)
                            {
                                web.SetParams(JSON_REQ.DataKbn.ToString(), "K");
                            }
                            else
                            {
                                web.SetParams(JSON_REQ.DataKbn.ToString(), "R");
                            }

                            // Result blocks the calling thread until the request completes, so the
                            // form waits for the server's answer.
                            Task<bool> result = web.DoPostAsync(true);
                            // A true result with no message id is success. A continuable message
                            // id marks the ZUBAN cell and returns. Any other message id on a true
                            // result falls through to the blank-row step with the row left empty.
                            if (false != result.Result)
                            {
                                if (string.IsNullOrWhiteSpace(web.ResMessageId))
                                {
                                    
                                    // The new row gets a fresh key from ++buhyoNum, not the old
                                    // SORT_KEY. It takes LV, P_SORT_KEY and P_ZUBAN from the
                                    // replaced row, so it keeps its place in the hierarchy, and
                                    // its indent is added last from that LV.
                                    CopyRequestMeisaiInfo data = web.DeserializeObject<CopyRequestMeisaiInfo>(JSON_RES.DocumentInfo.ToString());
                                    // SortKeyなのでDataBindingListに追加した後に入れると都合が悪い
                                    data.SORT_KEY = ++buhyoNum;
                                    data.LV = target.LV;
                                    data.P_SORT_KEY = target.P_SORT_KEY;
                                    data.P_ZUBAN = target.P_ZUBAN;
                                    setSortKeyDoctype(data);
                                    // インデント付与
                                    data.ZUBAN = addIndent(data.ZUBAN, data.LV);
                                    meisai[wkSheet.ActiveRowIndex] = data;
                                }
                                else if (DmsMessage.IsCanContinu(web.ResMessageId))
                                {

                                    // 続行メッセージ（作番品番改廃チェック）の場合、異常系のバックカラー設定を行い、処理を終了する
                                    wkSheet.Cells[rowIdx, colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()]].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                                    return;
                                }
                            }
                            else
                            {
                                // On a failed request, only a message id leads to the error colour
                                // and an early return. Without one, execution goes on to the
                                // blank-row step.
                                if (!string.IsNullOrWhiteSpace(web.ResMessageId))
                                {
                                    //エラーを表示して処理を終了
                                    wkSheet.Cells[rowIdx, colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()]].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                                    return;
                                }
                            }
                        }

                        // When the edited row was the last one, a blank row is appended so there
                        // is always an empty row to type into.
                        if (meisai.Count == wkSheet.ActiveRowIndex + 1)
                        {
                            meisai.Add(new CopyRequestMeisaiInfo());
                        }
                    }
                    else
                    {
                        // The blank replacement keeps the old level, so the indent and move rules
                        // still place it in the hierarchy.
                        meisai[wkSheet.ActiveRowIndex].LV = target.LV;
                    }
                }
            }
            else if (wkSheet.ActiveCell != null && wkSheet.ActiveColumnIndex == colIdxList[COLUMNS_MEISAI_INFO.SAGYO.ToString()])
            {
                // 作業指令書の変更があった場合は、図番類情報を再取得
                string tmpSagyoAfter = string.IsNullOrWhiteSpace(meisai[wkSheet.ActiveRowIndex].SAGYO) ? string.Empty : meisai[wkSheet.ActiveRowIndex].SAGYO.Trim();
                // Here the refetch uses the saved ZUBAN with the new SAGYO. drawingInfoBefore is
                // not cleared in this branch.
                string tmpZubanBefore = drawingInfoBefore[0];
                string tmpSagyoBefore = string.IsNullOrEmpty(drawingInfoBefore[1]) ? string.Empty : drawingInfoBefore[1];
                if (tmpSagyoAfter != tmpSagyoBefore)
                {
                    var target = meisai[wkSheet.ActiveRowIndex];
                    string nowDocumentType = string.IsNullOrWhiteSpace(target.DOCUMENT_TYPE) ? string.Empty : target.DOCUMENT_TYPE.Trim();
                    // Only BOM_K, BOM_R and SHIYOSHO_R rows are refetched; a SIJI row or any other
                    // type keeps its data when SAGYO changes.
                    if (CopyRequestCommonFunc.DocType.BOM_K.Equals(nowDocumentType) ||
                        CopyRequestCommonFunc.DocType.BOM_R.Equals(nowDocumentType) ||
                        CopyRequestCommonFunc.DocType.SHIYOSHO_R.Equals(nowDocumentType))
                    {
                        // A blank saved ZUBAN leaves nothing to look up, so nothing is reset or
                        // fetched.
                        if (!string.IsNullOrWhiteSpace(tmpZubanBefore))
                        {
                            // 欠品チェック、枚数チェックのフラグ初期化
                            resetBuhinCheckInfo(header, meisai);

                            using (DmsWebRequest web = new DmsWebRequest(frm))
                            {
                                web.WebAPI = WebAPIDefine.OSC_SELROZO_COPY_REQUEST;
                                web.ProcName = DmsLanguage.GetText(LabelId.CMSG);
                                web.ProcId = ProcDefine.CopyRequestCommon;
                                web.SetParams(JSON_REQ.ProcType.ToString(), REQUEST_PROC_TYPE.RECORD.ToString());
                                web.SetParams(JSON_REQ.Zuban.ToString(), tmpZubanBefore);
                                web.SetParams(JSON_REQ.Sagyo.ToString(), tmpSagyoAfter);
                                web.SetParams(JSON_REQ.GroupIdList.ToString(), groupIdList);
                                web.SetParams(JSON_REQ.KomokuIdList.ToString(), komokuIdList);

                                if (isKuko)
                                {
                                    web.SetParams(JSON_REQ.DataKbn.ToString(), "K");
                                }
                                else
                                {
                                    web.SetParams(JSON_REQ.DataKbn.ToString(), "R");
                                }

                                Task<bool> result = web.DoPostAsync(true);
                                if (false != result.Result)
                                {
                                    if (string.IsNullOrWhiteSpace(web.ResMessageId))
                                    {
                                        CopyRequestMeisaiInfo data = web.DeserializeObject<CopyRequestMeisaiInfo>(JSON_RES.DocumentInfo.ToString());

                                        // Unlike a ZUBAN change, the row keeps its old SORT_KEY,
                                        // and the returned ZUBAN gets no indent here.
                                        data.SORT_KEY = target.SORT_KEY;
                                        data.LV = target.LV;
                                        data.P_SORT_KEY = target.P_SORT_KEY;
                                        data.P_ZUBAN = target.P_ZUBAN;
                                        setSortKeyDoctype(data);
                                        meisai[wkSheet.ActiveRowIndex] = data;
                                    }
                                    else if (DmsMessage.IsCanContinu(web.ResMessageId))
                                    {
                                        // 続行メッセージ（作番品番改廃チェック）の場合、異常系のバックカラー設定を行い、処理を終了する
                                        wkSheet.Cells[rowIdx, colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()]].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                                        return;
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrWhiteSpace(web.ResMessageId))
                                    {
                                        //エラーを表示して処理を終了
                                        wkSheet.Cells[rowIdx, colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()]].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                                        return;
                                    }
                                }
                            }

                            if (meisai.Count == wkSheet.ActiveRowIndex + 1)
                            {
                                meisai.Add(new CopyRequestMeisaiInfo());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 図番入力されていない行を削除する処理
        /// </summary>
        public void deleteBlankZubanRows(BindingList<CopyRequestMeisaiInfo> meisai)
        {

            // The matches are copied to a list first. Removing from meisai while the Where query
            // is still enumerating it would change the collection mid-enumeration.
            var target = meisai.Where(s => string.IsNullOrWhiteSpace(s.ZUBAN)).ToList();
            // 図番に空白行があると図番類展開エラーになるので削除する
            ((FpSpread)GetControl("Spr_Detail")).SuspendLayout();
            // Rows are removed by reference, so each removal finds that exact object wherever
            // earlier removals have moved it.
            for (int ix = 0; ix < target.Count; ix++)
            {
                var bInfo = target[ix];
                meisai.Remove(bInfo);
            }
            ((FpSpread)GetControl("Spr_Detail")).ResumeLayout();
        }

        /// <summary>
        /// 親画面を取得
        /// </summary>
        /// <param name="currentOwner"></param>
        /// <returns></returns>
        public DmsBaseForm getMainForm(DmsBaseForm currentOwner)
        {
            // Null ends the walk, so a chain of owners with no G0002P_Main returns null.
            if (currentOwner == null)
            {
                return null;
            }

            // Owner is preferred; OwnerForm is used only when Owner is null.
            var owner = currentOwner.Owner != null ? currentOwner.Owner : currentOwner.OwnerForm;

            // Only owners are tested. Passing the main form itself starts the search from its
            // owner, not from the main form.
            if (owner != null)
            {
                if (owner is G0002P_Main)
                {
                    return (DmsBaseForm)owner;
                }
            }

            // Recurses one level up. The cast needs every owner in the chain to be a DmsBaseForm.
            return getMainForm((DmsBaseForm)owner);
        }

        /// <summary>
        /// 文字色を青色（初期色）のリセット
        /// </summary>
        public void AllRowResetForeColor()
        {
            // Looks up the spreadsheet control on every pass and resets the fore colour of every
            // row of its active sheet.
            for (int ix = 0; ix < ((FpSpread)GetControl("Spr_Detail")).ActiveSheet.Rows.Count; ix++)
            {
                ((FpSpread)GetControl("Spr_Detail")).ActiveSheet.Rows[ix].ResetForeColor();
            }
        }

        /// <summary>
        /// 対象明細の図番ボタン押下時に使用
        /// </summary>
        /// <param name="meisai"></param>
        /// <returns></returns>
        public List<string> getZubanDistinct(BindingList<CopyRequestMeisaiInfo> meisai)
        {
            // Distinct compares exact strings, so the same number with different indent spaces
            // appears twice, and all null ZUBAN values collapse into one null entry.
            return meisai.Select(item => item.ZUBAN).Distinct().ToList();
        }

        /// <summary>
        /// 同一図面の重複チェック
        /// </summary>
        /// <param name="dtl"></param>
        public bool checkDuplication(Dictionary<string, object> checker, CopyRequestMeisaiInfo item)
        {

            // Returns true only for a repeat. When Chk_NoPrintSame is off, it returns false and
            // leaves checker untouched, so nothing counts as a duplicate.
            bool result = false;

            string zuban = item.ZUBAN;
            string sagyo = item.SAGYO;
            string oldFlg = item.OLD_DATA_FLG;
            string docType = item.DOCUMENT_TYPE;

            if (((DmsRadioButton)GetControl("Chk_NoPrintSame")).Checked)
            {
                string sameKey = zuban;
                // For a BOM_K row whose OLD_DATA_FLG is not "1", SAGYO joins the key. Two BOM_K
                // rows "X" with SAGYO "A" and "B" give "X/A" and "X/B" and both print, while two
                // SIJI rows "X" share the key "X" and the second is a duplicate.
                if ("1" != oldFlg && CopyRequestCommonFunc.DocType.BOM_K == docType)
                {
                    sameKey = sameKey + "/" + sagyo;
                }

                // The caller passes one checker across all rows, so the first occurrence is
                // recorded and later ones return true. ZUBAN must not be null here, because
                // dictionary keys cannot be null.
                if (checker.ContainsKey(sameKey))
                {
                    result = true;
                }
                else
                {
                    checker.Add(sameKey, string.Empty);
                }
            }

            return result;
        }

        /// <summary>
        /// 図番一覧表示情報取得
        /// </summary>
        /// <param name="dtl"></param>
        public bool getZubanData(DmsBaseForm frm, CopyRequestHeaderInfo header, BindingList<CopyRequestMeisaiInfo> meisai, List<string> zubanList, out System.Data.DataTable retList)
        {
            
            bool returnResult = false;
            // retList is set to an empty table first, so the out parameter is assigned on every
            // path, including the early return.
            retList = new DataTable();

            using (DmsWebRequest web = new DmsWebRequest(frm))
            {
                web.WebAPI = WebAPIDefine.OSC_SELROZO_COPY_REQUEST;
                web.ProcName = DmsLanguage.GetText(LabelId.BTN_CHANGE_INFO);
                web.ProcId = ProcDefine.CopyRequestCommon;
                web.SetParams(JSON_REQ.CopyRequestHeaderInfo.ToString(), header);
                web.SetParams(JSON_REQ.CopyRequestMeisaiList.ToString(), meisai);

                web.SetParams(JSON_REQ.ProcType.ToString(), REQUEST_PROC_TYPE.BUHIN_CHECK.ToString());
                web.SetParams(JSON_REQ.GroupIdList.ToString(), groupIdList);
                web.SetParams(JSON_REQ.KomokuIdList.ToString(), komokuIdList);
                // Level "CHECK_BASIC" selects this variant of the BUHIN_CHECK call; checkFileData
                // sends "CHECK_FILE" with the same process type.
                web.SetParams(JSON_REQ.Level.ToString(), "CHECK_BASIC");
                web.SetParams(JSON_REQ.ZubanList.ToString(), zubanList);
                web.SetParams(JSON_REQ.DataKbn.ToString(), DATA_KBN);

                Task<bool> result = web.DoPostAsync(true);
                if (false != result.Result)
                {
                    // A message id on a successful post returns false and leaves retList as the
                    // empty table.
                    if (!string.IsNullOrWhiteSpace(web.ResMessageId))
                    {
                        // エラーの表示が必要なのでWebRequest側で返却してもらう
                        return false;
                    }
                    returnResult = true;
                    retList = web.DeserializeObject<DataTable>(JSON_RES.ZubanInfo.ToString());
                }
            }
            return returnResult;
        }

        /// <summary>
        /// ファイルデータ整合性チェック
        /// </summary>
        /// <param name="dtl"></param>
        public Dictionary<string, object> checkFileData(DmsBaseForm frm, CopyRequestHeaderInfo header, BindingList<CopyRequestMeisaiInfo> meisai, string recordId, string kaiteiNo , string documentType)
        {
            // Stays null when the post fails or comes back with a message id, so callers must
            // treat null as a failed check.
            Dictionary<string, object> returnList = null;

            using (DmsWebRequest web = new DmsWebRequest(frm))
            {
                web.WebAPI = WebAPIDefine.OSC_SELROZO_COPY_REQUEST;
                web.ProcName = DmsLanguage.GetText(LabelId.BTN_CHANGE_INFO);
                web.ProcId = ProcDefine.CopyRequestCommon;
                web.SetParams(JSON_REQ.CopyRequestHeaderInfo.ToString(), header);
                web.SetParams(JSON_REQ.CopyRequestMeisaiList.ToString(), meisai);

                web.SetParams(JSON_REQ.ProcType.ToString(), REQUEST_PROC_TYPE.BUHIN_CHECK.ToString());
                web.SetParams(JSON_REQ.Level.ToString(), "CHECK_FILE");
                // These keys come from the table and column enums rather than JSON_REQ, so the
                // server reads the record id, revision and document type under those names.
                web.SetParams(TBW_RECORD.RECORD_ID.ToString(), recordId);
                web.SetParams(TBW_RECORD.KAITEI_NO.ToString(), kaiteiNo);
                web.SetParams(COLUMNS_MEISAI_INFO.DOCUMENT_TYPE.ToString(), documentType);
                web.SetParams(JSON_REQ.DataKbn.ToString(), DATA_KBN);

                Task<bool> result = web.DoPostAsync(true);
                if (false != result.Result)
                {
                    if (string.IsNullOrWhiteSpace(web.ResMessageId))
                    {
                        returnList = web.DeserializeObject<Dictionary<string, object>>(JSON_RES.ZubanInfo.ToString());
                    }
                }
            }
            return returnList;
        }

        /// <summary>
        /// 原寸流し（原寸出力）対象の処理区分本設定
        /// </summary>
        /// <param name="dtl"></param>
        public void setModifySize(CopyRequestMeisaiInfo item)
        {
            // Starts from ORIGIN. ORIGIN stays when the original size is MULTI, EMPTY, null or
            // anything other than A1–A4, or when no checkbox for that size is ticked.
            string printPaper = CopyRequestCommonFunc.PageSize.ORIGIN;
            string originalPaper = item.PAPER_SIZE_DEF;

            // The checkboxes are tested in a fixed order and each match overwrites printPaper, so
            // the last ticked target wins. An A1 original with both A1toA2 and A1toA4 ticked
            // prints at A4.
            if (CopyRequestCommonFunc.PageSize.MULTI != originalPaper && CopyRequestCommonFunc.PageSize.EMPTY != originalPaper)
            {
                if (((DmsCheckbox)GetControl("Chk_PrintPaperSizeA1toA1")).Checked && originalPaper == CopyRequestCommonFunc.PageSize.A1)
                {
                    printPaper = CopyRequestCommonFunc.PageSize.A1;
                }
                if (((DmsCheckbox)GetControl("Chk_PrintPaperSizeA1toA2")).Checked && originalPaper == CopyRequestCommonFunc.PageSize.A1)
                {
                    printPaper = CopyRequestCommonFunc.PageSize.A2;
                }
                if (((DmsCheckbox)GetControl("Chk_PrintPaperSizeA1toA3")).Checked && originalPaper == CopyRequestCommonFunc.PageSize.A1)
                {
                    printPaper = CopyRequestCommonFunc.PageSize.A3;
                }
                if (((DmsCheckbox)GetControl("Chk_PrintPaperSizeA1toA4")).Checked && originalPaper == CopyRequestCommonFunc.PageSize.A1)
                {
                    printPaper = CopyRequestCommonFunc.PageSize.A4;
                }
                if (((DmsCheckbox)GetControl("Chk_PrintPaperSizeA2toA1")).Checked && originalPaper == CopyRequestCommonFunc.PageSize.A2)
                {
                    printPaper = CopyRequestCommonFunc.PageSize.A1;
                }
                if (((DmsCheckbox)GetControl("Chk_PrintPaperSizeA2toA2")).Checked && originalPaper == CopyRequestCommonFunc.PageSize.A2)
                {
                    printPaper = CopyRequestCommonFunc.PageSize.A2;
                }
                if (((DmsCheckbox)GetControl("Chk_PrintPaperSizeA2toA3")).Checked && originalPaper == CopyRequestCommonFunc.PageSize.A2)
                {
                    printPaper = CopyRequestCommonFunc.PageSize.A3;
                }
                if (((DmsCheckbox)GetControl("Chk_PrintPaperSizeA2toA4")).Checked && originalPaper == CopyRequestCommonFunc.PageSize.A2)
                {
                    printPaper = CopyRequestCommonFunc.PageSize.A4;
                }
                if (((DmsCheckbox)GetControl("Chk_PrintPaperSizeA3toA1")).Checked && originalPaper == CopyRequestCommonFunc.PageSize.A3)
                {
                    printPaper = CopyRequestCommonFunc.PageSize.A1;
                }
                if (((DmsCheckbox)GetControl("Chk_PrintPaperSizeA3toA2")).Checked && originalPaper == CopyRequestCommonFunc.PageSize.A3)
                {
                    printPaper = CopyRequestCommonFunc.PageSize.A2;
                }
                if (((DmsCheckbox)GetControl("Chk_PrintPaperSizeA3toA3")).Checked && originalPaper == CopyRequestCommonFunc.PageSize.A3)
                {
                    printPaper = CopyRequestCommonFunc.PageSize.A3;
                }
                if (((DmsCheckbox)GetControl("Chk_PrintPaperSizeA3toA4")).Checked && originalPaper == CopyRequestCommonFunc.PageSize.A3)
                {
                    printPaper = CopyRequestCommonFunc.PageSize.A4;
                }
                if (((DmsCheckbox)GetControl("Chk_PrintPaperSizeA4toA1")).Checked && originalPaper == CopyRequestCommonFunc.PageSize.A4)
                {
                    printPaper = CopyRequestCommonFunc.PageSize.A1;
                }
                if (((DmsCheckbox)GetControl("Chk_PrintPaperSizeA4toA2")).Checked && originalPaper == CopyRequestCommonFunc.PageSize.A4)
                {
                    printPaper = CopyRequestCommonFunc.PageSize.A2;
                }
                if (((DmsCheckbox)GetControl("Chk_PrintPaperSizeA4toA3")).Checked && originalPaper == CopyRequestCommonFunc.PageSize.A4)
                {
                    printPaper = CopyRequestCommonFunc.PageSize.A3;
                }
                if (((DmsCheckbox)GetControl("Chk_PrintPaperSizeA4toA4")).Checked && originalPaper == CopyRequestCommonFunc.PageSize.A4)
                {
                    printPaper = CopyRequestCommonFunc.PageSize.A4;
                }
            }
            // The result goes to PAPER_SIZE, while PAPER_SIZE_DEF keeps the original.
            // setPJSheetInfo reads PAPER_SIZE_DEF again for ORIGIN rows and for the A4 rotation
            // test.
            item.PAPER_SIZE = printPaper;
        }

        /// <summary>
        /// 欠品、枚数チェックのフラグが付いているものを初期化する
        /// </summary>
        /// <param name="dtl"></param>
        public void resetBuhinCheckInfo(CopyRequestHeaderInfo header, BindingList<CopyRequestMeisaiInfo> meisai)
        {
            // 再描写の確定はFor内では走らない。下記SuspendLayoutは、「禁リサイズ化されるだけ」。
            ((FpSpread)GetControl("Spr_Detail")).SuspendLayout();

            // Clears every row's outcome fields. checkInput rejects a blank SHORI_KBN, so after
            // this reset the list cannot pass until those fields are filled again.
            foreach (var item in meisai)
            {
                item.SHORI_KBN = string.Empty;
                item.PAPER_SIZE = string.Empty;
                item.PAPER_SIZE_DEF = string.Empty;
                item.PAGECOUNT_A1 = 0;
                item.PAGECOUNT_A2 = 0;
                item.PAGECOUNT_A3 = 0;
                item.PAGECOUNT_A4 = 0;
                item.PAGECOUNT_TOTAL = 0;
            }

            // 再描写の確定
            // 再描写の再開
            ((FpSpread)GetControl("Spr_Detail")).ResumeLayout();

            // 部数のA1～A4枚数をクリア

            header.BUSU_ALL_A1 = 0;
            header.BUSU_ALL_A2 = 0;
            header.BUSU_ALL_A3 = 0;
            header.BUSU_ALL_A4 = 0;
            header.BUSU_SHIJISHO_A1 = 0;
            header.BUSU_SHIJISHO_A2 = 0;
            header.BUSU_SHIJISHO_A3 = 0;
            header.BUSU_SHIJISHO_A4 = 0;
            header.BUSU_BUHINHYO_SHIJISHO_A1 = 0;
            header.BUSU_BUHINHYO_SHIJISHO_A2 = 0;
            header.BUSU_BUHINHYO_SHIJISHO_A3 = 0;
            header.BUSU_BUHINHYO_SHIJISHO_A4 = 0;
            // COPY_NUM_A1 to A4 are zeroed, and their text boxes are set to "0" right after.
            // setBusuCopyCount likewise shows these totals as numbers even when they are zero,
            // while it shows the per-quantity counts as empty.
            header.COPY_NUM_A1 = 0;
            header.COPY_NUM_A2 = 0;
            header.COPY_NUM_A3 = 0;
            header.COPY_NUM_A4 = 0;
            ((DmsTextBox)GetControl("Txt_CountA1")).Text = "0";
            ((DmsTextBox)GetControl("Txt_CountA2")).Text = "0";
            ((DmsTextBox)GetControl("Txt_CountA3")).Text = "0";
            ((DmsTextBox)GetControl("Txt_CountA4")).Text = "0";

            // ストックプレート残枚数をクリア
            header.SUETSUKE_REMAIND_PAGE = 0;
        }

        /// <summary>
        /// 部数枚数情報の設定
        /// </summary>
        /// <param name="dtl"></param>
        public void setBusuCopyCount(CopyRequestHeaderInfo header)
        {
            // 枚数を設定
            ((DmsTextBox)GetControl("Txt_BusuAll_A1")).Text = header.BUSU_ALL_A1 == 0 ? string.Empty : header.BUSU_ALL_A1.ToString();
            ((DmsTextBox)GetControl("Txt_BusuAll_A2")).Text = header.BUSU_ALL_A2 == 0 ? string.Empty : header.BUSU_ALL_A2.ToString();
            ((DmsTextBox)GetControl("Txt_BusuAll_A3")).Text = header.BUSU_ALL_A3 == 0 ? string.Empty : header.BUSU_ALL_A3.ToString();
            ((DmsTextBox)GetControl("Txt_BusuAll_A4")).Text = header.BUSU_ALL_A4 == 0 ? string.Empty : header.BUSU_ALL_A4.ToString();
            ((DmsTextBox)GetControl("Txt_BusuShijisho_A1")).Text = header.BUSU_SHIJISHO_A1 == 0 ? string.Empty : header.BUSU_SHIJISHO_A1.ToString();
            ((DmsTextBox)GetControl("Txt_BusuShijisho_A2")).Text = header.BUSU_SHIJISHO_A2 == 0 ? string.Empty : header.BUSU_SHIJISHO_A2.ToString();
            ((DmsTextBox)GetControl("Txt_BusuShijisho_A3")).Text = header.BUSU_SHIJISHO_A3 == 0 ? string.Empty : header.BUSU_SHIJISHO_A3.ToString();
            ((DmsTextBox)GetControl("Txt_BusuShijisho_A4")).Text = header.BUSU_SHIJISHO_A4 == 0 ? string.Empty : header.BUSU_SHIJISHO_A4.ToString();
            ((DmsTextBox)GetControl("Txt_BusuBuhinhyoAndShijisho_A1")).Text = header.BUSU_BUHINHYO_SHIJISHO_A1 == 0 ? string.Empty : header.BUSU_BUHINHYO_SHIJISHO_A1.ToString();
            ((DmsTextBox)GetControl("Txt_BusuBuhinhyoAndShijisho_A2")).Text = header.BUSU_BUHINHYO_SHIJISHO_A2 == 0 ? string.Empty : header.BUSU_BUHINHYO_SHIJISHO_A2.ToString();
            ((DmsTextBox)GetControl("Txt_BusuBuhinhyoAndShijisho_A3")).Text = header.BUSU_BUHINHYO_SHIJISHO_A3 == 0 ? string.Empty : header.BUSU_BUHINHYO_SHIJISHO_A3.ToString();
            ((DmsTextBox)GetControl("Txt_BusuBuhinhyoAndShijisho_A4")).Text = header.BUSU_BUHINHYO_SHIJISHO_A4 == 0 ? string.Empty : header.BUSU_BUHINHYO_SHIJISHO_A4.ToString();
            ((DmsTextBox)GetControl("Txt_CountA1")).Text = header.COPY_NUM_A1.ToString();
            ((DmsTextBox)GetControl("Txt_CountA2")).Text = header.COPY_NUM_A2.ToString();
            ((DmsTextBox)GetControl("Txt_CountA3")).Text = header.COPY_NUM_A3.ToString();
            ((DmsTextBox)GetControl("Txt_CountA4")).Text = header.COPY_NUM_A4.ToString();
        }

        /// <summary>
        /// インデント付与
        /// </summary>
        /// <param name="str"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public string addIndent(string str, int num)
        {
            // Adds LV minus one spaces, so level 3 turns "AB-1" into two spaces plus "AB-1".
            // Levels of 1 or below, 0 and negatives included, return the text unchanged.
            string retStr = str;
            if (num > 1)
            {
                string indent = "";
                
                for (int ix = 1; ix < num; ix++)
                {
                    indent += " ";
                }
                // A null str with a level above 1 yields just the spaces, because concatenating
                // null adds nothing.
                retStr = indent + retStr;
            }

            return retStr;
        }

        /// <summary>
        /// インデント削除 変更対象の図番のインデントを削除する
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="background"></param>
        /// <param name="gridview_detail"></param>
        /// <param name="rowIndex"></param>
        public void delIndentZuban(SheetView wkSheet, Dictionary<string, int> colIdxList, BindingList<CopyRequestMeisaiInfo> meisai)
        {
            // 編集セル判定
            Cell cell = wkSheet.ActiveCell;
            // Acts only on a ZUBAN cell. TrimStart with no arguments removes every leading
            // whitespace character, so the stored value becomes the bare number.
            if (wkSheet.ActiveCell != null && wkSheet.ActiveColumnIndex == colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()])
            {
                CopyRequestMeisaiInfo info = meisai[wkSheet.ActiveRowIndex];

                if (info.ZUBAN != null)
                {
                    info.ZUBAN = info.ZUBAN.TrimStart();
                }
            }
        }

        /// <summary>
        /// 図番バインドデータからインデントを削除（大文字変換用）
        /// </summary>
        /// <param name="bl"></param>
        public void delIndentZubanAllRow(BindingList<CopyRequestMeisaiInfo> meisai)
        {
            // Strips the indent from every row; addIndentZubanAllRow puts it back from each row's
            // LV.
            for (int ix = 0; ix < meisai.Count; ix++)
            {
                CopyRequestMeisaiInfo info = meisai[ix];

                if (info.ZUBAN != null)
                {
                    info.ZUBAN = info.ZUBAN.TrimStart();
                }
            }
        }

        /// <summary>
        /// 変更対象の図番のインデントを付与する
        /// </summary>
        /// <param name="wkSheet"></param>
        /// <param name="colIdxList"></param>
        /// <param name="meisai"></param>
        public void addIndentZuban(SheetView wkSheet, Dictionary<string, int> colIdxList, BindingList<CopyRequestMeisaiInfo> meisai)
        {

            // 編集セル判定
            Cell cell = wkSheet.ActiveCell;

            if (wkSheet.ActiveCell != null && wkSheet.ActiveColumnIndex == colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()])
            {
                CopyRequestMeisaiInfo info = meisai[wkSheet.ActiveRowIndex];

                if (info.ZUBAN != null)
                {
                    // Trimming first makes the call repeatable: running it twice on a level-2 row
                    // still leaves exactly one leading space.
                    info.ZUBAN = info.ZUBAN.TrimStart();
                    info.ZUBAN = addIndent(info.ZUBAN, info.LV);
                }
            }
        }

        /// <summary>
        /// 図番バインドデータにインデント付与（大文字変換用）
        /// </summary>
        /// <param name="bl"></param>
        public void addIndentZubanAllRow(BindingList<CopyRequestMeisaiInfo> meisai)
        {
            for (int ix = 0; ix < meisai.Count; ix++)
            {
                CopyRequestMeisaiInfo info = meisai[ix];

                if (info.ZUBAN != null)
                {
                    // The same trim-then-indent step as addIndentZuban, applied to every row
                    // whatever the active cell.
                    info.ZUBAN = info.ZUBAN.TrimStart();
                    info.ZUBAN = addIndent(info.ZUBAN, info.LV);
                }
            }
        }

        /// <summary>
        /// 明細の先頭の図面類を取得する
        /// </summary>
        /// <param name="meisai"></param>
        /// <param name="colIdxList"></param>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        public string getTopLevelDocType(BindingList<CopyRequestMeisaiInfo> meisai, Dictionary<string, int> colIdxList, int rowIdx)
        {
            // Searches upward from rowIdx itself, so a level-1 row returns its own type. The
            // nearest level-1 row above wins, and "" comes back when there is none.
            int lv = meisai[rowIdx].LV;

            // Lv：1まで行遡ってLV：1の図類を取得する
            for (int ix = rowIdx; ix >= 0; ix--)
            {
                if (meisai[ix].LV == 1)
                {
                    return meisai[ix].DOCUMENT_TYPE;
                }
            }

            return "";
        }

        /// <summary>
        /// ブレンテック システム連携 を取得する
        /// </summary>
        /// <param name="meisai"></param>
        /// <param name="colIdxList"></param>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        public Dictionary<string, string> getBrainTechInfo(DmsBaseForm frm, string machineNo, string _recordId_CopyRequest)
        {

            // Stays null unless the PRINT request succeeds with no message id. machineNo is sent
            // under JSON_REQ.BrainTechOutputTo, and the result is read from BrainTechInfo.
            Dictionary<string, string> returnValue = null;

            // 出力API呼び出し
            using (DmsWebRequest web = new DmsWebRequest(frm))
            {
                web.WebAPI = WebAPIDefine.OSC_SELROZO_COPY_REQUEST;

                web.ProcName = DmsLanguage.GetText(LabelId.OUTPUT);
                web.ProcId = ProcDefine.CopyRequestCommon;
                web.SetParams(JSON_REQ.ProcType.ToString(), REQUEST_PROC_TYPE.PRINT.ToString());
                web.SetParams(JSON_REQ.RecordId_CopyRequest.ToString(), _recordId_CopyRequest);
                web.SetParams(JSON_REQ.BrainTechOutputTo.ToString(), machineNo);

                Task<bool> result = web.DoPostAsync(true);
                if (false != result.Result)
                {
                    if (string.IsNullOrWhiteSpace(web.ResMessageId))
                    {
                        returnValue = web.DeserializeObject<Dictionary<string, string>>(JSON_RES.BrainTechInfo.ToString());
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 出力対象の図面类を作業フォルダにコピー する
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="meisaiItem"></param>
        /// <param name="tempFolderPath"></param>
        /// <returns></returns>
        public bool getOutputFile(DmsBaseForm frm, CopyRequestMeisaiInfo meisaiItem, string tempFolderPath)
        {

            bool returnValue = false;

            // Rows with no counted pages are skipped and return false, so a row whose counts were
            // cleared by resetBuhinCheckInfo is never downloaded.
            if (meisaiItem.PAGECOUNT_TOTAL > 0)
            {
                // Paths are built by plain concatenation, so tempFolderPath must end with a
                // directory separator. Downloads land first in its Origin subfolder.
                string tmpPath = tempFolderPath + "Origin" + Path.DirectorySeparatorChar;

                // OSC結合済みダウンロード
                string ext = "PDF";

                // ファイル出力名は改訂符号なしの図番名前
                string nonRevZuban = meisaiItem.ZUBAN;

                // キャッシュ済みの分が取れてしまっている可能性を排除
                if (File.Exists(tempFolderPath + nonRevZuban + Extension.EXT_PDF))
                {
                    return true;
                }
                // An existing .pdf or .tif under the same ZUBAN name counts as already fetched. A
                // second row with the same number reuses that file without a download.
                if (File.Exists(tempFolderPath + nonRevZuban + Extension.EXT_TIFF))
                {
                    return true;
                }

                string recordId = meisaiItem.RECORD_ID;
                string kaitei = meisaiItem.KAITEI_NO;

                // 図面情報取得API呼び出し
                using (DmsWebRequest web = new DmsWebRequest(frm))
                {
                    // The download goes through the file-write API with ProcType OUTPUT and
                    // FileType "PDF"; the record id and revision choose the file.
                    web.WebAPI = WebAPIDefine.OSC_SELROZO_FILE_WRITE;

                    web.ProcName = DmsLanguage.GetText(LabelId.OUTPUT);
                    web.SetParams(JSON_REQ.ProcType.ToString(), REQUEST_PROC_TYPE.OUTPUT.ToString());

                    web.SetParams("FileType", ext);
                    web.SetParams(TBW_RECORD.RECORD_ID.ToString(), meisaiItem.RECORD_ID);
                    web.SetParams(TBW_RECORD.KAITEI_NO.ToString(), meisaiItem.KAITEI_NO);

                    // The server names the downloaded file, and its name is read back from
                    // DownloadFileName.
                    Task<bool> result = web.DoDownload(tmpPath, null, true);
                    if (false != result.Result)
                    {
                        if (string.IsNullOrWhiteSpace(web.ResMessageId))
                        {
                            string downloadFileName = web.DownloadFileName;
                            string ex = Path.GetExtension(downloadFileName);

                            // The file is moved to ZUBAN plus the server's extension, for example
                            // "AB-1.pdf". doOutput later looks for exactly ZUBAN plus .pdf or
                            // .tif, so both must see the same ZUBAN text, indent spaces included.
                            System.IO.File.Move(tmpPath + downloadFileName, tempFolderPath + nonRevZuban + ex);
                            returnValue = true;
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 印刷処理
        /// </summary>
        /// <param name="frm"></param>
        /// <param name="meisaiItem"></param>
        /// <param name="tempFolderPath"></param>
        /// <returns></returns>
        public bool doOutput(CopyRequestHeaderInfo header, List<CopyRequestMeisaiInfo> list, Dictionary<string, string> info, string tempFolderPath, bool addComp)
        {

            bool returnValue = false;

            // One file counter per sheet kind. Each value becomes the File number inside its sheet
            // and, at the end, the file count passed to writePJSheet.
            int copyALLCount = 0;
            int copyShijishoCount = 0;
            int buhinhyoCount = 0;

            // Txt_PrintBusu is parsed with no fallback, so its text must already be a valid
            // integer, as checkPrintBusu requires.
            int printBusu = int.Parse(((DmsTextBox)GetControl("Txt_PrintBusu")).Text);
            int completePrintBusu = int.Parse(string.IsNullOrEmpty(((DmsTextBox)GetControl("Txt_CompletePrintBusu")).Text) ? "0" : ((DmsTextBox)GetControl("Txt_CompletePrintBusu")).Text);
            int busuNum = header.BUSU_ALL + header.BUSU_BUHINHYO_SHIJISHO + header.BUSU_SHIJISHO;
            // Empty boxes fall back to 0 completed copies and to the ordered total as the
            // remaining count.
            int remainBusu = int.Parse(string.IsNullOrEmpty(((DmsTextBox)GetControl("Txt_RemainBusu")).Text) ? busuNum.ToString() : ((DmsTextBox)GetControl("Txt_RemainBusu")).Text);
            // Completed copies are counted against the sheets in the order ALL, then SIJI, then
            // BUHINHYO. nextBusu is what is left of ALL; the next two lines give what is left of
            // SIJI and of BUHINHYO after the completed copies that overflow the earlier kinds.
            int nextBusu = getCopyCount(PJSHEET.ALL, header) - completePrintBusu > 0 ? getCopyCount(PJSHEET.ALL, header) - completePrintBusu : 0;
            int nextShijiNum = getCopyCount(PJSHEET.ALL, header) + getCopyCount(PJSHEET.SIJI, header) - completePrintBusu > 0 ? getCopyCount(PJSHEET.ALL, header) - nextBusu + getCopyCount(PJSHEET.SIJI, header) - completePrintBusu : 0;
            // For example, ALL 2, SIJI 1 and BUHINHYO 1 with 1 copy completed give nextBusu 1,
            // nextShijiNum 1 and nextBuhinNum 1. With 3 completed they become 0, 0 and 1.
            int nextBuhinNum = getCopyCount(PJSHEET.ALL, header) + getCopyCount(PJSHEET.SIJI, header) + getCopyCount(PJSHEET.BUHINHYO, header) - completePrintBusu > 0 ? getCopyCount(PJSHEET.ALL, header) - nextBusu + getCopyCount(PJSHEET.SIJI, header) - nextShijiNum + getCopyCount(PJSHEET.BUHINHYO, header) - completePrintBusu : 0;

            // 画面入力額が出荷可能枚数以下に設定
            int wBusu = printBusu <= nextBusu ? printBusu : nextBusu;
            // printBusu fills ALL first, then SIJI, then BUHINHYO, each capped by what is left.
            // Printing 3 in the first example gives wBusu 1, sBusu 1 and pBusu 1; printing 1 gives
            // 1, 0 and 0.
            int sBusu = printBusu - wBusu <= nextShijiNum ? printBusu - wBusu : nextShijiNum;
            int pBusu = printBusu - wBusu - sBusu <= nextBuhinNum ? printBusu - wBusu - sBusu : nextBuhinNum;

            // 追加出力時に完了に含めない分
            if (!addComp)
            {
                // Without addComp, every requested copy goes to the full ALL sheet, and the
                // on-screen counts and BUSU_ZUMI are not updated at the end.
                wBusu = printBusu;
                pBusu = 0;
                sBusu = 0;
            }

            // info must hold "PATH" and, further down, "COMMON_SETTING"; a missing key throws
            // KeyNotFoundException.
            string outputFolder = info["PATH"];

            // プリントシート情報の変数を作る
            Dictionary<int, Dictionary<string, Dictionary<string, string>>> pjSheetInfo = new Dictionary<int, Dictionary<string, Dictionary<string, string>>>();
            // One entry per PJSHEET value, keyed 1 to 3. Each has a FILE map for the [Files] lines
            // and a DEFINE map for the per-file size blocks.
            foreach (PJSHEET item in Enum.GetValues(typeof(PJSHEET)))
            {
                pjSheetInfo.Add((int)item, new Dictionary<string, Dictionary<string, string>>());
                pjSheetInfo[(int)item].Add("FILE", new Dictionary<string, string>());
                pjSheetInfo[(int)item].Add("DEFINE", new Dictionary<string, string>());
            }

            //プレビュー処理で作成されたPDFパス
            string tmpPath;

            // Hyoushi 処理
            if ("1".Equals(header.HYOSHI_FLG))
            {
                // The cover PDF is read from tempFolderPath, a separator and "Hyoshi_" with the
                // request number.
                tmpPath = tempFolderPath + Path.DirectorySeparatorChar + "Hyoshi_" + header.COPY_REQUEST_NO + ".pdf";

                var tmpMeisai = new CopyRequestMeisaiInfo();
                // SEIHON_SIZE "1", "2" and "3" give A2, A3 and A4 for the cover; any other value
                // leaves PAPER_SIZE unset.
                switch (header.SEIHON_SIZE)
                {
                    case "1":
                        tmpMeisai.PAPER_SIZE = CopyRequestCommonFunc.PageSize.A2;
                        break;
                    case "2":
                        tmpMeisai.PAPER_SIZE = CopyRequestCommonFunc.PageSize.A3;
                        break;
                    case "3":
                        tmpMeisai.PAPER_SIZE = CopyRequestCommonFunc.PageSize.A4;
                        break;
                }

                // 全部数あり
                if (wBusu > 0)
                {
                    // The cover always takes File number 1, for example "0001Hyoshi_R01-1.pdf" for
                    // request R01 in the ALL sheet. The digit after the hyphen is the sheet number
                    // 1, 2 or 3, so the three copies do not clash in one folder.
                    string destPath01 = string.Format("{0}{1}{2}{3}-{4}{5}", outputFolder, Path.DirectorySeparatorChar, string.Format("{0:0000}", 1), "Hyoshi_" + header.COPY_REQUEST_NO, 1, ".pdf");
                    File.Copy(tmpPath, destPath01, true);

                    setPJSheetInfo(pjSheetInfo, PJSHEET.ALL, tmpMeisai, destPath01, 1, false);

                    copyALLCount++;

                }
                // 指示書あり
                if (sBusu > 0)
                {
                    string destPath02 = string.Format("{0}{1}{2}{3}-{4}{5}", outputFolder, Path.DirectorySeparatorChar, string.Format("{0:0000}", 1), "Hyoshi_" + header.COPY_REQUEST_NO, 2, ".pdf");
                    File.Copy(tmpPath, destPath02, true);
                    setPJSheetInfo(pjSheetInfo, PJSHEET.SIJI, tmpMeisai, destPath02, 1, false);
                    copyShijishoCount++;

                }

                // 部品表あり
                if (pBusu > 0)
                {
                    string destPath03 = string.Format("{0}{1}{2}{3}-{4}{5}", outputFolder, Path.DirectorySeparatorChar, string.Format("{0:0000}", 1), "Hyoshi_" + header.COPY_REQUEST_NO, 3, ".pdf");
                    File.Copy(tmpPath, destPath03, true);
                    setPJSheetInfo(pjSheetInfo, PJSHEET.BUHINHYO, tmpMeisai, destPath03, 1, false);
                    buhinhyoCount++;

                }
            }

            // Each row in list is copied once into every sheet it belongs to, in list order.
            foreach (var item in list)
            {
                string nonRevZuban = item.ZUBAN;

                string tmpFilePath = tempFolderPath + nonRevZuban;
                bool isPdf = false;
                // PDF is preferred when both extensions exist for the same ZUBAN.
                if (File.Exists(tmpFilePath + Extension.EXT_PDF))
                {
                    isPdf = true;
                }
                else if (File.Exists(tmpFilePath + Extension.EXT_TIFF))
                {
                    isPdf = false;
                }
                else
                {
                    // A missing file shows E0099 and returns false at once. Files already copied
                    // stay in the output folder, and no print sheet is written.
                    DMSMessageBox.ShowMessage("E0099", tempFolderPath + nonRevZuban);
                    return returnValue;
                }

                tmpPath = tmpFilePath + (isPdf ? Extension.EXT_PDF : Extension.EXT_TIFF);

                // 全部数あり
                if (wBusu > 0)
                {
                    copyALLCount++;

                    // The zero-padded counter leads the name, followed by ZUBAN, SAGYO (empty when
                    // null) and the sheet number. The second ALL file for "AB-1" with SAGYO "X" is
                    // "0002AB-1_X-1.pdf".
                    string destPath01 = string.Format("{0}{1}{2}{3}_{4}-{5}{6}", outputFolder, Path.DirectorySeparatorChar, string.Format("{0:0000}", copyALLCount), item.ZUBAN, item.SAGYO ?? string.Empty, 1, isPdf ? ".pdf" : ".tif");
                    File.Copy(tmpPath, destPath01, true);

                    // 印刷用の出力情報列に印刷情報追加
                    setPJSheetInfo(pjSheetInfo, PJSHEET.ALL, item, destPath01, copyALLCount, false);
                }

                // 指示書あり
                if (sBusu > 0)
                {
                    // The SIJI sheet receives only SIJI rows.
                    if (CopyRequestCommonFunc.DocType.SIJI == item.DOCUMENT_TYPE)
                    {
                        copyShijishoCount++;

                        string destPath02 = string.Format("{0}{1}{2}{3}_{4}-{5}{6}", outputFolder, Path.DirectorySeparatorChar, string.Format("{0:0000}", copyShijishoCount), item.ZUBAN, item.SAGYO ?? string.Empty, 2, isPdf ? ".pdf" : ".tif");
                        File.Copy(tmpPath, destPath02, true);

                        // 印刷用の出力情報列に印刷情報追加
                        setPJSheetInfo(pjSheetInfo, PJSHEET.SIJI, item, destPath02, copyShijishoCount, false);
                    }
                }

                // 部品表あり
                if (pBusu > 0)
                {
                    // The BUHINHYO sheet receives BOM_K, BOM_R, SHIYOSHO_R and SIJI rows, while
                    // every row goes to the ALL sheet.
                    if (CopyRequestCommonFunc.DocType.BOM_K == item.DOCUMENT_TYPE
                        || CopyRequestCommonFunc.DocType.BOM_R == item.DOCUMENT_TYPE
                        || CopyRequestCommonFunc.DocType.SHIYOSHO_R == item.DOCUMENT_TYPE
                        || CopyRequestCommonFunc.DocType.SIJI == item.DOCUMENT_TYPE)
                    {
                        buhinhyoCount++;

                        string destPath03 = string.Format("{0}{1}{2}{3}_{4}-{5}{6}", outputFolder, Path.DirectorySeparatorChar, string.Format("{0:0000}", buhinhyoCount), item.ZUBAN, item.SAGYO ?? string.Empty, 3, isPdf ? ".pdf" : ".tif");
                        File.Copy(tmpPath, destPath03, true);

                        // 印刷用の出力情報列に印刷情報追加
                        setPJSheetInfo(pjSheetInfo, PJSHEET.BUHINHYO, item, destPath03, buhinhyoCount, false);
                    }
                }
            }

            // 裏表紙処理
            if ("1".Equals(header.HYOSHI_FLG))
            {
                // The back cover is added after all rows, so it takes the last File number in each
                // sheet it joins.
                var tmpMeisai = new CopyRequestMeisaiInfo();
                tmpPath = tempFolderPath + Path.DirectorySeparatorChar + "UraByoshi_" + header.COPY_REQUEST_NO + ".pdf";

                switch (header.SEIHON_SIZE)
                {
                    case "1":
                        tmpMeisai.PAPER_SIZE = CopyRequestCommonFunc.PageSize.A2;
                        break;
                    case "2":
                        tmpMeisai.PAPER_SIZE = CopyRequestCommonFunc.PageSize.A3;
                        break;
                    case "3":
                        tmpMeisai.PAPER_SIZE = CopyRequestCommonFunc.PageSize.A4;
                        break;
                }

                // 全部数あり
                if (wBusu > 0)
                {
                    // The back-cover copy in the output folder keeps the "0001" prefix; its place
                    // in the [Files] list comes from the counter instead.
                    string destPath01 = string.Format("{0}{1}{2}{3}-{4}{5}", outputFolder, Path.DirectorySeparatorChar, string.Format("{0:0000}", 1), "UraByoshi_" + header.COPY_REQUEST_NO, 1, ".pdf");
                    File.Copy(tmpPath, destPath01, true);
                    copyALLCount++;

                    setPJSheetInfo(pjSheetInfo, PJSHEET.ALL, tmpMeisai, destPath01, copyALLCount, false);

                }

                // 指示書あり
                if (sBusu > 0)
                {
                    copyShijishoCount++;
                    string destPath02 = string.Format("{0}{1}{2}{3}-{4}{5}", outputFolder, Path.DirectorySeparatorChar, string.Format("{0:0000}", 1), "UraByoshi_" + header.COPY_REQUEST_NO, 2, ".pdf");
                    File.Copy(tmpPath, destPath02, true);

                    setPJSheetInfo(pjSheetInfo, PJSHEET.SIJI, tmpMeisai, destPath02, copyShijishoCount, false);

                }

                // 部品表あり
                if (pBusu > 0)
                {
                    string destPath03 = string.Format("{0}{1}{2}{3}-{4}{5}", outputFolder, Path.DirectorySeparatorChar, string.Format("{0:0000}", 1), "UraByoshi_" + header.COPY_REQUEST_NO, 3, ".pdf");
                    File.Copy(tmpPath, destPath03, true);
                    buhinhyoCount++;

                    setPJSheetInfo(pjSheetInfo, PJSHEET.BUHINHYO, tmpMeisai, destPath03, buhinhyoCount, false);

                }
            }

            // 共通設定の取得
            string commonSetting = info["COMMON_SETTING"];

            // #18864：印刷時の部数指定が出されると追加部数も0で作られてしまうので、
            //         使わいていないプリントシートは印刷してはいけない。
            foreach (var keys in pjSheetInfo.Keys)
            {
                // Picks the file count and the copy count that belong to the current sheet kind.
                int maxCnt_inner = 0;
                int busu_inner = 0;
                switch ((PJSHEET)keys)
                {
                    case PJSHEET.ALL:
                        maxCnt_inner = copyALLCount;
                        busu_inner = wBusu;
                        break;
                    case PJSHEET.SIJI:
                        maxCnt_inner = copyShijishoCount;
                        busu_inner = sBusu;
                        break;
                    case PJSHEET.BUHINHYO:
                        maxCnt_inner = buhinhyoCount;
                        busu_inner = pBusu;
                        break;
                }

                // A sheet with no copies requested writes no .lst, even if files were copied for
                // it, and adds nothing to the completed total.
                if (busu_inner > 0)
                {
                    // プリントシートのファイル出力処理
                    if (maxCnt_inner > 0)
                    {
                        writePJSheet(header, tempFolderPath, outputFolder, commonSetting, pjSheetInfo[keys], maxCnt_inner, (PJSHEET)keys, busu_inner);
                    }

                    // 印刷枚数の加算
                    completePrintBusu = completePrintBusu + busu_inner;
                }
            }

            // In the first example with printBusu 3 and 3 remaining, Txt_RemainBusu drops to 0 and
            // completed copies rise from 1 to 4. That 4 also becomes header.BUSU_ZUMI.
            if (addComp)
            {
                // 残部数・部数済を更新
                ((DmsTextBox)GetControl("Txt_RemainBusu")).Text = (remainBusu - printBusu).ToString();
                ((DmsTextBox)GetControl("Txt_CompletePrintBusu")).Text = completePrintBusu.ToString();
                header.BUSU_ZUMI = completePrintBusu;
            }

            returnValue = true;
            return returnValue;
        }

        /// <summary>
        /// プリントシートの印刷情報追加処理
        /// </summary>
        /// <param name="PJSheetInfo"></param>
        /// <param name="kbn"></param>
        /// <param name="meisaiItem"></param>
        /// <param name="destFileName"></param>
        public void setPJSheetInfo(
            Dictionary<int, Dictionary<string, Dictionary<string, string>>> PJSheetInfo
            , PJSHEET kbn
            , CopyRequestMeisaiInfo meisaiItem
            , string destFileName
            , int count
            , bool isHyoshi = false)
        {

            // Adds one file line and, unless the size is MULTI, one size block to the sheet's
            // maps. count must be new within the sheet, because Dictionary.Add throws on a
            // repeated key.
            var type = kbn;

            Dictionary<string, Dictionary<string, string>> pjSheetInfo = PJSheetInfo[(int)type];
            Dictionary<string, string> fileInfo = pjSheetInfo["FILE"];
            Dictionary<string, string> defineInfo = pjSheetInfo["DEFINE"];


            // FileNTypeの設定
            string fileType = CopyRequestCommonFunc.Extension.EXT_PDF == Path.GetExtension(destFileName) ? "PDF" : "TIFF";

            // FileNの設定
            string searchFileName = Path.GetFileName(destFileName);
            // For example, count 2 and "0002AB-1_X-1.tif" give "File2=0002AB-1_X-1.tif,TIFF". Only
            // an exact lowercase ".pdf" extension yields PDF.
            string outputFileNameEtc = string.Format("{0}{1}={2},{3}", "File", count, searchFileName, fileType);

            // OutSideの流し条件
            string outPutSize = meisaiItem.PAPER_SIZE;
            string origSize = meisaiItem.PAPER_SIZE_DEF;

            fileInfo.Add("File" + count, outputFileNameEtc);

            // 原寸対応
            if (CopyRequestCommonFunc.PageSize.ORIGIN == outPutSize)
            {
                // ORIGIN rows print at their original size, so PAPER_SIZE_DEF stands in for the
                // output size in the block.
                outPutSize = meisaiItem.PAPER_SIZE_DEF;
            }

            // MULTI files get no FileDefine block, and writePJSheet skips the missing number.
            if (CopyRequestCommonFunc.PageSize.MULTI != outPutSize)
            {// OutSideの出力条件
                StringBuilder outSideInfo = new StringBuilder();

                outSideInfo.Append(string.Format("[{0}{1}]\n", "FileDefine", count));
                // OutSize is the digit after "A", so "A3" gives OutSize=3. Substring(1, 1) needs a
                // value of at least two characters, as A1 to A4 are.
                outSideInfo.Append(string.Format("OutSize={0}", outPutSize.Substring(1, 1)));
                // An A4 output from a non-A4 original adds DrawingRotateA4=1. Otherwise, a cover
                // entry not printed at A4 gets DrawingRotate plus its size, for example
                // DrawingRotateA3=1.
                if (CopyRequestCommonFunc.PageSize.A4 != origSize &&
                    CopyRequestCommonFunc.PageSize.A4 == outPutSize)
                {
                    outSideInfo.Append("\nDrawingRotateA4=1");
                }
                else if (isHyoshi && outPutSize != CopyRequestCommonFunc.PageSize.A4)
                {
                    outSideInfo.Append(string.Format("\nDrawingRotate{0}=1", outPutSize));
                }

                // The lines inside a block are joined with \n; writePJSheet splits on it again to
                // write them.
                defineInfo.Add("FileDefine" + count, outSideInfo.ToString());
            }
        }

        /// <summary>
        /// プリントシートファイルの作成
        /// </summary>
        /// <param name="header"></param>
        /// <param name="tempPath"></param>
        /// <param name="destPath"></param>
        /// <param name="PJSheetInfo"></param>
        /// <param name="count"></param>
        public void writePJSheet(CopyRequestHeaderInfo header, string tempPath, string destPath, string commonInfo, Dictionary<string, Dictionary<string, string>> infos, int count, PJSHEET type, int busuCount)
        {
            // Writes the sheet in the temp folder, then copies it over any file with the same name
            // in the destination.
            Dictionary<string, string> fileInfo = infos["FILE"];
            Dictionary<string, string> defineInfo = infos["DEFINE"];

            // One sheet per request and kind: request R01 with SIJI gives "R01-2.lst", and the
            // same name is written as Job=.
            string configTmpFileName = string.Format("{0}-{1}.lst", header.COPY_REQUEST_NO, (int)type);

            string tmpPath = tempPath + Path.DirectorySeparatorChar + configTmpFileName;
            string outPath = destPath + Path.DirectorySeparatorChar + configTmpFileName;

            // Common settings arrive as one \n-separated string. Blank lines are dropped, and the
            // rest go into [JobDefine] as they are.
            string[] commonInfos = commonInfo.Split('\n');

            // ファイルをオープンして作成する
            TextWriter writer = new StreamWriter(tmpPath);

            // JobDefine
            writer.WriteLine("[JobDefine]");
            writer.WriteLine(string.Format("Job={0}", configTmpFileName));
            for (int ix = 0; ix < commonInfos.Length; ix++)
            {
                if (!string.IsNullOrWhiteSpace(commonInfos[ix]))
                {
                    writer.WriteLine(commonInfos[ix]);
                }
            }
            // Null paper and fold codes default to "1". Copy carries the copy count chosen for
            // this sheet in doOutput.
            writer.WriteLine(string.Format("Paper={0}", header.YOUSHI_KBN ?? "1"));
            writer.WriteLine(string.Format("Fold={0}", header.ORI_KBN ?? "1"));
            writer.WriteLine(string.Format("Copy={0}", busuCount));

            // 備付区分=1の場合にスタンプをつける
            if (string.IsNullOrWhiteSpace(header.IN_SONAE) == false && "1".Equals(header.IN_SONAE))
            {
                // IN_SONAE "1" wins: stamp number 9 is written, and the IN_HIDUKE stamp number 8
                // is written only when IN_SONAE is not "1".
                writer.WriteLine("Stamp=1");
                writer.WriteLine("StampNo=9");
                writer.WriteLine("StampColor=2");
                writer.WriteLine("StampDate=1");
                writer.WriteLine("StampPositionMode=0");
            }
            // 受領日がありの場合は日付スタンプを押す
            else if (string.IsNullOrWhiteSpace(header.IN_HIDUKE) == false && "1".Equals(header.IN_HIDUKE))
            {
                writer.WriteLine("Stamp=1");
                writer.WriteLine("StampNo=8");
                writer.WriteLine("StampColor=2");
                writer.WriteLine("StampDate=1");
                writer.WriteLine("StampPositionMode=0");
            }

            // A blank line ends [JobDefine] before [Files].
            writer.WriteLine(string.Empty);

            // Files
            writer.WriteLine("[Files]");
            for (int ix = 0; ix < count; ix++)
            {
                int cnt = ix + 1;
                // Entries are written File1 to File<count> in number order, so every number from 1
                // to count must exist in fileInfo. doOutput numbers each sheet's files without
                // gaps.
                writer.WriteLine(fileInfo["File" + cnt]);
            }

            // OutSide
            if (defineInfo.Count > 0)
            {
                for (int ix = 0; ix < count; ix++)
                {
                    int cnt = ix + 1;
                    // Numbers with no block, such as MULTI files, are skipped, and each written
                    // block is preceded by a blank line.
                    if (defineInfo.ContainsKey("FileDefine" + cnt))
                    {
                        writer.WriteLine(string.Empty);
                        string[] dataInfo = defineInfo["FileDefine" + cnt].Split('\n');
                        for (int jx = 0; jx < dataInfo.Length; jx++)
                        {
                            writer.WriteLine(dataInfo[jx]);
                        }
                    }
                }
            }

            // Close flushes the writer; otherwise the copy below could read an incomplete file.
            writer.Close();
            File.Copy(tmpPath, outPath, true);
        }

        /// <summary>
        /// Returns the header quantity ordered for a sheet kind; any value outside the three kinds
        /// gives 0.
        /// </summary>
        public int getCopyCount(PJSHEET type, CopyRequestHeaderInfo header)
        {
            int retInt = 0;

            if (type == PJSHEET.ALL)
            {
                retInt = header.BUSU_ALL;
            }
            else if (type == PJSHEET.SIJI)
            {
                retInt = header.BUSU_SHIJISHO;
            }
            else if (type == PJSHEET.BUHINHYO)
            {
                retInt = header.BUSU_BUHINHYO_SHIJISHO;
            }
            return retInt;
        }

        /// <summary>
        /// プレビュー処理
        /// </summary>
        public void print(DmsBaseForm frm
            , CopyRequestHeaderInfo header
            , BindingList<CopyRequestMeisaiInfo> meisai
            , string _recordId_CopyRequest
            , string _kaiteiNo
            , bool genzukoFlg
            )
        {
            // The selected product kind is stored on the live header before copying, and
            // SelectedValue must be non-null for ToString.
            header.PRODUCT_KBN_ID = (((DmsComboBox)GetControl("Cmb_ProductKbn")).SelectedValue).ToString();
            header.PRODUCT_KBN_VALUE = ((DmsComboBox)GetControl("Cmb_ProductKbn")).Text;

            // The date conversion below works on a deep copy, so the live header keeps its display
            // format.
            var headerData = header.getDeepCopy();

            //日付型への変換
            headerData.HAKKO_DATE = DateTime.Parse(header.HAKKO_DATE).ToString("yyyyMMddHHmmss");
            // DateTime.Parse uses the current culture and throws on text it cannot read. Both
            // dates go to the server as yyyyMMddHHmmss.
            headerData.KIBO_NOKI = DateTime.Parse(header.KIBO_NOKI).ToString("yyyyMMddHHmmss");

            // プレビュー処理API呼び出し
            using (DmsWebRequest web = new DmsWebRequest(frm))
            {
                web.WebAPI = WebAPIDefine.OSC_SELROZO_FILE_WRITE;

                web.ProcName = DmsLanguage.GetText(LabelId.OUTPUT);
                web.ProcId = ProcDefine.CopyRequestPreview;
                web.SetParams(JSON_REQ.CopyRequestHeaderInfo.ToString(), headerData);
                web.SetParams(JSON_REQ.CopyRequestMeisaiList.ToString(), meisai);
                web.SetParams(JSON_REQ.ProcType.ToString(), REQUEST_PROC_TYPE.PREVIEW.ToString());

                // The preview PDF is saved under the hidden PDF path with a name stamped to the
                // second. Previews made in different seconds do not overwrite each other.
                DmsRecordFile rec = new DmsRecordFile();
                rec.SetHiddenPath();
                // プレビュー処理で作成されたPDFパスを取得する
                string tmpPath = rec.Hidden_PdfPath + Path.DirectorySeparatorChar + "Preview_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".pdf";
                Task<bool> result = web.DoDownload(Path.GetDirectoryName(tmpPath), Path.GetFileName(tmpPath), true);
                if (false != result.Result)
                {

                    // A revision text that does not parse gives 0, because TryParse sets its out
                    // value to 0 on failure.
                    int intKaiteiNo = 0;
                    int.TryParse(_kaiteiNo, out intKaiteiNo);

                    List<DmsPrintItem> printItems = new List<DmsPrintItem>();
                    DmsPrintItem printItem = new DmsPrintItem
                    {
                        RECORD_ID = _recordId_CopyRequest,
                        KAITEI_NO = intKaiteiNo,
                        FilePath = Path.GetDirectoryName(tmpPath) + Path.DirectorySeparatorChar + Path.GetFileName(tmpPath)
                    };

                    printItems.Add(printItem);

                    // Printing happens only when the download succeeded; a failed download prints
                    // nothing.
                    DmsPrint.PrintPdf(printItems);
                }
            }
        }

        /// <summary>
        /// 作業指令書情報の部数実績情報を更新する
        /// </summary>
        /// <param name="header"></param>
        public void updateBusuZumi(CopyRequestHeaderInfo header)
        {

            // 情報取得
            using (DmsWebRequest web = new DmsWebRequest(frm))
            {
                web.WebAPI = WebAPIDefine.OSC_SELROZO_COPY_REQUEST;
                web.ProcName = DmsLanguage.GetText(LabelId.SAKUSEI);
                web.ProcId = ProcDefine.CopyRequest;
                web.SetParams(JSON_REQ.ProcType.ToString(), REQUEST_PROC_TYPE.UPDATE_BUSU_ZUMI.ToString());
                web.SetParams(TBW_COPY_REQUEST_HEADER_N.COPY_REQUEST_NO.ToString(), header.COPY_REQUEST_NO);
                // Sends the completed count as shown in Txt_CompletePrintBusu, which doOutput
                // updates when addComp is set, so this call follows such an output.
                web.SetParams(TBW_COPY_REQUEST_HEADER_N.BUSU_ZUMI.ToString(), ((DmsTextBox)GetControl("Txt_CompletePrintBusu")).Text);

                Task<bool> result = web.DoPostAsync(true);
                if (false != result.Result)
                {
                    if (!string.IsNullOrWhiteSpace(web.ResMessageId))
                    {
                        //中断メッセージ表示  出力依頼内容はサーバ側で戻して折り。このタイミングで再採番が走るのはよろしくないため。
                        return;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 登録処理
        /// </summary>
        public void registNyuko(string dataKbn)
        {
            GP0003_DialogScan dialog = new GP0003_DialogScan();

            // The data kind is handed to the dialog before it opens. ShowDialog is modal, so this
            // method returns only when the dialog closes.
            dialog.DATA_KBN = dataKbn;
            dialog.ShowDialog();
        }

        /// <summary>
        /// Spread上にコピー列をペーストする
        /// </summary>
        /// <param name="wkSheet"></param>
        public void spreadPaste(
            DmsBaseForm frm,
            CopyRequestHeaderInfo header,
            BindingList<CopyRequestMeisaiInfo> meisai,
            SheetView wkSheet,
            Dictionary<string, int> colIdxList)
        {

            // Pasting starts at the active cell and moves down one row per clipboard line;
            // firstColIdx1 keeps the starting column for each new line.
            int rowIdx = wkSheet.ActiveRowIndex;
            int colIdx = wkSheet.ActiveColumnIndex;
            int firstColIdx1 = wkSheet.ActiveColumnIndex;
            string[] lines;
            string[] cells;

            int zubanIdx = colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()];
            int sagyoIdx = colIdxList[COLUMNS_MEISAI_INFO.SAGYO.ToString()];

            // The same patterns as checkZuban and checkSagyo. A pasted value that fails becomes an
            // empty cell instead of raising an error.
            string zuban = "^[A-Z0-9\\-]*$";
            string sagyo = "^[-A-Z]*$";

            // A paste only starts in the ZUBAN or SAGYO column; anywhere else nothing happens.
            if (firstColIdx1 != zubanIdx && firstColIdx1 != sagyoIdx)
            {
                return;
            }

            // 追加する行数を確認し、足りなければ行追加を行う
            IDataObject data = Clipboard.GetDataObject();
            //フォーマットがUnicodeテキストか調べる
            if (data.GetDataPresent(DataFormats.Text))
            {
                //Unicodeテキストで取得する
                string text = (string)data.GetData(DataFormats.Text);

                // A trailing CRLF is dropped first so that it does not yield an extra empty line.
                string strTmp = text.EndsWith("\r\n") ? text.Remove(text.Length - 2) : text;
                // For example, "AB-1\tX\r\nCD-2\tY\r\n" pasted at the ZUBAN cell of row 4 gives
                // two lines, and rows 4 and 5 get their ZUBAN and SAGYO values.
                lines = strTmp.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                for (int ix1 = 0; ix1 < lines.Length; ix1++)
                {
                    string line = lines[ix1];
                    cells = line.Split(new string[] { "\t" }, StringSplitOptions.None);

                    // From the SAGYO column only single-cell lines are taken; from the ZUBAN
                    // column, lines of one or two cells are taken and wider ones are skipped. A
                    // skipped line does not advance the row, so the next line lands on the same
                    // row.
                    if (colIdx == sagyoIdx && cells.Length > 1)
                    {
                        continue;
                    }

                    if (cells.Length > 2)
                    {
                        continue;
                    }

                    for (int idx2 = 0; idx2 < cells.Length; idx2++)
                    {
                        // The second cell of a line goes one column to the right of the first.
                        if (idx2 != 0)
                        {
                            // カーソルの列番情報を足して、データスプレッドの列番を見えるようにする。
                            colIdx = colIdx + 1;
                        }

                        string cellValue = cells[idx2];

                        if (colIdx == zubanIdx)
                        {
                            if (!Regex.IsMatch(cells[idx2], zuban))
                            {
                                cellValue = "";
                            }
                        }

                        if (colIdx == sagyoIdx)
                        {
                            if (!Regex.IsMatch(cells[idx2], sagyo))
                            {
                                cellValue = "";
                            }
                        }

                        // 不足があったら、バインド情報を追加する。
                        if (meisai.Count == rowIdx)
                        {
                            // A row is appended when pasting runs past the end of the list.
                            meisai.Add(new CopyRequestMeisaiInfo());
                        }
                        wkSheet.Cells[rowIdx, colIdx].Value = cellValue;

                        // The active cell moves to each written cell because getDocumentInfo works
                        // on the active cell. getOriginData is not called here, so the comparison
                        // uses whatever drawingInfoBefore holds, which is null after a
                        // ZUBAN-column call.
                        wkSheet.ActiveColumnIndex = colIdx;
                        wkSheet.ActiveRowIndex = rowIdx;
                        // Each pasted cell triggers its own lookup through getDocumentInfo, which
                        // may also append a blank row when the last row gets filled.
                        getDocumentInfo(frm, wkSheet, colIdxList, header, meisai, false);
                    }
                    // Only here does the row advance, and the column returns to the starting one
                    // for the next line.
                    rowIdx++;
                    colIdx = firstColIdx1;
                }
            }
        }
    }
}
