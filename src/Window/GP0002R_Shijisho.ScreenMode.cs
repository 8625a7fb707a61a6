/*
 * Decides which inputs and buttons on this form can be used, and loads imported detail rows into
 * the detail spread. SetGamenMode reduces read-only access, the isSaiban flag, the registration,
 * check-out and approval codes to one value in gamenMode. SetEnabledGamen reads that shared field
 * and switches controls on or off for it, so it has to run after SetGamenMode to show a new mode.
 * ImportSiyo posts a SIYO_IMPORT request to the web API and acts on the returned message ID. It
 * may re-post itself once the user accepts a warning, then marks each returned row as a new copied
 * row before binding it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DrawingManagementParking.Window {
public partial class GP0002R_Shijisho : DrawingManagementCommon.FormControl.DmsBaseForm {
	/// <summary>
	/// Applies gamenMode to the controls through one if/else chain, where each mode, or pair of
	/// modes, sets its own list of controls. A mode outside the listed ones changes no control in
	/// the chain. Only the label and Txt_Tokki steps at the end run in every mode.
	/// </summary>
	private void SetEnabledGamen() {
		DrawingManagementParking.Common.ShijishoCommonFunc.GAMEN_MODE currentMode = gamenMode;
		DrawingManagementParking.Common.ShijishoCommonFunc.GAMEN_MODE targetMode = DrawingManagementParking.Common.ShijishoCommonFunc.GAMEN_MODE.SANSHO;
		// Reference mode: every input is locked and the detail spread is fully locked; CSV output
		// stays available.
		if (currentMode == targetMode) {
			Cmb_SeihinKbn.Enabled = false;
			Cmb_Bunsho.Enabled = false;
			Lay_Sakuban.Enabled = false;
			Txt_HakkoName.Enabled = false;
			Txt_HakkoRiyu.Enabled = false;
			Txt_KanrenShijishoNo1.Enabled = false;
			Txt_KanrenShijishoNo2.Enabled = false;
			Txt_KanrenShijishoNo3.Enabled = false;
			Txt_Jisshi.Enabled = false;
			Chk_MaileHaishin.Enabled = false;
			Cmb_BadCode.Enabled = false;
			Cmb_MailHaishinGroup.Enabled = false;
			Lay_Daisu.Enabled = false;
			Date_KiboNoki.Enabled = false;
			Lay_Haifusaki.Enabled = false;
			Txt_Katashiki.Enabled = false;
			Txt_View_Katashiki.Enabled = false;
			Txt_Nonyusaki.Enabled = false;
			Txt_Tokki.Enabled = false;
			Lay_Center.Enabled = false;
			EnabledShijishoMaisaiSpread(isAllLock: true);
			Btn_PreviewPDF.Enabled = false;
			Btn_TempSave.Enabled = false;
			Btn_Regist.Enabled = false;
			// Copy request is offered in reference mode only when tourokuStatusCD is "2"; for
			// example "1" leaves it disabled.
			Btn_CopyRequest.Enabled = string.Equals(tourokuStatusCD, "2");
			Btn_TehaiIraiImport.Enabled = false;
			Btn_OutputCsv.Enabled = true;
			Btn_ImportCSV.Enabled = false;
			Cmb_AssyCode.Enabled = false;
			Cmb_KanriCode.Enabled = false;
			Cmb_GenpinShori.Enabled = false;
			Txt_HyomenShori.Enabled = false;
			Pnl_Suetsuke.Enabled = false;
			Pnl_Hoshu.Enabled = false;
			Pnl_TehaiShizi.Enabled = false;
			Grp_Sagyo.Enabled = false;
		} else {
			targetMode = DrawingManagementParking.Common.ShijishoCommonFunc.GAMEN_MODE.SHOKI_HYOUJI;
			// Initial-display mode: only the selection combos, the sakuban area with Txt_Sakuban,
			// Txt_Magoban, Btn_SakubanDaicho and Btn_Saiban stay usable; number call-up and all
			// document inputs are disabled.
			if (currentMode == targetMode) {
				Cmb_SeihinKbn.Enabled = true;
				Cmb_Bunsho.Enabled = true;
				Lay_Sakuban.Enabled = true;
				Txt_Sakuban.Enabled = true;
				Txt_Magoban.Enabled = true;
				Btn_SakubanDaicho.Enabled = true;
				Btn_Saiban.Enabled = true;
				Txt_ShijishoNoYobidashi.Enabled = false;
				Btn_ShijishoNoYobidashi.Enabled = false;
				Txt_HakkoName.Enabled = false;
				Txt_HakkoRiyu.Enabled = false;
				Txt_KanrenShijishoNo1.Enabled = false;
				Txt_KanrenShijishoNo2.Enabled = false;
				Txt_KanrenShijishoNo3.Enabled = false;
				Txt_Jisshi.Enabled = false;
				Cmb_BadCode.Enabled = false;
				Cmb_MailHaishinGroup.Enabled = false;
				Chk_MaileHaishin.Enabled = false;
				Txt_Tokki.Enabled = false;
				Lay_Daisu.Enabled = false;
				Date_KiboNoki.Enabled = false;
				Lay_Haifusaki.Enabled = false;
				Chk_MaileHaishin.Enabled = false;
				Txt_Katashiki.Enabled = false;
				Txt_View_Katashiki.Enabled = false;
				Txt_Nonyusaki.Enabled = false;
				Lay_Center.Enabled = false;
				EnabledShijishoMaisaiSpread(isAllLock: true);
				Btn_PreviewPDF.Enabled = false;
				Btn_TempSave.Enabled = false;
				Btn_Regist.Enabled = false;
				Btn_CopyRequest.Enabled = false;
				Btn_OutputCsv.Enabled = false;
				Btn_ImportCSV.Enabled = false;
				Btn_TehaiIraiImport.Enabled = false;
				Cmb_AssyCode.Enabled = false;
				Cmb_KanriCode.Enabled = false;
				Cmb_GenpinShori.Enabled = false;
				Txt_HyomenShori.Enabled = false;
				Pnl_Suetsuke.Enabled = false;
				Pnl_Hoshu.Enabled = false;
				Pnl_TehaiShizi.Enabled = false;
				Grp_Sagyo.Enabled = false;
			} else {
				targetMode = DrawingManagementParking.Common.ShijishoCommonFunc.GAMEN_MODE.SAIBAN_ZUMI;
				// SAIBAN_ZUMI and SAIBANJO_CHU share the editable layout: the sakuban inputs are
				// locked, number call-up and all document fields open, and the detail spread is
				// unlocked with isAllLock false.
				if (currentMode == targetMode || currentMode == DrawingManagementParking.Common.ShijishoCommonFunc.GAMEN_MODE.SAIBANJO_CHU) {
					Cmb_SeihinKbn.Enabled = true;
					Cmb_Bunsho.Enabled = true;
					Lay_Sakuban.Enabled = true;
					Txt_Sakuban.Enabled = false;
					Txt_Magoban.Enabled = false;
					Btn_SakubanDaicho.Enabled = false;
					Btn_Saiban.Enabled = false;
					Txt_ShijishoNoYobidashi.Enabled = true;
					Btn_ShijishoNoYobidashi.Enabled = true;
					Txt_HakkoName.Enabled = true;
					Txt_HakkoRiyu.Enabled = true;
					Txt_KanrenShijishoNo1.Enabled = true;
					Txt_KanrenShijishoNo2.Enabled = true;
					Txt_KanrenShijishoNo3.Enabled = true;
					Txt_Jisshi.Enabled = true;
					Cmb_BadCode.Enabled = true;
					Cmb_MailHaishinGroup.Enabled = true;
					Chk_MaileHaishin.Enabled = true;
					Txt_Tokki.Enabled = true;
					Lay_Daisu.Enabled = true;
					Date_KiboNoki.Enabled = true;
					Lay_Haifusaki.Enabled = true;
					Chk_MaileHaishin.Enabled = true;
					Txt_Katashiki.Enabled = true;
					Txt_View_Katashiki.Enabled = true;
					Txt_Nonyusaki.Enabled = true;
					Lay_Center.Enabled = true;
					Btn_TehaiIraiImport.Enabled = true;
					EnabledShijishoMaisaiSpread(isAllLock: false);
					Btn_PreviewPDF.Enabled = true;
					Btn_TempSave.Enabled = true;
					Btn_Regist.Enabled = true;
					// Copy request is the one action kept off while the document is editable.
					Btn_CopyRequest.Enabled = false;
					Btn_OutputCsv.Enabled = true;
					Btn_ImportCSV.Enabled = true;
					Btn_TehaiIraiImport.Enabled = true;
					Cmb_AssyCode.Enabled = true;
					Cmb_KanriCode.Enabled = true;
					Cmb_GenpinShori.Enabled = true;
					Txt_HyomenShori.Enabled = true;
					Pnl_Suetsuke.Enabled = true;
					Pnl_Hoshu.Enabled = true;
					Pnl_TehaiShizi.Enabled = true;
					Grp_Sagyo.Enabled = true;
				} else {
					targetMode = DrawingManagementParking.Common.ShijishoCommonFunc.GAMEN_MODE.TOUROKU_ZUMI;
					// TOUROKU_ZUMI mode locks every input and the spread, and leaves only PDF
					// preview, copy request and CSV output usable.
					if (currentMode == targetMode) {
						Cmb_SeihinKbn.Enabled = false;
						Cmb_Bunsho.Enabled = false;
						Lay_Sakuban.Enabled = false;
						Txt_HakkoName.Enabled = false;
						Txt_HakkoRiyu.Enabled = false;
						Txt_KanrenShijishoNo1.Enabled = false;
						Txt_KanrenShijishoNo2.Enabled = false;
						Txt_KanrenShijishoNo3.Enabled = false;
						Txt_Jisshi.Enabled = false;
						Cmb_BadCode.Enabled = false;
						Cmb_MailHaishinGroup.Enabled = false;
						Chk_MaileHaishin.Enabled = false;
						Txt_Tokki.Enabled = false;
						Lay_Daisu.Enabled = false;
						Date_KiboNoki.Enabled = false;
						Lay_Haifusaki.Enabled = false;
						Txt_Katashiki.Enabled = false;
						Txt_View_Katashiki.Enabled = false;
						Txt_Nonyusaki.Enabled = false;
						Lay_Center.Enabled = false;
						EnabledShijishoMaisaiSpread(isAllLock: true);
						Btn_PreviewPDF.Enabled = true;
						Btn_TempSave.Enabled = false;
						Btn_Regist.Enabled = false;
						Btn_CopyRequest.Enabled = true;
						Btn_OutputCsv.Enabled = true;
						Btn_ImportCSV.Enabled = false;
						Cmb_AssyCode.Enabled = false;
						Cmb_KanriCode.Enabled = false;
						Cmb_GenpinShori.Enabled = false;
						Txt_HyomenShori.Enabled = false;
						Pnl_Suetsuke.Enabled = false;
						Pnl_Hoshu.Enabled = false;
						Pnl_TehaiShizi.Enabled = false;
						Grp_Sagyo.Enabled = false;
					} else {
						targetMode = DrawingManagementParking.Common.ShijishoCommonFunc.GAMEN_MODE.SHOUNIN_CHU;
						// SHOUNIN_CHU and SHOUNIN_ZUMI lock the same fields as TOUROKU_ZUMI and
						// keep the same three buttons. Instead of the whole Lay_Center they lock
						// Lay_Center_Left and each row add/delete control, and they also turn off
						// the import button.
						if (currentMode == targetMode || currentMode == DrawingManagementParking.Common.ShijishoCommonFunc.GAMEN_MODE.SHOUNIN_ZUMI) {
							Cmb_SeihinKbn.Enabled = false;
							Cmb_Bunsho.Enabled = false;
							Lay_Sakuban.Enabled = false;
							Txt_HakkoName.Enabled = false;
							Txt_HakkoRiyu.Enabled = false;
							Txt_KanrenShijishoNo1.Enabled = false;
							Txt_KanrenShijishoNo2.Enabled = false;
							Txt_KanrenShijishoNo3.Enabled = false;
							Txt_Jisshi.Enabled = false;
							Cmb_BadCode.Enabled = false;
							Cmb_MailHaishinGroup.Enabled = false;
							Chk_MaileHaishin.Enabled = false;
							Txt_Tokki.Enabled = false;
							Lay_Daisu.Enabled = false;
							Date_KiboNoki.Enabled = false;
							Lay_Haifusaki.Enabled = false;
							Txt_Katashiki.Enabled = false;
							Txt_View_Katashiki.Enabled = false;
							Txt_Nonyusaki.Enabled = false;
							Lay_Center_Left.Enabled = false;
							Btn_AddRow.Enabled = false;
							Btn_DelLastRow.Enabled = false;
							Lbl_RowAddDel.Enabled = false;
							Btn_TehaiIraiImport.Enabled = false;
							EnabledShijishoMaisaiSpread(isAllLock: true);
							Btn_PreviewPDF.Enabled = true;
							Btn_TempSave.Enabled = false;
							Btn_Regist.Enabled = false;
							Btn_CopyRequest.Enabled = true;
							Btn_OutputCsv.Enabled = true;
							Btn_ImportCSV.Enabled = false;
							Cmb_AssyCode.Enabled = false;
							Cmb_KanriCode.Enabled = false;
							Cmb_GenpinShori.Enabled = false;
							Txt_HyomenShori.Enabled = false;
							Pnl_Suetsuke.Enabled = false;
							Pnl_Hoshu.Enabled = false;
							Pnl_TehaiShizi.Enabled = false;
							Grp_Sagyo.Enabled = false;
						}
					}
				}
			}
		}
		// The message label type follows the mail checkbox's Checked state in every mode, even
		// when the checkbox itself is disabled.
		DrawingManagementCommon.Lang.LabelId labelTypeId = (Chk_MaileHaishin.Checked ? DrawingManagementCommon.Lang.LabelId.Spread : DrawingManagementCommon.Lang.LabelId.Err_0000);
		Lbl_MaileHaishinMessage.LabelTypeId = labelTypeId;
		// This reads the Enabled state the mode branch just set: an enabled Txt_Tokki is made
		// editable.
		if (Txt_Tokki.Enabled) {
			Txt_Tokki.ReadOnly = false;
			return;
		}
		// A Txt_Tokki locked by the mode is switched back on but made read-only, so it is never
		// left disabled when the method returns.
		Txt_Tokki.Enabled = true;
		Txt_Tokki.ReadOnly = true;
	}

	/// <summary>
	/// Sets gamenMode from the loaded state; each early return fixes the mode, so the order of
	/// tests sets priority.
	/// </summary>
	private void SetGamenMode() {
		bool isTouroku = "2".Equals(tourokuStatusCD);
		bool isCheckedOut = "1".Equals(isCheckOut);
		// Read-only access wins over every other state, so such a user always gets SANSHO.
		if (isAccessReadOnly()) {
			gamenMode = DrawingManagementParking.Common.ShijishoCommonFunc.GAMEN_MODE.SANSHO;
			return;
		}
		// Without a number, the registration, check-out and approval codes are not consulted.
		if (!isSaiban) {
			gamenMode = DrawingManagementParking.Common.ShijishoCommonFunc.GAMEN_MODE.SHOKI_HYOUJI;
			return;
		}
		if (!isTouroku) {
			// Not registered: "1" in isCheckOut gives SAIBANJO_CHU, and any other value gives
			// TOUROKU_ZUMI.
			gamenMode = (isCheckedOut ? DrawingManagementParking.Common.ShijishoCommonFunc.GAMEN_MODE.SAIBANJO_CHU : DrawingManagementParking.Common.ShijishoCommonFunc.GAMEN_MODE.TOUROKU_ZUMI);
			return;
		}
		// For registered documents, approval status "2" means approved and "1" means in approval.
		// Any other value falls back to the checked-out test: editable while checked out,
		// otherwise locked as registered.
		switch (shoninStatusCD) {
		case "2":
			gamenMode = DrawingManagementParking.Common.ShijishoCommonFunc.GAMEN_MODE.SHOUNIN_ZUMI;
			break;
		case "1":
			gamenMode = DrawingManagementParking.Common.ShijishoCommonFunc.GAMEN_MODE.SHOUNIN_CHU;
			break;
		default: {
			gamenMode = (isCheckedOut ? DrawingManagementParking.Common.ShijishoCommonFunc.GAMEN_MODE.SAIBANJO_CHU : DrawingManagementParking.Common.ShijishoCommonFunc.GAMEN_MODE.TOUROKU_ZUMI);
			break;
		}
		}
	}

	/// <summary>
	/// Exceptions from fnc.DispSakubanDaicho are shown through ShowException and do not leave the
	/// event handler.
	/// </summary>
	private void Btn_SakubanDaicho_Click(object sender, EventArgs e) {
		try {
			fnc.DispSakubanDaicho();
		} catch (System.Exception ex) {
			ShowException(ex);
		}
	}

	/// <summary>
	/// Lets other code run the Saiban button's click handler, passing the button itself as sender.
	/// </summary>
	public void DoSaiban() {
		Btn_Saiban_Click(Btn_Saiban, new EventArgs());
	}

	/// <summary>
	/// Fills in a request with the same API, process ID, process name and SIYO_IMPORT type as
	/// ImportSiyo, plus the displayed document number; the request is disposed when the using block
	/// ends.
	/// </summary>
	private async void Btn_TehaiIraiImport_Click(object sender, EventArgs e) {
		using (DrawingManagementCommon.Trans.DmsWebRequest dmsWebRequest = new DrawingManagementCommon.Trans.DmsWebRequest(this)) {
			dmsWebRequest.WebAPI = DrawingManagementCommon.Const.WebAPIDefine.ASSY_PARKING_SHIJI;
			dmsWebRequest.ProcId = DrawingManagementCommon.Const.ProcDefine.P0002_04;
			dmsWebRequest.ProcName = DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.Button_516);
			dmsWebRequest.SetParams(DrawingManagementParking.Const.ConstValueParking.ReqParams.ProcType.ToString(), DrawingManagementParking.Common.ShijishoCommonFunc.PROC_TYPE.SIYO_IMPORT.ToString());
			dmsWebRequest.SetParams(DrawingManagementParking.Common.ShijishoCommonFunc.REQ_SHIJI.ShijishoNo.ToString(), Lbl_ShijishoNo.Text);
        }
	}

	/// <summary>
	/// Sends the import request and handles the reply by its message ID, in a fixed order. QS0001
	/// asks and may re-post, E0042 and other IDs are shown and stop the method, and QP0001/QP0003
	/// ask before the rows are used. With no message ID, the rows go straight into the spread.
	/// </summary>
	public void ImportSiyo(string warningOKFlg, string sakuban, string iraitanto, string iraitantocode, string iraiday, string eigyoshocode, string uriagetuki, string bkname, string seqno, string tistatus)
    {
        using (DrawingManagementCommon.Trans.DmsWebRequest dmsWebRequest = new DrawingManagementCommon.Trans.DmsWebRequest(this))
        {
            dmsWebRequest.WebAPI = DrawingManagementCommon.Const.WebAPIDefine.ASSY_PARKING_SHIJI;
            dmsWebRequest.ProcId = DrawingManagementCommon.Const.ProcDefine.P0002_04;
            dmsWebRequest.ProcName = DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.Button_516);
            dmsWebRequest.SetParams(DrawingManagementParking.Const.ConstValueParking.ReqParams.ProcType.ToString(), DrawingManagementParking.Common.ShijishoCommonFunc.PROC_TYPE.SIYO_IMPORT.ToString());
            dmsWebRequest.SetParams(DrawingManagementParking.Common.ShijishoCommonFunc.REQ_SHIJI.ShijishoNo.ToString(), Lbl_ShijishoNo.Text);
            dmsWebRequest.SetParams(DrawingManagementParking.Common.ShijishoCommonFunc.REQ_SHIJI.Sakuban.ToString(), sakuban);
            dmsWebRequest.SetParams(DrawingManagementParking.Common.ShijishoCommonFunc.REQ_SHIJI.Magoban.ToString(), Txt_Magoban.Text);
            dmsWebRequest.SetParams(DrawingManagementParking.Common.ShijishoCommonFunc.REQ_SHIJI.IraiTanto.ToString(), iraitanto);
            dmsWebRequest.SetParams(DrawingManagementParking.Common.ShijishoCommonFunc.REQ_SHIJI.IraiTantoCode.ToString(), iraitantocode);
            // iraiday is parsed with DateTime.Parse under the current culture and sent as
            // yyyyMMdd, for example "2020/4/1" becomes "20200401"; an unparseable value throws
            // before anything is posted.
            dmsWebRequest.SetParams(DrawingManagementParking.Common.ShijishoCommonFunc.REQ_SHIJI.IraiDate.ToString(), DateTime.Parse(iraiday).ToString("yyyyMMdd"));
            dmsWebRequest.SetParams(DrawingManagementParking.Common.ShijishoCommonFunc.REQ_SHIJI.EigyoshoCode.ToString(), eigyoshocode);
            dmsWebRequest.SetParams(DrawingManagementParking.Common.ShijishoCommonFunc.REQ_SHIJI.UriageTuki.ToString(), uriagetuki);
            dmsWebRequest.SetParams(DrawingManagementParking.Common.ShijishoCommonFunc.REQ_SHIJI.BkName.ToString(), bkname);
            dmsWebRequest.SetParams(DrawingManagementParking.Common.ShijishoCommonFunc.REQ_SHIJI.SeqNo.ToString(), seqno);
            dmsWebRequest.SetParams(DrawingManagementParking.Common.ShijishoCommonFunc.REQ_SHIJI.WarningOKFlg.ToString(), warningOKFlg);
            dmsWebRequest.SetParams(DrawingManagementParking.Common.ShijishoCommonFunc.REQ_SHIJI.Status.ToString(), tistatus);
            dmsWebRequest.SetParams(DrawingManagementParking.Common.ShijishoCommonFunc.REQ_SHIJI.DATA_KBN, DataKbn);
            // Waits synchronously for the post; a false result ends the method without any message
            // or screen change.
            if (dmsWebRequest.DoPostAsync().Result)
            {
                // QS0001 asks for confirmation; on Yes the same call is repeated with warningOKFlg
                // "1", and this call returns either way, so only the repeated call loads rows.
                if (dmsWebRequest.ResMessageId.Equals("QS0001"))
                {
                    if (DialogResult.Yes == DrawingManagementCommon.DMSMessageBox.ShowMessage(dmsWebRequest.ResMessageId, dmsWebRequest.ResMessageArgs))
                    {
                        ImportSiyo("1", sakuban, iraitanto, iraitantocode, iraiday, eigyoshocode, uriagetuki, bkname, seqno, tistatus);
                    }
                    return;
                }
                if (dmsWebRequest.ResMessageId.Equals("E0042"))
                {
                    // E0042 is shown with two button labels joined by "、" as its argument, instead
                    // of the returned message arguments.
                    string message = DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.Button_514) + "、" + DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.Button_515);
                    DrawingManagementCommon.DMSMessageBox.ShowMessage(dmsWebRequest.ResMessageId, message);
                    return;
                }
                // Any other non-blank ID except QP0001 and QP0003 is shown and ends the import.
                if (!string.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId) && !dmsWebRequest.ResMessageId.Equals("QP0001") && !dmsWebRequest.ResMessageId.Equals("QP0003"))
                {
                    DrawingManagementCommon.DMSMessageBox.ShowMessage(dmsWebRequest.ResMessageId, dmsWebRequest.ResMessageArgs);
                    return;
                }
                // The detail table is deserialized before the QP prompt, so it is read even when
                // the user then declines.
                DataTable dataTable = dmsWebRequest.DeserializeObject<DataTable>(DrawingManagementParking.Common.ShijishoCommonFunc.REQ_SHIJI.OrderMeisai.ToString());
                // For QP0001 or QP0003 the rows are used only if the user answers Yes; with no
                // message ID they are used without asking.
                if (
                        (dmsWebRequest.ResMessageId.Equals("QP0001") || dmsWebRequest.ResMessageId.Equals("QP0003")) 
                        && DialogResult.Yes != DrawingManagementCommon.DMSMessageBox.ShowMessage(dmsWebRequest.ResMessageId, dmsWebRequest.ResMessageArgs))
                {
                    return;
                }
                if (dataTable != null)
                {
                    // ComplementMeisaiTable runs before the loop, which then writes every row's
                    // header ID and flags.
                    ComplementMeisaiTable(dataTable);
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        DataRow dataRow = dataTable.Rows[i];
                        dataRow[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.RECORD_ID.ToString()] = recordIdShijishoHeader;
                        // Detail numbers are rewritten from 1 in table order, so the third row
                        // gets "3" whatever the server sent.
                        dataRow[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = (i + 1).ToString();
                        dataRow[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString()] = "0";
                        // Each row is marked as added (flag "1", shown as "*"), not deleted, and
                        // copied, with ZUBAN_INFO_GET_FLG "0".
                        dataRow[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.ROW_ADD_FLG.ToString()] = "1";
                        dataRow[DrawingManagementParking.Common.ShijishoCommonFunc.SHIJISHO_MEISAI.ROW_ADD_FLG_VIEW.ToString()] = "*";
                        dataRow[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString()] = "0";
                        // Screen sort numbers start at 100000, so row index 2 gets 100002.
                        dataRow[DrawingManagementParking.Common.ShijishoCommonFunc.SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()] = i + 100000;
                        dataRow[DrawingManagementParking.Common.ShijishoCommonFunc.SHIJISHO_MEISAI.ZUBAN_INFO_GET_FLG.ToString()] = "0";
                        dataRow[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.COPY_FLG.ToString()] = "1";
                        dataRow[DrawingManagementParking.Common.ShijishoCommonFunc.SHIJISHO_MEISAI.COPY_FLG_VIEW.ToString()] = true;
                        dataRow[DrawingManagementParking.Const.TBW_SHIJISHO_MEISAI.SHIJI_KBN.ToString()] = "0";
                        // Splits a trailing letter off ZUBAN into SAGYO, but only when ZUBAN is
                        // exactly 8 characters and both its first and eighth characters pass
                        // IsAlphabet.
                        if (!"".Equals(dataRow["ZUBAN"].ToString()) && dataRow["ZUBAN"].ToString().Length > 7)
                        {
                            string headText = dataRow["ZUBAN"].ToString().Substring(0, 1);
                            string tailText = dataRow["ZUBAN"].ToString().Substring(7, 1);
                            char headChar = char.Parse(headText);
                            char tailChar = char.Parse(tailText);
                            if (dataRow["ZUBAN"].ToString().Length == 8 && IsAlphabet(headChar) && IsAlphabet(tailChar))
                            {
                                // With "-" as the seventh character, ZUBAN keeps its first 6
                                // characters: "ABC123-X" gives ZUBAN "ABC123" and SAGYO "X".
                                // Otherwise "ABC1234X" gives ZUBAN "ABC1234" and SAGYO "X".
                                if ("-".Equals(dataRow["ZUBAN"].ToString().Substring(6, 1)))
                                {
                                    dataRow["SAGYO"] = dataRow["ZUBAN"].ToString().Substring(7, 1);
                                    dataRow["ZUBAN"] = dataRow["ZUBAN"].ToString().Substring(0, 6);
                                }
                                else
                                {
                                    dataRow["SAGYO"] = dataRow["ZUBAN"].ToString().Substring(7, 1);
                                    dataRow["ZUBAN"] = dataRow["ZUBAN"].ToString().Substring(0, 7);
                                }
                            }
                        }
                        // When uchisu_flg is "1", column A is wrapped in parentheses, so "5" is
                        // shown as "(5)".
                        if (dataRow["uchisu_flg"].ToString().Equals("1"))
                        {
                            dataRow["A"] = "(" + dataRow["A"].ToString() + ")";
                        }
                    }
                    // The spread is bound to the table returned by fnc.SetKouban, and the seqno
                    // used for the import is shown in Txt_Tehaiseqno.
                    Spr_ShijishoMeisai.DataSource = fnc.SetKouban(dataTable);
                    Txt_Tehaiseqno.Text = seqno;
                }
                // The completion message and the spread refresh also run when no table came back,
                // as long as the earlier message checks passed.
                DrawingManagementCommon.DMSMessageBox.ShowMessage("I0001", dmsWebRequest.ProcName);
                // After an import the detail spread is unlocked in any mode, and values, back
                // colors and the delete-last-row button are updated in that order.
                EnabledShijishoMaisaiSpread(isAllLock: false);
                ChangeValue();
                ChangeBackColorMaisaiSpread();
                EnableJudgeBtn_DelLastRow();
            }
        }
	}

	/// <summary>
	/// Uses an ordinal range from 'A' (65) to 'z' (122), so it also accepts the characters between
	/// 'Z' and 'a', such as '_' and '['.
	/// </summary>
	public static bool IsAlphabet(char c)
	{
		return c >= 'A' && c <= 'z';
	}

	/// <summary>
	/// Resolves both paths to full form, then tests whether the target starts with the base folder.
	/// For example, base "C:\data" and path "C:\data\..\secret" resolve to "C:\data\" and
	/// "C:\secret", which gives false.
	/// </summary>
	private static bool IsPathUnderFolder(string baseFolder, string path)
	{
		// A null or empty base means the current directory. Trailing separators are trimmed and
		// exactly one is added back, so "C:\data" does not match "C:\database\x", and the base
		// folder itself returns false.
		string baseFull = System.IO.Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder)
			.TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
		string targetFull = System.IO.Path.GetFullPath(path);
		// The ordinal comparison ignores case, so "C:\DATA\a.txt" counts as inside "c:\data".
		return targetFull.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
	}
}
}
