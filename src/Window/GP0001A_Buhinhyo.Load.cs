/*
 * Loads the parts-list form's data when it opens and toggles its collapsible panels. Form_Load
 * sends one load request to the web API: ProcType "NEW" when no record ID was received, or
 * "UPDATE" with that record ID. Both paths fill the product and technical-category combo boxes
 * from the response. The update path also reads the revision, status and header fields into the
 * controls, binds the revision and detail grids, decides read-only mode from the user's access and
 * the record's work lock, and may import a migration Excel file and load an attached file. The
 * three image click handlers each flip one panel and then recompute the detail area's height.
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
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Stec.Common.Exception;
using Stec.FormControl;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 海外相場調査
    /// </summary>
    public partial class GP0001A_Buhinhyo : DmsBaseForm
    {
        #region 定義部

        /// <summary>
        /// Orders cell values numerically for a sort. Both values are parsed with double.Parse
        /// under the current culture, so a blank or non-numeric cell throws a FormatException.
        /// Equal values give 0.
        /// </summary>
        public class spreadcompare : IComparer
        {
            /// <summary>
            /// Example: x "10" and y "9" parse to 10 and 9 and give 1, where an ordinal string
            /// comparison would put "10" before "9".
            /// </summary>
            public int Compare(Object x, Object y)
            {
                // Convert.ToString turns a null cell into an empty string, which double.Parse
                // rejects.
                double c = double.Parse(Convert.ToString(x));
                double e = double.Parse(Convert.ToString(y));

                // A smaller x gives -1, a greater x 1, equal values 0.
                if (c < e)
                {
                    return -1;
                }
                else if (c > e)
                {
                    return 1;
                }
                return 0;
            }
        }

        #endregion 定義部

        #region イベント

        /// <summary>
        /// フォーム起動時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override async void Form_Load(object sender, EventArgs e)
        {
            // Every failure in this method goes to the catch below and is reported, not rethrown,
            // including the E0010 LogicException thrown for a missing header. Early returns still
            // pass through the finally, which restores the cursor.
            try
            {
                // The wait cursor stays until the finally block resets it, whichever way the
                // method exits.
                this.Cursor = Cursors.WaitCursor;

                // コントロールの表示初期化
                initControl();

                // A null receiveRecordId takes the not-yet-numbered path; any other value loads
                // that existing record.
                if (this.receiveRecordId == null)
                {
                    // ---採番前の処理
                    ControlEnabled(false);
                    // Both grids are made read-only here, and nothing later on this path changes
                    // them back.
                    Spr_Kaitei.ActiveSheet.OperationMode = OperationMode.ReadOnly;
                    Spr_Result.ActiveSheet.OperationMode = OperationMode.ReadOnly;

                    // 存在チェック
                    if (isAccessReadOnly())
                    {
                        // -閲覧専用権限者
                        isShow = true;
                        // A read-only-access user gets isShow set and the numbering controls
                        // disabled, then the method returns. No load request is sent, so the combo
                        // boxes are not filled, the revision panel is not toggled and
                        // enableDelLastRow is skipped.
                        saibanControlDisable();
                        return;
                    }

                    // Users who can write may edit the new record, so isReadOnly is cleared before
                    // the request.
                    isReadOnly = false;

                    // コントロールの表示初期化(採番前)
                    Lbl_Zuban.Text = string.Empty;
                    Lbl_KaiteiNo.Text = string.Empty;
                    // Status labels are the localized text wrapped in 【】 brackets.
                    Lbl_Status.Text = "【" + DmsLanguage.GetText(LabelId.LBL_ID573) + "】";

                    // WEB-API呼出(データ初期化)

                    // WEB-API呼出
                    using (DmsWebRequest req = new DmsWebRequest(this))
                    {
                        // プロシージャID設定
                        req.ProcId = ProcDefine.PROC_1;
                        // WEB-API設定
                        req.WebAPI = WebAPIDefine.API_95;

                        // リクエストパラメータ設定
                        // 処理区分
                        req.SetParams(nameof(LOAD_REQ_PARAMS.ProcType), "NEW");
                        // 開催区分
                        req.SetParams(nameof(LOAD_REQ_PARAMS.DataKbn), "K");

                        // WEB-API実行
                        if (req.DoPostAsync(true).Result)
                        {
                            // Together with the next check, only a response with an empty message
                            // ID goes on. Either return leaves the whole method, skipping isShow,
                            // the panel toggle and the defaults below.
                            if (!DmsMessage.IsCanContinu(req.ResMessageId))
                            {
                                return;
                            }
                            if (!string.IsNullOrEmpty(req.ResMessageId))
                            {
                                return;
                            }
                            // isShow is set only after a successful response that carries no
                            // message.
                            isShow = true;

                            // 正式MDL_NO
                            DataTable dtShohin = req.DeserializeObject<DataTable>(nameof(LOAD_RES_PARAMS.SeihinList));
                            Cmb_Seihin.Items.Clear();
                            // The combo box takes its values from the VALUE column and its display
                            // text from the TEXT column of the returned table.
                            Cmb_Seihin.setDataTable(dtShohin, TBM_ZOKUSEI_SELECT.VALUE.ToString(), TBM_ZOKUSEI_SELECT.TEXT.ToString());

                            // 技区分
                            DataTable dtTechKbn = req.DeserializeObject<DataTable>(nameof(LOAD_RES_PARAMS.TechKbnList));
                            Cmb_TechKbn.Items.Clear();
                            Cmb_TechKbn.setDataTable(dtTechKbn, TBM_ZOKUSEI_SELECT.VALUE.ToString(), TBM_ZOKUSEI_SELECT.TEXT.ToString());


                            // 最後に使用したレコードのコメント項目
                            string zenkaitiValue = req.DeserializeObject<string>(nameof(LOAD_RES_PARAMS.ZenkaitiValue));
                            // Only the exact empty string is skipped; a null value would still be
                            // assigned to Cmb_Seihin.Text.
                            if (!"".Equals(zenkaitiValue))
                            {
                                Cmb_Seihin.Text = zenkaitiValue;
                            }

                            // Clearing these locals only drops the method's references; the combo
                            // boxes keep what setDataTable gave them.
                            dtShohin = null;
                            dtTechKbn = null;
                            zenkaitiValue = null;
                        }
                    }

                    // Calling the handler directly flips the revision panel once from its starting
                    // state and readjusts the detail height, just as a click would.
                    imgKaitei_Click(imgKaitei, new EventArgs());

                    // 改訂No
                    displayKaiteiNo = "0";
                    // The drafting name defaults to the signed-in user. In the date pattern, each
                    // '/' is replaced by the current culture's date separator.
                    Txt_DraftingName.Text = UserInfo.GetInstance().UserName;
                    Txt_DraftingDate.Text = DateTime.Now.ToString("yyyy/MM/dd");

                    // 採番前の管理番号入力を可能とする
                    setUcUploadAddedFiles(false);
                }
                else
                {
                    // 改訂選択か

                    // WEB-API呼出
                    using (DmsWebRequest req = new DmsWebRequest(this))
                    {
                        // プロクデーID設定
                        req.ProcId = ProcDefine.PROC_1;

                        // WEB-API設定
                        req.WebAPI = WebAPIDefine.API_95;

                        // リクエストパラメータ設定
                        // 処理区分
                        req.SetParams(nameof(LOAD_REQ_PARAMS.ProcType), "UPDATE");

                        // レコードID
                        req.SetParams(nameof(TBW_RECORD.RECORD_ID), this.receiveRecordId);

                        // nameof yields "DataKbn" here as it does for LOAD_REQ_PARAMS, so the key
                        // sent matches the new-record request.
                        req.SetParams(nameof(DATA_KBN_PARAMS.DataKbn), "K");

                        // The response checks are the same as on the new-record path: a blocked or
                        // non-empty message ID returns before isShow is set.
                        if (req.DoPostAsync(true).Result)
                        {
                            if (!DmsMessage.IsCanContinu(req.ResMessageId))
                            {
                                return;
                            }
                            if (!string.IsNullOrEmpty(req.ResMessageId))
                            {
                                return;
                            }
                            isShow = true;
                            // 正式MDL_NO
                            DataTable dtShohin = req.DeserializeObject<DataTable>(nameof(LOAD_RES_PARAMS.SeihinList));
                            Cmb_Seihin.Items.Clear();
                            Cmb_Seihin.setDataTable(dtShohin, TBM_ZOKUSEI_SELECT.VALUE.ToString(), TBM_ZOKUSEI_SELECT.TEXT.ToString());

                            // 技区分
                            DataTable dtTechKbn = req.DeserializeObject<DataTable>(nameof(LOAD_RES_PARAMS.TechKbnList));
                            Cmb_TechKbn.Items.Clear();
                            Cmb_TechKbn.setDataTable(dtTechKbn, TBM_ZOKUSEI_SELECT.VALUE.ToString(), TBM_ZOKUSEI_SELECT.TEXT.ToString());

                            // データベースの改訂処理時
                            recordKaiteiNo = req.ResJson[nameof(LOAD_RES_PARAMS.Record)][nameof(TBW_RECORD.KAITEI_NO)].ToString();
                            // recordKaiteiNo is kept as text and parsed later only if a migration
                            // file has to be fetched.
                            recordRecordName = req.ResJson[nameof(LOAD_RES_PARAMS.Record)][nameof(TBW_RECORD.RECORD_NAME)].ToString();

                            // 属性改訂No
                            displayKaiteiNo = req.ResJson[nameof(LOAD_RES_PARAMS.ZokuseiKaiteiNo)].ToString();

                            // The revision label is the attribute revision number prefixed with △,
                            // for example "2" becomes "△2".
                            Lbl_KaiteiNo.Text = "△" + displayKaiteiNo;

                            // The form starts read-only, and only the lock check below can make it
                            // editable.
                            isReadOnly = true;

                            // ステータスチェック
                            string recordWorkId = req.ResJson[nameof(LOAD_RES_PARAMS.Record)][nameof(TBW_RECORD_WORK.RECORD_WORK_ID)].ToString();
                            // A non-blank RECORD_WORK_ID marks the record as being edited. The
                            // form is editable only when that ID equals the current user's ID;
                            // another user's ID leaves it read-only.
                            if (!string.IsNullOrWhiteSpace(recordWorkId))
                            {
                                // 編集中
                                Lbl_Status.Text = "【" + DmsLanguage.GetText(LabelId.LBL_ID306) + "】";

                                isReadOnly = !recordWorkId.Equals(UserInfo.GetInstance().UserId);
                            }
                            else
                            {
                                // A record that nobody is editing is always shown read-only,
                                // whatever its status.
                                isReadOnly = true;
                                // 訂正データ用相場調査状態
                                var status = int.Parse(req.ResJson[nameof(LOAD_RES_PARAMS.Record)][nameof(TBW_RECORD.STATUS)].ToString());
                                // Statuses 0 and 3 share one label, while 1 and 2 each have their
                                // own. Any other value leaves Lbl_Status unchanged.
                                switch (status)
                                {
                                    case 0:
                                    case 3:
                                        Lbl_Status.Text = "【" + DmsLanguage.GetText(LabelId.LBL_ID574) + "】";
                                        break;

                                    case 1:
                                        Lbl_Status.Text = "【" + DmsLanguage.GetText(LabelId.LBL_ID575) + "】";
                                        break;
                                    case 2:
                                        Lbl_Status.Text = "【" + DmsLanguage.GetText(LabelId.LBL_ID576) + "】";
                                        break;
                                }
                            }

                            // 読取専用判定
                            if (isAccessReadOnly() || isReadOnly)
                            {
                                // -閲覧専用権限者
                                ControlEnabled(false);
                                // Everything is disabled first and only these buttons are
                                // re-enabled afterwards, so this order must stay. PDF preview and
                                // CSV output remain usable. The reuse button is enabled only when
                                // the read-only state comes from isReadOnly rather than from the
                                // user's access.
                                Spr_Kaitei.ActiveSheet.OperationMode = OperationMode.ReadOnly;
                                Spr_Result.ActiveSheet.OperationMode = OperationMode.ReadOnly;
                                Btn_PDFPreview.Enabled = true;
                                Btn_OutputCSV.Enabled = true;
                                Btn_Ryuyo.Enabled = !isAccessReadOnly();
                            }

                            // The header table must have at least one row. Otherwise E0010 is
                            // thrown, and the controls filled so far keep their values while the
                            // rest is not loaded.
                            DataTable dtHeader = req.DeserializeObject<DataTable>(nameof(LOAD_RES_PARAMS.Header));

                            if (dtHeader == null || dtHeader.Rows.Count == 0)
                            {
                                //マスタチェックでＥＲＲのとき
                                throw new LogicException("E0010");
                            }
                            // Only the first header row is used.
                            DataRow headerRow = dtHeader.Rows[0];

                            // DBNull values in the header row come through ToString as empty
                            // strings.
                            Lbl_Zuban.Text = headerRow[nameof(TBW_E_BOM_HEADER.ZUBAN)].ToString();

                            // 案件
                            Cmb_Seihin.SelectedValue = headerRow[nameof(TBW_E_BOM_HEADER.SEIHIN_TYPE)].ToString();

                            // 品名
                            Txt_Hinmei.Text = headerRow[nameof(TBW_E_BOM_HEADER.HINMEI)].ToString();
                            // 型式
                            Txt_Katashiki.Text = headerRow[nameof(TBW_E_BOM_HEADER.KATASHIKI)].ToString();
                            // 技区分
                            Cmb_TechKbn.SelectedValue = headerRow[CON_TECH_KBN].ToString();

                            // 存在チェック
                            if (isAccessReadOnly() || isReadOnly)
                            {
                                // A read-only form disables the numbering controls. An editable
                                // existing record keeps its other controls and only loses the
                                // numbering button.
                                saibanControlDisable();
                            }
                            else
                            {
                                Btn_Saiban.Enabled = false;
                            }

                            // 作図者名
                            Txt_DraftingName.Text = headerRow[nameof(TBW_E_BOM_HEADER.DRAFTING_NAME)].ToString();

                            // 作図日
                            Txt_DraftingDate.Text = headerRow[nameof(TBW_E_BOM_HEADER.DRAFTING_DATE)].ToString();

                            // 改訂状況等
                            if (!displayKaiteiNo.Equals("0"))
                            {
                                // Revision "0" keeps the drafting name and date editable. Any
                                // other revision locks them, even for the user who holds the lock.
                                Txt_DraftingName.Enabled = false;
                                Txt_DraftingDate.Enabled = false;
                            }

                            // 作業内容A
                            Txt_WorkA.Text = headerRow[nameof(TBW_E_BOM_HEADER.SAGYONAIYO_A)].ToString();
                            // 作業内容B
                            Txt_WorkB.Text = headerRow[nameof(TBW_E_BOM_HEADER.SAGYONAIYO_B)].ToString();
                            // 作業内容C
                            Txt_WorkC.Text = headerRow[nameof(TBW_E_BOM_HEADER.SAGYONAIYO_C)].ToString();
                            // 作業内容D
                            Txt_WorkD.Text = headerRow[nameof(TBW_E_BOM_HEADER.SAGYONAIYO_D)].ToString();
                            // 備考
                            Txt_Kiji.Text = headerRow[nameof(TBW_E_BOM_HEADER.KIJI)].ToString();

                            // The revision grid is rebound only when the table has rows. A null or
                            // empty table leaves the grid's current data source in place.
                            DataTable dtKaitei = req.DeserializeObject<DataTable>(nameof(LOAD_RES_PARAMS.Kaitei));
                            if (dtKaitei != null && dtKaitei.Rows.Count > 0)
                            {
                                // The Kaitei entry is deserialized a second time, so the grid gets
                                // its own table rather than dtKaitei.
                                Spr_Kaitei.DataSource = req.DeserializeObject<DataTable>(nameof(LOAD_RES_PARAMS.Kaitei));
                            }

                            // The detail grid follows the same rule: it is bound only when at
                            // least one row came back.
                            DataTable dtMeisai = req.DeserializeObject<DataTable>(nameof(LOAD_RES_PARAMS.Meisai));

                            if (dtMeisai != null && dtMeisai.Rows.Count > 0)
                            {
                                // As above, the grid receives a fresh deserialization of the
                                // Meisai entry.
                                Spr_Result.DataSource = req.DeserializeObject<DataTable>(nameof(LOAD_RES_PARAMS.Meisai));
                            }

                            // Both migration values are read as text; only the flag "1" triggers
                            // the Excel import below.
                            migrationHeaderFlg = req.ResJson[nameof(LOAD_RES_PARAMS.MigrationHeaderFlg)].ToString();
                            migrationHeaderFileId = req.ResJson[nameof(LOAD_RES_PARAMS.MigrationHeaderFileId)].ToString();

                            // Called here, the handler flips the import panel once and readjusts
                            // the detail height.
                            imgImport_Click(imgImport, new EventArgs());

                            // This runs after both grids have been bound with the loaded rows.
                            groupOnSpread();

                            // For migrated records, the header Excel file is downloaded under the
                            // record ID and revision, then imported into the form.
                            if (migrationHeaderFlg.Equals("1"))
                            {
                                // 移行EXCEL展開・読込
                                DmsRecordFile recordFile = new DmsRecordFile();

                                recordFile.RECORD_ID = this.receiveRecordId;
                                // Int32.Parse throws if the record's revision text is not an
                                // integer, which ends the load in the catch block.
                                recordFile.KAITEI_NO = Int32.Parse(recordKaiteiNo);
                                recordFile.FILE_ID = migrationHeaderFileId;
                                // The file ID also serves as the file name.
                                recordFile.FILE_NAME = migrationHeaderFileId;
                                recordFile.DOC_KIND_KBN = CON_EXCEL_EXTENTION_XLS;

                                // SetHiddenPath runs before the download and gives the
                                // Hidden_FilePath and Hidden_FileName values read below.
                                recordFile.SetHiddenPath();

                                // The import runs only when the download reports success. On
                                // failure, the migrated header is simply not loaded.
                                if (recordFile.DowonloadSaveTo(this, true, false))
                                {
                                    // The path joins the directory and file name with the platform
                                    // separator, for example "dir" and "a.xls" give "dir\a.xls" on
                                    // Windows.
                                    string filePath = recordFile.Hidden_FilePath + Path.DirectorySeparatorChar + recordFile.Hidden_FileName;
                                    importExcel(filePath);
                                    filePath = null;
                                }

                                recordFile = null;
                            }

                            // webAPI化
                            if (!string.IsNullOrEmpty(headerRow[nameof(TBW_E_BOM_HEADER.ATTACH_FILE_NAME)].ToString()))
                            {
                                // A reference file is loaded only when the header names one; an
                                // empty or DBNull name skips it.
                                loadRefFile(headerRow[nameof(TBW_E_BOM_HEADER.ATTACH_FILE_NAME)].ToString());
                            }

                            // Uploads are allowed only on an editable existing record. The
                            // new-record path always passes false.
                            if (isAccessReadOnly() || isReadOnly)
                            {
                                setUcUploadAddedFiles(false);
                            }
                            else
                            {
                                setUcUploadAddedFiles(true);
                            }

                            // These assignments only release local references and do not touch the
                            // bound controls.
                            dtShohin = null;
                            dtTechKbn = null;
                            recordWorkId = null;
                            dtHeader = null;
                            headerRow = null;
                            dtKaitei = null;
                            dtMeisai = null;
                        }
                    }
                }
                // スペースにしている明細行を削除
                enableDelLastRow();
            }
            catch (Exception ex)
            {
                // エラー送信(UI)
                await DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
            finally
            {
                // Runs on success, on an early return and after an exception has been reported.
                this.Cursor = Cursors.Default;
            }
        }

        #endregion イベント

        /// <summary>
        /// （幅：40）の - ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void imgImport_Click(object sender, EventArgs e)
        {
            // As an async void handler, it reports any exception itself instead of rethrowing it.
            try
            {
                // The panel's state lives only in the button image. ImgPlus means collapsed, so a
                // click shows the panel and switches to ImgMinus; any other image is treated as
                // expanded.
                if (imgImport.Image == ImgPlus)
                {
                    Lay_ImportBase.Visible = true;
                    imgImport.Image = ImgMinus;
                }
                else
                {
                    Lay_ImportBase.Visible = false;
                    imgImport.Image = ImgPlus;
                }
                // The detail area's height is recomputed after every toggle, so it adjusts to the
                // import panel's new visibility.
                adjustMeisaiHeight();
            }
            catch (Exception ex)
            {
                // エラー送信(UI)
                await DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// （幅：40）の - ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void imgKaitei_Click(object sender, EventArgs e)
        {
            try
            {
                // Same toggle rule for the revision panel: ImgPlus shows it, and anything else
                // hides it.
                if (imgKaitei.Image == ImgPlus)
                {
                    Lay_Kaitei.Visible = true;
                    imgKaitei.Image = ImgMinus;
                }
                else
                {
                    Lay_Kaitei.Visible = false;
                    imgKaitei.Image = ImgPlus;
                }
                // The height is recomputed here too, after the revision panel changes.
                adjustMeisaiHeight();
            }
            catch (Exception ex)
            {
                // エラー送信(UI)
                await DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// （幅：40）の - ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void imgWork_Click(object sender, EventArgs e)
        {
            try
            {
                // Same toggle rule for the work-content panel. Nothing in Form_Load calls this
                // handler, so that panel changes only on a click.
                if (imgWork.Image == ImgPlus)
                {
                    Lay_WorkBase.Visible = true;
                    imgWork.Image = ImgMinus;
                }
                else
                {
                    Lay_WorkBase.Visible = false;
                    imgWork.Image = ImgPlus;
                }
                // The detail height is readjusted after the work panel is shown or hidden.
                adjustMeisaiHeight();
            }
            catch (Exception ex)
            {
                // エラー送信(UI)
                await DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }
    }
}
