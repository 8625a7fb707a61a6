/*
 * Shows a dialog for sending drawing records to a publish folder. The constructor runs
 * LoadInitData before the dialog is displayed: it checks the user's access level, requires a
 * non-empty record list, fetches the publish folder tree from the web API, and builds the tree.
 * The result is stored in IsShow. On OK, CheckInput validates the selected node,
 * SendToPublishFolder sends recordIds with SendType to that folder, and a success sets isUpdated
 * and closes the dialog. A tree refresh calls LoadInitData again and closes the dialog if it
 * fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagement.Form;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Node;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Util;
using DrawingManagementParking.Common;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 出版用フォルダ送信ダイアログ
    /// </summary>
    public partial class G0002P_DialogSendPublish : DmsBaseForm
    {
        #region  参照可能プロパティ

        /// <summary>
        /// 図面情報リストのプロパティ
        /// </summary>
        private List<string> recordIds;

        private string folderIdMoveSrc;

        /// <summary>
        /// Set only after SendToPublishFolder reports success, just before Close, so FormClosed can
        /// tell a completed send from a cancel.
        /// </summary>
        private bool isUpdated = false;

        #endregion

        #region private define

        /// <summary>
        /// PublishList is passed to DeserializeObject to select the folder tree from the web API
        /// response.
        /// </summary>
        private enum Params
        {
            PublishList     // 出版用フォルダツリーの取得
        }

        /// <summary>
        /// DefaultValue only informs the designer and does not assign a value, so SendType stays
        /// null unless a caller sets it; it is passed unchanged to SendToPublishFolder.
        /// </summary>
        [DefaultValue("0")]
        public string SendType { get; set; }
        #endregion

        #region フォーム初期化処理
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public G0002P_DialogSendPublish()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="frm">呼び出し元フォーム</param>
        /// <param name="prmRecordIds">図面情報リスト</param>
        /// <param name="folderId">移動元フォルダId</param>
        public G0002P_DialogSendPublish(DmsBaseForm frm, List<string> prmRecordIds, string folderId = null) : this()
        {
            // Replaces the G0002 screen id set by InitializeComponent with the calling form's id.
            GamenId = frm.GamenId;
            recordIds = prmRecordIds;
            folderIdMoveSrc = folderId;

            if (DesignMode == false)
            {
                // Loading happens inside the constructor, so any error message appears before the
                // dialog is shown; IsShow records whether loading succeeded.
                IsShow = LoadInitData();
            }

        }

        public bool IsShow { get; set; }

        /// <summary>
        /// 初期データ読込
        /// </summary>
        private bool LoadInitData()
        {
            // アクセス権限チェック:レベル６０以外は出版用フォルダへの送信ができないため、フォーム表示不可
            bool tempSecurity = UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.G0001P, DmsCommonConstValue.SECURITY.POSSIBLE_2);
            if (tempSecurity == false)
            {
                // A user below the required level gets E0101 naming the publish folder, and no web
                // request is made.
                DMSMessageBox.ShowMessage("E0101", DmsLanguage.GetText(LabelId.publish_folder));
                return false;
            }

            if (recordIds == null || recordIds.Count == 0)
            {
                //処理対象の図面がありません
                DMSMessageBox.ShowMessage("E0010");
                return false;
            }

            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                request.WebAPI = WebAPIDefine.no_164;
                request.ProcId = ProcDefine.LOAD;
                request.ProcName = DmsLanguage.GetText(LabelId.publish_folder);
                // Reading .Result blocks the UI thread until the request completes; the progress
                // dialog is requested explicitly.
                Task<bool> result = request.DoPostAsync(isShowProgressDialog: true);
                if (result.Result)
                {
                    // A blank ResMessageId means success; any message id falls through and returns
                    // false.
                    if (string.IsNullOrWhiteSpace(request.ResMessageId)) // 正常：res[0]:null res[1]:null
                    {
                        List<DmsNode> tempPublishList = request.DeserializeObject<List<DmsNode>>(Params.PublishList);
                        SetPublishTree(tempPublishList);
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 出版用フォルダツリーのセット
        /// </summary>
        /// <param name="nodeList">出版用フォルダツリー</param>
        private void SetPublishTree(List<DmsNode> nodeList)
        {
            // ツリー作成
            Tree_Publish.TreeControl.Nodes.Clear();
            Tree_Publish.setTempFolderTree(nodeList, false);
            // Assumes setTempFolderTree produced at least one top-level node; the first one is
            // relabelled with the MyKhiban text.
            TreeNode tempNode = Tree_Publish.TreeNode[0];
            tempNode.Text = DmsLanguage.GetText(LabelId.MyKhiban);

            // コンテキストメニューの削除
            DelPublishContext(Tree_Publish.TreeNode);

            // ツリーコントロールでのドラック＆ドロップを許可しない
            Tree_Publish.AllowDrop = false;
        }

        /// <summary>
        /// 出版用フォルダツリーのコンテキストメニューの削除
        /// </summary>
        /// <param name="nodeList"></param>
        /// <param name="isFirst"></param>
        private void DelPublishContext(TreeNodeCollection nodeList = null, bool isFirst = true)
        {
            if (null == nodeList)
            {
                // Only the first call falls back to the whole tree; a recursive call with null
                // does nothing.
                if (!isFirst) return;
                nodeList = Tree_Publish.TreeNode;
            }

            foreach (DmsNodeItem node in nodeList)
            {
                // Removes items from the front until one remains, so each node keeps only its last
                // menu item; for example, with four items the first three go.
                while (node.ContextMenuStrip.Items.Count > 1)
                {
                    node.ContextMenuStrip.Items.RemoveAt(0);
                }

                if ((null != node.Nodes) && (node.Nodes.Count > 0))
                {
                    // Recurses depth-first so every descendant is trimmed the same way.
                    DelPublishContext(node.Nodes, false);
                }
            }
        }
        #endregion

        #region フォームイベント
        /// <summary>
        /// ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonClick(object sender, EventArgs e)
        {
            try
            {
                DmsButton cntButton = sender as DmsButton;
                // Drops the four-character "Btn_" prefix, so "Btn_OK" becomes "ok". A renamed
                // button reaches the default branch, and its exception is shown by the catch
                // below.
                switch (cntButton.Name.Substring(4).ToLower())
                {
                    case "ok":
                        RegisterPublishRecords();
                        break;
                    case "cancel":
                        Close();
                        break;
                    default:
                        throw new NotImplementedException("実装していないボタンのイベント、またはボタン名を変えている。");
                }

            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        private void RegisterPublishRecords()
        {
            // On invalid input the dialog stays open so the user can pick another folder.
            if (CheckInput() == false)
            {
                return;
            }

            DmsNodeItem nodeItem = (DmsNodeItem)Tree_Publish.SelectedNode;
            string folderId = nodeItem.FOLDER_ID;
            string tagPath = DmsLanguage.GetText(LabelId.publish);
            // Blocks on the send result; false leaves the dialog open and isUpdated unchanged.
            bool result = ((DmsCommandParking)DmsCommand.GetInstance()).SendToPublishFolder(this, recordIds.ToArray(), folderId, SendType, tagPath, false).Result;
            if (result)
            {
                isUpdated = true;
                this.Close();
            }
        }

        /// <summary>
        /// Form終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void G0002_DialogSendPublish_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (isUpdated)
            {
                DmsBaseForm ownerForm;
                if (this.Owner != null)
                {
                    ownerForm = (DmsBaseForm)this.Owner;
                }
                else
                {
                    ownerForm = (DmsBaseForm)this.OwnerForm;
                }

            }
        }

        /// <summary>
        /// 更新後ツリーを取得して再描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tree_Publish_RefreshControl(object sender, EventArgs e)
        {
            try
            {
                // Clears the status text before reloading. A failed reload, whether from the
                // access check, an empty record list or the request, closes the dialog.
                this.StatusMessage = "";
                // データロード
                if (LoadInitData() == false)
                    Close();
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        #endregion

        #region 入力チェック
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckInput()
        {
            bool retlt = false;

            // 出版フォルダが未選択
            if (Tree_Publish.SelectedNode == null)
            {
                // ［{0}］は必須入力項目です。
                DMSMessageBox.ShowMessage("E0002", DmsLanguage.GetText(LabelId.send_folder));
                return retlt;
            }

            DmsNodeItem nodeItem = (DmsNodeItem)Tree_Publish.SelectedNode;

            // ルートフォルダが選択されている
            if (nodeItem.FOLDER_ID == "0")
            {
                DMSMessageBox.ShowMessage("E0041", DmsLanguage.GetText(LabelId.top_folder), DmsLanguage.GetText(LabelId.publish));
                return retlt;
            }

            // Reached only when a non-root node is selected.
            retlt = true;
            return retlt;
        }
        #endregion

        /// <summary>
        /// The title uses the G0002P form id regardless of the GamenId copied from the calling
        /// form.
        /// </summary>
        private void G0002P_DialogSendPublish_Load(object sender, EventArgs e)
        {
            try
            {
                //画面タイトル設定
                SetFormTitle(DmsCommonConstValue.FormId.G0002P);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }
    }
}
