/*
 * Edits which columns a list shows, and their order and width, for one ConfigId and KeyId pair,
 * either as the common setting (AdminFlg "1") or as the user's own. The caller sets ConfigId,
 * KeyId, AdminFlg, FolderOwner and ColWidthList before showing the window. OnLoad builds the lock
 * key, takes the lock, loads the columns and only then enables controls according to whether the
 * lock is editable. Every request comes from NewRequest with the same four parameters plus an
 * optional route name. Registering sends the rows in their on-screen order and closes with OK;
 * going back to common deletes the user's setting and reloads, and IsUpdated tells the caller to
 * redisplay.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Stec.Common.Exception;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 画面ID:G0013
    /// 画面名:表示設定。一覧（設定ID ConfigId、キー KeyId 毎）に表示する列と幅・順番を設定する。
    /// AdminFlg "1" は全員共通の設定、"0" は自分の設定（共通の設定に戻せる）。同じ設定は排他ロックして編集する。
    /// 列の一覧は CustomWebAPI.G0013_Customize の LOAD が返す ColumnList（ZOKUSEI_KOMOKU_ID, ZOKUSEI_KOMOKU_NAME, DISP_FLG, WIDTH）。
    /// </summary>
    public class G0013_DispCustom : DmsBaseForm
    {
        /// <summary>
        /// Member names become request parameter keys and the response table key through ToString,
        /// so renaming a member changes what is sent and read.
        /// </summary>
        protected enum LOAD_REQ_PARAMS { CONFIG_ID, KEY_ID, ADMIN_FLG, FOLDER_OWNER, REQ_ROUTE_NAME, ColumnList }
        /// <summary>
        /// The values are sheet column indexes 0 to 2 and must follow the order of the headers
        /// given to ScreenLayout.Columns.
        /// </summary>
        protected enum COLUMNS { DISP_FLG, ZOKUSEI_KOMOKU_NAME, WIDTH }

        protected DmsSpread Spr_Setting;
        protected DmsButton Btn_Up;
        protected DmsButton Btn_Down;
        protected DmsButton Btn_ReuseCommon;
        protected DmsButton Btn_Regist;
        protected DmsButton Btn_Cancel;

        protected string PRM_CONFIG_ID = "";
        protected string PRM_KEY_ID = "";
        /// <summary>
        /// "0" means the user's own setting; only the exact string "1" is treated as the common
        /// setting.
        /// </summary>
        protected string PRM_ADMIN_FLG = "0";
        /// <summary>排他ロックのキー</summary>
        protected string keyHaita = "";
        /// <summary>保存したか（呼び出し元が一覧を表示し直す）</summary>
        protected bool isUpdated;
        /// <summary>
        /// Becomes true after a successful register, and also after going back to common, even if
        /// the dialog is then cancelled.
        /// </summary>
        public bool IsUpdated => isUpdated;
        /// <summary>設定ID毎の設定元の名称</summary>
        protected Dictionary<string, LabelId> settingSrcLabelDic = new Dictionary<string, LabelId> { ["SEARCH_INIT"] = LabelId.LBL_SEARCH };
        /// <summary>列の一覧（ZOKUSEI_KOMOKU_ID, ZOKUSEI_KOMOKU_NAME, DISP_FLG, WIDTH）</summary>
        protected DataTable columnList = new DataTable();

        /// <summary>
        /// These setters turn null into "" (or "0" for AdminFlg), so the "1".Equals checks and the
        /// request parameters never get null.
        /// </summary>
        public string ConfigId { get => PRM_CONFIG_ID; set => PRM_CONFIG_ID = value ?? ""; }
        public string KeyId { get => PRM_KEY_ID; set => PRM_KEY_ID = value ?? ""; }
        public string AdminFlg { get => PRM_ADMIN_FLG; set => PRM_ADMIN_FLG = value ?? "0"; }
        /// <summary>設定の持ち主（フォルダの種類など）</summary>
        public string FolderOwner { get; set; }
        /// <summary>呼び出し元の一覧の今の列幅（列名→幅）。読み込んだ幅より優先する（共通設定に戻したときは共通の幅）。</summary>
        public Dictionary<string, int> ColWidthList { get; set; }

        public G0013_DispCustom()
        {
            InitializeComponent();
            GamenId = DmsCommonConstValue.FormId.G0013_DispCustom;
            // The lock is released by the base form, so this hook is empty unless a subclass
            // overrides it.
            FormClosed += (s, e) => G0013_DispCustom_FormClosed(s, e);
        }

        private void InitializeComponent()
        {
            Spr_Setting = ScreenLayout.Spread("Spr_Setting", out SheetView sheet);
            ScreenLayout.Columns(sheet, DmsLanguage.GetText("表示"), DmsLanguage.GetText("項目"), DmsLanguage.GetText("幅"));
            sheet.Columns[(int)COLUMNS.DISP_FLG].CellType = new CheckBoxCellType();
            sheet.Columns[(int)COLUMNS.DISP_FLG].Width = 50;
            sheet.Columns[(int)COLUMNS.ZOKUSEI_KOMOKU_NAME].Width = 220;
            sheet.Columns[(int)COLUMNS.ZOKUSEI_KOMOKU_NAME].Locked = true;
            sheet.Columns[(int)COLUMNS.WIDTH].CellType = new NumberCellType { DecimalPlaces = 0 };
            sheet.Columns[(int)COLUMNS.WIDTH].Width = 70;
            Btn_Up = ScreenLayout.Button("Btn_Up", "▲", (s, e) => MoveRow(-1));
            Btn_Down = ScreenLayout.Button("Btn_Down", "▼", (s, e) => MoveRow(1));
            Btn_ReuseCommon = ScreenLayout.Button("Btn_ReuseCommon", "共通設定に戻す", Btn_ReuseCommon_Click);
            Btn_Regist = ScreenLayout.Button("Btn_Regist", LabelId.TOUROKU, Btn_Regist_Click);
            Btn_Cancel = ScreenLayout.Button("Btn_Cancel", LabelId.CANCEL, (s, e) => Close());
            ScreenLayout.Place(panel, Spr_Setting, new Control[] { ScreenLayout.Flow("Lay_Move", Btn_Up, Btn_Down) },
                ScreenLayout.Buttons("Lay_Button", Btn_ReuseCommon, Btn_Regist, Btn_Cancel));
            Name = "G0013_DispCustom";
            ClientSize = new Size(420, 520);
            SetCustomTitle(DmsLanguage.GetText("表示設定"));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                // keyHaita must be set before HaitaLock uses it, and setHaitaControl runs after
                // the lock so it can read whether editing is allowed.
                setHaitaKey();
                HaitaLock(HAITA.USER, new[] { GamenId.ToString(), PRM_CONFIG_ID, keyHaita }, true);
                LoadColumns(ProcDefine.LOAD);
                setHaitaControl();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        #region 各画面で上書きする処理

        /// <summary>排他ロックのキー：共通の設定は設定IDとキー、自分の設定はユーザID</summary>
        protected virtual void setHaitaKey()
        {
            // Example: AdminFlg "1", ConfigId "SEARCH_INIT" and KeyId "K1" give "SEARCH_INIT_K1";
            // any other flag uses the user ID, so each user locks their own setting.
            keyHaita = "1".Equals(PRM_ADMIN_FLG) ? PRM_CONFIG_ID + "_" + PRM_KEY_ID : UserInfo.GetInstance().UserId;
        }

        /// <summary>ロックできなければ保存できない。共通設定に戻すのは自分の設定だけ。</summary>
        protected virtual void setHaitaControl()
        {
            bool editable = isHaitaEditable();
            Btn_Regist.Enabled = Btn_Up.Enabled = Btn_Down.Enabled = editable;
            // Going back to common is offered only for the user's own setting and only while it
            // can be edited.
            Btn_ReuseCommon.Enabled = editable && !"1".Equals(PRM_ADMIN_FLG);
            // The name column is always locked, so locking these two columns as well makes the
            // whole sheet read-only without the lock.
            Spr_Setting.ActiveSheet.Columns[(int)COLUMNS.DISP_FLG].Locked = !editable;
            Spr_Setting.ActiveSheet.Columns[(int)COLUMNS.WIDTH].Locked = !editable;
        }

        /// <summary>設定元の名称（設定IDの名称）を要求に加える</summary>
        protected virtual void setRouteNameParam(DmsWebRequest req)
        {
            // Only SEARCH_INIT has a label, so other config IDs send no REQ_ROUTE_NAME.
            if (settingSrcLabelDic.TryGetValue(PRM_CONFIG_ID, out LabelId label))
                req.SetParams(LOAD_REQ_PARAMS.REQ_ROUTE_NAME.ToString(), DmsLanguage.GetText(label));
        }

        /// <summary>画面を閉じたとき（ロックは基底画面が解除する）</summary>
        protected virtual void G0013_DispCustom_FormClosed(object sender, FormClosedEventArgs e) { }

        #endregion

        /// <summary>設定を読み込む（LOAD）か、自分の設定を消して共通の設定を読み込む（Delete）</summary>
        private void LoadColumns(ProcDefine procId)
        {
            using (DmsWebRequest req = NewRequest(procId))
            {
                // On a failed post, or a message that DmsMessage.IsCanContinu rejects, this
                // returns before columnList and the sheet change, so the rows already shown stay.
                if (!req.DoPostAsync(true).Result || !DmsMessage.IsCanContinu(req.ResMessageId)) return;
                columnList = req.DeserializeObject<DataTable>(LOAD_REQ_PARAMS.ColumnList.ToString()) ?? new DataTable();
            }
            // Missing columns are added so the reads below do not throw; their empty values give
            // an unchecked box and the fallback width.
            foreach (string col in new[] { nameof(ZokuseiKomokuColumns.ZOKUSEI_KOMOKU_ID), "ZOKUSEI_KOMOKU_NAME", "DISP_FLG", "WIDTH" })
                if (!columnList.Columns.Contains(col)) columnList.Columns.Add(col);
            SheetView sheet = Spr_Setting.ActiveSheet;
            sheet.RowCount = columnList.Rows.Count;
            for (int r = 0; r < columnList.Rows.Count; r++)
            {
                DataRow row = columnList.Rows[r];
                string id = row[nameof(ZokuseiKomokuColumns.ZOKUSEI_KOMOKU_ID)].ToString();
                sheet.Cells[r, (int)COLUMNS.DISP_FLG].Value = row["DISP_FLG"].ToString() == "1";
                sheet.Cells[r, (int)COLUMNS.ZOKUSEI_KOMOKU_NAME].Text = row["ZOKUSEI_KOMOKU_NAME"].ToString();
                // Width priority: on LOAD an entry in ColWidthList keyed by attribute ID wins,
                // then a numeric WIDTH, then 100. Example: ColWidthList {"A":150} and WIDTH "80"
                // give 150 on LOAD but 80 after Delete.
                sheet.Cells[r, (int)COLUMNS.WIDTH].Value = procId == ProcDefine.LOAD && ColWidthList != null && ColWidthList.TryGetValue(id, out int w) ? w
                    : int.TryParse(row["WIDTH"].ToString(), out int width) ? width : 100;
                // The ID rides on the row Tag so it moves with the row when MoveRow reorders, and
                // registering reads it back from there.
                sheet.Rows[r].Tag = id;
            }
        }

        private DmsWebRequest NewRequest(ProcDefine procId)
        {
            DmsWebRequest req = new DmsWebRequest(this) { WebAPI = CustomWebAPI.G0013_Customize, ProcId = procId };
            req.SetParams(LOAD_REQ_PARAMS.CONFIG_ID.ToString(), PRM_CONFIG_ID);
            req.SetParams(LOAD_REQ_PARAMS.KEY_ID.ToString(), PRM_KEY_ID);
            req.SetParams(LOAD_REQ_PARAMS.ADMIN_FLG.ToString(), PRM_ADMIN_FLG);
            req.SetParams(LOAD_REQ_PARAMS.FOLDER_OWNER.ToString(), FolderOwner ?? "");
            setRouteNameParam(req);
            return req;
        }

        /// <summary>選んだ行を上下に動かす</summary>
        private void MoveRow(int step)
        {
            SheetView sheet = Spr_Setting.ActiveSheet;
            int from = sheet.ActiveRowIndex, to = from + step;
            // Nothing happens with no active row (-1) or at an edge; for example, row 0 with step
            // -1 gives to = -1, which is ignored.
            if (from < 0 || to < 0 || to >= sheet.RowCount) return;
            sheet.MoveRow(from, to, true);
            // The moved row stays active, so repeated clicks keep moving the same item.
            sheet.SetActiveCell(to, sheet.ActiveColumnIndex);
        }

        /// <summary>表示順・表示・幅を保存して閉じる</summary>
        private void Btn_Regist_Click(object sender, EventArgs e)
        {
            try
            {
                // Ends any edit in progress so the values read below include what was just typed.
                Spr_Setting.StopCellEditing();
                SheetView sheet = Spr_Setting.ActiveSheet;
                DataTable list = new DataTable();
                foreach (string col in new[] { nameof(ZokuseiKomokuColumns.ZOKUSEI_KOMOKU_ID), "DISP_FLG", "WIDTH", "SORT_NO" }) list.Columns.Add(col);
                for (int r = 0; r < sheet.RowCount; r++)
                {
                    object disp = sheet.Cells[r, (int)COLUMNS.DISP_FLG].Value;
                    string width = sheet.Cells[r, (int)COLUMNS.WIDTH].Text;
                    // 幅が数値でない（空の）列があれば保存しない
                    if (!int.TryParse(width, out _)) throw new LogicException("E0006", sheet.Cells[r, (int)COLUMNS.ZOKUSEI_KOMOKU_NAME].Text, width);
                    // SORT_NO is the 1-based on-screen position, so the third row gets "3"; a box
                    // that is null or unchecked is saved as "0".
                    list.Rows.Add(sheet.Rows[r].Tag?.ToString(), disp is bool b && b ? "1" : "0", width, (r + 1).ToString());
                }
                using (DmsWebRequest req = NewRequest(ProcDefine.REGIST))
                {
                    req.SetParams(LOAD_REQ_PARAMS.ColumnList.ToString(), list);
                    // When the save fails, the window stays open and isUpdated is unchanged.
                    if (!req.DoPostAsync(true).Result || !DmsMessage.IsCanContinu(req.ResMessageId)) return;
                }
                isUpdated = true;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>自分の設定を消して共通の設定に戻す</summary>
        private void Btn_ReuseCommon_Click(object sender, EventArgs e)
        {
            try
            {
                // A Delete request with the same parameters returns the common columns, and
                // ColWidthList is skipped because procId is not LOAD, so the common widths are
                // shown.
                LoadColumns(ProcDefine.Delete);
                // Set whenever LoadColumns returns without throwing, even when it returned early
                // without changing the rows.
                isUpdated = true;
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>列の一覧の列名</summary>
        private enum ZokuseiKomokuColumns { ZOKUSEI_KOMOKU_ID }
    }
}
