/*
 * Static helpers that open the parking-side screens from other forms: the drawing viewer, the
 * parts-list and instruction screens, the property screen and the G0009/G0010 screens. Each opener
 * gets the shared command singleton as DmsCommandParking and the main form as G0002P_Main. It then
 * checks the main form's ChildWindows, or the viewer's open flag, so that a screen already open
 * for the same record is activated instead of being created again. OpenCustomUpdateGamen uses
 * GetCheckSrc to turn a launch kind and a data kind into a FormId, and IsSameRecordId to compare
 * open forms. OpenProperty builds a form and passes it to OpenG0004, and the async openers show a
 * wait cursor that their finally blocks restore.
 */
using DrawingManagementParking.Window;
using DrawingManagementCommon;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagement.Window;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using static DrawingManagementCommon.Const.DmsCommonConstValue;

namespace DrawingManagementParking.Common
{
    /// <summary>
    /// Holds no state; every member is static and reaches shared objects only through the command
    /// singleton and its main form.
    /// </summary>
    public class CommonAction
    {
        /// <summary>
        /// 図面ビューアーを開く
        /// </summary>
        public static void OpenZumenViewer(DmsBaseForm callforms, string recordId, int kaiteiNo)
        {
            //DMS_FILE_NO_FILEと＿SUBのみのデータを作る
            DmsRecordFile paramFile = new DmsRecordFile()
            {
                RECORD_ID = recordId,
                KAITEI_NO = kaiteiNo
            };
            // The one-slot array starts with a record that carries only the key fields. Slot 0 is
            // replaced with the resolved file once the download succeeds, so the viewer always
            // receives exactly one entry.
            DmsRecordFile[] pdffiles = new DmsRecordFile[1] { paramFile };

            //表示対象のファイルを取得する
            DmsRecordFile pdffile = ((DmsCommandParking)DrawingManagement.Common.DmsCommand.GetInstance()).GetDisplayableRefFile(callforms, DmsLanguage.GetText(LabelId.ID99), paramFile, true);
            // A null result means no displayable file was returned for the record and revision, so
            // the method ends without opening anything or showing a message.
            if (pdffile == null)
            {
                return;
            }

            // The viewer opens only when DownloadPdf reports success; on false the method ends
            // silently.
            if (pdffile.DownloadPdf(callforms, true, false))
            {
                pdffiles[0] = pdffile;

                //PDFビュワー起動
                CommonAction.OpenG8001P(callforms, pdffiles);
            }
        }
        /// <summary>
        /// Sends files to the single multi-preview window whose reference the main form keeps. If
        /// that window is open, the files become another child of it and it is brought to the
        /// front. Otherwise a new window is built around the files, registered on the main form and
        /// then shown.
        /// </summary>
        public static void OpenG8001P(DmsBaseForm callforms, DmsRecordFile[] pdffiles)
        {
            // The main form holds the shared viewer reference, so every call to this method
            // reaches the same preview window.
            G0002P_Main mainForm = (G0002P_Main)DrawingManagement.Common.DmsCommand.GetInstance().GetMainForm();
            G8001P_MultiZumenPreview zumenViewer = mainForm.getMultiZumenPreview();
            if (zumenViewer.isOpen)
            {
                //画面を開いているとき子画面を追加して表示
                zumenViewer.addChildForm(pdffiles);
                zumenViewer.Activate();
            }
            else
            {
                //開いていないとき
                G8001P_MultiZumenPreview multiZumenPreview = new G8001P_MultiZumenPreview(pdffiles);
                // The new window is registered before ShowForm so that a later call to
                // getMultiZumenPreview returns this instance.
                mainForm.setMultiZumenPreview(multiZumenPreview);
                multiZumenPreview.ShowForm(hideMe: true);
                multiZumenPreview.Activate();
            }
        }

