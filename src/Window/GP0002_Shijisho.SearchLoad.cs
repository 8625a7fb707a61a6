/*
 * Loads an instruction sheet's header and detail rows from the Parking_GP0002 web API and fills
 * the form, and holds helpers for form setup, grouping of the detail spread and detection of blank
 * detail rows. SearchLoadUpd works in two modes: with no number it reloads the form's own record
 * by recordIdShijishoHeader, and with a number it copies another sheet's content into the current
 * one. A load that returns a main-file record hands off to ImportShijishoInfoFromMainFile and
 * skips the rest. A full load ends by setting screen mode, locking, capturing the change-detection
 * baseline and applying enable rules, in that order. hasMeisaiRecord relies on IsEmptyMeisaiRecord
 * to decide whether any detail row holds data.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using Newtonsoft.Json.Linq;
using Stec.Common.Utility;
using Stec.FormControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    public partial class GP0002_Shijisho : DmsBaseForm
    {
        #region Functions

        /// <summary>
        /// 起工情報を取得して、画面情報を更新
        /// </summary>
        /// <param name="shijishoNo"></param>
        private void SearchLoadUpd(string shijishoNo = null)
        {
            // The request object is disposed at the end of the using block, so every response
            // value is read inside it.
            using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
            {
                dmsWebRequest.ProcId = ProcDefine.P_0002;
                dmsWebRequest.WebAPI = WebAPIDefine.Parking_GP0002;

                // The process type LOAD_UPD is always sent; only the key that identifies the sheet
                // changes between the two modes below.
                dmsWebRequest.SetParams(
                    LOAD_UPD_REQUEST_PARAMETERS.ProcType.ToString(),
                    PROC_TYPE.LOAD_UPD.ToString());

                // Null or empty shijishoNo means "reload this form's own record" and sends the
                // stored header record ID; any other value fetches that sheet by number.
                if (string.IsNullOrEmpty(shijishoNo))
                {
                    dmsWebRequest.SetParams(
                        LOAD_UPD_REQUEST_PARAMETERS.RecordId.ToString(),
                        recordIdShijishoHeader);
                }
                else
                {
                    dmsWebRequest.SetParams(
                        LOAD_UPD_REQUEST_PARAMETERS.ShijishoNo.ToString(),
                        shijishoNo);
                }

                // The call waits synchronously on the task's Result, so the form code below runs
                // only after the response has arrived.
                Task<bool> task1 = dmsWebRequest.DoPostAsync(true);
                bool result = task1.Result;

                // When the post reports failure, nothing on the form is changed.
                if (result)
                {
                    // メッセージIDが返却された場合は、return文を実行してください。
                    if (!string.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId))
                    {
                        // A returned message ID ends the load before any field is touched, leaving
                        // the form as it was.
                        return;
                    }

                    DmsRecordFile mainFileInfo = dmsWebRequest.DeserializeObject<DmsRecordFile>(
                        LOAD_RES_PARAMS.MainFileInfo.ToString());

                    // A main-file record in the response means no sheet data exists yet; the
                    // import fills the form instead, and the lock, screen mode and change baseline
                    // steps further down are not run for this path.
                    if (mainFileInfo != null)
                    {
                        // メール配信指示依頼の場合、対象データがまだ無く、
                        // 図面管理集計ファイルから指示書ヘッダと明細を取得
                        ImportShijishoInfoFromMainFile(mainFileInfo);
                        return;
                    }

                    // Header values are read with a plain indexer and ToString, so each of these
                    // keys must be present in the response; a missing key yields a null JToken and
                    // the ToString call would throw.
                    JToken TBW_SHIJISHO_HEADERData = dmsWebRequest.ResJson[
                        LOAD_RES_PARAMS.ShijishoHeader.ToString()];

                    // Combo lists are loaded only on a full reload, so they are filled before the
                    // selected values below are assigned; in copy mode the lists already on the
                    // form are reused.
                    if (string.IsNullOrEmpty(shijishoNo))
                    {
                        // コンボボックスに値設定
                        this.SetComboBox(dmsWebRequest);

                        // メール配信グループ初期化
                        this.Cmb_MailHaishinGroup.Init();

                        // 先頭空欄追加
                        this.Cmb_MailHaishinGroup.FirstBlank = true;
                    }

                    // Identity fields (number, product type, document, sakuban and magoban) are
                    // set only on a full reload; in copy mode the current sheet keeps its own
                    // identity and takes only the content fields.
                    if (string.IsNullOrEmpty(shijishoNo))
                    {
                        // 指示書No
                        this.Lbl_ShijishoNo.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.SHIJISHONO.ToString()].ToString();

                        // 製品区分
                        this.Cmb_SeihinKbn.SelectedValue = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.SEIHIN_KBN.ToString()].ToString();

                        // 文章
                        this.Cmb_Bunsho.SelectedValue = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.BUNSHO_CODE.ToString()].ToString();

                        // 作番
                        this.Txt_Sakuban.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.SAKUBAN.ToString()].ToString();

                        // ろ番
                        this.Txt_Magoban.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.MAGOBAN.ToString()].ToString();
                    }

                    // メール配信グループ
                    this.Cmb_MailHaishinGroup.SelectedValue = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.MAIL_GROUP_ID.ToString()].ToString();

                    // 発行者名
                    if (string.IsNullOrEmpty(shijishoNo))
                    {
                        // The issuer name is also kept in copy mode and overwritten only on a full
                        // reload.
                        this.Txt_HakkoName.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.HAKKO_NAME.ToString()].ToString();
                    }

                    // 発行理由
                    this.Txt_HakkoRiyu.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.HAKKO_RIYU.ToString()].ToString();

                    // In copy mode the sheet being copied becomes related number 1, taken from the
                    // call-up text box, and related numbers 2 and 3 are cleared rather than
                    // inherited.
                    if (!string.IsNullOrEmpty(shijishoNo))
                    {
                        // 関連指示No1-3
                        this.Txt_KanrenShijishoNo1.Text = Txt_ShijishoNoYobidashi.Text;
                        this.Txt_KanrenShijishoNo2.Text = "";
                        this.Txt_KanrenShijishoNo3.Text = "";
                    }
                    else
                    {
                        // On a full reload all three related numbers come straight from the stored
                        // header.
                        this.Txt_KanrenShijishoNo1.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.KANREN_SHIJISHONO_1.ToString()].ToString();
                        this.Txt_KanrenShijishoNo2.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.KANREN_SHIJISHONO_2.ToString()].ToString();
                        this.Txt_KanrenShijishoNo3.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.KANREN_SHIJISHONO_3.ToString()].ToString();
                    }

                    // 実施
                    this.Txt_Jisshi.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.JISSHI.ToString()].ToString();

                    // BAD_CODE
                    this.Cmb_BadCode.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.BAD_CODE.ToString()].ToString();

                    // 部品表No
                    this.Txt_BuhinhyoNo.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.BUHINHYO_NO.ToString()].ToString();

                    // 現図訂正
                    this.Chk_GenzuTeiseiSumi.Checked = ConvertUtility.ToBoolean(TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.GENZU_TEISEI_SUMI.ToString()], false);
                    this.Chk_GenzuTeiseiMi.Checked = ConvertUtility.ToBoolean(TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.GENZU_TEISEI_MI.ToString()], false);
                    this.Chk_GenzuTeiseiFuyo.Checked = ConvertUtility.ToBoolean(TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.GENZU_TEISEI_FUYO.ToString()], false);
                    this.Chk_GenzuTeiseiHikaeSumi.Checked = ConvertUtility.ToBoolean(TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.GENZU_TEISEI_HIKAESUMI.ToString()], false);

                    // 備考
                    this.Txt_Biko.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.BIKO.ToString()].ToString();

                    // D,C,B,A
                    this.Txt_DaisuD.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.DAISU_D.ToString()].ToString();

                    this.Txt_DaisuC.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.DAISU_C.ToString()].ToString();

                    this.Txt_DaisuB.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.DAISU_B.ToString()].ToString();

                    this.Txt_DaisuA.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.DAISU_A.ToString()].ToString();

                    // These two header values are looked up by literal key names rather than
                    // through the header constant enum.
                    this.Txt_Tokki.Text = TBW_SHIJISHO_HEADERData["TOKKIJIKO"].ToString();
                    this.Txt_Tehaiseqno.Text = TBW_SHIJISHO_HEADERData["TEHAISEQNO"].ToString();

                    // Only the exact text "1" checks the mail delivery box; any other value,
                    // including empty, unchecks it.
                    if ("1".Equals(TBW_SHIJISHO_HEADERData["TEHAI_SHIJIMAIL_FLG"].ToString()))
                    {
                        this.Chk_MaileHaishin.Checked = true;
                    }
                    else
                    {
                        this.Chk_MaileHaishin.Checked = false;
                    }

                    // 希望納期(導入前はテキストにする)
                    if (!InspectionDateTimeFormat(TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.KIBO_NOKI.ToString()].ToString(), DATE_FORMAT).HasValue)
                    {
                        this.Date_KiboNoki.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.KIBO_NOKI.ToString()].ToString();
                    }
                    else
                    {
                        this.Date_KiboNoki.Value = InspectionDateTimeFormat(TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.KIBO_NOKI.ToString()].ToString(), DATE_FORMAT);
                    }

                    // 配布
                    this.Txt_HaifuHikae.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.HAIFU_HIKAE.ToString()].ToString();
                    this.Txt_HaifuKomu.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.HAIFU_KOMU.ToString()].ToString();
                    this.Txt_HaifuSeisaku.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.HAIFU_SEISAKU.ToString()].ToString();
                    this.Txt_HaifuHinshou.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.HAIFU_HINSHO.ToString()].ToString();
                    this.Txt_HaifuShizai.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.HAIFU_SHIZAI.ToString()].ToString();
                    this.Txt_HaifuService.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.HAIFU_SERVICE.ToString()].ToString();
                    this.Txt_HaifuSap.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.HAIFU_SAP.ToString()].ToString();

                    // excel登録1
                    this.Lbl_FileName1.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.EXCEL_FILE_NAME_1.ToString()].ToString();
                    // The control shows the display file name while the matching server save name
                    // is kept in a field; the same pairing repeats for slots 1 to 5.
                    registedServerFilePath1 = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.EXCEL_SAVE_NAME_1.ToString()].ToString();

                    // excel登録2
                    this.Lbl_FileName2.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.EXCEL_FILE_NAME_2.ToString()].ToString();
                    registedServerFilePath2 = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.EXCEL_SAVE_NAME_2.ToString()].ToString();

                    // excel登録3
                    this.Lbl_FileName3.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.EXCEL_FILE_NAME_3.ToString()].ToString();
                    registedServerFilePath3 = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.EXCEL_SAVE_NAME_3.ToString()].ToString();

                    // excel登録4
                    this.Lbl_FileName4.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.EXCEL_FILE_NAME_4.ToString()].ToString();
                    registedServerFilePath4 = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.EXCEL_SAVE_NAME_4.ToString()].ToString();

                    // excel登録5
                    this.Lbl_FileName5.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.EXCEL_FILE_NAME_5.ToString()].ToString();
                    registedServerFilePath5 = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.EXCEL_SAVE_NAME_5.ToString()].ToString();

                    // Record-level values (revision count, approval status, check-out) are read
                    // only on a full reload, and use ?. so a missing key leaves the field null
                    // instead of throwing.
                    if (string.IsNullOrEmpty(shijishoNo))
                    {
                        // 改訂番号
                        JToken TBW_RECORDData = dmsWebRequest.ResJson[
                            LOAD_RES_PARAMS.Record.ToString()];

                        kaiteiNo = TBW_RECORDData[TBW_RECORD.REVISE_COUNT.ToString()]?.ToString();

                        //照査ステータスCD
                        shoninStatusCD = TBW_RECORDData[TBW_RECORD.STATUS_CD.ToString()]?.ToString();

                        //照査ステータス
                        this.Lbl_ShoninStatusName.Text = TBW_RECORDData[COLUMNS.STATUS_NAME.ToString()]?.ToString();

                        //照査日
                        this.Lbl_ShoninDate.Text = TBW_RECORDData[COLUMNS.SHONIN_DATE.ToString()]?.ToString();

                        //登録ステージCD
                        tourokuStatusCD = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.TOUROKU_KBN.ToString()]?.ToString();

                        //登録ステージ名
                        this.Lbl_TourokuStatusName.Text = TBW_SHIJISHO_HEADERData[COLUMNS.TOROKU_NAME.ToString()]?.ToString();

                        //チェックアウトフラグ
                        isCheckOut = TBW_RECORDData["CHECK_OUT"]?.ToString();
                    }

                    // 指示書明細
                    DataTable TBW_SHIJISHO_MEISAIData = dmsWebRequest.DeserializeObject<DataTable>(
                        LOAD_RES_PARAMS.ShijishoMeisai.ToString());

                    // When the response has no detail table, the spread keeps whatever data source
                    // it had.
                    if (TBW_SHIJISHO_MEISAIData != null)
                    {
                        // 明細テーブルに列、行を補足
                        ComplementMeisaiTable(TBW_SHIJISHO_MEISAIData);

                        // Each row's screen sort number is its position plus
                        // SORT_NO_GAMEN_INIT_VALUE, so three rows get that value, value+1 and
                        // value+2 in response order.
                        for (int i = 0; i < TBW_SHIJISHO_MEISAIData.Rows.Count; i++)
                        {
                            DataRow nRow = TBW_SHIJISHO_MEISAIData.Rows[i];
                            nRow[SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()] = (i + SORT_NO_GAMEN_INIT_VALUE);
                            // In copy mode the copied rows are re-pointed to the current header's
                            // record ID, so they are stored under this sheet and not the source
                            // sheet.
                            if (!string.IsNullOrEmpty(shijishoNo))
                            {
                                nRow[Const.TBW_SHIJISHO_MEISAI.RECORD_ID.ToString()] = this.recordIdShijishoHeader;
                            }
                        }

                        // データの有無によって、初期登録行を登録
                        if (TBW_SHIJISHO_MEISAIData.Rows.Count == 0)
                        {
                            AddEmptyRowMeisaiTable(TBW_SHIJISHO_MEISAIData);
                        }

                        // Binding happens only after columns were added, sort numbers set and
                        // record IDs reassigned, so the spread shows the finished table.
                        this.Spr_ShijishoMeisai.DataSource = TBW_SHIJISHO_MEISAIData;
                    }

                    if (string.IsNullOrEmpty(shijishoNo))
                    {
                        // A value that arrives as the literal text "null" is shown as an empty box
                        // instead of the word null; the same check applies to the delivery
                        // destination below.
                        if ("null".Equals(TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.KATASHIKI.ToString()].ToString()))
                        {
                            this.Txt_Katashiki.Text = ""; //型式
                        }
                        else
                        {
                            this.Txt_Katashiki.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.KATASHIKI.ToString()].ToString(); //型式
                        }

                        if ("null".Equals(TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.NONYUSAKI.ToString()].ToString()))
                        {
                            this.Txt_Nonyusaki.Text = "";
                        }
                        else
                        {
                            this.Txt_Nonyusaki.Text = TBW_SHIJISHO_HEADERData[Const.TBW_SHIJISHO_HEADER.NONYUSAKI.ToString()].ToString();
                        }
                    }

                    // 工事BOM表示フラグ
                    koumuFlg = dmsWebRequest.DeserializeObject<string>(
                        LOAD_RES_PARAMS.KoumuFlg.ToString());

                    // 採番フラグ
                    this.isSaiban = true;

                    // 画面モード設定
                    this.SetGamenMode();

                    // せき止め
                    HaitaLock(HAITA.G012, new string[] { this.Lbl_ShijishoNo.Text });

                    // 情報検索 ⇒ 値変更発生判定用情報設定
                    ChangeValue();

                    // By this point the screen mode is set, the lock has been taken on the number
                    // shown in Lbl_ShijishoNo (in copy mode the unchanged current number) and the
                    // change baseline has been captured after every field was filled; the detail
                    // spread is then recoloured and left disabled.
                    this.ChangeBackColorMaisaiSpread();
                    this.EnabledShijishoMaisaiSpread(false);

                    // 活性化制御
                    this.SetEnabledGamen();

                    // Enable rules run last so they see the final screen mode and the loaded row
                    // count.
                    EnableJudgeBtn_DelLastRow();

                    // The call-up number was already copied into related number 1, so it is
                    // cleared only after the whole copy has finished.
                    if (!string.IsNullOrEmpty(shijishoNo))
                    {
                        this.Txt_ShijishoNoYobidashi.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// 画面情報初期化
        /// </summary>
        private void InitForm()
        {
            // Images, then language labels, then spread settings are applied in this order.
            this.SetIcon();

            this.SetLabel();

            this.InitSpread();
        }

        /// <summary>
        /// Icon設定
        /// </summary>
        private void SetIcon()
        {
            // 上へ下へとマーク
            this.ImgShijishoHeader.Image = this.ImgMinus;
            // The katashiki view label and text box start hidden, and the header, seisaku order
            // and tokki sections start with the minus image.
            this.Lbl_View_Katashiki.Visible = false;
            this.Txt_View_Katashiki.Visible = false;
            this.ImgSeisakuOrder.Image = this.ImgMinus;
            this.Img_Tokki.Image = this.ImgMinus;

        }

        /// <summary>
        /// ラベル表示処理
        /// </summary>
        private void SetLabel()
        {
            // The four genzu correction check boxes take their captions from the language resource
            // table, so their text follows the selected language.
            this.Chk_GenzuTeiseiSumi.Text = DmsLanguage.GetText(LabelId.Lbl1854);

            this.Chk_GenzuTeiseiMi.Text = DmsLanguage.GetText(LabelId.Lbl1855);

            this.Chk_GenzuTeiseiFuyo.Text = DmsLanguage.GetText(LabelId.Lbl1856);

            this.Chk_GenzuTeiseiHikaeSumi.Text = DmsLanguage.GetText(LabelId.Lbl1857);
        }

        /// <summary>
        /// 行をグループ化する
        /// </summary>
        private void GroupOnSpread()
        {
            // Grouping is switched on for the active sheet before its data model is wrapped.
            this.Spr_ShijishoMeisai.ActiveSheet.AllowGroup = true;

            // The group model wraps the sheet's current data model, which GroupOffSpread later
            // restores through TargetModel.
            GroupDataModel model = new GroupDataModel(this.Spr_ShijishoMeisai.ActiveSheet.Models.Data);

            SortInfo[] arrSortInfo = new SortInfo[1];

            model.Group(arrSortInfo);

            // Rows are sorted ascending by the screen sort number column, which matches the order
            // given to rows when loading.
            model.Sort(new SortInfo[] { new SortInfo(this.meisaiColumnIndex.SORT_NO_GAMMEN, true) });

            // Setting the wrapped model back on the sheet is what makes the grouping and sorting
            // visible.
            this.Spr_ShijishoMeisai.ActiveSheet.Models.Data = model;

            // One group style is supplied: black text on light blue.
            GroupInfo groupInfo = new GroupInfo() { ForeColor = Color.Black, BackColor = Color.LightBlue };
            GroupInfoCollection groupInfos = new GroupInfoCollection();
            groupInfos.AddRange(new GroupInfo[] { groupInfo });
            this.Spr_ShijishoMeisai.ActiveSheet.GroupInfos = groupInfos;
        }

        /// <summary>
        /// グループ化を解除する
        /// </summary>
        private void GroupOffSpread()
        {
            // The sheet is changed only when its current model is a group model; otherwise nothing
            // happens.
            if (this.Spr_ShijishoMeisai.ActiveSheet.Models.Data is GroupDataModel)
            {
                GroupDataModel gModel = ((GroupDataModel)this.Spr_ShijishoMeisai.ActiveSheet.Models.Data);
                // The original model is put back only when the group model carries sort
                // information; a group model with null or empty sort information is left in place.
                if (gModel.SortInfo != null && gModel.SortInfo.Length != 0)
                {
                    this.Spr_ShijishoMeisai.ActiveSheet.Models.Data = gModel.TargetModel;
                }
            }
        }

        /// <summary>
        /// 指示書明細いずれかのレコードが登録済かチェックする
        /// </summary>
        /// <returns>true：登録済　false：未登録</returns>
        private bool hasMeisaiRecord()
        {
            // Rows are scanned from the top and the first row that holds any value ends the
            // search.
            for (int nRow = 0; nRow < this.Spr_ShijishoMeisai.ActiveSheet.RowCount; nRow++)
            {
                if (IsEmptyMeisaiRecord(nRow))
                {
                    continue;
                }

                // One non-blank row is enough to report data present.
                return true;
            }

            // Reached when every row is blank, and also when the sheet has zero rows.
            return false;
        }

        /// <summary>
        /// 指示書明細の列いずれかに値が指定されてるかチェックする
        /// </summary>
        /// <returns>true：登録済　false：未登録</returns>
        private bool IsEmptyMeisaiRecord(int rowIndex)
        {
            // Each of the 14 listed columns is compared against the empty string by its displayed
            // text; the first non-empty one returns false, so a row counts as blank only when all
            // of them are empty.
            if (!string.Equals(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.D].Text, string.Empty))
            {
                return false;
            }
            if (!string.Equals(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.C].Text, string.Empty))
            {
                return false;
            }
            if (!string.Equals(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.B].Text, string.Empty))
            {
                return false;
            }
            if (!string.Equals(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.A].Text, string.Empty))
            {
                return false;
            }
            if (!string.Equals(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.CODE].Text, string.Empty))
            {
                return false;
            }
            if (!string.Equals(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.ZUBAN].Text, string.Empty))
            {
                return false;
            }
            if (!string.Equals(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.KAITEI_NO].Text, string.Empty))
            {
                return false;
            }
            if (!string.Equals(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.SAGYO].Text, string.Empty))
            {
                return false;
            }
            if (!string.Equals(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.HINMEI].Text, string.Empty))
            {
                return false;
            }
            if (!string.Equals(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.ZAISHITSU].Text, string.Empty))
            {
                return false;
            }
            if (!string.Equals(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.KATASHIKI].Text, string.Empty))
            {
                return false;
            }
            if (!string.Equals(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.BIKO].Text, string.Empty))
            {
                return false;
            }
            if (!string.Equals(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.KAITO_NOKI].Text, string.Empty))
            {
                return false;
            }
            if (!string.Equals(Spr_ShijishoMeisai.ActiveSheet.Cells[rowIndex, this.meisaiColumnIndex.NONYU_DATE].Text, string.Empty))
            {
                return false;
            }
            // A cell containing only spaces is not equal to the empty string, so a row with such a
            // cell is not treated as blank.
            return true;
        }

        #endregion
    }
}
