/*===============================================================*/
/*  ファイル名   : G8004P_DirectSearch.cs                       */
/*  処理概要     : 直接検索ダイアログ                           */
/*  名前空間     : DrawingManagementParking.Window              */
/*===============================================================*/

using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Util;
using DrawingManagementCommon.Validation;
using DrawingManagementParking.Common;
using DrawingManagementParking.Properties;
using DrawingManagementParking.Window;
using System;
using System.Data;
using System.Windows.Forms;
using static DrawingManagementCommon.Const.DmsCommonConstValue;

namespace DrawingManagementParking.Window
{
    public partial class G8004P_DirectSearch : DmsBaseForm
    {
        /// <summary>
        /// Key names for the search request; SetParams uses the member's name, "KanriNo", as the
        /// parameter key.
        /// </summary>
        private enum SERCH_REQ_PARAMS
        {
            KanriNo,        // TEXT  ： 管理Ｎｏ
        }

        /// <summary>
        /// Key names for the search response; ZumenList's name picks the table that
        /// DeserializeObject reads from the reply.
        /// </summary>
        private enum SERCH_RES_PARAMS
        {
            ZumenList,      // TABLE ： 図面種別
        }

        #region 画面作成/破棄時イベント

        public G8004P_DirectSearch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load handler wired in InitializeComponent; errors from setting up the buttons are sent
        /// through DmsSendException with the user id and form name.
        /// </summary>
        private async void G8004P_DirectSearch_Load(object sender, EventArgs e)
        {
            try
            {
                this.initControl();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex,UserInfo.GetInstance().UserId,Name);
            }
        }

        #endregion

        #region イベント処理
        /// <summary>
        /// Posts the entered number to the direct search API, then opens the viewer for the first
        /// matching record at its revision number.
        /// </summary>
        private async void Btn_DrawingDisplay_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation runs before the request is built, so an empty number is handled
                // before the post.
                this.validateRegist();

                String userId = UserInfo.GetInstance().UserId;
                using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
                {
                    dmsWebRequest.WebAPI = WebAPIDefine.API_8001P_DIRECTSEARCH;
                    dmsWebRequest.UserId = userId;
                    dmsWebRequest.SetParams(SERCH_REQ_PARAMS.KanriNo.ToString(), Txt_KanriNo.Text.ToString());
                    // The post runs on a task, and reading Result below waits for it to finish
                    // before the reply is checked.
                    var task = dmsWebRequest.DoPostAsync(true);

                    // This handler has no else branch, so when the post returns false nothing is
                    // shown here, unlike the property handler.
                    if (task.Result)
                    {
                        // An empty or whitespace ResMessageId is the success case; any message id
                        // skips opening the viewer.
                        if (String.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId))
                        {
                            DataTable resultTable = dmsWebRequest.DeserializeObject<DataTable>(SERCH_RES_PARAMS.ZumenList.ToString());

                            // Only row 0 is read; an empty table makes the index throw, and the
                            // catch below reports it.
                            String value = resultTable.Rows[0]["RECORD_ID"].ToString();
                            // KAITEI_NO is parsed as an Int32, so a non-numeric value throws
                            // FormatException into the same catch.
                            Int32 kaiteNo = Int32.Parse(resultTable.Rows[0]["KAITEI_NO"].ToString());
                            CommonAction.OpenZumenViewer(this, value, kaiteNo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// <summary>
        /// Sends the same request as the drawing button but opens the property view for the first
        /// record id instead of the viewer.
        /// </summary>
        private async void Btn_PropertyDisplay_Click(object sender, EventArgs e)
        {

            try
            {
                this.validateRegist();

                String userId = UserInfo.GetInstance().UserId;
                using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
                {
                    dmsWebRequest.WebAPI = WebAPIDefine.API_8001P_DIRECTSEARCH;
                	dmsWebRequest.UserId = userId;
                	dmsWebRequest.SetParams(SERCH_REQ_PARAMS.KanriNo.ToString(), Txt_KanriNo.Text.ToString());                   
					var task=dmsWebRequest.DoPostAsync(true);

                    if (task.Result)
                    {
                        if (String.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId))
                        {
                            DataTable resultTable = dmsWebRequest.DeserializeObject<DataTable>(SERCH_RES_PARAMS.ZumenList.ToString());

                            String value = resultTable.Rows[0]["RECORD_ID"].ToString();
                            Int32 kaiteNo = Int32.Parse(resultTable.Rows[0]["KAITEI_NO"].ToString());

                            // Wait blocks until the property view task completes, so the handler
                            // does not return before it.
                            CommonAction.OpenProperty(new String[] { value }, false).Wait();
                        }
                    }
                    else
                    {
                        // When the post returns false, the server's message id and arguments are
                        // shown in a message box.
                        DMSMessageBox.ShowMessage(dmsWebRequest.ResMessageId, dmsWebRequest.ResMessageArgs);
                    }
                }

            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }

        private async void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex,UserInfo.GetInstance().UserId,Name);
            }
        }
		/// <summary>
		/// Attached to the text box's KeyDown in InitializeComponent; keys go to the shared
		/// shortcut handler, and errors are shown with ShowException rather than sent.
		/// </summary>
		private void Form_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                SetShortcutKeys.ShortcutKeyOpen(e);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }

        }
        #endregion

        #region メソッド

        /// <summary>
        /// Enables buttons by access level: without operation rights on G9001, the GamenId set in
        /// InitializeComponent, both buttons are disabled.
        /// </summary>
        private void initControl()
        {
             if (!UserInfo.GetInstance().checkAccessLevelOver(FormId.G9001, SECURITY.A_OPERATION))
            {
                //ボタンの表示設定
                this.Btn_DrawingDisplay.Enabled = false;
                this.Btn_PropertyDisplay.Enabled = false;
            }
            else
            {
                // 図面表示ボタンの権限が
                if (!UserInfo.GetInstance().checkAccessLevelOver(FormId.G5001, SECURITY.A_OPERATION))
                {
                    // With form access granted, each button also needs operation rights on its own
                    // target form: G5001 for the drawing button.
                    this.Btn_DrawingDisplay.Enabled = false;
                }
                // 図面プロパティ表示ボタンの権限が
                if (!UserInfo.GetInstance().checkAccessLevelOver(FormId.G0001, SECURITY.A_OPERATION))
                {
                    // G0001 rights gate the property button independently of the drawing button.
                    this.Btn_PropertyDisplay.Enabled = false;
                }
            }
        }

        /// <summary>
        ///入力チェック
        /// </summary>
        private void validateRegist()
        {
            //管理Noチェック
            Txt_KanriNo.ResetErrorColor();

            // Passes the text of Lbl_KanriNo, a label hidden and 10 pixels high in the layout,
            // along with the text box to the required check.
            Validator.ValidateRequired((Lbl_KanriNo.Text), Txt_KanriNo);
        }

        #endregion

    }
}
