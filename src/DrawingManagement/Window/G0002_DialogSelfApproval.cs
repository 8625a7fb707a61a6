using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 自己承認画面。PreCheck で承認できないレコード（PreErrorList）と止めるメッセージ（PreMessageId）を読み、
    /// コメントを入れて OK で選んだレコードを自己承認する（CustomWebAPI.SelfApproval）。
    /// </summary>
    public class G0002_DialogSelfApproval : DmsBaseForm
    {
        private readonly string[] recordIds;
        private readonly DmsTextBox Txt_Comment;

        public string PreMessageId { get; private set; }
        public string[] PreMessageArgs { get; private set; } = new string[0];
        public List<DmsRecordFile> PreErrorList { get; private set; } = new List<DmsRecordFile>();

        public G0002_DialogSelfApproval(string[] recordIds)
        {
            this.recordIds = recordIds ?? new string[0];
            Txt_Comment = new DmsTextBox { Name = "Txt_Comment", Multiline = true, MaxLength = 1000 };
            DmsButton btnOk = ScreenLayout.Button("Btn_Ok", "BTN_OK", Btn_Ok_Click);
            DmsButton btnCancel = ScreenLayout.Button("Btn_Cancel", LabelId.BTN_CANCEL);
            btnCancel.DialogResult = DialogResult.Cancel;
            CancelButton = btnCancel;
            Name = "G0002_DialogSelfApproval";
            ClientSize = new Size(420, 220);
            ScreenLayout.Place(panel, Txt_Comment, null, ScreenLayout.Buttons("Pnl_Buttons", btnOk, btnCancel));
            SetCustomTitle(DmsLanguage.GetText(LabelId.THEME_JIKOSHONIN), true, true);
        }

        private DmsWebRequest NewRequest(ProcDefine procId)
        {
            var req = new DmsWebRequest(this) { WebAPI = CustomWebAPI.SelfApproval, ProcId = procId, ProcName = DmsLanguage.GetText(LabelId.THEME_JIKOSHONIN) };
            req.SetParams("RecordIdList", recordIds);
            return req;
        }

        /// <summary>開く前のチェック（承認できないレコードと止めるメッセージを読む）</summary>
        public void PreCheck()
        {
            PreMessageId = null;
            PreMessageArgs = new string[0];
            using (DmsWebRequest req = NewRequest(ProcDefine.LOAD))
            {
                if (!req.DoPostAsync(false, "").Result) { PreMessageId = DmsWebRequest.CONNECT_ERROR_MESSAGE_ID; return; }
                if (!string.IsNullOrWhiteSpace(req.ResMessageId) && !DmsMessage.IsCanContinu(req.ResMessageId))
                {
                    PreMessageId = req.ResMessageId;
                    PreMessageArgs = req.ResMessageArgs;
                    return;
                }
                PreErrorList = req.DeserializeObject<List<DmsRecordFile>>("ErrorList") ?? new List<DmsRecordFile>();
            }
        }

        /// <summary>OK：コメントを付けて自己承認する。済んだら閉じる。</summary>
        private void Btn_Ok_Click(object sender, EventArgs e)
        {
            try
            {
                using (DmsWebRequest req = NewRequest(ProcDefine.REGIST))
                {
                    req.SetParams("ShoninComment", Txt_Comment.Text);
                    if (!req.DoPostAsync(true, "").Result || !DmsMessage.IsCanContinu(req.ResMessageId)) return;
                    var errors = req.DeserializeObject<List<DmsRecordFile>>("ErrorList") ?? new List<DmsRecordFile>();
                    if (errors.Count > 0) DMSMessageBox.ShowProccessErrorBulk(Text, errors);
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
    }
}
