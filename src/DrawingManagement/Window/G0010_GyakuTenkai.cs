/*
 * Lists the records that use a starting record, by opening a TenkaiForm set up with the reverse
 * loading and expanding APIs, the "P" marker and its labels. Load and Reload both go through one
 * handler that runs LoadRoot and shows any exception rather than letting it escape, and Shown
 * closes the window when isShow is still false. addParentRecords passes its work to
 * addRelatedRecords with a set that starts with the given record ID. Opening other windows reuses
 * G0009_SeiTenkai.OpenEach, so an existing window for the same screen and record is brought
 * forward.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Lang;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 画面ID:G0010
    /// 画面名:逆展開。起点のレコードの親（使っているレコード）をたどって一覧にする。
    /// 読み込みは CustomWebAPI.G0010_GyakuTenkai、展開は CustomWebAPI.GyakuTenkai（AllData の親は PRECORD_ID、親の件数は PRECORD_COUNT）。
    /// </summary>
    public class G0010_GyakuTenkai : TenkaiForm
    {
        public G0010_GyakuTenkai()
            : base(CustomWebAPI.G0010_GyakuTenkai, CustomWebAPI.GyakuTenkai, "P", LabelId.lb0178_Tool_Open, LabelId.lb0223_ZumenDl, "逆展開")
        {
            Name = "G0010_GyakuTenkai";
            GamenId = DmsCommonConstValue.FormId.G0010;
            Load += (s, e) => G0010_GyakuTenkai_Load(s, e);
            Shown += (s, e) => G0010_GyakuTenkai_Shown(s, e);
        }

        /// <summary>画面ロード：起点のレコードを読み込む</summary>
        protected virtual void G0010_GyakuTenkai_Load(object sender, EventArgs e)
        {
            // An exception from LoadRoot is shown here and the window stays open; the Shown check
            // then decides from isShow whether it closes.
            try { LoadRoot(); }
            catch (Exception ex) { ShowException(ex); }
        }

        /// <summary>
        /// Reloading calls the same guarded handler, so errors during a reload are shown the same
        /// way as on first load.
        /// </summary>
        protected override void Reload() => G0010_GyakuTenkai_Load(this, EventArgs.Empty);

        /// <summary>表示後：読み込めなかったら閉じる</summary>
        protected virtual void G0010_GyakuTenkai_Shown(object sender, EventArgs e)
        {
            if (!isShow) Close();
        }

        /// <summary>recordId の親（level + 1）を intAddRow から行にし、その親も続けて加える</summary>
        protected virtual void addParentRecords(string recordId, DataTable AllParentData, int cPaddLeft, int level) =>
            addRelatedRecords(recordId, AllParentData, cPaddLeft, level, new HashSet<string> { recordId });

        /// <summary>レコード毎に正展開の画面を開く</summary>
        protected virtual async Task openG0009(List<string> recordIds, bool isContext = false)
        {
            G0009_SeiTenkai.OpenEach<G0009_SeiTenkai>(this, recordIds, DmsCommonConstValue.FormId.G0009);
            // isContext is not read; awaiting a completed task only gives the method its async
            // form.
            await Task.CompletedTask;
        }

        /// <summary>レコード毎に逆展開の画面を開く（同じレコードの画面があれば前に出す）</summary>
        protected virtual void openG0010(List<string> recordIds) =>
            G0009_SeiTenkai.OpenEach<G0010_GyakuTenkai>(this, recordIds, DmsCommonConstValue.FormId.G0010);

        /// <summary>
        /// Passes true for isContext, which changes nothing because openG0009 never reads it.
        /// </summary>
        protected override Task OpenSeiTenkai(List<string> recordIds) => openG0009(recordIds, true);
        /// <summary>
        /// openG0010 is synchronous, so a completed task is returned once the windows are open or
        /// activated.
        /// </summary>
        protected override Task OpenGyakuTenkai(List<string> recordIds) { openG0010(recordIds); return Task.CompletedTask; }
    }
}
