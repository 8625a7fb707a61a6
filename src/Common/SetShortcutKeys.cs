/*
 * Handles the Ctrl+O and Ctrl+F shortcuts for any form that passes its KeyEventArgs here, and
 * returns at once for external users. Each shortcut first checks the user's access level for its
 * FormId. It then searches Application.OpenForms for a live form of the matching class, activating
 * one if found and otherwise creating and showing a new modeless instance. Any other key
 * combination does nothing.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagement.Window;
using DrawingManagementParking.Window;
using System.Windows.Forms;
using DrawingManagementParking.Data;
using static DrawingManagementCommon.Const.DmsCommonConstValue;

namespace DrawingManagementParking.Common
{
    /// <summary>
    /// ショートカットキー押下時の画面表示処理
    /// </summary>
    public class SetShortcutKeys
    {
        /// <summary>
        /// 図番直接入力画面、図番検索専用画面を表示する
        /// </summary>
        public static void ShortcutKeyOpen(KeyEventArgs e)
        {
            // isOpen is shared by both branches. KeyData can equal only one of the two
            // combinations, so a value set in one branch never affects the other.
            bool isOpen = false;

            //DRQ_5_21_006 SK-011 社外者の場合は処理を実行しない
            if (((UserInfoParking)UserInfo.GetInstance()).IsExternalUser())
            {
                return;
            }

            // KeyData combines the key with its modifiers, so only an exact match counts.
            // Ctrl+Shift+O, for example, does not open the screen.
            if (e.KeyData == (Keys.O | Keys.Control))
            {
                //ショートカットキー：図番検索　※最上位の権限チェックと同様でない場合あり(指示書検索に無い)
                if (!UserInfo.GetInstance().checkAccessLevelOver(FormId.ID46, SECURITY.ACCESS))
                    return;

                //開いているかの判断
                foreach(DmsBaseForm frm in Application.OpenForms)
                {
                    // There is no break, so every live matching form is activated, not just the
                    // first one.
                    if (frm.GamenId == FormId.ID46 && !frm.IsDisposed)
                    {
                        if (frm is G8004P_DirectSearch)
                        {
                            isOpen = true;
                            frm.Activate();
                        }
                    }
                }

                if (!isOpen)
                {
                    //モードレスで表示
                    var frm = new G8004P_DirectSearch();
                    // OwnerFromは内部で調整
                    frm.ShowForm(hideMe: true);
                }
            }
            // Follows the same flow as Ctrl+O, using FormId.ID59 and G8005P_SearchOnly. The access
            // check returns before the open forms are searched.
            if (e.KeyData == (Keys.F | Keys.Control))
            {
                //ショートカットキー：図番検索専用画面　※最上位の権限チェックと同様でない場合あり(指示書検索に無い)
                if (!UserInfo.GetInstance().checkAccessLevelOver(FormId.ID59, SECURITY.ACCESS))
                    return;
                
                foreach (DmsBaseForm frm in Application.OpenForms)
                {
                    if (frm.GamenId == FormId.ID59 && !frm.IsDisposed)
                    {
                        if (frm is G8005P_SearchOnly)
                        {
                            isOpen = true;
                            frm.Activate();
                        }
                    }
                }

                if (!isOpen)
                {
                    //モードレスで表示
                    var frm = new G8005P_SearchOnly();
                    // OwnerFromは内部で調整
                    frm.ShowForm(hideMe: true);
                }
            }
        }
    }
}
