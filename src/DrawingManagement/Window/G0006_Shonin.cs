/*
 * Lists approval requests returned by the Shonin web API and opens the request dialog for the
 * chosen row. A search runs when the form is first shown and each time the search button is
 * pressed. Each search replaces shoninStatusList and rebinds the grid to it, so grid row i is
 * table row i. Opening a row reads its REQUEST_ID, shows G0007_Shinsei modally, and searches again
 * only if that dialog reports a change.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 画面ID:G0006
    /// 画面名:承認一覧。自分が承認者・申請者の申請を一覧にし、行をダブルクリック（開く）で申請画面を開く。
    /// 一覧は CustomWebAPI.Shonin の SEARCH が返す ShoninStatusList（REQUEST_ID ほか表示する列）。
    /// </summary>
    public class G0006_Shonin : DmsBaseForm
    {
        /// <summary>
        /// The member names are the request and response keys for the search call.
        /// </summary>
        protected enum REQ_PARAMS { ProcType, TargetKbn, WithCompleted, ShoninStatusList }

        protected DmsSpread Spr_Result;
        protected SheetView Spr_Result_Sheet1;
        protected DmsComboBox Cmb_Target;
        protected DmsCheckbox Chk_Completed;
        protected DmsButton Btn_Search;
        protected DmsButton Btn_Open;
        protected DmsButton Btn_Close;

        /// <summary>表示中の申請の一覧（グリッドの行と同じ順）</summary>
        protected DataTable shoninStatusList = new DataTable();
        /// <summary>申請画面で変更があったか</summary>
        protected bool isRefresh;

        public G0006_Shonin()
        {
            InitializeComponent();
            GamenId = DmsCommonConstValue.FormId.G0006;
            // Fills the list once the form is first shown. Later refreshes come only from the
            // search button or from a changed request.
            Shown += (s, e) => searchShoninStatusList(s, e);
        }

        private void InitializeComponent()
        {
            Spr_Result = ScreenLayout.Spread("Spr_Result", out Spr_Result_Sheet1);
            Spr_Result_Sheet1.OperationMode = OperationMode.SingleSelect;
            Spr_Result.CellDoubleClick += (s, e) => { if (!e.ColumnHeader && e.Row >= 0) loadShinseiGamen(s, e); };
            Cmb_Target = new DmsComboBox { Name = "Cmb_Target", DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
            Cmb_Target.Items.AddRange(new object[] { DmsLanguage.GetText("承認待ち"), DmsLanguage.GetText("自分の申請"), DmsLanguage.GetText("すべて") });
            Cmb_Target.SelectedIndex = 0;
            Chk_Completed = new DmsCheckbox { Name = "Chk_Completed", AutoSize = true, Text = DmsLanguage.GetText("完了した申請も表示") };
            Btn_Search = ScreenLayout.Button("Btn_Search", LabelId.LBL_SEARCH, (s, e) => searchShoninStatusList(s, e));
            Btn_Open = ScreenLayout.Button("Btn_Open", "開く", (s, e) => loadShinseiGamen(s, e));
            Btn_Close = ScreenLayout.Button("Btn_Close", LabelId.CLOSE, (s, e) => Close());
            ScreenLayout.Place(panel, Spr_Result, new Control[] { ScreenLayout.Flow("Lay_Search", Cmb_Target, Chk_Completed, Btn_Search) },
                ScreenLayout.Buttons("Lay_Button", Btn_Open, Btn_Close));
            Name = "G0006_Shonin";
            ClientSize = new Size(1100, 610);
            SetCustomTitle(DmsLanguage.GetText("承認一覧"));
        }

        /// <summary>選んだ申請の申請画面を開く（各システムの画面が開く画面を決める）</summary>
        protected virtual async void loadShinseiGamen(object sender, EventArgs e)
        {
            int row = Spr_Result_Sheet1.ActiveRowIndex;
            // ActiveRowIndex can be -1, or past the end after a search returned fewer rows; in
            // either case nothing opens.
            if (row < 0 || row >= shoninStatusList.Rows.Count) return;
            using (G0007_Shinsei shinsei = new G0007_Shinsei(shoninStatusList.Rows[row]["REQUEST_ID"].ToString()))
            {
                shinsei.ShowDialogForm(this);
                // This is overwritten on every dialog, so it reflects only the request opened
                // last.
                isRefresh = shinsei.isRefresh;
            }
            if (isRefresh) searchShoninStatusList(Btn_Search, EventArgs.Empty);
            await System.Threading.Tasks.Task.CompletedTask;
        }

        /// <summary>条件で申請を検索して一覧に表示する</summary>
        protected void searchShoninStatusList(object sender, EventArgs e)
        {
            try
            {
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    req.WebAPI = CustomWebAPI.Shonin;
                    req.ProcId = ProcDefine.SEARCH;
                    req.SetParams(REQ_PARAMS.ProcType, "SHONIN_STATUS_LIST");
                    // The target is sent as the combo index: 0, 1 or 2, in the order the three
                    // items were added.
                    req.SetParams(REQ_PARAMS.TargetKbn, Cmb_Target.SelectedIndex.ToString());
                    req.SetParams(REQ_PARAMS.WithCompleted, Chk_Completed.Checked ? "1" : "0");
                    // If the post fails or the message does not allow continuing, the old list and
                    // grid stay as they were.
                    if (!req.DoPostAsync(true).Result || !DmsMessage.IsCanContinu(req.ResMessageId)) return;
                    shoninStatusList = req.DeserializeObject<DataTable>(REQ_PARAMS.ShoninStatusList) ?? new DataTable();
                }
                // Makes sure the column read when a row is opened exists. If the server left it
                // out, the value read is empty.
                if (!shoninStatusList.Columns.Contains("REQUEST_ID")) shoninStatusList.Columns.Add("REQUEST_ID");
                Spr_Result_Sheet1.AutoGenerateColumns = true;
                Spr_Result_Sheet1.DataSource = shoninStatusList;
                for (int i = 0; i < Spr_Result_Sheet1.ColumnCount; i++)
                {
                    string field = Spr_Result_Sheet1.Columns[i].DataField;
                    // Each header shows the localized data field name. Every column is locked
                    // against editing and set to width 120.
                    Spr_Result_Sheet1.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(field);
                    Spr_Result_Sheet1.Columns[i].Locked = true;
                    Spr_Result_Sheet1.Columns[i].Width = 120;
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
    }
}