        /// <summary>
        /// 部品表・指示書を開く
        /// </summary>
        /// <param name="frm">画面</param>
        /// <param name="recordId">対象データ管理ID</param>
        /// <param name="gamenKbn">起動画面区分</param>
        public async static Task OpenCustomUpdateGamen(DmsBaseForm frm, string recordId, string gamenKbn)
        {
            // Task.Yield hands control back to the caller before any work runs. The rest continues
            // as a continuation, which runs on the UI thread when a WinForms synchronization
            // context is present.
            await Task.Yield();

            // The finally block restores the default cursor on every path, including each early
            // return below.
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // A blank record id or a blank launch kind ends the method quietly, with no
                // message.
                if (string.IsNullOrWhiteSpace(recordId))
                {
                    return;
                }
                if (string.IsNullOrWhiteSpace(gamenKbn))
                {
                    return;
                }

                // 画面起動パラメータにより、起動画面を変更する
                DmsCommandParking cmd = GetCommand();
                // checkDataKbn gives the data kind of the record; a blank result means nothing is
                // opened.
                string dataKbn = cmd.checkDataKbn(frm, recordId, gamenKbn);
                if (string.IsNullOrWhiteSpace(dataKbn))
                {
                    return;
                }
                //次の画面を取得、存在させたくない組み合わせの場合は強制終了
                FormId chkId;
                // A combination that GetCheckSrc rejects ends here without any message. For
                // example, launch kind "4" with data kind "K" is rejected.
                if (!GetCheckSrc(gamenKbn, dataKbn, out chkId))
                {
                    return;
                }

                // 二重起動防止チェック
                G0002P_Main mainFrm = (G0002P_Main)cmd.GetMainForm();
                bool isOpened = false;
                // Only live forms whose GamenId equals the target are compared. The first one
                // holding the same record id is activated and the method returns, so this path
                // opens at most one screen per FormId and record.
                foreach (var child in mainFrm.ChildWindows)
                {
                    if (child.IsDisposed)
                        continue;

                    if (child.GamenId != chkId)
                        continue;

                    // 同一画面かつ同一IDならフォーカスを当てて強制終了
                    if (IsSameRecordId(child, recordId))
                    {
                        child.Activate();
                        isOpened = true;
                        return;
                    }
                }

                // 二重起動なしなので次の画面を新規で開く
                if (!isOpened)
                {
                    DmsBaseForm openFrm = null;
                    // Each of the eight FormIds that GetCheckSrc can return maps to one form class
                    // built with the record id. Any other id leaves openFrm null, and nothing is
                    // shown.
                    switch (chkId)
                    {
                        case FormId.ID67:
                            openFrm = new GP0001A_Buhinhyo(recordId);
                            break;
                        case FormId.ID68:
                            openFrm = new GP0001R_Buhinhyo(recordId);
                            break;
                        case FormId.ID41:
                            openFrm = new GP0002A_Shijisho(recordId);
                            break;
                        case FormId.ID42:
                            openFrm = new GP0002R_Shijisho(recordId);
                            break;
                        case FormId.ID43:
                            openFrm = new GP0003_CopyRequest(recordId);
                            break;
                        case FormId.ID55:
                            openFrm = new G8002PA_CopyRequest_N(recordId);
                            break;
                        case FormId.ID56:
                            openFrm = new G8002PR_CopyRequest_N(recordId);
                            break;
                        case FormId.ID58:
                            openFrm = new G8008P_Mokuroku(recordId);
                            break;
                        default:
                            //異常値
                            break;
                    }
                    // The calling form is passed to ShowForm along with false.
                    if (openFrm != null)
                    {
                        // 同画面では閉じる、モーダレス
                        openFrm.ShowForm(frm, false);
                    }
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// 起動中の画面が同一のIDを持っているか
        /// </summary>
        public static bool IsSameRecordId(DmsBaseForm frm, string recordId)
        {
            //GP0001A_Buhinhyo
            if (frm.GamenId == FormId.ID67)
            {
                // Each branch checks the concrete type before it casts. A form that carries a
                // listed GamenId but belongs to another class is reported as not the same, so no
                // InvalidCastException is thrown.
                if (!(frm is GP0001A_Buhinhyo))
                {
                    return false;
                }
                // PARAM_ID is compared by ordinary string equality, so ids that differ only in
                // case or whitespace count as different records.
                return ((GP0001A_Buhinhyo)frm).PARAM_ID == recordId;
            }

            //GP0001R_Buhinhyo
            if (frm.GamenId == FormId.ID68)
            {
                if (!(frm is GP0001R_Buhinhyo))
                {
                    return false;
                }
                return ((GP0001R_Buhinhyo)frm).PARAM_ID == recordId;
            }

            //GP0002A_Shijisho
            if (frm.GamenId == FormId.ID41)
            {
                if (!(frm is GP0002A_Shijisho))
                {
                    return false;
                }
                return ((GP0002A_Shijisho)frm).PARAM_ID == recordId;
            }

            //GP0002R_Shijisho
            if (frm.GamenId == FormId.ID42)
            {
                if (!(frm is GP0002R_Shijisho))
                {
                    return false;
                }
                return ((GP0002R_Shijisho)frm).PARAM_ID == recordId;
            }

            //GP0003_CopyRequest
            if (frm.GamenId == FormId.ID43)
            {
                if (!(frm is GP0003_CopyRequest))
                {
                    return false;
                }
                return ((GP0003_CopyRequest)frm).PARAM_ID == recordId;
            }

            //G8002PA_CopyRequest_N
            if (frm.GamenId == FormId.ID55)
            {
                if (!(frm is G8002PA_CopyRequest_N))
                {
                    return false;
                }
                return ((G8002PA_CopyRequest_N)frm).PARAM_ID == recordId;
            }

            //G8002PR_CopyRequest_N
            if (frm.GamenId == FormId.ID56)
            {
                if (!(frm is G8002PR_CopyRequest_N))
                {
                    return false;
                }
                return ((G8002PR_CopyRequest_N)frm).PARAM_ID == recordId;
            }

            //G8008P_Mokuroku
            if (frm.GamenId == FormId.ID58)
            {
                if (!(frm is G8008P_Mokuroku))
                {
                    return false;
                }
                return ((G8008P_Mokuroku)frm).PARAM_ID == recordId;
            }

            // A GamenId outside the eight handled ones always counts as not the same.
            return false;
        }

        /// <summary>
        /// 画面起動パラメータにより、起動画面を変更する
        /// </summary>
        public static bool GetCheckSrc(string gamenKbn, string dataKbn, out FormId id)
        {
            // The out parameter must be assigned on every path, including each false return. id is
            // therefore set to 0 first, and a caller should ignore it whenever false comes back.
            id = 0;
            if (string.IsNullOrWhiteSpace(gamenKbn))
                return false;
            if (string.IsNullOrWhiteSpace(dataKbn))
                return false;

            // isKaigai is true only for data kind "K". It is used only by launch kinds "1", "2"
            // and "3".
            bool isKaigai = "K" == dataKbn;

            // Mapping: "1" gives ID67 for "K" and ID68 for "R". "2" gives ID41 or ID42 the same
            // way. "3" gives ID43 for "OLD", otherwise ID55 or ID56. "4" accepts only "R" and
            // gives ID58. For example, "3" with "K" sets isKaigai true and returns ID55. The
            // comparisons are case-sensitive, so "k" or "old" is rejected.
            switch (gamenKbn)
            {
                case "1":
                case "2":
                    if ("K" != dataKbn && "R" != dataKbn)
                        return false;

                    if ("1" == gamenKbn)
                        id = isKaigai ? FormId.ID67 : FormId.ID68;
                    else
                        id = isKaigai ? FormId.ID41 : FormId.ID42;
                    return true;

                case "3":
                    if ("K" != dataKbn && "R" != dataKbn && "OLD" != dataKbn)
                        return false;

                    if ("OLD" == dataKbn)
                        id = FormId.ID43;
                    else
                        id = isKaigai ? FormId.ID55 : FormId.ID56;
                    return true;

                case "4":
                    if ("R" != dataKbn)
                        return false;

                    id = FormId.ID58;    //選定/部品データが同一のため
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// 属性画面起動処理(非同期起動)
        /// </summary>
        public static async Task OpenProperty(string[] recordIds , bool isAsync = true)
        {
            try
            {
                // With isAsync false the Yield is skipped, and since no other await follows, the
                // whole method runs synchronously and returns an already completed Task.
                if (isAsync) await Task.Yield();

                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // 重複や空白を除去する
                recordIds = DrawingManagement.Common.DmsCommand.DelDupOrBlank(recordIds);

                // 全削除の場合は終了
                if (recordIds.Length == 0)
                {
                    // The list is filtered twice, first here and then by the main form. An empty
                    // list at either point ends the method before any form is built.
                    return;
                }

                DmsCommandParking cmd = GetCommand();
                G0002P_Main mainFrm = (G0002P_Main)cmd.GetMainForm();

                // 起動前の重複チェック
                recordIds = mainFrm.CheckPropertiesDuplications(recordIds);

                // 全削除の場合は終了
                if (recordIds.Length == 0)
                {
                    // When the main form's duplication check leaves no ids, no property form is
                    // created.
                    return;
                }

                // 画面初期化
                var frm = new G0004P_Property(recordIds);

                //G0004画面を開く
                OpenG0004(frm);

            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// G0004画面を開く
        /// </summary>
        public async static void OpenG0004(G0004P_Property frm)
        {
            // This check comes before the file check. When it fails, message E0108 is shown, the
            // form is disposed and it is never displayed.
            if (frm.IsErrorAdobeReader)
            {
                // 起動にアドビが必要かつ存在しない場合は終了する
                DMSMessageBox.ShowMessage("E0108");
                frm.Dispose();
                return;
            }

            //DMS_FILE の存在チェック
            if (frm.PreCheckFile())
            {
                //データ表示
                frm.RequestLoadData();
            }

            // isShow decides the outcome after the checks above. When it is false, the form is
            // disposed instead of shown. The pre-check errors are then listed in one bulk message,
            // but only if PreErrorList is non-null and non-empty.
            if (frm.isShow)
            {
                // 表示完了後、モーダレスで開く
                frm.ShowForm(hideMe: false);
            }
            else
            {
                // When PreErrorList is null or empty, the form is disposed with no message at all.
                if (frm.PreErrorList != null)
                {
                    if (frm.PreErrorList.Count > 0)
                    {
                        // 事前チェックでエラーならエラーメッセージ表示
                        DMSMessageBox.ShowProccessErrorBulk(DmsLanguage.GetText(LabelId.ID99), frm.PreErrorList);
                    }
                }                
                frm.Dispose();
            }
        }
        /// <summary>
        /// G0009_SeiTenkai を開始する(非同期起動)
        /// </summary>
        /// <param name="recordId">レコードID</param>
        /// <param name="isAsync">非同期の場合はtrue</param>
        public async static Task OpenG0009(string recordId , bool isAsync = true)
        {
            try
            {
                // With isAsync false, the method runs to completion synchronously before
                // returning.
                if (isAsync) await Task.Yield();

                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                if (String.IsNullOrWhiteSpace(recordId))
                    return;

                DmsCommandParking cmd = GetCommand();
                G0002P_Main mainFrm = (G0002P_Main)cmd.GetMainForm();

                bool isOpen = false;
                //開いている画面を検索する
                foreach(var child in mainFrm.ChildWindows)
                {
                    if (child.IsDisposed)
                        continue;

                    // Only forms of type G0009_SeiTenkai whose pRecordId equals the requested id
                    // count as already open. The first match is activated and the loop stops.
                    if (child is G0009_SeiTenkai)
                    {
                        if (((G0009_SeiTenkai)child).pRecordId == recordId)
                        {
                            child.Activate();
                            isOpen = true;
                            break;
                        }
                    }
                }

                // When no match was found, a new G0009P_SeiTenkai is created, with pRecordId set
                // by the object initializer before it is shown.
                if (!isOpen)
                {
                    //画面初期化
                    var frm = new G0009P_SeiTenkai { pRecordId = recordId };

                    // 表示完了後、モーダレスで開く
                    frm.ShowForm(hideMe: true);
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// G0010_SeiTenkai を開始する(非同期起動)
        /// </summary>
        /// <param name="recordId">レコードID</param>
        /// <param name="isAsync">非同期の場合はtrue</param>
        public async static Task OpenG0010(string recordId , bool isAsync = true)
        {
            try
            {
                if (isAsync) await Task.Yield();

                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                if (String.IsNullOrWhiteSpace(recordId))
                    return;

                DmsCommandParking cmd = GetCommand();
                G0002P_Main mainFrm = (G0002P_Main)cmd.GetMainForm();

                bool isOpen = false;
                //開いている画面を検索する
                foreach (var child in mainFrm.ChildWindows)
                {
                    if (child.IsDisposed)
                        continue;

                    // Only forms of type G0010_GyakuTenkai whose pRecordId equals the requested id
                    // count as already open. The first match is activated and the loop stops.
                    if (child is G0010_GyakuTenkai)
                    {
                        if (((G0010_GyakuTenkai)child).pRecordId == recordId)
                        {
                            //開いていた
                            child.Activate();
                            isOpen = true;
                            break;
                        }
                    }
                }

                // When no match was found, a new G0010P_GyakuTenkai is created, with pRecordId set
                // before ShowForm runs.
                if (!isOpen)
                {
                    //画面初期化
                    var frm = new G0010P_GyakuTenkai { pRecordId = recordId };
                    // 表示完了後、モーダレスで開く
                    frm.ShowForm(hideMe: true);
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }

        //親子関係の変更
        public static void SetParentToMain(DmsBaseForm frm, bool isSetOwner = false)
        {
            //frm自身の親取り外し
            DmsBaseForm oldParent = DrawingManagement.Common.DmsCommand.GetInstance().GetParentForm(frm);
            // A non-null old parent means frm already belongs to a parent. It is removed from its
            // WinForms Owner, and its OwnerForm link is dropped only when that parent is not the
            // main form. OwnerForm is then set to the main form. frm is added to ChildWindows only
            // when the old parent was not the main form, which avoids a second entry. frm.Owner is
            // set only when isSetOwner is true.
            if (oldParent != null)
            {
                //親関係を解消

                //削除し、Ownerをnullにする
                if (frm.Owner != null)
                    frm.Owner.RemoveOwnedForm(frm);
                //自分の親を削除
                if (frm.OwnerForm != null && !(oldParent is G0002P_Main))
                    frm.RemoveFromOwnerForm(true);

                // Writes only to the console; nothing reads this output.
                System.Console.WriteLine($"親関係の解除完了 : {oldParent }");
            }

            //frm自身に新規で親をセット
            G0002P_Main mainFrm = (G0002P_Main)GetCommand().GetMainForm();

            //親を保持しておく
            frm.OwnerForm = mainFrm;

            //Mainに親関係を持たせる。 親が G0002P_Mainの場合は設定しない
            if (!(oldParent is G0002P_Main))
                mainFrm.ChildWindows.Add(frm);

            //フォームのオーナー設定。 タスクバーに表す必要がある場合のみ。
            if (isSetOwner)
                frm.Owner = mainFrm;
        }

        /// <summary>
        /// Casts the shared command instance. The cast throws InvalidCastException if that
        /// singleton is not a DmsCommandParking.
        /// </summary>
        public static DmsCommandParking GetCommand()
        {
            return (DmsCommandParking)DrawingManagement.Common.DmsCommand.GetInstance();
        }

    }
}
