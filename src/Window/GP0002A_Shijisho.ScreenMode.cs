/*
 * Sets up the instruction-sheet form for its current screen mode and loads imported specification
 * data into its detail grid. SetGamenMode turns the registration status, approval status,
 * read-only access, numbering and checkout flags into one gamenMode value. SetEnabledGamen reads
 * that value and turns the header, estimate and button controls on or off, so it should run after
 * SetGamenMode. ImportSiyo posts a specification-import request, handles the warning, error and
 * confirmation replies, and on success rewrites the returned rows before binding them to
 * Spr_ShijishoMeisai. DoSaiban and the ledger-button handler pass through to numbering and ledger
 * display code in the wider form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using System.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementParking.Const;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon;
using static DrawingManagementParking.Common.ShijishoCommonFunc;
using System.Threading.Tasks;
using DrawingManagementParking.Common;
using ExcelDataReader;
using static DrawingManagementParking.Const.ConstValueParking;

namespace DrawingManagementParking.Window
{
    public partial class GP0002A_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// 画面モードを設定し、画面コントロールを編集する。
        /// </summary>
        private void SetEnabledGamen()
        {
            // The branches compare gamenMode to one mode each, except the last, which covers both
            // approval modes. If gamenMode matches none of them, no control changes here, but the
            // mail label and Txt_Tokki steps at the end still run.
            if (gamenMode == GAMEN_MODE.SANSHO)
            {
                //参照モード
                Cmb_SeihinKbn.Enabled = false;
                Cmb_Bunsho.Enabled = false;
                Lay_Sakuban.Enabled = false;
                //指示書明細1行目
                Txt_HakkoName.Enabled = false;
                Txt_HakkoRiyu.Enabled = false;
                Txt_KanrenShijishoNo1.Enabled = false;
                Txt_KanrenShijishoNo2.Enabled = false;
                Txt_KanrenShijishoNo3.Enabled = false;
                Txt_Jisshi.Enabled = false;
                Chk_MaileHaishin.Enabled = false;
                Cmb_BadCode.Enabled = false;
                Cmb_MailHaishinGroup.Enabled = false;
                Txt_BuhinhyoNo.Enabled = false;
                Lay_GenzuTeisei.Enabled = false;
                Txt_Biko.Enabled = false;
                //見積明細
                Lay_Daisu.Enabled = false;
                Date_KiboNoki.Enabled = false;
                Lay_Haifusaki.Enabled = false;
                Txt_Katashiki.Enabled = false;
                Txt_View_Katashiki.Enabled = false;
                Txt_Nonyusaki.Enabled = false;
                Txt_Tokki.Enabled = false;
                Lay_Center.Enabled = false;
                //指示書明細
                EnabledShijishoMaisaiSpread(true);
                //button
                Btn_PreviewPDF.Enabled = false;
                Btn_TempSave.Enabled = false;
                Btn_Regist.Enabled = false;
                // In reference mode, copying is offered only when the sheet's registration status
                // code is "2", which SetGamenMode also treats as registered. CSV output is the
                // only other button left on.
                Btn_CopyRequest.Enabled = string.Equals(tourokuStatusCD, "2");
                Btn_TehaiIraiImport.Enabled = false;
                Btn_OutputCsv.Enabled = true;
                Btn_ImportCSV.Enabled = false;
                Btn_ImportShijishoExcel.Enabled = false;
            }
            else if (gamenMode == GAMEN_MODE.SHOKI_HYOUJI)
            {
                //mode
                Cmb_SeihinKbn.Enabled = true;
                Cmb_Bunsho.Enabled = true;
                Lay_Sakuban.Enabled = true;
                // In initial display the work-number entry, ledger and numbering controls are on
                // while the instruction-number call-up pair is off; SAIBAN_ZUMI turns each of
                // these the other way.
                Txt_Sakuban.Enabled = true;
                Txt_Magoban.Enabled = true;
                Btn_SakubanDaicho.Enabled = true;
                Btn_Saiban.Enabled = true;
                Txt_ShijishoNoYobidashi.Enabled = false;
                Btn_ShijishoNoYobidashi.Enabled = false;
                //指示書明細1行目
                Txt_HakkoName.Enabled = false;
                Txt_HakkoRiyu.Enabled = false;
                Txt_KanrenShijishoNo1.Enabled = false;
                Txt_KanrenShijishoNo2.Enabled = false;
                Txt_KanrenShijishoNo3.Enabled = false;
                Txt_Jisshi.Enabled = false;
                Cmb_BadCode.Enabled = false;
                Cmb_MailHaishinGroup.Enabled = false;
                Chk_MaileHaishin.Enabled = false;
                Txt_BuhinhyoNo.Enabled = false;
                Lay_GenzuTeisei.Enabled = false;
                Txt_Biko.Enabled = false;
                Txt_Tokki.Enabled = false;

                //見積明細
                Lay_Daisu.Enabled = false;
                Date_KiboNoki.Enabled = false;
                Lay_Haifusaki.Enabled = false;
                Chk_MaileHaishin.Enabled = false;
                Txt_Katashiki.Enabled = false;
                Txt_View_Katashiki.Enabled = false;
                Txt_Nonyusaki.Enabled = false;
                Lay_Center.Enabled = false;

                               
                //指示書明細
                EnabledShijishoMaisaiSpread(true);
                
                //button
                Btn_PreviewPDF.Enabled = false;
                Btn_TempSave.Enabled = false;
                Btn_Regist.Enabled = false;
                Btn_CopyRequest.Enabled = false;
                Btn_OutputCsv.Enabled = false;
                Btn_ImportCSV.Enabled = false;
                Btn_ImportShijishoExcel.Enabled = false;
                Btn_TehaiIraiImport.Enabled = false;
            }
            else if (gamenMode == GAMEN_MODE.SAIBAN_ZUMI)
            {
                //mode
                Cmb_SeihinKbn.Enabled = true;
                Cmb_Bunsho.Enabled = true;
                Lay_Sakuban.Enabled = true;
                Txt_Sakuban.Enabled = false;
                Txt_Magoban.Enabled = false;
                Btn_SakubanDaicho.Enabled = false;
                Btn_Saiban.Enabled = false;
                Txt_ShijishoNoYobidashi.Enabled = true;
                Btn_ShijishoNoYobidashi.Enabled = true;
                //指示書明細1行目
                Txt_HakkoName.Enabled = true;
                Txt_HakkoRiyu.Enabled = true;
                Txt_KanrenShijishoNo1.Enabled = true;
                Txt_KanrenShijishoNo2.Enabled = true;
                Txt_KanrenShijishoNo3.Enabled = true;
                Txt_Jisshi.Enabled = true;
                Cmb_BadCode.Enabled = true;
                Cmb_MailHaishinGroup.Enabled = true;
                Chk_MaileHaishin.Enabled = true;
                Txt_BuhinhyoNo.Enabled = true;
                Lay_GenzuTeisei.Enabled = true;
                Txt_Biko.Enabled = true;
                Txt_Tokki.Enabled = true;
                //見積明細
                Lay_Daisu.Enabled = true;
                Date_KiboNoki.Enabled = true;
                Lay_Haifusaki.Enabled = true;
                Chk_MaileHaishin.Enabled = true;
                Txt_Katashiki.Enabled = true;
                Txt_View_Katashiki.Enabled = true;
                Txt_Nonyusaki.Enabled = true;
                Lay_Center.Enabled = true;
                Btn_TehaiIraiImport.Enabled = true;

                //指示書明細
                EnabledShijishoMaisaiSpread(false);

                //button
                Btn_PreviewPDF.Enabled = true;
                Btn_TempSave.Enabled = true;
                Btn_Regist.Enabled = true;
                Btn_CopyRequest.Enabled = false;
                Btn_OutputCsv.Enabled = true;
                Btn_ImportCSV.Enabled = true;
                Btn_ImportShijishoExcel.Enabled = true;
                Btn_TehaiIraiImport.Enabled = true;
                
            }
            else if (gamenMode == GAMEN_MODE.TOUROKU_ZUMI)
            {

                //mode
                Cmb_SeihinKbn.Enabled = false;
                Cmb_Bunsho.Enabled = false;
                Lay_Sakuban.Enabled = false;
                //指示書明細1行目
                Txt_HakkoName.Enabled = false;
                Txt_HakkoRiyu.Enabled = false;
                Txt_KanrenShijishoNo1.Enabled = false;
                Txt_KanrenShijishoNo2.Enabled = false;
                Txt_KanrenShijishoNo3.Enabled = false;
                Txt_Jisshi.Enabled = false;
                Cmb_BadCode.Enabled = false;
                Cmb_MailHaishinGroup.Enabled = false;
                Chk_MaileHaishin.Enabled = false;
                Txt_BuhinhyoNo.Enabled = false;
                Lay_GenzuTeisei.Enabled = false;
                Txt_Biko.Enabled = false;
                Txt_Tokki.Enabled = false;

                //見積明細
                Lay_Daisu.Enabled = false;
                Date_KiboNoki.Enabled = false;
                Lay_Haifusaki.Enabled = false;
                Txt_Katashiki.Enabled = false;
                Txt_View_Katashiki.Enabled = false;
                Txt_Nonyusaki.Enabled = false;
                Lay_Center.Enabled = false;
                //指示書明細
                EnabledShijishoMaisaiSpread(true);
                //button
                Btn_PreviewPDF.Enabled = true;
                Btn_TempSave.Enabled = false;
                Btn_Regist.Enabled = false;
                // Once registered, copying is on whatever the registration status code is, unlike
                // the reference-mode rule above.
                Btn_CopyRequest.Enabled = true;
                Btn_OutputCsv.Enabled = true;
                Btn_ImportCSV.Enabled = false;
                Btn_ImportShijishoExcel.Enabled = false;

            }
            else if (gamenMode == GAMEN_MODE.SHOUNIN_CHU || gamenMode == GAMEN_MODE.SHOUNIN_ZUMI)
            {
                //mode
                Cmb_SeihinKbn.Enabled = false;
                Cmb_Bunsho.Enabled = false;
                Lay_Sakuban.Enabled = false;
                //指示書明細1行目
                Txt_HakkoName.Enabled = false;
                Txt_HakkoRiyu.Enabled = false;
                Txt_KanrenShijishoNo1.Enabled = false;
                Txt_KanrenShijishoNo2.Enabled = false;
                Txt_KanrenShijishoNo3.Enabled = false;
                Txt_Jisshi.Enabled = false;
                Cmb_BadCode.Enabled = false;
                Cmb_MailHaishinGroup.Enabled = false;
                Chk_MaileHaishin.Enabled = false;
                Txt_BuhinhyoNo.Enabled = false;
                Lay_GenzuTeisei.Enabled = false;
                Txt_Biko.Enabled = false;
                Txt_Tokki.Enabled = false;

                //見積明細
                Lay_Daisu.Enabled = false;
                Date_KiboNoki.Enabled = false;
                Lay_Haifusaki.Enabled = false;
                Txt_Katashiki.Enabled = false;
                Txt_View_Katashiki.Enabled = false;
                Txt_Nonyusaki.Enabled = false;
                // The approval modes turn off Lay_Center_Left and the row add and delete controls
                // one by one, where the other locked modes turn off Lay_Center as a whole.
                Lay_Center_Left.Enabled = false;
                Btn_AddRow.Enabled = false;
                Btn_DelLastRow.Enabled = false;
                Lbl_RowAddDel.Enabled = false;
                Btn_TehaiIraiImport.Enabled = false;

                //指示書明細
                EnabledShijishoMaisaiSpread(true);
                //button
                Btn_PreviewPDF.Enabled = true;
                Btn_TempSave.Enabled = false;
                Btn_Regist.Enabled = false;
                Btn_CopyRequest.Enabled = true;
                Btn_OutputCsv.Enabled = true;
                Btn_ImportCSV.Enabled = false;
                Btn_ImportShijishoExcel.Enabled = false;
            }

            //メールを配信する、のチェックが外れたら、配信しないメッセージを表示する。
            Lbl_MaileHaishinMessage.LabelTypeId = Chk_MaileHaishin.Checked ? LabelId.None : LabelId.label812;

            //特記事項は特殊な入力の仕方もあるので、コントロールの有効状態に関わらず参照可能とする。
            if (Txt_Tokki.Enabled)
            {
                Txt_Tokki.ReadOnly = false;
            }
            else
            {
                // A disabled Txt_Tokki is switched back on but made read-only, so in every mode
                // that locks it the user can still select and scroll its text but not change it.
                Txt_Tokki.Enabled = true;
                Txt_Tokki.ReadOnly = true;
            }
        }

        /// <summary>
        /// 指示書画面モードの更新を行い、画面モードの取得を行う関数
        /// </summary>
        private void SetGamenMode()
        {
            //登録済かどうかを判断
            bool isTouroku = "2".Equals(tourokuStatusCD);
            //チェックアウトかどうかを判断
            bool isCheckOuted = CommonConst.ON.Equals(isCheckOut);

            // The checks run in a fixed order: read-only access wins over everything, then the
            // numbering flag, then registration, then approval status.
            if (isAccessReadOnly())
            {
                //参照モードで参照画面を開いた場合
                gamenMode = GAMEN_MODE.SANSHO;
            }
            else if (!isSaiban)
            {
                //採番以降ではない場合
                gamenMode = GAMEN_MODE.SHOKI_HYOUJI;
            }
            else if (!isTouroku)
            {
                // A sheet that has been numbered but not registered can be edited only while it is
                // checked out; otherwise it falls back to initial display. For example, isSaiban
                // true, status "1" and no checkout give SHOKI_HYOUJI.
                gamenMode = isCheckOuted ? GAMEN_MODE.SAIBAN_ZUMI : GAMEN_MODE.SHOKI_HYOUJI;
            }
            else //isTouroku = true;
            {
                // For a registered sheet the approval code decides first. "2" gives approved and
                // "1" gives in approval, whatever the checkout state.
                switch (shoninStatusCD)
                {
                    case "2":
                        gamenMode = GAMEN_MODE.SHOUNIN_ZUMI;
                        break;
                    case "1":
                        gamenMode = GAMEN_MODE.SHOUNIN_CHU;
                        break;
                    default:
                        // Any other approval code means not yet in approval. Checkout then reopens
                        // editing as SAIBAN_ZUMI, and without it the mode is TOUROKU_ZUMI.
                        gamenMode = isCheckOuted ? GAMEN_MODE.SAIBAN_ZUMI : GAMEN_MODE.TOUROKU_ZUMI;
                        break;
                }
            }
        }

        /// <summary>
        /// 作番台帳表示ボタンVの処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_SakubanDaicho_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the ledger display is shown through ShowException, so it does
                // not escape the click event.
                fnc.DispSakubanDaicho();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        public void DoSaiban()
        {
            // Starts numbering the same way a click would, passing Btn_Saiban as sender and a new
            // EventArgs, so code outside the button can trigger it.
            Saiban_ClickAsync(Btn_Saiban, new EventArgs());
        }

        //仕様書取込時取込終了後の処理
        public void ImportSiyo(string warningOKFlg, string sakuban, string iraitanto, string iraitantocode, string iraiday, string eigyoshocode,
                                        string uriagetuki, string bkname, string seqno, string tistatus)
        {
            // The request carries the current instruction number and sub-number from the form plus
            // the import values passed in. warningOKFlg tells the server whether a warning has
            // already been accepted.
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = WebAPIDefine.CommonController;
                req.ProcId = ProcDefine.GP0002A;
                req.ProcName = DmsLanguage.GetText(LabelId.label516);
                req.SetParams(ReqParams.ProcType.ToString(), PROC_TYPE.SIYO_IMPORT.ToString());
                req.SetParams(REQ_SHIJI.ShijishoNo.ToString(), Lbl_ShijishoNo.Text);
                req.SetParams(REQ_SHIJI.Sakuban.ToString(), sakuban);
                req.SetParams(REQ_SHIJI.Magoban.ToString(), Txt_Magoban.Text);
                req.SetParams(REQ_SHIJI.IraiTanto.ToString(), iraitanto);
                req.SetParams(REQ_SHIJI.IraiTantoCode.ToString(), iraitantocode);
                req.SetParams(REQ_SHIJI.IraiDate.ToString(),
                    DateTime.Parse(iraiday).ToString("yyyyMMdd"));
                req.SetParams(REQ_SHIJI.EigyoshoCode.ToString(), eigyoshocode);
                req.SetParams(REQ_SHIJI.UriageTuki.ToString(), uriagetuki);
                req.SetParams(REQ_SHIJI.BkName.ToString(), bkname);
                req.SetParams(REQ_SHIJI.SeqNo.ToString(), seqno);
                req.SetParams(REQ_SHIJI.WarningOKFlg.ToString(), warningOKFlg);
                req.SetParams(REQ_SHIJI.Status.ToString(), tistatus);//手配依頼 discardrevise 
                req.SetParams(REQ_SHIJI.DATA_KBN, DataKbn);
                Task<bool> result = req.DoPostAsync(false, "");
                // Reading Result blocks until the post completes, and the reply is examined only
                // when it yields true. Otherwise the method ends without a message.
                if (result.Result)
                {
                    // On the QS0001 warning, answering Yes sends the same request again with
                    // warningOKFlg "1". The result is handled entirely by that nested call, and
                    // answering No ends the import.
                    if (req.ResMessageId.Equals("QS0001"))
                    {
                        if (System.Windows.Forms.DialogResult.Yes ==
                            DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs))
                        {
                            this.ImportSiyo("1", sakuban, iraitanto, iraitantocode, iraiday, eigyoshocode,
                                                uriagetuki, bkname, seqno, tistatus);
                        }
                    }
                    else if (req.ResMessageId.Equals("E0042"))
                    {
                        // E0042 is shown with one argument built from two label texts joined by a
                        // Japanese comma.
                        string Item = DmsLanguage.GetText(LabelId.label514) + "、"　//部品表売上月
                                        + DmsLanguage.GetText(LabelId.label515); //部品表バージョンNo
                        DMSMessageBox.ShowMessage(req.ResMessageId, new string[] { Item });
                    }
                    else if (!String.IsNullOrWhiteSpace(req.ResMessageId) && !req.ResMessageId.Equals("QP0001") && !req.ResMessageId.Equals("QP0003"))
                    {
                        // Any other non-blank message ID apart from QP0001 and QP0003 is shown as
                        // returned, and nothing is loaded.
                        DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                    }
                    else //成功
                    {
                        // Reached when the message ID is blank or whitespace, or is QP0001 or
                        // QP0003. The rows are deserialized before the confirmation, so answering
                        // No below discards them and leaves the grid as it was.
                        DataTable dtResult = req.DeserializeObject<DataTable>((REQ_SHIJI.OrderMeisai).ToString());

                        // These two IDs ask the user to confirm; anything but Yes returns before
                        // the grid or the sequence number changes.
                        if (req.ResMessageId.Equals("QP0001") || req.ResMessageId.Equals("QP0003"))
                        {
                            //依頼種別を反映しますか？
                            if (!(System.Windows.Forms.DialogResult.Yes ==
                                    DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs)))
                            {
                                return;
                            }
                        }

                        // When no table comes back, the success message and the refresh steps
                        // after this block still run against the existing grid.
                        if (dtResult != null)
                        {
                            //必要な情報を足します。
                            ComplementMeisaiTable(dtResult);
                            // Each returned row is marked as a new, undeleted, not-cancelled line
                            // that belongs to the current header record.
                            for (int i = 0; i < dtResult.Rows.Count; i++)
                            {
                                DataRow row = dtResult.Rows[i];
                                //ヘッダーから指示書情報を復元
                                row[TBW_SHIJISHO_MEISAI.RECORD_ID.ToString()] = recordIdShijishoHeader;
                                // Detail numbers start from 1 in row order; for example, the third
                                // row gets "3".
                                row[TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = (i + 1).ToString();
                                row[TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString()] = "0";//行削除フラグ
                                row[TBW_SHIJISHO_MEISAI.ROW_ADD_FLG.ToString()] = "1";      //行追加フラグ
                                row[SHIJISHO_MEISAI.ROW_ADD_FLG_VIEW.ToString()] = "*";      //行追加フラグ
                                row[TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString()] = "0"; //手配取消フラグ
                                // The screen sort key is 100000 plus the row index, so the first
                                // row gets 100000 and the third 100002.
                                row[SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()] = i + 100000;


                                //図番情報取得フラグを未取得にする
                                row[SHIJISHO_MEISAI.ZUBAN_INFO_GET_FLG.ToString()]
                                    = "0";
                                // The length check protects the Substring calls at index 7. The
                                // split is applied only when ZUBAN is exactly eight characters
                                // long and its first and eighth characters pass IsAlphabet; any
                                // other value is left as it is.
                                if (!"".Equals(row["ZUBAN"].ToString()) && row["ZUBAN"].ToString().Length > 7)
                                {
                                    string zubanTrim = row["ZUBAN"].ToString().Substring(0, 1);
                                    string zSagyou = row["ZUBAN"].ToString().Substring(7, 1);
                                    Char cZubanTrim = zubanTrim[0];
                                    Char cZSagyou = zSagyou[0];
                                    if (row["ZUBAN"].ToString().Length == 8 &&
                                            IsAlphabet(cZubanTrim) && IsAlphabet(cZSagyou))
                                    {
                                        // The eighth character always moves to SAGYO. With "-" in
                                        // the seventh place, "A12345-B" becomes ZUBAN "A12345" and
                                        // SAGYO "B"; without it, "A123456B" becomes ZUBAN
                                        // "A123456" and SAGYO "B".
                                        if ("-".Equals(row["ZUBAN"].ToString().Substring(6, 1)))
                                        {
                                            row["SAGYO"] = row["ZUBAN"].ToString().Substring(7, 1);
                                            row["ZUBAN"] = row["ZUBAN"].ToString().Substring(0, 6);
                                        }
                                        else
                                        {
                                            row["SAGYO"] = row["ZUBAN"].ToString().Substring(7, 1);
                                            row["ZUBAN"] = row["ZUBAN"].ToString().Substring(0, 7);
                                        }
                                    }
                                }
                                // Rows whose uchisu_flg is "1" have column A wrapped in
                                // parentheses, so "3" becomes "(3)".
                                if (row["uchisu_flg"].ToString().Equals("1"))
                                {
                                    row["A"] = "(" + row["A"].ToString() + ")";
                                }
                            }

                            // The rebuilt table goes through fnc.SetKouban before binding, and the
                            // sequence number used for the import is kept in Txt_Tehaiseqno.
                            Spr_ShijishoMeisai.DataSource = fnc.SetKouban(dtResult);
                            Txt_Tehaiseqno.Text = seqno;
                        }
                        // The completion message is shown after every successful reply, whether or
                        // not rows came back. The grid state, changed-value handling, row colours
                        // and the delete-last-row button are then refreshed.
                        DMSMessageBox.ShowMessage("I0001", new string[] { req.ProcName });
                        this.EnabledShijishoMaisaiSpread(false);
                        ChangeValue();
                        ChangeBackColorMaisaiSpread();
                        //判定ボタンの活性化不活性化
                        EnableJudgeBtn_DelLastRow();
                    }
                }
            }
        }

        /// <summary>
        /// 文字確認
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static bool IsAlphabet(char c)
        {
            // Returns true when c falls in the ordinal range 'A' through 'z' inclusive. Digits,
            // '-' and non-ASCII characters give false.
            return ((c >= 'A' && c <= 'z') == true);
        }
    }
}
