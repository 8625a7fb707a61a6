/*
 * Computes print counts for a copy request's detail rows into size-bucketed totals on the shared
 * `header`, and handles the form's row cleanup, status confirmation, cover dialog, reuse and
 * radio-button or checkbox clicks. `addPrintCount` is called for one detail item at a time. It
 * either adds page counts multiplied by copy counts, or, when `Chk_Suetsuke` is checked, hands off
 * to `suetsukePrintCount`. That method packs pages into sheets and carries the unused room of the
 * last sheet between calls in `header.SUETSUKE_REMAIND_PAGE`. Items therefore have to be passed in
 * order, and `lastFlg` has to be true on the final one so a partly filled sheet gets counted. The
 * click handlers write code values into `header` and change which controls are enabled, and most
 * of them finish with `setSettings`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Stec.Common.Exception;
using System.Windows.Forms;

using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementParking.Common;
using DrawingManagementParking.Data;
using Newtonsoft.Json.Linq;
using FarPoint.Win.Spread;
using NPOI.SS.Formula.Functions;



namespace DrawingManagementParking.Window
{
    /// <summary>
    /// コピー依頼入力画面を表すクラスです。
    /// </summary>
    public partial class G8002PR_CopyRequest_N : DmsBaseForm
    {
        #region メソッド

        /// <summary>
        /// 出力情報をセットします
        /// </summary>
        private void addPrintCount(CopyRequestMeisaiInfo item, bool lastFlg)
        {
            var papersize = item.PAPER_SIZE;
            var sizepp = item.SIZE_PER_PAGE;
            var sizearr = sizepp.Split(',');

            // 末通者
            if (Chk_Suetsuke.Checked)
            {
                // When Chk_Suetsuke is checked, the sheet-packing count replaces everything below,
                // so neither the 原寸 per-size totals nor the 指示書 and 部品表指示書 totals are added for
                // this item.
                suetsukePrintCount(item, lastFlg);
                return;
            }

            // 原寸の場合
            if ("原寸".Equals(papersize))
            {
                // 全部数
                header.BUSU_ALL_A1 += item.PAGECOUNT_A1 * header.BUSU_ALL;
                // For 原寸, each size bucket gets that size's own page count times the copy count;
                // for example, PAGECOUNT_A1 = 3 and BUSU_ALL = 2 add 6 to BUSU_ALL_A1.
                header.BUSU_ALL_A2 += item.PAGECOUNT_A2 * header.BUSU_ALL;
                header.BUSU_ALL_A3 += item.PAGECOUNT_A3 * header.BUSU_ALL;
                header.BUSU_ALL_A4 += item.PAGECOUNT_A4 * header.BUSU_ALL;
                
                // 指示書 
                if ("指示書".Equals(item.DOCUMENT_TYPE))
                {
                    // The 指示書 totals use their own copy count, BUSU_SHIJISHO, rather than
                    // BUSU_ALL.
                    header.BUSU_SHIJISHO_A1 += item.PAGECOUNT_A1 * header.BUSU_SHIJISHO;
                    header.BUSU_SHIJISHO_A2 += item.PAGECOUNT_A2 * header.BUSU_SHIJISHO;
                    header.BUSU_SHIJISHO_A3 += item.PAGECOUNT_A3 * header.BUSU_SHIJISHO;
                    header.BUSU_SHIJISHO_A4 += item.PAGECOUNT_A4 * header.BUSU_SHIJISHO;
                }

                // 部品表指示書 // （PF)部品表*3
                if("(PF)部品表".Equals(item.DOCUMENT_TYPE) || "(PG)購入仕様書".Equals(item.DOCUMENT_TYPE) || "指示書".Equals(item.DOCUMENT_TYPE))
                {
                    // The 部品表指示書 totals accept three document types. A 指示書 row is therefore
                    // counted both here and in the 指示書 totals above.
                    header.BUSU_BUHINHYO_SHIJISHO_A1 += item.PAGECOUNT_A1 * header.BUSU_BUHINHYO_SHIJISHO;
                    header.BUSU_BUHINHYO_SHIJISHO_A2 += item.PAGECOUNT_A2 * header.BUSU_BUHINHYO_SHIJISHO;
                    header.BUSU_BUHINHYO_SHIJISHO_A3 += item.PAGECOUNT_A3 * header.BUSU_BUHINHYO_SHIJISHO;
                    header.BUSU_BUHINHYO_SHIJISHO_A4 += item.PAGECOUNT_A4 * header.BUSU_BUHINHYO_SHIJISHO;
                }
            }
            else
            {
                // When the size is not 原寸, the item's whole PAGECOUNT_TOTAL goes into the single
                // bucket named by PAPER_SIZE. For example, total 5 with "A3" and BUSU_ALL 2 adds
                // 10 to BUSU_ALL_A3. A size other than A1 to A4 matches no case and adds nothing.
                switch (papersize)
                {
                    case "A1":
                        header.BUSU_ALL_A1 += item.PAGECOUNT_TOTAL * header.BUSU_ALL;

                        // 指示書 
                        if ("指示書".Equals(item.DOCUMENT_TYPE))
                        {
                            header.BUSU_SHIJISHO_A1 += item.PAGECOUNT_TOTAL * header.BUSU_SHIJISHO;
                        }

                        // 部品表指示書（PF)部品表*3
                        if ("(PF)部品表".Equals(item.DOCUMENT_TYPE) || "(PG)購入仕様書".Equals(item.DOCUMENT_TYPE) || "指示書".Equals(item.DOCUMENT_TYPE))
                        {
                            header.BUSU_BUHINHYO_SHIJISHO_A1 += item.PAGECOUNT_TOTAL * header.BUSU_BUHINHYO_SHIJISHO;
                        }
                        break;
                    case "A2":
                        header.BUSU_ALL_A2 += item.PAGECOUNT_TOTAL * header.BUSU_ALL;

                        // 指示書 
                        if ("指示書".Equals(item.DOCUMENT_TYPE))
                        {
                            header.BUSU_SHIJISHO_A2 += item.PAGECOUNT_TOTAL * header.BUSU_SHIJISHO;
                        }

                        // 部品表指示書 // （PF)部品表*3
                        if ("(PF)部品表".Equals(item.DOCUMENT_TYPE) || "(PG)購入仕様書".Equals(item.DOCUMENT_TYPE) || "指示書".Equals(item.DOCUMENT_TYPE))
                        {
                            header.BUSU_BUHINHYO_SHIJISHO_A2 += item.PAGECOUNT_TOTAL * header.BUSU_BUHINHYO_SHIJISHO;
                        }
                        break;
                    case "A3":
                        header.BUSU_ALL_A3 += item.PAGECOUNT_TOTAL * header.BUSU_ALL;

                        // 指示書 
                        if ("指示書".Equals(item.DOCUMENT_TYPE))
                        {
                            header.BUSU_SHIJISHO_A3 += item.PAGECOUNT_TOTAL * header.BUSU_SHIJISHO;
                        }

                        // 部品表指示書 // （PF)部品表*3
                        if ("(PF)部品表".Equals(item.DOCUMENT_TYPE) || "(PG)購入仕様書".Equals(item.DOCUMENT_TYPE) || "指示書".Equals(item.DOCUMENT_TYPE))
                        {
                            header.BUSU_BUHINHYO_SHIJISHO_A3 += item.PAGECOUNT_TOTAL * header.BUSU_BUHINHYO_SHIJISHO;
                        }
                        break;
                    case "A4":
                        header.BUSU_ALL_A4 += item.PAGECOUNT_TOTAL * header.BUSU_ALL;

                        // 指示書 
                        if ("指示書".Equals(item.DOCUMENT_TYPE))
                        {
                            header.BUSU_SHIJISHO_A4 += item.PAGECOUNT_TOTAL * header.BUSU_SHIJISHO;
                        }

                        // 部品表指示書 // （PF)部品表*3
                        if ("(PF)部品表".Equals(item.DOCUMENT_TYPE) || "(PG)購入仕様書".Equals(item.DOCUMENT_TYPE) || "指示書".Equals(item.DOCUMENT_TYPE))
                        {
                            header.BUSU_BUHINHYO_SHIJISHO_A4 += item.PAGECOUNT_TOTAL * header.BUSU_BUHINHYO_SHIJISHO;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 末通者の場合の印刷数計算を行います
        /// </summary>
        private void suetsukePrintCount(CopyRequestMeisaiInfo item, bool lastFlg)
        {
            // 印刷部数
            int printNum = 0;
            // forOne is how much room a newly started sheet has, counted so that an A4 page uses 1
            // and an A3 page uses 2. A fresh sheet holds 8 A4 pages, or only 2 when SEIHON_SIZE is
            // "3".
            int forOne = "3".Equals(header.SEIHON_SIZE) ? 2 : 8;   // A3末通紙1枚とストッカーA4に通る枚数

            // 定義サイズ
            if (item.PAPER_SIZE_DEF.Equals("M"))
            {
                // サイズ毎ページ数
                var size_per_page = item.SIZE_PER_PAGE.Split(',');

                // With "M", SIZE_PER_PAGE lists one size per page, and the pages are packed one by
                // one in list order.
                for (int i = 0; i < size_per_page.Length; i++)
                {
                    var tmpsize = size_per_page[i];
                    switch (tmpsize)
                    {
                        case "A1":
                            // An A1 or A2 page takes a sheet of its own. If a partly filled sheet
                            // is open, it is closed as well, which is why the count is 2 rather
                            // than 1; the carried room is then cleared.
                            printNum += header.SUETSUKE_REMAIND_PAGE > 0 ? 2 : 1;
                            header.SUETSUKE_REMAIND_PAGE = 0;
                            break;
                        case "A2":
                            printNum += header.SUETSUKE_REMAIND_PAGE > 0 ? 2 : 1;
                            header.SUETSUKE_REMAIND_PAGE = 0;
                            break;
                        case "A3":
                            if ("1".Equals(header.SEIHON_SIZE))
                            {
                                // A leftover room of exactly 1 cannot hold an A3 page, so that
                                // sheet is counted and closed. The following steps then start a
                                // fresh sheet with 6 units of room left.
                                if (header.SUETSUKE_REMAIND_PAGE == 1)
                                {
                                    printNum++;
                                    header.SUETSUKE_REMAIND_PAGE = 0;
                                }
                                if (header.SUETSUKE_REMAIND_PAGE > 0)
                                {
                                    // An odd leftover is rounded down to even, so one unit is
                                    // wasted; for example, 3 becomes 2.
                                    header.SUETSUKE_REMAIND_PAGE = header.SUETSUKE_REMAIND_PAGE - (header.SUETSUKE_REMAIND_PAGE % 2 > 0 ? 1 : 0);
                                }
                                if (header.SUETSUKE_REMAIND_PAGE >= 1)
                                {
                                    // Taking 2 units for this page and reaching exactly 0 means
                                    // the sheet is full, so it is counted; starting from 8 that
                                    // happens on the fourth A3 page.
                                    header.SUETSUKE_REMAIND_PAGE = header.SUETSUKE_REMAIND_PAGE - 2;
                                    printNum += header.SUETSUKE_REMAIND_PAGE == 0 ? 1 : 0;
                                }
                                else
                                {
                                    header.SUETSUKE_REMAIND_PAGE = forOne - 2;
                                }
                            }
                            else
                            {
                                // When SEIHON_SIZE is not "1", an A3 page is counted like A1 or
                                // A2: one sheet, plus one for any open partial sheet.
                                printNum += header.SUETSUKE_REMAIND_PAGE > 0 ? 2 : 1;
                                header.SUETSUKE_REMAIND_PAGE = 0;
                            }
                            // A partly filled sheet is counted only at the last page of the item
                            // flagged as last. For other items, the room is carried into the next
                            // call instead.
                            printNum += header.SUETSUKE_REMAIND_PAGE > 0 & lastFlg == true & i + 1 == size_per_page.Count() ? 1 : 0;
                            break;
                        case "A4":
                            // Each A4 page uses one unit. Starting a sheet sets the room to forOne
                            // - 1, and the sheet is counted when the room drops to 0; for example,
                            // with forOne 8, the eighth page adds 1.
                            if (header.SUETSUKE_REMAIND_PAGE >= 1)
                            {
                                header.SUETSUKE_REMAIND_PAGE = header.SUETSUKE_REMAIND_PAGE - 1;
                                printNum += header.SUETSUKE_REMAIND_PAGE == 0 ? 1 : 0;
                            }
                            else
                            {
                                header.SUETSUKE_REMAIND_PAGE = forOne - 1;
                            }
                            printNum += header.SUETSUKE_REMAIND_PAGE > 0 & lastFlg == true & i + 1 == size_per_page.Count() ? 1 : 0;
                            break;
                    }
                }
            }
            else
            {
                switch (item.PAPER_SIZE_DEF)
                {
                    case "A1":
                        // Without "M", the whole item is one size. For A1 or A2, any open partial
                        // sheet is closed, and then one sheet is counted per page.
                        printNum += header.SUETSUKE_REMAIND_PAGE > 0 ? 1 : 0;
                        printNum += item.PAGECOUNT_A1;
                        header.SUETSUKE_REMAIND_PAGE = 0;
                        break;
                    case "A2":
                        printNum += header.SUETSUKE_REMAIND_PAGE > 0 ? 1 : 0;
                        printNum += item.PAGECOUNT_A2;
                        header.SUETSUKE_REMAIND_PAGE = 0;
                        break;
                    case "A3":
                        if ("1".Equals(header.SEIHON_SIZE))
                        { 
                            // Same A3 packing as in the per-page branch, repeated PAGECOUNT_A3
                            // times. Four A3 pages on a fresh sheet leave a room of 0 and count 1
                            // sheet.
                            for(int pcA3 = 0; pcA3 < item.PAGECOUNT_A3; pcA3++)
                            {
                                if (header.SUETSUKE_REMAIND_PAGE == 1)
                                {
                                    printNum++;
                                    header.SUETSUKE_REMAIND_PAGE = 0;
                                }
                                if (header.SUETSUKE_REMAIND_PAGE > 0)
                                {
                                    header.SUETSUKE_REMAIND_PAGE = header.SUETSUKE_REMAIND_PAGE - (header.SUETSUKE_REMAIND_PAGE % 2 > 0 ? 1 : 0);
                                }
                                if (header.SUETSUKE_REMAIND_PAGE >= 1)
                                {
                                    header.SUETSUKE_REMAIND_PAGE = header.SUETSUKE_REMAIND_PAGE - 2;
                                    printNum += header.SUETSUKE_REMAIND_PAGE == 0 ? 1 : 0;
                                }
                                else
                                {
                                    header.SUETSUKE_REMAIND_PAGE = forOne - 2;
                                }
                            }
                            // The open partial sheet is added only when lastFlg is true. For
                            // example, 3 A4 pages from a fresh start leave a room of 5 and count 1
                            // sheet here.
                            printNum += header.SUETSUKE_REMAIND_PAGE > 0 & lastFlg == true ? 1 : 0;
                        }
                        else
                        {
                            // For A3 when SEIHON_SIZE is not "1": any open partial sheet is
                            // closed, and then one sheet is counted per page.
                            printNum += header.SUETSUKE_REMAIND_PAGE > 0 ? 1 : 0;
                            printNum += item.PAGECOUNT_A3;
                            header.SUETSUKE_REMAIND_PAGE = 0;
                        }
                        break;
                    case "A4":
                        // Same per-page A4 rule as the per-page branch, run PAGECOUNT_A4 times, so
                        // a room carried from an earlier item is filled first.
                        for (int pcA4 = 0; pcA4 < item.PAGECOUNT_A4; pcA4++)
                        {
                            if (header.SUETSUKE_REMAIND_PAGE >= 1)
                            {
                                header.SUETSUKE_REMAIND_PAGE = header.SUETSUKE_REMAIND_PAGE - 1;
                                printNum += header.SUETSUKE_REMAIND_PAGE == 0 ? 1 : 0;
                            }
                            else
                            {
                                header.SUETSUKE_REMAIND_PAGE = forOne - 1;
                            }
                        }
                        printNum += header.SUETSUKE_REMAIND_PAGE > 0 & lastFlg == true ? 1 : 0;
                        break;
                }
            }

            // The sheet count is added to one bucket chosen by SEIHON_SIZE, once, with no
            // multiplication by a copy count. Any SEIHON_SIZE other than "1", "2" or "3" drops the
            // count, although the carried room has still been updated.
            switch (header.SEIHON_SIZE)
            {
                case "1":
                    header.BUSU_ALL_A1 += printNum;
                    break;
                case "2":
                    header.BUSU_ALL_A2 += printNum;
                    break;
                case "3":
                    header.BUSU_ALL_A3 += printNum;
                    break;
            }
        }

        /// <summary>
        /// 備付参照なし 又は 同一図面審査免除登録されている行を削除
        /// </summary>
        private void deleteSameSonae()
        {
            try
            {
                // Rows are cleaned up first, so the blank check below only sees the rows that
                // remain.
                fnc.deleteBlankZubanRows(meisai);

                // If any remaining row has a blank SHORI_KBN, the method throws ES0018 before any
                // rows are removed.
                int cnt = meisai.Where(s => string.IsNullOrWhiteSpace(s.SHORI_KBN)).Count();
                if (0 < cnt)
                {
                    // The exception passes to the caller, but the finally block still runs first.
                    throw new LogicException("ES0018");
                }

                // Rows are removed only for コピー依頼; for any other REQUEST_KBN, the list is only
                // checked.
                if ("コピー依頼".Equals(header.REQUEST_KBN))
                {
                    // 備付参照なし 又は 同一図面審査免除登録されている行を削除
                    var meisais = meisai.Where(s => "備付図面未出力".Equals(s.SHORI_KBN) || "同一図面未出力".Equals(s.SHORI_KBN)).ToList();
                    // The matching rows were copied to a separate list first, so removing them
                    // does not change the sequence being iterated. Layout of the detail grid is
                    // suspended while the rows are removed.
                    Spr_Detail.SuspendLayout();
                    for (int i = 0; i < meisais.Count; i++)
                    {
                        var mei = meisais[i];
                        meisai.Remove(mei);
                    }
                    Spr_Detail.ResumeLayout();
                }

            }
            finally
            {
                // 明細が無ければ空行表示
                if (meisai.Count == 0)
                {
                    // Whether the method ends normally or by exception, an empty list gets one new
                    // blank row.
                    meisai.Add(new CopyRequestMeisaiInfo());
                }
            }
        }

        /// <summary>
        /// 納品、入出庫を確定して、明細を編集できなくします。
        /// </summary>
        private void confirmNyuko()
        {
            // Nothing changes unless the user answers Yes.
            if (DialogResult.Yes == DMSMessageBox.ShowMessage("Q0002", DmsLanguage.GetText(LabelId.C_CONTROL), DmsLanguage.GetText(LabelId.C_CONFIRM)))
            {
                if ("コピー依頼" == header.REQUEST_KBN)
                {
                    // A REQUEST_KBN other than these two keeps its current status, but the
                    // controls below are still locked.
                    header.IRAI_STATUS = "3";// 納品確定
                }
                else if ("作業依頼" == header.REQUEST_KBN)
                {
                    header.IRAI_STATUS = "4";// 入出庫確定
                }

                // After confirmation, the confirm and register-arrival buttons, the row buttons
                // and the detail grid are disabled, while Btn_Regist stays available to save the
                // new status.
                Btn_NyukoConfirm.Enabled = Btn_NyukoRegist.Enabled = false;
                Btn_Regist.Enabled = true;

                Btn_AddRow.Enabled = false;
                Btn_DelLastRow.Enabled = false;
                Spr_Detail.Enabled = false;
            }
        }

        /// <summary>
        /// BRAIN連携不整合（一部入庫、取置）、もしくは本制作完了図冊、製本完了報告の機能を呼び出したら、操作不可を解除を行います
        /// </summary>
        private void compBookBindingRequest()
        {
            // Only a Yes answer sets status "4" and the BRAIN flag.
            if (DialogResult.Yes == DMSMessageBox.ShowMessage("Q0002", DmsLanguage.GetText(LabelId.BRAIN_CHECK), DmsLanguage.GetText(LabelId.C_CONFIRM)))
            {
                header.IRAI_STATUS = "4";

                header.BRAIN_NG_FLG = "1";              // BRAINNG表示

                // 本制作完了、製本完了報告、印刷部数、減頻項目使用時にロック
                Btn_CompBookBinding.Enabled = Btn_Output1.Enabled = Btn_Output2.Enabled = Txt_PrintBusu.Enabled = Lbl_PrintBusu.Enabled = Lbl_GenzukoKomoku.Enabled = Txt_CompletePrintBusu.Enabled = Lbl_CompletePrintBusu.Enabled = Txt_RemainBusu.Enabled = Lbl_RemainBusu.Enabled
                    = false;

                // If the button panel was disabled, it is turned back on, but Btn_Check and
                // Btn_DelSameSonae stay off.
                if (!Pnl_BtnBase.Enabled)
                {
                    Pnl_BtnBase.Enabled = true;
                    Btn_Check.Enabled = Btn_DelSameSonae.Enabled = false;// 備付参照がすでにあるので確認不要
                }

                // Btn_Regist is enabled so the changed status and flag can be saved.
                Btn_Regist.Enabled = true;
            }
        }

        /// <summary>
        /// ヘッダー情報を入力してから表紙を作成する処理を行います。
        /// </summary>
        private void sakusei()
        {
            // The dialog is filled in from the header's current cover fields.
            G8002P_Hyoshi dlg = new G8002P_Hyoshi();
            dlg.HYOSHI_TITLE = header.HYOSHI_TITLE;
            dlg.HYOSHI_SAKUBAN = header.HYOSHI_SAKUBAN;
            dlg.HYOSHI_BUKKEN_NAME = header.HYOSHI_BUKKEN_NAME;
            dlg.HYOSHI_KATASHIKI = header.HYOSHI_KATASHIKI;
            dlg.HYOSHI_YOTO = header.HYOSHI_YOTO;
            dlg.ShowDialog();

            // All five values are read back once ShowDialog returns, with no check of the dialog
            // result.
            header.HYOSHI_TITLE = dlg.HYOSHI_TITLE;
            header.HYOSHI_SAKUBAN = dlg.HYOSHI_SAKUBAN;
            header.HYOSHI_BUKKEN_NAME = dlg.HYOSHI_BUKKEN_NAME;
            header.HYOSHI_KATASHIKI = dlg.HYOSHI_KATASHIKI;
            header.HYOSHI_YOTO = dlg.HYOSHI_YOTO;
            // HYOSHI_FLG is "1" only when the title has non-whitespace text, so clearing the title
            // also clears the flag.
            header.HYOSHI_FLG = string.IsNullOrWhiteSpace(header.HYOSHI_TITLE) ? "0" : "1";
            Lbl_HyoushiSakusei.Text = header.HYOSHI_TITLE;
        }

        /// <summary>
        /// 流用機能を行います。
        /// </summary>
        private void ryuyou()
        {
            // Opens a new instance of this form, built from the current header and detail list.
            var frm = new G8002PR_CopyRequest_N(this.header, this.meisai);

            frm.ShowForm(null, true);
        }

        #region イベントハンドラ
        /// <summary>
        /// ラジオボタンクリックされた時の処理
        /// </summary>
        private void onRadioButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Shared by the radio buttons. A sender that is not a DmsRadioButton makes the
                // cast throw, and the catch below shows that error.
                resetStatusTxt();
                DmsRadioButton rbt = (DmsRadioButton)sender;

                changeRadioButtonSettingStatus(rbt);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 選択したコントロールに応じた、画面の表示調整処理。
        /// </summary>
        /// <param name="control"></param>
        private void changeRadioButtonSettingStatus(DmsRadioButton control)
        {
            bool flag = false;
            // The cases match on the control's Name string, so a control whose name matches no
            // case changes nothing here, although setSettings(false) still runs.
            switch (control.Name)
            {
                case "Rad_IraiCopy":
                case "Rad_IraiSagyo":
                    //  依頼したい業務によって
                    changeRequestKbn(control);
                    break;

                case "Chk_OriFuyo":
                    header.ORI_KBN = "1";

                    break;
                case "Chk_OriNormal":
                    header.ORI_KBN = "4";

                    break;
                case "Chk_OriFile":
                    header.ORI_KBN = "2";

                    break;

                case "Chk_DaishiFuyo":
                    header.DAISHI = "0";
                    header.DAISHI_COLOR = "";
                    Txt_DaishiColor.Enabled = false;
                    break;
                case "Chk_Daishi":
                    header.DAISHI = "1";
                    header.DAISHI_COLOR = "";
                    Txt_DaishiColor.Enabled = false;
                    break;
                case "Chk_Vinyl":
                    header.DAISHI = "2";
                    header.DAISHI_COLOR = "";
                    Txt_DaishiColor.Enabled = false;
                    break;

                case "Chk_DaishiFile":
                    header.DAISHI = "3";
                    Txt_DaishiColor.Enabled = true;
                    break;
                case "Chk_HyojunzuFuyo":
                    // The groups from here down pass true to setSettings; the earlier 折 and 台紙
                    // cases pass false.
                    flag = true;
                    header.HYOJYUNZU = "0";

                    break;
                case "Chk_HyojunzuYo":
                    flag = true;
                    header.HYOJYUNZU = "1";

                    break;
                case "Chk_NoPrintSame":
                    flag = true;
                    // These two cases use the clicked button's Checked state. A checked
                    // Chk_NoPrintSame writes "0" and a checked Chk_DoPrintSame writes "2"; if
                    // either one is unchecked, the value becomes "2" or "1" respectively.
                    header.SAME_ZUMEN_OUTPUT = ((RadioButton)control).Checked ? "0" : "2";

                    break;
                case "Chk_DoPrintSame":
                    flag = true;
                    header.SAME_ZUMEN_OUTPUT = ((RadioButton)control).Checked ? "2" : "1";

                    break;
                case "Chk_NyushukkoFuyo":
                    flag = true;
                    header.NYUSHUKKO = "0";

                    // For requests other than コピー依頼, choosing 不要 locks the detail grid and its row
                    // buttons, and choosing 入庫 or 出庫 unlocks them. For コピー依頼, the grid stays as it
                    // is.
                    if (header.REQUEST_KBN != "コピー依頼")
                    {
                        Spr_Detail.Enabled = false;
                        Btn_AddRow.Enabled = false;
                        Btn_DelLastRow.Enabled = false;
                    }

                    break;
                case "Chk_Nyuko":
                    flag = true;
                    header.NYUSHUKKO = "1";

                    if (header.REQUEST_KBN != "コピー依頼")
                    {
                        Spr_Detail.Enabled = true;
                        Btn_AddRow.Enabled = true;
                        Btn_DelLastRow.Enabled = true;
                    }

                    break;
                case "Chk_Syukko":
                    flag = true;
                    header.NYUSHUKKO = "2";

                    if (header.REQUEST_KBN != "コピー依頼")
                    {
                        Spr_Detail.Enabled = true;
                        Btn_AddRow.Enabled = true;
                        Btn_DelLastRow.Enabled = true;
                    }

                    break;

                case "Chk_HenkyakuFuyo":
                    flag = true;
                    header.HENKYAKU = "0";

                    break;
                case "Chk_HenkyakuYo":
                    flag = true;
                    header.HENKYAKU = "1";

                    break;
            }
            // 各ラジオボタンに伴う、ステータスの変更
            setSettings(flag);
        }

        /// <summary>
        /// 依頼したい業務を変更します。
        /// 表示等を変更します。
        /// </summary>
        private void changeRequestKbn(DmsRadioButton radio)
        {
            string reqKbn = "";

            // Any radio button other than Rad_IraiCopy is treated as 作業依頼.
            if (radio == Rad_IraiCopy)
            {
                reqKbn = "コピー依頼";
            }
            else
            {
                reqKbn = "作業依頼";
            }

            // Clicking the request type that is already selected does nothing, so the existing
            // header input is kept.
            if (header.REQUEST_KBN != reqKbn)
            {
                fnc.resetBuhinCheckInfo(header, meisai);

                // A new header replaces the old one, so only the fields copied below carry over;
                // every other field starts from CopyRequestHeaderInfo's defaults.
                var newHeader = new CopyRequestHeaderInfo();
                if (!reqKbn.Equals("コピー依頼"))
                {
                    // For 作業依頼, the four size fields start with the preset values "1" to "4".
                    newHeader.SIZE_A1 = "1";
                    newHeader.SIZE_A2 = "2";
                    newHeader.SIZE_A3 = "3";
                    newHeader.SIZE_A4 = "4";
                }
                newHeader.REQUEST_KBN = reqKbn;
                newHeader.COPY_REQUEST_NO = header.COPY_REQUEST_NO;
                // A blank or whitespace BIKOU carries over as an empty string, not null.
                newHeader.BIKOU = string.IsNullOrWhiteSpace(header.BIKOU) ? string.Empty : header.BIKOU;
                // コピー費、その他
                newHeader.FEE_ETC = header.FEE_ETC;
                newHeader.SAKUBAN = header.SAKUBAN;
                newHeader.FUTAN_CODE = header.FUTAN_CODE;
                newHeader.HAIFUSAKI = header.HAIFUSAKI;
                newHeader.HAITATSUSAKI = header.HAITATSUSAKI;
                newHeader.KAISYU = header.KAISYU;
                header = newHeader;

                // The display is refreshed after the header has been replaced, with panel layout
                // suspended during the refresh.
                Pnl_Display.SuspendLayout();
                setSettings(true);
                fnc.setBusuCopyCount(header);
                setControls();
                Pnl_Display.ResumeLayout();
            }
        }

        /// <summary>
        /// チェックボックスクリックされた時の処理
        /// </summary>
        private void onCheckBoxClick(object sender, EventArgs e)
        {
            try
            {
                resetStatusTxt();
                // Same pattern as the radio handler. A sender that is not a DmsCheckbox throws,
                // and the catch shows the error.
                DmsCheckbox cbx = (DmsCheckbox)sender;

                changeCheckBoxSettingStatus(cbx);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion


        #endregion
    }
}
