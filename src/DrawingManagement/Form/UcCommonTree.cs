/*
 * Wraps a DmsTreeView as a folder tree: setTempFolderTree builds nodes from a DmsNode list under a
 * root named "0", giving every node its own context menu whose last item raises RefreshControl.
 * Clicks select the node, record its name in LastClickedNodeId and are passed on with the tree as
 * sender, while drag events are re-raised as this control's own. To rebuild without losing state,
 * call getExpandedList, rebuild the tree, then call setVisibleNode, which reapplies the saved
 * expanded names and selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Node;

namespace DrawingManagement.Form
{
    /// <summary>
    /// フォルダツリー部品。ノード毎の右クリックメニュー（最後の項目が「更新」）と、
    /// 作り直しの前後で展開状態と選択を保つ機能を持つ。
    /// </summary>
    public class UcCommonTree : DmsUserControl
    {
        /// <summary>ノードの「更新」が選ばれた（sender は選ばれたノード）</summary>
        public delegate void RefreshHandler(object sender, EventArgs e);

        /// <summary>ノードがクリックされた</summary>
        public delegate void Tree_NodeMouseClickHandler(object sender, TreeNodeMouseClickEventArgs e);

        /// <summary>ノードの「更新」が選ばれた</summary>
        public event RefreshHandler RefreshControl;

        /// <summary>ノードがクリックされた（sender はツリー）</summary>
        public event Tree_NodeMouseClickHandler NodeMouseClick;

        /// <summary>getExpandedList で覚えた展開中ノードの名前（フォルダID）</summary>
        private List<string> expandedNames = new List<string>();

        public UcCommonTree()
        {
            // With HideSelection off, the selected node stays highlighted while focus is
            // elsewhere.
            TreeControl = new DmsTreeView { Dock = DockStyle.Fill, HideSelection = false, Name = "TreeControl" };
            TreeControl.NodeMouseClick += (s, e) =>
            {
                // Any mouse button selects the node, so a right-click also changes the selection.
                TreeControl.SelectedNode = e.Node;
                LastClickedNodeId = e.Node.Name;
                NodeMouseClick?.Invoke(s, e);
            };
            // ツリーへのドラッグはこの部品のイベントとして通知する
            TreeControl.DragEnter += (s, e) => OnDragEnter(e);
            TreeControl.DragOver += (s, e) => OnDragOver(e);
            TreeControl.DragDrop += (s, e) => OnDragDrop(e);
            TreeControl.DragLeave += (s, e) => OnDragLeave(e);
            Controls.Add(TreeControl);
        }

        /// <summary>中のツリー</summary>
        [Browsable(false)]
        public DmsTreeView TreeControl { get; }

        /// <summary>最上位のノード</summary>
        [Browsable(false)]
        public TreeNodeCollection TreeNode => TreeControl.Nodes;

        /// <summary>選択中のノード</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeNode SelectedNode { get => TreeControl.SelectedNode; set => TreeControl.SelectedNode = value; }

        /// <summary>ノード名の編集を許すか</summary>
        [DefaultValue(false)]
        public bool LabelEdit { get => TreeControl.LabelEdit; set => TreeControl.LabelEdit = value; }

        /// <summary>最後にクリックされたノードの名前（フォルダID）。setVisibleNode で選び直す。</summary>
        [DefaultValue(null)]
        public string LastClickedNodeId { get; set; }

        /// <summary>ドロップを受けるか（中のツリーが受ける）</summary>
        public override bool AllowDrop { get => base.AllowDrop; set { base.AllowDrop = value; TreeControl.AllowDrop = value; } }

        /// <summary>
        /// フォルダ一覧からツリーを作る。最上位に根ノード（フォルダID "0"）を一つ置き、その下に一覧のノードを置く
        /// （子を持つノードはその子も、親フォルダIDが一覧にあるノードはその親の下に置く）。
        /// expandAll なら全て展開する。
        /// </summary>
        public void setTempFolderTree(List<DmsNode> nodes, bool expandAll)
        {
            // BeginUpdate suspends redraw during the rebuild, and EndUpdate in finally restores it
            // even if building throws.
            TreeControl.BeginUpdate();
            try
            {
                TreeControl.Nodes.Clear();
                // The root has the fixed folder ID and name "0" and gets its menu here because it
                // is not in the list walked later.
                var root = new DmsNodeItem { FOLDER_ID = "0", Name = "0", ContextMenuStrip = CreateNodeMenu() };
                TreeControl.Nodes.Add(root);
                // Maps each folder ID to its item so parents can be found once all items exist; a
                // repeated folder ID keeps the last item as the parent target, though every item
                // is still placed.
                var items = new Dictionary<string, DmsNodeItem>();
                var created = new List<DmsNodeItem>();
                foreach (DmsNode node in nodes)
                {
                    var item = new DmsNodeItem(node);
                    created.Add(item);
                    if (!string.IsNullOrEmpty(node.FOLDER_ID)) items[node.FOLDER_ID] = item;
                }
                foreach (DmsNodeItem item in created)
                {
                    string parentId = item.Node.PARENT_FOLDER_ID;
                    // A missing, unknown or self-referencing parent ID puts the item under the
                    // root: with A (no parent), B (parent A) and C (parent X), the root holds A
                    // and C, and A holds B.
                    DmsNodeItem parent = !string.IsNullOrEmpty(parentId) && items.TryGetValue(parentId, out DmsNodeItem p) && p != item ? p : null;
                    (parent?.Nodes ?? root.Nodes).Add(item);
                }
                // Menus are assigned after placement so every node, nested ones included, gets its
                // own menu instance, which MenuNode uses to find the node.
                foreach (DmsNodeItem item in All(root.Nodes)) item.ContextMenuStrip = CreateNodeMenu();
                // The root is always expanded so its first level shows.
                root.Expand();
                if (expandAll) root.ExpandAll();
            }
            finally
            {
                TreeControl.EndUpdate();
            }
        }

        /// <summary>ノードの右クリックメニュー（展開・折りたたみ・更新）。最後の項目が「更新」。</summary>
        private ContextMenuStrip CreateNodeMenu()
        {
            var menu = new ContextMenuStrip();
            // Each handler finds its node at click time; Collapse(false) also collapses the node's
            // descendants.
            menu.Items.Add("すべて展開", null, (s, e) => MenuNode(menu)?.ExpandAll());
            menu.Items.Add("すべて折りたたむ", null, (s, e) => MenuNode(menu)?.Collapse(false));
            // The node is passed as sender, or null when no node owns this menu and none is
            // selected.
            menu.Items.Add("最新の情報に更新", null, (s, e) => RefreshControl?.Invoke(MenuNode(menu), EventArgs.Empty));
            return menu;
        }

        /// <summary>メニューを開いたノード（右クリックしたノード、無ければ選択中のノード）</summary>
        private TreeNode MenuNode(ContextMenuStrip menu) => All(TreeControl.Nodes).FirstOrDefault(n => n.ContextMenuStrip == menu) ?? TreeControl.SelectedNode;

        /// <summary>展開中のノードの名前を覚えて返す（ツリーを作り直す前に呼ぶ）</summary>
        public List<string> getExpandedList()
        {
            // Names are taken from the whole tree, root included, and kept for setVisibleNode.
            expandedNames = All(TreeControl.Nodes).Where(n => n.IsExpanded).Select(n => n.Name).ToList();
            // With no selection, the previous LastClickedNodeId is kept.
            if (TreeControl.SelectedNode != null) LastClickedNodeId = TreeControl.SelectedNode.Name;
            return expandedNames;
        }

        /// <summary>getExpandedList で覚えたノードを展開し、最後に選んだノードを選んで見える所に出す</summary>
        public void setVisibleNode()
        {
            // Takes a snapshot of all nodes after the rebuild; nodes are matched by name, so state
            // carries over only to nodes with the same folder IDs.
            List<TreeNode> all = All(TreeControl.Nodes).ToList();
            foreach (TreeNode n in all.Where(n => expandedNames.Contains(n.Name))) n.Expand();
            // Falls back to the first top-level node, which is the root after setTempFolderTree,
            // when the saved name is empty or no longer present.
            TreeNode selected = all.FirstOrDefault(n => !string.IsNullOrEmpty(LastClickedNodeId) && n.Name == LastClickedNodeId)
                                ?? (TreeControl.Nodes.Count > 0 ? TreeControl.Nodes[0] : null);
            TreeControl.SelectedNode = selected;
            // EnsureVisible expands the ancestors and scrolls so the selection is on screen.
            selected?.EnsureVisible();
        }

        /// <summary>子孫の全ノード</summary>
        private static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            // Walks depth-first in pre-order, yielding lazily: root(A(B), C) gives root, A, B, C.
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode d in All(n.Nodes)) yield return d;
            }
        }
    }
}
