/*
 * Shows one approval request and sends a new request, an approval, a remand or a cancellation
 * through the Shinsei, Shonin, Sashimodoshi and ShinseiCancel web APIs. A record-ID list opens
 * REGISTER mode and a request ID opens EDIT mode. PreCheck loads every table in one LOAD call,
 * either before the form is shown or from the Load handler. Load then builds the grid, the route
 * combo and the button states from those tables. Every action goes through SendRequest, which on
 * success sets the refresh flag and closes the form; OnFormClosed then tells the main window to
 * reload. Subclasses supply the approver list through the virtual hooks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Zokusei;
using FarPoint.Win.Spread;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 画面ID:G0007
    /// 画面名:申請（承認申請・承認・差戻し・申請取消）。
    /// レコードIDで開くと新規の申請（REGISTER）、申請IDで開くと申請中の内容の表示と承認（EDIT）。
    /// 表示内容は PreCheck で CustomWebAPI.Shinsei（LOAD）から読む：KbnMstList, RequestId, ShoninRouteID, ShoninComment, ShoninRouteList,
    /// ShoninStatus, RecordListData, UserList, ColumnsInfoList, HaitaList, ErrorList。
    /// 承認の順序（承認者の一覧）は各システムの画面が表示し、setShoninListInfo で要求に加える。
    /// </summary>
    public class G0007_Shinsei : DmsBaseForm
    {
        /// <summary>画面のモード（REGISTER:新規申請 EDIT:申請中 REFER:参照）</summary>
        public enum MODE { REGISTER, EDIT, REFER }

        /// <summary>表の列・要求の項目</summary>
        protected enum PARAMETERS
        {
            /// <summary>
            /// These names serve both as DataTable column names and as request parameter keys, read
            /// through nameof or ToString.
            /// </summary>
            USER_ID, USER_NAME, SHONIN_ROUTE_ID, SHONIN_ROUTE_NAME, INSERT_USER, LAST_UPDATE_USER, LAST_UPDATE_DATETIME, SHONIN_COMMENT,
            RequestId, RecordIdList, ShoninRouteID, ShoninRouteName, RegistRouteFlg, RouteChanged, ShoninLevel,
        }

        /// <summary>
        /// Response keys of the LOAD call, read in PreCheck.
        /// </summary>
        protected enum LOAD_RES_PARAMS { KbnMstList, RequestId, ShoninRouteID, ShoninComment, ShoninRouteList, ShoninStatus, RecordListData, UserList, ColumnsInfoList, HaitaList, ErrorList }

        protected TableLayoutPanel tableLayoutPanel1;
        protected FlowLayoutPanel flowLayoutPanel1;
        protected FlowLayoutPanel flowLayoutPanel3;
        /// <summary>承認の順序を表示する枠（各システムの画面が一覧に置き換える）</summary>
        protected Panel Panel_ShoninList;
        protected DmsSpread Spr_RecordList;
        protected DmsTextBox Txt_RequestId;
        protected DmsComboBox Cmb_ShoninRoute;
        protected DmsButton Btn_Copy;
        protected DmsCheckbox Chk_RegisterShoninRoute;
        protected DmsTextBox Txt_ShoninRouteName;
        protected DmsLabel Lbl_Comment;
        protected DmsTextBox Txt_ShoninComment;
        protected DmsButton Btn_Shinsei;
        protected DmsButton Btn_Approval;
        protected DmsButton Btn_Remand;
        protected DmsButton Btn_CancelShinsei;
        protected DmsButton Btn_Close;

        protected MODE shinseiMode;
        protected string requestId;
        /// <summary>
        /// Read only by PreArgsCheck and the LOAD request. Later requests take their record IDs
        /// from recordListData instead.
        /// </summary>
        protected string[] recordIdList = new string[0];
        protected DataTable kbnMstList = new DataTable();
        protected DataTable shoninRouteList = new DataTable();
        protected DataTable shoninStatus = new DataTable();
        protected DataTable recordListData = new DataTable();
        protected DataTable userList = new DataTable();
        protected List<ZokuseiKomoku> columnsInfo = new List<ZokuseiKomoku>();
        /// <summary>今の承認の段階</summary>
        protected string shoninLevel = "0";
        /// <summary>排他ロックが取れて操作できるか</summary>
        protected bool isEditable = true;
        /// <summary>
        /// Set only after a request succeeds; callers read it through isRefresh.
        /// </summary>
        protected bool _isRefresh;
        /// <summary>
        /// Set by PreCheck so that the Load handler skips a second load when a caller has already
        /// run PreCheck.
        /// </summary>
        private bool isLoaded;

        /// <summary>申請・承認などで内容が変わったか（閉じるとメイン画面が一覧と ToDo を表示し直す）</summary>
        public bool isRefresh => _isRefresh;
        /// <summary>事前チェックのメッセージ</summary>
        public string PreMessageId { get; protected set; }
        /// <summary>
        /// Starts empty and is reset on every PreCheck call. It is filled only together with
        /// PreMessageId.
        /// </summary>
        public string[] PreMessageArgs { get; protected set; } = new string[0];

        public G0007_Shinsei() : this(MODE.REGISTER, null, new string[0]) { }
        /// <summary>
        /// A request ID opens EDIT mode. A record-ID array or no argument opens REGISTER mode; with
        /// no argument the list is empty, which PreArgsCheck rejects.
        /// </summary>
        public G0007_Shinsei(string a_requestId) : this(MODE.EDIT, a_requestId, new string[0]) { }
        public G0007_Shinsei(string[] a_recordIdList) : this(MODE.REGISTER, null, a_recordIdList) { }

        private G0007_Shinsei(MODE mode, string a_requestId, string[] a_recordIdList)
        {
            shinseiMode = mode;
            requestId = a_requestId;
            recordIdList = DmsCommand.DelDupOrBlank(a_recordIdList);
            PreErrorList = new List<DmsRecordFile>();
            InitializeComponent();
            GamenId = DmsCommonConstValue.FormId.G0007_Shinsei;
            // Loading happens in Load only if PreCheck has not run yet. A caller can therefore run
            // PreCheck first and check PreMessageId and PreErrorList before showing the form.
            Load += G0007_Shinsei_Load;
        }

        private void InitializeComponent()
        {
            Txt_RequestId = new DmsTextBox { Name = "Txt_RequestId", Width = 120, ReadOnly = true };
            Cmb_ShoninRoute = new DmsComboBox { Name = "Cmb_ShoninRoute", Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            Cmb_ShoninRoute.SelectionChangeCommitted += (s, e) => setShoninRoute(Cmb_ShoninRoute.SelectedValue?.ToString() ?? "");
            Btn_Copy = ScreenLayout.Button("Btn_Copy", "コピー", Btn_Copy_Click);
            Chk_RegisterShoninRoute = new DmsCheckbox { Name = "Chk_RegisterShoninRoute", AutoSize = true };
            Chk_RegisterShoninRoute.CheckedChanged += (s, e) => Txt_ShoninRouteName.Enabled = Chk_RegisterShoninRoute.Checked;
            Txt_ShoninRouteName = new DmsTextBox { Name = "Txt_ShoninRouteName", Width = 200, Enabled = false };
            flowLayoutPanel1 = ScreenLayout.Flow("flowLayoutPanel1", ScreenLayout.Label("Lbl_RequestId", "申請番号"), Txt_RequestId,
                ScreenLayout.Label("Lbl_ShoninRoute", LabelId.SHONIN_ROUTE_NAME), Cmb_ShoninRoute, Btn_Copy, Chk_RegisterShoninRoute, Txt_ShoninRouteName);
            Panel_ShoninList = new Panel { Name = "Panel_ShoninList", Dock = DockStyle.Fill };
            Spr_RecordList = ScreenLayout.Spread("Spr_RecordList", out SheetView sheet);
            sheet.OperationMode = OperationMode.ExtendedSelect;
            Spr_RecordList.CellDoubleClick += (s, e) => { if (!e.ColumnHeader && e.Row >= 0) showRecordImagePDF(e.Row); };
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add(DmsLanguage.GetText(LabelId.PDF), null, (s, e) => menuOpenPDF_Click(s, e));
            menu.Items.Add(DmsLanguage.GetText(LabelId.MenubarLabel_0001), null, (s, e) => openProperty());
            Spr_RecordList.ContextMenuStrip = menu;
            Lbl_Comment = ScreenLayout.Label("Lbl_Comment", LabelId.COMMENT);
            Txt_ShoninComment = new DmsTextBox { Name = "Txt_ShoninComment", Width = 400, Multiline = true, Height = 50 };
            flowLayoutPanel3 = ScreenLayout.Flow("flowLayoutPanel3", Lbl_Comment, Txt_ShoninComment);
            tableLayoutPanel1 = new TableLayoutPanel { Name = "tableLayoutPanel1", Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 0, 0);
            tableLayoutPanel1.Controls.Add(Panel_ShoninList, 0, 1);
            tableLayoutPanel1.Controls.Add(Spr_RecordList, 1, 1);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel3, 0, 2);
            tableLayoutPanel1.SetColumnSpan(flowLayoutPanel3, 2);
            Btn_Shinsei = ScreenLayout.Button("Btn_Shinsei", LabelId.MnuRequest, (s, e) => SendRequest(CustomWebAPI.Shinsei, ProcDefine.REGIST, true, Btn_Shinsei.Text));
            Btn_Approval = ScreenLayout.Button("Btn_Approval", LabelId.SHONIN, (s, e) => approveShoninShinsei(s, e));
            Btn_Remand = ScreenLayout.Button("Btn_Remand", "差戻し", (s, e) => SendRequest(CustomWebAPI.Sashimodoshi, ProcDefine.UPDATE, false, Btn_Remand.Text));
            Btn_CancelShinsei = ScreenLayout.Button("Btn_CancelShinsei", "申請取消", (s, e) => SendRequest(CustomWebAPI.ShinseiCancel, ProcDefine.Delete, false, Btn_CancelShinsei.Text));
            Btn_Close = ScreenLayout.Button("Btn_Close", LabelId.CLOSE, (s, e) => Close());
            ScreenLayout.Place(panel, tableLayoutPanel1, null, ScreenLayout.Buttons("Lay_Button", Btn_Shinsei, Btn_Approval, Btn_Remand, Btn_CancelShinsei, Btn_Close));
            Name = "G0007_Shinsei";
            ClientSize = new Size(1100, 560);
            SetCustomTitle(DmsLanguage.GetText(LabelId.MnuRequest));
        }

        #region 事前チェック

        /// <summary>開く前の引数チェック（申請中なら申請ID、新規ならレコードIDが要る）</summary>
        public bool PreArgsCheck() => shinseiMode == MODE.REGISTER ? recordIdList.Length > 0 : !string.IsNullOrWhiteSpace(requestId);

        /// <summary>
        /// 開く前に表示内容を読み込む。申請できないレコードは PreErrorList、止めるメッセージは PreMessageId に入る。
        /// </summary>
        public void PreCheck()
        {
            // Marked before the call, so even a failed load is not retried by the Load handler.
            isLoaded = true;
            PreMessageId = null;
            PreMessageArgs = new string[0];
            // Clears results of any earlier call, so a failure leaves no stale message, arguments
            // or error list.
            PreErrorList = new List<DmsRecordFile>();
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = CustomWebAPI.Shinsei;
                req.ProcId = ProcDefine.LOAD;
                req.SetParams(PARAMETERS.RequestId, requestId ?? "");
                req.SetParams(PARAMETERS.RecordIdList, recordIdList);
                // A failed post stops with the connection error message and leaves every table
                // unchanged.
                if (!req.DoPostAsync(false, "").Result) { PreMessageId = DmsWebRequest.CONNECT_ERROR_MESSAGE_ID; return; }
                // && binds tighter than ||. Loading stops for a non-blank message that does not
                // allow continuing. E0060 is always recorded as the message, but loading then goes
                // on below.
                if (!string.IsNullOrWhiteSpace(req.ResMessageId) && !DmsMessage.IsCanContinu(req.ResMessageId) || req.ResMessageId == "E0060")
                {
                    PreMessageId = req.ResMessageId;
                    PreMessageArgs = req.ResMessageArgs;
                    if (req.ResMessageId != "E0060") return;
                }
                // Every missing table falls back to an empty one, so later code reads Rows and
                // Columns without null checks.
                PreErrorList = req.DeserializeObject<List<DmsRecordFile>>(LOAD_RES_PARAMS.ErrorList) ?? new List<DmsRecordFile>();
                kbnMstList = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.KbnMstList) ?? new DataTable();
                shoninRouteList = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.ShoninRouteList) ?? new DataTable();
                shoninStatus = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.ShoninStatus) ?? new DataTable();
                recordListData = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.RecordListData) ?? new DataTable();
                userList = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.UserList) ?? new DataTable();
                columnsInfo = req.DeserializeObject<List<ZokuseiKomoku>>(LOAD_RES_PARAMS.ColumnsInfoList) ?? new List<ZokuseiKomoku>();
                // When the response carries no request ID, the one passed in is kept.
                requestId = req.DeserializeObject<string>(LOAD_RES_PARAMS.RequestId) ?? requestId;
                List<DmsHaitaItem> haita = req.DeserializeObject<List<DmsHaitaItem>>(LOAD_RES_PARAMS.HaitaList);
                if (haita != null) SetHaitaList(haita);
                // isEditable decides every Enabled state set later in initControlStatus and
                // setShoninStatus.
                isEditable = isHaitaEditable();
            }
            // Adds any column the form reads by name that is missing. Combo binding and row
            // lookups then work even with empty or partial tables.
            foreach (string col in new[] { nameof(TBW_RECORD.RECORD_ID), nameof(TBW_RECORD.KAITEI_NO), nameof(TBW_RECORD.RECORD_NAME), "SECURITY" })
                if (!recordListData.Columns.Contains(col)) recordListData.Columns.Add(col);
            foreach (string col in new[] { "KOMOKU_NAME", nameof(TBM_KUBUN.KOMOKU_ID) }) if (!kbnMstList.Columns.Contains(col)) kbnMstList.Columns.Add(col);
            foreach (string col in new[] { nameof(TBM_USER.USER_ID), nameof(TBM_USER.USER_NAME) }) if (!userList.Columns.Contains(col)) userList.Columns.Add(col);
            foreach (string col in new[] { nameof(PARAMETERS.SHONIN_ROUTE_ID), nameof(PARAMETERS.SHONIN_ROUTE_NAME), nameof(PARAMETERS.INSERT_USER) })
                if (!shoninRouteList.Columns.Contains(col)) shoninRouteList.Columns.Add(col);
        }

        #endregion

        /// <summary>閉じたとき、内容が変わっていればメイン画面の一覧と ToDo を読み直す</summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Only the first open main window is refreshed, and only after a successful request
            // has set the flag.
            if (_isRefresh) Application.OpenForms.OfType<G0002_Main>().FirstOrDefault()?.Refresh(DmsCommonConstValue.FOLDER_TYPE.TodoShisei);
        }

        private void G0007_Shinsei_Load(object sender, EventArgs e)
        {
            try
            {
                // A caller that ran PreCheck before showing the form avoids a second LOAD call
                // here.
                if (!isLoaded) PreCheck();
                initSpread();
                // initGamen fills the route combo, so the selected route read next exists only
                // after this call.
                initGamen(shinseiMode);
                // コードで選んだ承認ルートは SelectionChangeCommitted を起こさないので、表示中のルートの承認者をここで埋める
                string routeId = Cmb_ShoninRoute.SelectedValue?.ToString();
                if (shinseiMode == MODE.REGISTER && Cmb_ShoninRoute.Enabled && !string.IsNullOrEmpty(routeId)) setShoninRoute(routeId);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        #region 各画面で上書きする処理

        /// <summary>画面の初期表示</summary>
        protected virtual void initGamen(MODE mode)
        {
            initLabel();
            initComboBox();
            initControlStatus(mode);
            setSpread(recordListData);
            // In EDIT mode setShoninStatus runs after initControlStatus and may show the approval
            // and cancel buttons that it hid.
            if (mode == MODE.EDIT) setShoninStatus();
        }

        protected virtual void initLabel()
        {
            Chk_RegisterShoninRoute.Text = DmsLanguage.GetText(LabelId.SAVE_SHONIN_ROUTE);
        }

        /// <summary>一覧の初期化</summary>
        protected virtual void initSpread()
        {
            Spr_RecordList.InitializeSpread();
        }

        /// <summary>承認の順序の一覧の入力可否（新規申請のときだけ入力できる）</summary>
        protected virtual void initShoninListControl(bool isRegisterMode) => Panel_ShoninList.Enabled = isRegisterMode;

        /// <summary>申請中の状態の表示：今の段階の承認者なら承認・差戻し、申請者なら申請取消を出す</summary>
        protected virtual void setShoninStatus()
        {
            Txt_RequestId.Text = requestId;
            // With no status row, the buttons keep what initControlStatus set, so every approval
            // action stays hidden.
            if (shoninStatus.Rows.Count == 0) return;
            DataRow row = shoninStatus.Rows[0];
            string me = UserInfo.GetInstance().UserId;
            int level = 0;
            bool canShonin = false;
            // Walks STATUS_LV1, STATUS_LV2 and onward until a column is missing; the last level
            // whose status is "1" wins. Example: LV1 "1", LV2 "1", LV3 "0" gives level 2, and the
            // user may approve only if they equal SHONIN_USER_ID_LV2. If no level is "1", level
            // stays 0 and approval is hidden.
            for (int i = 1; row.Table.Columns.Contains("STATUS_LV" + i); i++)
            {
                if (row["STATUS_LV" + i].ToString() != "1") continue;
                level = i;
                canShonin = me == row["SHONIN_USER_ID_LV" + i].ToString();
            }
            shoninLevel = level.ToString();
            Btn_Approval.Visible = Btn_Remand.Visible = canShonin;
            Btn_Approval.Enabled = Btn_Remand.Enabled = canShonin && isEditable;
            // Cancellation is offered only at level 1, and only to the user stored as
            // LAST_UPDATE_USER in the status row.
            Btn_CancelShinsei.Visible = level == 1 && me == Value(row, PARAMETERS.LAST_UPDATE_USER);
            Btn_CancelShinsei.Enabled = Btn_CancelShinsei.Visible && isEditable;
            // The comment box is shown and editable exactly when approval is enabled.
            Lbl_Comment.Visible = Txt_ShoninComment.Visible = Txt_ShoninComment.Enabled = Btn_Approval.Enabled;
        }

        /// <summary>表示を空にする</summary>
        protected virtual void clearStatus()
        {
            Txt_RequestId.ResetText();
            Txt_ShoninComment.ResetText();
            clearShoninRoute();
        }

        /// <summary>承認ルートの表示を空にする</summary>
        protected virtual void clearShoninRoute()
        {
            Txt_ShoninRouteName.Text = string.Empty;
            Txt_ShoninRouteName.Enabled = false;
        }

        /// <summary>選んだ承認ルートを表示する（自分が登録したルートは上書きできる）</summary>
        protected virtual void setShoninRoute(string routeId)
        {
            clearShoninRoute();
            // An empty or unknown route ID finds no row. The user then counts as owner, so saving
            // a route stays allowed while copying is disabled.
            DataRow route = shoninRouteList.Rows.Cast<DataRow>().FirstOrDefault(r => routeId == Value(r, PARAMETERS.SHONIN_ROUTE_ID));
            Btn_Copy.Enabled = route != null;
            bool own = route == null || UserInfo.GetInstance().UserId == Value(route, PARAMETERS.INSERT_USER);
            Chk_RegisterShoninRoute.Checked = false;
            Chk_RegisterShoninRoute.Enabled = own;
            // Only a route the current user registered fills in its name. For another user's route
            // the name box stays empty and the save box is disabled.
            if (route != null && own) Txt_ShoninRouteName.Text = Value(route, PARAMETERS.SHONIN_ROUTE_NAME);
        }

        /// <summary>承認の順序が承認ルート routeId と同じか</summary>
        protected virtual bool isAllEqual(string routeId) => true;

        /// <summary>承認の順序の空き行を詰める</summary>
        protected virtual void packShoninUserAndKubun() { }

        /// <summary>承認の順序を要求に加える</summary>
        protected virtual void setShoninListInfo(DmsWebRequest req) { }

        /// <summary>入力チェック（エラーは LogicException）</summary>
        protected virtual void checkInput()
        {
            // Only a new request that saves its route needs a route name; every other case passes.
            if (shinseiMode == MODE.REGISTER && Chk_RegisterShoninRoute.Checked && string.IsNullOrWhiteSpace(Txt_ShoninRouteName.Text))
            {
                Txt_ShoninRouteName.SetErrorColor();
                // SendRequest's catch shows this exception before any request is built.
                throw new Stec.Common.Exception.LogicException(MessageId.E0001, DmsLanguage.GetText(LabelId.SHONIN_ROUTE_NAME));
            }
        }

        /// <summary>申請・承認の共通の要求パラメータ（申請ID、対象のレコード、今の段階）</summary>
        protected virtual void setRequestParameters(DmsWebRequest req)
        {
            req.SetParams(PARAMETERS.RequestId, requestId ?? "");
            // Record IDs come from the displayed rows with duplicates removed, not from the list
            // passed to the constructor.
            req.SetParams(PARAMETERS.RecordIdList, recordListData.Rows.Cast<DataRow>().Select(r => Value(r, TBW_RECORD.RECORD_ID)).Distinct().ToArray());
            req.SetParams(PARAMETERS.ShoninLevel, shoninLevel);
        }

        /// <summary>承認（CustomWebAPI.Shonin）</summary>
        protected virtual async void approveShoninShinsei(object sender, EventArgs e)
        {
            // Approval uses the Delete procedure of the Shonin API. Like remand and cancel, it
            // sends no route or approver data.
            SendRequest(CustomWebAPI.Shonin, ProcDefine.Delete, false, Btn_Approval.Text);
            await System.Threading.Tasks.Task.CompletedTask;
        }

        /// <summary>選んだレコードの属性を表示する</summary>
        protected virtual void openProperty()
        {
            if (selectedIds.Length == 0) return;
            // Revision numbers are looked up per ID among the selected rows, so both lists keep
            // the same order. The first row for each ID supplies its KAITEI_NO.
            G0004_Dialog dialog = new G0004_Dialog(selectedIds.ToList(),
                selectedIds.Select(id => Value(selectedRows.First(r => id == Value(r, TBW_RECORD.RECORD_ID)), TBW_RECORD.KAITEI_NO)).ToList(), 0);
            // A dialog that reports it will not show is disposed here instead of being shown.
            if (dialog.IsShow) dialog.ShowForm(this, true);
            else dialog.Dispose();
        }

        /// <summary>行のレコードの参照ファイル（PDF）を開く</summary>
        protected virtual async void showRecordImagePDF(int rowIndex)
        {
            // The grid row index is used directly as the row index of the bound table.
            if (rowIndex < 0 || rowIndex >= recordListData.Rows.Count) return;
            DmsCommand.GetInstance().OpenRefFile(this, new[] { Value(recordListData.Rows[rowIndex], TBW_RECORD.RECORD_ID) });
            await System.Threading.Tasks.Task.CompletedTask;
        }

        /// <summary>選んだレコードの参照ファイル（PDF）を開く</summary>
        protected virtual void menuOpenPDF_Click(object sender, EventArgs e)
        {
            if (selectedIds.Length > 0) DmsCommand.GetInstance().OpenRefFile(this, selectedIds);
        }

        #endregion

        #region 共通処理

        /// <summary>承認ルートの選択肢</summary>
        protected void initComboBox()
        {
            // Route names are displayed, and route IDs are the values read back through
            // SelectedValue.
            Cmb_ShoninRoute.setDataTable(shoninRouteList, nameof(PARAMETERS.SHONIN_ROUTE_NAME), nameof(PARAMETERS.SHONIN_ROUTE_ID));
        }

        /// <summary>モードに応じたボタン・入力の使用可否</summary>
        protected void initControlStatus(MODE mode)
        {
            bool register = mode == MODE.REGISTER;
            // Visibility depends on the mode alone. Enabled also requires the lock state, through
            // isEditable.
            Btn_Shinsei.Visible = register;
            Btn_Shinsei.Enabled = register && isEditable;
            Cmb_ShoninRoute.Enabled = Chk_RegisterShoninRoute.Enabled = register && isEditable;
            Btn_Copy.Enabled = false;
            // Approval, remand and cancel start hidden in every mode; setShoninStatus shows them
            // in EDIT mode.
            Btn_Approval.Visible = Btn_Remand.Visible = Btn_CancelShinsei.Visible = false;
            Lbl_Comment.Visible = Txt_ShoninComment.Visible = register;
            Txt_ShoninComment.Enabled = register && isEditable;
            initShoninListControl(register && isEditable);
        }

        /// <summary>対象のレコードの一覧を表示する</summary>
        protected void setSpread(DataTable data)
        {
            SheetView sheet = Spr_RecordList.ActiveSheet;
            // When the server sends column definitions, addZokuseiColumn builds the columns and
            // their headers. Otherwise columns are generated from the table, and headers become
            // localized field names.
            if (columnsInfo.Count > 0)
            {
                Spr_RecordList.addZokuseiColumn(columnsInfo);
                sheet.AutoGenerateColumns = false;
            }
            else
            {
                sheet.AutoGenerateColumns = true;
            }
            sheet.DataSource = data;
            // Every column is locked, so the grid is read-only in all modes.
            for (int i = 0; i < sheet.ColumnCount; i++)
            {
                sheet.Columns[i].Locked = true;
                if (columnsInfo.Count == 0) sheet.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(sheet.Columns[i].DataField);
            }
        }

        /// <summary>ユーザの行（無ければ null）</summary>
        protected DataRow getUser(string userId) =>
            userList.Rows.Cast<DataRow>().FirstOrDefault(r => userId == Value(r, TBM_USER.USER_ID));

        /// <summary>一覧で選んだレコードの行</summary>
        protected List<DataRow> selectedRows
        {
            get
            {
                SheetView sheet = Spr_RecordList.ActiveSheet;
                List<DataRow> rows = new List<DataRow>();
                // A range with a negative Row covers every row. Each data row is collected once,
                // in selection order.
                foreach (FarPoint.Win.Spread.Model.CellRange range in sheet.GetSelections())
                    for (int r = Math.Max(range.Row, 0); r < (range.Row < 0 ? sheet.RowCount : range.Row + range.RowCount) && r < sheet.RowCount; r++)
                        if (sheet.GetDataRow(r) is DataRow row && !rows.Contains(row)) rows.Add(row);
                // With nothing selected, only the active row is used. If the active row has no
                // data row, the list stays empty.
                if (rows.Count == 0 && sheet.GetDataRow(sheet.ActiveRowIndex) is DataRow active) rows.Add(active);
                return rows;
            }
        }

        /// <summary>一覧で選んだレコードのID</summary>
        protected string[] selectedIds => selectedRows.Select(r => Value(r, TBW_RECORD.RECORD_ID)).Distinct().ToArray();

        #endregion

        /// <summary>
        /// Returns "" for a null row or a missing column instead of throwing, so lookups on partial
        /// tables are harmless.
        /// </summary>
        private static string Value(DataRow row, Enum column) =>
            row != null && row.Table.Columns.Contains(column.ToString()) ? row[column.ToString()].ToString() : "";

        /// <summary>承認ルートを複写して新しいルートとして登録できるようにする</summary>
        private void Btn_Copy_Click(object sender, EventArgs e)
        {
            // Selects the first route, or none if the list is empty. It then turns on saving with
            // an empty name, so checkInput demands a new name before sending.
            Cmb_ShoninRoute.SelectedIndex = Cmb_ShoninRoute.Items.Count > 0 ? 0 : -1;
            Chk_RegisterShoninRoute.Enabled = true;
            Chk_RegisterShoninRoute.Checked = true;
            Txt_ShoninRouteName.Text = "";
            Btn_Copy.Enabled = false;
        }

        /// <summary>申請・差戻し・申請取消などを送る。成功したら閉じる。</summary>
        private void SendRequest(WebAPIDefine api, ProcDefine procId, bool isShinsei, string procName)
        {
            try
            {
                checkInput();
                // Runs before the request is built, so setShoninListInfo sends the packed list.
                if (isShinsei) packShoninUserAndKubun();
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    req.WebAPI = api;
                    req.ProcId = procId;
                    req.ProcName = procName;
                    if (isShinsei)
                    {
                        string routeId = Cmb_ShoninRoute.SelectedValue?.ToString() ?? "";
                        req.SetParams(PARAMETERS.ShoninRouteID, routeId);
                        req.SetParams(PARAMETERS.RegistRouteFlg, Chk_RegisterShoninRoute.Checked ? "1" : "0");
                        req.SetParams(PARAMETERS.ShoninRouteName, Txt_ShoninRouteName.Text);
                        // Sends "1" when no route is chosen or the approver list differs from the
                        // chosen route, otherwise "0".
                        req.SetParams(PARAMETERS.RouteChanged, routeId == "" || !isAllEqual(routeId) ? "1" : "0");
                        setShoninListInfo(req);
                    }
                    setRequestParameters(req);
                    // Any non-blank response message, even one that allows continuing, leaves the
                    // form open without the success message.
                    if (!req.DoPostAsync(true).Result || !string.IsNullOrWhiteSpace(req.ResMessageId)) return;
                    DMSMessageBox.ShowMessage(MessageId.I0001, req.ProcName);
                    // Set before Close, so OnFormClosed refreshes the main window and the caller
                    // reads true from isRefresh.
                    _isRefresh = true;
                    Close();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
    }
}
