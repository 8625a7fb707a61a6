using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using static DrawingManagementCommon.Const.RegistrationConst;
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
