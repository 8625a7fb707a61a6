/*
 * Drives a form's first display and its collapsible panels. The Shown handler either prepares a
 * blank new entry or loads an existing record through the GP0001_Buhinhyo web API. It fills the
 * product-type combo, header fields and two spreads, and works out read-only state from access
 * rights, the record's work user and its status. It can also download and import a migration Excel
 * file. Each panel toggle flips a layout's visibility and then calls adjustMeisaiHeight, as the
 * resize handler does, and every handler reports exceptions through DmsSendException instead of
 * letting them escape an async void method.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Const;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Stec.Common.Exception;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 設変部品票画面
    /// </summary>
    public partial class GP0001_Buhinhyo : DmsBaseForm
    {
        /// <summary>
        /// ソートクラス
        /// </summary>
        public class spreadcompare : IComparer
        {
            /// <summary>
            /// 比較処理
            /// </summary>
            /// <param name="x">オブジェクト１</param>
            /// <param name="y">オブジェクト２</param>
            /// <returns>比較結果</returns>
            public int Compare(Object x, Object y)
            {
                // Both values are parsed as doubles, so "10" sorts after "9", unlike an ordinal
                // string compare. Convert.ToString(null) yields an empty string, so a null or
                // non-numeric value makes double.Parse throw a FormatException. Parsing also
                // follows the current culture's number format.
                double word1 = double.Parse(Convert.ToString(x));
                double word2 = double.Parse(Convert.ToString(y));

                // The result follows the IComparer sign convention: comparing 2.5 with 10 returns
                // -1.
                if (word1 < word2)
                {
                    return -1;
                }
                // Equal values return 0, so Compare(x, x) is zero.
                if (word1 > word2)
                {
                    // Comparing 10 with 2.5 reaches this branch and returns 1.
                    return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// 初期画面描画処理です
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private async void GP0001_Buhinhyo_Shown(object sender, EventArgs e)
        {
            // Returns inside this try still pass through the finally block, so the wait cursor is
            // reset on every exit path, including the early returns below.
            try
            {
                // The wait cursor stays up across the blocking web request and any file download
                // that follow.
                Cursor = Cursors.WaitCursor;

                // 変数初期化
                this.initControl();

                // 新規メニューから起動した場合
                if (receiveRecordId == null)
                {
                    // コントロール使用不可
                    ControlEnabled(false);

                    // 備考一覧と明細一覧をスプレッドで、当面の処理のため編集不可にしておく
                    this.Spr_Kaitei.ActiveSheet.OperationMode = OperationMode.ReadOnly;
                    // Both spreads are made read-only up front for the new-entry path. Editing is
                    // not reopened anywhere in this method.
                    this.Spr_Result.ActiveSheet.OperationMode = OperationMode.ReadOnly;

                    // Users with read-only access stop here, before any server call, with only the
                    // numbering controls disabled. Returning early also skips enableDelLastRow at
                    // the end of the try block.
                    if (isAccessReadOnly())
                    {
                        isShow = true;
                        saibanControlDisable();
                        return;
                    }

                    // Only callers with edit access reach this line, so a new entry is always
                    // editable.
                    isReadOnly = false;

                    // 表示を切り替える
                    this.Lbl_Zuban.Text = string.Empty;
                    this.Lbl_KaiteiNo.Text = string.Empty;
                    // The status label shows the new-entry text wrapped in 【】 brackets, matching
                    // the format of the other status texts below.
                    this.Lbl_Status.Text = "【" + DmsLanguage.GetText(LabelId.Id000561) + "】";

                    // 各種コンボボックスやレイアウト部品のデータ加工処理を行う(新規とリンクで共通処理)
                    using (DmsWebRequest request = new DmsWebRequest(this))
                    {
                        // The same proc ID and API serve both branches. The ProcType parameter
                        // ("NEW" here, "UPDATE" below) tells the server which payload to return.
                        request.ProcId = ProcDefine.PROC_ID_0004;
                        request.WebAPI = WebAPIDefine.GP0001_Buhinhyo;
                        request.SetParams(LOAD_REQ_PARAMS.ProcType.ToString(), "NEW");
                        // DoPostAsync is not awaited. Reading task.Result waits synchronously for
                        // the post to finish before the form continues.
                        var task = request.DoPostAsync();

                        // When the post reports failure, the combo is left unfilled, but the
                        // revision toggle and default drafter fields below are still set.
                        if (task.Result)
                        {
                            // The first check returns on messages that do not allow continuing.
                            // The second returns on any remaining non-empty message, so only a
                            // reply with no message ID goes on to fill the form.
                            if (!DmsMessage.IsCanContinu(request.ResMessageId))
                            {
                                return;
                            }
                            if (!string.IsNullOrEmpty(request.ResMessageId))
                            {
                                return;
                            }
                            // isShow is set only after a message-free reply, or earlier on the
                            // read-only path.
                            isShow = true;

                            // 製品種別
                            var dtSeihin = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.SeihinList.ToString());
                            // Existing items are cleared before setDataTable binds the new table.
                            // DISPLAY_NAME is passed as the shown text and ZOKUSEI_VALUE as the
                            // value.
                            this.Cmb_Seihin.Items.Clear();
                            this.Cmb_Seihin.setDataTable(dtSeihin
                                                        , TBM_ZOKUSEI_SELECT.DISPLAY_NAME.ToString()
                                                        , TBM_ZOKUSEI_SELECT.ZOKUSEI_VALUE.ToString());
                            // 前回値
                            var value = request.DeserializeObject<string>(LOAD_RES_PARAMS.ZenkaitiValue.ToString());
                            // Only a non-empty previous value replaces the combo text, so the
                            // first entry in the list stays selected when there is no earlier
                            // choice.
                            if (!"".Equals(value))
                            {
                                this.Cmb_Seihin.Text = value;
                            }
                            dtSeihin = null;
                            value = null;
                        }
                    }

                    // The handler is called directly rather than through a real click. It flips
                    // the revision panel relative to its current icon and recalculates the detail
                    // height.
                    this.imgKaitei_Click(this.imgKaitei, new EventArgs());

                    // A new entry starts at revision "0". The existing-record branch compares
                    // against this same value to decide whether drafter fields stay editable.
                    displayKaiteiNo = "0";
                    this.Txt_DraftingName.Text = UserInfo.GetInstance().UserName;
                    // In this custom format, "/" is replaced by the current culture's date
                    // separator, so the text is not guaranteed to use slashes.
                    this.Txt_DraftingDate.Text = DateTime.Now.ToString("yyyy/MM/dd");
                }
                else
                {
                    using (DmsWebRequest request = new DmsWebRequest(this))
                    {
                        request.ProcId = ProcDefine.PROC_ID_0004;
                        request.WebAPI = WebAPIDefine.GP0001_Buhinhyo;
                        request.SetParams(LOAD_REQ_PARAMS.ProcType.ToString(), "UPDATE");
                        // The record ID passed when the form was opened selects which record the
                        // server loads.
                        request.SetParams(TBW_RECORD.RECORD_ID.ToString(), this.receiveRecordId);
                        var task = request.DoPostAsync();

                        if (task.Result)
                        {
                            // These are the same two message checks as in the new-entry branch,
                            // written on one line each.
                            if (!DmsMessage.IsCanContinu(request.ResMessageId)) { return; }
                            if (!string.IsNullOrEmpty(request.ResMessageId)) { return; }
                            isShow = true;

                            // 製品種別
                            var dtSeihin = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.SeihinList.ToString());
                            this.Cmb_Seihin.Items.Clear();
                            this.Cmb_Seihin.setDataTable(dtSeihin
                                                        , TBM_ZOKUSEI_SELECT.DISPLAY_NAME.ToString()
                                                        , TBM_ZOKUSEI_SELECT.ZOKUSEI_VALUE.ToString());

                            // recordKaiteiNo holds the record's own revision number and is later
                            // parsed with int.Parse for the migration file download.
                            // displayKaiteiNo comes from a separate response field and drives what
                            // is shown and locked.
                            recordKaiteiNo = request.ResJson[LOAD_RES_PARAMS.Record.ToString()].SelectToken(TBW_RECORD.KAITEI_NO.ToString()).ToString();
                            displayKaiteiNo = request.ResJson[LOAD_RES_PARAMS.ZokuseiKaiteiNo.ToString()].ToString();
                            // A displayed revision of "2" appears as "△2".
                            this.Lbl_KaiteiNo.Text = "△" + displayKaiteiNo;

                            // The form defaults to read-only. Only a record being worked on by the
                            // current user can become editable.
                            this.isReadOnly = true;
                            var workUserId = request.ResJson[LOAD_RES_PARAMS.Record.ToString()].SelectToken(TBW_RECORD_WORK.WORK_USER_ID.ToString()).ToString();
                            // A non-blank work user means the record is checked out. The status
                            // shows the in-work label, and the form is editable only when that
                            // user is the signed-in user.
                            if (!string.IsNullOrWhiteSpace(workUserId))
                            {
                                this.Lbl_Status.Text = "【" + DmsLanguage.GetText(LabelId.Id000302) + "】";

                                this.isReadOnly = !workUserId.Equals(UserInfo.GetInstance().UserId); // 編集ユーザと異なる場合は参照
                            }
                            else
                            {
                                // With no work user the record is always read-only, and only the
                                // status label varies.
                                this.isReadOnly = true;

                                // 記録情報の状態   
                                int wkRecordStatus = int.Parse(request.ResJson[LOAD_RES_PARAMS.Record.ToString()].SelectToken(TBW_RECORD.RECORD_STATUS.ToString()).ToString());
                                switch (wkRecordStatus)
                                {
                                    case (int)DmsRecordStatus.NEW:
                                    case (int)DmsRecordStatus.CANCEL:
                                        this.Lbl_Status.Text = "【" + DmsLanguage.GetText(LabelId.Id000562) + "】";
                                        break;
                                    case (int)DmsRecordStatus.FIXED:
                                        this.Lbl_Status.Text = "【" + DmsLanguage.GetText(LabelId.Id000563) + "】";
                                        break;
                                    case (int)DmsRecordStatus.DESTROYED:
                                        this.Lbl_Status.Text = "【" + DmsLanguage.GetText(LabelId.Id000564) + "】";
                                        break;
                                }
                            }

                            // 参照権限の場合は参照状態とする
                            if (this.isAccessReadOnly() || this.isReadOnly)
                            {
                                // コントロール使用不可
                                ControlEnabled(false);

                                // 備考一覧と明細一覧をスプレッドで使用不可
                                this.Spr_Kaitei.ActiveSheet.OperationMode = OperationMode.ReadOnly;
                                // Everything was disabled just above, so preview and CSV export
                                // are switched back on for viewers. Reuse is re-enabled only when
                                // read-only comes from the record's state rather than from the
                                // user's access rights.
                                this.Spr_Result.ActiveSheet.OperationMode = OperationMode.ReadOnly;
                                this.Btn_PDFPreview.Enabled = true;
                                this.Btn_OutputCSV.Enabled = true;
                                this.Btn_Ryuyo.Enabled = !this.isAccessReadOnly();
                            }

                            // A missing or empty header table means the record cannot be
                            // displayed. LogicException E0010 is thrown and reported by the catch
                            // block.
                            DataTable dtWkHeader = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.Header.ToString());
                            if (dtWkHeader == null || dtWkHeader.Rows.Count == 0)
                            {
                                throw new LogicException("E0010"); // 共通DB不備時
                            }

                            // Only the first header row is used, even if the server returns more.
                            var wkHeader = dtWkHeader.Rows[0];

                            // ラベル
                            this.Lbl_Zuban.Text = wkHeader[TBW_E_BOM_HEADER.ZUBAN.ToString()].ToString();

                            // 製品種別
                            this.Cmb_Seihin.SelectedValue = wkHeader[TBW_E_BOM_HEADER.SEIHIN_TYPE.ToString()].ToString();
                            // Product type was already selected by value above, so the combo must
                            // be bound before this point for the selection to match.
                            this.Txt_Hinmei.Text = wkHeader[TBW_E_BOM_HEADER.HINMEI.ToString()].ToString();
                            this.Txt_Katashiki.Text = wkHeader[TBW_E_BOM_HEADER.KATASHIKI.ToString()].ToString();

                            // Read-only forms disable all numbering controls. An editable existing
                            // record only has its numbering button turned off.
                            if (this.isAccessReadOnly() || this.isReadOnly)
                            {
                                saibanControlDisable();
                            }
                            else
                            {
                                this.Btn_Saiban.Enabled = false;
                            }

                            // Drafter name and date come from the stored header here, not from the
                            // current user and clock as in the new-entry branch.
                            this.Txt_DraftingName.Text = wkHeader[TBW_E_BOM_HEADER.DRAFTING_NAME.ToString()].ToString();
                            this.Txt_DraftingDate.Text = wkHeader[TBW_E_BOM_HEADER.DRAFTING_DATE.ToString()].ToString();

                            // Any displayed revision other than "0" locks the drafter fields, so
                            // "△1" freezes them while revision "0" leaves them editable.
                            if (!this.displayKaiteiNo.Equals("0"))
                            {
                                // 改訂がある場合は入力不可
                                this.Txt_DraftingName.Enabled = false;
                                this.Txt_DraftingDate.Enabled = false;
                            }

                            // The four work-content fields map one-to-one to SAGYONAIYO_A through
                            // SAGYONAIYO_D in the header row.
                            this.Txt_WorkA.Text = wkHeader[TBW_E_BOM_HEADER.SAGYONAIYO_A.ToString()].ToString();
                            this.Txt_WorkB.Text = wkHeader[TBW_E_BOM_HEADER.SAGYONAIYO_B.ToString()].ToString();
                            this.Txt_WorkC.Text = wkHeader[TBW_E_BOM_HEADER.SAGYONAIYO_C.ToString()].ToString();
                            this.Txt_WorkD.Text = wkHeader[TBW_E_BOM_HEADER.SAGYONAIYO_D.ToString()].ToString();

                            //スプレッド
                            //備考
                            this.Txt_Kiji.Text = wkHeader[TBW_E_BOM_HEADER.KIJI.ToString()].ToString();

                            DataTable dtWkSprKaitei = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.Kaitei.ToString());
                            // A spread is bound only when its table has rows, so an empty or
                            // missing table leaves the spread's current data source in place.
                            if (dtWkSprKaitei != null && dtWkSprKaitei.Rows.Count > 0)
                            {
                                this.Spr_Kaitei.DataSource = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.Kaitei.ToString());
                            }

                            //明細
                            DataTable dtWkSprMeisai = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.Meisai.ToString());
                            // The detail spread follows the same rule, binding only a non-empty
                            // table.
                            if (dtWkSprMeisai != null && dtWkSprMeisai.Rows.Count > 0)
                            {
                                this.Spr_Result.DataSource = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.Meisai.ToString());
                            }

                            // The flag is kept as a string, and only the exact value "1" triggers
                            // the download below.
                            this.migrationHeaderFlg = request.ResJson[LOAD_RES_PARAMS.MigrationHeaderFlg.ToString()].ToString();
                            string migrationHeaderFileId = request.ResJson[LOAD_RES_PARAMS.MigrationHeaderFileId.ToString()].ToString();

                            // 移行部品表取込みの折りたたみ表示はデータを設定した後にしたいので、移行部品表取込みの折りたたみ表示処理はここでやる
                            imgImport_Click(this.imgImport, new EventArgs());

                            // 折りたたみ行のグルーピング設定(スプレッドのデータに依存するのでスプレッド描画後にする)
                            this.groupOnSpread();

                            // 移行部品表が設定されていた場合は移行部品表のダウンロード（移行部品表取込みの折りたたみ表示が済んでから、ダイアログが広がらないため結果反映後に実施）
                            if (this.migrationHeaderFlg.Equals("1"))
                            {
                                // The file descriptor uses the migration file ID as both FILE_ID
                                // and FILE_NAME, together with the record's ID and revision.
                                // DOC_KIND_KBN is fixed to ".xls".
                                DmsRecordFile dmsRecordFile = new DmsRecordFile();
                                dmsRecordFile.RECORD_ID = this.receiveRecordId;
                                dmsRecordFile.KAITEI_NO = int.Parse(this.recordKaiteiNo);
                                dmsRecordFile.FILE_ID = migrationHeaderFileId;
                                dmsRecordFile.FILE_NAME = migrationHeaderFileId;
                                dmsRecordFile.DOC_KIND_KBN = ".xls";

                                // Hiddenパスを算出
                                dmsRecordFile.SetHiddenPath();

                                // ファイルのダウンロードを実行
                                bool resSaveTo = dmsRecordFile.DowonloadSaveTo(this, true);
                                if (resSaveTo)
                                {
                                    // The local path joins the hidden folder and file name with
                                    // the platform's directory separator before importExcel reads
                                    // it.
                                    var resFilePath = dmsRecordFile.Hidden_FilePath + Path.DirectorySeparatorChar + dmsRecordFile.Hidden_FileName;
                                    this.importExcel(resFilePath);
                                }
                            }
                        }
                    }
                }
                // Both branches reach this call unless an earlier return or an exception skips it.
                this.enableDelLastRow();
            }
            catch (Exception ex)
            {
                // Exceptions in an async void handler would otherwise go unobserved, so they are
                // sent with the user ID and form name. The finally block restores the cursor once
                // the await completes.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// ctrl+adjustMeisaiHeight
        /// </summary>
        /// <param name="sender">送伝元</param>
        /// <param name="e">イベント</param>
        private async void ctrl_adjustMeisaiHeight(object sender, EventArgs e)
        {
            try
            {
                // This thin wrapper lets adjustMeisaiHeight be attached as an event handler while
                // keeping the same exception reporting as the other handlers.
                adjustMeisaiHeight();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 途中展開部品取込みの閉じる処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private async void imgImport_Click(object sender, EventArgs e)
        {
            try
            {
                // The icon is compared by reference with ImgPlus, which marks a collapsed panel.
                // Any other image counts as expanded, so the next call collapses it.
                if (this.imgImport.Image == this.ImgPlus)
                {
                    this.Lay_ImportBase.Visible = true;
                    this.imgImport.Image = this.ImgMinus;
                }
                else
                {
                    this.Lay_ImportBase.Visible = false;
                    this.imgImport.Image = this.ImgPlus;
                }
                // The height is recalculated after every toggle, because showing or hiding a panel
                // changes the space left for the detail spread.
                this.adjustMeisaiHeight();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 改訂自動作成の閉じる処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private async void imgKaitei_Click(object sender, EventArgs e)
        {
            try
            {
                // The revision panel is toggled the same way. The Shown handler calls this method
                // directly for new entries.
                if (this.imgKaitei.Image == this.ImgPlus)
                {
                    this.Lay_Kaitei.Visible = true;
                    this.imgKaitei.Image = this.ImgMinus;
                }
                else
                {
                    this.Lay_Kaitei.Visible = false;
                    this.imgKaitei.Image = this.ImgPlus;
                }
                this.adjustMeisaiHeight();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// ワークエリアの閉じる処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private async void imgWork_Click(object sender, EventArgs e)
        {
            try
            {
                // The work-area panel follows the same plus and minus icon toggle.
                if (this.imgWork.Image == this.ImgPlus)
                {
                    this.Lay_WorkBase.Visible = true;
                    this.imgWork.Image = this.ImgMinus;
                }
                else
                {
                    this.Lay_WorkBase.Visible = false;
                    this.imgWork.Image = this.ImgPlus;
                }
                this.adjustMeisaiHeight();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 備考の閉じる処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private async void imgKiji_Click(object sender, EventArgs e)
        {
            try
            {
                // The remarks panel also uses the shared ImgPlus and ImgMinus icons to track its
                // state.
                if (this.imgKiji.Image == this.ImgPlus)
                {
                    this.Lay_Kiji.Visible = true;
                    this.imgKiji.Image = this.ImgMinus;
                }
                else
                {
                    this.Lay_Kiji.Visible = false;
                    this.imgKiji.Image = this.ImgPlus;
                }
                this.adjustMeisaiHeight();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 明細行高の調整処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private async void GP0001_Buhinhyo_Resize(object sender, EventArgs e)
        {
            try
            {
                // Resizing the form changes the available height, so the detail height is
                // recalculated the same way as after a panel toggle.
                this.adjustMeisaiHeight();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
    }
}
