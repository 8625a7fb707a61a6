/*
 * Adds a server-side custom check and custom-window handling to the G0017 count-up form.
 * doCheckOut first posts haitaRecordIdList to a custom check; if fewer keys come back, it marks
 * the failing rows and stops. getOpenTargetList keeps checked-out records flagged for count-up and
 * asks the server which belong to four custom window kinds. It closes any open child window of
 * that kind for those records and returns files only for the rest. The four id lists filled by
 * that request are shared state, read again when the handle is destroyed so openCustomWindow can
 * reopen the windows. setRowDisp recomputes each grid row's version text, cell locks and reason
 * text.
 */
using DrawingManagement.Common;
using DrawingManagement.Window;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Option;
using DrawingManagementParking.Common;
using FarPoint.Win.Spread;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    public partial class G0017P_CheckCountUp : G0017_CheckCountUp
    {
        /// <summary>
        /// Ids the server assigns to the first custom kind; like the three lists below, it is reset
        /// and filled by GetParkingCustomOpenList and read by getOpenTargetList and
        /// openCustomWindow.
        /// </summary>
        private List<string> buhinhyoOpenList = new List<string>();

        private List<string> shijishoOpenList = new List<string>();

        private List<string> copyRequestOpenList = new List<string>();

        private List<string> mokurokuOpenList = new List<string>();

        /// <summary>
        /// Maps the type code chosen in getOpenTargetList (1 to 4, one per open list, in the same
        /// order) to the screen ids CloseCustomGamen searches among child windows; type 3 spans
        /// three screens and type 4 only one.
        /// </summary>
        private readonly Dictionary<int, List<DmsCommonConstValue.FormId>> typeFormList
            = new Dictionary<int, List<DmsCommonConstValue.FormId>>()
            {
              { 1, new List<DmsCommonConstValue.FormId>(){ DmsCommonConstValue.FormId.D00000062, DmsCommonConstValue.FormId.D00000063} },
              { 2, new List<DmsCommonConstValue.FormId>(){ DmsCommonConstValue.FormId.D00000027, DmsCommonConstValue.FormId.D00000028} },
              { 3, new List<DmsCommonConstValue.FormId>(){ DmsCommonConstValue.FormId.D00000048, DmsCommonConstValue.FormId.D00000049, DmsCommonConstValue.FormId.D00000029} },
              { 4, new List<DmsCommonConstValue.FormId>(){ DmsCommonConstValue.FormId.ID58} }
            };

        /// <summary>
        /// The cast runs at field initialization, so the shared command instance must already be a
        /// DmsCommandParking when this form is built, or construction throws InvalidCastException.
        /// </summary>
        private DmsCommandParking cmd = (DmsCommandParking)(DmsCommand.GetInstance());

        public G0017P_CheckCountUp(string[] recordIdList) : base(recordIdList)
        {
            InitializeComponent();
            _recordIdList = recordIdList;
        }

        /// <summary>
        /// セット設定
        /// </summary>
        protected override void setSpread()
        {
            // Every row's UP_FLG is cleared before the base builds the grid, so no row starts out
            // marked for count-up; a null countUpList skips the reset.
            string upFlgCName = G0017P_CheckCountUp.COLUMNS.UP_FLG.ToString();
            //全行回数アップフラグ0
            if (countUpList != null)
            {
                foreach (DataRow dr in countUpList.Rows)
                {
                    dr[upFlgCName] = 0;
                }
            }
            base.setSpread();
        }

        /// <summary>
        /// チェックカウントアップ処理
        /// </summary>
        /// <returns>bool</returns>
        protected override bool doCheckOut()
        {
            // The custom check runs first; if it fails, the base check-out is never called.
            if (!CheckParkingCustom())
            {
                return false;
            }
            return base.doCheckOut();
        }

        /// <summary>
        /// 共通チェックチェックカウントアップ処理
        /// </summary>
        /// <returns>成功True/失敗False</returns>
        private bool CheckParkingCustom()
        {
            // With no ids there is nothing to post, so false is returned without contacting the
            // server.
            if (HasNoCheckOutTarget())
            {
                return false;
            }
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = CustomWebAPI.G0017_CheckCountUp;
                req.ProcId = ProcDefine.PROCID_CUSTOM_CHECK;

                req.Language = SystemVariable.ApplicationLanguage;
                req.ProcName = DmsLanguage.GetText(LabelId.Label_068);
                req.SetParams("RecordIdList", haitaRecordIdList);
                // Blocks on the posted task's Result; a failed post, or a message id other than
                // blank or E0121, falls through to return false.
                var ret = req.DoPostAsync(true);
                if (ret.Result)
                {
                    //エラーがない場合
                    if (string.IsNullOrWhiteSpace(req.ResMessageId) || "E0121".Equals(req.ResMessageId))
                    {
                        //成功件数が対象件数と異なる場合、エラー情報を追加する
                        var completeKeys = req.DeserializeObject<List<string>>(G0017_CheckCountUp.REQ_PARAMS.REQ_ERROR_KEY_LIST.ToString());
                        // Only the counts are compared: for example, 3 ids sent and 2 keys
                        // returned applies the error rows and stops the check-out, while equal
                        // counts return true as long as ids remain.
                        if (completeKeys.Count != haitaRecordIdList.Count)
                        {
                            SetAdditionalErrorList(req);
                            return false;
                        }
                        else
                        {
                            return !this.HasNoCheckOutTarget();
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 対象レコードなし判定
        /// </summary>
        /// <returns>対象なしTrue</returns>
        private bool HasNoCheckOutTarget()
        {
            return haitaRecordIdList == null || haitaRecordIdList.Count == 0;
        }

        /// <summary>
        /// 個別カスタム_エラーメッセージ追加
        /// </summary>
        /// <param name="req">DmsWebRequest</param>
        private void SetAdditionalErrorList(DmsWebRequest req)
        {
            // Rows whose OK_FLG is "1" are skipped, and only the first error row per RECORD_ID is
            // applied, so a record listed twice keeps its first ERROR_ID.
            var errorList = req.DeserializeObject<DataTable>(G0017_CheckCountUp.REQ_PARAMS.REQ_ERROR_KEY_LIST_DATATABLE.ToString());
            
            HashSet<string> recordSet = new HashSet<string>();
            foreach (DataRow row in errorList.Rows)
            {
                string recordId = row["RECORD_ID"].ToString();
                string errorId = row["ERROR_ID"].ToString();

                if ("1".Equals(row["OK_FLG"]))
                    continue;
                //同一レコードエラーが重複し、重複レコードが表示エラーで表示される
                if (recordSet.Contains(recordId))
                {
                    continue;
                }
                // Removing the id from haitaRecordIdList keeps the rejected record out of every
                // later step that reads the list.
                haitaRecordIdList.Remove(recordId);
                recordSet.Add(recordId);
                // Matches every grid row carrying this RECORD_ID, so all of them get OK_FLG "0"
                // and the error id.
                DataRow[] drs = countUpList.Select("RECORD_ID = '" + recordId + "'");
                foreach (DataRow tdr in drs)
                {
                    tdr["OK_FLG"] = "0";
                    tdr["ERROR_ID"] = errorId;
                }
            }
            // Every row is redrawn, not only the changed ones, so setRowDisp refreshes colors,
            // locks and reason text from the updated table.
            for (int i = 0; i < countUpList.Rows.Count; i++)
            {
                this.setRowDisp(i);
            }
        }

        /// <summary>
        /// チェックアウトファイル一括ダウンロード
        /// </summary>
        /// <param name="req">通信管理クラス</param>
        /// <returns>対象ファイル一覧</returns>
        protected override List<DmsRecordFile> getOpenTargetList(DmsWebRequest req)
        {
            // Both payloads are read; the checkout-property option decides which one supplies the
            // returned entries.
            List<DmsRecordFile> checkoutList = req.DeserializeObject<List<DmsRecordFile>>("CheckoutRecords");
            List<DmsRecordFile> fileList = req.DeserializeObject<List<DmsRecordFile>>("DownloadFiles");
            //チェックアウトプロパティ
            Boolean isCheckoutPropertyOpen = OptionSettings.IsCheckoutPropertyOpen();
            List<DmsRecordFile> openFileList = new List<DmsRecordFile>();

            //回数アップ対象レコードの抽出
            string recordIdColumn = TBW_RECORD.RECORD_ID.ToString();
            string upFlgColumn = COLUMNS.UP_FLG.ToString();
            HashSet<string> upRecordIds = new HashSet<string>();
            foreach (DmsRecordFile record in checkoutList)
            {
                // A checked-out record is kept only when some grid row with its RECORD_ID has
                // UP_FLG "1"; the set drops duplicates when a record appears in several checkout
                // entries.
                string column = string.Format("{0} = '{1}' and {2} = '{3}'", recordIdColumn, record.RECORD_ID, upFlgColumn, "1");
                if (countUpList.Select(column).Length > 0)
                {
                    upRecordIds.Add(record.RECORD_ID);
                }
            }

            List<string> targetIds = upRecordIds.ToList();
            List<string> openIds = new List<string>();
            // The request itself sends haitaRecordIdList; the list passed in only decides whether
            // the request is made, and an empty one skips it.
            GetParkingCustomOpenList(upRecordIds.ToList());

            foreach (string recordId in targetIds)
            {
                // The first matching list wins, so an id in both buhinhyoOpenList and
                // shijishoOpenList gets type 1. For example, an id found only in
                // copyRequestOpenList gets type 3, and CloseCustomGamen then looks among
                // D00000048, D00000049 and D00000029 windows.
                int type = 0;

                if (buhinhyoOpenList.Contains(recordId))
                {
                    type = 1;
                }
                else if (shijishoOpenList.Contains(recordId))
                {
                    type = 2;
                }
                else if (copyRequestOpenList.Contains(recordId))
                {
                    type = 3;
                }
                else if (mokurokuOpenList.Contains(recordId))
                {
                    type = 4;
                }

                //同画面場合画面クローズ
                if (type > 0)
                {
                    // A record handled by a custom window gets no files here; its open window of
                    // that kind is closed instead, and openCustomWindow reopens it once this
                    // form's handle is destroyed.
                    CloseCustomGamen(recordId, type);
                }
                else
                {
                    openIds.Add(recordId);
                }
            }

            if (openIds.Count > 0)
            {
                // Entries are kept in returnList order, and every entry for a kept id is returned,
                // so one record can yield several files.
                List<DmsRecordFile> returnList = isCheckoutPropertyOpen ? checkoutList : fileList;
                foreach (DmsRecordFile record in returnList)
                {
                    if (openIds.Contains(record.RECORD_ID))
                    {
                        openFileList.Add(record);
                    }
                }
            }

            return openFileList;
        }

        /// <summary>
        /// 必要したら親子ウィンドウを閉じる
        /// </summary>
        private void CloseCustomGamen(string recordId, int type)
        {
            // type is always 1 to 4 here, because getOpenTargetList calls this only for a positive
            // type, so the lookup finds a key.
            var forms = typeFormList[type];
            var form = (G0002P_Main)cmd.GetMainForm();

            if (form == null)
                return;

            // If the main form is null, nothing is closed. Only the first live child whose screen
            // id is in the type's list and whose record matches is closed; the break stops the
            // search after it.
            foreach (var childForm in form.ChildWindows)
            {
                if (childForm.IsDisposed)
                    continue;

                if (forms.Contains(childForm.GamenId) == false)
                    continue;

                if (IsSameRecordId(childForm, recordId) == false)
                    continue;

                childForm.Close();
                break;
            }
        }

        /// <summary>
        /// Each screen id is paired with one form class. A child with a matching screen id but a
        /// different class, or any unlisted screen id, counts as no match, so only the expected
        /// class's PARAM_ID is compared.
        /// </summary>
        private bool IsSameRecordId(DmsBaseForm frm, string recordId)
        {
            if (frm.GamenId == DmsCommonConstValue.FormId.D00000062)
            {
                if ((frm is GP0001A_Buhinhyo) == false)
                    return false;

                return ((GP0001A_Buhinhyo)frm).PARAM_ID == recordId;
            }
            else if (frm.GamenId == DmsCommonConstValue.FormId.D00000063)
            {
                if ((frm is GP0001R_Buhinhyo) == false)
                    return false;

                return ((GP0001R_Buhinhyo)frm).PARAM_ID == recordId;
            }
            else if (frm.GamenId == DmsCommonConstValue.FormId.D00000027)
            {
                if ((frm is GP0002A_Shijisho) == false)
                    return false;

                return ((GP0002A_Shijisho)frm).PARAM_ID == recordId;
            }
            else if (frm.GamenId == DmsCommonConstValue.FormId.D00000028)
            {
                if ((frm is GP0002R_Shijisho) == false)
                    return false;

                return ((GP0002R_Shijisho)frm).PARAM_ID == recordId;
            }
            else if (frm.GamenId == DmsCommonConstValue.FormId.D00000029)
            {
                if ((frm is GP0003_CopyRequest) == false)
                    return false;

                return ((GP0003_CopyRequest)frm).PARAM_ID == recordId;
            }
            else if (frm.GamenId == DmsCommonConstValue.FormId.D00000048)
            {
                if ((frm is G8002PA_CopyRequest_N) == false)
                    return false;

                return ((G8002PA_CopyRequest_N)frm).PARAM_ID == recordId;
            }
            else if (frm.GamenId == DmsCommonConstValue.FormId.D00000049)
            {
                if ((frm is G8002PR_CopyRequest_N) == false)
                    return false;

                return ((G8002PR_CopyRequest_N)frm).PARAM_ID == recordId;
            }
            else if (frm.GamenId == DmsCommonConstValue.FormId.ID58)
            {
                if ((frm is G8008P_Mokuroku) == false)
                    return false;

                return ((G8008P_Mokuroku)frm).PARAM_ID == recordId;
            }
            else
                return false;
        }

        /// <summary>
        /// 個別カスタム画面で開く対象の一覧を取得する
        /// </summary>
        private void GetParkingCustomOpenList(List<string> openList)
        {
            // All four lists are replaced with empty ones first, so a skipped or failed request
            // leaves nothing from an earlier run to close or reopen.
            buhinhyoOpenList = new List<string>();
            shijishoOpenList = new List<string>();
            copyRequestOpenList = new List<string>();
            mokurokuOpenList = new List<string>();

            if (openList.Count == 0)
                return;

            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = CustomWebAPI.G0017_CheckCountUp;
                req.ProcId = ProcDefine.PROCID_CUSTOM_OPEN_LIST;
                req.SetParams(TBW_RECORD.RECORD_ID.ToString(), haitaRecordIdList);
                var ret = req.DoPostAsync(true);
                if (ret.Result)
                {
                    // The lists are taken only when the reply has no message id; otherwise they
                    // stay empty.
                    if (string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        buhinhyoOpenList = req.DeserializeObject<List<string>>("Buhinhyo");
                        shijishoOpenList = req.DeserializeObject<List<string>>("Shijisho");
                        copyRequestOpenList = req.DeserializeObject<List<string>>("CopyRequest");
                        mokurokuOpenList = req.DeserializeObject<List<string>>("Mokuroku");
                    }
                }
            }
        }

        /// <summary>
        /// 画面閉じるのイベント関数(個別カスタマイズ追加)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G0017P_HandleDestroyed(object sender, EventArgs e)
        {
            // Runs when the window handle is destroyed, as wired in InitializeComponent; any
            // exception from reopening windows is shown to the user instead of leaving the event
            // handler.
            try
            {
                openCustomWindow();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        /// <summary>
        ///　個別カスタム画面を開く
        /// </summary>
        private void openCustomWindow()
        {
            if (buhinhyoOpenList.Count > 0 || shijishoOpenList.Count > 0 || copyRequestOpenList.Count > 0 || mokurokuOpenList.Count > 0)
            {
                // Every reopened window is shown under the main form found from this form.
                DmsBaseForm baseForm = getMainForm(this);

                foreach (var item in buhinhyoOpenList)
                {
                    
                    // checkDataKbn picks the form variant: "K" opens the GP0001A form, "R" the
                    // GP0001R form, and any other value opens nothing. The loops below pass "2"
                    // for the second list and "3" for copy requests.
                    var strCheckKbn = cmd.checkDataKbn(this, item, "1");
                    if (strCheckKbn == "K")
                    {
                        GP0001A_Buhinhyo btBuhinhyo = new GP0001A_Buhinhyo(item);
                        btBuhinhyo.ShowForm(baseForm, false);
                        btBuhinhyo.BringToFront();
                    }
                    else if (strCheckKbn == "R")
                    {
                        GP0001R_Buhinhyo btBuhinhyo = new GP0001R_Buhinhyo(item);
                        btBuhinhyo.ShowForm(baseForm, false);
                        btBuhinhyo.BringToFront();
                    }
                }
                foreach (var item in shijishoOpenList)
                {
                    var strCheckKbn = cmd.checkDataKbn(this, item, "2");
                    if (strCheckKbn == "K")
                    {
                        GP0002A_Shijisho btshijisho = new GP0002A_Shijisho(item);
                        btshijisho.ShowForm(baseForm, false);
                        btshijisho.BringToFront();
                    }
                    else if (strCheckKbn == "R")
                    {
                        GP0002R_Shijisho btshijisho = new GP0002R_Shijisho(item);
                        btshijisho.ShowForm(baseForm, false);
                        btshijisho.BringToFront();
                    }
                }


                // At most one copy-request window is ever opened. If a live GP0003_CopyRequest
                // with D00000029, or any live D00000048 or D00000049 child, exists, it is
                // activated and the loop ends. Otherwise only the first id is checked and opened,
                // because the break at the end stops after one item.
                bool flg = false;
                foreach (var item in copyRequestOpenList)
                {
                    foreach (var frm in baseForm.ChildWindows)
                    {
                        if (frm.GamenId == DmsCommonConstValue.FormId.D00000029 && !frm.IsDisposed)
                        {
                            if (frm is GP0003_CopyRequest)
                            {
                                flg = true;
                                frm.Activate();
                                break;
                            }
                        }
                        else if ((frm.GamenId == DmsCommonConstValue.FormId.D00000048 || frm.GamenId == DmsCommonConstValue.FormId.D00000049) && !frm.IsDisposed)
                        {
                            flg = true;
                            frm.Activate();
                            break;
                        }
                    }
                    // 開いている場合終了
                    if (flg) break;

                    // 複写依頼を開く
                    var strCheckKbn = cmd.checkDataKbn(this, item, "3");
                    // "OLD" opens the GP0003 form, while "K" and "R" open the two G8002P variants;
                    // any other value opens nothing.
                    if (strCheckKbn == "OLD")
                    {
                        GP0003_CopyRequest CpRequest = new GP0003_CopyRequest(item);
                        CpRequest.ShowForm(baseForm, false);
                        CpRequest.BringToFront();
                    }
                    else if (strCheckKbn == "K")
                    {
                        G8002PA_CopyRequest_N requestKousei = new G8002PA_CopyRequest_N(item);
                        requestKousei.ShowForm(baseForm, false);
                        requestKousei.BringToFront();
                    }
                    else if (strCheckKbn == "R")
                    {
                        G8002PR_CopyRequest_N requestRevision = new G8002PR_CopyRequest_N(item);
                        requestRevision.ShowForm(baseForm, false);
                        requestRevision.BringToFront();
                    }
                    break;
                }

                foreach (var item in mokurokuOpenList)
                {
                    // Ids in mokurokuOpenList open G8008P_Mokuroku directly, without a variant
                    // check, one window per id.
                    G8008P_Mokuroku btMokuroku = new G8008P_Mokuroku(item);
                    btMokuroku.ShowForm(baseForm, false);
                    btMokuroku.BringToFront();
                }
            }
        }

        /// <summary>
        /// Gridの表示文字列の設定
        /// </summary>
        /// <param name="rowIndex">gridの行番号</param>
        protected override void setRowDisp(int rowIndex)
        {
            SheetView sheet = Spd_CountUpList.ActiveSheet;
            DataRow countUpRow = this.countUpList.Rows[rowIndex];

            //元版-改訂の表示文字
            string BfVer = countUpRow[COLUMNS.PRE_VERSION.ToString()].ToString();
            // A blank NEW_VERSION forces UP_FLG to 0 in both the table and grid column 5, so that
            // row cannot be counted up.
            string UpVer = countUpRow[COLUMNS.NEW_VERSION.ToString()].ToString();
            //改訂が未設定の場合は更新対象外
            Boolean unregVersion = string.IsNullOrWhiteSpace(UpVer);
            //改訂未設定の場合は回数アップしない
            if (unregVersion) { 
                countUpRow["UP_FLG"] = 0; 
                sheet.Cells[rowIndex,5].Value = 0;
            } 

            // Column 4 shows the version change: with PRE_VERSION A and NEW_VERSION B it reads "A
            // → B" when UP_FLG is 1, and "A → A" when UP_FLG is 0.
            string strVer = "0" == countUpRow["UP_FLG"].ToString() ? BfVer : UpVer;
            sheet.Cells[rowIndex, 4].Text = BfVer + " → " + strVer;

            //バージョンアップするかどうか
            Boolean okFlg = "0" == countUpRow["OK_FLG"].ToString();

            //対象外理由
            string result = "";
            // okFlg is true for rows whose OK_FLG is "0", the value SetAdditionalErrorList writes
            // for rejected records. Such rows are grayed, and their column 5 is locked, as it also
            // is when the version is blank.
            sheet.Rows[rowIndex].BackColor = okFlg ? System.Drawing.Color.LightSlateGray : DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR;
            sheet.Cells[rowIndex, 5].Locked = okFlg | unregVersion;
            bool file = "1" == countUpRow["FILE_FLG"].ToString();
            //チェックアウトプロパティチェックする
            bool isCheckoutPropertyOpen = OptionSettings.IsCheckoutPropertyOpen();
            // Column 6 is locked for rejected rows. Without the checkout-property option it is
            // also locked when FILE_FLG is not "1": for example, a row that is not rejected but
            // has FILE_FLG "0" is locked only when the option is off.
            bool fileEditLimit = isCheckoutPropertyOpen ? okFlg : okFlg || !file;
            sheet.Cells[rowIndex, 6].Locked = fileEditLimit;

            if (okFlg | unregVersion)
            {
                //エラー項目の表示
                string ErrorId = countUpRow["ERROR_ID"].ToString();
                // The reason is the KOMOKU_NAME of the first reasonList row whose VALUE_SUPPORT1
                // equals ERROR_ID, or empty when there is no match.
                DataRow[] drs = this.reasonList.Select("VALUE_SUPPORT1 = '" + ErrorId + "'");
                result = drs.Length == 0 ? "" : drs[0]["KOMOKU_NAME"].ToString();
            }
            else
            {
                //差分情報がエラーを上書きする
                if (!okFlg && !string.IsNullOrEmpty(countUpRow["ERROR_ID"].ToString()))
                {
                    // On an editable row, a non-empty ERROR_ID is still shown, using the same
                    // lookup.
                    string ErrorId = countUpRow["ERROR_ID"].ToString();
                    DataRow[] drs = this.reasonList.Select("VALUE_SUPPORT1 = '" + ErrorId + "'");
                    result = drs.Length == 0 ? "" : drs[0]["KOMOKU_NAME"].ToString();
                }
            }

            //対象外理由の表示
            sheet.Cells[rowIndex, 1].Text = result;
        }
    }

}
