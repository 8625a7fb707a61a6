/*
 * Base behaviour for all screens. It tracks a logical parent and child screens, sets titles,
 * checks the current user's rights for the screen's GamenId, holds exclusive locks taken through
 * DmsHaita, and reapplies language text. OnFormClosed closes the children, detaches the screen
 * from its parent and releases the locks this screen owns. The remaining overrides change Windows
 * Forms behaviour under Mono. Forms are not font-scaled, fixed table rows are widened to designed
 * heights, un-owned windows are moved back under the X root window, and Close is forced through
 * when Mono would drop it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Lock;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 画面の基底：親子画面の管理、タイトル、例外表示、アクセス権限、排他ロック、言語切替。
    /// </summary>
    public partial class DmsBaseForm
    {
        /// <summary>Mono で動いているとき true</summary>
        private static readonly bool OnMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>表示後の通知のハンドラ</summary>
        public delegate void LoadVisibleAfterHandler(object sender, DmsGenericEventArgs e);

        /// <summary>画面が表示された後（Shown）に通知する</summary>
        public event LoadVisibleAfterHandler LoadVisibleAfter;

        /// <summary>画面サイズに合わせて再配置している間 true</summary>
        [Browsable(false)]
        public bool NowReloading { get; private set; }

        /// <summary>この画面を開いた（論理上の）親画面。Owner を設定しない表示でも親をたどれる。</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DmsBaseForm OwnerForm { get; set; }

        /// <summary>この画面から開いた子画面（閉じると親の一覧から外れる）</summary>
        [Browsable(false)]
        public List<DmsBaseForm> ChildWindows { get; } = new List<DmsBaseForm>();

        /// <summary>表示に Adobe Reader が必要なのに無かった</summary>
        [Browsable(false)]
        public bool IsErrorAdobeReader { get; protected set; }

        /// <summary>表示前のチェックでエラーになったファイル</summary>
        [Browsable(false)]
        public List<DmsRecordFile> PreErrorList { get; protected set; }

        /// <summary>SetFormTitle で設定した画面（言語切替時にタイトルを引き直す）</summary>
        private DmsCommonConstValue.FormId? titleFormId;

        #region 表示

        /// <summary>
        /// モードレスで表示する。owner を論理上の親（OwnerForm）にし、子画面一覧に加える。
        /// owner が null のときはメイン画面（最初に開いた画面）を親にする。
        /// hideMe が false なら Owner も設定し（親の前面に出る）、true なら Owner は設定しない（親の後ろに隠れられる）。
        /// </summary>
        public void ShowForm(Form owner = null, bool hideMe = false)
        {
            // A DmsBaseForm owner is used directly. A null owner picks the first open, undisposed
            // DmsBaseForm other than this one. An owner that is not a DmsBaseForm gives no logical
            // parent.
            DmsBaseForm parent = owner as DmsBaseForm
                ?? (owner == null ? Application.OpenForms.OfType<DmsBaseForm>().FirstOrDefault(f => f != this && !f.IsDisposed) : null);
            if (parent != null && parent != this)
            {
                OwnerForm = parent;
                // The Contains check prevents a duplicate entry when the same form is shown again.
                if (!parent.ChildWindows.Contains(this)) parent.ChildWindows.Add(this);
            }
            // Owner is set only for an explicit owner without hideMe; otherwise the window is
            // unowned and can fall behind its parent.
            if (owner != null && !hideMe) Owner = owner;
            Show();
        }

        /// <summary>モーダルで表示する。owner を論理上の親にする。</summary>
        public DialogResult ShowDialogForm(Form owner)
        {
            // Unlike ShowForm, a dialog is not added to the parent's ChildWindows.
            if (owner is DmsBaseForm parent && parent != this) OwnerForm = parent;
            return owner == null ? ShowDialog() : ShowDialog(owner);
        }

        /// <summary>親画面の子画面一覧から外れる。clearOwner なら OwnerForm も外す。</summary>
        public void RemoveFromOwnerForm(bool clearOwner)
        {
            // Does nothing when there is no parent.
            OwnerForm?.ChildWindows.Remove(this);
            // With clearOwner false, a form leaves the parent's list but can still reach the
            // parent.
            if (clearOwner) OwnerForm = null;
        }

        /// <summary>画面IDの名称をタイトルにする（画面IDも設定する）</summary>
        public void SetFormTitle(DmsCommonConstValue.FormId formId)
        {
            GamenId = formId;
            // Remembered so ApplyLanguage can repeat this call after a language change.
            titleFormId = formId;
            SetCustomTitle(DmsLanguage.GetText(formId.ToString()));
        }

        /// <summary>
        /// タイトルを設定する。withSystemTitle ならシステム名称を前に付ける。
        /// isDialog なら最小化・最大化ボタンを出さず、タスクバーにも出さない。
        /// </summary>
        public void SetCustomTitle(string title, bool withSystemTitle = true, bool isDialog = false)
        {
            string system = Properties.Settings.Default.SystemTitle;
            // Example: system title "Sys" and title "Search" give "Sys - Search". An empty setting
            // or withSystemTitle false gives just "Search".
            Text = withSystemTitle && !string.IsNullOrEmpty(system) ? system + " - " + title : title;
            // isDialog only hides the boxes; passing false never turns them back on.
            if (isDialog)
            {
                MinimizeBox = false;
                MaximizeBox = false;
                ShowInTaskbar = false;
            }
        }

        /// <summary>例外をログに記録し、利用者に表示する</summary>
        public void ShowException(Exception ex) => DmsSendException.doAsyncShow(ex, Name);

        #endregion

        #region 権限

        /// <summary>この画面が参照のみの権限か（参照より上の権限が無い）</summary>
        public bool isAccessReadOnly() => !isAccessWritable();

        /// <summary>この画面で更新できる権限か（参照のみより上）</summary>
        public bool isAccessWritable() => UserInfo.GetInstance().checkAccessLevelOver(GamenId, DmsCommonConstValue.SECURITY.EXECUTE);

        /// <summary>この画面で削除できる権限か（編集より上）</summary>
        public bool isAccessDeletable() => UserInfo.GetInstance().checkAccessLevelOver(GamenId, DmsCommonConstValue.SECURITY.EDITABLE);

        /// <summary>
        /// ボタンの使用可否を設定する。input：画面（表示パネル内）のボタン、other：画面共通のボタン（CommonPanel が置いたもの）。
        /// </summary>
        public void SetEnabled(bool input, bool other)
        {
            // Buttons anywhere inside panel, nested ones included, get the input flag. Only
            // buttons placed directly on the form, such as the close button, get the other flag.
            foreach (Button b in AllControls(panel).OfType<Button>()) b.Enabled = input;
            foreach (Button b in Controls.OfType<Button>()) b.Enabled = other;
        }

        #endregion

        #region 排他

        /// <summary>この画面が持つ排他ロック（種類とキー毎。閉じると解除する）</summary>
        private readonly Dictionary<string, List<DmsHaitaItem>> haitaItems = new Dictionary<string, List<DmsHaitaItem>>();
        /// <summary>
        /// Starts true, so a screen that never locks anything is editable.
        /// </summary>
        private bool haitaEditable = true;

        /// <summary>排他ロックで使う画面ID</summary>
        private string HaitaGamenId => EnumUtility.GetDescription(GamenId);

        /// <summary>
        /// The key joins the lock kind and keys with tabs. Locking the same kind and keys again
        /// replaces the earlier entry.
        /// </summary>
        private static string HaitaKey(HAITA haita, string[] keys) => haita + "\t" + string.Join("\t", keys);

        /// <summary>
        /// keys の排他ロックを取る。他の利用者がロック中なら編集不可（isHaitaEditable が false）になり、
        /// showMessage ならその旨を表示する。
        /// </summary>
        public void HaitaLock(HAITA haita, string[] keys, bool showMessage = false)
        {
            List<DmsHaitaItem> items = DmsHaita.Lock(HaitaGamenId, haita, keys, showMessage);
            // Every attempt overwrites the flag, so the latest attempt decides editability. A
            // failed attempt makes the screen read-only even though earlier locks are kept.
            haitaEditable = items != null;
            // Only successful locks are stored, for release when the form closes.
            if (items != null) haitaItems[HaitaKey(haita, keys)] = items;
        }

        /// <summary>keys の排他ロックを解除する</summary>
        public void HaitaRelese(HAITA haita, string[] keys, bool showMessage = true)
        {
            // The unlock is sent to the server whether or not this form recorded the lock.
            DmsHaita.UnLock(HaitaGamenId, haita, keys, showMessage);
            haitaItems.Remove(HaitaKey(haita, keys));
        }

        /// <summary>サーバが取った排他ロックをこの画面のロックにする（画面を閉じると解除する）。他の利用者のロックがあれば編集不可。</summary>
        public void SetHaitaList(List<DmsHaitaItem> items)
        {
            // Keys here start with a tab and use the current entry count, so they differ from
            // HaitaKey keys, which start with the lock kind.
            haitaItems["\t" + haitaItems.Count] = items;
            // Editable only when every item belongs to this user; an empty list counts as
            // editable.
            haitaEditable = items.All(i => i.IsMine);
        }

        /// <summary>排他ロックが取れて編集できるか</summary>
        public bool isHaitaEditable() => haitaEditable;

        #endregion

        #region 各画面で上書きする処理

        /// <summary>画面の読み込み時（Load の後）</summary>
        protected virtual void Form_Load(object sender, EventArgs e) { }

        /// <summary>採番ボタン</summary>
        protected virtual void Saiban_ClickAsync(object sender, EventArgs e) { }

        /// <summary>呼出ボタン</summary>
        protected virtual void Yobidasi_ClickAsync(object sender, EventArgs e) { }

        /// <summary>検索条件部品の検索ボタン</summary>
        protected virtual void Con_ShijishoKensaku_SearchClick(object sender, EventArgs e) { }

        /// <summary>プレビューボタン</summary>
        protected virtual void Preview_ClickAsync(object sender, EventArgs e) { }

        /// <summary>保存ボタン</summary>
        protected virtual void Save_ClickAsync(object sender, EventArgs e) { }

        /// <summary>ボタン押下時の共通前処理（ステータスメッセージを消す）</summary>
        protected virtual void CButtonR_Y_Click(object sender, EventArgs e) => StatusMessage = "";

        /// <summary>画面サイズが変わった後の再配置</summary>
        protected virtual void ReInitGamenSize() => panel.PerformLayout();

        #endregion

        #region グリッド

        /// <summary>操作中のグリッド（フォーカスのあるもの、無ければ画面の最初のもの）</summary>
        private DmsSpread CurrentSpread()
        {
            List<DmsSpread> spreads = AllControls(this).OfType<DmsSpread>().ToList();
            // The grid holding focus wins; otherwise the first grid on the whole form is used.
            return spreads.FirstOrDefault(s => s.ContainsFocus) ?? spreads.FirstOrDefault();
        }

        /// <summary>操作中のグリッドの末尾に行を追加し、その行を選ぶ</summary>
        protected virtual void AddRow()
        {
            DmsSpread spread = CurrentSpread();
            // With no grid on the form, nothing is added.
            if (spread == null) return;
            spread.AddRows(1);
        }

        /// <summary>グリッドの選択行（無ければアクティブ行）を削除し、削除後のアクティブ行を返す（行が無ければ -1）</summary>
        protected int DeleteSpread(DmsSpread spread) => spread.DeleteSelectedRows();

        #endregion

        #region 言語

        /// <summary>表示言語を切り替え、開いている全画面の文言を引き直す</summary>
        public static void ChangeLanguage(string language)
        {
            // The language is set first so every text lookup during the refresh reads the new
            // language.
            SystemVariable.ApplicationLanguage = language;
            // Works on a snapshot of the open forms.
            foreach (DmsBaseForm form in Application.OpenForms.OfType<DmsBaseForm>().ToList()) form.ApplyLanguage();
        }

        /// <summary>画面上の全 Dms コントロール（メニュー・右クリックメニューを含む）の文言を現在の言語で引き直す</summary>
        public void ApplyLanguage()
        {
            // Repeats SetFormTitle, which also sets GamenId again. A title set only through
            // SetCustomTitle is not refreshed.
            if (titleFormId.HasValue) SetFormTitle(titleFormId.Value);
            foreach (Control c in AllControls(this))
            {
                (c as IDmsLabelText)?.ApplyLabel();
                (c as DmsDate)?.ReMenu();
                // Tool strip items and context menu items are not child controls, so they are
                // walked separately.
                if (c is ToolStrip strip) ApplyLanguage(strip.Items);
                if (c.ContextMenuStrip != null) ApplyLanguage(c.ContextMenuStrip.Items);
            }
        }

        private static void ApplyLanguage(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                (item as IDmsLabelText)?.ApplyLabel();
                // Recurses into drop-down items but does not descend into DmsToolStripMenuItem.
                if (item is ToolStripDropDownItem dropDown && !(item is DmsToolStripMenuItem)) ApplyLanguage(dropDown.DropDownItems);
            }
        }

        /// <summary>子孫の全コントロール</summary>
        internal static IEnumerable<Control> AllControls(Control parent)
        {
            // Depth first, each control before its children. The sequence is lazy, so it reflects
            // the controls present while it is being enumerated.
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in AllControls(c)) yield return d;
            }
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            // On Mono, row heights are fixed before base.OnLoad raises Load and triggers layout.
            if (OnMono) LayOutTablesAsDesigned();
            base.OnLoad(e);
            // Runs after the Load event handlers.
            Form_Load(this, e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Raised after base.OnShown, so Shown handlers run first.
            LoadVisibleAfter?.Invoke(this, new DmsGenericEventArgs());
        }

        /// <summary>
        /// Mono のフォント自動拡縮はパネルやボタンを縮めても TableLayoutPanel の固定の行・列（SizeType.Absolute）を縮めない（.NET は縮める）。
        /// 縮んだパネルに収まらない行のボタン・入力欄がパネルの外に出て見えず、押せない。Mono では画面も子も拡縮せず、設計時の大きさのままにする。
        /// </summary>
        protected override void ScaleControl(System.Drawing.SizeF factor, BoundsSpecified specified)
        {
            // Skipping the base call stops the form itself from scaling on Mono.
            if (!OnMono) base.ScaleControl(factor, specified);
        }

        /// <summary>
        /// Stops child controls from scaling on Mono.
        /// </summary>
        protected override bool ScaleChildren => !OnMono;

        /// <summary>
        /// TableLayoutPanel は固定の高さの行（SizeType.Absolute）に載るコントロールを行の高さまで縮める（設計で行より高いボタンが潰れて文字が出ない）。
        /// Mono の TableLayoutPanel は一度配置するまで各コントロールの位置（GetPositionFromControl）を返せない。固定の行を載るコントロールの
        /// 設計時の高さまで広げてから配置する。
        /// </summary>
        private void LayOutTablesAsDesigned()
        {
            // Reads Mono's non-public explicit_bounds field through reflection; this method runs
            // only when OnMono is true.
            FieldInfo designed = typeof(Control).GetField("explicit_bounds", BindingFlags.Instance | BindingFlags.NonPublic);
            List<TableLayoutPanel> tables = AllControls(this).OfType<TableLayoutPanel>().ToList();
            foreach (TableLayoutPanel table in tables)
                foreach (Control c in table.Controls)
                {
                    int row = table.GetRow(c);
                    // Skips controls that are outside the row styles, span several rows, or sit in
                    // rows that are not Absolute.
                    if (row < 0 || row >= table.RowStyles.Count || table.GetRowSpan(c) > 1 || table.RowStyles[row].SizeType != SizeType.Absolute) continue;
                    // Example: a 24 px row holding a 30 px button with margins 3 and 3 becomes 36
                    // px. Rows are only widened, never shrunk.
                    table.RowStyles[row].Height = Math.Max(table.RowStyles[row].Height, ((System.Drawing.Rectangle)designed.GetValue(c)).Height + c.Margin.Vertical);
                }
            // Layout runs once all rows have been adjusted.
            foreach (TableLayoutPanel table in tables) table.PerformLayout();
        }

        /// <summary>
        /// Mono (X11) では、表示中の画面を OwnedForms から外すと（RemoveOwnedForm、Owner = null）その X ウィンドウが
        /// Mono の隠れた親ウィンドウの下へ移され、画面に出なくなる。外された画面をルートウィンドウの下へ戻す。
        /// </summary>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            // Only top-level forms that already have a handle are re-parented.
            if (e.Control is Form owned && owned.TopLevel && owned.IsHandleCreated) MonoX11.BackToRoot(owned);
        }

        /// <summary>Mono の X11 ドライバの内部（XplatUIX11、Hwnd）を使って X ウィンドウの親を見直す。Mono 以外では何もしない。</summary>
        private static class MonoX11
        {
            private const BindingFlags Any = BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            private static readonly Type driver = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            private static readonly Type hwnd = typeof(Form).Assembly.GetType("System.Windows.Forms.Hwnd");

            [DllImport("libX11")] private static extern int XQueryTree(IntPtr display, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
            [DllImport("libX11")] private static extern int XFree(IntPtr data);
            [DllImport("libX11")] private static extern int XReparentWindow(IntPtr display, IntPtr w, IntPtr parent, int x, int y);

            public static void BackToRoot(Form form)
            {
                // Returns when the X11 driver types are not found.
                if (driver == null || hwnd == null) return;
                object driverInUse = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetField("driver", Any).GetValue(null);
                // Acts only when the active driver is the X11 driver.
                if (!driver.IsInstanceOfType(driverInUse)) return;
                IntPtr display = (IntPtr)driver.GetField("DisplayHandle", Any).GetValue(null);
                object window = hwnd.GetMethod("ObjectFromHandle", Any).Invoke(null, new object[] { form.Handle });
                IntPtr whole = (IntPtr)hwnd.GetField("whole_window", Any).GetValue(window);
                // Takes the driver's Xlib lock so these calls do not interleave with the driver's
                // own X calls.
                lock (driver.GetField("XlibLock", Any).GetValue(null))
                {
                    XQueryTree(display, whole, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);
                    // XQueryTree allocates the list of children, which is freed at once because
                    // only the parent is needed.
                    if (children != IntPtr.Zero) XFree(children);
                    // Re-parents only a window that now sits under FosterParent, placing it at the
                    // form's Left and Top on the root window.
                    if (parent == (IntPtr)driver.GetField("FosterParent", Any).GetValue(null))
                        XReparentWindow(display, whole, (IntPtr)driver.GetField("RootWindow", Any).GetValue(null), form.Left, form.Top);
                }
            }
        }

        /// <summary>
        /// 画面を閉じる。Mono の Form.Close() は、画面が使用不可（他の画面の ShowDialog 中は Mono がその他の画面を使用不可にする）か
        /// 他の画面がモーダルでアクティブだと WM_CLOSE を捨てて閉じないため、そのときは .NET どおり閉じるイベントを起こして破棄する。
        /// </summary>
        public new void Close()
        {
            Form active = ActiveForm;
            // Uses the normal Close when not on Mono, when there is no handle, or when the form is
            // enabled and no other modal form is active.
            if (!OnMono || !IsHandleCreated || Enabled && (active == null || active == this || !active.Modal))
            {
                base.Close();
                return;
            }
            var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
            OnFormClosing(closing);
            // A handler that cancels closing stops the close, just as with the normal path.
            if (closing.Cancel) return;
            OnFormClosed(new FormClosedEventArgs(CloseReason.UserClosing));
            // Disposing the form completes the close that Mono would not perform.
            Dispose();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Iterates a copy because each child's close removes it from this list. Children close
            // before this form releases its own locks.
            foreach (DmsBaseForm child in ChildWindows.ToList()) if (!child.IsDisposed) child.Close();
            // OwnerForm is kept; only the parent's list entry is removed.
            RemoveFromOwnerForm(false);
            // Only locks marked IsMine are released, including those added through SetHaitaList.
            List<DmsHaitaItem> held = haitaItems.Values.SelectMany(l => l).Where(i => i.IsMine).ToList();
            if (held.Count > 0) DmsHaita.UnLock(HaitaGamenId, held);
            // Cleared so a later call cannot release the same locks twice.
            haitaItems.Clear();
            base.OnFormClosed(e);
        }
    }
}
