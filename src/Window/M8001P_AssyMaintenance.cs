/*
 * Runs a dialog that creates or edits one master record, made up of a code, a name, a management
 * code, remarks, special notes, a delete flag, a copy count, five distribution names with counts,
 * and a model value. The constructor stores the existing code list, the target code and a mode.
 * Load posts one web request that returns the two dropdown tables, the record and a lock list,
 * then decides read-only state and fills the controls through setData. Register runs checkInput
 * and then posts every field through SetRegisterParams; a server message ID stops the save, while
 * success closes the form. Closing the form unlocks whatever haitaList holds, which is set by Load
 * in update mode or by regist in new mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Validation;
using Stec.Common.Exception;

namespace DrawingManagementParking.Window
{

    /// <summary>
    /// 原単位管理メンテナンス Form
    /// [処理概要]原単位管理のメンテナンス開始の処理を実装する
    /// [作成日]2024/05/20
    /// </summary>
    public class M8001P_AssyMaintenance : DmsBaseForm
    {
        #region インナークラス

        // 原単位管理情報 Class
        private class AssyMasterInfo
        {
            /// コンスタクタ
            public AssyMasterInfo()
            {
                // Every field starts as an empty string, so a new-record load, which keeps this
                // default instance, clears each control in setData.
                ASSY_CODE = "";
                ASSY_NAME = "";
                KANRI_CODE = "";
                BIKO = "";
                TOKKIJIKO = "";
                DEL_FLG = "";
                // The copy count defaults to "1", so a new record opens with 1 in Txt_Haifu_Hikae
                // while the other fields stay blank.
                HAIFU_HIKAE = "1";
                HAIFU_1_NAME = "";
                HAIFU_1 = "";
                HAIFU_2_NAME = "";
                HAIFU_2 = "";
                HAIFU_3_NAME = "";
                HAIFU_3 = "";
                HAIFU_4_NAME = "";
                HAIFU_4 = "";
                HAIFU_5_NAME = "";
                HAIFU_5 = "";
                KISHU = "";
            }

            /// <param name="ASSY_CODE">原単位記号</param>
            public string ASSY_CODE { get; set; }
            /// <param name="ASSY_NAME">原単位名称</param>
            public string ASSY_NAME { get; set; }
            /// <param name="KANRI_CODE">原単位管理記号</param>
            public string KANRI_CODE { get; set; }
            /// <param name="BIKO">備考</param>
            public string BIKO { get; set; }
            /// <param name="TOKKIJIKO">特記事項</param>
            public string TOKKIJIKO { get; set; }
            /// <param name="DEL_FLG">削除フラグ</param>
            public string DEL_FLG { get; set; }
            /// <param name="HAIFU_HIKAE">配布控え 部数</param>
            public string HAIFU_HIKAE { get; set; }
            /// <param name="HAIFU_1_NAME">配布名称1</param>
            public string HAIFU_1_NAME { get; set; }
            /// <param name="HAIFU_1">配布名称1 部数</param>
            public string HAIFU_1 { get; set; }
            /// <param name="HAIFU_2_NAME">配布名称2</param>
            public string HAIFU_2_NAME { get; set; }
            /// <param name="HAIFU_2">配布名称2 部数</param>
            public string HAIFU_2 { get; set; }
            /// <param name="HAIFU_3_NAME">配布名称3</param>
            public string HAIFU_3_NAME { get; set; }
            /// <param name="HAIFU_3">配布名称3 部数</param>
            public string HAIFU_3 { get; set; }
            /// <param name="HAIFU_4_NAME">配布名称４</param>
            public string HAIFU_4_NAME { get; set; }
            /// <param name="HAIFU_4">配布名称４ 部数</param>
            public string HAIFU_4 { get; set; }
            /// <param name="HAIFU_5_NAME">配布名称5</param>
            public string HAIFU_5_NAME { get; set; }
            /// <param name="HAIFU_5">配布名称5 部数</param>
            public string HAIFU_5 { get; set; }
            /// <param name="KISHU">機種</param>
            public string KISHU { get; set; }
        }


        #endregion

        #region 定数
        /// <summary>
        /// 処理区分：新規登録
        /// </summary>
        private const string CONST_NEW = "1";
        /// <summary>
        /// 処理区分：更新
        /// </summary>
        private const string CONST_UPDATE = "2";

        /// <summary>
        /// 処理区分
        /// </summary>
        private enum TYPE_LOAD { ASSY_MAINTENANCE }

        /// 
        /// [処理概要]Get送信時のパラメータの Key 定義
        /// [作成日]2024/05/20
        /// 
        private enum LOAD_JSON_REQ
        {
            /// <summary>
            /// ロード区分
            /// </summary>
            LoadType,
            /// <summary>
            /// 原単位記号
            /// </summary>
            AssyCode,
            /// <summary>
            /// 更新ロードフラグ：0 新規ロード, 1 更新ロード
            /// </summary>
            IsUpdateLoad,
            /// <summary>
            /// 排他管理にする場合必要：0 不要, 1 必要
            /// </summary>
            IsNeedHaita
        }
        /// 
        /// [処理概要]Get受信時のパラメータの Key 定義
        /// [作成日]2024/05/20
        /// 
        protected enum LOAD_JSON_RES { KanriCodeList, KishuList, AssyMasterInfo, HaitaList, HaitaResult }

        /// 
        /// [処理概要]ラベル設定時のパラメータの Key 定義
        /// [作成日]2024/05/20
        /// 
        private enum PRM_LABEL
        {
            /// <summary>
            /// ラベル：原単位記号
            /// </summary>
            LabelAssyCode,
            /// <summary>
            /// ラベル：編集
            /// </summary>
            LabelEdit
        }

        /// 
        /// [処理概要]登録時パラメータの Key 定義
        /// [作成日]2024/05/20
        /// 
        private enum SAVE_JSON_REQ
        {
            /// <summary>
            /// 処理区分
            /// </summary>
            SaveType,
            /// <summary>
            /// 新規登録フラグ：0 更新, 1 新規
            /// </summary>
            IsRegist,
            /// <summary>
            /// 原単位記号
            /// </summary>
            AssyCode,
            /// <summary>
            /// 原単位名称
            /// </summary>
            AssyName,
            /// <summary>
            /// 原単位管理記号
            /// </summary>
            KanriCode,
            /// <summary>
            /// 備考
            /// </summary>
            Biko,
            /// <summary>
            /// 特記事項
            /// </summary>
            Tokkijiko,
            /// <summary>
            /// 配布控え 部数
            /// </summary>
            Haifu_Hikae,
            /// <summary>
            /// 配布名称
            /// </summary>
            Haifu_1_Name,
            /// <summary>
            /// 配布名称 部数
            /// </summary>
            Haifu_1,
            /// <summary>
            /// 配布名称
            /// </summary>
            Haifu_2_Name,
            /// <summary>
            /// 配布名称 部数
            /// </summary>
            Haifu_2,
            /// <summary>
            /// 配布名称
            /// </summary>
            Haifu_3_Name,
            /// <summary>
            /// 配布名称 部数
            /// </summary>
            Haifu_3,
            /// <summary>
            /// 配布名称
            /// </summary>
            Haifu_4_Name,
            /// <summary>
            /// 配布名称 部数
            /// </summary>
            Haifu_4,
            /// <summary>
            /// 配布名称
            /// </summary>
            Haifu_5_Name,
            /// <summary>
            /// 配布名称 部数
            /// </summary>
            Haifu_5,
            /// <summary>
            /// 機種
            /// </summary>
            Kishu,
            /// <summary>
            /// 削除フラグ
            /// </summary>
            Del_Flg
        }


        /// <summary>
        /// 処理区分
        /// </summary>
        private enum TYPE_SAVE { REGIST, UPDATE }

        #endregion

        #region メンバ変数

        /// <summary>
        /// 原単位
        /// </summary>
        private string assyCode;
        /// <summary>
        /// 登録：1 更新：2
        /// </summary>
        private string assyMode;
        /// <summary>
        /// 原単位記号リスト
        /// </summary>
        private List<string> assyCodelist;

        /// <summary>
        /// Lock entries that the server returns. It stays null until an update load or a new-mode
        /// registration fills it, and FormClosed unlocks it only when it is non-empty.
        /// </summary>
        private List<DmsHaitaItem> haitaList;

        /// <summary>
        /// 引き継がれる機種データ
        /// </summary>
        private DataTable receiveAssyList = new DataTable();

        /// <summary>
        /// 引き継がれる原単位情報
        /// </summary>
        private AssyMasterInfo receiveAssyMasterInfo = new AssyMasterInfo();

        /// <summary>
        /// 管理コード
        /// </summary>
        private DataTable kanriCodeList;
        /// <summary>
        /// 機種
        /// </summary>
        private DataTable kishuList;

        /// <summary>
        /// 更新ロード(Loadでセット)
        /// </summary>
        private bool isUpdateLoad;

        /// <summary>
        /// 参照画面モードになるかどうか
        /// </summary>
        private bool isReadOnly;

        #endregion


        #region コントロール 宣言
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion


        #region コンストラクタ

        /// 
        /// [機  能]コンストラクタ
        /// [備  考]
        /// 
        public M8001P_AssyMaintenance()
        {
            // Leaves assyCodelist, assyCode and assyMode null. Load therefore takes the new-record
            // path, and because assyMode is not CONST_NEW, registration sends IsRegist "0" and
            // skips the code checks.
            InitializeComponent();
        }

        /// 
        /// [機  能]コンストラクタ
        /// [備  考]
        /// 
        public M8001P_AssyMaintenance(List<string> a_assyCodelist,string a_assyCode, string a_assyMode)
        {
            // Existing codes, used only by checkAssyCode to reject a duplicate code in new mode.
            this.assyCodelist = a_assyCodelist;
            // A non-blank code makes Load request that record and treat the session as an update.
            this.assyCode = a_assyCode;
            // CONST_NEW ("1") turns on the code checks, sends IsRegist "1" and captures the lock
            // list after registration; any other value is handled as an update.
            this.assyMode = a_assyMode;
            InitializeComponent();
        }

        #endregion

        #region イベント処理

        /// 
        /// [機  能]フォーム ロード
        /// [備  考]
        /// 
        private void M8001P_AssyMaintenance_Load(object sender, EventArgs e)
        {
            // Skips the web request when the form is opened in the designer.
            if (this.DesignMode) return;

            // Starts as false so that every early return, a false post result or an exception
            // reaches the finally block and closes the form.
            bool isSuccess = false;

            try
            {
                //画面を表示する前に初期処理
                isUpdateLoad = !string.IsNullOrWhiteSpace(assyCode);

                //新規ロード時 如何に、更新アクセス権がなければ、アプリ起動時のガードロジックが効かないため、追加でガード
                if (!isUpdateLoad)
                {
                    // A new load needs write access. Without it, E0101 is shown and the form
                    // closes before any request is sent.
                    if (!isAccessWritable())
                    {
                        DMSMessageBox.ShowMessage("E0101", DmsLanguage.GetText(LabelId.SAKUSEI));
                        this.Close();
                        return;
                    }
                    // 削除チェックを非活性にする
                    Chk_Del.Enabled = false;
                }

                // 原単位メンテナンス画面初期処理
                using (var req = new DmsWebRequest(this))
                {
                    // Load request: the same endpoint as registration, with the load process ID
                    // and the label parameters.
                    req.WebAPI = WebAPIDefine.WAPI_M8001PAssyMaintenance;
                    req.ProcName = DmsLanguage.GetText(LabelId.LOAD);
                    req.ProcId = ProcDefine.PROCID_LOAD;
                    SetLabelParams(req);
                    // Tells the server which load to run and whether to return an existing record
                    // ("1") or only the dropdown lists ("0").
                    req.SetParams(LOAD_JSON_REQ.LoadType.ToString(), TYPE_LOAD.ASSY_MAINTENANCE.ToString());
                    req.SetParams(LOAD_JSON_REQ.IsUpdateLoad.ToString(), isUpdateLoad ? "1" : "0");
                    if (isUpdateLoad)
                    {
                        // The code and the lock-need flag are sent only for an update. IsNeedHaita
                        // is "1" only when the user has write access, so read-only users are not
                        // asked to take a lock.
                        req.SetParams(LOAD_JSON_REQ.AssyCode.ToString(), assyCode);
                        req.SetParams(LOAD_JSON_REQ.IsNeedHaita.ToString(), this.isAccessWritable() ? "1" : "0");
                    }
                    // Reading Result blocks the UI thread until the post finishes. A false result
                    // leaves isSuccess false, and the form closes in finally.
                    Task<bool> tsk = req.DoPostAsync(true);
                    if (tsk.Result)
                    {
                        // Reset on every successful post before the mode checks below set it
                        // again.
                        isReadOnly = false;
                        // E0060:マスタチェックマスタなしエラー
                        bool isNoMaster = ("E0060".Equals(req.ResMessageId));
                        // Success means no message ID or E0060. For example, ResMessageId "E0009"
                        // gives isSuccess false, the return below runs, and finally closes the
                        // form.
                        isSuccess = (string.IsNullOrWhiteSpace(req.ResMessageId) || isNoMaster);
                        //処理失敗の場合
                        if (!isSuccess)
                        {
                            // Returns before any control is filled; finally performs the close.
                            return;
                        }
                        //管理コード区分
                        kanriCodeList = req.DeserializeObject<DataTable>(LOAD_JSON_RES.KanriCodeList.ToString());
                        //機種区分
                        kishuList = req.DeserializeObject<DataTable>(LOAD_JSON_RES.KishuList.ToString());
                        
                        // Only an update load reads the record and the lock list. A new load keeps
                        // the default AssyMasterInfo built at field initialization.
                        if (isUpdateLoad)
                        {
                            //基本情報を取得する
                            receiveAssyMasterInfo = req.DeserializeObject<AssyMasterInfo>(LOAD_JSON_RES.AssyMasterInfo.ToString());
                            
                            //排他取得データ
                            haitaList = req.DeserializeObject<List<DmsHaitaItem>>(LOAD_JSON_RES.HaitaList.ToString());
                            // A null lock list is not passed on, and haitaList then stays null, so
                            // FormClosed has nothing to unlock.
                            if (haitaList != null)
                            {
                                // Hands the received lock entries to SetHaitaList.
                                SetHaitaList(haitaList);
                            }

                            //原単位記号を非活性化
                            Txt_AssyCode.Enabled = false;

                            //削除アクセス権がなければ、「削除チェックを非活性化」
                            if (!isAccessDeletable())
                            {
                                // The delete checkbox needs delete access, on top of being
                                // disabled for every new load.
                                Chk_Del.Enabled = false;
                            }

                            //参照画面モードになるかのチェック
                            if ((isAccessReadOnly() || !this.isHaitaEditable()) || isNoMaster)
                            {
                                // An update becomes read-only if any of three cases holds: the
                                // user's access is read-only, the lock is not editable, or the
                                // server reported E0060 for a missing master.
                                isReadOnly = true;
                            }
                        }
                        else
                        {
                            //参照アクセス権限を判断する
                            isReadOnly = isAccessReadOnly();
                        }

                        //参照画面モードの場合
                        if (isReadOnly)
                        {
                            //参照アクセス権限ありはロードした画面を「参照画面モード」にして、各ボタン、チェックボックスなど「非活性化」
                            setAllDisableControl();
                        }

                        //ラベルの初期化
                        initLabel();
                        //ロードした値を設定
                        setData();
                    }
                }
            }
            catch (Exception ex)
            {
                // Forces the finally block to close the form after the error is shown.
                isSuccess = false;
                ShowException(ex);
            }
            finally
            {
                // Closes on any failure: a false post result, a message ID other than E0060, or an
                // exception.
                if (!isSuccess)
                {
                    this.Close();
                }
            }
        }

        /// 
        /// [処理概要]ラベルの初期化処理
        /// [作成日]2024-05-20
        /// 
        private void initLabel()
        {
            // 削除
            this.Chk_Del.Text = DmsLanguage.GetText(LabelId.DEL);
        }

        /// 
        /// [処理概要]ロードした値を設定
        /// [作成日]2024-05-20
        /// 
        private void setData()
        {
            // A null or empty table leaves the combo as it is. KUBUN_CD supplies both the display
            // text and the value.
            if (kanriCodeList != null && kanriCodeList.Rows.Count > 0)
            {
                // 原単位管理記号
                Cmb_KanriCode.setDataTable(kanriCodeList, TBM_KUBUN.KUBUN_CD.ToString(), TBM_KUBUN.KUBUN_CD.ToString());
            }

            // Same rule as above for the model list, which has an editable text box, so a value
            // missing from the list can still be shown.
            if (kishuList != null && kishuList.Rows.Count > 0)
            {
                // 機種一覧
                Cmb_Kishu.setDataTable(kishuList, TBM_KUBUN.KUBUN_CD.ToString(), TBM_KUBUN.KUBUN_CD.ToString());
            }


            //原単位情報がある場合
            if (receiveAssyMasterInfo != null)
            {
                // Null only when deserialization returned null. The constructor default is never
                // null, so on a new load this block writes blanks and the "1" copy count.
                this.Txt_AssyCode.Text = receiveAssyMasterInfo.ASSY_CODE;
                this.Txt_AssyName.Text = receiveAssyMasterInfo.ASSY_NAME;
                this.Cmb_KanriCode.Text = receiveAssyMasterInfo.KANRI_CODE;
                this.Txt_Biko.Text = receiveAssyMasterInfo.BIKO;
                this.Txt_Tokkijiko.Text = receiveAssyMasterInfo.TOKKIJIKO;
                //削除フラグが「1」の場合、削除チェックにチェックを入れる
                if ("1" == receiveAssyMasterInfo.DEL_FLG)
                {
                    Chk_Del.Checked = true;
                }
                // Counts are strings, so whatever the server sent is displayed without any numeric
                // conversion.
                this.Txt_Haifu_Hikae.Text = receiveAssyMasterInfo.HAIFU_HIKAE;
                this.Txt_Haifu_1_Name.Text = receiveAssyMasterInfo.HAIFU_1_NAME;
                this.Txt_Haifu_1.Text = receiveAssyMasterInfo.HAIFU_1;
                this.Txt_Haifu_2_Name.Text = receiveAssyMasterInfo.HAIFU_2_NAME;
                this.Txt_Haifu_2.Text = receiveAssyMasterInfo.HAIFU_2;
                this.Txt_Haifu_3_Name.Text = receiveAssyMasterInfo.HAIFU_3_NAME;
                this.Txt_Haifu_3.Text = receiveAssyMasterInfo.HAIFU_3;
                this.Txt_Haifu_4_Name.Text = receiveAssyMasterInfo.HAIFU_4_NAME;
                this.Txt_Haifu_4.Text = receiveAssyMasterInfo.HAIFU_4;
                this.Txt_Haifu_5_Name.Text = receiveAssyMasterInfo.HAIFU_5_NAME;
                this.Txt_Haifu_5.Text = receiveAssyMasterInfo.HAIFU_5;
                // Set last, after Cmb_Kishu was filled above.
                this.Cmb_Kishu.Text = receiveAssyMasterInfo.KISHU;
            }
        }

        /// 
        /// [機  能]登録処理
        /// [備  考]
        /// 
        private void regist()
        {
            //入力チェック
            this.checkInput();

            // 原単位メンテナンス
            using (var req = new DmsWebRequest(this))
            {
                // Registration request: the same endpoint as the load, with the register process
                // ID.
                req.WebAPI = WebAPIDefine.WAPI_M8001PAssyMaintenance;
                req.ProcName = DmsLanguage.GetText(LabelId.TOROKU);
                req.ProcId = ProcDefine.PROCID_REGIST;
                // REGIST is sent for both new records and updates; IsRegist in SetRegisterParams
                // tells them apart.
                req.SetParams(SAVE_JSON_REQ.SaveType.ToString(), TYPE_SAVE.REGIST.ToString());

                // Sends the same label parameters as the load request.
                SetLabelParams(req);
                SetRegisterParams(req);
                // Blocks until the post completes. A false result skips the whole block, so the
                // form stays open without a message.
                Task<bool> tsk = req.DoPostAsync(true);
                if (tsk.Result)
                {
                    // Any message ID ends registration with the form still open. Only E0009 (data
                    // exists) and E0060 (no master) also colour the code box.
                    if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        switch (req.ResMessageId)
                        {
                            case "E0009":// 該当データあり
                            case "E0060":// マスタチェックマスタなしエラー
                                this.Txt_AssyCode.SetErrorColor();
                                break;
                        }

                        return;
                    }
                    // 登録処理を行いました
                    DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.TOROKU.ToString()));

                    // Only a new registration reads a lock list from the response, because an
                    // update already holds the one taken at load.
                    if (CONST_NEW == assyMode)
                    {
                        //新規登録の場合
                        //更新した排他リストを親画面に引き継ぐ処理
                        haitaList = req.DeserializeObject<List<DmsHaitaItem>>(LOAD_JSON_RES.HaitaList.ToString());
                        if (haitaList != null)
                        {
                            SetHaitaList(haitaList);
                        }
                    }
                    // Closing raises FormClosed, which unlocks the haitaList that is current at
                    // that moment, including any list just received above.
                    this.Close();

                }
            }
        }

        // 
        // [処理概要]ラベルを設定
        // [機  能]
        // [引  数]
        // [戻り値]
        // [作成日]2024/05/20
        // 
        private void SetLabelParams(DmsWebRequest req)
        {
            // ラベル：原単位記号
            req.SetParams(PRM_LABEL.LabelAssyCode, DmsLanguage.GetText(LabelId.ASSYCODE));
            // ラベル：編集
            req.SetParams(PRM_LABEL.LabelEdit, DmsLanguage.GetText(LabelId.HENSHU));
        }


        /// 
        /// [機  能]登録項目の設定処理
        /// [備  考]
        /// [引  数]リクエスト
        /// [戻り値]
        /// 
        private void SetRegisterParams(DmsWebRequest req)
        {
            // "1" only when assyMode equals CONST_NEW ("1"); otherwise the server receives "0".
            req.SetParams(SAVE_JSON_REQ.IsRegist.ToString(), CONST_NEW == assyMode ? "1" : "0");
            // Control text is sent as typed. Only the copy count and the five counts were trimmed
            // earlier, by checkHaifu.
            req.SetParams(SAVE_JSON_REQ.AssyCode.ToString(), Txt_AssyCode.Text);
            req.SetParams(SAVE_JSON_REQ.AssyName.ToString(), Txt_AssyName.Text);
            req.SetParams(SAVE_JSON_REQ.KanriCode.ToString(), Cmb_KanriCode.Text);
            req.SetParams(SAVE_JSON_REQ.Biko.ToString(), Txt_Biko.Text);
            req.SetParams(SAVE_JSON_REQ.Tokkijiko.ToString(), Txt_Tokkijiko.Text);
            // Already trimmed, or emptied if it was whitespace, by checkHaifu during checkInput.
            req.SetParams(SAVE_JSON_REQ.Haifu_Hikae.ToString(), Txt_Haifu_Hikae.Text);
            req.SetParams(SAVE_JSON_REQ.Haifu_1_Name.ToString(), Txt_Haifu_1_Name.Text);
            req.SetParams(SAVE_JSON_REQ.Haifu_1.ToString(), Txt_Haifu_1.Text);
            req.SetParams(SAVE_JSON_REQ.Haifu_2_Name.ToString(), Txt_Haifu_2_Name.Text);
            req.SetParams(SAVE_JSON_REQ.Haifu_2.ToString(), Txt_Haifu_2.Text);
            req.SetParams(SAVE_JSON_REQ.Haifu_3_Name.ToString(), Txt_Haifu_3_Name.Text);
            req.SetParams(SAVE_JSON_REQ.Haifu_3.ToString(), Txt_Haifu_3.Text);
            req.SetParams(SAVE_JSON_REQ.Haifu_4_Name.ToString(), Txt_Haifu_4_Name.Text);
            req.SetParams(SAVE_JSON_REQ.Haifu_4.ToString(), Txt_Haifu_4.Text);
            req.SetParams(SAVE_JSON_REQ.Haifu_5_Name.ToString(), Txt_Haifu_5_Name.Text);
            req.SetParams(SAVE_JSON_REQ.Haifu_5.ToString(), Txt_Haifu_5.Text);
            req.SetParams(SAVE_JSON_REQ.Kishu.ToString(), Cmb_Kishu.Text);
            // The checkbox state is sent as "1"/"0", matching the "1" test in setData.
            req.SetParams(SAVE_JSON_REQ.Del_Flg.ToString(), Chk_Del.Checked ? "1" : "0");
        }

        /// <summary>
        /// [概要]入力チェック
        /// </summary>
        private void checkInput()
        {
            //新規登録の場合
            if (CONST_NEW == assyMode)
            {
                //原単位記号をチェック
                this.checkAssyCode();
            }

            //原単位名称をチェックする
            this.checkAssyName();

            //機種の桁数チェック
            if (!string.IsNullOrWhiteSpace(Cmb_Kishu.Text))
            {
              // Only non-blank text is length-checked, with a limit of 1024, so an empty model
              // value passes.
              Validator.ValidateLength(DmsLanguage.GetText(LabelId.KISHU.ToString()), Cmb_Kishu, 1024);
            }

            /*-------- 备考 ------------------------------------------------- issue : 315 --------*/
            if (!string.IsNullOrWhiteSpace(Txt_Biko.Text))
            {
              // Length limit 256, applied only to non-blank remarks.
              Validator.ValidateLength(DmsLanguage.GetText(LabelId.KISHU.ToString()), Txt_Biko, 256);
            }

            /*-------- 特記事項 ------------------------------------------------- issue : 315 --------*/
            if (!string.IsNullOrWhiteSpace(Txt_Tokkijiko.Text))
            {
              // Length limit 3000, applied only to non-blank notes.
              Validator.ValidateLength(DmsLanguage.GetText(LabelId.KISHU.ToString()), Txt_Tokkijiko, 3000);
            }

            //配布先情報チェック
            this.checkHaifu();

        }

        /// <summary>
        /// [概要]原単位記号をチェック
        /// </summary>
        private void checkAssyCode()
        {
            // Clears a previous error colour before validating, so a corrected value no longer
            // shows red.
            Txt_AssyCode.ResetBackColor();

            // Captured before the validators run and used for the duplicate lookup below.
            string assyCodeTxtValue = Txt_AssyCode.Text;

            //原単位記号を必須チェックする
            Validator.ValidateRequired(DmsLanguage.GetText(LabelId.ASSYCODE.ToString()), this.Txt_AssyCode);

            //アルファべット10桁の入力チェックを行てください
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.ASSYCODE.ToString()), this.Txt_AssyCode, 10);

            //アルファベット半角及び数字の桁数チェックを行てください
            Validator.ValidateHalfsizeAlphanumeric(DmsLanguage.GetText(LabelId.ASSYCODE.ToString()), this.Txt_AssyCode);

            //原単位一覧のデータ取得
            if (assyCodelist.Contains(assyCodeTxtValue))
            {
                // List<string>.Contains uses ordinal, case-sensitive equality. With "AB01" in the
                // list, "AB01" is rejected here but "ab01" passes. The LogicException stops
                // regist, and Btn_Regist_Click shows it.
                Txt_AssyCode.BackColor = DmsConstColor.ERROR_BACK_COLOR;
                //該当データあり
                throw new LogicException("E0009", DmsLanguage.GetText(LabelId.ASSYCODE.ToString()));
            }
        }
        /// <summary>
        /// [概要]原単位名称をチェック
        /// </summary>
        private void checkAssyName()
        {
            // Clears the earlier error colour before the checks below run.
            Txt_AssyName.ResetBackColor();

            //原単位名称を必須チェックする
            Validator.ValidateRequired(DmsLanguage.GetText(LabelId.ASSYNAME.ToString()), this.Txt_AssyName);

            // The limit of 100 matches the text box MaxLength of 100.
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.ASSYNAME.ToString()), this.Txt_AssyName, 100);
        }

        /// <summary>
        /// [概要]配布先情報チェック
        /// </summary>
        private void checkHaifu()
        {
            //各配布番号情報を取得する
            string id = "Txt_Haifu_";
            // Control names are built as id + i + nameindex; for i = 3 that gives
            // "Txt_Haifu_3_Name", with the count box "Txt_Haifu_3". Renaming a control makes Find
            // return an empty array, and [0] then throws.
            string nameindex = "_Name";

            //誤入力情報を削除する
            Txt_Haifu_Hikae.ResetBackColor();
            // Whitespace-only text becomes empty; otherwise the value is trimmed, so " 3 " becomes
            // "3".
            Txt_Haifu_Hikae.Text = String.IsNullOrWhiteSpace(Txt_Haifu_Hikae.Text) ? String.Empty : Txt_Haifu_Hikae.Text.Trim();
            //エラーコントロールの状態を解除
            for (int i = 1; i <= 5; i++)
            {
                // Controls.Find with true searches nested panels as well as the direct children of
                // Pnl_Haifusaki.
                DmsTextBox hName = (DmsTextBox)Pnl_Haifusaki.Controls.Find(id + i + nameindex, true)[0];
                DmsTextBox view = (DmsTextBox)Pnl_Haifusaki.Controls.Find(id + i, true)[0];

                // Every slot is cleared first. If validation of slot 2 throws, slots 3–5 would
                // otherwise keep stale error colours.
                hName.ResetErrorColor();
                view.ResetErrorColor();
                // Only the count boxes are trimmed; name text is validated as typed.
                view.Text = String.IsNullOrWhiteSpace(view.Text) ? String.Empty : view.Text.Trim();
            }
            // Prefix for the error labels; slot 2, for example, is reported as this text + "2" +
            // the name label.
            String haifu = DmsLanguage.GetText(LabelId.HAIFUSAKI);
            // 配布控え
            Validator.ValidateIntegerRange(haifu + DmsLanguage.GetText(LabelId.HAIFUHIKAE), Txt_Haifu_Hikae, 0, 99, true);

            // Validation runs only after all slots are reset and trimmed, and stops at the first
            // failing slot.
            for (int i = 1; i <= 5; i++)
            {
                //View情報と名称情報
                DmsTextBox hName = (DmsTextBox)Pnl_Haifusaki.Controls.Find(id + i + nameindex, true)[0];
                // Each count is checked against 0–99, which fits the MaxLength of 2 set on the
                // count boxes.
                DmsTextBox view = (DmsTextBox)Pnl_Haifusaki.Controls.Find(id + i, true)[0];

                // 配布先名称
                Validator.ValidateLength(haifu + i + DmsLanguage.GetText(LabelId.MEISHOU), hName, 30);
                // 配布先部数
                Validator.ValidateIntegerRange(haifu + i, view, 0, 99, true);
            }
        }

        #endregion


        #region ボタン イベント

        // 登録
        private void Btn_Regist_Click(object sender, EventArgs e)
        {
            // Validation failures and request exceptions are both caught here, so the form stays
            // open for correction.
            try
            {
                regist();
            }
            catch (Exception ex)
            {
                // Shows the error, including E0009 for a duplicate code.
                ShowException(ex);
            }
        }

        // 閉じる
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes only on Yes to QP0005; any other answer leaves the form open.
                if (DialogResult.Yes == DMSMessageBox.ShowMessage("QP0005"))
                {
                    this.Close();//このフォームを閉じる
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// 
        /// [処理概要]フォーム クローズ
        /// [作成日]2024-05-20
        /// 
        private async void M8001P_AssyMaintenance_FormClosed(object sender, FormClosedEventArgs e)
        {
            #region HaitaItemの行情報をループ
            // async void handler: the unlock runs synchronously, and await is used only to report
            // an error.
            try
            {
                //排他があった場合
                if (haitaList != null && haitaList.Count > 0)
                {
                    //排他解除 Static
                    DrawingManagementCommon.Lock.DmsHaita.UnLock(
                      EnumUtility.GetDescription(this.GamenId),
                      haitaList
                    );
                }
            }
            catch (Exception ex)
            {
                // An unlock failure is not shown to the user; it is sent with the current user ID
                // and this form's name.
                await DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
            #endregion
        }

        #endregion

        /// 
        /// [機  能]全ての ユーザーコントロールの活性状態・表示状態を 非活性・表示状態にする
        /// [備  考]
        /// 
        private void setAllDisableControl()
        {
            // Read-only mode disables every input and the register button.
            Txt_AssyCode.Enabled = false;
            Txt_AssyName.Enabled = false;
            Cmb_Kishu.Enabled = false;
            Cmb_KanriCode.Enabled = false;
            Txt_Biko.Enabled = false;
            Txt_Tokkijiko.Enabled = false;
            Txt_Haifu_1.Enabled = false;
            Txt_Haifu_1_Name.Enabled = false;
            Txt_Haifu_2.Enabled = false;
            Txt_Haifu_2_Name.Enabled = false;
            Txt_Haifu_3.Enabled = false;
            Txt_Haifu_3_Name.Enabled = false;
            Txt_Haifu_4.Enabled = false;
            Txt_Haifu_4_Name.Enabled = false;
            Txt_Haifu_5.Enabled = false;
            Txt_Haifu_5_Name.Enabled = false;
            Txt_Haifu_Hikae.Enabled = false;
            // Disabled here even for users with delete access, because read-only wins over the
            // earlier access checks.
            Chk_Del.Enabled = false;
            // Btn_Cancel is not disabled, so a read-only user can still close the form and release
            // the locks.
            Btn_Regist.Enabled = false;
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer dispose; components is released only when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Pnl_Display = new System.Windows.Forms.TableLayoutPanel();
            this.Pnl_BasicInfo1 = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_AssyCode = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_AssyCode = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_AssyName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_AssyName = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_Kishu = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Cmb_Kishu = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Pnl_BasicInfo2 = new System.Windows.Forms.TableLayoutPanel();
            this.Cmb_KanriCode = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Lbl_KanriCode = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Pnl_Column = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_Biko = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Biko = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_Tokkijiko = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Tokkijiko = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Pnl_Haifusaki = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_HaifusakiInit = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Haifu_Hikae = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Haifu_Hikae = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Haifu_1_Name = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Haifu_1 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Haifu_2_Name = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Haifu_2 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Haifu_3_Name = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Haifu_3 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Haifu_4_Name = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Haifu_4 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Haifu_5_Name = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Haifu_5 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Pnl_Btn = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Regist = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Chk_Del = new DrawingManagementCommon.FormControl.DmsCheckbox();
            panel.SuspendLayout();
            this.Pnl_Display.SuspendLayout();
            this.Pnl_BasicInfo1.SuspendLayout();
            this.Pnl_BasicInfo2.SuspendLayout();
            this.Pnl_Column.SuspendLayout();
            this.Pnl_Haifusaki.SuspendLayout();
            this.Pnl_Btn.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            panel.Controls.Add(this.Pnl_Display);
            panel.Size = new System.Drawing.Size(993, 564);
            // 
            // Pnl_Display
            // 
            this.Pnl_Display.ColumnCount = 1;
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Display.Controls.Add(this.Pnl_BasicInfo1, 0, 0);
            this.Pnl_Display.Controls.Add(this.Pnl_BasicInfo2, 0, 1);
            this.Pnl_Display.Controls.Add(this.Pnl_Column, 0, 2);
            this.Pnl_Display.Controls.Add(this.Pnl_Haifusaki, 0, 3);
            this.Pnl_Display.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Display.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Display.Name = "Pnl_Display";
            this.Pnl_Display.RowCount = 4;
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 260F));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 172F));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Pnl_Display.Size = new System.Drawing.Size(993, 564);
            this.Pnl_Display.TabIndex = 0;
            // 
            // Pnl_BasicInfo1
            // 
            this.Pnl_BasicInfo1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Pnl_BasicInfo1.ColumnCount = 8;
            this.Pnl_BasicInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Pnl_BasicInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 132F));
            this.Pnl_BasicInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.Pnl_BasicInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.Pnl_BasicInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 126F));
            this.Pnl_BasicInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Pnl_BasicInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.Pnl_BasicInfo1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 451F));
            this.Pnl_BasicInfo1.Controls.Add(this.Lbl_AssyCode, 0, 0);
            this.Pnl_BasicInfo1.Controls.Add(this.Txt_AssyCode, 1, 0);
            this.Pnl_BasicInfo1.Controls.Add(this.Lbl_AssyName, 3, 0);
            this.Pnl_BasicInfo1.Controls.Add(this.Txt_AssyName, 4, 0);
            this.Pnl_BasicInfo1.Controls.Add(this.Lbl_Kishu, 6, 0);
            this.Pnl_BasicInfo1.Controls.Add(this.Cmb_Kishu, 7, 0);
            this.Pnl_BasicInfo1.Location = new System.Drawing.Point(27, 16);
            this.Pnl_BasicInfo1.Name = "Pnl_BasicInfo1";
            this.Pnl_BasicInfo1.RowCount = 1;
            this.Pnl_BasicInfo1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Pnl_BasicInfo1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.Pnl_BasicInfo1.Size = new System.Drawing.Size(938, 33);
            this.Pnl_BasicInfo1.TabIndex = 0;
            // 
            // Lbl_AssyCode
            // 
            this.Lbl_AssyCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_AssyCode.AutoSize = true;
            this.Lbl_AssyCode.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ASSYCODE;
            this.Lbl_AssyCode.Location = new System.Drawing.Point(3, 7);
            this.Lbl_AssyCode.Name = "Lbl_AssyCode";
            this.Lbl_AssyCode.Size = new System.Drawing.Size(0, 18);
            this.Lbl_AssyCode.TabIndex = 0;
            // 
            // Txt_AssyCode
            // 
            this.Txt_AssyCode.Location = new System.Drawing.Point(85, 3);
            this.Txt_AssyCode.MaxLength = 10;
            this.Txt_AssyCode.Name = "Txt_AssyCode";
            this.Txt_AssyCode.Placeholder = "";
            this.Txt_AssyCode.Size = new System.Drawing.Size(121, 26);
            this.Txt_AssyCode.TabIndex = 1;
            this.Txt_AssyCode.WordWrap = false;
            // 
            // Lbl_AssyName
            // 
            this.Lbl_AssyName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_AssyName.AutoSize = true;
            this.Lbl_AssyName.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ASSYNAME;
            this.Lbl_AssyName.Location = new System.Drawing.Point(234, 7);
            this.Lbl_AssyName.Name = "Lbl_AssyName";
            this.Lbl_AssyName.Size = new System.Drawing.Size(0, 18);
            this.Lbl_AssyName.TabIndex = 2;
            // 
            // Txt_AssyName
            // 
            this.Txt_AssyName.Location = new System.Drawing.Point(305, 3);
            this.Txt_AssyName.MaxLength = 100;
            this.Txt_AssyName.Name = "Txt_AssyName";
            this.Txt_AssyName.Placeholder = "";
            this.Txt_AssyName.Size = new System.Drawing.Size(120, 26);
            this.Txt_AssyName.TabIndex = 3;
            this.Txt_AssyName.WordWrap = false;
            // 
            // Lbl_Kishu
            // 
            this.Lbl_Kishu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Kishu.AutoSize = true;
            this.Lbl_Kishu.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ASSYKISHU;
            this.Lbl_Kishu.Location = new System.Drawing.Point(451, 7);
            this.Lbl_Kishu.Name = "Lbl_Kishu";
            this.Lbl_Kishu.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Kishu.TabIndex = 5;
            // 
            // Cmb_Kishu
            // 
            this.Cmb_Kishu.FormattingEnabled = true;
            this.Cmb_Kishu.Location = new System.Drawing.Point(490, 3);
            this.Cmb_Kishu.Name = "Cmb_Kishu";
            this.Cmb_Kishu.Size = new System.Drawing.Size(121, 26);
            this.Cmb_Kishu.TabIndex = 4;
            // 
            // Pnl_BasicInfo2
            // 
            this.Pnl_BasicInfo2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Pnl_BasicInfo2.ColumnCount = 2;
            this.Pnl_BasicInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.Pnl_BasicInfo2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Pnl_BasicInfo2.Controls.Add(this.Cmb_KanriCode, 0, 0);
            this.Pnl_BasicInfo2.Controls.Add(this.Lbl_KanriCode, 0, 0);
            this.Pnl_BasicInfo2.Location = new System.Drawing.Point(27, 83);
            this.Pnl_BasicInfo2.Name = "Pnl_BasicInfo2";
            this.Pnl_BasicInfo2.RowCount = 1;
            this.Pnl_BasicInfo2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Pnl_BasicInfo2.Size = new System.Drawing.Size(938, 30);
            this.Pnl_BasicInfo2.TabIndex = 2;
            // 
            // Cmb_KanriCode
            // 
            this.Cmb_KanriCode.BackColor = System.Drawing.SystemColors.Window;
            this.Cmb_KanriCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_KanriCode.FormattingEnabled = true;
            this.Cmb_KanriCode.Location = new System.Drawing.Point(125, 3);
            this.Cmb_KanriCode.Name = "Cmb_KanriCode";
            this.Cmb_KanriCode.Size = new System.Drawing.Size(121, 26);
            this.Cmb_KanriCode.TabIndex = 5;
            // 
            // Lbl_KanriCode
            // 
            this.Lbl_KanriCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_KanriCode.AutoSize = true;
            this.Lbl_KanriCode.LabelTypeId = DrawingManagementCommon.Lang.LabelId.KANRICODE;
            this.Lbl_KanriCode.Location = new System.Drawing.Point(3, 6);
            this.Lbl_KanriCode.Name = "Lbl_KanriCode";
            this.Lbl_KanriCode.Size = new System.Drawing.Size(0, 18);
            this.Lbl_KanriCode.TabIndex = 1;
            // 
            // Pnl_Column
            // 
            this.Pnl_Column.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Pnl_Column.ColumnCount = 1;
            this.Pnl_Column.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 39.42134F));
            this.Pnl_Column.Controls.Add(this.Lbl_Biko, 0, 0);
            this.Pnl_Column.Controls.Add(this.Txt_Biko, 0, 1);
            this.Pnl_Column.Controls.Add(this.Lbl_Tokkijiko, 0, 2);
            this.Pnl_Column.Controls.Add(this.Txt_Tokkijiko, 0, 3);
            this.Pnl_Column.Location = new System.Drawing.Point(29, 150);
            this.Pnl_Column.Name = "Pnl_Column";
            this.Pnl_Column.RowCount = 4;
            this.Pnl_Column.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Pnl_Column.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.Pnl_Column.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.Pnl_Column.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.Pnl_Column.Size = new System.Drawing.Size(935, 224);
            this.Pnl_Column.TabIndex = 3;
            // 
            // Lbl_Biko
            // 
            this.Lbl_Biko.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_Biko.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BIKO;
            this.Lbl_Biko.Location = new System.Drawing.Point(3, 6);
            this.Lbl_Biko.Name = "Lbl_Biko";
            this.Lbl_Biko.Size = new System.Drawing.Size(123, 24);
            this.Lbl_Biko.TabIndex = 2;
            // 
            // Txt_Biko
            // 
            this.Txt_Biko.Location = new System.Drawing.Point(3, 33);
            this.Txt_Biko.Name = "Txt_Biko";
            this.Txt_Biko.Placeholder = "";
            this.Txt_Biko.Size = new System.Drawing.Size(919, 70);
            this.Txt_Biko.TabIndex = 0;
            this.Txt_Biko.WordWrap = false;
            // 
            // Lbl_Tokkijiko
            // 
            this.Lbl_Tokkijiko.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_Tokkijiko.LabelTypeId = DrawingManagementCommon.Lang.LabelId.TOKKIJIKO;
            this.Lbl_Tokkijiko.Location = new System.Drawing.Point(3, 117);
            this.Lbl_Tokkijiko.Name = "Lbl_Tokkijiko";
            this.Lbl_Tokkijiko.Size = new System.Drawing.Size(123, 24);
            this.Lbl_Tokkijiko.TabIndex = 3;
            // 
            // Txt_Tokkijiko
            // 
            this.Txt_Tokkijiko.Location = new System.Drawing.Point(3, 144);
            this.Txt_Tokkijiko.Multiline = true;
            this.Txt_Tokkijiko.Name = "Txt_Tokkijiko";
            this.Txt_Tokkijiko.Placeholder = "";
            this.Txt_Tokkijiko.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Txt_Tokkijiko.Size = new System.Drawing.Size(919, 70);
            this.Txt_Tokkijiko.TabIndex = 4;
            // 
            // Pnl_Haifusaki
            // 
            this.Pnl_Haifusaki.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Pnl_Haifusaki.ColumnCount = 10;
            this.Pnl_Haifusaki.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Pnl_Haifusaki.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.Pnl_Haifusaki.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.Pnl_Haifusaki.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.Pnl_Haifusaki.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.Pnl_Haifusaki.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.Pnl_Haifusaki.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 106F));
            this.Pnl_Haifusaki.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.Pnl_Haifusaki.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Pnl_Haifusaki.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.Pnl_Haifusaki.Controls.Add(this.Lbl_HaifusakiInit, 1, 0);
            this.Pnl_Haifusaki.Controls.Add(this.Lbl_Haifu_Hikae, 0, 1);
            this.Pnl_Haifusaki.Controls.Add(this.Txt_Haifu_Hikae, 1, 1);
            this.Pnl_Haifusaki.Controls.Add(this.Txt_Haifu_1_Name, 3, 1);
            this.Pnl_Haifusaki.Controls.Add(this.Txt_Haifu_1, 4, 1);
            this.Pnl_Haifusaki.Controls.Add(this.Txt_Haifu_2_Name, 6, 1);
            this.Pnl_Haifusaki.Controls.Add(this.Txt_Haifu_2, 7, 1);
            this.Pnl_Haifusaki.Controls.Add(this.Txt_Haifu_3_Name, 0, 2);
            this.Pnl_Haifusaki.Controls.Add(this.Txt_Haifu_3, 1, 2);
            this.Pnl_Haifusaki.Controls.Add(this.Txt_Haifu_4_Name, 3, 2);
            this.Pnl_Haifusaki.Controls.Add(this.Txt_Haifu_4, 4, 2);
            this.Pnl_Haifusaki.Controls.Add(this.Txt_Haifu_5_Name, 6, 2);
            this.Pnl_Haifusaki.Controls.Add(this.Txt_Haifu_5, 7, 2);
            this.Pnl_Haifusaki.Controls.Add(this.Pnl_Btn, 9, 3);
            this.Pnl_Haifusaki.Controls.Add(this.Chk_Del, 9, 0);
            this.Pnl_Haifusaki.Location = new System.Drawing.Point(30, 408);
            this.Pnl_Haifusaki.Name = "Pnl_Haifusaki";
            this.Pnl_Haifusaki.RowCount = 4;
            this.Pnl_Haifusaki.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.28572F));
            this.Pnl_Haifusaki.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.Pnl_Haifusaki.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.Pnl_Haifusaki.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.Pnl_Haifusaki.Size = new System.Drawing.Size(933, 140);
            this.Pnl_Haifusaki.TabIndex = 4;
            // 
            // Lbl_HaifusakiInit
            // 
            this.Lbl_HaifusakiInit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl_HaifusakiInit.LabelTypeId = DrawingManagementCommon.Lang.LabelId.HAIFUSAKIINIT;
            this.Lbl_HaifusakiInit.Location = new System.Drawing.Point(110, 5);
            this.Lbl_HaifusakiInit.Name = "Lbl_HaifusakiInit";
            this.Lbl_HaifusakiInit.Size = new System.Drawing.Size(96, 24);
            this.Lbl_HaifusakiInit.TabIndex = 4;
            // 
            // Lbl_Haifu_Hikae
            // 
            this.Lbl_Haifu_Hikae.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Lbl_Haifu_Hikae.LabelTypeId = DrawingManagementCommon.Lang.LabelId.HAIFUHIKAE;
            this.Lbl_Haifu_Hikae.Location = new System.Drawing.Point(61, 33);
            this.Lbl_Haifu_Hikae.Name = "Lbl_Haifu_Hikae";
            this.Lbl_Haifu_Hikae.Size = new System.Drawing.Size(43, 24);
            this.Lbl_Haifu_Hikae.TabIndex = 5;
            // 
            // Txt_Haifu_Hikae
            // 
            this.Txt_Haifu_Hikae.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_Haifu_Hikae.Location = new System.Drawing.Point(110, 32);
            this.Txt_Haifu_Hikae.MaxLength = 2;
            this.Txt_Haifu_Hikae.Name = "Txt_Haifu_Hikae";
            this.Txt_Haifu_Hikae.Placeholder = "";
            this.Txt_Haifu_Hikae.Size = new System.Drawing.Size(99, 23);
            this.Txt_Haifu_Hikae.TabIndex = 6;
            this.Txt_Haifu_Hikae.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Txt_Haifu_Hikae.WordWrap = false;
            // 
            // Txt_Haifu_1_Name
            // 
            this.Txt_Haifu_1_Name.Location = new System.Drawing.Point(239, 32);
            this.Txt_Haifu_1_Name.Name = "Txt_Haifu_1_Name";
            this.Txt_Haifu_1_Name.Placeholder = "";
            this.Txt_Haifu_1_Name.Size = new System.Drawing.Size(100, 23);
            this.Txt_Haifu_1_Name.TabIndex = 9;
            this.Txt_Haifu_1_Name.WordWrap = false;
            // 
            // Txt_Haifu_1
            // 
            this.Txt_Haifu_1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_Haifu_1.Location = new System.Drawing.Point(346, 32);
            this.Txt_Haifu_1.MaxLength = 2;
            this.Txt_Haifu_1.Name = "Txt_Haifu_1";
            this.Txt_Haifu_1.Placeholder = "";
            this.Txt_Haifu_1.Size = new System.Drawing.Size(98, 23);
            this.Txt_Haifu_1.TabIndex = 10;
            this.Txt_Haifu_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Txt_Haifu_1.WordWrap = false;
            // 
            // Txt_Haifu_2_Name
            // 
            this.Txt_Haifu_2_Name.Location = new System.Drawing.Point(473, 32);
            this.Txt_Haifu_2_Name.Name = "Txt_Haifu_2_Name";
            this.Txt_Haifu_2_Name.Placeholder = "";
            this.Txt_Haifu_2_Name.Size = new System.Drawing.Size(100, 23);
            this.Txt_Haifu_2_Name.TabIndex = 11;
            this.Txt_Haifu_2_Name.WordWrap = false;
            // 
            // Txt_Haifu_2
            // 
            this.Txt_Haifu_2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_Haifu_2.Location = new System.Drawing.Point(579, 32);
            this.Txt_Haifu_2.MaxLength = 2;
            this.Txt_Haifu_2.Name = "Txt_Haifu_2";
            this.Txt_Haifu_2.Placeholder = "";
            this.Txt_Haifu_2.Size = new System.Drawing.Size(99, 23);
            this.Txt_Haifu_2.TabIndex = 12;
            this.Txt_Haifu_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Txt_Haifu_2.WordWrap = false;
            // 
            // Txt_Haifu_3_Name
            // 
            this.Txt_Haifu_3_Name.Location = new System.Drawing.Point(3, 65);
            this.Txt_Haifu_3_Name.Name = "Txt_Haifu_3_Name";
            this.Txt_Haifu_3_Name.Placeholder = "";
            this.Txt_Haifu_3_Name.Size = new System.Drawing.Size(100, 23);
            this.Txt_Haifu_3_Name.TabIndex = 13;
            this.Txt_Haifu_3_Name.WordWrap = false;
            // 
            // Txt_Haifu_3
            // 
            this.Txt_Haifu_3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_Haifu_3.Location = new System.Drawing.Point(110, 65);
            this.Txt_Haifu_3.MaxLength = 2;
            this.Txt_Haifu_3.Name = "Txt_Haifu_3";
            this.Txt_Haifu_3.Placeholder = "";
            this.Txt_Haifu_3.Size = new System.Drawing.Size(99, 23);
            this.Txt_Haifu_3.TabIndex = 14;
            this.Txt_Haifu_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Txt_Haifu_3.WordWrap = false;
            // 
            // Txt_Haifu_4_Name
            // 
            this.Txt_Haifu_4_Name.Location = new System.Drawing.Point(239, 65);
            this.Txt_Haifu_4_Name.Name = "Txt_Haifu_4_Name";
            this.Txt_Haifu_4_Name.Placeholder = "";
            this.Txt_Haifu_4_Name.Size = new System.Drawing.Size(100, 23);
            this.Txt_Haifu_4_Name.TabIndex = 15;
            this.Txt_Haifu_4_Name.WordWrap = false;
            // 
            // Txt_Haifu_4
            // 
            this.Txt_Haifu_4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_Haifu_4.Location = new System.Drawing.Point(346, 65);
            this.Txt_Haifu_4.MaxLength = 2;
            this.Txt_Haifu_4.Name = "Txt_Haifu_4";
            this.Txt_Haifu_4.Placeholder = "";
            this.Txt_Haifu_4.Size = new System.Drawing.Size(98, 23);
            this.Txt_Haifu_4.TabIndex = 16;
            this.Txt_Haifu_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Txt_Haifu_4.WordWrap = false;
            // 
            // Txt_Haifu_5_Name
            // 
            this.Txt_Haifu_5_Name.Location = new System.Drawing.Point(473, 65);
            this.Txt_Haifu_5_Name.Name = "Txt_Haifu_5_Name";
            this.Txt_Haifu_5_Name.Placeholder = "";
            this.Txt_Haifu_5_Name.Size = new System.Drawing.Size(100, 23);
            this.Txt_Haifu_5_Name.TabIndex = 17;
            this.Txt_Haifu_5_Name.WordWrap = false;
            // 
            // Txt_Haifu_5
            // 
            this.Txt_Haifu_5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_Haifu_5.Location = new System.Drawing.Point(579, 65);
            this.Txt_Haifu_5.MaxLength = 2;
            this.Txt_Haifu_5.Name = "Txt_Haifu_5";
            this.Txt_Haifu_5.Placeholder = "";
            this.Txt_Haifu_5.Size = new System.Drawing.Size(99, 23);
            this.Txt_Haifu_5.TabIndex = 18;
            this.Txt_Haifu_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Txt_Haifu_5.WordWrap = false;
            // 
            // Pnl_Btn
            // 
            this.Pnl_Btn.Controls.Add(this.Btn_Regist);
            this.Pnl_Btn.Controls.Add(this.Btn_Cancel);
            this.Pnl_Btn.Location = new System.Drawing.Point(706, 99);
            this.Pnl_Btn.Name = "Pnl_Btn";
            this.Pnl_Btn.Size = new System.Drawing.Size(224, 38);
            this.Pnl_Btn.TabIndex = 20;
            // 
            // Btn_Regist
            // 
            this.Btn_Regist.LabelTypeId = DrawingManagementCommon.Lang.LabelId.TOROKU;
            this.Btn_Regist.Location = new System.Drawing.Point(3, 3);
            this.Btn_Regist.Name = "Btn_Regist";
            this.Btn_Regist.Size = new System.Drawing.Size(103, 28);
            this.Btn_Regist.TabIndex = 0;
            this.Btn_Regist.Click += new System.EventHandler(this.Btn_Regist_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.CLOSE;
            this.Btn_Cancel.Location = new System.Drawing.Point(112, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(103, 28);
            this.Btn_Cancel.TabIndex = 1;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Chk_Del
            // 
            this.Chk_Del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Chk_Del.Location = new System.Drawing.Point(706, 3);
            this.Chk_Del.Name = "Chk_Del";
            this.Chk_Del.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.Chk_Del.Size = new System.Drawing.Size(58, 23);
            this.Chk_Del.TabIndex = 21;
            this.Chk_Del.UseVisualStyleBackColor = true;
            // 
            // M8001P_AssyMaintenance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(993, 589);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.TEST_OBDANO_2;
            this.Name = "M8001P_AssyMaintenance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.M8001P_AssyMaintenance_FormClosed);
            this.Load += new System.EventHandler(this.M8001P_AssyMaintenance_Load);
            panel.ResumeLayout(false);
            this.Pnl_Display.ResumeLayout(false);
            this.Pnl_BasicInfo1.ResumeLayout(false);
            this.Pnl_BasicInfo1.PerformLayout();
            this.Pnl_BasicInfo2.ResumeLayout(false);
            this.Pnl_BasicInfo2.PerformLayout();
            this.Pnl_Column.ResumeLayout(false);
            this.Pnl_Haifusaki.ResumeLayout(false);
            this.Pnl_Btn.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private TableLayoutPanel Pnl_Display;
        private TableLayoutPanel Pnl_BasicInfo1;
        private DmsLabel Lbl_AssyCode;
        private DmsTextBox Txt_AssyCode;
        private DmsLabel Lbl_AssyName;
        private DmsTextBox Txt_AssyName;
        private DmsLabel Lbl_Kishu;
        private DmsComboBox Cmb_Kishu;
        private TableLayoutPanel Pnl_BasicInfo2;
        private DmsComboBox Cmb_KanriCode;
        private DmsLabel Lbl_KanriCode;
        private TableLayoutPanel Pnl_Column;
        private DmsTextBox Txt_Tokkijiko;
        private DmsLabel Lbl_Tokkijiko;
        private DmsTextBox Txt_Biko;
        private DmsLabel Lbl_Biko;
        /// <summary>
        /// checkHaifu looks up the distribution boxes inside this panel by name.
        /// </summary>
        private TableLayoutPanel Pnl_Haifusaki;
        private DmsLabel Lbl_HaifusakiInit;
        private DmsLabel Lbl_Haifu_Hikae;
        private DmsTextBox Txt_Haifu_Hikae;
        /// <summary>
        /// The count and name boxes must keep the Txt_Haifu_&lt;n&gt; and Txt_Haifu_&lt;n&gt;_Name
        /// pattern for checkHaifu to find them.
        /// </summary>
        private DmsTextBox Txt_Haifu_1;
        private DmsTextBox Txt_Haifu_1_Name;
        private DmsTextBox Txt_Haifu_2_Name;
        private DmsTextBox Txt_Haifu_3_Name;
        private DmsTextBox Txt_Haifu_3;
        private DmsTextBox Txt_Haifu_2;
        private DmsTextBox Txt_Haifu_4_Name;
        private DmsTextBox Txt_Haifu_4;
        private DmsTextBox Txt_Haifu_5_Name;
        private DmsTextBox Txt_Haifu_5;
        private DmsButton Btn_Regist;
        private DmsButton Btn_Cancel;
        /// <summary>
        /// Enabled only for update loads with delete access when the form is not read-only.
        /// </summary>
        private DmsCheckbox Chk_Del;
        private FlowLayoutPanel Pnl_Btn;
    }
}
