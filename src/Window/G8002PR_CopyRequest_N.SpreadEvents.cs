/*
 * Sets up the copy-request form's controls and detail sheet for each screen mode and handles the
 * sheet's editing, paste, row-add and row-delete events, plus the form's shown and closing events.
 * setControls and setSpread both read the shared gamenMode, header and meisai. The meisai list is
 * bound to Spr_Detail, so the row buttons and edit handlers work on that list directly. Editing a
 * cell runs the fnc helpers in pairs: delIndentZuban and getOriginData when editing starts, then
 * checkSpreadInput, getDocumentInfo and addIndentZuban when it ends. On close, the main window is
 * refreshed only when isUpdated is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementParking.Common;
using DrawingManagementParking.Data;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Stec.Common.Log;
using DrawingManagementCommon.Common;
using GrapeCity.Spreadsheet.Win;

using static DrawingManagementCommon.Const.DmsCommonConstValue;
using static DrawingManagementParking.Common.CopyRequestCommonFunc;

namespace DrawingManagementParking.Window
{
    public partial class G8002PR_CopyRequest_N : DmsBaseForm
    {
        #region ■メソッド

        /// <summary>
        /// 指定した条件のコントロールを配置する
        /// </summary>
        private void setControls()
        {
            // Modes not listed in this switch change no controls here; only the
            // isBtnCompBookBindingEnabled block after the switch applies to them.
            switch (this.gamenMode)
            {
                // READ_ONLY and COMPLETED disable the input panels but leave the detail sheet
                // enabled. The row buttons and the registration buttons are switched off
                // separately below.
                case MODE.READ_ONLY:
                case MODE.COMPLETED:

                    this.Pnl_BasicInfo.Enabled = false;
                    this.Pnl_BtnBase.Enabled = false;
                    this.Pnl_Settings.Enabled = false;
                    this.Pnl_BusuInfo.Enabled = false;

                    this.Spr_Detail.Enabled = true;

                    // The print button is made visible only when IRAI_STATUS is not "0"; for "0"
                    // its visibility stays as the designer or an earlier call left it.
                    if (this.header.IRAI_STATUS != "0")
                    {
                        this.Btn_Print.Visible = true;
                    }
                    
                    this.Btn_AddRow.Enabled = false;
                    this.Btn_DelLastRow.Enabled = false;

                    // Pnl_BtnRegist itself is not disabled, so every button in it is handled one
                    // by one: all except Btn_Ryuyou are disabled, and Btn_Ryuyou keeps its current
                    // state unless isAccessWritable returns false.
                    foreach (Control btn in this.Pnl_BtnRegist.Controls)
                    {
                        if (btn != this.Btn_Ryuyou)
                        {
                            btn.Enabled = false;
                        }
                        else
                        {
                            if(!this.isAccessWritable())
                            {
                                btn.Enabled = false;
                            }
                        }
                    }

                    // Output buttons and copy-count fields appear only for completed requests when
                    // the user is a Genzuko user on a Talrabex PC.
                    if (this.gamenMode == MODE.COMPLETED && this.isGenzukoUser && this.isTalrabexPC)
                    {
                        // Chained assignment: all six Enabled/Visible properties receive the same
                        // value, true.
                        this.Btn_Output1.Enabled = this.Btn_Output1.Visible = this.Btn_Output2.Enabled = this.Btn_Output2.Visible = this.Txt_PrintBusu.Enabled = this.Txt_PrintBusu.Visible = true;

                        this.Lbl_PrintBusu.Visible = true;
                        this.Lbl_CompletePrintBusu.Visible = true;
                        this.Txt_CompletePrintBusu.Visible = true;
                        this.Lbl_RemainBusu.Visible = true;
                        this.Txt_RemainBusu.Visible = true;
                    }

                    break;

                case MODE.NEW:
                case MODE.UPDATE:
                    
                    // The stock-entry registration button is offered only when creating a new
                    // request as a Genzuko user, not when updating.
                    if(this.gamenMode == MODE.NEW && this.isGenzukoUser )
                    {
                        this.Btn_NyukoRegist.Visible = true;
                        this.Btn_NyukoRegist.Enabled = true;
                    }

                    // Every Pnl_Settings control except the listed storage, return, delivery and
                    // remark controls follows the copy radio button. They are enabled when
                    // Rad_IraiCopy is checked and disabled otherwise. The excluded controls keep
                    // whatever state they had.
                    foreach (Control ctrl in Pnl_Settings.Controls)
                    {
                        // 依頼区分：複写の時
                        if(ctrl != Lbl_Nyushukko &&
                           ctrl != Pnl_Nyushukko &&
                           ctrl != Chk_NyushukkoFuyo &&
                           ctrl != Chk_Nyuko &&
                           ctrl != Chk_Syukko &&
                           ctrl != Pnl_Henkyaku &&
                           ctrl != Lbl_Henkyaku&&
                           ctrl != Chk_HenkyakuFuyo&&
                           ctrl != Chk_HenkyakuYo&&
                           ctrl != Lbl_HenkyakuMessage &&
                           ctrl != Lbl_DeliveryDate &&
                           ctrl != Txt_DeliveryTime &&
                           ctrl != Lbl_Bikou &&
                           ctrl != Txt_Bikou )
                        {
                            ctrl.Enabled = this.Rad_IraiCopy.Checked;
                        }
                    }

                    // This runs after the blanket enable above, so it narrows the dependent
                    // options. Daishi color needs Chk_DaishiFile. Binding and paper size are
                    // locked while Chk_Suetsuke is checked. The binding sub-options and
                    // Btn_Sakusei follow Chk_Seihon.
                    if(this.Rad_IraiCopy.Checked)
                    {
                        this.Txt_DaishiColor.Enabled = this.Chk_DaishiFile.Checked;
                        this.Chk_Seihon.Enabled = !this.Chk_Suetsuke.Checked;
                        Pnl_PrintPaperSize.Enabled = !this.Chk_Suetsuke.Checked;
                        this.Chk_CrossSeihon.Enabled = this.Chk_Seihon.Checked;
                        this.Chk_SebariSeihon.Enabled = this.Chk_Seihon.Checked;
                        this.Chk_Manual.Enabled = this.Chk_Seihon.Checked;
                        this.Chk_SeihonSizeA1.Enabled = this.Chk_Seihon.Checked;
                        this.Chk_SeihonSizeA2.Enabled = this.Chk_Seihon.Checked;
                        this.Chk_SeihonSizeA3.Enabled = this.Chk_Seihon.Checked;
                        this.Btn_Sakusei.Enabled = this.Chk_Seihon.Checked;
                    }

                    Pnl_BusuInfo.Enabled = this.Rad_IraiCopy.Checked;

                    // The sheet is disabled only for a work request whose header NYUSHUKKO is "0";
                    // a copy request, or any other NYUSHUKKO value, leaves it enabled.
                    if ( this.Rad_IraiSagyo.Checked && this.header.NYUSHUKKO == "0")
                    {
                        this.Spr_Detail.Enabled = false;
                    }
                    else
                    {
                        this.Spr_Detail.Enabled = true;
                    }

                    // Rows can be added or removed only for copy requests. Issue date, issuer name
                    // and fee are never editable in NEW or UPDATE.
                    this.Btn_AddRow.Enabled = this.Rad_IraiCopy.Checked;
                    this.Btn_DelLastRow.Enabled = this.Rad_IraiCopy.Checked;
                    this.Txt_HakkoDate.Enabled = false;
                    this.Txt_HakkoUserName.Enabled = false;
                    this.Txt_FeeEtc.Enabled = false;
                    break;

                case MODE.NYUKO_REGIST:
                case MODE.OUTPUT_REGIST:
                    // In both registration modes every control in the basic-info panel is
                    // disabled.
                    foreach(Control ctrl in this.Pnl_BasicInfo.Controls)
                    {
                        ctrl.Enabled = false;
                    }

                    // These are the Pnl_Settings controls that keep their state for a copy
                    // request; every other control in that panel is disabled by the loop below.
                    Control[] Enabledctrl = { this.Lbl_Ori, this.Lbl_Shiage , this.Lbl_Daishi , this.Lbl_Stamp , this.Lbl_FeeEtc ,
                                              this.Pnl_Ori , this.Pnl_Shiage , this.Pnl_Daishi , this.Pnl_Stamp , this.Txt_FeeEtc};
                    
                    // For a copy request, any control outside Enabledctrl is disabled. Reaching
                    // Pnl_Daishi re-syncs Txt_DaishiColor with Chk_DaishiFile. For any other
                    // request type, only the fee text box and its label keep their state.
                    foreach(Control ctrl in this.Pnl_Settings.Controls)
                    {
                        if(this.Rad_IraiCopy.Checked)
                        {                            
                            if (!Enabledctrl.Contains(ctrl))
                            {
                                ctrl.Enabled = false;
                            }
                            else
                            {                               
                                if(ctrl == Pnl_Daishi)
                                {
                                    this.Txt_DaishiColor.Enabled = this.Chk_DaishiFile.Checked;
                                }                                  
                            }
                        }
                        else
                        {
                            if (ctrl !=  Txt_FeeEtc && ctrl !=  Lbl_FeeEtc)
                            {
                                ctrl.Enabled = false;
                            }
                        }
                    }

                    this.Btn_Print.Visible = true;
                    this.Btn_Regist.Enabled = false;
                    this.Btn_Ryuyou.Enabled = false;

                    // NYUKO_REGIST keeps the sheet and the row buttons usable for entering stock
                    // rows, shows the confirm and register buttons, and hides both output buttons.
                    if ( this.gamenMode == MODE.NYUKO_REGIST )
                    {
                        this.Pnl_BusuInfo.Enabled = false;
                        this.Btn_NyukoConfirm.Visible = this.Btn_NyukoRegist.Visible = true;
                        this.Btn_Output1.Enabled = this.Btn_Output1.Visible = false;
                        this.Btn_Output2.Enabled = this.Btn_Output2.Visible = false;
                        this.Btn_Check.Enabled = true;
                        this.Btn_AddRow.Enabled = true;
                        this.Btn_DelLastRow.Enabled = true;
                        this.Spr_Detail.Enabled = true;
                    }
                    else if(this.gamenMode == MODE.OUTPUT_REGIST)
                    {
                        // OUTPUT_REGIST freezes the copy-count fields as read-only, shows print,
                        // completed and remaining counts, and blocks any change to the rows.
                        this.Btn_DelSameSonae.Enabled = false;
                        this.Lbl_PrintBusu.Enabled = this.Lbl_PrintBusu.Visible = this.Txt_PrintBusu.Enabled = this.Txt_PrintBusu.Visible = true;
                        this.Txt_BusuAll.ReadOnly = true;
                        this.Txt_BusuShijisho.ReadOnly = true;
                        this.Txt_BusuBuhinhyoAndShijisho.ReadOnly = true;
                        this.Lbl_GenzukoKomoku.Enabled = this.Lbl_GenzukoKomoku.Visible = true;

                        this.Lbl_CompletePrintBusu.Enabled = this.Lbl_CompletePrintBusu.Visible = this.Txt_CompletePrintBusu.Enabled = this.Txt_CompletePrintBusu.Visible = this.Txt_CompletePrintBusu.ReadOnly = true;
                        this.Lbl_RemainBusu.Enabled = this.Lbl_RemainBusu.Visible = this.Txt_RemainBusu.Enabled = this.Txt_RemainBusu.Visible = this.Txt_RemainBusu.ReadOnly = true;

                        this.Btn_Check.Enabled = false;
                        this.Btn_AddRow.Enabled = false ;
                        this.Btn_DelLastRow.Enabled = false ;

                        // Output buttons become available only for a Genzuko user on a Talrabex
                        // PC; otherwise they keep their prior state.
                        if (this.isGenzukoUser && this.isTalrabexPC)
                        {
                            this.Btn_Output1.Enabled = this.Btn_Output1.Visible = this.Btn_Output2.Enabled = this.Btn_Output2.Visible = true;
                        }
                    }
                    break;
            }

            // This applies after the switch, whatever the mode. If the registration panel was
            // disabled it is re-enabled, and the two stock-entry buttons inside it are switched
            // off so that only the intended buttons become usable.
            if (isBtnCompBookBindingEnabled)
            {
                if(!Pnl_BtnRegist.Enabled)
                {
                    this.Pnl_BtnRegist.Enabled = true;
                    this.Btn_NyukoConfirm.Enabled = false;
                    this.Btn_NyukoRegist.Enabled = false;
                }

                this.Btn_CompBookBinding.Enabled = this.Btn_CompBookBinding.Visible = true;
            }
        }


        /// <summary>
        /// スプレッドをバイディングする
        /// </summary>
        private void setSpread()
        {
            var sheet = this.Spr_Detail.ActiveSheet;

            // Normal lets cells be edited in the five listed modes; any other mode, such as
            // READ_ONLY, gets ExtendedSelect, which allows selecting rows but not editing cells.
            sheet.OperationMode = (this.gamenMode == MODE.NEW ||
                this.gamenMode == MODE.UPDATE ||
                this.gamenMode == MODE.NYUKO_REGIST ||
                this.gamenMode == MODE.OUTPUT_REGIST ||
                this.gamenMode == MODE.COMPLETED) ? OperationMode.Normal : OperationMode.ExtendedSelect;


            // When the header's SUETSUKE is "1", every detail row's PAPER_SIZE is overwritten with
            // "-" before binding, so the sheet shows no paper size for any row.
            if("1" == this.header.SUETSUKE)
            {
                if (this.meisai.Count > 0)
                {
                    for (int i = 0; i < this.meisai.Count; i++)
                    {
                        var rowData = this.meisai[i];
                        rowData.PAPER_SIZE = "-";
                    }
                }
            }

            // After this binding, Btn_AddRow_Click and Btn_DelLastRow_Click change the sheet's
            // rows by adding to or removing from meisai.
            sheet.DataSource = this.meisai;

            // データ変更にイベント追加
            var datamodel = (DefaultSheetDataModel)sheet.Models.Data;
            datamodel.UnionedChangeCellRange = false;
            // The handler is added with += on each call to setSpread, so it is attached once per
            // call.
            datamodel.Changed += new FarPoint.Win.Spread.Model.SheetDataModelEventHandler(datamodel_Changed);
        }


        /// <summary>
        /// スプレットのデータが変更された時のイベント<br />
        /// ※データがバインドされた時にも発生するのでLogに印刷するだけ。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private void datamodel_Changed(object sender, FarPoint.Win.Spread.Model.SheetDataModelEventArgs e)
        {
            // Only value changes are logged. A Row or Column of -1 marks a change that covers a
            // whole row or column, so the cell line needs both indexes and the row summary needs
            // only Row.
            if (e.Type == SheetDataModelEventType.ValuesChanged)
            {
                if (e.Row != -1 && e.Column != -1)
                    Console.WriteLine(string.Format(
                        "Row={0} Column={1} Value={2} Type={3}",
                        e.Row, e.Column, this.Spr_Detail.ActiveSheet.GetValue(e.Row, e.Column), e.Type));
                if (e.Row != -1)
                {
                    // e.Row is used directly as an index into meisai, which relies on sheet rows
                    // and list entries matching one to one through the binding.
                    var rowData = this.meisai[e.Row];
                    Console.WriteLine(string.Format(
                        "Row {0} : ID - {1} / ZUBAN - {2} / SAGYO - {3} / STATUS - {4} / TYPE - {5}",
                        e.Row, rowData.RECORD_ID, rowData.ZUBAN, rowData.SAGYO, rowData.STATUS, rowData.DOCUMENT_TYPE));
                }
            }
        }

        /// <summary>
        /// 編集モードを開始したらスプレットの情報を取得する
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private void Spd_Detail_EditModeOn(object sender, EventArgs e)
        {
            try
            {
                // getOriginData records the row's values as editing begins. AutoClipboard set to
                // true here is switched back to false in Spd_Detail_EditModeOff, so the setting
                // covers only the time the editor is open.
                var sheet = this.Spr_Detail.ActiveSheet;
                fnc.getOriginData(sheet, colIdxList, this.meisai);
                // 編集中に別セルで入力するのを防ぐ
                this.Spr_Detail.AutoClipboard = true;
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 編集モードを開始する直前にインデント付きの図番を外す
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EditModeStartingEventArgs</param>
        private void Spr_Detail_EditModeStarting(object sender, EditModeStartingEventArgs e)
        {
            try
            {
                var sheet = this.Spr_Detail.ActiveSheet;
                // The indent removed here is put back by addIndentZuban in Spd_Detail_EditModeOff,
                // so the user edits the bare drawing number.
                fnc.delIndentZuban(sheet, colIdxList, this.meisai);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 編集モードを終了したらスプレットの情報を検査する
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private void Spd_Detail_EditModeOff(object sender, EventArgs e)
        {
            try
            {
                // 別セルで入力するのを防ぐのをやめる
                this.Spr_Detail.AutoClipboard = false;
                var sheet = this.Spr_Detail.ActiveSheet;
                // Input is validated first, then the document info is looked up (with false as the
                // last argument). The indent is added back last, so both steps run on the drawing
                // number without its indent.
                fnc.checkSpreadInput(sheet, colIdxList, this.meisai);
                fnc.getDocumentInfo(this, sheet, colIdxList, this.header, this.meisai, false);

                // 編集終了時にインデント付きの図番情報を格納する
                fnc.addIndentZuban(sheet, colIdxList, this.meisai);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// コンフィグ用アイコンのクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private void Img_Config_Click(object sender, EventArgs e)
        {
            try
            {
                // All configuration-icon handling is delegated to fnc; this handler only reports
                // exceptions.
                fnc.Img_Config_Clic();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 明細追加ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private void Btn_AddRow_Click(object sender, EventArgs e)
        {
            try
            {
                // Adds a blank detail row; the bound sheet gains a row at its end.
                this.meisai.Add(new CopyRequestMeisaiInfo());
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        
        /// <summary>
        /// 明細の行末を削除ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private void Btn_DelLastRow_Click(object sender, EventArgs e)
        {
            try
            {
                // SHORI_KBN is read before RemoveAt, because the row is gone afterwards. If the
                // removed row was marked "出力する", resetBuhinCheckInfo recomputes the parts-list
                // check state from the header and the remaining rows.
                if (this.meisai.Count > 0)
                {
                    var lastIdx = this.meisai.Count - 1;
                    // 部品表出力するかのフラグ
                    string shoriKbn = this.meisai[lastIdx].SHORI_KBN;

                    this.meisai.RemoveAt(lastIdx);
                    // The selection is cleared after removal, so it no longer points at the row
                    // that was just removed.
                    this.Spr_Detail.ActiveSheet.ClearSelection();
                    if ("出力する".Equals(shoriKbn))
                    {
                        fnc.resetBuhinCheckInfo(this.header, this.meisai);
                    }
                }

                // The sheet always keeps at least one row. For example, deleting the only row
                // leaves meisai empty, and a fresh blank row is added here; pressing the button on
                // an already empty list also adds one.
                if (this.meisai.Count == 0)
                    this.meisai.Add(new CopyRequestMeisaiInfo());
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 画面が初期表示された後に呼び出される
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private void G8002PR_CopyRequest_N_Shown(object sender, EventArgs e)
        {
            try
            {
                // Nothing runs in the designer. When isShow is false the form closes as soon as it
                // appears.
                if (base.DesignMode)
                    return;

                if (!isShow)
                {
                    this.Close();
                    return;
                }

                // The auto-sized size is pinned as the minimum while AutoSize is switched off, so
                // turning AutoSize off keeps the form and panel at that size. The minimums are
                // then reset to zero, so the user can resize the form freely, including making it
                // smaller.
                this.MinimumSize = this.Size;
                this.panel.MinimumSize = this.panel.Size;
                this.AutoSize = false;
                this.panel.AutoSize = false;
                this.MinimumSize = new Size(0, 0);
                this.panel.MinimumSize = new Size(0, 0);
                
                CommonAction.SetParentToMain(this, false);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 閉じたイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント</param>
        private void G8002PR_CopyRequest_N_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Refreshing happens only when isUpdated is set. The owner is taken from Owner,
            // falling back to OwnerForm. If that form is the main screen it is refreshed directly
            // with an empty folder list; otherwise getMainForm walks up to find the main screen,
            // and nothing happens if none is found.
            if (isUpdated)
            {
                // 親がG0002P_Mainであれば親をRefreshする
                Form mainForm = this.Owner ?? this.OwnerForm;
                if (mainForm is G0002P_Main)
                {
                    ((G0002P_Main)mainForm).Refresh(new List<FOLDER_TYPE>());
                }
                else
                {
                    // 親以上のフォームからメイン画面を取得する
                    DmsBaseForm outForm = this.fnc.getMainForm((DmsBaseForm)mainForm);
                    if (outForm != null)
                    {
                        ((G0002P_Main)outForm).Refresh(new List<FOLDER_TYPE>());
                    }
                }
            }
        }
        
        /// <summary>
        /// Webから据付シートが承認済みかを取得する
        /// </summary>
        /// <returns></returns>
        private bool checkSuetsuke()
        {
            // Returns true only when the post succeeds, the reply carries no message id and
            // QueStatus is "2". Any other status shows EP0039 and returns false. A failed post or
            // a reply with a message id returns false without a message here.
            var isSuetsuke = false;
            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                request.WebAPI = WebAPIDefine.BC_172_RIS0080;
                request.ProcName = DmsLanguage.GetText(LabelId.LBL1462);
                request.ProcId = ProcDefine.PRO110;
                
                // The request carries a SUETSUKE_CHECK process type and this request's
                // COPY_REQUEST_NO.
                request.SetParams(JSON_REQ.ProcType.ToString(), REQUEST_PROC_TYPE.SUETSUKE_CHECK.ToString());
                request.SetParams(TBW_COPY_REQUEST_HEADER_N.COPY_REQUEST_NO.ToString(), this.header.COPY_REQUEST_NO);
                // DoPostAsync returns a task, and reading .Result blocks the calling UI thread
                // until the web call finishes.
                var res = request.DoPostAsync(true);
                if (res.Result)
                {
                    if (String.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        var queStatus = request.DeserializeObject<String>(JSON_RES.QueStatus.ToString());
                        if("2".Equals(queStatus))
                        {
                            isSuetsuke = true;
                        }
                        else
                        {
                            DMSMessageBox.ShowMessage("EP0039");
                            return false;
                        }
                    }
                }
            }
            return isSuetsuke;
        }

        private void Spr_Detail_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Ctrl+V is handled. Paste goes through spreadPaste only in NEW or UPDATE
                // mode while the sheet is enabled; in every other mode the key is not handled
                // here.
                if (e.Control && e.Control && e.KeyCode == Keys.V)
                {
                    var sheet = this.Spr_Detail.ActiveSheet;
                    sheet.GetSelections();
 
                    if ((this.gamenMode == MODE.NEW || this.gamenMode == MODE.UPDATE) && this.Spr_Detail.Enabled)
                    {
                        fnc.spreadPaste(this, header, meisai, sheet, colIdxList);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        
        #endregion

        #region ■Disposeメソッド

        /// <summary>
        /// リソースをクリーンアップ
        /// </summary>
        /// <param name="disposing"> マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit dispose, never when called from
            // a finalizer, and the base form is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion
    }
}
