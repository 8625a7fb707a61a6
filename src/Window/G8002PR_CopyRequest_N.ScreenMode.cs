/*
 * Fills the read-only summary labels of a copy request from the current check boxes and text box.
 * It also chooses the screen mode from the request's status, the user's access and a record lock.
 * setSettingsDisp reads only control state plus header.SEIHON and writes only label text, so it
 * can be rerun whenever an option changes. setGamenMod reads header.COPY_REQUEST_NO and
 * header.IRAI_STATUS with the isReadOnlyMode, isGenzukoUser and isTalrabexPC flags, then sets
 * gamenMode and isBtnCompBookBindingEnabled. It takes the record lock only when status and flags
 * allow editing, and falls back to read-only with a message if the lock is not granted.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementParking.Data;
using DrawingManagementParking.Window;
using DrawingManagementCommon;
using System.Data.SqlClient;
using DrawingManagementParking.Common;
using FarPoint.Win.Spread.CellType;
using Newtonsoft.Json.Linq;
using DrawingManagementCommon.Lock;
using FarPoint.Win.Spread;

namespace DrawingManagementParking.Window
{
    public partial class G8002PR_CopyRequest_N : DmsBaseForm
    {
        /// <summary>
        /// 設定内容の表示
        /// </summary>
        /// <remarks>作業依頼選択時は、入・出/出と返却要/不要以外を【該当なし】と表示する</remarks>
        private void setSettingsDisp()
        {
            // The check boxes behind the overridden labels keep their states, because only label
            // text is written here. Rerunning after Rad_IraiSagyo is cleared therefore shows those
            // states again.
            if (Rad_IraiSagyo.Checked)
            {
                // 該当項目を【該当なし】に設定
                //出力紙情報
                Lbl_InfoPaperValue.Text = DmsLanguage.GetText(LabelId.NonApplicable);
                //原図情報
                Lbl_InfoOriValue.Text = DmsLanguage.GetText(LabelId.NonApplicable);
                Lbl_InfoHodomeValue.Text = DmsLanguage.GetText(LabelId.NonApplicable);
                Lbl_InfoAnaAkeValue.Text = DmsLanguage.GetText(LabelId.NonApplicable);
                //原図ケース
                Lbl_InfoDaishiValue.Text = DmsLanguage.GetText(LabelId.NonApplicable);
                Lbl_InfoColorValue.Text = DmsLanguage.GetText(LabelId.NonApplicable);

                Lbl_InfoBuhinhyoValue.Text = DmsLanguage.GetText(LabelId.NonApplicable);
                Lbl_InfoHyojyunzuValue.Text = DmsLanguage.GetText(LabelId.NonApplicable);
                Lbl_InfoDouitsuValue.Text = DmsLanguage.GetText(LabelId.NonApplicable);
                Lbl_InfoSuetsukeValue.Text = DmsLanguage.GetText(LabelId.NonApplicable);
                Lbl_InfoSeihonShuruiValue.Text = DmsLanguage.GetText(LabelId.NonApplicable);
                Lbl_InfoSeihonSizeValue.Text = DmsLanguage.GetText(LabelId.NonApplicable);
                Lbl_InfoPaperSizeValue.Text = DmsLanguage.GetText(LabelId.NonApplicable);
                Lbl_InfoStampValue.Text = DmsLanguage.GetText(LabelId.NonApplicable);

                // 該当項目を設定
                // 入・出/出
                Lbl_InfoNyusyukoValue.Text = DmsLanguage.GetText((Chk_NyushukkoFuyo.Checked ? LabelId.Unnecessary :  // 不要
                                             (Chk_Nyuko.Checked        ? LabelId.EnterOnly   :  // 入
                                              LabelId.ExitOnly)));                              // 出
                // 返却要/不要
                Lbl_InfoHenkyakuValue.Text = DmsLanguage.GetText((Chk_HenkyakuFuyo.Checked ? LabelId.Unnecessary :  // 返却不要
                                              LabelId.Necessary));                              // 返却要
            }
            else
            {
                // 出力紙情報
                Lbl_InfoPaperValue.Text = DmsLanguage.GetText(LabelId.PaperSpec);

                // The first checked box wins, in the order file then original paper. With both
                // Chk_OriFile and Chk_OriNormal checked the label shows the File text, and with
                // neither it shows Unnecessary.
                Lbl_InfoOriValue.Text = DmsLanguage.GetText((Chk_OriFile.Checked ? LabelId.File :  // ファイル
                                         (Chk_OriNormal.Checked                 ? LabelId.OriPaper  :  // 原図
                                          LabelId.Unnecessary)));                                    // 不要

                // An unchecked Chk_Hodome shows Unnecessary rather than Unselected, unlike
                // Chk_Suetsuke further down, and Chk_AnaAke on the next line follows the same
                // pattern.
                Lbl_InfoHodomeValue.Text = DmsLanguage.GetText(Chk_Hodome.Checked ? LabelId.Selected :  // チェック
                                           LabelId.Unnecessary);                                         // 未チェック
                Lbl_InfoAnaAkeValue.Text = DmsLanguage.GetText(Chk_AnaAke.Checked ? LabelId.Selected :  // チェック
                                           LabelId.Unnecessary);                                         // 未チェック

                // The first checked box wins, in the order Chk_DaishiFuyo, Chk_Daishi, Chk_Vinyl.
                // When none of the three is checked the chain falls through to File, so File is
                // also what an all-clear state displays.
                Lbl_InfoDaishiValue.Text = DmsLanguage.GetText((Chk_DaishiFuyo.Checked ? LabelId.Unnecessary :  // 不要
                                           (Chk_Daishi.Checked                         ? LabelId.SmallDaishi :  // 小治具
                                            (Chk_Vinyl.Checked                         ? LabelId.VinylFolder :  // ビニール袋
                                             LabelId.File))));                                                    // ファイル

                // IsNullOrEmpty treats only an empty string as unselected, so a text made only of
                // spaces is copied to the label as it stands.
                if (string.IsNullOrEmpty(Txt_DaishiColor.Text))
                {
                    // NULLの場合「未選択」とする
                    Lbl_InfoColorValue.Text = DmsLanguage.GetText(LabelId.Unselected);
                }
                else
                {
                    // その他の場合はそのまま出力
                    Lbl_InfoColorValue.Text = Txt_DaishiColor.Text;
                }

                // 部品表
                List<string> lstBuhin = new List<string>();
                // Entries are appended in this fixed code order, not in the order the boxes were
                // ticked. With Chk_Hontai and Chk_Hosyu checked, the label reads the MainBody
                // text, a slash, then the Maintenance text.
                if (Chk_Unspecified.Checked) lstBuhin.Add(DmsLanguage.GetText(LabelId.Unspecified));
                if (Chk_Hontai.Checked) lstBuhin.Add(DmsLanguage.GetText(LabelId.MainBody));
                if (Chk_Koji.Checked) lstBuhin.Add(DmsLanguage.GetText(LabelId.Inspection));
                if (Chk_Hosyu.Checked) lstBuhin.Add(DmsLanguage.GetText(LabelId.Maintenance));
                // With no part-list box checked, the label shows the not-applicable text, because
                // string.Join over the empty list would otherwise leave it blank.
                Lbl_InfoBuhinhyoValue.Text = lstBuhin.Count == 0 ? DmsLanguage.GetText(LabelId.NonApplicable) : string.Join("/", lstBuhin);

                // 標準図
                Lbl_InfoHyojyunzuValue.Text = DmsLanguage.GetText(Chk_HyojunzuFuyo.Checked ? LabelId.Unnecessary :  // 「標準図不要」にチェック
                                              LabelId.Necessary);                                                     // 「標準図不要」がチェックされていない

                // 同一品の完成品
                Lbl_InfoDouitsuValue.Text = DmsLanguage.GetText(Chk_NoPrintSame.Checked ? LabelId.NoPrintSame_2 :   // 「同一品は印字しない」の「上」のラジオボタンがセット
                                            LabelId.PrintSame);                                                       // 「同一品は印字しない」の「下」のラジオボタンがセット

                // 入・出/出
                Lbl_InfoNyusyukoValue.Text = DmsLanguage.GetText((Chk_NyushukkoFuyo.Checked ? LabelId.Unnecessary :  // 不要
                                             (Chk_Nyuko.Checked        ? LabelId.EnterOnly   :  // 入
                                              LabelId.ExitOnly)));                              // 出
                // 返却要/不要
                Lbl_InfoHenkyakuValue.Text = DmsLanguage.GetText((Chk_HenkyakuFuyo.Checked ? LabelId.Unnecessary :  // 返却不要
                                            LabelId.Necessary));                              // 返却要

                // 末付け
                Lbl_InfoSuetsukeValue.Text = DmsLanguage.GetText(Chk_Suetsuke.Checked ? LabelId.Selected :  // チェック
                                             LabelId.Unselected);                                           // 未チェック

                //完成品情報
                if ("1" == header.SEIHON)
                {
                    // 複写物の種類
                    Lbl_InfoSeihonShuruiValue.Text = DmsLanguage.GetText(Chk_CrossSeihon.Checked ? LabelId.Cross :  // チェック
                                                     (Chk_SebariSeihon.Checked ? LabelId.Sebari :  // チェック
                                                      (Chk_Manual.Checked ? LabelId.Another :	// チェック
                                                      LabelId.Unselected)));	// 未チェック

                }
                else
                {
                    // Any header.SEIHON other than "1", null included, shows Unselected here
                    // whatever Chk_CrossSeihon, Chk_SebariSeihon or Chk_Manual hold.
                    Lbl_InfoSeihonShuruiValue.Text = DmsLanguage.GetText(LabelId.Unselected);
                }

                // The same header.SEIHON test gates the size. Precedence is A1, then A2, then A3,
                // so with A1 and A3 both checked only the A1 text appears.
                if ("1" == header.SEIHON)
                {
                    // サイズ
                    Lbl_InfoSeihonSizeValue.Text = DmsLanguage.GetText(Chk_SeihonSizeA1.Checked ? LabelId.SeihonSizeA1Select_2 :  // チェック
                                                   (Chk_SeihonSizeA2.Checked ? LabelId.SeihonSizeA2Select_2 :  // チェック
                                                    (Chk_SeihonSizeA3.Checked ? LabelId.SeihonSizeA3Select_2  : // チェック
                                                    LabelId.Unselected)));	// 未チェック
                }
                else
                {
                    Lbl_InfoSeihonSizeValue.Text = DmsLanguage.GetText(LabelId.Unselected);
                }

                // スタンプ
                List<string> lstStamp = new List<string>();
                // Each stamp box is tested on its own, so several can be listed. They are joined
                // with slashes in the fixed order date, Sonae, correction, reference, Eibun.
                if (Chk_StampDate.Checked)
                    lstStamp.Add(DmsLanguage.GetText(LabelId.Date));
                if (Chk_StampSonae.Checked)
                    lstStamp.Add(DmsLanguage.GetText(LabelId.Sonae));
                if (Chk_StampCorrection.Checked)
                    lstStamp.Add(DmsLanguage.GetText(LabelId.Correction));
                if (Chk_StampReference.Checked)
                    lstStamp.Add(DmsLanguage.GetText(LabelId.Reference));
                if (Chk_StampEibun.Checked)
                    lstStamp.Add(DmsLanguage.GetText(LabelId.Eibun));
                Lbl_InfoStampValue.Text = lstStamp.Count == 0 ? DmsLanguage.GetText(LabelId.NonApplicable) : string.Join("/", lstStamp);

                // 設定紙
                List<string> lstPaperSize = new List<string>();
                // Each of the sixteen source-to-target size pairs is tested independently, so
                // several can appear together. They are listed by source size A1 to A4, and by
                // target size A1 to A4 within each source.
                if (Chk_PrintPaperSizeA1toA1.Checked)
                    lstPaperSize.Add(DmsLanguage.GetText(LabelId.PrintPaperSizeA1toA1Select));
                if (Chk_PrintPaperSizeA1toA2.Checked)
                    lstPaperSize.Add(DmsLanguage.GetText(LabelId.PrintPaperSizeA1toA2Select));
                if (Chk_PrintPaperSizeA1toA3.Checked)
                    lstPaperSize.Add(DmsLanguage.GetText(LabelId.PrintPaperSizeA1toA3Select));
                if (Chk_PrintPaperSizeA1toA4.Checked)
                    lstPaperSize.Add(DmsLanguage.GetText(LabelId.PrintPaperSizeA1toA4Select));
                if (Chk_PrintPaperSizeA2toA1.Checked)
                    lstPaperSize.Add(DmsLanguage.GetText(LabelId.PrintPaperSizeA2toA1Select));
                if (Chk_PrintPaperSizeA2toA2.Checked)
                    lstPaperSize.Add(DmsLanguage.GetText(LabelId.PrintPaperSizeA2toA2Select));
                if (Chk_PrintPaperSizeA2toA3.Checked)
                    lstPaperSize.Add(DmsLanguage.GetText(LabelId.PrintPaperSizeA2toA3Select));
                if (Chk_PrintPaperSizeA2toA4.Checked)
                    lstPaperSize.Add(DmsLanguage.GetText(LabelId.PrintPaperSizeA2toA4Select));
                if (Chk_PrintPaperSizeA3toA1.Checked)
                    lstPaperSize.Add(DmsLanguage.GetText(LabelId.PrintPaperSizeA3toA1Select));
                if (Chk_PrintPaperSizeA3toA2.Checked)
                    lstPaperSize.Add(DmsLanguage.GetText(LabelId.PrintPaperSizeA3toA2Select));
                if (Chk_PrintPaperSizeA3toA3.Checked)
                    lstPaperSize.Add(DmsLanguage.GetText(LabelId.PrintPaperSizeA3toA3Select));
                if (Chk_PrintPaperSizeA3toA4.Checked)
                    lstPaperSize.Add(DmsLanguage.GetText(LabelId.PrintPaperSizeA3toA4Select));
                if (Chk_PrintPaperSizeA4toA1.Checked)
                    lstPaperSize.Add(DmsLanguage.GetText(LabelId.PrintPaperSizeA4toA1Select));
                if (Chk_PrintPaperSizeA4toA2.Checked)
                    lstPaperSize.Add(DmsLanguage.GetText(LabelId.PrintPaperSizeA4toA2Select));
                if (Chk_PrintPaperSizeA4toA3.Checked)
                    lstPaperSize.Add(DmsLanguage.GetText(LabelId.PrintPaperSizeA4toA3Select));
                if (Chk_PrintPaperSizeA4toA4.Checked)
                    lstPaperSize.Add(DmsLanguage.GetText(LabelId.PrintPaperSizeA4toA4Select));
                // As with the part list and stamps, an empty selection displays the not-applicable
                // text instead of an empty label.
                Lbl_InfoPaperSizeValue.Text = lstPaperSize.Count == 0 ? DmsLanguage.GetText(LabelId.NonApplicable) : string.Join("/", lstPaperSize);
            }
        }

        /// <summary>
        /// 画面モード設定
        /// </summary>
        private void setGamenMod()
        {
            // 依頼No無し→新規作成
            if (string.IsNullOrWhiteSpace(header.COPY_REQUEST_NO))
            {
                // A request without a number becomes NEW only for a user with write access.
                // Otherwise the method returns without assigning gamenMode or
                // isBtnCompBookBindingEnabled, so both keep the values they held before the call.
                if (base.isAccessWritable())
                {
                    gamenMode = CopyRequestCommonFunc.MODE.NEW;
                }
                return;
            }
            // 依頼No有
            // 依頼状態に応じて画面モードを決定する

            //コンプリートブック出力画面遷移ボタンを非活性にする
            isBtnCompBookBindingEnabled = false;
            // isEditable starts false and gamenModeTmp starts READ_ONLY, so any status the switch
            // does not match leaves the screen read-only.
            bool isEditable = false;
            CopyRequestCommonFunc.MODE gamenModeTmp = CopyRequestCommonFunc.MODE.READ_ONLY;
            string iraiStatus = header.IRAI_STATUS;
            switch (iraiStatus)
            {
                // 更新
                case "0":
                    // For status "0", a writable user may edit unless read-only mode was
                    // requested. isGenzukoUser is not required here, as it is for "2", "3" and
                    // "4".
                    if (base.isAccessWritable())
                    {
                        isEditable = !isReadOnlyMode;
                    }
                    // UPDATE is chosen regardless of rights; whether it reaches gamenMode depends
                    // on isEditable and on the lock below.
                    gamenModeTmp = CopyRequestCommonFunc.MODE.UPDATE;
                    break;
                // 入庫登録
                case "2":
                    // Status "2" also requires isGenzukoUser, but unlike "3" and "4" it does not
                    // require isTalrabexPC.
                    if (base.isAccessWritable() && isGenzukoUser)
                    {
                        isEditable = !isReadOnlyMode;
                    }
                    gamenModeTmp = CopyRequestCommonFunc.MODE.NYUKO_REGIST;
                    break;
                // 出力登録
                case "3":
                    // Output registration can only be edited from the workstation flagged by
                    // isTalrabexPC, by a user for whom isGenzukoUser is set, and only when
                    // read-only mode was not requested.
                    if (base.isAccessWritable() && isGenzukoUser && !isReadOnlyMode && isTalrabexPC)
                    {
                        isEditable = true;
                    }
                    //コンプリートブック出力画面遷移ボタンの活性制御
                    isBtnCompBookBindingEnabled = base.isAccessWritable() && isGenzukoUser && !isReadOnlyMode;
                    // This rule omits isTalrabexPC. A writable isGenzukoUser user on another PC
                    // therefore gets the binding button enabled while isEditable stays false and
                    // the screen ends up READ_ONLY.
                    gamenModeTmp = CopyRequestCommonFunc.MODE.OUTPUT_REGIST;
                    break;

                // 完了
                case "4":
                    // Completed requests use the same four conditions as output registration. They
                    // never enable the binding button, which stays false from the assignment above
                    // the switch.
                    if (base.isAccessWritable() && isGenzukoUser && !isReadOnlyMode && isTalrabexPC)
                    {
                        isEditable = true;
                    }
                    gamenModeTmp = CopyRequestCommonFunc.MODE.COMPLETED;
                    break;

                // Unrecognized statuses, null included, keep both initial values and lead straight
                // to the silent read-only return below.
                default:
                    break;
            }

            // 処理中ユーザ以外の場合
            if (isEditable == false)
            {
                // 読取専用の場合
                if (gamenModeTmp == CopyRequestCommonFunc.MODE.READ_ONLY)
                {
                    // 編集用モードを設定
                    gamenMode = gamenModeTmp;
                    // Only the default path reaches this return, since every matched case replaces
                    // gamenModeTmp. No message is shown, even when read-only mode was requested.
                    return;
                }
                // 処理中ユーザ以外の場合
                if (isReadOnlyMode)
                {
                    // Messages appear only when read-only mode was requested. When editing is
                    // refused for lack of rights or flags, the screen turns read-only silently.
                    switch (gamenModeTmp)
                    {
                        case CopyRequestCommonFunc.MODE.NYUKO_REGIST:
                        case CopyRequestCommonFunc.MODE.OUTPUT_REGIST:
                        case CopyRequestCommonFunc.MODE.COMPLETED:
                            // 利用状態メッセージ
                            DMSMessageBox.ShowMessage("E0073", DmsLanguage.GetText(LabelId.Kouji));
                            break;

                        case CopyRequestCommonFunc.MODE.UPDATE:
                            // For status "0", the message appears only when coUserId holds a
                            // non-blank value. Otherwise the requested read-only mode is applied
                            // without any message.
                            if (!string.IsNullOrWhiteSpace(coUserId))
                            {
                                // 排他メッセージ
                                DMSMessageBox.ShowMessage("E0014", DmsLanguage.GetText(LabelId.Kouji));
                            }
                            break;
                    }
                }
                // 編集用モードを設定
                gamenModeTmp = CopyRequestCommonFunc.MODE.READ_ONLY;
                // Whatever status was matched, a non-editable case always ends as READ_ONLY. The
                // status-specific modes therefore reach gamenMode only through the lock path
                // below.
                gamenMode = gamenModeTmp;
                return;
            }

            // 排他ロック
            base.HaitaLock(HAITA.CopyRequest, new string[] { _recordId_CopyRequest }, true);
            // 編集モードの場合
            if (base.isHaitaEditable())
            {
                // 編集用モードを設定
                gamenMode = gamenModeTmp;
                // Reaching this return keeps the mode chosen from the status. Falling past it
                // means isHaitaEditable returned false, so the screen drops to READ_ONLY and shows
                // E0011 even though status and flags allowed editing.
                return;
            }

            // 編集用モードを設定
            gamenMode = CopyRequestCommonFunc.MODE.READ_ONLY;
            // 排他メッセージ
            DMSMessageBox.ShowMessage("E0011", DmsLanguage.GetText(LabelId.Kouji));
        }
    }
}
