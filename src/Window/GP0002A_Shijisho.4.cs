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
                // In reference mode, copying is offered only for documents whose registration
                // status is "2", which matches the registered check in SetGamenMode.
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
                Txt_Sakuban.Enabled = true;
                Txt_Magoban.Enabled = true;
                Btn_SakubanDaicho.Enabled = true;
                Btn_Saiban.Enabled = true;
                // Before a number has been assigned, document numbers cannot be looked up; the
                // lookup becomes available only once the document is numbered.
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
                // After numbering, the work number, sub number and the numbering button are frozen
                // so the assigned number cannot be edited or assigned a second time.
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
                // Under approval, only the left part of the centre area is disabled together with
                // the row add and delete controls, whereas the other locked modes disable the
                // whole Lay_Center.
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
                // When the mode leaves the field enabled, ReadOnly must be reset here, because an
                // earlier pass through the else branch may have left it set to true.
                Txt_Tokki.ReadOnly = false;
            }
            else
            {
                // A disabled text box cannot be scrolled or selected, so the special-notes field
                // is instead kept enabled but read-only whenever the mode would disable it, which
                // lets its content be viewed in every mode.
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
            bool isCheckOuted = "1".Equals(isCheckOut);

            // Read-only access is tested first, so it overrides every numbering, registration and
            // approval state below.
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
                // Before registration, a numbered document becomes editable only while it is
                // checked out; without a checkout it falls back to the initial-display mode, so
                // numbering alone never unlocks the fields.
                gamenMode = isCheckOuted ? GAMEN_MODE.SAIBAN_ZUMI : GAMEN_MODE.SHOKI_HYOUJI;
            }
            else //isTouroku = true;
            {
                // Approval status outranks the checkout flag: "2" gives approved and "1" gives
                // under approval, and both lock the screen however isCheckOut is set.
                switch (shoninStatusCD)
                {
                    case "2":
                        gamenMode = GAMEN_MODE.SHOUNIN_ZUMI;
                        break;
                    case "1":
                        gamenMode = GAMEN_MODE.SHOUNIN_CHU;
                        break;
                    default:
                        // A registered document that is neither under approval nor approved can be
                        // edited again only while checked out; otherwise it stays in the
                        // read-mostly registered mode.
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
                fnc.DispSakubanDaicho();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Lets other code start numbering as if the numbering button had been clicked, so the same
        /// checks and confirmations run.
        /// </summary>
        public void DoSaiban()
        {
            Btn_Saiban_Click(Btn_Saiban, new EventArgs());
        }

        /// <summary>
        /// 採番ボタンV処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Saiban_Click(object sender, EventArgs e)
        {
            // Input validation runs before any server call, so an invalid screen never reaches
            // numbering.
            if (!CheckIsError())
            {
                //Spread後、入力チェック
                return;
            }

            bool isConfirmShoninCancel = false;
            // If the document is currently under approval, the user must confirm cancelling that
            // approval first; the resulting flag is sent to the server as calledFromSyonin.
            if (SHIJISHO_SHONIN_STATUS.SHONIN_CHU.Equals(shoninStatusCD))
            {
                if (DMSMessageBox.ShowMessage("QP0006", new string[] { }) == DialogResult.No) 
                {
                    return;
                }
                // Because of the "true ||" this value is always true whenever this branch is
                // reached.
                isConfirmShoninCancel = true || string.IsNullOrEmpty(recordIdShijishoHeader);
            }

            //指示書ヘッダ情報取得
            DataTable shijishoInfoRow;
            using (DmsWebRequest reqShijishoInfoGet = new DmsWebRequest(this))
            {
                reqShijishoInfoGet.WebAPI = WebAPIDefine.TBW_SHIJISHO_HEADERController;
                reqShijishoInfoGet.MethodName = HttpMethodName.Get;

                //基本パラメータ
                reqShijishoInfoGet.ProcId = ProcDefine.GP0002A;
                reqShijishoInfoGet.ProcName = DmsLanguage.GetText(LabelId.label588);
                //パラメータ
                reqShijishoInfoGet.SetParams(TBW_SHIJISHO_HEADER.RECORD_ID.ToString(), recordIdShijishoHeader);
                //API実行
                if (await reqShijishoInfoGet.DoPostAsync(false, ""))
                {
                    //登録中のエラーチェック
                    if (isErrorTourokuChu((bool)reqShijishoInfoGet.ResponseData, isConfirmShoninCancel))
                    {
                        return;
                    }

                    if (reqShijishoInfoGet.DataTableContainsKey("shijisho_info"))
                    {
                        shijishoInfoRow = reqShijishoInfoGet.DeserializeObject<System.Data.DataTable>("shijisho_info");
                    }
                    else
                    {
                        shijishoInfoRow = new DataTable();
                    }
                }
                else
                {
                    return;
                }
            }

            // These four header values are copied into the filter only when the server returns a
            // row; with an empty table the earlier filter values stay in place.
            if (shijishoInfoRow.Rows.Count > 0)
            {
                //REQ.指示内訳No
                filterString[SHIJISHO_HEADER.SHIJISHO_NAIYAKU_NO.ToString()] = shijishoInfoRow.Rows[0][TBW_SHIJISHO_HEADER.SHIJISHO_NAIYAKU_NO.ToString()].ToString();
                //REQ.指示納期
                filterString[SHIJISHO_HEADER.SHIJISHO_NOUKI.ToString()] = shijishoInfoRow.Rows[0][TBW_SHIJISHO_HEADER.SHIJISHO_NOUKI.ToString()].ToString();
                //REQ.見積として使用された回数
                filterString[SHIJISHO_HEADER.MITSUMORI_USE_COUNT.ToString()] = shijishoInfoRow.Rows[0][TBW_SHIJISHO_HEADER.MITSUMORI_USE_COUNT.ToString()].ToString();
                //REQ.見積が改訂されたかどうか
                filterString[SHIJISHO_HEADER.MITSUMORI_KAITEI_FLG.ToString()] = shijishoInfoRow.Rows[0][TBW_SHIJISHO_HEADER.MITSUMORI_KAITEI_FLG.ToString()].ToString();
            }

            //指示書明細チェック実行
            if (!ManageShijishoMeisaiCheck(shijishoInfoRow, tourokuStatusCD, kezuChgTanto, kezuChgTantoCode))
            {
                return;
            }

            //指示書情報取得
            this.Btn_Saiban.Enabled = false;
            try
            {
                using (DmsWebRequest reqCount = new DmsWebRequest(this))
                {
                    reqCount.WebAPI = WebAPIDefine.TBW_SHIJISHO_HEADERController;
                    reqCount.MethodName = HttpMethodName.Put;
                    //基本パラメータ
                    reqCount.ProcId = ProcDefine.GP0002A;
                    reqCount.ProcName = DmsLanguage.GetText(LabelId.label659);
                    //パラメータ
                    filterString.Remove("SHIJISHOS_NO");

                    reqCount.SetParams(TBW_SHIJISHO_HEADER.RECORD_ID.ToString(), recordIdShijishoHeader);
                    reqCount.SetParams(TBW_SHIJISHO_HEADER.SAIBAN_KEI.ToString(), ConstValueParking.SAIBAN_KEI.P.ToString());
                    reqCount.SetParams(TBW_SHIJISHO_HEADER.SHUKKA_DATE.ToString(), 
                        DmsDate1.JisseiDate());
                    string value = ((int)ShijishoCommonFunc.PROC_TYPE.SAIBAN_CL).ToString();
                    reqCount.SetParams(ReqParams.ProcType.ToString(), value);
                    reqCount.SetParams(TBW_SHIJISHO_HEADER.SAIBAN_BUMON.ToString(), kezuChgBumon);
                    // This reads row 0 without checking the row count, so an empty header table
                    // from the fetch above throws at this point.
                    reqCount.SetParams(TBW_SHIJISHO_HEADER.RT_COUNT.ToString(), shijishoInfoRow.Rows[0][TBW_SHIJISHO_HEADER.RT_COUNT.ToString()].ToString());
                    reqCount.SetParams(TBW_SHIJISHO_HEADER.OPT_COUNT.ToString(), shijishoInfoRow.Rows[0][TBW_SHIJISHO_HEADER.OPT_COUNT.ToString()].ToString());
                    reqCount.SetParams("calledFromSyonin", isConfirmShoninCancel.ToString());
                    //API実行
                    if (await reqCount.DoPostAsync(false, ""))
                    {
                        //メッセージがあったら、警告を表示して処理中断
                        if (!string.IsNullOrEmpty(reqCount.ResMessageId))
                        {
                            //採番中の場合
                            if (reqCount.ResMessageId == "QP0007")
                            {
                                if (DMSMessageBox.ShowMessage(reqCount.ResMessageId, reqCount.ResMessageArgs) == DialogResult.No)
                                {
                                    return;
                                }

                                //再度レコード取得
                                using (DmsWebRequest reqShijishoInfoGet2 = new DmsWebRequest(this))
                                {
                                    reqShijishoInfoGet2.WebAPI = WebAPIDefine.TBW_SHIJISHO_HEADERController;
                                    reqShijishoInfoGet2.MethodName = HttpMethodName.Get;

                                    //基本パラメータ
                                    reqShijishoInfoGet2.ProcId = ProcDefine.GP0002A;
                                    reqShijishoInfoGet2.ProcName = DmsLanguage.GetText(LabelId.label588);
                                    //パラメータ
                                    reqShijishoInfoGet2.SetParams(TBW_SHIJISHO_HEADER.RECORD_ID.ToString(), recordIdShijishoHeader);
                                    //API実行
                                    if (await reqShijishoInfoGet2.DoPostAsync(false, ""))
                                    {
                                        if (reqShijishoInfoGet2.DataTableContainsKey("shijisho_info"))
                                        {
                                            shijishoInfoRow = reqShijishoInfoGet2.DeserializeObject<System.Data.DataTable>("shijisho_info");
                                        }
                                        else
                                        {
                                            shijishoInfoRow = new DataTable();
                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }


                                //指示書明細チェック実行
                                if (!ManageShijishoMeisaiCheck(shijishoInfoRow, tourokuStatusCD, kezuChgTanto, kezuChgTantoCode))
                                {
                                    return;
                                }

                                this.isExecSaiban = true;
                                // This recursive call is not awaited, so the finally block below
                                // re-enables the button while the nested numbering is still
                                // running.
                                Btn_Saiban_Click(sender, e);
                            }
                            else if (reqCount.ResMessageId == ResMessageIds.MSG_E0033)
                            {
                                return;
                            }
                            else if (reqCount.ResMessageId == ResMessageIds.MSG_QS0010)
                            {
                                if (DMSMessageBox.ShowMessage(reqCount.ResMessageId, reqCount.ResMessageArgs) == DialogResult.Yes)
                                    this.isExecSaiban = true;
                            }
                            else if ("ES0011" == reqCount.ResMessageId)
                            {
                                //採番中にエラーの場合、再度リロードを行い、誰か先に採番していないか確認する
                                executeSearchShijishoHeader(recordIdShijishoHeader);
                                isNeedExecSearch = true;
                                DMSMessageBox.ShowMessage("I0032", new string[] { background_messege });
                            }
                            else
                            {
                                DMSMessageBox.ShowMessage(reqCount.ResMessageId, reqCount.ResMessageArgs);
                                return;
                            }         
                        }
                        else
                        {
                            //編集画面の状態を採番済に変更する
                            isSaiban = true;
                            //担当者、採番日、指示書No、作番台帳の更新を行う
                            shijishoNo = reqCount.GetResultsData<string>(TBW_SHIJISHO_HEADER.SHIJISHOS_NO.ToString());
                            filterString["SHIJISHOS_NO"] = shijishoNo;
                            Lbl_ShijishoNo.Text = shijishoNo;
                            Txt_Magoban.Text = reqCount.GetResultsData<string>(TBW_SHIJISHO_HEADER.MAGOBAN_NO.ToString());
                            Txt_Sakuban.Text = reqCount.GetResultsData<string>(TBW_SAKUBAN_DAICHO.SAKUBAN.ToString());

                            // The mode has to be recomputed only after isSaiban is set, and the
                            // controls are enabled only after the mode is set, so these two calls
                            // must stay in this order.
                            SetGamenMode();
                            SetEnabledGamen();

                            isAccessTourokuZumi = string.Equals(TOUROKU_STATUS.TOUROKUZUMI, reqCount.GetResultsData<string>(TBW_SHIJISHO_HEADER.TOUROKU_STATUS.ToString()));

                            //一覧の更新
                            executeSearchShijisho(0);

                            // After numbering succeeds, the screen is no longer treated as opened
                            // for reference only.
                            isAccessRead = false;
                        }

                        //処理が完了したら、振替先沖担当者エリアにフォーカスを寄せる
                        Lay_Haifusaki.Focus();
                    }
                }
            }
            finally
            {
                this.Btn_Saiban.Enabled = true;
            }
                   
        }

        /// <summary>
        /// 指示書No呼出O 指示書ボタン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_ShijishoNoYobidashi_Click(object sender, EventArgs e)
        {
            // Hyphens are removed so a number typed in its displayed, hyphenated form still
            // matches, and the cleaned text is also what gets opened.
            Txt_ShijishoNoYobidashi.Text = Txt_ShijishoNoYobidashi.Text.Replace("-", "");

            using (DmsWebRequest reqShoninstatus = new DmsWebRequest(this))
            {
                reqShoninstatus.WebAPI = WebAPIDefine.TBW_SHIJISHO_HEADERController;
                reqShoninstatus.MethodName = HttpMethodName.Get;

                //基本パラメータ
                reqShoninstatus.ProcId = ProcDefine.GP0002A;
                reqShoninstatus.ProcName = DmsLanguage.GetText(LabelId.label655);
                //パラメータ
                reqShoninstatus.SetParams("shiji_no", Txt_ShijishoNoYobidashi.Text);
                reqShoninstatus.SetParams("proc_type", "SEARCH_SHIJISHO");

                //API実行
                await reqShoninstatus.DoPostAsync();

                // The result of DoPostAsync is ignored here, so the count is read even when the
                // request failed.
                int mainSearchedCount = reqShoninstatus.GetResultsData<int>("COUNT");

                if (mainSearchedCount != 0)
                {
                    MstCommon.GamenIn.Add(MST_GAMEN_IN.SHIJISHO_NO, Txt_ShijishoNoYobidashi.Text);
                    //企業システムから参照中に指示書Noを変更した時、管理フラグが参照であれば指示書を切替える(最新を取得する)
                    if (DmsParentForm != null) ((WindowMasterParking)DmsParentForm).OpenShijisho(Txt_ShijishoNoYobidashi.Text);
                    
                }
                else
                {
                    //上記SQLで取ってこれない場合には、指示書Noが無い。
                    DMSMessageBox.ShowMessage("E0009", new string[] { DmsLanguage.GetText20Length(LabelId.label504) });
                }
            }
        }

        /// <summary>
        /// 手配依頼IN処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_TehaiIraiImport_Click(object sender, EventArgs e)
        {
            // The cached specification data is cleared before a new ordering-request import so
            // stale results are not reused.
            ShijishoCommonFunc.CleanSiyoCache();

            DataTable dtResult = null;
            var Req = AsRequest_TehaiInInit(PROC_TYPE.SIYO_IMPORT);
            using (DmsWebRequestAsync asyncReq = new DmsWebRequestAsync(this))
            {
                // A status of 0 means success; the fetched table is held only in a local variable
                // here.
                int status = await asyncReq.DoPostAsync(Req, false);
                if (status == 0)
                {
                    dtResult = asyncReq.GetResultsData<DataTable>((NugJigCls.ResponseResults.REQ_NugJag + "").ToString());
                }
            }
        }

        //仕様書取込時取込終了後の処理
        public void ImportSiyo(string warningOKFlg, string sakuban, string iraitanto, string iraitantocode, string iraiday, string eigyoshocode,
                                        string uriagetuki, string bkname, string seqno, string tistatus)
        {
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
                req.SetParams(REQ_SHIJI.Status.ToString(), tistatus);//手配依頼 discardrevise 
                req.SetParams(REQ_SHIJI.DATA_KBN, DataKbn);
                // The call blocks on .Result on the UI thread, so the window does not respond
                // until the server returns.
                Task<bool> result = req.DoPostAsync(false, "");
                if (result.Result)
                {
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
                        string Item = DmsLanguage.GetText(LabelId.label514) + "、"　//部品表売上月
                                        + DmsLanguage.GetText(LabelId.label515); //部品表バージョンNo
                        DMSMessageBox.ShowMessage(req.ResMessageId, new string[] { Item });
                    }
                    else if (!String.IsNullOrWhiteSpace(req.ResMessageId) && !req.ResMessageId.Equals("QP0001") && !req.ResMessageId.Equals("QP0003"))
                    {
                        DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                    }
                    else //成功
                    {
                        DataTable dtResult = req.DeserializeObject<DataTable>((REQ_SHIJI.OrderMeisai).ToString());

                        // QP0001 and QP0003 are treated as success, but the user must still
                        // confirm before the rows are applied; answering No discards the import.
                        if (req.ResMessageId.Equals("QP0001") || req.ResMessageId.Equals("QP0003"))
                        {
                            //依頼種別を反映しますか？
                            if (!(System.Windows.Forms.DialogResult.Yes ==
                                    DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs)))
                            {
                                return;
                            }
                        }

                        if (dtResult != null)
                        {
                            //必要な情報を足します。
                            ComplementMeisaiTable(dtResult);
                            for (int i = 0; i < dtResult.Rows.Count; i++)
                            {
                                DataRow row = dtResult.Rows[i];
                                //ヘッダーから指示書情報を復元
                                row[TBW_SHIJISHO_MEISAI.RECORD_ID.ToString()] = recordIdShijishoHeader;
                                row[TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = (i + 1).ToString();
                                row[TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString()] = "0";//行削除フラグ
                                row[TBW_SHIJISHO_MEISAI.ROW_ADD_FLG.ToString()] = "1";      //行追加フラグ
                                row[SHIJISHO_MEISAI.ROW_ADD_FLG_VIEW.ToString()] = "*";      //行追加フラグ
                                row[TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString()] = "0"; //手配取消フラグ
                                // The screen sort key starts at 100000, so imported rows sort
                                // after rows keyed below that; for example row i=2 gets 100002.
                                row[SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()] = i + 100000;


                                //図番情報取得フラグを未取得にする
                                row[SHIJISHO_MEISAI.ZUBAN_INFO_GET_FLG.ToString()]
                                    = "0";
                                // An 8-character drawing number whose first and eighth characters
                                // are letters is split: the eighth character becomes the work
                                // code, and the number is cut to 6 characters if the seventh is
                                // "-", otherwise to 7. For example "AB12-3-X" gives ZUBAN "AB12-3"
                                // and SAGYO "X".
                                if (!"".Equals(row["ZUBAN"].ToString()) && row["ZUBAN"].ToString().Length > 7)
                                {
                                    string zubanTrim = row["ZUBAN"].ToString().Substring(0, 1);
                                    string zSagyou = row["ZUBAN"].ToString().Substring(7, 1);
                                    Char cZubanTrim = zubanTrim[0];
                                    Char cZSagyou = zSagyou[0];
                                    if (row["ZUBAN"].ToString().Length == 8 &&
                                            IsAlphabet(cZubanTrim) && IsAlphabet(cZSagyou))
                                    {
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
                                // Rows flagged with uchisu_flg "1" have their A value shown in
                                // parentheses.
                                if (row["uchisu_flg"].ToString().Equals("1"))
                                {
                                    row["A"] = "(" + row["A"].ToString() + ")";
                                }
                            }

                            // SetKouban is applied before binding, so the grid shows the numbered
                            // result and not the raw table.
                            Spr_ShijishoMeisai.DataSource = fnc.SetKouban(dtResult);
                            Txt_Tehaiseqno.Text = seqno;
                        }
                        DMSMessageBox.ShowMessage("I0001", new string[] { req.ProcName });
                        // After an import the detail grid is unlocked and its values, colours and
                        // delete button state are refreshed to match the new rows.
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
            // The range 'A'..'z' also includes the six ASCII symbols that lie between 'Z' and 'a'.
            return ((c >= 'A' && c <= 'z') == true);
        }

        /// <summary>
        /// PDFプレビューボタンV処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_PreviewPDF_Click(object sender, EventArgs e)
        {
            using (DmsWebRequest reqPdfPreview = new DmsWebRequest(this))
            {
                reqPdfPreview.ProcId = ProcDefine.GP0002A;
                reqPdfPreview.WebAPI = WebAPIDefine.CommonController;
                reqPdfPreview.ProcName = DmsLanguage.GetText(LabelId.label192);
                reqPdfPreview.SetParams(ReqParams.ProcType.ToString(), ((int)ShijishoCommonFunc.PROC_TYPE.PDFPREVIEW).ToString());
                reqPdfPreview.SetParams(TBW_SHIJISHO_HEADER.RECORD_ID.ToString(), recordIdShijishoHeader);
                reqPdfPreview.SetParams(TBW_SHIJISHO_HEADER.LOGIN_NM.ToString(), UserInfo.GetLoginUserName());
                // The preview is generated on the server; the client only runs the returned export
                // definition, and only when no message id comes back.
                if (await reqPdfPreview.DoPostAsync())
                {
                    if (string.IsNullOrEmpty(reqPdfPreview.ResMessageId))
                    {
                        //PDF格納バッチ定義取得
                        CommonExport.ExecFormControlReportExport(reqPdfPreview.GetResultsData<dynamic>(ReqParams.FormControlExportReport));
                    }
                    else
                    {
                        DMSMessageBox.ShowMessage(reqPdfPreview.ResMessageId, reqPdfPreview.ResMessageArgs);
                    }
                }
            }
        }

        /// <summary>
        /// 一時保存ボタンV処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_TempSave_Click(object sender, EventArgs e)
        {
            if (!CheckIsError())
            {
                //Spread後、入力チェック
                return;
            }
            //一時保存前に各種判定を実施（指示書、削除）
            bool ret = JudgeForDelTempSave(tourokuStatusCD,tintai_shabanDel);
            if (ret == false) { return; }

            //指示書情報取得
            using (DmsWebRequest reqShijishoInfoGet = new DmsWebRequest(this))
            {
                reqShijishoInfoGet.WebAPI = WebAPIDefine.TBW_SHIJISHO_HEADERController;
                reqShijishoInfoGet.MethodName = HttpMethodName.Get;

                //基本パラメータ
                reqShijishoInfoGet.ProcId = ProcDefine.GP0002A;
                reqShijishoInfoGet.ProcName = DmsLanguage.GetText(LabelId.label588);
                //パラメータ
                reqShijishoInfoGet.SetParams(TBW_SHIJISHO_HEADER.RECORD_ID.ToString(), recordIdShijishoHeader);
                //API実行
                if (await reqShijishoInfoGet.DoPostAsync(false, ""))
                {
                    //登録中のエラーチェック
                    if (isErrorTourokuChu((bool)reqShijishoInfoGet.ResponseData, false))
                    {
                        return;
                    }

                    if (reqShijishoInfoGet.DataTableContainsKey("shijisho_info"))
                    {
                        this.shijishoInfoRow = reqShijishoInfoGet.DeserializeObject<System.Data.DataTable>("shijisho_info");
                    }
                    else
                    {
                        this.shijishoInfoRow = new DataTable();
                    }
                }
                else
                {
                    return;
                }
            }

            if (shijishoInfoRow.Rows.Count > 0)
            {
                //REQ.指示内訳No
                filterString[SHIJISHO_HEADER.SHIJISHO_NAIYAKU_NO.ToString()] = shijishoInfoRow.Rows[0][TBW_SHIJISHO_HEADER.SHIJISHO_NAIYAKU_NO.ToString()].ToString();
                //REQ.指示納期
                filterString[SHIJISHO_HEADER.SHIJISHO_NOUKI.ToString()] = shijishoInfoRow.Rows[0][TBW_SHIJISHO_HEADER.SHIJISHO_NOUKI.ToString()].ToString();
                //REQ.見積として使用された回数
                filterString[SHIJISHO_HEADER.MITSUMORI_USE_COUNT.ToString()] = shijishoInfoRow.Rows[0][TBW_SHIJISHO_HEADER.MITSUMORI_USE_COUNT.ToString()].ToString();
                //REQ.見積が改訂されたかどうか
                filterString[SHIJISHO_HEADER.MITSUMORI_KAITEI_FLG.ToString()] = shijishoInfoRow.Rows[0][TBW_SHIJISHO_HEADER.MITSUMORI_KAITEI_FLG.ToString()].ToString();
            }

            bool tempSaveFlg = true;
            //一時保存のチェック 指示書明細
            if (Spr_ShijishoMeisai.DataSource!=null) {
                DiscardRevise_MasterCheck(ref tempSaveFlg,true);
                if (!tempSaveFlg) return;
                Boolean norevise = CheckDiscardRevise_Expire_NonExpringCheck((DataTable)Spr_ShijishoMeisai.DataSource, tourokuStatusCD);
                // "!norevise == false" is just norevise. When it is true, pressing OK on QP0011
                // aborts the save.
                if (!norevise == false)
                {
                    if (DMSMessageBox.ShowMessage("QP0011", new string[] { }) == DialogResult.OK) { return; }
                }
            }
            

            //更新実行確認
            if (DMSMessageBox.ShowMessage("QP0002", new string[] { }) == System.Windows.Forms.DialogResult.Yes)
            {
                using (DmsWebRequest reqSave = new DmsWebRequest(this))
                {
                    //保存処理
                    reqSave.WebAPI = WebAPIDefine.CommonController;

                    //基本パラメータ
                    reqSave.ProcId = ProcDefine.GP0002A;
                    reqSave.ProcName = DmsLanguage.GetText(LabelId.label340);
                    //パラメータ
                    reqSave.SetParams(ReqParams.ProcType.ToString(), ((int)PROC_TYPE.TEMPSAVE_UD).ToString());


                    //画面の設定された値を取得
                    DataTable newTable = null;
                    var mtInfo = ManageDmsParam.ManageParam.FormControlOutputPath.MstMotaku;
                    // The data kind for the screen is read from the form-control settings and is
                    // used to build the update table.
                    string mtGamenDataKbn = (string)mtInfo.Variables["dataKbn"];

                    bool response = GetUpdateTableInfo(reqSave, mtGamenDataKbn, ref newTable);
                    if (!response)
                    {
                        return;
                    }

                    //PostFilterを参照し、設定を追加
                    reqSave.SetParams(TBW_SHIJISHO_HEADER.RECORD_ID.ToString(), recordIdShijishoHeader);

                    if (await reqSave.DoPostAsync())
                    {
                        if (string.IsNullOrEmpty(reqSave.ResMessageId))
                        {
                            //更新前と同じデータで画面初期化
                            if (reqSave.DataTableContainsKey("shijishoData"))
                            {
                                // After a successful save the screen is rebuilt from the returned
                                // data, and the mode is then recomputed from the refreshed status
                                // fields.
                                this.SetShijishoHeader(reqSave.DeserializeObject<System.Data.DataTable>("shijishoData"));
                            }
                            else
                            {
                                this.SetShijishoHeader(new DataTable());
                            }

                            DMSMessageBox.ShowMessage("I0004", new string[] { });
                            //モードを初期化し、画面制御を行います。
                            SetGamenMode();
                            SetEnabledGamen();

                            ((DmsDate)fnc.DicCtrls["Date_KiboNoki"]).ReMenu();
                            ((DmsDate)fnc.DicCtrls["Date_NyukoDate"]).ReMenu();
                            ((DmsDate)fnc.DicCtrls["Date_NyukoDateDASD"]).ReMenu();
                            ((DmsDate)fnc.DicCtrls["Date_HinkiDate"]).ReMenu();

                            //画面に一時保存で反映されるので、採番済も満たす状態なら、保存で必ず反映させる
                            if (reqSave.DataTableContainsKey(SHIJISHO_HEADER.SHIJISHOS_NO.ToString()) && !string.IsNullOrEmpty((string)reqSave.ResponseData[SHIJISHO_HEADER.SHIJISHOS_NO.ToString()]))
                            {
                                this.MstCommon.GamenIn.Add(MST_GAMEN_IN.SHIJISHO_NO, (string)reqSave.ResponseData[SHIJISHO_HEADER.SHIJISHOS_NO.ToString()]);
                            }

                            fnc.BtnJigaiGamenSearch_Click(sender, e);
                        }
                        else
                        {
                            DMSMessageBox.ShowMessage(reqSave.ResMessageId, reqSave.ResMessageArgs);
                        }
                    }
                }
            }
        }
    }
}
