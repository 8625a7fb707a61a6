using System;
using System.Windows.Forms;

using FarPoint.Win.Spread;

using DrawingManagementCommon;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Node;
using DrawingManagementCommon.Files;

using DrawingManagementParking.Const;
using DrawingManagementParking.Files;


namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 製作指示書画面
    /// </summary>
    public partial class GP0002_Shijisho : DmsBaseForm
    {
        #region 〔列挙型定義〕

        /// <summary>
        /// 製作指示書ヘッダ部列挙
        /// </summary>
        private enum SHIJISHO_HEADER
        {
            /// <summary> 製品区分</summary>
            SEIHIN_KBN_NAME = 0,
            /// <summary> 文書種類</summary>
            BUNSHO_SHURUI_NAME = 1,
            /// <summary> 参照図枠PDFパス1</summary>
            LOCAL_FILE_PATH1 = 2,
            /// <summary> 参照図枠PDFパス2</summary>
            LOCAL_FILE_PATH2 = 3,
            /// <summary> 参照図枠PDFパス3</summary>
            LOCAL_FILE_PATH3 = 4,
            /// <summary> 参照図枠PDFパス4</summary>
            LOCAL_FILE_PATH4 = 5,
            /// <summary> 参照図枠PDFパス5</summary>
            LOCAL_FILE_PATH5 = 6,
            /// <summary> 前回配信グループ</summary>
            MAILE_HAISHIN_GROUP_NAME = 7,
        }

        /// <summary>
        /// 製作指示書明細部列挙
        /// </summary>
        private enum SHIJISHO_MEISAI
        {
            /// <summary> 図番</summary>
            ZU = 0,
            /// <summary> 行削除可能か</summary>
            ROW_DEL_FLG_VIEW = 1,
            /// <summary> 行追加可能か</summary>
            ROW_ADD_FLG_VIEW = 2,
            /// <summary> 手配取消可能か</summary>
            TEHAI_TORIKESHI_FLG_VIEW = 3,
            /// <summary> RECORD_ID</summary>
            RECORD_ID_MEISAI = 4,
            /// <summary> 表示No</summary>
            SORT_NO_GAMEN = 5,
            /// <summary> 図番情報取得可能か</summary>
            ZUBAN_INFO_GET_FLG = 6,
            /// <summary> 削除指示ﾏｰｸ</summary>
            DALETE_MARK = 7,
            /// <summary> ｸﾞﾙｰﾋﾟﾝｸﾞ</summary>
            GROUPING = 8,
            /// <summary> 文書種類</summary>
            BUNSHO_SHURUI = 9,
            /// 帳票強化ＰＢ対応 BEGIN
            /// <summary>秘密区分</summary>
            SECURITY = 10,
            /// <summary>ファイル保存結果</summary>
            FILE_FLG = 11,
            /// 帳票強化ＰＢ対応 END
            /// <summary>図番の最新版の属性改訂No</summary>
            ZOKUSEI_KAITEI_NO = 12,
        }

        /// <summary>
        /// 図番情報ListView
        /// </summary>
        private enum GET_ZOKUSEI_RESPONSE_PARAMETERS_ZUBAN_ZOKUSEI_LIST
        {
            /// <summary> RECORD_ID</summary>
            RECORD_ID = 0,
            /// <summary>改訂No</summary>
            KAITEI_NO,
            /// <summary>品名</summary>
            HINMEI,
            /// <summary>組図番</summary>
            KUMIZU_ZUBAN,
            /// <summary>組作業名</summary>
            KUMIZU_SAGYO,
            /// <summary> 登録区分</summary>
            DOC_TYPE,
            /// <summary>秘密区分</summary>
            SECURITY,
            /// <summary>ファイル取得結果</summary>
            FILE_FLG,
            /// <summary>属性改訂No</summary>
            ZOKUSEI_KAITEI_NO = 8,
        }

        /// <summary>
        /// 読込処理Request Parameters用列挙型
        /// </summary>
        private enum LOAD_REQ_PARAMS
        {
            /// <summary>処理区分</summary>
            ProcType = 0,
            /// <summary>処理名</summary>
            ProcName,
        }

        /// <summary>
        /// 照会ページ、読込処理Response Parameters用列挙型
        /// </summary>
        /// <remarks>
        /// 図番情報（実績リスト）の項番の列挙型を追加しています。
        /// </remarks>
        private enum LOAD_RES_PARAMS
        {
            /// <summary> 製品情報リスト</summary>
            SeihinList = 0,
            /// <summary>不具合情報リスト</summary>
            BadCodeList,
            /// <summary>文書情報リスト</summary>
            BunshoList,
            /// <summary>雛形ファイルリスト</summary>
            TemplateFileList,
            /// <summary>保存リスト</summary>
            KeepList,
            /// <summary>製作指示書ヘッダ情報</summary>
            ShijishoHeader,
            /// <summary>製作指示書明細情報</summary>
            ShijishoMeisai,
            /// <summary>通信パラメータ</summary>
            /// <remarks>詳細は製作指示書の【機能設計】製作指示書 通信パラメータ</remarks>
            Record,
            /// <summary>作番</summary>
            Sakuban,
            /// <summary>明細情報</summary>
            OrderList,
            /// <summary> 工事指令書判定</summary>
            KoumuFlg,
            /// <summary>前回配信グループ</summary>
            MaileHaishinGroupList,
            /// <summary>ファイル情報リスト</summary>
            MainFileInfo,
            /// <summary>図番情報（実績リスト）</summary>
            ZenkaitiValue,
            /// <summary>図番情報（前回配信リスト）</summary>
            MaileZenkaitiValue
        }

        /// <summary>
        /// 検索処理Request Parameters用列挙型
        /// </summary>
        private enum SEARCH_REQ_PARAMS
        {
            /// <summary>処理区分</summary>
            ProcType = 0,
            /// <summary>処理名</summary>
            ProcName,
        }

        /// <summary>
        /// ListViewのプロパティに対するインデックス
        /// </summary>
        private enum ListConfIdx
        {
            /// <summary>ラベルID</summary>
            LIST_LABEL_ID = 0,
            /// <summary>結びつけ先カラム名</summary>
            LIST_BIND_ID,
            /// <summary>幅</summary>
            LIST_WIDTH,
            /// <summary>表示・非表示</summary>
            LIST_VISIBLE,
            /// <summary>水平方向の文字揃え指定用</summary>
            LIST_HORIZONATAL_ALIGNMENT,
            /// <summary>IME指定用</summary>
            LIST_IME_MODE
        }

        /// <summary>
        /// 水平方向の文字揃え
        /// </summary>
        private enum HORIZONATAL_ALIGNMENT
        {
            /// <summary>左寄せ</summary>
            LEFT = 0,
            /// <summary>中央揃え</summary>
            CENTER,
            /// <summary>右寄せ</summary>
            RIGHT,
        }

        /// <summary> 可視/非可視</summary>
        private static class VISIBLE
        {
            /// <summary> 可視</summary>
            public const string ON = "1";
            /// <summary> 非可視</summary>
            public const string OFF = "0";
        }

        /// <summary> IME</summary>
        private static class IME_MODE
        {
            /// <summary> ON</summary>
            public const string ON = "ON";
            /// <summary> OFF</summary>
            public const string OFF = "OFF";
        }

        /// <summary>
        /// 処理区分
        /// 製作指示書の【通信パラメータ一覧】製作指示書.ProcTypeプロパティを参照
        /// </summary>
        private enum PROC_TYPE
        {
            /// <summary>新規登録読込処理</summary>
            LOAD_INS = 0,
            /// <summary>更新読込処理</summary>
            LOAD_UPD,
            /// <summary>製品名取得</summary>
            GET_SEIHIN_NAME,
            /// <summary>採番</summary>
            SAIBAN,
            /// <summary> DB登録処理・PDF作成処理・照会ページのPDF作成処理共通</summary>
            /// <remarks><see cref="LOAD_UPD_REQUEST_PARAMETERS" />と<see cref="SIYO_IMPORT_REQUEST_PARAMETERS" />と<see cref="PDF_PREVIEW_REQUEST_PARAMETERS" />と<see cref="SAVE_REQUEST_PARAMETERS" />を参照</remarks>
            SIYO_IMPORT,
            /// <summary>部品表展開処理</summary>
            /// <remarks><see cref="LOAD_UPD_REQUEST_PARAMETERS" />を参照</remarks>
            EXPAND_BUHINHYO,
            /// <summary>属性情報取得</summary>
            GET_ZOKUSEI,
            /// <summary>本番化完了メールサムネイル画像取得処理</summary>
            GET_MAKER,
            /// <summary>部品リスト取得</summary>
            GET_BUHINHYO,
            /// <summary>ビフォア取得</summary>
            BIFU_UPDATE,
            /// <summary>照会ページの雛形ファイルダウンロード</summary>
            TEMPLETE_FILE_DOWNLOAD,
            /// <summary>照会ページの制作指示書ファイルダウンロード</summary>
            SEISAKU_SHIJI_FILE_DOWNLOAD,
            /// <summary>照会ページの制作指示書ファイルダウンロード</summary>
            SEISAKU_SHIJI_FILE_DOWNLOAD_PDF,
            /// <summary>一時保存処理</summary>
            SAVETEMP,
            /// <summary>登録処理</summary>
            SAVE
        }

        /// <summary>
        /// 製作指示書読込処理Request Parameters用列挙型
        /// </summary>
        private enum LOAD_UPD_REQUEST_PARAMETERS
        {
            /// <summary>処理区分</summary>
            ProcType = 0,
            /// <summary>処理名</summary>
            ProcName = 1,
            /// <summary>レコードID</summary>
            RecordId,
            /// <summary>製作指示No</summary>
            ShijishoNo,
        }

        /// <summary>
        /// 採番Request Parameters用列挙型
        /// </summary>
        private enum SAIBAN_REQUEST_PARAMETERS
        {
            /// <summary>処理区分</summary>
            ProcType = 0,
            /// <summary>処理名</summary>
            /// <remarks>「採番」で固定</remarks>
            ProcName,
            /// <summary>製品区分_コード</summary>
            /// <remarks>※【機能設計】製作指示書【機能設計補足】・製作指示書の遷移⇒03:部品表の取込への遷移を参照</remarks>
            SeihinKbnId,
            /// <summary>製品区分名称</summary>
            SeihinKbnName,
            /// <summary>文書種類_コード</summary>
            /// <remarks>※【機能設計】製作指示書【機能設計補足】・製作指示書の遷移⇒03:部品表の取込への遷移を参照</remarks>
            BunshoShuruiId,
            /// <summary>文書種類名</summary>
            BunshoShuruiName,
            /// <summary>作番</summary>
            Sakuban,
            /// <summary>間口番</summary>
            Magoban,
        }

        /// <summary>
        /// 採番Response Parameters用の作番用列挙型
        /// </summary>
        private enum SAIBAN_RESPONSE_PARAMETERS_SAKUBAN
        {
            /// <summary>型式</summary>
            KATASHIKI = 0,
            /// <summary>製品台数</summary>
            SEIHIN_DAISU,
            /// <summary>納入先</summary>
            NONYU_SAKI,
            //<summary>品名</summary>
            KOMOKU_NAME
        }

        /// <summary>
        /// 採番Response Parameters用列挙型
        /// </summary>
        private enum SAIBAN_RESPONSE_PARAMETERS
        {
            /// <summary>作番</summary>
            Sakuban = 0,
            /// <summary>工事指令書情報リスト</summary>
            OrderList,
            /// <summary>レコードID</summary>
            Record_ID,
            /// <summary>製作指示No</summary>
            Shijisho_No
        }

        /// <summary>
        /// インポート処理Request Parameters用列挙型
        /// </summary>
        private enum SIYO_IMPORT_REQUEST_PARAMETERS
        {
            /// <summary>処理区分</summary>
            ProcType = 0,
            /// <summary>処理名</summary>
            ProcName,
            /// <summary>製作指示No</summary>
            ShijishoNo,
            /// <summary>作番</summary>
            Sakuban,
            /// <summary>間口番</summary>
            Magoban,
            /// <summary>依頼担当者コード</summary>
            Iraitantocode,
            /// <summary>依頼担当者名</summary>
            Iraitanto,
            /// <summary>依頼日</summary>
            Iraiday,
            /// <summary>営業所コード</summary>
            Eigyoshocode,
            /// <summary>得意先名</summary>
            Bkname,
            /// <summary>売上月</summary>
            Uriagetuki,
            /// <summary>号機</summary>
            Seqno,
            /// <summary>警告無視フラグ</summary>
            WarningOKFlg,
            /// <summary>製作指示書ステータス</summary>
            Status
        }

        /// <summary>印刷プレビュー用MedianaPDFControlコンストラクタのpdfObjを作成するため</summary>
        private enum PDF_PREVIEW_REQUEST_PARAMETERS
        {
            /// <summary>処理区分</summary>
            ProcType = 0,
            /// <summary>処理名</summary>
            ProcName,
            /// <summary>ヘッダ</summary>
            header,
            /// <summary>明細部</summary>
            meisai
        }

        /// <summary>
        /// インポート読込処理Response Parameters用列挙型
        /// </summary>
        private enum SIYO_IMPORT_RESPONSE_PARAMETERS
        {
            /// <summary>明細情報リスト</summary>
            OrderMeisai = 0
        }

        /// <summary>
        /// 制作指示書先付データ登録処理 管理区分定数
        /// </summary>
        /// <remarks>
        /// 製作指示書の【機能設計】製作指示書 通信・Parameters一覧⇒先付反映するボタン定義を参照
        /// </remarks>
        private static class SHONIN_STATUS
        {
            /// <summary> 承認ステータス：未承認</summary>
            public const string MI_SHONIN = "0";

            /// <summary> 承認ステータス：承認中</summary>
            public const string SHONIN_CHU = "1";

            /// <summary> 承認ステータス：承認済み</summary>
            public const string SHONIN_ZUMI = "2";
        }

        /// <summary>
        /// 制作指示書先付データ登録処理登録区分定数
        /// </summary>
        private static class TOUROKU_KBN
        {
            /// <summary> 新規</summary>
            public const string SHINKI = "0";

            /// <summary> 一時保存</summary>
            public const string ICHIJI_HOZON = "1";

            /// <summary> 登録済み</summary>
            public const string TOROKU_ZUMI = "2";
        }

        /// <summary> Excel取込過去データ用 「番号」</summary>
        private static class SIJISHO_EXCEL
        {
            /// <summary> 「番号」 </summary>
            public const string KOUBAN = "No.";
        }

        /// <summary>
        /// 文書保存処理Request Parameters用列挙型
        /// </summary>
        private enum SAVE_REQUEST_PARAMETERS
        {
            /// <summary>処理区分</summary>
            ProcType = 0,
            /// <summary>処理名</summary>
            ProcName,
            /// <summary>製作指示書ヘッダ</summary>
            shijiShoHeader,
            /// <summary>製作指示書明細部</summary>
            shijiShoMeisai
        }

        /// <summary>
        /// 文書保存処理Response Parameters用列挙型
        /// </summary>
        private enum SAVE_RESPONSE_PARAMETERS
        {
            /// <summary>エラーレコード配列</summary>
            ErrorRecords = 0
        }

        /// <summary>
        /// 曽々付清菓情報登録処理Request Parameters用列挙型
        /// </summary>
        private enum SONAETSUKE_UPDATE_REQUEST_PARAMETERS
        {
            /// <summary>処理区分</summary>
            ProcType = 0,
            /// <summary>処理名</summary>
            ProcName,
            /// <summary>枝番／図番付属明細</summary>
            ShijiShoMeisai
        }

        /// <summary>
        /// 曽々付清菓情報登録処理Response Parameters用列挙型
        /// </summary>
        private enum SONAETSUKE_UPDATE_RESPONSE_PARAMETERS
        {
            /// <summary>エラーレコード配列</summary>
            ErrorRecords = 0,
            /// <summary>枝番／図番付属明細</summary>
            responseShijiShoMeisai
        }

        #endregion
    }
}
