/*
 * Drives the main window and its publish screens through reflection against a signed-in test
 * server, then checks the server's in-memory store for the publish records, folders and group
 * links that result. Each test gets a fresh server, a Ui hook that records shown message ids in
 * ui.Shown, and a main window already shown; Dispose stops both. Send and Settings register a
 * handler with ui.WhenOpen before making the call that opens a modal form, so the handler acts on
 * the form once it appears and closes it, which lets the opening call return. Get and Call reach
 * private fields, properties and handlers by name.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagement.Form;
using DrawingManagementCommon;
using DrawingManagementCommon.FormControl;
using DrawingManagementParking.Common;
using DrawingManagementParking.Window;
using WebApiServer;
using Xunit;

namespace DrawingManagementParking.Tests
{
    /// <summary>Sending records to a publish folder, removing them, and the publish folder settings.</summary>
    public class PublishTests : IDisposable
    {
        private readonly ApiServer server = TestServer.SignedIn();
        private readonly Ui ui = new Ui();
        private readonly G0002P_Main main = new G0002P_Main();

        /// <summary>
        /// Pumps messages so the main window finishes loading, then clears ui.Shown so messages
        /// raised while opening never count in a test's assertions.
        /// </summary>
        public PublishTests() { main.Show(); Ui.Pump(); ui.Shown.Clear(); }

        public void Dispose() { ui.Dispose(); server.Stop(); }

        /// <summary>
        /// Instance plus NonPublic and Public reaches private members, but static members are not
        /// found with these flags.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Looks for a field first and falls back to a property of that name; if neither exists,
        /// the property lookup gives null and the call throws.
        /// </summary>
        private static object Get(object o, string name) => o.GetType().GetField(name, Any)?.GetValue(o) ?? o.GetType().GetProperty(name, Any).GetValue(o);
        /// <summary>
        /// GetMethod by name alone, so the named handler must not be overloaded on the form's type.
        /// </summary>
        private static void Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);

        /// <summary>
        /// Sorted so the assertions compare sets of record ids regardless of the order the server
        /// stored them in.
        /// </summary>
        private string[] Published(string folderId) =>
            server.Store.Where("TBW_PUBLISH_RECORD", "FOLDER_ID", folderId).Select(r => (string)r["RECORD_ID"]).OrderBy(x => x).ToArray();

        /// <summary>Opens the send dialog as the main list's menu does and picks a folder node (null: none)</summary>
        private void Send(string[] ids, string type, string folderId)
        {
            // Registered before OpenSendToPublish because the dialog is modal; that call returns
            // only after this handler has closed it.
            ui.WhenOpen<G0002P_DialogSendPublish>(f =>
            {
                var tree = (UcCommonTree)Get(f, "Tree_Publish");
                // Nodes.Find searches the whole tree by node key; an unknown key falls back to the
                // first root node, so "0" selects the top, while null leaves the selection as the
                // dialog opened it.
                if (folderId != null) tree.TreeControl.SelectedNode = tree.TreeControl.Nodes.Find(folderId, true).DefaultIfEmpty(tree.TreeControl.Nodes[0]).First();
                ((Button)Get(f, "Btn_OK")).PerformClick();
                // Closes the dialog if OK left it open, for example after a refusal message, so
                // the send call can return.
                if (f.Visible) f.Close();
            });
            ((DmsCommandParking)DmsCommand.GetInstance()).OpenSendToPublish(main, ids, "", type);
        }

        [Fact]
        public void RecordsSentToAPublishFolderAreKept()
        {
            // Type "0" sends exactly the given ids, so the folder ends up holding just these two.
            Send(new[] { "R000001", "R000002" }, "0", "PF000002");
            Assert.Equal(new[] { "R000001", "R000002" }, Published("PF000002"));
            Assert.Contains("I0001", ui.Shown);
        }

        [Fact]
        public void PartsListSendingTakesThePartsBelow()
        {
            Send(new[] { "R000101" }, "1", "PF000001");
            // Type "1" also takes the records below R000101; Take(3) checks only the first three
            // sorted ids, so further parts would not fail the test.
            Assert.Equal(new[] { "R000101", "R000102", "R000103" }, Published("PF000001").Take(3));
        }

        [Fact]
        public void SendingNeedsAFolderBelowTheTop()
        {
            // The first send has no folder chosen and the second picks the top node; both must
            // store nothing, raising E0002 and then E0041 in that order.
            Send(new[] { "R000001" }, "0", null);
            Send(new[] { "R000001" }, "0", "0");
            Assert.Empty(Published("PF000002"));
            Assert.Equal(new[] { "E0002", "E0041" }, ui.Shown);
        }
            [Fact]
        public void RemovingFromAPublishFolderDropsOnlyThoseRecords()
        {
            Send(new[] { "R000001", "R000002" }, "0", "PF000002");
            // Sets the private selection and the last searched folder directly instead of running
            // a search, so the delete handler works on R000001 in PF000002 only.
            main.GetType().GetField("selectedIds", Any).SetValue(main, new[] { "R000001" });
            main.GetType().GetField("lastSearchFolder", Any).SetValue(main, new DrawingManagementCommon.Node.DmsNodeItem { FOLDER_ID = "PF000002" });
            Call(main, "menuDelFromPublish_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "R000002" }, Published("PF000002"));
        }

        [Fact]
        public void APublishFolderListsItsRecordsWithTheirValuesAndRemovesThem()
        {
            Send(new[] { "R000001", "R000002" }, "0", "PF000002");
            var tree = (UcCommonTree)Get(main, "Tree_Publish");
            // A left click on the folder node fills sprResult with that folder's records, which
            // the sheet assertions below read.
            Call(main, "Tree_System_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(tree.TreeControl.Nodes.Find("PF000002", true)[0], MouseButtons.Left, 1, 0, 0));
            var sheet = ((FarPoint.Win.Spread.FpSpread)main.Controls.Find("sprResult", true)[0]).ActiveSheet;
            Assert.Equal(new[] { "A-001", "配置図（第2版）" }, new[] { sheet.GetDataRow(0)["KANRI_NO"], sheet.GetDataRow(0)["K02"] });
            // Selects row 0 as a whole row (-1 column), which Menu_Opening then checks before
            // enabling the remove item.
            sheet.AddSelection(0, -1, 1, -1);
            var menu = (ContextMenuStrip)Get(main, "cMenu");
            Call(main, "Menu_Opening", menu, new System.ComponentModel.CancelEventArgs());
            Assert.True(menu.Items.Cast<ToolStripItem>().Single(i => i.Text == DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.MnuDelFromPublish)).Available);
            Call(main, "menuDelFromPublish_Click", null, EventArgs.Empty);
            // Polls until the refreshed sheet holds the one remaining record.
            Ui.Until(() => sheet.RowCount == 1);
            Assert.Equal(new[] { "R000002" }, Published("PF000002"));
            // the rebuilt tree keeps the open folder, so a folder added afterwards shows in it
            Settings((f, t) =>
            {
                t.SelectedNode = t.Nodes[0];
                ((Button)Get(f, "Btn_AddFolder")).PerformClick();
                // Calling AfterLabelEdit with a label commits the new folder's name as finishing
                // an in-place edit would.
                Call(f, "Lst_PublishFolder_AfterLabelEdit", t, new NodeLabelEditEventArgs(t.SelectedNode, "新規"));
            });
            // Waits up to 5000 for the main window's publish tree to show the new folder under its
            // root.
            Ui.Until(() => tree.TreeControl.Nodes[0].Nodes.Cast<TreeNode>().Any(n => n.Text == "新規"), 5000);
        }

        /// <summary>The publish folder settings as the main menu opens them; act runs on the open screen</summary>
        private void Settings(Action<M8002P_PublishFolder, TreeView> act)
        {
            // The handler closes the settings screen after act, so MenuPublishSetting_Click can
            // return and the test continue.
            ui.WhenOpen<M8002P_PublishFolder>(f => { act(f, (TreeView)Get(f, "Lst_PublishFolder")); f.Close(); });
            Call(main, "MenuPublishSetting_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void FoldersAreCreatedRenamedAndDeleted()
        {
            Settings((f, tree) =>
            {
                tree.SelectedNode = tree.Nodes[0];
                ((Button)Get(f, "Btn_AddFolder")).PerformClick();
                // Names the folder just added under the selected root, then finds it among the
                // tree's top-level nodes to rename it.
                Call(f, "Lst_PublishFolder_AfterLabelEdit", tree, new NodeLabelEditEventArgs(tree.SelectedNode, "新規"));
                TreeNode added = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "新規");
                tree.SelectedNode = added;
                Call(f, "Lst_PublishFolder_AfterLabelEdit", tree, new NodeLabelEditEventArgs(added, "改名"));
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "公開先A");
                // Deletes the selected folder 公開先A; afterwards the store must hold only the
                // renamed folder, with QP0007 shown and E0062 never shown.
                Call(f, "DeletePublishFolder", false);
            });
            Assert.Equal(new[] { "改名" }, server.Store.Table("TBM_PUBLISH_FOLDER").Select(r => (string)r["FOLDER_NAME"]));
            Assert.Contains("QP0007", ui.Shown);
            Assert.DoesNotContain("E0062", ui.Shown);
        }

        /// <summary>user1 (R02, here let to edit publish folders) lacks maintenance rights to the display settings: the folder menu opens with 表示設定 disabled</summary>
        [Fact]
        public void DisplaySettingsInTheFolderMenuNeedMaintenanceRights()
        {
            // Gives role R02 right 1 on program M40009 before user1 signs in, so the sign-in reads
            // the changed right.
            server.Store.Where("TBM_ROLL_PG", "ROLL_ID", "R02").Single(r => (string)r["PG_NAME"] == "M40009")["PG_AUTH_ID"] = 1;
            Assert.True(DrawingManagementCommon.Data.UserInfo.GetInstance().Authenticate("user1", "user123", "JPN", "Test"));
            bool shown = false, setDisp = true;
            Settings((f, tree) =>
            {
                tree.SelectedNode = tree.Nodes[0];
                // The right click is what opens the context menu; its state is copied to locals
                // because the asserts run after the form is closed.
                Call(f, "Lst_PublishFolder_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(tree.Nodes[0], MouseButtons.Right, 1, 0, 0));
                var menu = (ContextMenuStrip)Get(f, "context");
                shown = menu.Visible;
                // Item index 3 is the menu's 表示設定 entry, which must be disabled for this user.
                setDisp = menu.Items[3].Enabled;
                menu.Close();
            });
            Assert.True(shown);
            Assert.False(setDisp);
        }

        [Fact]
        public void AGroupAddedToAFolderIsSaved()
        {
            Settings((f, tree) =>
            {
                tree.SelectedNode = tree.Nodes[0];
                var groups = (ListView)Get(f, "Lst_UserGroup");
                // Selects the first listed group, adds it to PF000001 and saves; the folder must
                // then link UG000001 and UG000002.
                groups.Items[0].Selected = true;
                ((Button)Get(f, "Btn_AddGroup")).PerformClick();
                ((Button)Get(f, "Btn_Update")).PerformClick();
            });
            Assert.Equal(new[] { "UG000001", "UG000002" }, server.Store.Where("TBW_PUBLISH_USER_GRP", "FOLDER_ID", "PF000001").Select(r => (string)r["USER_GROUP_ID"]).OrderBy(x => x));
        }
    }
}
