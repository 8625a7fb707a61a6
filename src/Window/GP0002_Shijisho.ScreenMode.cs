/*
 * Works out which mode the GP0002_Shijisho screen is in, applies the matching enabled state to its
 * inputs and buttons, and handles the Saiban, sakuban ledger, shijisho number call-up and siyo
 * import actions. SetGamenMode turns read-only access, isSaiban, tourokuStatusCD, shoninStatusCD
 * and isCheckOut into a gamenMode string. SetEnabledGamen reads only that string, so the two must
 * run in that order whenever those values change, as Btn_Saiban_Click does after a successful
 * post. The GP0002_Dialog choice feeds Btn_Saiban_Click, which posts to the GetInfoParkingShijisho
 * API and keeps the returned record IDs. The call-up handler posts the entered number and either
 * hands a QS0004 answer to ImportSiyo, which may repost itself with the warning flag on, or loads
 * the returned detail rows itself. Both load paths stamp each row with recordIdShijishoHeader,
 * split ZUBAN, bind the table to Spr_ShijishoMeisai and set torikomiZumiFlg.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementParking.Const;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Utility;
using System.Threading.Tasks;
using NPOI.XSSF.UserModel;
using ExcelDataReader;
using NPOI.SS.UserModel;
using System.Windows;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using Newtonsoft.Json;


namespace DrawingManagementParking.Window
{
    public partial class GP0002_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// 画面の利用可否を制御する
        /// 引数gamenModeを元に制御する
        /// </summary>
        private void SetEnabledGamen()
        {
            //参照（更新権限なしの場合も専用の画面モードにセットされているのでこの処理でOK）
            if (string.Equals(gamenMode, GAMEN_MODE.SANSHO.ToString()))
            {
                //入力項目を入力不可にする
                this.Cmb_SeihinKbn.Enabled = false;
                // In this mode every input area is locked; Txt_Sakuban, Txt_Magoban,
                // Btn_SakubanDaicho, Btn_Saiban and the call-up controls are not set in this
                // branch, so they keep whatever state an earlier call left.
                this.Cmb_Bunsho.Enabled = false;
                this.Lay_Sakuban.Enabled = false;
                this.Txt_HakkoName.Enabled = false;
                this.Txt_HakkoRiyu.Enabled = false;
                this.Txt_KanrenShijishoNo1.Enabled = false;
                this.Txt_KanrenShijishoNo2.Enabled = false;
                this.Txt_KanrenShijishoNo3.Enabled = false;
                this.Txt_Jisshi.Enabled = false;
                this.Chk_MaileHaishin.Enabled = false;
                this.Cmb_BadCode.Enabled = false;
                this.Cmb_MailHaishinGroup.Enabled = false;
                this.Txt_BuhinhyoNo.Enabled = false;
                this.Lay_GenzuTeisei.Enabled = false;
                this.Txt_Biko.Enabled = false;
                this.Lay_Daisu.Enabled = false;
                this.Date_KiboNoki.Enabled = false;
                this.Lay_Haifusaki.Enabled = false;
                this.Txt_Katashiki.Enabled = false;
                this.Txt_View_Katashiki.Enabled = false;
                this.Txt_Nonyusaki.Enabled = false;
                this.Txt_Tokki.Enabled = false;
                this.Lay_Center.Enabled = false;

                // EnabledShijishoMaisaiSpread gets true in every locked mode and false only in
                // SAIBAN_ZUMI; the seisaku order controls follow IsEditSeisakuOrder in all five
                // branches rather than the mode itself.
                EnabledShijishoMaisaiSpread(true);
                VisibleAndEnabledSeisakuOrder(IsEditSeisakuOrder());

                //ボタン制御
                this.Btn_PreviewPDF.Enabled = false;
                this.Btn_TempSave.Enabled = false;
                this.Btn_Regist.Enabled = false;

                //編集モードへ
                if (string.Equals(tourokuStatusCD, "2"))
                {
                    // Copy request is offered here only when the registration status code is
                    // exactly "2"; any other code, including null, takes the else path because the
                    // static string.Equals returns false.
                    this.Btn_CopyRequest.Enabled = true;
                }
                else
                {
                    this.Btn_CopyRequest.Enabled = false;
                }

                // CSV output stays available in this mode while both import buttons and the tehai
                // irai import are shut.
                this.Btn_TehaiIraiImport.Enabled = false;
                this.Btn_OutputCsv.Enabled = true;

                this.Btn_ImportCSV.Enabled = false;
                this.Btn_ImportShijishoExcel.Enabled = false;
            }
            //初期表示
            else if (string.Equals(gamenMode, GAMEN_MODE.SHOKI_HYOUJI.ToString()))
            {
                // Before Saiban only the product class, document and sakuban/magoban entry,
                // together with the ledger and Saiban buttons, are open; the call-up field and
                // every detail input stay locked.
                this.Cmb_SeihinKbn.Enabled = true;
                this.Cmb_Bunsho.Enabled = true;
                this.Lay_Sakuban.Enabled = true;
                this.Txt_Sakuban.Enabled = true;
                this.Txt_Magoban.Enabled = true;
                this.Btn_SakubanDaicho.Enabled = true;
                this.Btn_Saiban.Enabled = true;
                this.Txt_ShijishoNoYobidashi.Enabled = false;
                this.Btn_ShijishoNoYobidashi.Enabled = false;
                this.Txt_HakkoName.Enabled = false;
                this.Txt_HakkoRiyu.Enabled = false;
                this.Txt_KanrenShijishoNo1.Enabled = false;
                this.Txt_KanrenShijishoNo2.Enabled = false;
                this.Txt_KanrenShijishoNo3.Enabled = false;
                this.Txt_Jisshi.Enabled = false;
                this.Cmb_BadCode.Enabled = false;
                this.Cmb_MailHaishinGroup.Enabled = false;
                this.Chk_MaileHaishin.Enabled = false;
                this.Txt_BuhinhyoNo.Enabled = false;
                this.Lay_GenzuTeisei.Enabled = false;
                this.Txt_Biko.Enabled = false;
                this.Txt_Tokki.Enabled = false;
                this.Lay_Daisu.Enabled = false;                
                this.Date_KiboNoki.Enabled = false;
                this.Lay_Haifusaki.Enabled = false;
                this.Chk_MaileHaishin.Enabled = false;
                this.Txt_Katashiki.Enabled = false;
                this.Txt_View_Katashiki.Enabled = false;
                this.Txt_Nonyusaki.Enabled = false;
                this.Lay_Center.Enabled = false;                
                EnabledShijishoMaisaiSpread(true);
                VisibleAndEnabledSeisakuOrder(IsEditSeisakuOrder());
                //無効
                this.Btn_PreviewPDF.Enabled = false;

                //ボタン制御
                this.Btn_TempSave.Enabled = false;
                this.Btn_Regist.Enabled = false;
                this.Btn_CopyRequest.Enabled = false;
                // CSV output is off in this mode only; every other branch turns it on.
                this.Btn_OutputCsv.Enabled = false; 
                this.Btn_ImportCSV.Enabled = false;
                this.Btn_ImportShijishoExcel.Enabled = false;
                this.Btn_TehaiIraiImport.Enabled = false;
            }
            //採番済み
            else if (string.Equals(gamenMode, GAMEN_MODE.SAIBAN_ZUMI.ToString()))
            {
                // After Saiban the roles swap: sakuban, magoban and the ledger and Saiban buttons
                // lock, while the call-up field, every detail input, both imports and the save
                // buttons open.
                this.Cmb_SeihinKbn.Enabled = true;
                this.Cmb_Bunsho.Enabled = true;
                this.Lay_Sakuban.Enabled = true;
                this.Txt_Sakuban.Enabled = false;
                this.Txt_Magoban.Enabled = false;
                this.Btn_SakubanDaicho.Enabled = false;
                this.Btn_Saiban.Enabled = false;
                this.Txt_ShijishoNoYobidashi.Enabled = true;
                this.Btn_ShijishoNoYobidashi.Enabled = true;
                this.Txt_HakkoName.Enabled = true;
                this.Txt_HakkoRiyu.Enabled = true;
                this.Txt_KanrenShijishoNo1.Enabled = true;
                this.Txt_KanrenShijishoNo2.Enabled = true;
                this.Txt_KanrenShijishoNo3.Enabled = true;
                this.Txt_Jisshi.Enabled = true;
                this.Cmb_BadCode.Enabled = true;
                this.Cmb_MailHaishinGroup.Enabled = true;                
                this.Chk_MaileHaishin.Enabled = true;
                this.Txt_BuhinhyoNo.Enabled = true;
                this.Lay_GenzuTeisei.Enabled = true;
                this.Txt_Biko.Enabled = true;
                this.Txt_Tokki.Enabled = true;
                this.Lay_Daisu.Enabled = true;                
                this.Date_KiboNoki.Enabled = true;
                this.Lay_Haifusaki.Enabled = true;
                this.Chk_MaileHaishin.Enabled = true;
                this.Txt_Katashiki.Enabled = true;
                this.Txt_View_Katashiki.Enabled = true;
                this.Txt_Nonyusaki.Enabled = true;
                this.Lay_Center.Enabled = true;
                this.Btn_TehaiIraiImport.Enabled = true;
                
                // This is the only branch that passes false, the same value both import paths pass
                // after loading rows.
                EnabledShijishoMaisaiSpread(false);
                VisibleAndEnabledSeisakuOrder(IsEditSeisakuOrder());
                //ボタン制御
                this.Btn_PreviewPDF.Enabled = true;
                this.Btn_TempSave.Enabled = true;
                this.Btn_Regist.Enabled = true;
                // Copy request stays off while the record can still be edited.
                this.Btn_CopyRequest.Enabled = false;
                this.Btn_OutputCsv.Enabled = true; 
                this.Btn_ImportCSV.Enabled = true;
                this.Btn_ImportShijishoExcel.Enabled = true;
                this.Btn_TehaiIraiImport.Enabled = true;
            }
            //登録済み
            else if (string.Equals(gamenMode, GAMEN_MODE.TOUROKU_ZUMI.ToString()))
            {
                //入力項目を入力不可にする
                this.Cmb_SeihinKbn.Enabled = false;
                // Registered and not checked out: inputs lock, while PDF preview, copy request and
                // CSV output open; Btn_TehaiIraiImport and the call-up controls are not set here
                // and keep their prior state.
                this.Cmb_Bunsho.Enabled = false;
                this.Lay_Sakuban.Enabled = false;
                this.Txt_HakkoName.Enabled = false;
                this.Txt_HakkoRiyu.Enabled = false;
                this.Txt_KanrenShijishoNo1.Enabled = false;
                this.Txt_KanrenShijishoNo2.Enabled = false;
                this.Txt_KanrenShijishoNo3.Enabled = false;
                this.Txt_Jisshi.Enabled = false;
                this.Cmb_BadCode.Enabled = false;
                this.Cmb_MailHaishinGroup.Enabled = false;                
                this.Chk_MaileHaishin.Enabled = false;
                this.Txt_BuhinhyoNo.Enabled = false;
                this.Lay_GenzuTeisei.Enabled = false;
                this.Txt_Biko.Enabled = false;
                this.Txt_Tokki.Enabled = false;
                this.Lay_Daisu.Enabled = false;                
                this.Date_KiboNoki.Enabled = false;
                this.Lay_Haifusaki.Enabled = false;
                this.Txt_Katashiki.Enabled = false;
                this.Txt_View_Katashiki.Enabled = false;
                this.Txt_Nonyusaki.Enabled = false;
                this.Lay_Center.Enabled = false;

                EnabledShijishoMaisaiSpread(true);
                VisibleAndEnabledSeisakuOrder(IsEditSeisakuOrder());
                //ボタン制御
                this.Btn_PreviewPDF.Enabled = true;
                this.Btn_TempSave.Enabled = false;
                this.Btn_Regist.Enabled = false;
                this.Btn_CopyRequest.Enabled = true;
                this.Btn_OutputCsv.Enabled = true; 
                this.Btn_ImportCSV.Enabled = false;
                this.Btn_ImportShijishoExcel.Enabled = false;
            }
            //承認中
            else if (string.Equals(gamenMode, GAMEN_MODE.SHOUNIN_CHU.ToString()) || string.Equals(gamenMode, GAMEN_MODE.SHOUNIN_ZUMI.ToString()))
            {
                //入力項目を入力不可にする
                this.Cmb_SeihinKbn.Enabled = false;
                // This branch serves both approval states; unlike the other locked modes it
                // disables Lay_Center_Left and the row add, delete and label controls instead of
                // Lay_Center.
                this.Cmb_Bunsho.Enabled = false;
                this.Lay_Sakuban.Enabled = false;
                this.Txt_HakkoName.Enabled = false;
                this.Txt_HakkoRiyu.Enabled = false;
                this.Txt_KanrenShijishoNo1.Enabled = false;
                this.Txt_KanrenShijishoNo2.Enabled = false;
                this.Txt_KanrenShijishoNo3.Enabled = false;
                this.Txt_Jisshi.Enabled = false;
                this.Cmb_BadCode.Enabled = false;
                this.Cmb_MailHaishinGroup.Enabled = false;                
                this.Chk_MaileHaishin.Enabled = false;
                this.Txt_BuhinhyoNo.Enabled = false;
                this.Lay_GenzuTeisei.Enabled = false;
                this.Txt_Biko.Enabled = false;
                this.Txt_Tokki.Enabled = false;
                this.Lay_Daisu.Enabled = false;                
                this.Date_KiboNoki.Enabled = false;
                this.Lay_Haifusaki.Enabled = false;
                this.Txt_Katashiki.Enabled = false;
                this.Txt_View_Katashiki.Enabled = false;
                this.Txt_Nonyusaki.Enabled = false;
                this.Lay_Center_Left.Enabled = false;
                this.Btn_AddRow.Enabled = false;
                this.Btn_DelLastRow.Enabled = false;
                this.Lbl_RowAddDel.Enabled = false;
                // Tehai irai import opens only for an approved record when koumuFlg is "1"; while
                // approval is still in progress it is always off.
                this.Btn_TehaiIraiImport.Enabled = string.Equals(koumuFlg, "1") && string.Equals(gamenMode, GAMEN_MODE.SHOUNIN_ZUMI.ToString());

                EnabledShijishoMaisaiSpread(true);
                VisibleAndEnabledSeisakuOrder(IsEditSeisakuOrder());
                //ボタン制御
                this.Btn_PreviewPDF.Enabled = true;
                this.Btn_TempSave.Enabled = false;
                this.Btn_Regist.Enabled = false;
                this.Btn_CopyRequest.Enabled = true;
                this.Btn_OutputCsv.Enabled = true; 
                this.Btn_ImportCSV.Enabled = false;
                this.Btn_ImportShijishoExcel.Enabled = false;


            }

            //メール配信未チェック時はメッセージを表示する
            if (Chk_MaileHaishin.Checked)
            {
                // This runs whatever the mode, even when gamenMode matches no branch above; a
                // checked box clears the prompt label and an unchecked box shows the check-mail
                // label.
                Lbl_MaileHaishinMessage.LabelTypeId = LabelId.NON_MEANING;
            }
            else
            {
                Lbl_MaileHaishinMessage.LabelTypeId = LabelId.L_742_CHECK_MAIL;
            }
        }
        /// <summary>
        /// 画面のモードを判断する
        /// </summary>
        private void SetGamenMode()
        {
            // Tests run top to bottom and the first return decides; read-only access wins over
            // every status code.
            if (isAccessReadOnly())
            {
                //参照
                gamenMode = GP0002_Shijisho.GAMEN_MODE.SANSHO.ToString();
                return;
            }

            // Without a Saiban the screen is in initial display regardless of the registration or
            // approval codes.
            if (!isSaiban)
            {
                //採番なし　→　初期表示
                gamenMode = GP0002_Shijisho.GAMEN_MODE.SHOKI_HYOUJI.ToString();
                return;
            }

            // Numbered but not registered: an isCheckOut of "1" gives SAIBAN_ZUMI, anything else
            // read-only. There is no return, but every later test needs status "2", so none can
            // override this result.
            if (isSaiban && !string.Equals(tourokuStatusCD, "2"))
            {
                if (this.isCheckOut.Equals("1"))
                {
                    gamenMode = GP0002_Shijisho.GAMEN_MODE.SAIBAN_ZUMI.ToString();
                }else
                {
                    gamenMode = GP0002_Shijisho.GAMEN_MODE.SANSHO.ToString();
                }

            }

            // Registered and not yet approved: a checkout brings the screen back to SAIBAN_ZUMI
            // for editing; without one the registered view is used.
            if (string.Equals(tourokuStatusCD, "2") && string.Equals(this.shoninStatusCD, "0"))
            {
                //（登録状況コード　＝　2（登録済み）　と　承認状況　＝　0（未承認）)
                if (this.isCheckOut.Equals("1"))
                {
                    gamenMode = GP0002_Shijisho.GAMEN_MODE.SAIBAN_ZUMI.ToString();

                }
                else 
                {
                    gamenMode = GP0002_Shijisho.GAMEN_MODE.TOUROKU_ZUMI.ToString();
                }                
                return;
            }

            if (string.Equals(tourokuStatusCD, "2") && string.Equals(shoninStatusCD, "1"))
            {
                //（登録状況コード　＝　2（登録済み）　と　承認状況　＝　1（承認中）)
                this.gamenMode = GP0002_Shijisho.GAMEN_MODE.SHOUNIN_CHU.ToString();
                return;
            }

            // With status "2" and an approval code other than "0", "1" or "2", nothing matches and
            // gamenMode keeps its previous value.
            if (string.Equals(tourokuStatusCD, "2") && string.Equals(shoninStatusCD, "2"))
            {
                //（登録状況コード　＝　2（登録済み）　と　承認状況　＝　2（承認済み）)
                gamenMode = GP0002_Shijisho.GAMEN_MODE.SHOUNIN_ZUMI.ToString();
                return;
            }
        }

        /// <summary>
        /// 作番台帳ボタン押下時処理を行います。
        /// </summary>
        private void Btn_SakubanDaicho_Click(object sender, EventArgs e)
        {
            // The dialog is seeded with the current sakuban and magoban, and its middle argument
            // is passed empty.
            using (var dialog = new GP0002_Dialog(Txt_Sakuban.Text, "", Txt_Magoban.Text))
            {
                dialog.ShowDialog();
                // Only a selection in the dialog changes anything; closing it without one leaves
                // both text boxes as they were.
                if (dialog.IsSelectedSakuban())
                {
                    Txt_Sakuban.Text = dialog.getSakuban();
                    Txt_Magoban.Text = dialog.getMagoban();
                    // Chains straight into Btn_Saiban_Click with the chosen values, so its
                    // check-in test, empty check and server call all run as if the button had been
                    // pressed.
                    Btn_Saiban_Click(Btn_Saiban, new EventArgs());
                }
            }
        }

        /// <summary>
        /// 採番ボタン押下時処理を行います。
        /// </summary>
        private async void Btn_Saiban_Click(object sender, EventArgs e)
        {
            // Nothing is sent unless IsCheckedIn passes; E0021 is shown with the L_1620 label as
            // its argument.
            if (!IsCheckedIn())
            {
                //"作成者、承認者以外は、指定するIDとパスワードが一致しません"
                DMSMessageBox.ShowMessage("E0021", LabelId.L_1620_MANAGEMENTREDACTOR.ToString());
                return;
            }

            // 未入力チェック
            var sakuban = this.Txt_Sakuban.Text;
            var magoban = this.Txt_Magoban.Text;
            // An empty sakuban stops here with E0010 bound to the sakuban item and both save
            // buttons disabled, before any request is built.
            if(string.IsNullOrEmpty(sakuban) || sakuban.Equals((int)EXTEND_SPEC_KOUMOKUCD.TOUCHAKU_SAKUBAN_BLANK))
            {
                this.UpdateDataBinding("E0010", LabelId.L_1060_SPEC_SAKUBAN);
                this.Btn_Regist.Enabled = false;
                this.Btn_TempSave.Enabled = false;
                return;
            }

            // 指定品の採番（指定品以外はボタンクリック不可としているため、ここに処理されない）
            string pathCombination = this.sakuban + this.magoban + "-" + this.shijishoNo.PadLeft(5, '0');

            // pathCombination above is built from the fields sakuban and magoban, not the locals
            // just read from the text boxes, then a dash and shijishoNo padded to five digits;
            // fields "S1" and "M1" with shijishoNo "42" give "S1M1-00042", which goes to
            // DoPostAsync.
            string procId = ((int)ProcDefine.PROCID0004).ToString();
            string webApi = ((int)WebAPIDefine.GetInfoParkingShijisho).ToString();

            300.ShowBusyDialog();
            SEND_DATA_CLASS sendData = new SEND_DATA_CLASS();
            // The request is registered under PROCID0004 and GetInfoParkingShijisho, with the
            // L_504_SAIBAN text as both process names.
            sendData.Add(this, procId, LabelId.L_504_SAIBAN.GetText(), webApi, LabelId.L_504_SAIBAN.GetText());

            // リクエストデータセット
            sendData.SetParams(GP0002_Shijisho.SAIBAN_REQUEST_PARAMETERS.Sakuban.ToString(), this.Txt_Sakuban.Text);
            sendData.SetParams(GP0002_Shijisho.SAIBAN_REQUEST_PARAMETERS.Magoban.ToString(), this.Txt_Magoban.Text);
            sendData.SetParams(GP0002_Shijisho.SAIBAN_REQUEST_PARAMETERS.ProcType.ToString(), GP0002_Shijisho.PROC_TYPE.SAIBAN.ToString());
            // The ID and password typed on the form are sent as PosId and Password together with
            // ProcType SAIBAN.
            sendData.SetParams(GP0002_Shijisho.SAIBAN_REQUEST_PARAMETERS.PosId.ToString(), this.Txt_SaibanID.Text);
            sendData.SetParams(GP0002_Shijisho.SAIBAN_REQUEST_PARAMETERS.Password.ToString(), this.Txt_SaibanPW.Text);

            // 送信先を生成(第2引数はタイムアウト時間(秒)指定無い場合は３０秒)
            var wp = new DmsWebRequest(sendData);

            // リクエストヘッダーから送信
            this.sendRequestResult = await wp.DoPostAsync(false, pathCombination);

            // The post result is kept in the sendRequestResult field; on false nothing more
            // happens, and on true the server message is shown and only a Yes answer takes the
            // result.
            if (this.sendRequestResult)
            {
                if (DMSMessageBox.ShowMessage(sendData.ResMessageId, sendData.ResMessageArgs) == DialogResult.Yes)
                {
                    // Both record IDs come from the response; the header ID is later written into
                    // every detail row loaded by the import paths.
                    this.recordIdShijishoHeader = sendData.ResParam["RECORD_ID_SHIJISHO_HEADER"].ToString();
                    this.recordIdShijisho = sendData.ResParam["RECORD_ID_SHIJISHO"].ToString();
                    // The mode is recomputed before the controls are applied, because
                    // SetEnabledGamen reads nothing but gamenMode.
                    SetGamenMode();
                    SetEnabledGamen();
                }
            }
        }

        /// <summary>
        /// 手配依頼取込ボタン押下時処理を行います。
        /// </summary>
        private async void Btn_TehaiIraiImport_Click(object sender, EventArgs e)
        {
            await TehaiIraiImportSubAsync();
        }

        /// <summary>
        /// 指示書No呼出ボタン押下時処理を行います。
        /// </summary>
        private async void Btn_ShijishoNoYobidashi_Click(object sender, EventArgs e)
        {
            // Uses the same API and process ID as Saiban, but with ProcType TEHAI_IRAI_IMPORT and
            // the typed shijisho number.
            var webApi = (int)WebAPIDefine.GetInfoParkingShijisho;
            var procId = (int)ProcDefine.PROCID0004;
            var procName = LabelId.L_488_LOADSPORDER.GetText();

            //通信メッセージボックス表示
            300.ShowBusyDialog();

            var sendData = new SEND_DATA_CLASS();
            sendData.Add(this, procId.ToString(), procName, webApi.ToString(), procName);

            // リクエストデータセット
            sendData.SetParams(GP0002_Shijisho.TEHAI_IRAI_IMPORT_REQUEST_PARAMETERS.ProcType.ToString(), PROC_TYPE.TEHAI_IRAI_IMPORT.ToString());
            sendData.SetParams(GP0002_Shijisho.TEHAI_IRAI_IMPORT_REQUEST_PARAMETERS.ShijishoNo.ToString(), Txt_ShijishoNoYobidashi.Text);


            // 送信先を生成(第2引数はタイムアウト時間(秒)指定無い場合は３０秒)
            var wp = new DmsWebRequest(sendData);

            // リクエストヘッダーから送信
            var sendRequestResult = wp.DoPostAsync(false);


            // The post starts on the UI thread and is waited on from a pool thread; message boxes
            // inside this block are shown from that thread, while ImportSiyo and the grid update
            // are sent back to the UI thread with Invoke.
            await Task.Run(() =>
            {
                sendRequestResult.Wait();
                // A false post result ends the handler with no message.
                if (sendRequestResult.Result)
                {

                    //該当データ無しの場合、エラーメッセージ出力
                    if (sendData.ResMessageId.Equals(DmsMessage.E0062))
                    {
                        DMSMessageBox.ShowMessage(sendData.ResMessageId, sendData.ResMessageArgs);
                        return;
                    }

                    //共通エラー
                    if (!string.IsNullOrWhiteSpace(sendData.ResMessageId) && !sendData.ResMessageId.Equals(DmsMessage.QS0004) && !sendData.ResMessageId.Equals(DmsMessage.QP0001) && !sendData.ResMessageId.Equals(DmsMessage.QP0003))
                    {
                        // Any non-blank message other than QS0004, QP0001 or QP0003 is shown and
                        // nothing is loaded.
                        DMSMessageBox.ShowMessage(sendData.ResMessageId, sendData.ResMessageArgs);
                        return;
                    }

                    //送信成功時
                    if (sendData.ResMessageId.Equals(DmsMessage.QS0004) || sendData.ResMessageId.Equals(DmsMessage.QP0001) || sendData.ResMessageId.Equals(DmsMessage.QP0003) || string.IsNullOrWhiteSpace(sendData.ResMessageId))
                    {
                        // QS0004 hands everything to ImportSiyo and loads no rows here; a No
                        // answer simply returns.
                        if (sendData.ResMessageId.Equals(DmsMessage.QS0004))
                        {
                            DialogResult result = DMSMessageBox.ShowMessage(sendData.ResMessageId, sendData.ResMessageArgs);
                            if (result.Equals(DialogResult.Yes))
                            {
                                // ImportSiyo is called on the UI thread through Invoke. The first
                                // argument is the warning-accepted flag, already set on.
                                Invoke((MethodInvoker)delegate
                                {
                                // The remaining arguments are read from the response by
                                // GP0002_SHIJISHO_LIST keys in ImportSiyo's parameter order,
                                // ending with STATUS.
                                ImportSiyo(KbnOkFlg.OKFLGON.ToString("d")
                                            , sendData.ResParam[GP0002_SHIJISHO_LIST.SAKUBAN.ToString()].ToString()
                                            , sendData.ResParam[GP0002_SHIJISHO_LIST.IRAITANTO.ToString()].ToString()
                                            , sendData.ResParam[GP0002_SHIJISHO_LIST.IRAITANTOCODE.ToString()].ToString()
                                            , sendData.ResParam[GP0002_SHIJISHO_LIST.IRAIDATE.ToString()].ToString()
                                            , sendData.ResParam[GP0002_SHIJISHO_LIST.EIGYOUSHOCD.ToString()].ToString()
                                            , sendData.ResParam[GP0002_SHIJISHO_LIST.URIAGETUKI.ToString()].ToString()
                                            , sendData.ResParam[GP0002_SHIJISHO_LIST.BKNAME.ToString()].ToString()
                                            , sendData.ResParam[GP0002_SHIJISHO_LIST.SEQNO.ToString()].ToString()
                                            , sendData.ResParam[GP0002_SHIJISHO_LIST.STATUS.ToString()].ToString());
                                });

                            }
                            return;
                        }
                        // Only QP0001, QP0003 and a blank message reach here, and each loads the
                        // returned detail table in this handler.
                        Invoke((MethodInvoker)delegate
                        {

                            // ToJson is called first; the raw OrderMeisai value is then
                            // deserialized into a DataTable with the API column types and written
                            // back under the same key before being read as dt.
                            sendData.ToJson();
                            sendData.ResParam[GP0002_Shijisho.SIYO_IMPORT_RESPONSE_PARAMETERS.OrderMeisai.ToString()] = JsonConvert.DeserializeObject<DataTable>(sendData.ResParam[GP0002_Shijisho.SIYO_IMPORT_RESPONSE_PARAMETERS.OrderMeisai.ToString()].ToString(),
                                                                                                         new DmsDataConverter().SetColumnType(DmsDataConverter.GET_ORDER_COIUMN_TYPE_FROM_API));
                            var dt = (DataTable)sendData.ResParam[GP0002_Shijisho.SIYO_IMPORT_RESPONSE_PARAMETERS.OrderMeisai.ToString()];

                            //QP0001：指定品CD未取得の明細が存在する場合
                            //QP0003：登録済みの指定品が存在する場合
                            if (sendData.ResMessageId.Equals(DmsMessage.QP0001) || sendData.ResMessageId.Equals(DmsMessage.QP0003))
                            {
                                // Declining QP0001 or QP0003 leaves the delegate before any row is
                                // loaded and without the success message.
                                if (DMSMessageBox.ShowMessage(sendData.ResMessageId, sendData.ResMessageArgs) != DialogResult.Yes)
                                {
                                    return;
                                }
                            }

                            // 受信した場合は表示する
                            if (dt != null)
                            {
                                // ComplementMeisaiTable runs on the table before the loop sets the
                                // per-row columns.
                                ComplementMeisaiTable(dt);
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    DataRow r = dt.Rows[i];

                                    // Every row becomes an added, undeleted, not-cancelled line
                                    // tied to the current header record, numbered from 1 in table
                                    // order.
                                    r[TBW_SHIJISHO_MEISAI.RECORD_ID.ToString()] = this.recordIdShijishoHeader.ToString();
                                    r[TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = (i + 1).ToString();
                                    r[TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString()] = "0";
                                    r[TBW_SHIJISHO_MEISAI.ROW_ADD_FLG.ToString()] = "1";
                                    r[SHIJISHO_MEISAI.ROW_ADD_FLG_VIEW.ToString()] = "*";
                                    r[TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString()] = "0";
                                    // Display sort numbers start at SORT_NO_GAMEN_INIT_VALUE and
                                    // rise by one per row, so the third row gets that value plus
                                    // 2.
                                    r[SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()] = i + SORT_NO_GAMEN_INIT_VALUE;
                                    r[SHIJISHO_MEISAI.ZUBAN_INFO_GET_FLG.ToString()] = "0";

                                    // Only ZUBAN values longer than seven characters are
                                    // inspected, and only those of exactly eight characters with a
                                    // letter first and last are split.
                                    if (!"".Equals(r["ZUBAN"].ToString()) && r["ZUBAN"].ToString().Length > 7)
                                    {

                                        var strZuban = r["ZUBAN"].ToString().Substring(0, 1);
                                        var strSagyou = r["ZUBAN"].ToString().Substring(7, 1);
                                        char cZuban = strZuban[0];
                                        char cSagyou = strSagyou[0];

                                        // For example "AB1234-C" has '-' at index 6 and gives
                                        // SAGYO "C" and ZUBAN "AB1234"; "AB12345C" gives SAGYO "C"
                                        // and ZUBAN "AB12345". Nine or more characters stay whole.
                                        if (r["ZUBAN"].ToString().Length == 8 && IsAlphabet(cZuban) && IsAlphabet(cSagyou))
                                        {
                                            if ("-".Equals(r["ZUBAN"].ToString().Substring(6, 1)))
                                            {
                                                r["SAGYO"] = r["ZUBAN"].ToString().Substring(7, 1);
                                                r["ZUBAN"] = r["ZUBAN"].ToString().Substring(0, 6);
                                            }
                                            else
                                            {
                                                r["SAGYO"] = r["ZUBAN"].ToString().Substring(7, 1);
                                                r["ZUBAN"] = r["ZUBAN"].ToString().Substring(0, 7);
                                            }
                                        }
                                    }

                                    // Rows with uchisu_flg "1" show column A in parentheses, so
                                    // "3" becomes "(3)".
                                    if(r["uchisu_flg"].ToString().Equals("1"))
                                    {
                                        r["A"] = "(" + r["A"].ToString() + ")";
                                    }
                                }
                                // Binding replaces whatever the grid showed before;
                                // torikomiZumiFlg then marks the import as done and the grid gets
                                // the same false setting as SAIBAN_ZUMI.
                                Spr_ShijishoMeisai.DataSource = dt;
                                this.torikomiZumiFlg = "1";
                                EnabledShijishoMaisaiSpread(false);
                                ChangeBackColorMaisaiSpread();

                                EnableJudgeBtn_DelLastRow();
                            }

                            //処理正常終了メッセージ
                            var work1 = new string[] { procName };
                            // The success message appears even when no table came back, but the
                            // binding, flag and button updates above are skipped in that case.
                            DMSMessageBox.ShowMessage(DmsMessage.I0001, work1);
                        });
                    }
                }
            });
        }

        /// <summary>
        /// 仕様取込を行います。
        /// </summary>
        private void ImportSiyo(string warningOKFlg, string sakuban, string iraitanto, string iraitantocode, string iraiday, string eigyoshocode, string uriagetuki, string bkname, string seqno, string tistatus)
        {
            // Runs synchronously on the calling thread, which is the UI thread when reached
            // through Invoke; each call, including the retry below, builds and disposes its own
            // request.
            using (var request = new DmsWebRequest(this))
            {
                request.WebAPI = WebAPIDefine.GetInfoParkingShijisho;
                request.ProcId = ProcDefine.PROCID0004;
                request.ProcName = DmsLanguage.GetText(LabelId.L_505_SIYO_IMPORT);

                // リクエストデータセット
                request.SetParams(GP0002_Shijisho.SIYO_IMPORT_REQUEST_PARAMETERS.ProcType.ToString(), GP0002_Shijisho.PROC_TYPE.SIYO_IMPORT.ToString());
                // The shijisho number comes from the label and magoban from the text box; the
                // other values are the arguments taken from the call-up response.
                request.SetParams(GP0002_Shijisho.SIYO_IMPORT_REQUEST_PARAMETERS.ShijishoNo.ToString(), this.Lbl_ShijishoNo.Text);
                request.SetParams(GP0002_Shijisho.SIYO_IMPORT_REQUEST_PARAMETERS.Sakuban.ToString(), sakuban);
                request.SetParams(GP0002_Shijisho.SIYO_IMPORT_REQUEST_PARAMETERS.Magoban.ToString(), this.Txt_Magoban.Text);
                request.SetParams(GP0002_Shijisho.SIYO_IMPORT_REQUEST_PARAMETERS.Iraitanto.ToString(), iraitanto);
                request.SetParams(GP0002_Shijisho.SIYO_IMPORT_REQUEST_PARAMETERS.Iraitantocode.ToString(), iraitantocode);
                // iraiday is parsed by DateTime.Parse in the current culture and sent as yyyyMMdd;
                // text it cannot parse throws here before anything is sent.
                request.SetParams(GP0002_Shijisho.SIYO_IMPORT_REQUEST_PARAMETERS.Iraiday.ToString(), DateTime.Parse(iraiday).ToString("yyyyMMdd"));
                request.SetParams(GP0002_Shijisho.SIYO_IMPORT_REQUEST_PARAMETERS.Eigyoshocode.ToString(), eigyoshocode);
                request.SetParams(GP0002_Shijisho.SIYO_IMPORT_REQUEST_PARAMETERS.Uriagetuki.ToString(), uriagetuki);
                request.SetParams(GP0002_Shijisho.SIYO_IMPORT_REQUEST_PARAMETERS.Bkname.ToString(), bkname);
                request.SetParams(GP0002_Shijisho.SIYO_IMPORT_REQUEST_PARAMETERS.Seqno.ToString(), seqno);
                request.SetParams(GP0002_Shijisho.SIYO_IMPORT_REQUEST_PARAMETERS.WarningOKFlg.ToString(), warningOKFlg);
                request.SetParams(GP0002_Shijisho.SIYO_IMPORT_REQUEST_PARAMETERS.Status.ToString(), tistatus);

                // 送信
                Task<bool> postResult = request.DoPostAsync(false, "");
                // Result blocks until the post completes; a false result ends the method with no
                // message and no change to the screen.
                if (postResult.Result)
                {
                    //確認メッセージ（了承時は再送信）
                    if (request.ResMessageId.Equals("QS0001"))
                    {
                        // Accepting QS0001 sends the same request again with warningOKFlg "1";
                        // either answer ends this call, so the retry does all loading on its own.
                        if (DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs) == DialogResult.Yes)
                        {
                            ImportSiyo("1", sakuban, iraitanto, iraitantocode, iraiday, eigyoshocode, uriagetuki, bkname, seqno, tistatus);
                        }
                        return;
                    }

                    if (request.ResMessageId.Equals("E0042"))
                    {
                        // E0042 is shown with the sakuban and Saiban item names joined by "、"
                        // instead of the server's arguments.
                        string itemNames = DmsLanguage.GetText(LabelId.L_503_SAKUBAN) + "、" + DmsLanguage.GetText(LabelId.L_504_SAIBAN);
                        DMSMessageBox.ShowMessage(request.ResMessageId, new string[] { itemNames });
                        return;
                    }

                    //共通エラー
                    if (!string.IsNullOrWhiteSpace(request.ResMessageId) && !request.ResMessageId.Equals("QP0001") && !request.ResMessageId.Equals("QP0003"))
                    {
                        // QP0001 and QP0003 pass this test and go on to loading, as a blank
                        // message does.
                        DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                        return;
                    }

                    // The table is deserialized before the QP confirmation, so a declined
                    // confirmation discards it unused.
                    DataTable meisaiTable = request.DeserializeObject<DataTable>(GP0002_Shijisho.SIYO_IMPORT_RESPONSE_PARAMETERS.OrderMeisai.ToString());

                    //QP0001：指定品CD未取得の明細が存在する場合
                    //QP0003：登録済みの指定品が存在する場合
                    if (request.ResMessageId.Equals("QP0001") || request.ResMessageId.Equals("QP0003"))
                    {
                        if (DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs) != DialogResult.Yes)
                        {
                            return;
                        }
                    }

                    // 受信した場合は表示する
                    if (meisaiTable != null)
                    {
                        ComplementMeisaiTable(meisaiTable);
                        // Rows get the same defaults as in the call-up handler: the header record
                        // ID, a 1-based detail number, the add flags and sort numbers from
                        // SORT_NO_GAMEN_INIT_VALUE.
                        for (int rowIndex = 0; rowIndex < meisaiTable.Rows.Count; rowIndex++)
                        {
                            DataRow row = meisaiTable.Rows[rowIndex];

                            row[TBW_SHIJISHO_MEISAI.RECORD_ID.ToString()] = this.recordIdShijishoHeader;
                            row[TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = (rowIndex + 1).ToString();
                            row[TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString()] = "0";
                            row[TBW_SHIJISHO_MEISAI.ROW_ADD_FLG.ToString()] = "1";
                            row[SHIJISHO_MEISAI.ROW_ADD_FLG_VIEW.ToString()] = "*";
                            row[TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString()] = "0";
                            row[SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()] = rowIndex + SORT_NO_GAMEN_INIT_VALUE;
                            row[SHIJISHO_MEISAI.ZUBAN_INFO_GET_FLG.ToString()] = "0";

                            //図番末尾の作業記号を分離する
                            string zuban = row["ZUBAN"].ToString();
                            if (!"".Equals(zuban) && zuban.Length > 7)
                            {
                                char headChar = zuban.Substring(0, 1)[0];
                                char sagyoChar = zuban.Substring(7, 1)[0];

                                // Same split rule as the call-up handler: eight characters with
                                // letters at both ends; SAGYO takes the last one, and ZUBAN drops
                                // it, together with a '-' at index 6.
                                if (zuban.Length == 8 && IsAlphabet(headChar) && IsAlphabet(sagyoChar))
                                {
                                    row["SAGYO"] = zuban.Substring(7, 1);
                                    if ("-".Equals(zuban.Substring(6, 1)))
                                    {
                                        row["ZUBAN"] = zuban.Substring(0, 6);
                                    }
                                    else
                                    {
                                        row["ZUBAN"] = zuban.Substring(0, 7);
                                    }
                                }
                            }

                            if (row["uchisu_flg"].ToString().Equals("1"))
                            {
                                row["A"] = "(" + row["A"].ToString() + ")";
                            }
                        }
                        Spr_ShijishoMeisai.DataSource = meisaiTable;
                        // The sequence number is shown only when rows came back.
                        this.Txt_Tehaiseqno.Text = seqno;
                    }

                    //処理正常終了メッセージ
                    DMSMessageBox.ShowMessage("I0001", new string[] { request.ProcName });
                    // Unlike the call-up handler, the flag and grid updates run here even when no
                    // table was returned.
                    this.torikomiZumiFlg = "1";
                    EnabledShijishoMaisaiSpread(false);
                    ChangeBackColorMaisaiSpread();
                    EnableJudgeBtn_DelLastRow();
                }
            }
        }

        /// <summary>
        /// True for any char from 'A' through 'z' by code value, so besides all ASCII letters it
        /// also accepts the six characters between 'Z' and 'a', such as '_' and '`'.
        /// </summary>
        public static bool IsAlphabet(char c)
        {
            return ('A' <= c && c <= 'z');
        }

        private string CreateGroupingString(string mainSpecName, string relateSpecName)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(mainSpecName);
            if (!string.IsNullOrEmpty(mainSpecName) && !string.IsNullOrEmpty(relateSpecName))
            {
                stringBuilder.Append("　");
            }
            stringBuilder.Append(relateSpecName.Replace(DELEMITER_RELATE_SPEC_NAME, "、"));
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Returns DownloadFile's result for the SEISAKU_SHIJI_FILE_DOWNLOAD process type, with the
        /// other arguments passed through unchanged.
        /// </summary>
        private bool DownloadSeisakuShijiFile(string downloadFileName, string saveFilePath, bool isShowSuccessMessage, string displayName)
        {
            return this.DownloadFile(downloadFileName, saveFilePath, PROC_TYPE.SEISAKU_SHIJI_FILE_DOWNLOAD.ToString(), isShowSuccessMessage, displayName);
        }

        /// <summary>
        /// Same as DownloadSeisakuShijiFile but with the SEISAKU_SHIJI_FILE_DOWNLOAD_PDF process
        /// type.
        /// </summary>
        private bool DownloadSeisakuShijiFilePDF(string downloadFileName, string saveFilePath, bool isShowSuccessMessage, string displayName)
        {
            return this.DownloadFile(downloadFileName, saveFilePath, PROC_TYPE.SEISAKU_SHIJI_FILE_DOWNLOAD_PDF.ToString(), isShowSuccessMessage, displayName);
        }
    }
}
