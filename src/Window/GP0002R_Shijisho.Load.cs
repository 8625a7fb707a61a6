/*
 * Builds and loads the instruction sheet window of kind "R". The constructors wire up a shared
 * ShijishoCommonFunc helper and a column index map. SearchLoadUpd posts a load request and fills
 * the header, detail spread and sub-file areas from the response, and AddEmptyRowMeisaiTable
 * appends new detail rows. A successful load sets IsShow, and the Shown handler closes the window
 * while IsShow is still false. The first load, made without a sheet number, also builds the
 * instruction kind combo column and shows any attribute revision changes; a reload by sheet number
 * skips both.
 */
using FarPoint.Win.Spread;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Util;
using DrawingManagementParking.Common;
using DrawingManagementParking.Const;
using DrawingManagementParking.Window;
using FarPoint.Win.Spread.CellType;
using Stec.FormControl;
using System;
using System.Data;
using System.Media;
using System.Windows.Forms;
using static DrawingManagementCommon.Const.ConstValue;
using static DrawingManagementParking.Common.ShijishoCommonFunc;
using static DrawingManagementParking.Const.ConstValueParking;
using static NPOI.HSSF.Util.HSSFColor;

namespace DrawingManagementParking.Window
{
    public partial class GP0002R_Shijisho : DmsBaseForm
    {
        public GP0002R_Shijisho()
        {
            InitializeComponent();

            // The helper is given this form, and SetColumnIdxInfo receives the column map right
            // after it is created, so later calls through fnc act on this window's controls and
            // column positions.
            this.fnc = new ShijishoCommonFunc(this);
            this.meisaiColumnIndex = new ShijishoCommonFunc.MeisaiColumnIndex();
            this.fnc.SetColumnIdxInfo(this.meisaiColumnIndex);

            if (!this.DesignMode)
            {
                // Skipped at design time so the designer does not run the sizing and close logic
                // of the Shown handler.
                this.Shown += GP0002R_Shijisho_Shown;
            }
        }

