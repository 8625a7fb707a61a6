using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Function;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using static DrawingManagementCommon.Const.RegistrationConst;
using DrawingManagementCommon.Select;
using DrawingManagementCommon.Update;
using NAZCA5EDM.DBDataContext;
using DrawingManagementParking.Const;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using DrawingManagementParking.Properties;
using DataTable = System.Data.DataTable;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 部品表画面
    /// バッチ作成日:2017/05/17
    /// </summary>
    public partial class GP0001A_Buhinhyo : DmsBaseForm
    {
        /// <summary>
        /// These are the detail status codes that count as deleted. A row with one of them is drawn
        /// in DEL_BACK_COLOR and DEL_FORE_COLOR.
        /// </summary>
        private List<String> SakuzyoStatus = new List<String>() { "2", "4" };
        /// <summary>
        /// These are the detail status codes that count as corrected, kept apart from the deleted
        /// codes above.
        /// </summary>
        private List<String> TeiseiStatus = new List<String>() { "1", "3" };
        #region --メンバ宣言
        /// <summary>
        /// Every column index starts at -1 until the form load looks it up by column name. Using
        /// one before the load would address no valid column.
        /// </summary>
        private int colIdx_KUMIZU = -1; //組図 列Index
        private int colIdx_KOBAN = -1; //工番 列Index
        private int colIdx_KAITEI_KIGO = -1; //改訂記号 列Index
        private int colIdx_KOJI_KBN = -1; //工事区分 列Index
        private int colIdx_D = -1; //Ｄ数量 列Index
        private int colIdx_C = -1; //Ｃ数量 列Index
        private int colIdx_B = -1; //Ｂ数量 列Index
        private int colIdx_A = -1; //Ａ数量 列Index
        private int colIdx_Zu = -1; //図面 列Index
        private int colIdx_Zuban = -1; //図番 列Index
        private int colIdx_SAGYO = -1; //作業 列Index
        private int colIdx_BUHIN = -1; //部品名 列Index
        private int colIdx_ZAISHITSU = -1; //材質 列Index
        private int colIdx_SOZAI_SUNPOU = -1; //素材寸法 列Index
        private int colIdx_BIKOU = -1; //備考 列Index
        private int colIdx_MEISAI_ID = -1; //部品表明細ID
        private int colIdx_MEISAI_STATUS = -1; //明細ステータス
        private int colIdx_RECORD_ID = -1; //レコードID
        private int colIdx_KAITEI_NO = -1; //改定NO
        private int colIdx_FILE_FLG = -1; //ファイルフラグ
        private int colIdx_SECURITY = -1; //セキュリティ
        private int colIdx_DOCTYPE = -1; //帳票種別
        private int colIdx_COPY_ORIGIN = -1; //起源元メニューの部品表明細ID

        private int colIdx_Kaitei_No = -1; //改訂No 列Index
        private int colIdx_Kaitei_Meisai_ID = -1; //部品表明細ID
        private int colIdx_Kaitei_kaitei_Kigou = -1; //改定記号        
        private int colIdx_Kaitei_Raireki = -1; //来歴        
        private int colIdx_Kaitei_Shijisho = -1; //指示書番号        
        private int colIdx_Kaitei_Jisshi = -1; //実施号機        
        private int colIdx_Kaitei_Date = -1; //訂正日        
        private int colIdx_Kaitei_Name = -1; //ユーザ名        
        private int colIdx_Kaitei_Status = -1; //審査状況コメント 

        /// <summary>
        /// These hold the hand-over numbers chosen in drawing number registration for the parts
        /// list.
        /// </summary>
        DataTable recordList = new DataTable();  //図面番号登録(部品表)で指定された受渡番号
        /// <summary>
        /// These hold the hand-over numbers chosen for the parts list revision.
        /// </summary>
        DataTable recordListKaitei = new DataTable();  //部品表改訂で指定された受渡番号

        bool isReadOnly = true;  //権限チェックによるスプレッドの編集/読取専用切替

        /// <summary>
        /// This holds the parts list detail ID of the source menu, passed in from the menu creation
        /// tab. A value of -1 means no source menu is set.
        /// </summary>
        int copyOriginalMeisaiId = -1;   //起源元となるメニューの部品表明細　※メニュー作成タブから引き継がれてくる

        public Color DEL_BACK_COLOR = Color.Gray;//削除済みレコードの背景色
        public Color DEL_FORE_COLOR = Color.White;//削除済みレコードの文字色
        public Color CHANGE_BACK_COLOR = Color.Aquamarine; //編集された背景色
        #endregion --メンバ宣言
        #region --Excelエクスポート用メンバ宣言

        /// <summary>
        /// The work letters A to D. Each one has a matching quantity column, SURYO_A to SURYO_D.
        /// </summary>
        List<string> workList = new List<string> { "A", "B", "C", "D" }.ToList();

        // 部品表Excel印刷用変数
        // 有効な作業一気読み出しデータ
        int currentRowIdx = 0;
        /// <summary>
        /// This flag is changed by sorting, so that header information from one sort order is not
        /// carried over into the next output.
        /// </summary>
        string migrationHeaderFlg = "0";//並替えにより値を変化させる ヘッダ情報が引き継がれない様にする。

        Bitmap ImgPlus = Resources.expand;
        Bitmap ImgMinus = Resources.collapse;
        bool isShow = false;//トグル内容
        /// <summary>
        /// The Goki field is editable only when the form type is reuse, and setGokiFieldEditable
        /// checks this flag.
        /// </summary>
        bool isRyuyo = false;//「帳票タイプ」は「流用」か
        #endregion --Excelエクスポート用メンバ宣言
        
        #region --コンストラクタ
        /// <summary>
        /// 新規登録/参照/編集モード用のコンストラクタ
        /// </summary>
        /// <param name="recordId">レコードID(新規登録の場合引数なし)</param>
        public GP0001A_Buhinhyo(String recordId)
        {
            // InitializeComponent must run before the record ID is stored, because loading the
            // form reads the controls and the ID together.
            InitializeComponent();
            this.receiveRecordId = recordId;
        }

        /// <summary>
        /// DEFAULTコンストラクタ
        /// </summary>
        public GP0001A_Buhinhyo()
        {
            InitializeComponent();
        }
        #endregion --コンストラクタ

        /// <summary>
        /// This is set when the screen changes data, so that closing the form can tell whether
        /// anything was updated.
        /// </summary>
        bool isUpdated = false; // 当画面内容更新したかどうか
        string previewPath = "";// 画像プレビュー時のパス
        /// <summary>
        /// This stays null until the user picks files to upload.
        /// </summary>
        string[] uploadFiles = null; // アップロードファイル


        /// <summary>
        /// カラム設定リスト
        /// </summary>
        string[,] listConfAry = new string[,]
        {
            // 隠し列
            //{Items名, フィールド名,幅, ソート有無（0 or 1）, シーク対象有無（0 or 1）}
            {DrawingManagementParking.Const.TBW_E_BOM_MEISAI.KUMIZU.ToString(),DrawingManagementParking.Const.TBW_E_BOM_MEISAI.KUMIZU.ToString(),"10","0","0"}
            ,{DrawingManagementParking.Const.TBW_E_BOM_MEISAI.MEISAI_ID.ToString(),DrawingManagementParking.Const.TBW_E_BOM_MEISAI.MEISAI_ID.ToString(),"99","0","0"}
            // 表示する列
            ,{LabelId.BOM_KOUTEI_NO.ToString(),DrawingManagementParking.Const.TBW_E_BOM_MEISAI.KOBAN.ToString(),"40","1","0"}
            ,{LabelId.BOM_CHANGE_SIGN.ToString(),DrawingManagementParking.Const.TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString(),"80","1","0"}
            ,{LabelId.BOM_QUANTITY_D.ToString(),DrawingManagementParking.Const.TBW_E_BOM_MEISAI.SURYO_D.ToString(),"30","1","0"}
            ,{LabelId.BOM_QUANTITY_C.ToString(),DrawingManagementParking.Const.TBW_E_BOM_MEISAI.SURYO_C.ToString(),"30","1","0"}
            ,{LabelId.BOM_QUANTITY_B.ToString(),DrawingManagementParking.Const.TBW_E_BOM_MEISAI.SURYO_B.ToString(),"30","1","0"}
            ,{LabelId.BOM_QUANTITY_A.ToString(),DrawingManagementParking.Const.TBW_E_BOM_MEISAI.SURYO_A.ToString(),"30","1","0"}
            ,{LabelId.BOM_CONSTRUCTION_DIV.ToString(),DrawingManagementParking.Const.TBW_E_BOM_MEISAI.KOJI_KBN.ToString(),"80","1","0"}
            ,{LabelId.BOM_THUMBNAIL.ToString(),CON_COLUMN_IMAGE,"20","1","0"}
            ,{LabelId.BOM_DRAWING_NO.ToString(),DrawingManagementParking.Const.TBW_E_BOM_MEISAI.ZUBAN.ToString(),"120","1","0"}
            ,{LabelId.BOM_WORK_CLASSIFICATION.ToString(),DrawingManagementParking.Const.TBW_E_BOM_MEISAI.SAGYOU.ToString(),"40","1","0"}
            ,{LabelId.BOM_PART_NAME.ToString(),DrawingManagementParking.Const.TBW_E_BOM_MEISAI.HINMEI.ToString(),"120","1","1"}
            ,{LabelId.BOM_MATERIAL.ToString(),DrawingManagementParking.Const.TBW_E_BOM_MEISAI.ZAISHITSU.ToString(),"80","1","1"}
            ,{LabelId.BOM_RAW_MATERIAL_SIZE.ToString(),DrawingManagementParking.Const.TBW_E_BOM_MEISAI.SUNPOU.ToString(),"150","1","1"}
            ,{LabelId.BOM_REMARKS.ToString(),DrawingManagementParking.Const.TBW_E_BOM_MEISAI.BIKOU.ToString(),"200","1","1"}
            // 隠し列
            ,{DrawingManagementParking.Const.TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString(),DrawingManagementParking.Const.TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString(),"99","0","0"}
            ,{TBW_RECORD.RECORD_ID.ToString(),TBW_RECORD.RECORD_ID.ToString(),"99","0","0"}
            ,{TBW_RECORD.VERSION.ToString(),TBW_RECORD.VERSION.ToString(),"99","0","0"}
            ,{CON_COLUMN_SECURITY,CON_COLUMN_SECURITY,"99","0","0"}
            ,{TBW_RECORD.RECORD_STATUS.ToString(),TBW_RECORD.RECORD_STATUS.ToString(),"99","0","0"}
            ,{CON_COLUMN_DOC_TYPE,CON_COLUMN_DOC_TYPE,"99","0","0"}
            ,{CON_COLUMN_COPY_ORIGIN,CON_COLUMN_COPY_ORIGIN,"99","0","0"}
        };

        /// <summary>
        /// カラム設定リスト_改訂タブ
        /// </summary>
        string[,] listKaiteiAry = new string[,]
        {
            // 隠し列
            //{Items名, フィールド名,幅, ソート有無（0 or 1）, シーク対象有無（0 or 1）}
            {DrawingManagementParking.Const.TBW_E_BOM_KAITEI.KAITEI_NO.ToString(),DrawingManagementParking.Const.TBW_E_BOM_KAITEI.KAITEI_NO.ToString(),"99","0","0"}
            ,{DrawingManagementParking.Const.TBW_E_BOM_KAITEI.MEISAI_ID.ToString(),DrawingManagementParking.Const.TBW_E_BOM_KAITEI.MEISAI_ID.ToString(),"99","0","0"}
            // 表示する列
            ,{LabelId.BOM_KAITEI_CHANGE_SIGN.ToString(),DrawingManagementParking.Const.TBW_E_BOM_KAITEI.KAITEI_KIGO.ToString(),"50","1","0"}
            ,{LabelId.BOM_LIRAIREKI.ToString(),DrawingManagementParking.Const.TBW_E_BOM_KAITEI.RAIREKI.ToString(),"200","1","1"}
            ,{LabelId.BOM_INSTRUCTION_NO.ToString(),DrawingManagementParking.Const.TBW_E_BOM_KAITEI.SHIJISHO_NO.ToString(),"120","1","0"}
            ,{LabelId.BOM_GOKI.ToString(),DrawingManagementParking.Const.TBW_E_BOM_KAITEI.JISSHI_GOKI.ToString(),"120","1","1"}
            ,{LabelId.BOM_CORRECTION_DATE.ToString(),DrawingManagementParking.Const.TBW_E_BOM_KAITEI.TEISEI_DATE.ToString(),"80","1","0"}
            ,{LabelId.BOM_USER_NAME.ToString(),DrawingManagementParking.Const.TBW_E_BOM_KAITEI.TEISEI_USER_NAME.ToString(),"100","1","0"}
            ,{LabelId.BOM_REVIEW_STATUS.ToString(),DrawingManagementParking.Const.TBW_E_BOM_KAITEI.SINSA_JYOKYO.ToString(),"300","1","1"}
        };

        #region イベント
        /// <summary>
        /// フォームロード時イベント
        /// </summary>
        /// <param name="sender">呼び出し元オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private async void GP0001A_Buhinhyo_Load(object sender, EventArgs e)
        {
            // init MessageListForm.
            initMsgForm();

            // The loading form opens before the rights check and the column lookups, and the
            // finally block closes it on every exit from the try block.
            Common.MiscFunction.ShowLoadingForm();
            this.Cursor = Cursors.WaitCursor;

            // 文言描画
            LabelCtrlUtil.setStrLangDic(this, "調査班", "調査票", "Label_CompILocation");

            // 「流用」なら号機フィールドを編集可能とする
            setGokiFieldEditable();

            try
            {
                // 権限チェックによるスプレッドの編集/読取専用切替
                if (isAuthorized(CurrentUserName, CON_MENU_KEY))
                {
                    // isReadOnly starts as true, and only a successful rights check clears it, so
                    // an unauthorized user keeps the spreads read-only by default.
                    isReadOnly = false;
                }
                // This must run after isReadOnly is settled, because it switches the controls to
                // match that flag.
                toggleControlEnabled();

                // 該当なしエラーで閉じたならExit。ガベージコレクタでの破棄待ち状態のまま後続の処理で作りかけの画面をユーザに晒してしまい、
                // 作りかけの画面表示のユーザ操作で例外が発生している区間があるので、一刻も早く破棄すべきである。
                if (CheckAndHandleNoData())
                {
                    // Returning here still runs the finally block, so the wait cursor and the
                    // loading form are always restored even when the form closes for having no
                    // data.
                    return;
                }
                // 帳票入力画面イベントを登録
                AddFormClosingEvent();

                // Imgの初期化
                Img_KoumokuHyou.Image = ImgMinus;
                // The toggle panel and its label start hidden, which matches the collapse image
                // set just above.
                Off_KoumokuHyou.Visible = false;
                Lbl_BOM_MASTER_TOGGLE.Visible = false;

                // The double-click handlers are attached only after the no-data check, so a form
                // that is closing never gets them. Each one is attached once per load; attaching
                // it again would fire it twice.
                Spd_BUHIN_MASTER.CellDoubleClick += new CellClickEventHandler(Spd_BUHIN_MASTER_CellDoubleClick);
                FciCommonMethod.ExpandColumnWidth(Spd_BUHIN_MASTER);

                Spd_BUHIN_MEISAI.CellDoubleClick += new CellClickEventHandler(Spd_BUHIN_MEISAI_CellDoubleClick);
                FciCommonMethod.ExpandColumnWidth(Spd_BUHIN_MEISAI);

                Spd_WorkList.CellDoubleClick += new CellClickEventHandler(Spd_BUHIN_WORK_CellDoubleClick);
                FciCommonMethod.ExpandColumnWidth(Spd_WorkList);

                Spd_KaiteiList.CellDoubleClick += new CellClickEventHandler(Spd_KaiteiList_CellDoubleClick);
                FciCommonMethod.ExpandColumnWidth(Spd_KaiteiList);

                // 明細の各列のインデックスとプロパティを取得
                // 組図
                FarPoint.Win.Spread.SheetView sheet = Spd_BUHIN_MEISAI.ActiveSheet;
                // Each index is resolved by the column's name, which is the field name from the
                // column settings list, so renaming a field there changes the lookup key here. If
                // a name doesn't match, the lookup fails, and it fails inside the try block that
                // also controls the loading form.
                colIdx_KUMIZU = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_MEISAI.KUMIZU.ToString()].Index].Index;

                //工番
                colIdx_KOBAN = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_MEISAI.KOBAN.ToString()].Index].Index;

                // 改訂記号
                colIdx_KAITEI_KIGO = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()].Index].Index;

                // 工事区分
                colIdx_KOJI_KBN = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_MEISAI.KOJI_KBN.ToString()].Index].Index;

                // 数量D
                colIdx_D = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_MEISAI.SURYO_D.ToString()].Index].Index;

                // 数量C
                colIdx_C = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_MEISAI.SURYO_C.ToString()].Index].Index;

                // 数量B
                colIdx_B = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_MEISAI.SURYO_B.ToString()].Index].Index;

                // 数量A
                colIdx_A = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_MEISAI.SURYO_A.ToString()].Index].Index;

                //図面
                colIdx_Zu = sheet.Columns[sheet.Columns[CON_COLUMN_IMAGE].Index].Index;

                // 図番
                colIdx_Zuban = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_MEISAI.ZUBAN.ToString()].Index].Index;

                // 作業
                colIdx_SAGYO = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_MEISAI.SAGYOU.ToString()].Index].Index;

                // 部品名
                colIdx_BUHIN = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_MEISAI.HINMEI.ToString()].Index].Index;

                // 材質
                colIdx_ZAISHITSU = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_MEISAI.ZAISHITSU.ToString()].Index].Index;

                //寸法
                colIdx_SOZAI_SUNPOU = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_MEISAI.SUNPOU.ToString()].Index].Index;

                //備考
                colIdx_BIKOU = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_MEISAI.BIKOU.ToString()].Index].Index;

                // 部品表明細ID
                colIdx_MEISAI_ID = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_MEISAI.MEISAI_ID.ToString()].Index].Index;

                // 明細ステータス
                colIdx_MEISAI_STATUS = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()].Index].Index;

                // レコードID
                colIdx_RECORD_ID = sheet.Columns[sheet.Columns[TBW_RECORD.RECORD_ID.ToString()].Index].Index;

                // 改定NO
                colIdx_KAITEI_NO = sheet.Columns[sheet.Columns[TBW_RECORD.VERSION.ToString()].Index].Index;

                // ファイルフラグ
                colIdx_FILE_FLG = sheet.Columns[sheet.Columns[TBW_RECORD.RECORD_STATUS.ToString()].Index].Index;

                // セキュリティ
                colIdx_SECURITY = sheet.Columns[sheet.Columns[CON_COLUMN_SECURITY].Index].Index;

                // 帳票種別
                colIdx_DOCTYPE = sheet.Columns[sheet.Columns[CON_COLUMN_DOC_TYPE].Index].Index;

                // 起源元メニューの部品表明細ID
                colIdx_COPY_ORIGIN = sheet.Columns[sheet.Columns[CON_COLUMN_COPY_ORIGIN].Index].Index;

                // 改訂の各列のインデックスとプロパティを取得
                sheet = Spd_KaiteiList.ActiveSheet;

                // 改訂番号
                colIdx_Kaitei_No = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_KAITEI.KAITEI_NO.ToString()].Index].Index;

                // 部品表明細ID
                colIdx_Kaitei_Meisai_ID = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_KAITEI.MEISAI_ID.ToString()].Index].Index;

                // 改定記号
                colIdx_Kaitei_kaitei_Kigou = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_KAITEI.KAITEI_KIGO.ToString()].Index].Index;

                // 来歴
                colIdx_Kaitei_Raireki = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_KAITEI.RAIREKI.ToString()].Index].Index;

                // 指示書番号
                colIdx_Kaitei_Shijisho = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_KAITEI.SHIJISHO_NO.ToString()].Index].Index;

                // 実施号機
                colIdx_Kaitei_Jisshi = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_KAITEI.JISSHI_GOKI.ToString()].Index].Index;

                // 訂正日
                colIdx_Kaitei_Date = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_KAITEI.TEISEI_DATE.ToString()].Index].Index;

                // ユーザ名
                colIdx_Kaitei_Name = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_KAITEI.TEISEI_USER_NAME.ToString()].Index].Index;

                // 審査状態
                colIdx_Kaitei_Status = sheet.Columns[sheet.Columns[DrawingManagementParking.Const.TBW_E_BOM_KAITEI.SINSA_JYOKYO.ToString()].Index].Index;

                // フォーム上部の部品表検索項目を初期化
                clearCtrlStyle();

                // The setup and the re-read button apply only when a record ID was passed to the
                // constructor. A new registration skips both.
                if (receiveRecordId != "")
                {
                    // レコードから「送信元メニュー」(起源元ファイルパス・起源元ファイル名・起源元メニューの部品表明細ID)を取得し、コントロールにセットします。
                    setCopyOriginalMenu();

                    // 再読み込みボタンの有効化
                    this.btnReSearch.Enabled = true;
                }

                // The work spread is hidden from the start. The work list is shown in
                // Spd_WorkList.
                Spd_BUHIN_WORK.Visible = false;
            }
            finally
            {
                this.Cursor = Cursors.Default;
                Common.MiscFunction.CloseLoadingForm();
            }

            // This runs after the finally block, so the loading form is already closed before the
            // long edit or re-search work starts. NoDataFlag picks which of the two runs.
            if (!NoDataFlag){
                
                // The work is awaited outside the try block, so an exception thrown here is not
                // covered by its finally.
                await doEnabledFalseEdit();
            }
            else
            {
                await doBtnReSearchProcess();
            }
        }

        /// <summary>
        /// フォームがリサイズされた時のイベント
        /// 部品表、部品表明細、作業一覧をリサイズします。
        /// </summary>
        /// <param name="sender">呼出元オブジェクト</param>
        /// <param name="e">Event引数</param>
        private void GP0001A_Buhinhyo_SizeChanged(object sender, EventArgs e)
        {
            // データグリッドビューのリサイズ

            FciCommonMethod.ExpandColumnWidth(Spd_BUHIN_MASTER);
            // The same column fitting is done on load, so that the widths follow the form size
            // from the start.
            FciCommonMethod.ExpandColumnWidth(Spd_BUHIN_MEISAI);
            FciCommonMethod.ExpandColumnWidth(Spd_WorkList);
        }

        /// <summary>
        /// 「各部名一括変更」ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">呼出元オブジェクト</param>
        /// <param name="e">Event引数</param>
        private async void imgImport_Click(object sender, EventArgs e)
        {
            // Excel出力処理を実行します。
            bool isError = false;
            // The import and export run off the UI thread through PerformDmsFunction. A failure
            // runs the second callback, which sets isError so that the resize below is skipped.
            await Task.Run(() => MiscFunction.PerformDmsFunction(this.FindForm(),
                () =>
                {
                    showImportFile();

                    //出力チェックOKであれば稟議書出力処理を実行
                    if (!ExportChk())
                    {
                        //稟議書出力(前面の右左)
                        workOutputFront();

                        //稟議書出力(背面の右左)
                        workOutputBack();
                    }
                },
                () => { isError = true; CommonFunction.ErrorCommonProcess(this.FindForm()); }));

            // When an error occurs, the grids keep their old column widths, because the data they
            // would be fitted to may not have changed.
            if (isError)
            {
                return;
            }

            // データグリッドビューのリサイズ
            FciCommonMethod.ExpandColumnWidth(Spd_BUHIN_MASTER);
            FciCommonMethod.ExpandColumnWidth(Spd_BUHIN_MEISAI);
            FciCommonMethod.ExpandColumnWidth(Spd_WorkList);
        }

        /// <summary>
        /// 「流用元改訂」ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">呼出元オブジェクト</param>
        /// <param name="e">Event引数</param>
        private async void imgKaitei_Click(object sender, EventArgs e)
        {

            // 流用除外図番一覧画面を呼び出します
            var frmGP0002A_RyuuyouJigai = new GP0001A_Buhinkanri();
            // ShowDialog blocks until the user closes the dialog, so the drawing information below
            // is fetched only after the dialog's choices are made.
            frmGP0002A_RyuuyouJigai.ShowDialog();

            // 流用元図番入力で指定した図番の情報を取得します。
            await Task.Run(() => MiscFunction.PerformDmsFunction(this.FindForm(),delegate
            {
                getRyuuyouMoto();

            }));
        }

        /// <summary>
        /// 作業一覧の「印刷」ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">呼出元オブジェクト</param>
        /// <param name="e">Event引数</param>
        private async void imgWork_Click(object sender, EventArgs e)
        {
            try
            {
                // The caption joins the parts list name and the revision sign, for example
                // "ABC-2". If building it throws, a fixed caption is used instead.
                AutoForm.Caption = Lbl_BuhinName.Text + "-" + Txt_Kaitei_Kigou.Text;
            }
            catch(Exception ep)
            {
                AutoForm.Caption = "工事区分";
            }

            // Excel出力処理を実行します。
            await Task.Run(() => MiscFunction.PerformDmsFunction(this.FindForm(),delegate
            {
                outSagyoData();
            }));
        }

        /// <summary>
        /// 改訂来歴の「印刷」ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">呼出元オブジェクト</param>
        /// <param name="e">Event引数</param>
        private async void imgKiji_Click(object sender, EventArgs e)
        {
            
            // Excel出力処理を実行します。
            await Task.Run(() => MiscFunction.PerformDmsFunction(this.FindForm(), delegate
            {
                exportEditKaiteiData();
            }));
        }
        #endregion イベント


        /// <summary>
        /// 作業スペースのサイズ変更
        /// </summary>
        /// <param name="sender">呼出元オブジェクト</param>
        /// <param name="e">Event引数</param>
        private void Lay_WorkBase_SizeChanged(object sender, EventArgs e)
        {
            Object EventOBJ = sender;
            Size size = this.Spd_BUHIN_MASTER.Size;

            // The fixed width is applied only when the sender is the parts list master spread. The
            // collapsible panel gets the same 120 width so that the two stay aligned.
            if (EventOBJ == Spd_BUHIN_MASTER)
            {
                size.Width = 120;
                this.Spd_BUHIN_MASTER.Size = size;

                size.Width = 120;
                this.Off_KoumokuHyou.Size = size;
            }
        }

        /// <summary>
        /// 読込ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">呼出元オブジェクト</param>
        /// <param name="e">Event引数</param>
        private async void Btn_AddRow_Click(object sender, EventArgs e)
        {
            try
            {
                // 行追加ｽﾌﾟﾚｯﾀﾞｼｰﾄより先にデータの読取を行います。

                // UIを更新する前に戻り処理有無を格納
                bool shouldReturnn = await doBtnAddRowProcess();
                // 戻り処理の場合終了
                if (shouldReturnn) return;
                // レイアウト表示を更新
                CreateLayout();
                // 画面上部にデータをセット
                selectRecord();
            }
            catch (Exception a)
            {
                MsgManager.ShowMessageBoxError(a.Message);
            }

        }

        private void Btn_DelLastRow_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 起案日テキストボックスのフォーカス喪失イベント
        /// </summary>
        /// <param name="sender">呼出元オブジェクト</param>
        /// <param name="e">Event引数</param>
        private void Txt_DraftingDate_Leave(object sender, EventArgs e)
        {
            // Normalizes the typed date when focus leaves the box, so the text that is saved is
            // always in the edited form rather than as the user typed it.
            Txt_DraftingDate.Text = reEditDate(Txt_DraftingDate.Text, false);
        }
    }
}
