/*
 * Builds the right-click menu of the search-only spreadsheet and runs its commands for the
 * selected record ids. Menu_Opening runs each time the menu opens. It first sets a baseline for a
 * non-empty selection, then switches entries off one rule at a time based on the user's rights,
 * the number of selected rows and, for a single row, the record's type, flags and data category
 * fetched from the server. Since later steps either set Enabled to false or assign a value just
 * read, the order of the steps decides the final state. The click handlers read the shared
 * selectedIds array and pass it to the command object or to child forms, and several of them use
 * only its first element.
 */
using DrawingManagement.Common;
using DrawingManagementCommon;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Files;

using DrawingManagementParking.Common;
using DrawingManagementParking.Const;
using DrawingManagementParking.Window;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Const;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Stec.Common;
using Stec.FormControl;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using DrawingManagementCommon.Common;
using DrawingManagement.Window;
using FarPoint.Win;
using static DrawingManagementCommon.Const.DmsCommonConstValue;

namespace DrawingManagement.Window
{
    public partial class G8005P_SearchOnly : DmsBaseForm
    {

        #region "コンテキストメニュー共通"
        /// <summary>
        /// スプレッドのコンテキストメニュー表示前処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void Menu_Opening(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {

                // The cast assumes this handler is attached only to a ContextMenuStrip.
                // mainContextIdxList maps each SPR_CONTEXT_MENU value to a position in Items, so
                // the map must match the order in which the items were added.
                ContextMenuStrip c = (ContextMenuStrip)sender;
                // Visibility is set before the empty-selection check, so these four entries are
                // shown or hidden the same way whether or not the method returns early.
                c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SELF_APPROVAL]].Visible = OptionSettings.IsSelfApproval();
                c.Items[mainContextIdxList[SPR_CONTEXT_MENU.BAR_PARKING_2]].Visible = canPublishSendto;
                c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SEND_TO_PUBLISH]].Visible = canPublishSendto;
                c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SEND_TO_PUBLISH_BOM]].Visible = canPublishSendto;



                // The inner try/finally restores the default cursor on every exit: the early
                // return for an empty selection, a normal finish, and any exception, which then
                // goes on to the outer catch.
                try
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                    // An empty sheet or empty selection leaves only Add enabled, subject to the
                    // numbering right, and returns before the other rights and record checks.
                    if (Spd_SearchOnly.Sheets.Count < 1 || Spd_SearchOnly.ActiveSheet.RowCount < 1 || selectedIds.Length < 1)
                    {
                        //データが存在しない場合
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.ADD]].Enabled = DmsCommand.GetInstance().HasSaibanAuth(this);
                        //新規登録
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.OPEN]].Enabled = false;
                        // 開く
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.PRINT]].Enabled = false;
                        // 印刷
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.PROPERTIES]].Enabled = false;
                        // プロパティ
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SAVEAS]].Enabled = false;
                        // 保存
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.UPLOAD]].Enabled = false;
                        // アップロード
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.UPLOADREL]].Enabled = false;
                        // リリース版アップロード
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SENDWORK]].Enabled = false;
                        // 作業場へ転送
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SENDCOMMON]].Enabled = false;
                        // 共通フォルダへ出力
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SEITENKAI]].Enabled = false;
                        // 正展開
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.GYAKUTENKAI]].Enabled = false;
                        // 逆展開
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.LINK]].Enabled = false;
                        // リンク
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKOUT]].Enabled = false;
                        // チェックアウト
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKIN]].Enabled = false;
                        // チェックイン
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKOUT_CANCEL]].Enabled = false;
                        // チェックアウト取消
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SHINSEI]].Enabled = false;
                        // 申請取消
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SELF_APPROVAL]].Enabled = false;
                        // 自己承認
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.DELETE]].Enabled = false;
                        // 削除
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.CSV]].Enabled = false;
                        // CSV
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.DISPCUSTOM]].Enabled = false;
                        // カスタマイズリスト表示
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.REFRESH]].Enabled = false;
                        // 更新
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.PROHIBIT]].Enabled = false;
                        // 配図禁止
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.PROHIBIT_CANCEL]].Enabled = false;
                        // 配図禁止解除
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.EDIT_KAITEI_NO]].Enabled = false;
                        // 改訂席番編集
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SEND_TO_PUBLISH]].Enabled = false;
                        //公開データに送る
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SEND_TO_PUBLISH_BOM]].Enabled = false;
                        //公開データで部品表作成して表示する
                        return;
                    }
                    else
                    {
                        // Sets the baseline for a non-empty selection. Everything is enabled
                        // except the revision-number edit and the publish parts list, which only
                        // the single-record rules below can turn on. The rights and row-count
                        // checks that follow only switch entries off.
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.OPEN]].Enabled = true;
                        // 開く
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.PRINT]].Enabled = true;
                        // 印刷
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.PROPERTIES]].Enabled = true;
                        // プロパティ
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SAVEAS]].Enabled = true;
                        // 保存
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.UPLOAD]].Enabled = true;
                        // アップロード
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.UPLOADREL]].Enabled = true;
                        // リリース
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SENDWORK]].Enabled = true;
                        // 作業場へ転送
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SENDCOMMON]].Enabled = true;
                        // 共通フォルダへ出力
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SEITENKAI]].Enabled = true;
                        // 正展開
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.GYAKUTENKAI]].Enabled = true;
                        // 逆展開
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.LINK]].Enabled = true;
                        // リンク
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKOUT]].Enabled = true;
                        // チェックアウト
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKIN]].Enabled = true;
                        // チェックイン
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKOUT_CANCEL]].Enabled = true;
                        // チェックアウト取消
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SHINSEI]].Enabled = true;
                        // 申請取消
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SELF_APPROVAL]].Enabled = true;
                        // 自己承認
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.DELETE]].Enabled = true;
                        // 削除
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.CSV]].Enabled = true;
                        // CSV
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.DISPCUSTOM]].Enabled = true;
                        // カスタマイズリスト表示
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.REFRESH]].Enabled = true;
                        // 更新
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.PROHIBIT]].Enabled = true;
                        // 配図禁止
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.PROHIBIT_CANCEL]].Enabled = true;
                        // 配図禁止解除
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.EDIT_KAITEI_NO]].Enabled = false;
                        // 改訂席番編集
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SEND_TO_PUBLISH]].Enabled = canPublishSendto;
                        //公開データに送る
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SEND_TO_PUBLISH_BOM]].Enabled =false;
                        //公開データで部品表作成して表示する

                        cSubMenuOpen.DropDownItems[originalContextMenuCount].Enabled = true;
                        // Open submenu entries are addressed by offset from
                        // originalContextMenuCount. With the line above, offsets 0 and 2 to 6 are
                        // enabled, and offset 1 is never touched in this method.
                        cSubMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = true;
                        cSubMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = true;
                        cSubMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = true;
                        cSubMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = true;
                        cSubMenuOpen.DropDownItems[originalContextMenuCount + 6].Enabled = true;



                    }

                    // 共通フォルダへ出力
                    if (!OptionSettings.IsCommonFolderTree())
                    {
                        // Only Visible changes here, so when the common folder tree option is off
                        // the entry disappears instead of being greyed out.
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SENDCOMMON]].Visible = false;
                    }
                    //採番のみなど、メイン画面の追加ボタンが使える状態かどうか
                    if (!DmsCommand.GetInstance().HasSaibanAuth(this))
                    {
                        // The non-empty baseline never sets ADD, so on that path this
                        // numbering-right check is the only place its Enabled state is changed.
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.ADD]].Enabled = false;
                    }
                    //チェックイン/チェックアウト権限があるかどうか
                    if (!DmsCommand.GetInstance().HasCheckInAuth(this))
                    {
                        // Check-in, check-out and cancelling a check-out share one right. The
                        // single-record and multi-row rules below may turn CHECKIN off further but
                        // never back on.
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKIN]].Enabled = false;
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKOUT]].Enabled = false;
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKOUT_CANCEL]].Enabled = false;
                    }

                    // Delete is tested with checkAccessLevelOver against G0001P. The custom list
                    // entry below uses checkAccessLevel against G8004P instead, so the two entries
                    // follow different helper calls.
                    if (!UserInfo.GetInstance().checkAccessLevelOver(FormId.G0001P, SECURITY._3_A))
                    {
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.DELETE]].Enabled = false;
                    }

                    if (UserInfo.GetInstance().checkAccessLevel(FormId.G8004P, SECURITY._0_参照のみ))
                    {
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.DISPCUSTOM]].Enabled = false;
                    }
                    //申請権限がない場合
                    if (!UserInfo.GetInstance().checkAccessLevelOver(FormId.G0008P, SECURITY._2_Cのみ))
                    {
                        // Without this right on G0008P, self-approval is also disabled. Its
                        // visibility was already set from the option settings, so the entry can be
                        // visible but greyed out.
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SHINSEI]].Enabled = false;

                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SELF_APPROVAL]].Enabled = false;

                    }





                    // With exactly one id, the record's type data is fetched from the server. The
                    // else branch is reached only with two or more ids, because an empty selection
                    // has already returned.
                    if (selectedIds.Length == 1)
                    {//1つだけでも選択してる場合                        
                        string recordId = selectedIds[0];
                        Dictionary<string, string> resultList;
                        string docTypeParking = string.Empty;
                        bool hasLinkParking = false;
                        string dataKbnParking = string.Empty;
                        bool editKaiteiNoParking = false;
                        bool enableHaizu = false;
                        bool enableHaizuKaijo = false;
                        // If the lookup fails, Open submenu offsets 2 to 6 are all disabled, but
                        // the main menu entries keep the baseline and rights-based state set
                        // above.
                        if (getRecordDocType(recordId, out resultList))
                        {
                            // The dictionary indexer throws KeyNotFoundException if the server
                            // result lacks a key. The outer catch shows that exception, and the
                            // menu keeps whatever state was set before it.
                            docTypeParking = resultList[ConstValueParking.GET_RECORDTYPE_PARKING.docType.ToString()];
                            // A flag counts as set only when its value is exactly the string "1".
                            // Any other value, including an empty one, reads as false.
                            hasLinkParking = "1" == resultList[ConstValueParking.GET_RECORDTYPE_PARKING.hasLink.ToString()];
                            dataKbnParking = resultList[ConstValueParking.GET_RECORDTYPE_PARKING.dataKbn.ToString()];
                            editKaiteiNoParking = "1" == resultList[ConstValueParking.GET_RECORDTYPE_PARKING.changeableKaitei.ToString()];
                            enableHaizu = "1" == resultList[ConstValueParking.GET_RECORDTYPE_PARKING.enableHaizu.ToString()];
                            enableHaizuKaijo = "1" == resultList[ConstValueParking.GET_RECORDTYPE_PARKING.enableHaizuKaijo.ToString()];

                            // Each listed type code keeps exactly one of Open submenu offsets 2 to
                            // 5: "1" keeps offset 2, "2" keeps 3, "3" keeps 5, "4" keeps 4, and
                            // "0" keeps none. An unlisted code leaves all four as the baseline set
                            // them.
                            switch (docTypeParking)
                            {
                                // Only type "1" can enable the publish-with-parts-list entry, and
                                // only when canPublishSendto is true. Codes "1" to "4" also
                                // disable check-in, while "0" leaves check-in as the earlier steps
                                // set it.
                                case "1":
                                    cSubMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                                    cSubMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                                    cSubMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;

                                    c.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKIN]].Enabled = false;
                                    c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SEND_TO_PUBLISH_BOM]].Enabled = canPublishSendto;

                                    break;
                                case "2":
                                    cSubMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                                    cSubMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                                    cSubMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;

                                    c.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKIN]].Enabled = false;
                                    break;
                                case "3":
                                    cSubMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                                    cSubMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                                    cSubMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;

                                    c.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKIN]].Enabled = false;
                                    break;
                                case "4":
                                    cSubMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                                    cSubMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                                    cSubMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;

                                    c.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKIN]].Enabled = false;
                                    break;
                                case "0":
                                    cSubMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                                    cSubMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                                    cSubMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                                    cSubMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;

                                    break;
                            }

                            // Unlike the type switch, these lines can turn entries on.
                            // EDIT_KAITEI_NO is false in the baseline and becomes true only when
                            // changeableKaitei is "1", and offset 6 follows hasLink. The rights
                            // checks further down run after these lines, so a missing right still
                            // wins.
                            cSubMenuOpen.DropDownItems[originalContextMenuCount + 6].Enabled = hasLinkParking;
                            c.Items[mainContextIdxList[SPR_CONTEXT_MENU.EDIT_KAITEI_NO]].Enabled = editKaiteiNoParking;
                            c.Items[mainContextIdxList[SPR_CONTEXT_MENU.PROHIBIT]].Enabled = enableHaizu;
                            c.Items[mainContextIdxList[SPR_CONTEXT_MENU.PROHIBIT_CANCEL]].Enabled = enableHaizuKaijo;


                            // Offset 3 stays enabled only for data category "K" or "R", and then
                            // only if checkAccessLevel with SECURITY._0_参照のみ returns false for the
                            // matching form (G0021P or G0021P_R). A blank or any other category
                            // disables it.
                            if (!string.IsNullOrWhiteSpace(dataKbnParking))
                            {
                                if (dataKbnParking == "K")
                                {
                                    if (UserInfo.GetInstance().checkAccessLevel(FormId.G0021P, SECURITY._0_参照のみ))
                                    {
                                        cSubMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                                    }
                                }
                                else if (dataKbnParking == "R")
                                {
                                    if (UserInfo.GetInstance().checkAccessLevel(FormId.G0021P_R, SECURITY._0_参照のみ))
                                    {
                                        cSubMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                                    }
                                }
                                else
                                {
                                    cSubMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                                }
                            }
                            else
                            {
                                cSubMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                            }

                            // Offset 2 follows a different rule from offset 3. A blank category
                            // disables it, and "K" or "R" disable it through their check on
                            // G0004P_K or G0004P_R. Any other non-blank category leaves it as the
                            // type switch set it; for example, category "X" with type "1" keeps
                            // offset 2 enabled.
                            if (dataKbnParking == "K")
                            {
                                if (UserInfo.GetInstance().checkAccessLevel(FormId.G0004P_K, SECURITY._0_参照のみ))
                                {
                                    cSubMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                                }
                            }
                            else if (dataKbnParking == "R")
                            {
                                if (UserInfo.GetInstance().checkAccessLevel(FormId.G0004P_R, SECURITY._0_参照のみ))
                                {
                                    cSubMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                                }
                            }
                            else if (string.IsNullOrWhiteSpace(dataKbnParking))
                            {
                                cSubMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                            }

                            // The remaining Open submenu checks do not depend on the category:
                            // offsets 5, 4 and 6 are tied to forms G0022P, G8001P and G0024P
                            // respectively.
                            if (UserInfo.GetInstance().checkAccessLevel(FormId.G0022P, SECURITY._0_参照のみ))
                            {
                                cSubMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                            }
                            if (UserInfo.GetInstance().checkAccessLevel(FormId.G8001P, SECURITY._0_参照のみ))
                            {
                                cSubMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
                            }
                            if (UserInfo.GetInstance().checkAccessLevel(FormId.G0024P, SECURITY._0_参照のみ))
                            {
                                cSubMenuOpen.DropDownItems[originalContextMenuCount + 6].Enabled = false;
                            }
                            // These checks run after the flag assignments above. A record flag of
                            // "1" therefore cannot enable revision-number editing or the two
                            // prohibit entries without the right on G0004P or G0034P.
                            if (!UserInfo.GetInstance().checkAccessLevelOver(FormId.G0004P, SECURITY._2_Cのみ))
                            {
                                c.Items[mainContextIdxList[SPR_CONTEXT_MENU.EDIT_KAITEI_NO]].Enabled = false;
                            }
                            if (!UserInfo.GetInstance().checkAccessLevelOver(FormId.G0034P, SECURITY._2_Cのみ))
                            {
                                c.Items[mainContextIdxList[SPR_CONTEXT_MENU.PROHIBIT]].Enabled = false;
                                c.Items[mainContextIdxList[SPR_CONTEXT_MENU.PROHIBIT_CANCEL]].Enabled = false;
                            }
                        }
                        else
                        {
                            cSubMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                            cSubMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                            cSubMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                            cSubMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
                            cSubMenuOpen.DropDownItems[originalContextMenuCount + 6].Enabled = false;
                        }
                    }
                    else
                    {
                        // This branch runs with two or more ids. Offsets 2 to 5 are disabled here,
                        // while offset 6 keeps the true value the baseline gave it.
                        cSubMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                        cSubMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                        cSubMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
                        cSubMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                    }

                    // For multi-row selections, entries that act on a single record are switched
                    // off. Check-in is disabled only when isContainsParking reports matching data
                    // in the selection, so a multi-row selection can still allow check-in.
                    if (selectedIds.Length > 1)
                    { //複数行選択している場合は一部の行だけOKにする
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.SEITENKAI]].Enabled = false;
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.GYAKUTENKAI]].Enabled = false;
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.LINK]].Enabled = false;
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.DISPCUSTOM]].Enabled = false;
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.UPLOADREL]].Enabled = false;
                        // This server call is made only for multi-row selections. A single row
                        // gets its check-in rule from the type switch instead.
                        if (isContainsParking(selectedIds))
                        {
                            c.Items[mainContextIdxList[SPR_CONTEXT_MENU.CHECKIN]].Enabled = false;
                        }
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.EDIT_KAITEI_NO]].Enabled = false;
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.PROHIBIT]].Enabled = false;
                        c.Items[mainContextIdxList[SPR_CONTEXT_MENU.PROHIBIT_CANCEL]].Enabled = false;
                    }

                    // These items are read from the cMenu field, not from the sender c, and they
                    // are set last. The print rights therefore override the baseline and every
                    // earlier rule for Print, Save As, and the first child of the Open and Save As
                    // submenus, whatever the selection.
                    ToolStripMenuItem cSubMenuSaveAs = (ToolStripMenuItem)cMenu.Items[mainContextIdxList[SPR_CONTEXT_MENU.SAVEAS]];
                    ToolStripMenuItem cMenuItemOpen = (ToolStripMenuItem)cMenu.Items[mainContextIdxList[SPR_CONTEXT_MENU.OPEN]];
                    // There are two separate checks. IsUserCanPrint gates the whole Print entry
                    // and the Save As submenu, while IsUserPrintOk gates only the first child of
                    // Open and of Save As.
                    bool hasPrintFunc = cmd.IsUserPrintOk();
                    bool canprint = cmd.IsUserCanPrint();
                    cSubMenuSaveAs.Enabled = canprint;
                    cMenu.Items[mainContextIdxList[SPR_CONTEXT_MENU.PRINT]].Enabled = canprint;
                    cMenuItemOpen.DropDownItems[0].Enabled = hasPrintFunc;
                    cSubMenuSaveAs.DropDownItems[0].Enabled = hasPrintFunc;
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed server call or a missing result key, is shown to
                // the user instead of escaping the Opening event.
                this.ShowException(ex);
            }

        }
        #endregion


        /// <summary>
        /// Returns whether the server lookup succeeded and passes out the key/value result.
        /// Menu_Opening reads that result by the GET_RECORDTYPE_PARKING names.
        /// </summary>
        public bool getRecordDocType(string recordId, out Dictionary<string, string> resultList)
        {
            return cmd.GetParkingCustomType(this, recordId, out resultList);
        }

        /// <summary>
        /// Sends all the given ids in one call and returns the command object's answer.
        /// Menu_Opening uses it to decide check-in for multi-row selections.
        /// </summary>
        public bool isContainsParking(string[] recordIds)
        {
            return cmd.GetContainsParkingData(this, recordIds);
        }

        /// <summary>
        /// Passes the record id and screen category to the command object with this form as owner,
        /// and returns its string unchanged.
        /// </summary>
        public string  checkDataKbn(string  recordId,string gamenKbn)
        {
            return cmd.checkDataKbn(this, recordId, gamenKbn);
        }

        /// <summary>
        /// Needs no selection, which matches Menu_Opening leaving ADD enabled even on an empty
        /// sheet when the numbering right is present.
        /// </summary>
        private void menuAdd_Click(object sender, EventArgs e)
        {
            try
            {
                //ステータスバークリア
                this.StatusMessage = "";

                string zokuseiGroupId = "";

                //採番登録画面の表示
                using (G0005P_SaibanToroku child = new G0005P_SaibanToroku())
                {
                    // The using block disposes the dialog as soon as ShowDialogForm returns, and
                    // nothing is read from it afterwards.
                    child.prmZokuseiGroupId = zokuseiGroupId;
                    child.ShowDialogForm(this);
                }

                
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }

            
        }

        /// <summary>
        /// 開く処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuOpen_Click(object sender, EventArgs e)
        {
            try
            {
                //ステータスバークリア
                this.StatusMessage = "";

                // Passes every selected id, not just the first. Menu_Opening disables this entry
                // when nothing is selected.
                DmsCommand.GetInstance().OpenMainFile(this, selectedIds);


            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        private void menuOpenPDF_Click(object sender, EventArgs e)
        {
            try
            {
                //ステータスバークリア
                this.StatusMessage = "";

                // Follows the same flow as menuOpen_Click but calls OpenRefFile for the selected
                // ids.
                DmsCommand.GetInstance().OpenRefFile(this, selectedIds);

            
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// Posts one record id to the GetNewFileInformation API and returns one string field of the
        /// reply: the 備考 field when recordIDflg is true, otherwise the 図面ID field. It returns an
        /// empty string when the post fails or the reply's message id does not allow continuing.
        /// </summary>
        private string getNewFileInformation(string recordID, bool recordIDflg)
        {

            string result = String.Empty;

            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                request.WebAPI = WebAPIDefine.GetNewFileInformation;
                request.SetParams(TBW_RECORD.記録ID.ToString(), recordID);

                // Reading task.Result blocks the calling thread until the post finishes, which
                // keeps this method synchronous for its callers.
                var task = request.DoPostAsync(true);

                if (task.Result)
                {
                    if (DmsMessage.IsCanContinu(request.ResMessageId))
                    {
                        if (recordIDflg)
                        {
                            result = request.DeserializeObject<string>(TBW_FILE.備考.ToString());
                        }
                        else
                        {
                            result = request.DeserializeObject<string>(TBW_FILE.図面ID.ToString());
                        }
                    }
                }

            }

            return result;

        }

        private void menuDrawingViewer_Click(object sender, EventArgs e)
        {

            try
            {
                //ステータスバークリア
                this.StatusMessage = "";

                // Returns without action on a null or empty selection, because the download below
                // works from the selected ids.
                if (selectedIds == null || selectedIds.Length == 0)
                {
                    return;
                }

                #region "ファイルのチェックアウト"
                List<DmsRecordFile> checkoutOKFiles;
                List<DmsRecordFile> checkouterrFiles;
                // When the download reports failure, the handler stops only if no success list
                // came back; with a partial result it goes on and opens the files that did
                // download. When the download reports success, the error list is used directly
                // below.
                if (!cmd.DownloadOnlyRefFile(this, selectedIds, out checkoutOKFiles, out checkouterrFiles))
                {
                    if (checkoutOKFiles == null) return;
                }
                // Files that could not be fetched are reported together before the viewer opens,
                // so the user sees the errors and still gets the files that succeeded.
                if (checkouterrFiles.Count > 0)
                {
                    DmsCommand.ShowError(checkouterrFiles, selectedIds.Length != 0, LabelId.InfoMsg_99);
                }
                #endregion

                // G8001P is also the form whose access level gates Open submenu offset 4 in
                // Menu_Opening.
                DrawingManagementParking.Common.CommonAction.OpenG8001P(this, checkoutOKFiles.ToArray());
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }

        }

        /// <summary>
        /// カスタムタイプを変更：部品表
        /// </summary>
        protected async void menuUpdateBuhin_Click(object sender, EventArgs e)
        {
            // Each of the four custom-type handlers uses only selectedIds[0] and passes a fixed
            // code from "1" to "4" to OpenCustomUpdateGamen. Awaiting inside the try lets errors
            // from the async call reach ShowException, even though the handler is async void.
            try
            {
                //図面区分(=1:部品表)
                string recordId = selectedIds[0];
                await CommonAction.OpenCustomUpdateGamen(this, recordId, "1");
            }
            catch (Exception ex) { this.ShowException(ex); }
        }
        /// <summary>
        /// カスタムタイプを変更：製作指示書
        /// </summary>
        protected async void menuUpdateShiji_Click(object sender, EventArgs e)
        {
            try
            {
                //図面区分(=2:製作指示書)
                string recordId = selectedIds[0];
                await CommonAction.OpenCustomUpdateGamen(this, recordId, "2");
            }
            catch (Exception ex) { this.ShowException(ex); }
        }
        /// <summary>
        /// カスタムタイプを変更：複写
        /// </summary>
        protected async void menuUpdateCopy_Click(object sender, EventArgs e)
        {
            try
            {
                //図面区分(=3:複写)
                string recordId = selectedIds[0];
                await CommonAction.OpenCustomUpdateGamen(this, recordId, "3");
            }
            catch (Exception ex) { this.ShowException(ex); }
        }
        /// <summary>
        /// カスタムタイプを変更：目録
        /// </summary>
        protected async void menuUpdateMokuroku_Click(object sender, EventArgs e)
        {
            try
            {
                //図面区分(=4:目録)
                string recordId = selectedIds[0];
                await CommonAction.OpenCustomUpdateGamen(this, recordId, "4");
            }
            catch (Exception ex) { this.ShowException(ex); }
        }

       
        /// <summary>
        /// Only one link window is used. If a matching window is already open it is brought to the
        /// front; otherwise a new one is created for selectedIds[0].
        /// </summary>
        protected void menuSagyoLink_Record_Click(object sender, EventArgs e)
        {
            try
            {

                bool openChildFlg = false;

                // The cast assumes GetMainForm returns the G0002P_Main instance, whose
                // ChildWindows list is searched for an open link window.
                G0002P_Main mainForm = (G0002P_Main)cmd.GetMainForm();
                foreach (DmsBaseForm child in mainForm.ChildWindows)
                {
                    // Both the form id and the concrete type must match, so another form with id
                    // G0024P is skipped. Every match is activated, and an existing window keeps
                    // the id it was opened with instead of switching to the current selection.
                    if (child.GamenId == DrawingManagementCommon.Const.DmsCommonConstValue.FormId.G0024P && !child.IsDisposed)
                    {
                        if (child is GP0008_SagyoLink)
                        {
                            openChildFlg = true;
                            child.Activate();
                        }
                    }
                }

                // A new window is created only when the search found no match. selectedIds[0] is
                // read only on this path, so an already open window is brought forward without
                // touching the selection.
                if (!openChildFlg)
                {

                    string zumenId = selectedIds[0];

                    GP0008_SagyoLink frm = new GP0008_SagyoLink(zumenId);

                    frm.ShowForm(this, false);

                }

            }
            catch (Exception ex) {
                this.ShowException(ex);
            }
        }

    }
}