        /// <summary>
        /// 画面表示時の処理（画面サイズの確定）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GP0002R_Shijisho_Shown(object sender, EventArgs e)
        {
            try
            {
                // IsShow is set true only at the end of a successful SearchLoadUpd; while it is
                // false the window is closed here.
                if (!IsShow)
                {
                    Close();
                }

                this.fnc.SetDefaultSizeInfo();
                // The layout's current preferred size becomes its minimum before it is docked to
                // fill, so the layout does not shrink below its initial content size, and GrowOnly
                // lets the form grow but not shrink.
                Lay_Display.MinimumSize = Lay_Display.PreferredSize;
                Lay_Display.Dock = DockStyle.Fill;
                this.AutoSize = false;
                this.AutoSizeMode = AutoSizeMode.GrowOnly;
                this.fnc.SetDisplayMinSize(true);

                CommonAction.SetParentToMain(this, false);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        // 単一画面用
        public GP0002R_Shijisho(String recordId) : this()
        {
            
            // SearchLoadUpd sends this record ID as RecordId on the initial load, and PARAM_ID
            // returns it.
            this.recordIdShijishoHeader = recordId;
            this.isSaiban = false;
            

        }

        /// <summary>
        /// 画面起動の成否
        /// </summary>
        public bool IsShow
        {
            get;
            set;
        }

        /// <summary>区分（指示Ｒ：R）</summary>
        public String DataKbn
        {
            get { return "R"; }
        }

        /// <summary>親画面から渡されるID</summary>
        public string PARAM_ID
        {
            get
            {
                return recordIdShijishoHeader;
            }
        }

        /// <summary>
        /// ヘッダー情報の各initを行う
        /// </summary>
        public void SetInitStatus()
        {
            isSaiban = false;                       // 採番：未対応
            // Each status code is reset to "0" together with its label.
            Lbl_TourokuStatusName.Text = DmsLanguage.GetText(LabelId.LBL_SAKUSEIWK);   // ステータス：未作成
            tourokuStatusCD = "0";

            Lbl_ShoninStatusName.Text = String.Empty;
            shoninStatusCD = "0";

            isCheckOut = "0";
            kaiteiNo = "0";
        }

        /// <summary>
        /// 手配取消抽出条件コンボボックスの再設定
        /// </summary>
        public void SetInitShijiKbn(DmsWebRequest req)
        {
            // 指示区分テーブルの抽出
            kbnShijiKbnList = req.DeserializeObject<DataTable>(REQ_SHIJI.KbnShijiKbnList);

            // ids and names are parallel arrays indexed by table row, so the combo entry at index
            // i shows names[i] and stands for ids[i].
            var ids = new string[kbnShijiKbnList.Rows.Count];
            var names = new string[kbnShijiKbnList.Rows.Count];

            for (var i = 0; i < kbnShijiKbnList.Rows.Count; i++)
            {
                ids[i] = kbnShijiKbnList.Rows[i]["KOMOKU_ID"].ToString();
                names[i] = kbnShijiKbnList.Rows[i]["KOMOKU_NAME"].ToString();
                // 入力支援未対象の項目を抽出
                if ("1".Equals(kbnShijiKbnList.Rows[i]["VALUE_SUPPORT1"]))
                {
                    // Only rows whose VALUE_SUPPORT1 is the string "1" are listed, because a
                    // DBNull or non-string value fails this Equals check. The list is appended to
                    // and is not cleared here.
                    noRequestList.Add(kbnShijiKbnList.Rows[i]["KOMOKU_NAME"].ToString());
                }
            }

            var cboKbnShijiKbn = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            cboKbnShijiKbn.ItemData = ids;
            cboKbnShijiKbn.Items = names;
            // With EditorValue.ItemData the cell value is the KOMOKU_ID, not the displayed
            // KOMOKU_NAME; choosing the name at index 2 stores ids[2].
            cboKbnShijiKbn.EditorValue = EditorValue.ItemData;



            // The cell type is set on the SHIJI_KBN column of the active sheet rather than on
            // single cells.
            Spr_ShijishoMeisai.ActiveSheet.Columns[meisaiColumnIndex.SHIJI_KBN].CellType = cboKbnShijiKbn;
        }

        /// <summary>
        /// 読込み・更新ボタン②押下処理
        /// </summary>
        private void SearchLoadUpd(String shijishoNo = null)
        {

            //ボタン押下からの再検索なら指図書No指定有り、画面初期化後一括検索ならnull

            bool isInitLoad = string.IsNullOrWhiteSpace(shijishoNo);

            using (var wc = new DmsWebRequest(this))
            {             
                wc.ProcId = ProcDefine.P00001;

                this.fnc.SetCommonParams(wc, PROC_TYPE.LOAD_UPD);  // 共通引数の設定

                //ボタン押下からの再検索なら記録ID（指図書No）が引数の値を使用。
                if (isInitLoad)
                {
                    // The initial load identifies the sheet by the stored record ID, while a
                    // button reload identifies it by the passed sheet number, and only one of the
                    // two parameters is sent.
                    wc.SetParams(ReqParams.RecordId.ToString(), recordIdShijishoHeader);
                }
                else
                {
                    wc.SetParams(REQ_SHIJI.ShijishoNo.ToString(), shijishoNo);
                }
             
                // .Result blocks until the post completes. A failed post or any returned message
                // ID ends the load before any field is changed, so IsShow keeps its previous
                // value.
                if (!wc.DoPostAsync(true).Result || !String.IsNullOrWhiteSpace(wc.ResMessageId))
                {
                    return;
                }             

                // 指示区分コンボボックス抽出
                if (isInitLoad)
                {
                    // The combo column is built only on the first load, before the header and
                    // detail data are filled.
                    this.SetInitShijiKbn(wc);
                }

                // 各情報の取得
                this.SetHeaderInfo(wc, isInitLoad);
                this.SetMeisaiInfo(wc, isInitLoad);
                this.SetSubFileInfo(wc, isInitLoad);


                // Numbering is marked as done only after the data has loaded; SetInitStatus and
                // the record-ID constructor set it back to false.
                isSaiban = true;        // 採番：対応済
                
                SetGamenMode();
                
                ChangeValue();          // 変更検知処理

                // 指図詳細Spread内のUI有効状態変更                
                this.ChangeBackColorMaisaiSpread();
                // The detail spread is left disabled after every successful load.
                this.EnabledShijishoMaisaiSpread(false);

                this.SetEnabledGamen();
                this.EnableJudgeBtn_DelLastRow();
                // Reaching this line means the load succeeded, and the Shown handler depends on
                // this flag.
                IsShow = true;

                if (isInitLoad)
                {
             
                    var zokuseiKaiteiChangeList = wc.DeserializeObject<DataTable>(ShijishoCommonFunc.REQ_SHIJI.ZokuseiKaiteiChgList);

                    // The attribute revision change list is shown only on the initial load, and
                    // only when it has rows.
                    if (zokuseiKaiteiChangeList.Rows.Count > 0)
                    {
                        this.fnc.ShowKaiteiChangeList(zokuseiKaiteiChangeList);
                    }
                }
            }
        }

        /// <summary>
        /// 明細情報テーブル、一覧の不足分項目を補完する。
        /// 区分のヘッダ項目部と明細Gridに持たない項目を借用するため、補完しないといけない
        /// テーブルがDB定義、あるいはフロントで持つ情報のため結合で入るのは難しい
        /// </summary>
        /// <param name="dataTable">補完対象</param>
        private void ComplementMeisaiTable(DataTable dataTable)
        {
            // Passes this form's listConfAry to the shared helper, which fills the missing columns
            // of the given table.
            this.fnc.ComplementMeisaiTable(listConfAry, dataTable);
        }

        /// <summary>
        /// 指図書明細のDataTableに、空行を追加する
        /// </summary>
        /// <param name="dataTable">指示書明細テーブル</param>
        private void AddEmptyRowMeisaiTable(DataTable dataTable)
        {
            DataRow row = dataTable.NewRow();

                    row[Const.TBW_SHIJISHO_MEISAI.RECORD_ID.ToString()] = this.recordIdShijishoHeader;
                    row[Const.TBW_SHIJISHO_MEISAI.SHIJISHO_KAITEI_NO.ToString()] = this.kaiteiNo;
                    // MEISAI_NO is one more than the current maximum across all rows, because the
                    // filter is null; a maximum of 7 gives 8.
                    row[Const.TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = GetMaxValue(dataTable, null, Const.TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()) + 1; //表示順なので、見たまま連番で利用可能	
                    row[Const.TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString()] = "0";
                    // A new row is flagged as added and not deleted, with "*" as its visible added
                    // marker.
                    row[Const.TBW_SHIJISHO_MEISAI.ROW_ADD_FLG.ToString()] = "1";
                    row[SHIJISHO_MEISAI.ROW_ADD_FLG_VIEW.ToString()] = "*";
                    row[Const.TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString()] = "0";
                    //レコードが0件の場合、最大値が存在しないため、DBNullエラーを防ぐため、初回採番を付与
                    if (dataTable.Rows.Count == 0)
                    {
                        // 100000 seeds the screen sort order for the first row. Later rows take
                        // max+1, so rows at 100000 and 100003 give 100004 and the new row sorts
                        // last.
                        row[SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()] = 100000;
                    }
                    else
                    {
                        row[SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()] = GetMaxValue(dataTable, null, SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()) + 1; //画面ソートである程度順を変えても対応できるようにしておく。
                        
                    }
                    row[SHIJISHO_MEISAI.ZUBAN_INFO_GET_FLG.ToString()] = "0";
                    // COPY_FLG "1" and its view value true are set together, so the stored flag
                    // and its display agree.
                    row[Const.TBW_SHIJISHO_MEISAI.COPY_FLG.ToString()] = "1";
                    row[SHIJISHO_MEISAI.COPY_FLG_VIEW.ToString()] = true;
                    row[Const.TBW_SHIJISHO_MEISAI.SHIJI_KBN.ToString()] = "0"; //画面固有の初期値

                  
                    // The row is added only after all its columns have been set.
                    dataTable.Rows.Add(row);

                    //最終行数変化でイベントが発動しないため、明示的に実行。
                    this.EnableJudgeBtn_DelLastRow();

                    // 白に初期化
                    this.ChangeBackColorMaisaiSpread();

                                       
        }

       
    }
}
