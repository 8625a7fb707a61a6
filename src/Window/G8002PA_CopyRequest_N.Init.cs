/*
 * Builds the copy request / work instruction detail form and fills it from a web API call when the
 * form loads. The constructor stores the header and detail list it is given. The Load handler
 * calls initControl, which creates the shared CopyRequestCommonFunc helper, lays out the detail
 * grid from listConfAry, sets captions, text boxes and control states, and then posts one INIT
 * request. The reply fills the lookup tables, user flags, header, detail rows and the helper's
 * lists before initContext and setData run. colIdxList maps each bound data column name to its
 * grid column index for the rest of the form.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Print;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Common;
using DrawingManagementParking.Data;
using FarPoint.Win.Spread;
using LabelId = DrawingManagementCommon.Lang.LabelId;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using static DrawingManagementParking.Common.CopyRequestCommonFunc;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// コピ依頼/指示書情報_詳細画面
    /// </summary>
    public partial class G8002PA_CopyRequest_N : DmsBaseForm
    {
        #region 定義

        /// <summary>
        /// 転記モードフラグ 
        /// </summary>
        bool isShow = false;
        /// <summary>
        /// Starts as an empty header; initControl replaces it only when the request carried a copy
        /// request RecordId, so in the work-instruction path it stays this default instance.
        /// </summary>
        private CopyRequestHeaderInfo header = new CopyRequestHeaderInfo();
        /// <summary>
        /// Detail rows bound to the grid; initControl replaces the whole list from the response, so
        /// anything added before loading is discarded.
        /// </summary>
        private BindingList<CopyRequestMeisaiInfo> meisai = new BindingList<CopyRequestMeisaiInfo>();
        private DmsToolStripMenuItem itemTenkai = new DmsToolStripMenuItem();
        private DmsToolStripMenuItem itemSort = new DmsToolStripMenuItem();
        /// <summary>
        /// 改訂No
        /// </summary>
        private string _kaiteiNo = string.Empty;

        /// <summary>
        /// 期待ノキ
        /// </summary>
        private string kiboNoki = string.Empty;

        /// <summary>
        /// 列idxリスト
        /// </summary>
        private Dictionary<string, int> colIdxList = new Dictionary<string, int>();

        /// <summary>
        /// False until the INIT response returns exactly "1" for GenzukoUserFlg; a missing or other
        /// value leaves it false.
        /// </summary>
        private bool isGenzukoUser = false;

        /// <summary>
        /// Set the same way as isGenzukoUser, from TalrabexFlg: only the string "1" makes it true.
        /// </summary>
        private bool isTalrabexPC = false;

        /// <summary>
        /// True only when ReadOnlyFlg in the INIT response is "1"; it is kept apart from gamenMode
        /// below.
        /// </summary>
        private bool isReadOnlyMode = false;

        /// <summary>
        /// Declared with new, so it hides an inherited gamenMode; code in this class reads this
        /// field, and it starts in READ_ONLY.
        /// </summary>
        private new CopyRequestCommonFunc.MODE gamenMode = CopyRequestCommonFunc.MODE.READ_ONLY;

        /// <summary>
        /// 画面での再編集実施フラグ
        /// </summary>
        private bool isUpdated = false;

        /// <summary>
        /// 項目ID,列ID,列幅,ロック,表示,ボタン文言
        /// </summary>
        internal static readonly string[,] listConfAry = new string[29, 6] {    {LabelId.nam_hakko_flg.ToString(),  COLUMNS_MEISAI_INFO.PRINT.ToString() ,      "50",    "0", "0", "" },
                                                                    {LabelId.sashikae_mokuteki.ToString(),       COLUMNS_MEISAI_INFO.TARGET.ToString() ,     "50",    "0", "1", "" },
                                                                    {LabelId.rv.ToString(),                      COLUMNS_MEISAI_INFO.LV.ToString() ,         "50",    "1", "1", "" },
                                                                    {LabelId.zuban.ToString(),                   COLUMNS_MEISAI_INFO.ZUBAN.ToString() ,      "140",   "0", "1", "" },
                                                                    {LabelId.sagyo.ToString(),                   COLUMNS_MEISAI_INFO.SAGYO.ToString() ,      "50",    "0", "1", "" },
                                                                    {LabelId.version.ToString(),                 COLUMNS_MEISAI_INFO.STATUS.ToString() ,     "120",   "1", "1", "" },
                                                                    {LabelId.syori_kbn.ToString(),               COLUMNS_MEISAI_INFO.SHORI_KBN.ToString() ,  "100",   "1", "1", "" },
                                                                    {LabelId.size.ToString(),                    COLUMNS_MEISAI_INFO.PAPER_SIZE.ToString() ,  "50",   "1", "1", "" },
                                                                    {LabelId.sonae.ToString(),                   COLUMNS_MEISAI_INFO.SONAE.ToString() ,       "60",   "1", "1", "" },
                                                                    {LabelId.hinmei.ToString(),                  COLUMNS_MEISAI_INFO.HINMEI.ToString() ,     "120",   "1", "1", "" },
                                                                    {LabelId.zumen_syurui_kbn.ToString(),        COLUMNS_MEISAI_INFO.DOCUMENT_TYPE.ToString(),"110",   "1", "1", "" },
                                                                    {LabelId.document_kbn.ToString(),            COLUMNS_MEISAI_INFO.DOCUMENT_KBN.ToString(),"110",   "1", "1", "" },
                                                                    {LabelId.gijutu_kbn.ToString(),              COLUMNS_MEISAI_INFO.TECH_KBN.ToString() ,    "80",   "1", "1", "" },
                                                                    {LabelId.narabikae.ToString(),               COLUMNS_MEISAI_INFO.CHANGESORTUP.ToString() , "40",  "0", "1", LabelId.ue.ToString() },
                                                                    {"",                                         COLUMNS_MEISAI_INFO.CHANGESORTDOWN.ToString() , "40",  "0", "1", LabelId.shita.ToString() },
                                                                    {LabelId.online.ToString(),                  COLUMNS_MEISAI_INFO.RECORD_ID.ToString() ,  "50",    "1", "0", "" },
                                                                    {"改訂No",                                   COLUMNS_MEISAI_INFO.KAITEI_NO.ToString() ,  "50",    "1", "0", "" },
                                                                    {"明細No",                                   COLUMNS_MEISAI_INFO.MEISAI_NO.ToString() ,  "50",    "1", "0", "" },
                                                                    {"サイズ(原寸)",                             COLUMNS_MEISAI_INFO.PAPER_SIZE_DEF.ToString() , "50", "1", "0", "" },
                                                                    {LabelId.level.ToString(),                   COLUMNS_MEISAI_INFO.LEVEL.ToString() ,       "50",   "1", "0", "" },
                                                                    {LabelId.sort_key.ToString(),                COLUMNS_MEISAI_INFO.SORT_KEY.ToString() ,    "50",   "1", "0", "" },
                                                                    {"親図番",                                   COLUMNS_MEISAI_INFO.P_ZUBAN.ToString() ,     "50",   "1", "0", "" },
                                                                    {"親部表順",                                 COLUMNS_MEISAI_INFO.P_SORT_KEY.ToString() ,  "50",   "1", "0", "" },
                                                                    {LabelId.sort_key_doctype.ToString(),        COLUMNS_MEISAI_INFO.SORT_KEY_DOCTYPE.ToString() , "50", "1", "0", "" },
                                                                    {"A1枚数",                                   COLUMNS_MEISAI_INFO.PAGECOUNT_A1.ToString() , "50",  "1", "0", "" },
                                                                    {"A2枚数",                                   COLUMNS_MEISAI_INFO.PAGECOUNT_A2.ToString() , "50",  "1", "0", "" },
                                                                    {"A3枚数",                                   COLUMNS_MEISAI_INFO.PAGECOUNT_A3.ToString() , "50",  "1", "0", "" },
                                                                    {"A4枚数",                                   COLUMNS_MEISAI_INFO.PAGECOUNT_A4.ToString() , "50",  "1", "0", "" },
                                                                    {"合計枚数",                                 COLUMNS_MEISAI_INFO.PAGECOUNT_TOTAL.ToString() , "50",  "1", "0", "" }
    };
        #endregion


        #region 画面起動

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ryuyoHeader">依頼のヘッダ情報</param>
        /// <param name="ryuyoMeisai">依頼の明細情報</param>
        public G8002PA_CopyRequest_N(CopyRequestHeaderInfo ryuyoHeader,
                                    BindingList<CopyRequestMeisaiInfo> ryuyoMeisai)
        {
            // Must run first so the designer controls exist; the rest of setup happens in the Load
            // handler, not here.
            InitializeComponent();

            // Only keeps the passed header and details; nothing is loaded or bound in the
            // constructor.
            _ryuyoHeader = ryuyoHeader;
            _ryuyoMeisai = ryuyoMeisai;

            ryuyoFlg = true;
        }
        /// <summary>
        /// Read-only access to the copy request RecordId, the same value initControl checks first
        /// when it chooses request parameters.
        /// </summary>
        public string PARAM_ID
        {
            get
            {
                return _recordId_CopyRequest;
            }
        }

        /// <summary>
        /// 画面起動時呼び出し
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G8002PA_CopyRequest_N_Load(object sender, EventArgs e)
        {
            // Any exception during setup, including one from the web request or JSON reading, is
            // caught here and shown with ShowException, so the load event does not throw.
            try
            {
                //コントロール初期化
                initControl();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// コントロール初期化
        /// </summary>
        private void initControl()
        {
            // Created before the other init steps because initLabel reads fnc.ImgMinus, and the
            // response handling below writes groupIdList, komokuIdList and buhyoNum on it.
            fnc = new CopyRequestCommonFunc(this);
            // The grid columns are defined and bound by name before setData binds the detail list.
            initSpread();
            initLabel();
            initTextBox();
            initControlStatus();
            using (DmsWebRequest dwr = new DmsWebRequest(this))
            {
                dwr.WebAPI = WebAPIDefine.CO_REQUEST_LOAD;
                dwr.ProcName = DmsLanguage.GetText(LabelId.shiryo);
                dwr.ProcId = ProcDefine.CO_REQUEST_LOAD_INIT;
                // Picks the key for the request: a non-blank copy request RecordId wins; otherwise
                // the work instruction RecordId is sent, but only with a non-blank work type. If
                // neither is present, only the common parameters below are sent.
                if (!string.IsNullOrWhiteSpace(_recordId_CopyRequest))
                {
                    // コピー依頼RecordId
                    dwr.SetParams(
                        CopyRequestCommonFunc.JSON_REQ.RecordId_CopyRequest.ToString(),
                        _recordId_CopyRequest);
                }
                else if (!string.IsNullOrWhiteSpace(_recordID_Shijisho) &&
                            !string.IsNullOrWhiteSpace(_sagyo))
                {
                    // 作業指示書RecordId
                    dwr.SetParams(
                        CopyRequestCommonFunc.JSON_REQ.RecordId_Shijisho.ToString(),
                        _recordID_Shijisho);

                    // 作業区分
                    dwr.SetParams(
                        CopyRequestCommonFunc.JSON_REQ.Sagyo.ToString(),
                        _sagyo);
                }

                // データ区分
                dwr.SetParams(
                        CopyRequestCommonFunc.JSON_REQ.DataKbn.ToString(),
                        "K");

                // コンソール名
                dwr.SetParams(
                        CopyRequestCommonFunc.JSON_REQ.ConsoleName.ToString(),
                        Environment.MachineName);

                // ユーザー名
                dwr.SetParams(
                        CopyRequestCommonFunc.JSON_REQ.UserName.ToString(),
                        UserInfo.GetInstance().UserName);

                // 処理区分
                dwr.SetParams(
                    CopyRequestCommonFunc.JSON_REQ.ProcType.ToString(),
                    CopyRequestCommonFunc.REQUEST_PROC_TYPE.INIT.ToString());

                // DoPostAsync(true) returns a task, and reading Result blocks this UI thread until
                // the task completes.
                Task<bool> blnRet = dwr.DoPostAsync(true);

                // When the post returns false, nothing below runs and the controls keep the state
                // set by the init calls above.
                if (blnRet.Result)
                {
                    //リクエストがエラーであった場合処理終了
                    if (!string.IsNullOrWhiteSpace(dwr.ResMessageId))
                    {
                        // A non-blank ResMessageId marks an error reply; returning here leaves
                        // isShow false and binds no data.
                        return;
                    }

                    //転記フラグをtrue
                    isShow = true;

                    //製品区分List
                     productKbnList = dwr.DeserializeObject<DataTable>(
                         CopyRequestCommonFunc.JSON_RES.ProductKbnList.ToString());

                    //前回製品区分設定
                    zenkaitiKbn = dwr.DeserializeObject<string>(
                        CopyRequestCommonFunc.JSON_RES.ZenkaitiKbnValue.ToString());
                    // The previous product category overrides the combo text only when the server
                    // sent a non-blank value.
                    if (!string.IsNullOrWhiteSpace(zenkaitiKbn))
                    {
                        Cmb_ProductKbn.Text = zenkaitiKbn;
                    }

                    //前回配布
                    zenkaitiHaifu = dwr.DeserializeObject<string>(
                        CopyRequestCommonFunc.JSON_RES.ZenkaitiHaifuValue.ToString());
                    // Same rule for the previous distribution value: Txt_Tel changes only for a
                    // non-blank value.
                    if (!string.IsNullOrWhiteSpace(zenkaitiHaifu))
                    {
                        Txt_Tel.Text = zenkaitiHaifu;
                    }

                    // グループIDリスト
                    fnc.groupIdList = dwr.DeserializeObject<Dictionary<string, string>>(
                        CopyRequestCommonFunc.JSON_RES.GroupIdList.ToString());
                    // 項目IDリスト
                    fnc.komokuIdList = dwr.DeserializeObject<Dictionary<string, string>>(
                        CopyRequestCommonFunc.JSON_RES.KomokuIdList.ToString());

                    //明細ステータスリスト
                    statusKbnList = dwr.DeserializeObject<DataTable>(
                        CopyRequestCommonFunc.JSON_RES.StatusKbnList.ToString());

                    // 原図庫ユーザー制御
                    isGenzukoUser = "1" == dwr.DeserializeObject<string>(
                        CopyRequestCommonFunc.JSON_RES.GenzukoUserFlg.ToString());

                    // Talrabex PC制御
                    isTalrabexPC = "1" == dwr.DeserializeObject<string>(
                        CopyRequestCommonFunc.JSON_RES.TalrabexFlg.ToString());

                    // 読取専用モード制御
                    isReadOnlyMode = "1" == dwr.DeserializeObject<string>(
                        CopyRequestCommonFunc.JSON_RES.ReadOnlyFlg.ToString());

                    // 期待ノキ
                    kiboNoki = dwr.DeserializeObject<string>(
                        CopyRequestCommonFunc.JSON_RES.KiboNoki.ToString());

                    // ユーザーID
                    coUserId = dwr.DeserializeObject<string>(
                        CopyRequestCommonFunc.JSON_RES.CoUserId.ToString());

                    //負担者コードリスト
                    futanCodeList = dwr.DeserializeObject<DataTable>(
                        CopyRequestCommonFunc.JSON_RES.FutanCodeList.ToString());

                    // チェックボックス初期化要否
                    bool isAddEmptyRow = true;

                    // コピー依頼RecordIdがある場合
                    if (dwr.Params.ContainsKey(CopyRequestCommonFunc.JSON_REQ.RecordId_CopyRequest.ToString()))
                    {
                        // Branches on which key was actually put into dwr.Params, so they follow
                        // the choice made when the request was built. Only this branch reads the
                        // header and revision number and skips checkbox initialization.
                        header = dwr.DeserializeObject<CopyRequestHeaderInfo>(
                            CopyRequestCommonFunc.JSON_RES.CopyRequestHeaderInfo.ToString());
                        meisai = dwr.DeserializeObject<BindingList<CopyRequestMeisaiInfo>>(
                            CopyRequestCommonFunc.JSON_RES.CopyRequestMeisaiList.ToString());
                        _kaiteiNo = dwr.DeserializeObject<string>(
                            CopyRequestCommonFunc.JSON_RES.KaiteiNo.ToString());
                        // Checkboxes come from the loaded header in this case, so initChkbox is
                        // not called.
                        isAddEmptyRow = false;
                    }
                    // 作業指示書RecordIdがある場合
                    else if (dwr.Params.ContainsKey(CopyRequestCommonFunc.JSON_REQ.RecordId_Shijisho.ToString()))
                    {
                        // Work instruction path: only the detail rows are taken, the header stays
                        // the default, and isAddEmptyRow stays true so initChkbox runs.
                        meisai = dwr.DeserializeObject<BindingList<CopyRequestMeisaiInfo>>(
                            CopyRequestCommonFunc.JSON_RES.CopyRequestMeisaiList.ToString());
                    }

                    // True for the work-instruction path and for a request with no record key at
                    // all.
                    if (isAddEmptyRow)
                    {
                        // チェックボックス初期化
                        initChkbox();
                    }

                    // 明細に資料種別ソートキー設定
                    fnc.setSortKeyDoctypeAllRows(meisai);
                    // Runs after setSortKeyDoctypeAllRows, so a blank row added here did not pass
                    // through that call. It gives the grid one row to edit when the server
                    // returned none.
                    if (meisai.Count == 0)
                    {
                        // 空行追加
                        meisai.Add(new CopyRequestMeisaiInfo());
                    }
                    else
                    {
                        // The list is known to be non-empty here, so Max over the int SORT_KEY
                        // cannot fail on an empty sequence.
                        int id1 = meisai.Max(s => s.SORT_KEY);
                        // Max over a nullable sequence skips nulls and gives null only when every
                        // P_SORT_KEY is null, which then counts as 0.
                        int? ks = meisai.Max(s => s.P_SORT_KEY);
                        int id2 = ks == null ? 0 : (int)ks;
                        // Keeps the larger key. Example: SORT_KEY values 2, 5, 7 give id1 = 7;
                        // P_SORT_KEY values 3, null, 9 give id2 = 9; so buhyoNum = 9.
                        fnc.buhyoNum = id1 > id2 ? id1 : id2;
                        // Runs only on loaded rows, after buhyoNum is set.
                        fnc.addIndentZubanAllRow(meisai);
                    }

                    //プロパティ制御
                    initContext();

                    //データをプロパティにバインド
                    setData();
                }
            }
        }

        /// <summary>
        /// スプレッド初期化
        /// </summary>
        private void initSpread()
        {
            // Cleared first because Dictionary.Add throws on a duplicate key, so a second
            // initSpread call would fail without this.
            colIdxList.Clear();

            // Every setting below goes to the active sheet only.
            SheetView sheet = Spr_Detail.ActiveSheet;
            //スプレッドをクリア
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
            // 列数
            sheet.ColumnCount = listConfAry.GetLength(0);
            // 列自動生成フラグ
            sheet.AutoGenerateColumns = false;
            // 行ヘッダ非表示
            sheet.RowHeader.Visible = false;

            // 行ヘッダ幅リサイズ
            sheet.RowHeader.Columns[0].Width = 50;
            // Width and resizing are set even though the row header is hidden one line above; they
            // take effect only if it is shown again.
            sheet.RowHeader.Columns[0].Resizable = true;
            
            //セレクションヘッダ非表示
            Spr_Detail.PaintSelectionHeader = false;

            // 列見出し背景色
            EnhancedColumnHeaderRenderer emptyCellRenderer = new EnhancedColumnHeaderRenderer(
                SystemColors.Control,
                SystemColors.Control,
                SystemColors.ControlDark,
                SystemColors.Control,
                SystemColors.Control,
                SystemColors.Control,
                false);
            // Visual styles are turned off so the system colors given to the renderer are the ones
            // painted on the column headers.
            emptyCellRenderer.VisualStyles = VisualStyles.Off;
            sheet.ColumnHeader.DefaultStyle.Renderer = emptyCellRenderer;
            // Unlocks the header row; the data columns get their own Locked value in the loop.
            sheet.ColumnHeader.Rows[0].Locked = false;

            // Each row of listConfAry becomes grid column i in the same order, so the 29 rows give
            // columns 0 to 28. The row's fields are label, data column name, width, locked,
            // visible and button label, with "1" meaning true.
            for (int i = 0; i < listConfAry.GetLength(0); i++)
            {
                // 列
                string gamenId = listConfAry[i, 0];
                // Every row has a non-empty data column name, so each grid column is bound and
                // each name is a key in colIdxList.
                string dbId = listConfAry[i, 1];

                // 列見出し
                string headerName = DmsLanguage.GetText(gamenId);
                // Falls back to the raw first field when no translation comes back, so entries
                // given as literal text still show a header; the down-button row has an empty
                // first field and so an empty header.
                sheet.ColumnHeader.Cells[0, i].Text = (!string.IsNullOrEmpty(headerName)) ? headerName : gamenId;

                // 列幅
                sheet.SetColumnWidth(i, int.Parse(listConfAry[i, 2]));

                // The up-button header spans two cells and covers the down-button header next to
                // it, so both buttons sit under the one sort caption.
                if (dbId.Equals(COLUMNS_MEISAI_INFO.CHANGESORTUP.ToString()))
                { // 上に二列
                    sheet.ColumnHeader.Cells[0, i].ColumnSpan = 2;
                }

                // データ列バインド
                if (!"".Equals(dbId))
                {
                    // Binds by property name, so each name here must match a CopyRequestMeisaiInfo
                    // property for setData to fill that column.
                    sheet.BindDataColumn(i, listConfAry[i, 1]);
                }

                // ロック(修正不可)
                sheet.Columns[i].Locked = (listConfAry[i, 3] == "1");

                // 左揃え(列見出し)
                sheet.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
                // 中央揃え(列)
                sheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
                // 表示/非表示
                sheet.Columns[i].Visible = (listConfAry[i, 4] == "1");

                // Drawing number cells take at most 14 characters, turned to upper case while
                // typing, and are left aligned, overriding the center alignment set just above.
                if (dbId.Equals(COLUMNS_MEISAI_INFO.ZUBAN.ToString()))
                { // 図番
                    // テキストセルタイプ
                    TextCellType ztTextType = new TextCellType();
                    // 最大長
                    ztTextType.MaxLength = 14;
                    // 変換モード
                    ztTextType.CharacterCasing = CharacterCasing.Upper;
                    //	セルタイプ
                    sheet.Columns[i].CellType = ztTextType;
                    // 左揃え
                    sheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Left;
                }
                else if (dbId.Equals(COLUMNS_MEISAI_INFO.SAGYO.ToString()))
                { // 作業
                    // テキストセルタイプ
                    TextCellType sgTextType = new TextCellType();
                    // 変換モード
                    sgTextType.CharacterCasing = CharacterCasing.Upper;
                    // 最大長
                    sgTextType.MaxLength = 1;
                    //	セルタイプ
                    sheet.Columns[i].CellType = sgTextType;
                }
                else if (dbId.Equals(COLUMNS_MEISAI_INFO.CHANGESORTUP.ToString())
                        || dbId.Equals(COLUMNS_MEISAI_INFO.CHANGESORTDOWN.ToString()))
                { // 上、下
                    // Both sort columns become buttons; the caption comes from field 5, the up or
                    // down label ID, through DmsLanguage.
                    ButtonCellType upordownCellType = new ButtonCellType();
                    // テキスト
                    upordownCellType.Text = DmsLanguage.GetText(listConfAry[i, 5].ToString());
                    //	セルタイプ
                    sheet.Columns[i].CellType = upordownCellType;
                }
                else if (dbId.Equals(COLUMNS_MEISAI_INFO.PRINT.ToString()))
                { // 発行
                    //	セルタイプ
                    sheet.Columns[i].CellType = new CheckBoxCellType();
                    // Check box columns stay centered; this repeats the alignment the loop already
                    // gives every column.
                    sheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
                }
                else if (dbId.Equals(COLUMNS_MEISAI_INFO.TARGET.ToString()))
                { // 判定
                    //	セルタイプ
                    sheet.Columns[i].CellType = new CheckBoxCellType();
                    // The judgement column gets the same check box setup as the print column.
                    sheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
                }
                // 列idxリストに追加
                colIdxList.Add(dbId, i);
            }
        }
        /// <summary>
        /// ラベル初期化
        /// </summary>
        private void initLabel()
        {
            //テキストにラベル反映
            Rad_IraiCopy.Text = DmsLanguage.GetText(LabelId.iraiCopy);
            // Every caption is looked up by LabelId in DmsLanguage, so several check boxes in
            // different groups share the same fuyo text.
            Rad_IraiSagyo.Text = DmsLanguage.GetText(LabelId.iraiSagyo);
            Chk_OriFuyo.Text = DmsLanguage.GetText(LabelId.fuyo);
            Chk_OriNormal.Text = DmsLanguage.GetText(LabelId.futsuu);
            Chk_OriFile.Text = DmsLanguage.GetText(LabelId.file);
            Chk_ShiageFuyo.Text = DmsLanguage.GetText(LabelId.fuyo);
            Chk_Hodome.Text = DmsLanguage.GetText(LabelId.hodome);
            Chk_AnaAke.Text = DmsLanguage.GetText(LabelId.anaake);
            Chk_DaishiFuyo.Text = DmsLanguage.GetText(LabelId.fuyo);
            Chk_Daishi.Text = DmsLanguage.GetText(LabelId.daishi);
            Chk_Vinyl.Text = DmsLanguage.GetText(LabelId.vinyl);
            Chk_DaishiFile.Text = DmsLanguage.GetText(LabelId.file);
            // The two print-page check boxes take their captions from the doekan and setpage
            // labels.
            Chk_NoPrintSame.Text = DmsLanguage.GetText(LabelId.doekan);
            Chk_DoPrintSame.Text = DmsLanguage.GetText(LabelId.setpage);
            Chk_NyushukkoFuyo.Text = DmsLanguage.GetText(LabelId.fuyo);
            Chk_Nyuko.Text = DmsLanguage.GetText(LabelId.nyuko);
            Chk_Syukko.Text = DmsLanguage.GetText(LabelId.syukko);
            Chk_HenkyakuFuyo.Text = DmsLanguage.GetText(LabelId.fuyo);
            Chk_HenkyakuYo.Text = DmsLanguage.GetText(LabelId.henkyaku);
            // The stamp check boxes are captioned one by one; the English stamp box uses the
            // Txt_FootCol0 label.
            Chk_StampDate.Text = DmsLanguage.GetText(LabelId.date);
            Chk_StampSonae.Text = DmsLanguage.GetText(LabelId.sonae);
            Chk_StampCorrection.Text = DmsLanguage.GetText(LabelId.correction);
            Chk_StampReference.Text = DmsLanguage.GetText(LabelId.reference);
            Chk_StampEibun.Text = DmsLanguage.GetText(LabelId.Txt_FootCol0);
            // Uses fnc, so initLabel has to run after the helper is created at the start of
            // initControl.
            Img_Config.Image = fnc.ImgMinus;
        }
        #endregion
    }
}
