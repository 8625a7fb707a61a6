/*
 * Displays the record number for one record, collects a required reason and an optional remark,
 * and posts them to the server. The caller constructs the form with a record id, then calls
 * PreCheck, which loads the record status, a pending message and the lock list into fields. The
 * Load event then fetches the number to display and passes any lock list to SetHaitaList. A
 * successful registration updates the record status, sets the refresh flag and closes the form.
 * FormClosed uses that flag to redraw the owning main form, then releases the locks that PreCheck
 * loaded.
 */
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using DrawingManagementParking.Common;
using DrawingManagementParking.Window;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.ComponentModel;
using DrawingManagementCommon.Lock;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 配図禁止入力画面
    /// </summary>
    public partial class G8007P_Prohibit : DmsBaseForm
    {
        #region ローカル変数
        /// <summary>ロード処理用 レスポンスパラメータ</summary>
        private enum LOAD_RES_PARAMS_P
        {
            /// <summary>記録状態</summary>
            RECORD_STATUS,
            /// <summary>版管理No</summary>
            KANRI_NO,
            /// <summary>排他情報リスト</summary>
            HaitaList
        }
        /// <summary>登録処理用 リクエストパラメータ</summary>
        protected enum SAVE_REQ_PARAMS_P
        {
            /// <summary>廃図理由</summary>
            HAIZU_RIYU,
             /// <summary>廃図備考</summary>
            HAIZU_BIKO
        }


        /// <summary>画面遷移前メッセージID</summary>
        /// <remarks>適切な画面に遷移するためのメッセージIDを保持する。
        /// (遷移先に受け渡すメッセージIDとは異なる場合があるため、独立させている)</remarks>
        private string preMessageId;

        /// <summary>画面遷移前メッセージパラメータ</summary>
        private string[] preMessageParams;

        /// <summary>記録状態</summary>
        private string recordStatus;

        /// <summary>記録ID</summary>
        private string recordId;


        /// <summary>排他情報リスト</summary>
        public List<DmsHaitaItem> haitaList;

        /// <summary>呼び出し元画面再描画フラグ</summary>
        protected bool _isRefresh = false;
        #endregion

        #region プロパティ
        #region 呼び出し元画面再描画フラグ
        /// <summary>
        /// isRefresh
        /// </summary>
        /// <remarks>
        /// 本関数が表示された呼び出し元画面を再描画する必要がある場合、Trueになる。
        /// DMSメインのオーナーフォームに対して再描画指示を出したとき、
        /// 初めてTrueになる。
        /// 一度でも再描画指示を出した以上、たとえ1フォーム遷移するだけでもTrueのままとなる。
        /// 様々なグループ作成画面で表示された場合でも一貫させるため、
        /// 呼び出し元に向けては「メイン画面を更新」という意味で更新をかける。
        /// 不要な再描画が行われる点に注意。
        /// </remarks>
        [Browsable(true), Category("ElsaTro Drawing System"), Description("呼び出し元画面を再描画する必要があるかどうか")]
        public bool isRefresh
        {
            // There is no setter, so this becomes true only in Btn_regist_Click, after a
            // registration that returns no message id.
            get { return _isRefresh; }
        }

        /// <summary>プロパティ : PreMessageId</summary>
        [Browsable(false)]
        public string PreMessageId { get { return preMessageId; } }
        /// <summary>プロパティ : PreMessageArgs</summary>
        [Browsable(false)]
        public string[] PreMessageArgs { get { return preMessageParams; } }

        /// <summary>プロパティ : RcordStatus</summary>
        [Browsable(false)]
        public string RcordStatus { get { return recordStatus; } }
        #endregion
        #endregion


        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public G8007P_Prohibit(string a_recordId)
        {
            // The id is stored before InitializeComponent, and the same value is sent as the
            // record-id key by PreCheck, initForm and the registration request.
            recordId = a_recordId;
            InitializeComponent();
        }
        #endregion

        #region パブリック関数
        /// <summary>
        /// 画面表示前の事前チェック処理
        /// </summary>
        public virtual void PreCheck()
        {
            // Both fields are reset first, so a repeated call never leaves an earlier result
            // behind; an empty id means there is no message to act on.
            preMessageId = "";
            preMessageParams = null;
            try
            {
  
                using (DmsWebRequest webRequest = new DmsWebRequest(this))
                {
                    webRequest.WebAPI = WebAPIDefine.TRANS_G8007P_LOAD;
                    webRequest.Language = SystemVariable.ApplicationLanguage;
                    webRequest.ProcName = DmsLanguage.GetText(LabelId.Lbl_haizuInfo);
                    webRequest.SetParams(TBW_RECORD.KEY_RECORD_ID.ToString(), recordId);
                    Task<bool> task = webRequest.DoPostAsync();
                    // Reading Result blocks the calling thread until the post finishes, so this
                    // check runs synchronously.
                    if (task.Result == true)
                    {
                        preMessageId = webRequest.ResMessageId;
                        preMessageParams = webRequest.ResMessageArgs;
                        recordStatus = webRequest.DeserializeObject<String>(LOAD_RES_PARAMS_P.RECORD_STATUS.ToString());
                        // The lock list is kept in a field, because initForm passes it on after
                        // load and FormClosed later releases it.
                        haitaList = webRequest.DeserializeObject<List<DmsHaitaItem>>(LOAD_RES_PARAMS_P.HaitaList.ToString());
                    }
                    else
                    {
                        // After a failed post, only a non-blank message id replaces the defaults,
                        // so a failure without one leaves preMessageId empty.
                        if (!String.IsNullOrWhiteSpace(webRequest.ResMessageId))
                        {
                            preMessageId = webRequest.ResMessageId;
                            preMessageParams = webRequest.ResMessageArgs;
                        }
                    }
                }            
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, so the caller of PreCheck has to handle
                // errors from the load request.
                throw;
            }
        }
        #endregion

        #region イベント
        /// <summary>
        /// 画面ロード完了時発生
        /// </summary>
        private void G8007P_Prohibit_Load(object sender, EventArgs e)
        {
            try
            {
                initForm();
            }
            catch (Exception ex)
            {
                // Any error from the initial request is shown on screen and not raised out of the
                // Load handler.
                ShowException(ex);
            }
        }
        /// <summary>
        /// フォームクローズ時実行
        /// </summary>
        private async void G8007P_Prohibit_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // This is true only after a successful registration, so closing with the back
                // button skips the redraw.
                if (isRefresh)
                {
                    //---------------------------------------------------------------------
                    //メイン画面を再描画させる:ここから
                    //---------------------------------------------------------------------
                    //親メインフォームを取得
                    System.Windows.Forms.Form mainForm = this.Owner ?? this.OwnerForm;
                    // Owner is tried first and OwnerForm is the fallback. The redraw happens only
                    // when that form is the main screen, and it refreshes the MINE folder view.
                    if (mainForm is DrawingManagementParking.Window.G0002P_Main)
                    {
                        //親メインフォームを再描画
                        ((G0002P_Main)mainForm).Refresh(DmsCommonConstValue.FOLDER_TYPE.MINE);
                    }
                    //---------------------------------------------------------------------
                    //メイン画面を再描画させる:ここまで
                    //---------------------------------------------------------------------
                }

                //// 排他情報が無い場合は終了
                if (haitaList == null || haitaList.Count == 0)
                {
                    // If PreCheck was not called or returned no locks, there is nothing to
                    // release.
                    return;
                }
                // Locks are released under the description of this form's screen id, with the same
                // list that PreCheck loaded.
                DmsHaita.UnLock(EnumUtility.GetDescription(GamenId), haitaList);
            }
            catch (Exception ex)
            {
                // The handler is async void and the form is already closed, so errors here are
                // sent to the server and not shown.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 登録ボタン
        /// </summary>
        private void Btn_regist_Click(object sender, EventArgs e)
        {
            try
            {
                // The required check on the reason runs before any request is built.
                checkReason();
                using (DmsWebRequest webRequest = new DmsWebRequest(this))
                {
                    webRequest.WebAPI = WebAPIDefine.TRANS_G8007P_HAIZU_Register;
                    webRequest.ProcId = ProcDefine.GP_003;
                    webRequest.ProcName = DmsLanguage.GetText(LabelId.Lbl_haizuInfo);
                    webRequest.SetParams(TBW_RECORD.KEY_RECORD_ID.ToString(), recordId);
                    webRequest.SetParams(SAVE_REQ_PARAMS_P.HAIZU_RIYU.ToString(), Txt_reason.Text);
                    webRequest.SetParams(SAVE_REQ_PARAMS_P.HAIZU_BIKO.ToString(), Txt_bikou.Text);
                    // Result blocks the UI thread until the registration post completes.
                    Task<bool> task = webRequest.DoPostAsync(true);
                    if (task.Result == true)
                    {
                        // A successful post that also returns a non-blank message id is not
                        // treated as complete, so the form stays open.
                        if (String.IsNullOrWhiteSpace(webRequest.ResMessageId))
                        {
                            //チェックイン時に必要なステータス更新
                            var checkInUpload = new DmsCheckInUpload_Parking(this);
                            // The status is updated for this single record only, through a
                            // one-element id array.
                            checkInUpload.updateStatus(new string[] { recordId });
                            // The flag is set before Close, because FormClosed reads it to decide
                            // whether to redraw the main form.
                            _isRefresh = true;
                            //画面を閉じる
                            this.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 戻るボタン
        /// </summary>
        private void Btn_toBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing still raises FormClosed, so any locks are released even when nothing was
                // registered.
                this.Close();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region プライベート関数
        /// <summary>
        /// 画面初期化処理を行います。
        /// </summary>
        private void initForm()
        {
            using (DmsWebRequest webRequest = new DmsWebRequest(this))
            {
                // This uses the same API as registration and is told apart by ProcId: GP_001 here,
                // GP_003 when saving.
                webRequest.WebAPI = WebAPIDefine.TRANS_G8007P_HAIZU_Register;
                webRequest.ProcId = ProcDefine.GP_001;
                webRequest.ProcName = DmsLanguage.GetText(LabelId.Lbl_haizuInfo);
                webRequest.SetParams(TBW_RECORD.KEY_RECORD_ID.ToString(), recordId);
                Task<bool> task = webRequest.DoPostAsync(true);
                if (task.Result == true)
                {
                    if (String.IsNullOrWhiteSpace(webRequest.ResMessageId))
                    {
                        // The number is written to the label only when the post succeeds with no
                        // message id; otherwise the label keeps its design-time text.
                        Txt_zuban.Text = webRequest.DeserializeObject<String>(LOAD_RES_PARAMS_P.KANRI_NO.ToString());
                    }
                }
            }

            // haitaList is filled only by PreCheck, so when the form is shown without that call,
            // this step is skipped.
            if (haitaList != null && haitaList.Count > 0)
            {
                SetHaitaList(haitaList);
            }
        }

        /// <summary>
        /// 廃図理由チェック処理
        /// </summary>
        private void checkReason()
        {
            // The error color and status message from a previous attempt are cleared, so each
            // click validates from a clean state.
            Txt_reason.ResetErrorColor();
            StatusMessage = string.Empty;
            //必須入力チェック
            Validator.ValidateRequired(DmsLanguage.GetText(LabelId.Lbl_uploadHaizuRiyu),Txt_reason);
        }
        #endregion
    }
}
