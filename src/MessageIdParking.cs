namespace DrawingManagementParking
{
    /// <summary>
    /// Message_IDのPK定義クラス
    /// </summary>
    public class MessageIdParking
    {
        #region I:情報メッセージ Information Message


        #region P:駐車場システム情報 Parking System Information

        /// <summary>IP0001.2段階認証を実施したことを利用者に伝えるメッセージ</summary>
        public const string LOGIN_NEED_2FA_AUTH = "IP0001";
        /// <summary>IP0002.パスワード有効期限終了を通知するログイン時メッセージ</summary>
        public const string NOTIFY_PASS_YUKO_KIGEN = "IP0002";
        /// <summary>IP0003.標本系番検証後発行「ERP連携処理について。終了後に図面更新確認機能で確認して発行処理を行ってください」</summary>
        public const string NOTIFY_CHECK_PUBLISH_AFTER_SAIBAN = "IP0003";
        /// <summary>IP0004.システム除外：指定除外成功した場合に使用する「～に対して、除外が成功しました。」</summary>
        public const string SUCCESS_EXCLUDE = "IP0004";
        /// <summary>IP0005.一部をチェックイン済みの際に表示</summary>
        public const string DISP_LAST_APPROVED_DATA = "IP0005";
        /// <summary>IP0006.任意フォルダダウンロード完了メッセージ</summary>
        public const string INFO_ARBITRARYFOLDER_DOWNLOAD = "IP0006";
        /// <summary>IP0007.拡大処理で以下の理由により最大値でセットされたことを利用者に伝えるメッセージ
        ///「次回から、拡大率の指定を可能な限り減らしてください。」</summary>
        public const string INFO_ZOOM_TO_MAXIMUM_LIMIT = "IP0007";
        #endregion

        #endregion

        #region E:エラーメッセージ Error Message


        #region P:駐車場システム エラーメッセージ Parking System Error Message

        /// <summary>
        /// EP0001.手配数更新モジュール異常
        /// </summary>
        public const string TEHAI_UPDATE_ERROR = "EP0001";

        /// <summary>
        /// EP0002.社外認証有効ユーザーのメールアドレス未登録
        /// </summary>
        public const string ERROR_NOT_EMAIL_FOR_NINSHO = "EP0002";

        /// <summary>
        /// EP0003.認証コード一致チェック
        /// 認証コード不一致
        /// </summary>
        public const string AUTH_CODE_NO_MATCH = "EP0003";

        /// <summary>
        /// EP0004.認証コード一致チェック
        /// 認証コード不一致（回数超過）
        /// </summary>
        public const string AUTH_CODE_LIMIT_EXPIRED = "EP0004";
        
        /// <summary>
        /// EP0006.新規登録　データ区分未選択
        /// </summary>
        public const string ERROR_REGISTER_DATAKBN = "EP0006";

        /// <summary>
        /// EP0007.新規登録　配図未登録
        /// </summary>
        public const string ERROR_REGISTER_HAIZU = "EP0007";

        /// <summary>EP0015 管理No入力エラーメッセージ「管理Noを入力できません。」</summary>
        public const string ERROR_KANRI_NO_INPUT_NG = "EP0015";

        /// <summary>
        /// EP0017.スライドプレビュー
        /// 表示切替時に管理Noが未入力
        /// </summary>
        public const string ERROR_ENTER_KANRI_NO = "EP0017";

        /// <summary>
        /// EP0018.スライドプレビュー　切り替え時に画面:052のプレビューボタンを未押下
        /// </summary>
        public const string ERROR_NOT_YET_PREVIEW = "EP0018";

        /// <summary>
        /// EP0019.処理対象となる図面が見つかりません。
        /// </summary>
        public const string TEMP_FILE_NOT_EXIST = "EP0019";
        
        /// <summary>
        /// EP0020.検索種別による一時保存件数制限をオーバーした場合「下記件数以上は表示できません。：[max_num]」
        /// </summary>
        public const string ERROR_SEARCH_TAB_LIMIT = "EP0020";

        //EP0021 削除（図面一覧自動選択エラー.アラートとして表示すると挙動がおかしくなるため、メッセージラベルに差し替え)

        //EP0022 削除（図面一覧履歴エラー .アラートとして表示すると挙動がおかしくなるため、メッセージラベルに差し替え)

        //EP0023 削除（図面表示シートエラー .アラートとして表示すると挙動がおかしくなるため、メッセージラベルに差し替え)

        //EP0024 削除（ファイル再取得メッセージ .アラートとして表示すると挙動がおかしくなるため、メッセージラベルに差し替え)

        /// <summary>
        /// EP0025.以前のパスワードは使用できません
        /// </summary>
        public const string ERROR_NOT_USE_PAST_PASSWORD = "EP0025";

        /// <summary>
        /// EP0026.システム島ログイン除外
        /// </summary>
        public const string ERROR_PASSWORD_IMPUT_FORMAT = "EP0026";

        /// <summary>
        /// EP0027.ログイン除外ユーザの為、ログインできません。
        /// </summary>
        public const string ERROR_NOT_LOGIN_LOCK_USER = "EP0027";

        /// <summary>
        /// EP0029.2段階認証
        /// メールアドレス確認後、ユーザー情報取得エラーの時
        /// </summary>
        public const string ERROR_GET_USER_INFO_ON_2FA = "EP0029";
        //EP0028 欠番

        /// <summary>
        /// EP0030.タブ：確認履歴　確認結果
        /// </summary>
        public const string ERROR_NOT_RIREKI = "EP0030";

        /// <summary>
        /// EP0031.図面一覧[Ctrl] + [C]押下（管理No未選択）
        /// </summary>
        public const string ERROR_NOT_CLIPBOARD = "EP0031";

        /// <summary>
        /// EP0032.個々の管理No取り出しができない時
        /// </summary>
        public const string ERROR_NOT_CHECKIN = "EP0032";

        /// <summary>
        /// EP0033.面情報検索で表示件数100を超えた場合
        /// </summary>
        public const string ERROR_MAX_DISPLAY_COUNT = "EP0033";

        /// <summary>
        /// EP0034.明細NGの標番が蓋部品表から確定される場合にと使用
        /// </summary>
        public const string ERROR_HAS_NG_ZUBAN_ON_MEISAI = "EP0034";

        /// <summary>
        /// EP0035.修正履歴引用の対象の場合に図面処理イメージタブで使用
        /// </summary>
        public const string ERROR_NOT_REVISIONHISTORY = "EP0035";

        //EP0036 欠番

        /// <summary>EP0037.画面:009 編集ファイル/格納ファイルダウンロード：未選択</summary>
        public const string ERROR_NOT_CONFIRM_FILE_DOWNLOAD = "EP0037";

        /// <summary>EP0038.明細ルールの修正[]文字禁止</summary>
        public const string ERROR_ALPHA_MINUS = "EP0038";

        /// <summary>EP0039.未登録の「図面出力-ファイルスイート」から修正処理に進んだ場合</summary>
        public const string NO_SUETSUKE = "EP0039";

        /// <summary>EP0040.図面一覧から「ひも付編集」実行時、対象図面が他ユーザチェックアウト済の場合</summary>
        public const string ERROR_CHECKEDOUT_NOTCHECKIN = "EP0040";

        /// <summary>EP0041.改訂No空白では新規発行を行えません</summary>
        public const string ERROR_NOT_KAITEI_NO = "EP0041";

        /// <summary>EP0042.指示区分が最上位「15」、最下位「05」以外の場合</summary>
        public const string ERROR_NOT_SHIJI_KBN = "EP0042";
        
        /// <summary>EP0043.入力文字列を元に、入力ルールを適用されている情報と照合しエラーが発
        /// 生した場合に表示(ここで指定するエラーメッセージはコントロールプロパティに「
        /// ルール名_試験部名_図面明細名_項目列名_TYPENAME」のカスタムプロパティを伴って
        /// いる。)</summary>
        public const string ERROR_INPUT_RULE = "EP0043";

        /// <summary>EP0044.入力エラー</summary>
        public const string ERROR_INPUT_ONE_SIDE = "EP0044";

        /// <summary>EP0045.【ファイルセット：{0}】の属性複数を外部検索した結果から先頭の値を取得し
        /// ましたが、受け渡しファイルが無い条件です。条件を見直してください。</summary>
        public const string DO_ZOKUSEI_SEARCH = "EP0045";

        /// <summary>EP0046.構成変更タブで行追加した際に、表全体の最大表示行数を超えた場合</summary>
        public const string ERROR_ROW_CNT_EXCEED = "EP0046";

        /// <summary>EP0047.【図面一覧】作業指示タブにて、標番未入力の行が存在する状態での＜発行＞</summary>
        public const string ERROR_HAS_EMPTY_SAGYO_ZUBAN = "EP0047";

        /// <summary>EP0048.【クライアント変換】ファイルセット{0}には変換プログラムが設定されていません.</summary>
        public const string ERROR_CLIENT_CONVERT = "EP0048";

        /// <summary>EP0049.変換PGファイル:ConvertProgram.exeが見つかりません.</summary>
        public const string NO_CONVERT_PG_PATH = "EP0049";

        /// <summary>EP0050.スクリプトファイルが存在しません.</summary>
        public const string NO_CONVERT_SCRIPT_FILE = "EP0050";

        /// <summary>EP0051.プロットファイルが存在しません.</summary>
        public const string NO_CONVERT_PLOT_FILE = "EP0051";

        /// <summary>EP0052.クライアント変換エラー「AutoCAD起動関連のエラー」（続けるボタン有りのメッセージボックス）</summary>
        public const string NO_AUTOCAD = "EP0052";

        /// <summary>EP0053.数量未入力</summary>
        public const string ERROR_NO_INPUT_SURYO = "EP0053";

        //EP0060 削除（起動メッセージ必須項目未入力エラー）

        //EP0061 削除（起動メッセージカラムラベル取得エラー）

        //EP0062 削除（起動メッセージビューのアイテムラベルが未登録エラー）

        //EP0063 削除（起動メッセージロック情報の取得エラー）

        //EP0064 削除（起動メッセージオフラインフォルダ作成エラー）

        //EP0065 削除（起動メッセージDBMS 接続エラー）

        //EP0066 削除（起動メッセージシステムビュー定義エラー

        /// <summary>EP0054選択エリアを最大表示エリアまで、表示できませんでした</summary>
        public const string NG_PART_ZOOM_MAX = "EP0054";
        #endregion

        #endregion

        #region Q:選択メッセージ Question Message


        #region P:駐車場システム 選択メッセージ Parking System Question Message
        /// <summary>
        /// QP0001.手配情報取り込み
        /// </summary>
        public const string CONFIRM_IMPORTED_TEHAI = "QP0001";

        /// <summary>
        /// QP0002.手配メール送信
        /// </summary>
        public const string CONFIRM_TEHAI_MAIL_CHECK = "QP0002";

        /// <summary>
        /// QP0003.手配情報作業指示書登録
        /// </summary>
        public const string CONFIRM_IMPORTED_SHIJISHOZUNMI = "QP0003";

        /// <summary>
        /// QP0004.【図面一覧】作業指示タブ「削除」ボタン
        /// </summary>
        public const string CONFIRM_DELFROMWORK = "QP0004";

        /// <summary>
        /// QP0005.手配情報取り込みを行う
        /// </summary>
        public const string CONFIRM_IMPORTED_GAMEN = "QP0005";
        
        /// <summary>
        /// QP0006.パスワードリセット
        /// </summary>
        public const string CONFIRM_PASSWORDRESET = "QP0006";

        /// <summary>
        /// QP0007.退職者チェックアウト解除実行
        /// </summary>
        public const string CONFIRM_DEL_EX_USER_CHECKOUT = "QP0007";

        /// <summary>
        /// QP0008.訂正図面作成
        /// </summary>
        public const string CONFIRM_CORRECTION_FILE = "QP0008";

        /// <summary>QP0010 更新前後のリビジョン不一致</summary>
        public const string CONFIRM_MISMATCH_REVISION = "QP0010";

        /// <summary>QP0011 明細の差が許容範囲外</summary>
        public const string CONFIRM_DELTA_NO = "QP0011";

        /// <summary>QP0012 「事業本部コード」を設定していない場合に設定</summary>
        public const string CONFIRM_NO_ADD_BUSU = "QP0012";

        /// <summary>QP0013 システム終了</summary>
        public const string CONFIRM_END_SYSTEM = "QP0013";

        /// <summary>QP0014 図面処理のローカルに図面がある状態でのキャンセル処理</summary>
        public const string CONFIRM_CHECKOUT_CANCEL = "QP0014";

        /// <summary>QP0015.図面処理の拡大モード終了時の 保存メッセージ </summary>
        public const string PLINT_PAGE_SAVE = "QP0015";

        /// <summary>QP0016 数量が0で構成変更を実施した場合</summary>
        public const string CONFIRM_SURYO_ZERO = "QP0016";

        /// <summary>QP0017 【ファイルセット新規表示】【プレビュー表示】明細表示についてリセット
        /// して良いのかを確認する場合 
        /// </summary>
        public const string CONFIRM_RESET_MEISAI_TENKAI = "QP0017";
        #endregion

        #endregion

        #region S:ステータスメッセージ Status Message

        #region P:駐車場夜間取込み ステータスメッセージ

        /// <summary>
        /// SP0001.取込対象各システムから対象となるレコードを取得を開始したことを表すメッセージ
        /// </summary>
        public const string STATUS_GET_CONVERT_TARGET = "SP0001";

        /// <summary>
        /// SP0002.夜間図面アップロードツール
        /// 変換対象ファイルをローカルにダウンロードを完了したことを表すメッセージ
        /// </summary>
        public const string STATUS_DOWNLOAD_CONVERT_TARGET = "SP0002";

        /// <summary>
        /// SP0003.夜間図面アップロードツール
        /// 変換処理を行っていることを表すメッセージ
        /// </summary>
        public const string STATUS_ON_CONVERT = "SP0003";

        /// <summary>
        /// SP0004.掲示図面(pdfファイル)を【ファイルセット：{0}】の【試験部：{1}】の【明細：{2}
        /// 】に対し更新することを表すメッセージ
        /// </summary>
        public const string STATUS_UPLOAD_CONVERT_PDF = "SP0004";

        /// <summary>
        /// SP0005.変換に失敗した処理を移動前テーブルに更新していることを表すメッセージ
        /// </summary>
        public const string STATUS_UPDATE_FAILED_RECORD = "SP0005";
        
        /// <summary>
        /// SP0006.更新対象件数が存在し更新完了を表すメッセージ
        /// </summary>
        public const string STATUS_CONVERT_UPLOAD_COMPLETE = "SP0006";
        
        /// <summary>
        /// SP0007.更新対象レコードが見つからなかったことを表すメッセージ
        /// </summary>
        public const string STATUS_COMP_NO_CONVERT_TARGET = "SP0007";

        #endregion

        #endregion
    }
}
