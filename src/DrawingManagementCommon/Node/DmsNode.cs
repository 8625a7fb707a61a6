/*
 * Carries folder and document records from the server and turns them into a Windows Forms tree. A
 * DmsNodeItem built from a DmsNode copies its fields. It uses the folder name, or for documents
 * the record name, as the label. It builds an item for every child recursively, so one call on the
 * root produces the whole subtree.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DrawingManagementCommon.Const;

namespace DrawingManagementCommon.Node
{
    /// <summary>
    /// フォルダツリーのノード情報（サーバから受け取るフォルダ・文書の1件）
    /// </summary>
    public class DmsNode
    {
        /// <summary>フォルダID</summary>
        public string FOLDER_ID { get; set; }
        /// <summary>親フォルダID</summary>
        public string PARENT_FOLDER_ID { get; set; }
        /// <summary>フォルダ名</summary>
        public string FOLDER_NAME { get; set; }
        /// <summary>フォルダ種別</summary>
        public DmsCommonConstValue.FOLDER_TYPE FOLDER_TYPE { get; set; }
        /// <summary>フォルダ所有者</summary>
        public string FOLDER_OWNER { get; set; }
        /// <summary>属性グループID</summary>
        public string ZOKUSEI_GROUP_ID { get; set; }
        /// <summary>レコードID（文書ノードの場合）</summary>
        public string RECORD_ID { get; set; }
        /// <summary>改訂№（文書ノードの場合）</summary>
        public int? KAITEI_NO { get; set; }
        /// <summary>文書名（文書ノードの場合）</summary>
        public string RECORD_NAME { get; set; }
        /// <summary>子ノード</summary>
        public List<DmsNode> Children { get; set; } = new List<DmsNode>();
    }

    /// <summary>
    /// フォルダツリーに表示するノード
    /// </summary>
    public class DmsNodeItem : TreeNode
    {
        /// <summary>
        /// This constructor leaves Node null and all copied fields unset.
        /// </summary>
        public DmsNodeItem() { }

        /// <summary>ノード情報から作る（子ノードも作る）</summary>
        public DmsNodeItem(DmsNode node) : base(node.FOLDER_NAME ?? node.RECORD_NAME)
        {
            Node = node;
            // Name is the key for keyed lookups in the tree. Folders use FOLDER_ID, and documents,
            // which have none, fall back to RECORD_ID.
            Name = node.FOLDER_ID ?? node.RECORD_ID;
            FOLDER_ID = node.FOLDER_ID;
            FOLDER_NAME = node.FOLDER_NAME;
            FOLDER_TYPE = node.FOLDER_TYPE;
            FOLDER_OWNER = node.FOLDER_OWNER;
            ZOKUSEI_GROUP_ID = node.ZOKUSEI_GROUP_ID;
            RECORD_ID = node.RECORD_ID;
            // A null Children list counts as empty, so leaf records need no list.
            foreach (DmsNode child in node.Children ?? new List<DmsNode>())
            {
                Nodes.Add(new DmsNodeItem(child));
            }
        }

        /// <summary>元のノード情報</summary>
        public DmsNode Node { get; }
        /// <summary>
        /// These are settable copies taken at construction; assigning them doesn't change Node, and
        /// KAITEI_NO and RECORD_NAME have no copy here.
        /// </summary>
        public string FOLDER_ID { get; set; }
        public string FOLDER_NAME { get; set; }
        public DmsCommonConstValue.FOLDER_TYPE FOLDER_TYPE { get; set; }
        public string FOLDER_OWNER { get; set; }
        public string ZOKUSEI_GROUP_ID { get; set; }
        public string RECORD_ID { get; set; }
    }
}
