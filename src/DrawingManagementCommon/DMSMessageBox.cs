/*
 * Shows message boxes whose text comes from the message table by ID. GetMessage resolves and
 * formats the text, GetKind picks buttons and icon from the ID's first letter, and Display raises
 * Generic before any box appears. A handler that sets Result to a DialogResult answers in place of
 * the user. Handlers share one args object, so the last to set Result decides.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Log;

namespace DrawingManagementCommon
{
    /// <summary>
    /// メッセージ定義（SystemTables.Messages）に基づくメッセージボックス。
    /// メッセージIDの先頭文字で種類を決める：E エラー、W 警告、C/Q 確認、それ以外 情報。
    /// </summary>
    public static class DMSMessageBox
    {
        /// <summary>メッセージ定義を参照した際のイベントハンドラ</summary>
        public delegate void GenericEventHandler(object sender, DmsGenericEventArgs e);

        /// <summary>メッセージを表示する前に通知する。ハンドラが Result を設定した場合は表示せずにその結果を返す。</summary>
        public static event GenericEventHandler Generic;

        /// <summary>メッセージIDの文言を表示する</summary>
        public static DialogResult ShowMessage(string messageId, params object[] args) => ShowMessage(null, messageId, args);

        /// <summary>メッセージIDの文言を owner の上に表示する</summary>
        public static DialogResult ShowMessage(IWin32Window owner, string messageId, params object[] args)
        {
            string text = GetMessage(messageId, args);
            GetKind(messageId, out MessageBoxButtons buttons, out MessageBoxIcon icon);
            return Display(owner, messageId, text, buttons, icon);
        }

        /// <summary>例外を表示する</summary>
        public static DialogResult ShowMessage(Exception ex)
        {
            // 入力チェックなどの業務エラーはそのメッセージIDの文言で表示する
            if (ex is Stec.Common.Exception.LogicException logic) return ShowMessage(logic.ErrorCode, (object[])logic.Args);
            // Any other exception is logged at FATAL and shown with its type name as the ID, so
            // handlers see that name and the icon is fixed to Error rather than coming from
            // GetKind.
            Logger.OutputException(ex, LogLevels.FATAL);
            return Display(null, ex.GetType().Name, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>ボタンと既定のボタンを指定してメッセージIDの文言を表示する</summary>
        public static DialogResult ShowMessage(MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton, string messageId, params object[] args)
        {
            // The caller's buttons replace GetKind's, but the icon still follows the ID. Display
            // has no default-button parameter, so the Generic check is repeated here, and this box
            // never has an owner.
            string text = GetMessage(messageId, args);
            GetKind(messageId, out _, out MessageBoxIcon icon);
            var e = new DmsGenericEventArgs(messageId, text) { Buttons = buttons, Icon = icon };
            Generic?.Invoke(null, e);
            if (e.Result is DialogResult answered) return answered;
            return MessageBox.Show(text, DrawingManagementCommon.Properties.Settings.Default.SystemTitle, buttons, icon, defaultButton);
        }

        /// <summary>メッセージIDの文言をダイアログで表示する</summary>
        public static DialogResult ShowDialogMessage(string messageId, params object[] args) => ShowMessage(null, messageId, args);

        /// <summary>文言をそのまま情報として表示する</summary>
        public static DialogResult Show(IWin32Window owner, string text) =>
            Display(owner, null, text, MessageBoxButtons.OK, MessageBoxIcon.Information);

        /// <summary>エラーメッセージを非同期で表示する（UIスレッドで表示し終わるまで待てる）</summary>
        public static Task<DialogResult> ShowErrorAsync(string messageId, params object[] args) =>
            Task.FromResult(ShowMessage(null, messageId, args));

        /// <summary>処理名と、エラーになったレコード毎のメッセージを一覧で表示する</summary>
        public static DialogResult ShowProccessErrorBulk(string procName, IEnumerable<DmsRecordFile> errors)
        {
            // A null list yields just the process name. For each record, ResMessageId wins over
            // MessageId, and the arguments always come from ResMessageArgs.
            var lines = (errors ?? Enumerable.Empty<DmsRecordFile>()).Select(f =>
            {
                string id = string.IsNullOrEmpty(f.ResMessageId) ? f.MessageId : f.ResMessageId;
                string msg = string.IsNullOrEmpty(id) ? "" : GetMessage(id, f.ResMessageArgs);
                // Empty parts are skipped: a record R1 with no revision, file a.pdf and message
                // E0001 gives "R1 a.pdf" followed by E0001's text.
                return string.Join(" ", new[] { f.RECORD_NAME, f.KAITEI_NO?.ToString(), f.FILE_NAME, msg }.Where(s => !string.IsNullOrEmpty(s)));
            });
            string text = procName + Environment.NewLine + string.Join(Environment.NewLine, lines);
            return Display(null, null, text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>メッセージIDの文言（未定義ならID）に引数を埋め込んで返す</summary>
        public static string GetMessage(string messageId, params object[] args)
        {
            // An ID missing from the table falls back to the ID itself, and a null ID to an empty
            // string, so the result is never null.
            string text = DmsLanguage.Lookup(SystemTables.Messages, "MESSAGE_ID", "MESSAGE", messageId ?? "") ?? messageId ?? "";
            // Turns the two characters backslash and n stored in the table into a real line break.
            text = text.Replace("\\n", Environment.NewLine);
            if (args == null || args.Length == 0) return text;
            // With the text "{0} is required" and args ["Name"], the result is "Name is required".
            // "{1}" with one argument throws FormatException, so the arguments are appended
            // instead, giving "{1} Name".
            try { return string.Format(text, args); }
            catch (FormatException) { return text + " " + string.Join(" ", args); }
        }

        /// <summary>メッセージIDの種類からボタンとアイコンを決める</summary>
        public static void GetKind(string messageId, out MessageBoxButtons buttons, out MessageBoxIcon icon)
        {
            // An empty ID counts as information, and a lowercase first letter is upper-cased, so
            // "qp0002" behaves like "QP0002": Yes/No with a question icon.
            char kind = string.IsNullOrEmpty(messageId) ? 'I' : char.ToUpperInvariant(messageId[0]);
            buttons = kind == 'Q' ? MessageBoxButtons.YesNo : kind == 'C' ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK;
            icon = kind == 'E' ? MessageBoxIcon.Error : kind == 'W' ? MessageBoxIcon.Warning
                 : kind == 'Q' || kind == 'C' ? MessageBoxIcon.Question : MessageBoxIcon.Information;
        }

        private static DialogResult Display(IWin32Window owner, string id, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            var e = new DmsGenericEventArgs(id, text) { Buttons = buttons, Icon = icon };
            Generic?.Invoke(null, e);
            // A Result of any type other than DialogResult is ignored, and the box is shown.
            if (e.Result is DialogResult answered) return answered;
            string caption = DrawingManagementCommon.Properties.Settings.Default.SystemTitle;
            return owner == null ? MessageBox.Show(text, caption, buttons, icon) : MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }
}
