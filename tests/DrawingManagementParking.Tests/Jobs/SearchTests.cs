using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrawingManagement.Window;
using DrawingManagementCommon.FormControl;
using DrawingManagementParking.Common;
using DrawingManagementParking.Window;
using FarPoint.Win.Spread;
using Newtonsoft.Json.Linq;
using WebApiServer;
using Xunit;

namespace DrawingManagementParking.Tests
{
    /// <summary>P12: the search window (Ctrl+F), its search items and columns, and the direct search (Ctrl+O).</summary>
    public class SearchTests : IDisposable
    {
        private readonly ApiServer server = TestServer.SignedIn();
        private readonly Ui ui = new Ui();

        public SearchTests() { new G0002P_Main().Show(); Ui.Pump(); ui.Shown.Clear(); }

        public void Dispose() { ui.Dispose(); server.Stop(); }

        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);
        private static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);
        private static void Click(Form f, string name) => Get<Button>(f, name).PerformClick();

        private static T Open<T>(Keys keys) where T : Form
        {
            SetShortcutKeys.ShortcutKeyOpen(new KeyEventArgs(keys));
            Ui.Until(() => Application.OpenForms.OfType<T>().Any(f => f.Visible));
            return Application.OpenForms.OfType<T>().First();
        }

        /// <summary>The search window with a keyword in a search slot (1 管理No, 2 名称, 3 図番), searched</summary>
        private static G8005P_SearchOnly Search(string slot, string keyword, string operation = null)
        {
            var f = Open<G8005P_SearchOnly>(Keys.Control | Keys.F);
            Get<DmsTextBox>(f, "Txt_Item" + slot).Text = keyword;
            if (operation != null) Get<DmsComboBox>(f, "Cmb_Item" + slot).SelectedValue = operation;
            Click(f, "Btn_Search");
            return f;
        }

        private static DataTable Hits(G8005P_SearchOnly f) => (DataTable)Get<FpSpread>(f, "Spd_SearchOnly").DataSource;

        [Fact]
        public void SearchFindsTheRecordsThatMeetTheCondition()
        {
            var f = Search("2", "空港");
            Assert.Equal(new[] { "R000001", "R000002" }, Hits(f).Rows.Cast<DataRow>().Select(r => (string)r["RECORD_ID"]));
            Assert.Empty(ui.Shown);
        }

        [Fact]
        public void ManyHitsAskFirstAndAnEmptyConditionIsRefused()
        {
            ui.Answer = DialogResult.No;
            var f = Search("1", "-", "008");
            Assert.Null(Hits(f));
            ui.Answer = DialogResult.Yes;
            Click(f, "Btn_Search");
            Assert.True(Hits(f).Rows.Count > 3);
            Get<DmsTextBox>(f, "Txt_Item1").Text = "";
            Click(f, "Btn_Search");
            Assert.Equal(new[] { "Q0001", "Q0001", "E0001" }, ui.Shown);
        }

        [Fact]
        public void DeleteFromTheHitsRemovesTheRecord()
        {
            var f = Search("3", "B-");
            Call(f, "menuDelete_Click", null, EventArgs.Empty);
            Get<FpSpread>(f, "Spd_SearchOnly").ActiveSheet.AddSelection(0, 0, 1, 1);
            Call(f, "getSelectedRecordIds", true);
            Call(f, "menuDelete_Click", null, EventArgs.Empty);
            Assert.Null(server.Store.Find("TBW_RECORD", "RECORD_ID", "R000003"));
            Assert.Single(Hits(f).Rows);
            Assert.Equal(new[] { "E0002", "Q0009" }, ui.Shown);
        }

        [Fact]
        public void ProhibitionIsCancelledFromTheHits()
        {
            server.Store.Find("TBW_RECORD", "RECORD_ID", "R000003")["HAIZU_FLG"] = "1";
            var f = Search("3", "B-");
            var sheet = Get<FpSpread>(f, "Spd_SearchOnly").ActiveSheet;
            foreach (int row in new[] { 1, 0 })
            {
                sheet.ClearSelection();
                sheet.AddSelection(row, 0, 1, 1);
                Call(f, "getSelectedRecordIds", true);
                Call(f, "menuProhibitCancel_Click", null, EventArgs.Empty);
            }
            Assert.Equal("0", (string)server.Store.Find("TBW_RECORD", "RECORD_ID", "R000003")["HAIZU_FLG"]);
            Assert.Equal(new[] { "E0041", "I0001" }, ui.Shown.Take(2));
        }

        [Fact]
        public void ChosenSearchItemsAreSavedAndShown()
        {
            var f = Open<G8005P_SearchOnly>(Keys.Control | Keys.F);
            ui.WhenOpen<G8006P_EditSearchItem>(e =>
            {
                Get<FpSpread>(e, "Spd_SearchItem").ActiveSheet.AddSelection(0, 0, 1, 1);
                Click(e, "Btn_Del");
                Click(e, "Btn_Save");
            });
            Click(f, "Btn_EditSearchItem");
            Assert.Equal(new[] { "RECORD_NAME", "ZUBAN" }, server.Store.Where("TBW_SEARCH_ENTRY", "USER_ID", "admin").Select(r => (string)r["ZOKUSEI_KOMOKU_ID"]));
            Assert.Equal("名称", Get<DmsLabel>(f, "Lbl_Item1").Text);
        }

        [Fact]
        public void TwentySearchItemsTakeNoMore()
        {
            for (int i = 1; i <= 20; i++) server.Store.Table("TBW_SEARCH_ENTRY").Add(new JObject { ["USER_ID"] = "admin", ["ZOKUSEI_KOMOKU_ID"] = "K01", ["SORT_KEY"] = i });
            var f = Open<G8005P_SearchOnly>(Keys.Control | Keys.F);
            ui.WhenOpen<G8006P_EditSearchItem>(e =>
            {
                Get<ListView>(e, "Lst_Group").Items[0].Selected = true;
                Get<ListView>(e, "Lst_Selected").Items[0].Selected = true;
                Click(e, "Btn_Add");
                e.Close();
            });
            Click(f, "Btn_EditSearchItem");
            Assert.Equal(new[] { "EP0033" }, ui.Shown);
        }

        [Fact]
        public void HiddenColumnLeavesTheHits()
        {
            var f = Search("2", "空港");
            Click(f, "Btn_EditDispItem");
            var d = Application.OpenForms.OfType<G0013P_DispCustom>().Single();
            Get<FpSpread>(d, "Spr_Setting").ActiveSheet.Cells[0, 0].Value = false;
            Click(d, "Btn_Regist");
            Assert.False(Hits(f).Columns.Contains("KANRI_NO"));
            Assert.True(Hits(f).Columns.Contains("RECORD_NAME"));
        }

        [Fact]
        public void DirectSearchOpensTheRecordByItsNumber()
        {
            var f = Open<G8004P_DirectSearch>(Keys.Control | Keys.O);
            Click(f, "Btn_PropertyDisplay");
            Get<DmsTextBox>(f, "Txt_KanriNo").Text = "X-999";
            Click(f, "Btn_PropertyDisplay");
            Get<DmsTextBox>(f, "Txt_KanriNo").Text = "A-002";
            Click(f, "Btn_PropertyDisplay");
            Assert.Equal(new[] { "E0001", RecordHandlers.NO_DATA }, ui.Shown.Take(2));
            Assert.Single(Application.OpenForms.OfType<G0004P_Property>());
        }
    }
}
