/*
 * Extends the attribute-management form with a data-kbn combo and an edit-limitation checkbox.
 * When the initial load request completes, it reads two extra result tables: the
 * attribute-group-to-data-kbn list and the data-kbn list, which fills the combo. Selecting a group
 * looks that group up in the first list and selects its data kbn in the combo. Group insert and
 * rename requests send the combo value. UPDATE_SET requests send the checkbox as "1" or "0". The
 * group list is reread after group inserts and renames. An EP0006 failure on those requests marks
 * the group name in the error color instead of taking the base failure path.
 */
using DrawingManagement.Window;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Util;
using DrawingManagementParking.Const;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// (P)属性管理
    /// </summary>
    public class M0003P_Zokusei : M0003_Zokusei
    {
        /// <summary>
        /// レスポンスパラメータ （YM_Zokusei独自処理）
        /// </summary>
        private enum LOAD_RES_PARAMS_P
        {
            /// <summary>
            /// The member names, turned into strings with ToString, are the keys used to read
            /// result tables from DmsWebRequest.DeserializeObject.
            /// </summary>
            ZokuseiGroupPList,
            DataKbnList,
        }

        /// <summary>
        /// リクエストパラメータ （リクエストパラメータ YM_Zokusei独自処理）
        /// </summary>
        protected enum SAVE_REQ_PARAMS_P
        {
            /// <summary>
            /// DATA_KBN's name, turned into a string, is the request key under which
            /// setCustomWebRequestParameters sends the selected data kbn.
            /// </summary>
            DATA_KBN,
        }

        /// <summary>
        ///  全製品種別一覧用（属性管理（P）製品種別選択時 使用）
        /// </summary>
        private DataTable _datZokuseiGroupP;
        /// <summary>
        ///  データ区分一覧（ドロップダウン用）
        /// </summary>
        private DataTable _DataKbn;

        /// <summary>
        /// データ区分コントロール
        /// </summary>
        private DmsComboBox Cmb_DataKbn = new DmsComboBox();
        /// <summary>
        /// データ区分ラベル
        /// </summary>
        private DmsLabel Lbl_DataKbn = new DmsLabel();
        /// <summary>
        /// 製品種別画面プレビュー編集制限コントロール
        /// </summary>
        private DmsCheckbox Chk_Editlimitation = new DmsCheckbox();

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public M0003P_Zokusei()
        {
            // The designer setup runs first. The controls built below are then placed into
            // Lay_DataKbn and Pnl_InputDisabledFlg, which the base form provides.
            InitializeComponent();

            #region コントロール初期化
            #region データ区分
            Lbl_DataKbn = new DmsLabel();
            Lbl_DataKbn.Size = new Size(70, 32);
            Lbl_DataKbn.LabelTypeId = LabelId.LABEL_ID000856;
            Lbl_DataKbn.TextAlign = ContentAlignment.MiddleCenter;
            Cmb_DataKbn = new DmsComboBox();
            Cmb_DataKbn.Size = new Size(80, 28);
            Cmb_DataKbn.DropDownStyle = ComboBoxStyle.DropDownList;
            // FirstBlank is false, so no empty leading item is expected. The fixed indexes used
            // later (0 and 2) count from the first real item.
            Cmb_DataKbn.FirstBlank = false;
            //最終更新日、最終更新者の上の空白に表示する
            Lay_DataKbn.Controls.Add(Lbl_DataKbn, 0, 0);
            // The label sits in column 0 and the combo in column 1 of row 0 of Lay_DataKbn.
            Lay_DataKbn.Controls.Add(Cmb_DataKbn, 1, 0);
            #endregion

            #region 編集制限時プレビュー表示
            Chk_Editlimitation = new DmsCheckbox();
            Chk_Editlimitation.Size = new Size(167, 23);
            Chk_Editlimitation.Text = DmsLanguage.GetText(LabelId.LABEL_ID000886.ToString());
            // The checkbox starts unchecked here. Its checked and enabled states are later driven
            // by after_KomokuSelect, selectedKomoku_Initialize, clearZokuseiControl and
            // setEnabledControl.
            Pnl_InputDisabledFlg.Controls.Add(Chk_Editlimitation, 1, 0);
            Chk_Editlimitation.Checked = false;

            #endregion
            #endregion
        }


        /// <summary>
        /// 属性グループのリスト コントロール選択変更 固有処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        protected override void Lst_Group_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            #region 属性テーブルの初期化処理、退避
            // The base handler runs first, so its table reset is done before the data kbn is
            // chosen.
            base.Lst_Group_ItemSelectionChanged(sender, e);
            #endregion

            #region データ区分の選択処理

            // Both the deselect path and the no-match path set SelectedIndex to 2. This needs at
            // least three combo items; with fewer, setting it throws ArgumentOutOfRangeException,
            // which the catch below shows through ShowException.
            try
            {
                // ユーザーが選択を解除していた場合
                if (e.IsSelected == false)
                {
                    // 値だけの設定
                    Cmb_DataKbn.SelectedIndex = 2;
                    return;
                }
                string strZokuseiGroupId = getGroup_GroupId();
                // The group id is put inside quotes in a DataTable.Select filter on
                // ZOKUSEI_GROUP_ID. The first match's column index 1 is then passed to
                // selectFromValue as a string.
                DataRow[] rowZokuseiGroupP = _datZokuseiGroupP.Select("ZOKUSEI_GROUP_ID='" + strZokuseiGroupId + "'");

                // 全製品種別一覧のREC 0件時に正常終了
                if (rowZokuseiGroupP.Length == 0)
                {
                    // データ区分は企画にセット
                    Cmb_DataKbn.SelectedIndex = 2;
                    // With no row for the group, the combo falls back to index 2 rather than
                    // keeping the previous group's value.
                    return;
                }

                // 0件以上の場合
                // データ区分区分の選択
                selectFromValue(Cmb_DataKbn, rowZokuseiGroupP[0][1].ToString());

            }
            // 例外
            catch (Exception ex)
            {
                // 例外エラーメッセージ表示
                ShowException(ex);
            }
            #endregion
        }

        /// <summary>
        /// 属性グループ データ区分マスタ取得データ
        /// </summary>
        /// <param name="req"></param>
        private void getZokuseiGroupPData(DmsWebRequest req)
        {
            // 属性管理（P）製品種別データ取得
            _datZokuseiGroupP = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS_P.ZokuseiGroupPList.ToString());

        }

        /// <summary>
        /// データ区分マスタ取得データ
        /// </summary>
        /// <param name="req"></param>
        private void getDataKbnData(DmsWebRequest req)
        {
            _DataKbn = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS_P.DataKbnList
                .ToString());
        }


        /// <summary>
        /// Set data for Data VKbn ComboBox
        /// </summary>
        private void setDataKbnComboBoxData()
        {
            // The combo displays KOMOKU_NAME and uses TBM_KUBUN.DATA_KIND as its value. Selecting
            // index 0 afterwards requires _DataKbn to have at least one row.
            base.setComboBoxData(Cmb_DataKbn, _DataKbn, "KOMOKU_NAME", 
                String.Format("{0}", TBM_KUBUN.DATA_KIND), 
                true);
            Cmb_DataKbn.SelectedIndex = 0;
        }

        /// <summary>
        /// 指定された値からコンボボックスのアイテムを選択する
        /// </summary>
        /// <typeparam name="t">指定した値をどの型で扱うか</typeparam>
        /// <param name="comboBox">コンボボックス</param>
        /// <param name="value">指定した値</param>
        private void selectFromValue<t>(ComboBox comboBox, t value)
        {
            // アイテムが一つもない場合
            if (comboBox.Items.Count == 0)
            {
                // 何もせず終了
                return;
            }

            // 選択を解除する
            comboBox.SelectedIndex = -1;

            // コンボボックスのDataTableを取得
            DataTable dt = (DataTable)comboBox.DataSource;

            // アイテムの数だけループ
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Walks the combo's DataTable, which DataSource must be, and selects the first row
                // whose ValueMember cell equals value. The selection is cleared first, so no match
                // leaves SelectedIndex at -1. An empty combo returns before anything changes.
                // Example: value "1" with ValueMember cells DBNull, "0", "1" selects index 2.
                DataRow row = dt.Rows[i];

                // DBNullの場合
                if (row[comboBox.ValueMember] == DBNull.Value)
                {
                    // 値がnullの場合
                    if (value == null)
                    {
                        // 選択して終了
                        comboBox.SelectedIndex = i;
                        // A DBNull cell matches only a null value. Any other value skips that row
                        // and keeps searching.
                        return;
                    }
                    else
                    {
                        // 何もせず次週へ
                        continue;
                    }
                }

                // 値が一致したなら
                if (row[comboBox.ValueMember].Equals(value))
                {
                    // 選択して終了
                    comboBox.SelectedIndex = i;
                    // The comparison uses object Equals, so the types must agree: a string "1"
                    // does not match an int 1 cell.
                    return;
                }
            }
        }

        /// <summary>
        /// プレビュー表示・編集制限チェックボックス
        /// </summary>
        protected override void setEnabledControl()
        {
            #region プレビュー表示・編集制限チェックボックス

            // SetEnabled(true, false) runs before the base logic, so the base setEnabledControl
            // can still override what it set.
            this.SetEnabled(true, false);
            base.setEnabledControl();

            // Whatever isTemp is, the checkbox ends disabled here. selectedKomoku_Initialize is
            // the method that can enable it again.
            if (!this.isTemp)
            {
                // リリースされているデータは操作不可
                this.Chk_Editlimitation.Enabled = false;
            }
            else
            {
                this.Chk_Editlimitation.Enabled = false;
            }

            #endregion
        }

        /// <summary>
        /// 属性テーブルの初期化
        /// </summary>
        protected override void clearZokuseiControl()
        {
            //属性テーブルの初期化
            base.clearZokuseiControl();
            //プレビュー表示・編集制限チェックボックスの初期化
            this.Chk_Editlimitation.Checked = false;
            // After the base reset, the checkbox is forced to unchecked and disabled, so a cleared
            // table shows no edit limit.
            this.Chk_Editlimitation.Enabled = false;
        }

        /// <summary>
        /// 属性アイテム用処理（Validation）
        /// </summary>
        protected override void after_KomokuSelect(DataTable datKomokuType, DataTable datKomokuSelect)
        {
            // Reads only the first row of datKomokuType. Nothing happens when that table has no
            // rows.
            base.after_KomokuSelect(datKomokuType, datKomokuSelect);

            #region 設定されている気がするバリデーション用

            if (datKomokuType.Rows.Count > 0)
            {
                // チェックボックス編集できるかそうじゃないか
                if (!String.IsNullOrWhiteSpace(datKomokuType.Rows[0][TMP_ZOKUSEI_SET_P.UPDATE_DISABLED_FLG.ToString()].ToString()) &&
                    datKomokuType.Rows[0][TMP_ZOKUSEI_SET_P.UPDATE_DISABLED_FLG.ToString()].ToString().Equals("1"))
                {

                    // The box is checked only when UPDATE_DISABLED_FLG is exactly "1". Blank,
                    // null-to-empty or any other text leaves it unchecked.
                    this.Chk_Editlimitation.Checked = true;

                }
                else
                {
                    this.Chk_Editlimitation.Checked = false;
                }
                string strspan = datKomokuType.Rows[0][TBM_ZOKUSEI_KOMOKU.LABEL_SPAN.ToString()].ToString();

                // スパンが1、改行なしラベル以外はユーザーに入力可・不可を渡す
                if (strspan.Equals("1"))
                {
                    // A LABEL_SPAN of "1" disables the checkbox. Any other span leaves its enabled
                    // state as earlier steps set it.
                    this.Chk_Editlimitation.Enabled = false;
                }
            }

            #endregion
        }

        /// <summary>
        /// 属性アイテム用グループ属性取得・設定（表示アイテム取得）
        /// </summary>
        protected override void selectedKomoku_Initialize(bool isEnabled)
        {
            base.selectedKomoku_Initialize(isEnabled);

            #region プレビュー表示・編集制限チェックボックス

            // Checked and Enabled both follow isEnabled: true gives a checked, editable box, and
            // false gives an unchecked, disabled one.
            this.Chk_Editlimitation.Checked = isEnabled;
            this.Chk_Editlimitation.Enabled = isEnabled;

            #endregion
        }


        /// <summary>
        /// リクエストパラメータの独自追加
        /// </summary>
        /// <param name="req"></param>
        /// <param name="customPropertyList"></param>
        protected override void setCustomWebRequestParameters(DmsWebRequest req, string procType, object sender = null, Dictionary<string, object> customPropertyList = null)
        {
            // The base parameters are added first, then extra ones by procType. Process types not
            // listed here get no extra parameters.
            base.setCustomWebRequestParameters(req, procType, sender, customPropertyList);
            switch (procType)
            {
                case "UPDATE_GROUP_NAME":
                case "INSERT_GROUP":
                    #region 属性グループ追加・属性グループ名編集
                    // SelectedValue is cast to string. With nothing selected this sends null, and
                    // a non-string value would make the cast throw.
                    req.SetParams(SAVE_REQ_PARAMS_P.DATA_KBN.ToString(),
                                  (string)Cmb_DataKbn.SelectedValue
                                 );
                    break;
                #endregion

                case "UPDATE_SET":
                    #region 属性値の登録（既存・新規共用）
                    // The checkbox is sent as "1" when checked and "0" otherwise, matching the "1"
                    // test in after_KomokuSelect.
                    req.SetParams(TMP_ZOKUSEI_SET_P.UPDATE_DISABLED_FLG.ToString(), Chk_Editlimitation.Checked ? "1" : "0");
                    break;
                #endregion
            }
        }

        /// <summary>
        /// サーバ側処理正常終了時
        ///     (override)
        /// </summary>
        /// <param name="req">リクエスト情報</param>
        /// <see cref="DmsWebRequest"/>
        protected override void doRequestCompProcInit(DmsWebRequest req)
        {
            // 共通処理
            base.doRequestCompProcInit(req);

            // 属性管理（P）属性グループ情報取得
            this.getZokuseiGroupPData(req);
            // データ区分
            this.getDataKbnData(req);
            // The order matters: _DataKbn must be read before the combo is filled, and the group
            // list must be present before any group selection looks it up.
            this.setDataKbnComboBoxData();
        }


        /// <summary>
        /// サーバ側処理完了
        ///     (override)
        /// </summary>
        /// <param name="req">リクエスト情報</param>
        /// <see cref="DmsWebRequest"/>
        protected override void doRequestCompInsertZokuseiGroup(DmsWebRequest req)
        {
            // Rereading the group list after an insert lets selecting the new group find its data
            // kbn instead of falling back to index 2.
            base.doRequestCompInsertZokuseiGroup(req);

            // 属性管理（P）属性グループ情報取得
            this.getZokuseiGroupPData(req);
        }

        /// <summary>
        /// サーバ側処理正常終了時
        /// </summary>
        /// <param name="req">リクエスト情報</param>
        protected override void doRequestCompProcUpdateZokuseiGroup(DmsWebRequest req)
        {
            // Reads the same response key as getZokuseiGroupPData, so the rename result replaces
            // the whole group list.
            base.doRequestCompProcUpdateZokuseiGroup(req);

            // 属性管理（P）属性グループ情報取得
            this._datZokuseiGroupP = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS_P.ZokuseiGroupPList.ToString());

        }


        /// <summary>
        /// 属性管理 固有サーバ側処理失敗時
        /// </summary>
        /// <param name="req">リクエスト情報</param>
        /// <param name="procType">プロセスタイプ</param>
        /// <param name="errType">エラータイプ</param>
        protected override void doRequestFailProc(DmsWebRequest req, string procType, int errType)
        {
            // Only group insert and rename get special handling here. Every other procType goes
            // straight to the base failure handler.
            switch (procType)
            {
                // 属性グループ追加
                case "INSERT_GROUP":
                // 属性グループ名編集
                case "UPDATE_GROUP_NAME":
                    // The message id EP0006 is matched exactly. Other ids on these two process
                    // types still reach the base handler.
                    if ("EP0006".Equals(req.ResMessageId))
                    {
                        // 入力文字数超過エラーの場合は、エラー元のグループ名をエラー色にする。
                        string groupName = getErrorGroupName(req);

                        setErrorColorToGroupName(groupName);
                        // Returning here skips base.doRequestFailProc, so the error-color marking
                        // takes the place of the base failure handling for EP0006.
                        return;
                    }
                    break;
            }

            base.doRequestFailProc(req, procType, errType);
        }

        /// <summary>
        /// コンポーネントを破棄する
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合はtrue、破棄されない場合はfalse。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then always lets the
            // base form dispose its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // M0003_Zokusei
            // 
            this.ClientSize = new System.Drawing.Size(1223, 731);
            this.Name = "M0003P_Zokusei";
            this.ResumeLayout(false);

        }

        #endregion

    }
}
