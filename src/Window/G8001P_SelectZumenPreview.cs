/*
 * Lets the user pick one entry from StaticVariable.MultiPreviewList, open a new one instead, or
 * cancel. The caller then reads the results from the public properties. The constructor builds the
 * title and the list; on failure it logs the error and keeps the message instead of throwing, so
 * IsOpen must be checked before showing the dialog. When the form is shown, SetControl sets focus
 * and enabled state and makes the buttons the same width. Enter, a left double-click on a row and
 * the open button all go through OpenSelected, which stores the row index and closes with OK. The
 * new button sets IsOpenNew and closes with OK, and cancel closes with Cancel.
 */
using DrawingManagement.Common;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using Stec.Common.Log;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 画面：058　プレビューで開く画面を選ぶ
    /// </summary>
    public partial class G8001P_SelectZumenPreview : DmsBaseForm
    {
        #region プロパティ

        /// <summary>新規で開くか</summary>
        public bool IsOpenNew => _isOpenNew;
        /// <summary>画面番号取得用(0始まり)</summary>
        public int TargetIndex => _idx;
        /// <summary>起動可否</summary>
        public bool IsOpen => _isOpen;
        /// <summary>起動エラーメッセージ</summary>
        public string ErrorMessage => _errMsg;
        #endregion

        #region private項目宣言

        /// <summary>新規で開くか</summary>
        private bool _isOpenNew = false;
        /// <summary>選択画面の番号</summary>
        private int _idx = -1;
        /// <summary>画面を起動するか</summary>
        private bool _isOpen = false;
        /// <summary>起動エラーメッセージ</summary>
        private string _errMsg = string.Empty;
        #endregion

        #region 初期化
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public G8001P_SelectZumenPreview()
        {
            InitializeComponent();

            // Returns before the list is built, leaving _isOpen false.
            if (this.DesignMode)
            {
                return;
            }

            try
            {

                InitDispData();
                _isOpen = true;

                // 画面Shown
                this.Shown += G8001P_SelectZumenPreview_Shown;

            }
            catch (Exception ex)
            {
                // Reached if InitDispData throws; IsOpen stays false and ErrorMessage holds the
                // exception text for the caller to show.
                StecLogger.Fatal(ex);
                _errMsg = ex.Message;
                _isOpen = false;
            }
        }

        /// <summary>
        /// 画面Shown
        /// </summary>
        private void G8001P_SelectZumenPreview_Shown(object sender, EventArgs e)
        {
            try
            {
                SetControl();

                // 画面の表示を最前面へ
                this.TopMost = true;
                // TopMost is set only around the activation call, so the dialog comes to the front
                // once and can still be covered by other windows afterwards.
                DmsCommand.ActivateForm(this);
                this.TopMost = false;
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        private void InitDispData()
        {
            this.SetFormTitle(DmsCommonConstValue.FormId.G8001P_SelectZumenPreview);

            SetDispListItem();
        }

        /// <summary>
        /// リストに表示する項目を設定する
        /// </summary>
        private void SetDispListItem()
        {
            // Rows are added in list order with no sorting set, so a row's index equals its
            // position in this list; TargetIndex depends on that.
            List<G8001P_MultiZumenPreview> list = StaticVariable.MultiPreviewList;

            //リストのカラム幅を適切に設定
            Lst_Selector.Columns[0].Width = Lst_Selector.Width - 10;

            for (int i = 0; i < list.Count; i++)
            {
                G8001P_MultiZumenPreview target = list[i];
                // Names run ListItem0, ListItem1, and so on, by list position.
                ListViewItem item = new ListViewItem()
                {
                    Text = target.DispName,
                    Name = string.Format("ListItem{0}", i),
                    Font = Lst_Selector.Font,
                };
                item.SubItems[0].Text = target.DispName;
                // Goes into the second column, which the designer sets to width 0; this class
                // never reads it back and reports the row index instead.
                item.SubItems.Add(string.Format("{0}", target.GamenNo));
                Lst_Selector.Items.Add(item);
            }
        }
        #endregion

        #region イベント

        /// <summary>
        /// コントロールの有効無効設定
        /// </summary>
        private void SetControl()
        {
            // With no entries, only the new and cancel buttons remain usable.
            if (Lst_Selector.Items.Count == 0)
            {
                //リストアイテム無の場合は、リストは選択不可、選択ボタンを無効化
                Lst_Selector.Enabled = false;
                Btn_OpenSelected.Enabled = false;

                //新規で開くボタンにフォーカスを当てる
                Btn_OpenAsNew.Focus();
            }
            else
            {
                //フォーカス先をリストの1件目の項目に指定
                Lst_Selector.Items[0].Selected = true;
                Btn_OpenSelected.Focus();
            }
            // Runs after the focus change, so it sees the buttons' current sizes; for example
            // widths 70, 80 and 75 all become 80.
            AdjustButtonWidth();
        }

        /// <summary>
        /// ボタンの幅を最大値に統一する
        /// </summary>
        private void AdjustButtonWidth()
        {
            //幅の最大値を取得
            int maxWidth = Math.Max(Math.Max(Btn_OpenAsNew.Width, Btn_OpenSelected.Width), Btn_Cancel.Width);

            //ボタンコントロールを絞り込む
            foreach (Control ctrl in Lay_Buttons.Controls)
            {
                // Only children of Lay_Buttons that are Button types are widened.
                if (ctrl is Button)
                {
                    if (ctrl.Width != maxWidth)
                    {
                        ctrl.Width = maxWidth;
                    }
                }
            }
        }

        /// <summary>
        /// リスト内キー押下
        /// </summary>
        private void Lst_Selector_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyData includes modifier keys, so Shift+Enter or Ctrl+Enter does not open the
                // entry.
                if (e.KeyData == Keys.Return)
                {
                    OpenSelected();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        /// <summary>
        /// リスト内Dbクリック
        /// </summary>
        private void Lst_Selector_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // A double-click on empty space in the list finds no item and does nothing.
            ListViewHitTestInfo hit = Lst_Selector.HitTest(e.Location);
            if (hit.Item != null)
            {
                hit.Item.Selected = true;
                OpenSelected();
            }
        }

        /// <summary>
        /// 「新規で開く」ボタン
        /// </summary>
        private void Btn_OpenAsNew_Click(object sender, EventArgs e)
        {
            try
            {
                // TargetIndex stays -1 on this path, so the caller tells the two OK outcomes apart
                // by IsOpenNew.
                _isOpenNew = true;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 「選択項目を開く」ボタン
        /// </summary>
        private void Btn_OpenSelected_Click(object sender, EventArgs e)
        {
            try
            {
                OpenSelected();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 「キャンセル」ボタン
        /// </summary>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // IsOpenNew stays false and TargetIndex stays -1.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region private メソッド
        /// <summary>
        /// 開く
        /// </summary>
        private void OpenSelected()
        {
            // With nothing selected, the dialog stays open and nothing is recorded.
            if (Lst_Selector.SelectedItems == null
                || Lst_Selector.SelectedItems.Count == 0)
                return;

            // MultiSelect is off, so this is the only selected row, and its index is its position
            // in MultiPreviewList, counted from 0.
            _idx = Lst_Selector.SelectedItems[0].Index;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion
    }
}
