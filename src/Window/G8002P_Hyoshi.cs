/*
 * Lets the user edit a set of cover fields (title, Sakuban, Bk_Name, Katashiki, Yoto) that arrive
 * through the public HYOSHI_* properties and are written back to them on register. On Load,
 * initControl posts to SYOHYO_000 with ProcType HYOSHI, binds the returned TitleKbnList and
 * YotoKbnList to the two combo boxes, then setData copies the properties into the controls and
 * records the starting Sakuban in saveSakuban. When the Sakuban box loses focus with a new
 * non-blank value, a RICHU_SEARCH post refills Bk_Name and Katashiki, or clears all three boxes
 * when the server returns a message id. Register checks lengths, copies the control texts back
 * into the properties and closes the form.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Stec.Common.Exception;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 表紙情報表示
    /// </summary>
    public partial class G8002P_Hyoshi : DmsBaseForm
    {
        #region 定数
        /// <summary> JSONパラメータキー（リクエスト） </summary>
        private enum JSON_REQ
        {
            /// <summary>
            /// Each member name becomes a request parameter key through ToString(), so renaming a
            /// member changes the key sent to the server.
            /// </summary>
            ProcType,
            RecordId,
            Sakuban
        }

        /// <summary> 処理区分（リクエスト） </summary>
        private enum REQUEST_PROC_TYPE
        {
            /// <summary>
            /// HYOSHI is sent by initControl to load the combo lists; RICHU_SEARCH is sent by
            /// Txt_Sakuban_Leave to look up one Sakuban.
            /// </summary>
            HYOSHI,
            RICHU_SEARCH
        }

        /// <summary> JSONパラメータキー（レスポンス） </summary>
        private enum JSON_RES
        {
            /// <summary>
            /// Member names are the response keys read with DeserializeObject: the two lists in
            /// initControl, SakubanMstRIcchuInfo in Txt_Sakuban_Leave.
            /// </summary>
            TitleKbnList,
            YotoKbnList,
            SakubanMstRIcchuInfo
        }
        /// <summary> 作番情報取得APIレスポンスの引数順 </summary>
        private enum INPUT_SAKUBAN_RESPONSE_PARAMETERS
        {
            /// <summary>
            /// Member names are looked up as keys in the SakubanMstRIcchuInfo dictionary; an absent
            /// key makes the Dictionary indexer throw, which ShowException then reports.
            /// </summary>
            BK_NAME, KATASHIKI
        }

        #endregion

        #region デフォルトコンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public G8002P_Hyoshi()
        {
            // Builds every control, so it must run before Load or any other member touches them.
            InitializeComponent();
        }
        #endregion

        #region プロパティ
        /// <summary> タイトル（基本設計書）</summary>
        public string HYOSHI_TITLE { get; set; } = "";

        /// <summary> 作番 </summary>
        public string HYOSHI_SAKUBAN { get; set; } = "";

        /// <summary> 物件名称  基準様式書</summary>
        public string HYOSHI_BUKKEN_NAME { get; set; } = "";

        /// <summary> 型式 </summary>
        public string HYOSHI_KATASHIKI { get; set; } = "";

        /// <summary> 用途区分  </summary>
        public string HYOSHI_YOTO { get; set; } = "";
        #endregion

        #region メンバ変数
        /// <summary> タイトル区分リスト </summary>
        private DataTable titleKbnList;
        /// <summary> 用途区分リスト </summary>
        private DataTable yotoKbnList;
        /// <summary> 一時作番</summary>
        private string saveSakuban = "";
        #endregion

        #region イベント処理

        /**************************************************************
        * 入力情報入力画面Load
        **************************************************************/
        private void G8002P_Hyoshi_Load(object sender, EventArgs e)
        {
            // Any exception from initControl, including a failed request, is reported here instead
            // of escaping, and the form stays open.
            try
            {
                initControl();
            }
            catch (System.Exception ex)
            {
                ShowException(ex);
            }
        }

        /**************************************************************
        * 作番焦点Leave
        **************************************************************/
        private void Txt_Sakuban_Leave(object sender, EventArgs e)
        {
            // Example: Load with HYOSHI_SAKUBAN "A1" sets saveSakuban to "A1"; leaving the box
            // still holding "A1" sends nothing, while changing it to "B2" sends one lookup.
            // Clearing the box also sends nothing and leaves Bk_Name and Katashiki untouched.
            try
            {
                //作番が変更されていない場合、処理を行わない。
                //作番が未入力の場合、処理を行わない。
                if (string.IsNullOrWhiteSpace(Txt_Sakuban.Text) ||
                    this.saveSakuban.Equals(Txt_Sakuban.Text))
                {
                    return;
                }

                using (DmsWebRequest webReq = new DmsWebRequest(this))
                {
                    //組み立てた情報をセットする。
                    webReq.ProcId = ProcDefine.GetBukkenNameDefine;
                    webReq.WebAPI = WebAPIDefine.SYOHYO_000;
                    // Only ProcType and the typed Sakuban are sent; RecordId is not set here.
                    webReq.SetParams(JSON_REQ.ProcType.ToString(), REQUEST_PROC_TYPE.RICHU_SEARCH.ToString());
                    webReq.SetParams(JSON_REQ.Sakuban.ToString(), Txt_Sakuban.Text);

                    // 呼び出し
                    Task<bool> request = webReq.DoPostAsync(true, string.Empty);
                    // Result blocks the UI thread until the post finishes. When it is false, no
                    // box changes and saveSakuban keeps its old value, so the next Leave with the
                    // same text retries.
                    if (request.Result)
                    {
                        // An empty ResMessageId is the success case; any message id means the
                        // Sakuban is not accepted.
                        if (string.IsNullOrWhiteSpace(webReq.ResMessageId))
                        {
                            // 情報を取得する。
                            var resData = webReq.DeserializeObject<Dictionary<string, object>>(
                               JSON_RES.SakubanMstRIcchuInfo.ToString());

                            //取得するデータが件数１件であり、物件名称情報と型式情報が存在する場合は画面の
                            //物件名称と型式情報を最新データで更新する。
                            Txt_Bk_Name.Text = resData[INPUT_SAKUBAN_RESPONSE_PARAMETERS.BK_NAME.ToString()] == null ?
                                "" :
                                resData[INPUT_SAKUBAN_RESPONSE_PARAMETERS.BK_NAME.ToString()].ToString();
                            // A null value maps to "" because calling ToString on null would
                            // throw.
                            Txt_Katashiki.Text = resData[INPUT_SAKUBAN_RESPONSE_PARAMETERS.KATASHIKI.ToString()] == null ?
                                "" :
                                resData[INPUT_SAKUBAN_RESPONSE_PARAMETERS.KATASHIKI.ToString()].ToString();
                        }
                        else
                        {
                            //メッセージが返却された場合、物件名称、型式と作番に空の文字列を設定する。
                            Txt_Bk_Name.Text = "";
                            Txt_Katashiki.Text = "";
                            // Clearing Sakuban here means saveSakuban becomes "", so a later Leave
                            // on the empty box is skipped by the blank check.
                            Txt_Sakuban.Text = "";
                        }

                        // 作番を退避する。
                        this.saveSakuban = this.Txt_Sakuban.Text;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The message is shown and the boxes keep whatever was assigned before the
                // failure.
                ShowException(ex);
            }
        }

        /**************************************************************
        * 登録ボタン押下(Validate)
        **************************************************************/
        private void Btn_Regist_Click(object sender, EventArgs e)
        {
            try
            {
                // A LogicException from a failed length check lands in the catch below, so the
                // form stays open for correction.
                regist();
            }
            catch (System.Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion


        #region private処理

        /**************************************************************
        * 初期化処理
        **************************************************************/
        private void initControl()
        {
            using (DmsWebRequest webReq = new DmsWebRequest(this))
            {
                //組み立てた情報をセットする。
                webReq.WebAPI = WebAPIDefine.SYOHYO_000;
                // The init request carries only ProcType HYOSHI; no Sakuban is sent.
                webReq.ProcId = ProcDefine.InitDefine;
                webReq.SetParams(JSON_REQ.ProcType.ToString(), REQUEST_PROC_TYPE.HYOSHI.ToString());

                // 呼び出し
                Task<bool> request = webReq.DoPostAsync(true, string.Empty);
                // When the post fails, setData is not called, so the controls stay blank and the
                // HYOSHI_* values are not shown.
                if (request.Result)
                {
                    // When a message id is returned, both lists stay null, but setData still runs
                    // and applies the properties to the unbound combos.
                    if (string.IsNullOrWhiteSpace(webReq.ResMessageId))
                    {
                        titleKbnList = webReq.DeserializeObject<DataTable>(JSON_RES.TitleKbnList.ToString());
                        yotoKbnList = webReq.DeserializeObject<DataTable>(JSON_RES.YotoKbnList.ToString());
                    }
                    // Must follow the list loading so the combos are bound before their Text is
                    // set from the properties.
                    setData();
                }
            }
        }

        /**************************************************************
        * データ設定処理
        **************************************************************/
        private void setData()
        {
            // 区分データ取得
            if (titleKbnList != null && titleKbnList.Rows.Count > 0)
            {
                // Binding uses the LABEL_ID and KEY columns; a null or empty list skips binding.
                Cmb_Title.setDataTable(titleKbnList, TBM_KUBUN.LABEL_ID.ToString(), TBM_KUBUN.KEY.ToString());
            }

            // 区分データ取得
            if (yotoKbnList != null && yotoKbnList.Rows.Count > 0)
            {
                Cmb_Yoto.setDataTable(yotoKbnList, TBM_KUBUN.LABEL_ID.ToString(), TBM_KUBUN.KEY.ToString());
            }

            // Null properties become "" so no control Text is assigned null.
            Cmb_Title.Text = string.IsNullOrEmpty(HYOSHI_TITLE) ? "" : HYOSHI_TITLE;      //表紙区分  
            Txt_Sakuban.Text = string.IsNullOrEmpty(HYOSHI_SAKUBAN) ? "" : HYOSHI_SAKUBAN;   //作番
            Txt_Bk_Name.Text = string.IsNullOrEmpty(HYOSHI_BUKKEN_NAME) ? "" : HYOSHI_BUKKEN_NAME;  //物件名称  基準様式書
            Txt_Katashiki.Text = string.IsNullOrEmpty(HYOSHI_KATASHIKI) ? "" : HYOSHI_KATASHIKI;  //型式
            Cmb_Yoto.Text = string.IsNullOrEmpty(HYOSHI_YOTO) ? "" : HYOSHI_YOTO;       //用途区分
            // Matches the initial box text so the first Leave without an edit sends no lookup.
            this.saveSakuban = string.IsNullOrEmpty(HYOSHI_SAKUBAN) ? "" : HYOSHI_SAKUBAN;   //作番
        }

        /**************************************************************
        * 登録
        **************************************************************/
        private void regist()
        {
            // Errors are rethrown unchanged and shown by Btn_Regist_Click.
            try
            {
                // 入力チェック
                if (!string.IsNullOrWhiteSpace(Cmb_Title.Text))
                {
                    Cmb_Title.ResetErrorColor();
                    // Example: a title of 101 bytes turns the combo to error colour, focuses it
                    // and throws E0004 with the label text, the limit "100" and the actual count
                    // "101".
                    if (DrawingManagementCommon.Utility.StringUtility.GetByteCount(Cmb_Title.Text) > 100)
                    {
                        Cmb_Title.SetErrorColor();
                        Cmb_Title.Focus();
                        throw new LogicException("E0004"
                                              , DmsLanguage.GetText(LabelId.IDMS0616.ToString())
                                              , "100"
                                              , DrawingManagementCommon.Utility.StringUtility.GetByteCount(Cmb_Title.Text).ToString());
                    }

                    Txt_Sakuban.ResetErrorColor();
                    // Sakuban is limited to 10; Bk_Name and Katashiki below take 1024 each.
                    // Cmb_Yoto gets no check.
                    Validator.ValidateLength(DmsLanguage.GetText(LabelId.IDMS0456.ToString()), Txt_Sakuban, 10);
                    Txt_Bk_Name.ResetErrorColor();
                    Validator.ValidateLength(DmsLanguage.GetText(LabelId.IDMS0800.ToString()), Txt_Bk_Name, 1024);
                    Txt_Katashiki.ResetErrorColor();
                    Validator.ValidateLength(DmsLanguage.GetText(LabelId.IDMS0452.ToString()), Txt_Katashiki, 1024);
                }

                // 受け渡し
                if (string.IsNullOrWhiteSpace(Cmb_Title.Text))
                {
                    // A blank title discards all five values, even when the other boxes hold text.
                    HYOSHI_TITLE = "";
                    HYOSHI_SAKUBAN = "";
                    HYOSHI_BUKKEN_NAME = "";
                    HYOSHI_KATASHIKI = "";
                    HYOSHI_YOTO = "";
                }
                else
                {
                    // Texts are copied as shown, including Cmb_Yoto's display text.
                    HYOSHI_TITLE = Cmb_Title.Text;
                    HYOSHI_SAKUBAN = Txt_Sakuban.Text;
                    HYOSHI_BUKKEN_NAME = Txt_Bk_Name.Text;
                    HYOSHI_KATASHIKI = Txt_Katashiki.Text;
                    HYOSHI_YOTO = Cmb_Yoto.Text;
                }

                // 閉じる
                this.Close();
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
