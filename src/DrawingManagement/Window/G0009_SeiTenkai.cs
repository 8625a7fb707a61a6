/*
 * Lists the records that a starting record is built from, by opening a TenkaiForm set up with the
 * loading and expanding APIs, the "C" marker and its labels. Load runs LoadRoot, and if isShow is
 * still false once the window is shown, the window closes. Requests to open a forward or reverse
 * expansion go to OpenEach, which G0010 also uses, so both screens open one window per record ID
 * and bring forward a window that is already open for that record instead of making a second one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 画面ID:G0009
    /// 画面名:正展開。起点のレコードの子（構成するレコード）をたどって一覧にする。
    /// 読み込みは CustomWebAPI.G0009_SeiTenkai、展開は CustomWebAPI.SeiTenkai（AllData の子は CRECORD_ID、子の件数は CRECORD_COUNT）。
    /// </summary>
    public class G0009_SeiTenkai : TenkaiForm
    {
        public G0009_SeiTenkai()
            : base(CustomWebAPI.G0009_SeiTenkai, CustomWebAPI.SeiTenkai, "C", LabelId.menuOpen, LabelId.lblSaveAs, "正展開")
        {
            Name = "G0009_SeiTenkai";
            GamenId = DmsCommonConstValue.FormId.G0009;
            Load += (s, e) => LoadRoot();
            Shown += (s, e) => G0009_SeiTenkai_Shown(s, e);
        }

        /// <summary>表示後：読み込めなかったら閉じる</summary>
        protected virtual void G0009_SeiTenkai_Shown(object sender, EventArgs e)
        {
            if (!isShow) Close();
        }

        /// <summary>レコード毎に正展開の画面を開く（同じレコードの画面があれば前に出す）</summary>
        protected virtual void openG0009(List<string> recordIds) => OpenEach<G0009_SeiTenkai>(this, recordIds, DmsCommonConstValue.FormId.G0009);

        /// <summary>レコード毎に逆展開の画面を開く</summary>
        protected virtual async Task openG0010(List<string> recordIds, bool isContext = false)
        {
            // isContext is not read, so both override paths behave the same.
            OpenEach<G0010_GyakuTenkai>(this, recordIds, DmsCommonConstValue.FormId.G0010);
            // Awaiting a completed task only gives the method its async signature; the opening
            // itself runs synchronously.
            await Task.CompletedTask;
        }

        /// <summary>
        /// openG0009 is synchronous, so the override returns an already completed task.
        /// </summary>
        protected override Task OpenSeiTenkai(List<string> recordIds) { openG0009(recordIds); return Task.CompletedTask; }
        protected override Task OpenGyakuTenkai(List<string> recordIds) => openG0010(recordIds, true);

        /// <summary>レコード毎に展開の画面を開く（親画面の子に同じレコードの画面があれば前に出す）</summary>
        internal static void OpenEach<T>(DmsBaseForm from, List<string> recordIds, DmsCommonConstValue.FormId gamenId) where T : TenkaiForm, new()
        {
            // The parent is the owner form, then the Owner when that is a DmsBaseForm, and only
            // then this form, so windows opened from an expansion window are registered beside it
            // and the duplicate search covers those siblings.
            DmsBaseForm parent = from.OwnerForm ?? (from.Owner as DmsBaseForm) ?? from;
            foreach (string id in recordIds)
            {
                // The match needs the same GamenId as well as the same record ID, so a forward and
                // a reverse window for one record can both be open, and disposed windows are
                // ignored.
                TenkaiForm open = parent.ChildWindows.OfType<TenkaiForm>().FirstOrDefault(f => !f.IsDisposed && f.GamenId == gamenId && f.pRecordId == id);
                // Example: with ids ["A","B"] and a live G0009 window for "A", "A" is only
                // activated and a new window is made for "B".
                if (open != null) { open.Activate(); continue; }
                // pRecordId is set before ShowForm, so the new window already has its starting
                // record when it loads.
                T form = new T { pRecordId = id };
                form.ShowForm(parent, true);
            }
        }
    }
}
