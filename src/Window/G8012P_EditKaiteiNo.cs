/*
 * Shows one record's management number and current revision number and lets the user post a new
 * registration revision number for it. The constructor stores the record id. On load the form
 * fetches the display values and a record revision number through WebAPI D6266 with the select
 * proc. It then decides whether the form is read-only, from the screen's access rights or from the
 * exclusive lock taken on the record id. The register button posts the record id, the entered
 * value and the fetched record revision number to the same API with the update proc. The view
 * button opens the record's reference file.
 */
using DrawingManagement.Common;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using DrawingManagementCommon;
using FarPoint.Win;
using FarPoint.Win.Spread;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Task = System.Threading.Tasks.Task;
using Lock = DrawingManagementCommon.Lock;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// G8012P 駐車場図面一覧(改訂No変更)
    /// </summary>
    public class G8012P_EditKaiteiNo : DmsBaseForm
    {
        #region 共通定数
        /// <summary>
        /// Each member's ToString() name is used as a key when reading the D6266 response, so
        /// renaming a member changes which field is read.
        /// </summary>
        private enum JSON_RES
        {
            /// <summary>管理No</summary>
            KanriNo,
            /// <summary>改訂No</summary>
            KaiteiNo,
            /// <summary>レコード改訂No</summary>
            RecordKaiteiNo
        }
        /// <summary>
        /// Each member's ToString() name is used as a request parameter key for D6266, so these
        /// names must match what the server expects.
        /// </summary>
        private enum JSON_REQ
        {
            /// <summary>選択レコードId</summary>
            RecordId,
            /// <summary>登録改訂No</summary>
            RegistKaiteiNo,
            /// <summary>レコード改訂No</summary>
            RecordKaiteiNo
        }
        #endregion
        #region 共通変数
        /// <summary>選択レコードId</summary>
        private string _recordId;
        /// <summary>レコード改訂No</summary>
        private int _recordKaiteiNo;
        #endregion
        #region 画面コントロール
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DmsLabel Lbl_KanriNo;
        private DmsLabel Lbl_RegKaiteiNoTitle;
        private DmsLabel Lbl_KaiteiNo;
        private DmsLabel Lbl_KaiteiNoTitle;
        private DmsLabel Lbl_KanriNoTitle;
        /// <summary>
        /// Set up in InitializeComponent to take at most 5 characters, convert to upper case and
        /// disable the IME.
        /// </summary>
        private DmsTextBox Txt_RegKaiteiNo;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DmsButton Btn_ZumenView;
        private DmsButton Btn_Regist;
        /// <summary>
        /// Stays null unless a component is added to it; Dispose checks for null before disposing
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="recordId">選択レコードId</param>
        public G8012P_EditKaiteiNo(string recordId)
        {
            // Controls are created first. The record id is only stored here and is first used in
            // the Load handler, which runs when the form is shown.
            InitializeComponent();
            _recordId = recordId;
        }
        #endregion
        #region 初期表示
        /// <summary>
        /// 初期表示
        /// </summary>
        private async void G8012P_EditKaiteiNo_Load(object sender, EventArgs e)
        {
            // setInitData runs before the lock decision, and it can call Close() when the select
            // returns a message id.
            try
            {
                //画面タイトル表示
                this.SetFormTitle(DmsCommonConstValue.FormId.G8012P);

                //画面表示時初期値設定
                setInitData();

                // 画面のアクセス権がなく「参照」の時はロックを行わない
                bool isAccessReadOnly = false;

                // 画面のアクセス権がなく「参照」の時はロックを行わない
                if (this.isAccessReadOnly())
                {
                    // 画面のアクセス権より、書込処理不可に設定
                    isAccessReadOnly = true;
                }
                else
                {
                    // 更新可否が「可」の場合はロック処理を行う
                    HaitaLock(Lock.HAITA.DMS_COMMON_HINBAN, new string[] { _recordId }, true);

                    // 改訂情報取得にて未使用として取得できていない場合も参照モードとなる
                    if(!this.isHaitaEditable())
                    {
                        // Even with write access, the form falls back to read-only when the lock
                        // taken on this record is not editable.
                        isAccessReadOnly = true;
                    }
                }

                // 登録不可の場合
                if (isAccessReadOnly)
                {
                    // 読取専用
                    Txt_RegKaiteiNo.Enabled = false;
                    // In read-only mode, saving is blocked by disabling both the input and the
                    // register button. The drawing view button stays enabled for viewing.
                    Btn_Regist.Enabled = false;
                    // In read-only mode the reference file can still be opened.
                    Btn_ZumenView.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }

        }
        /// <summary>
        /// 画面表示時初期値設定
        /// </summary>
        private void setInitData()
        {
            // 検索
            using (DmsWebRequest conn = new DmsWebRequest(this))
            {
                // Loads the display values with the select proc for the stored record id.
                conn.ProcId = ProcDefine.SelectProc;
                conn.WebAPI = WebAPIDefine.D6266;
                conn.SetParams(JSON_REQ.RecordId.ToString(), _recordId);
                Task<bool> ret = conn.DoPostAsync(true);
                // Reading Result blocks the UI thread until the post finishes. If it returns
                // false, the labels stay empty and _recordKaiteiNo stays 0.
                if(ret.Result)
                {
                    // An empty or blank ResMessageId counts as success. Any message id closes the
                    // form without filling it.
                    if(String.IsNullOrWhiteSpace(conn.ResMessageId))
                    {
                        Lbl_KanriNo.Text = conn.DeserializeObject<string>(JSON_RES.KanriNo.ToString());
                        Lbl_KaiteiNo.Text = conn.DeserializeObject<string>(JSON_RES.KaiteiNo.ToString());
                        // Kept so that registration can send back the record revision number read
                        // at load.
                        _recordKaiteiNo = conn.DeserializeObject<int>(JSON_RES.RecordKaiteiNo.ToString());
                    }
                    else
                    {
                        // 取得失敗時は画面を閉じる
                        Close();
                    }
                }
                
            }
        }
        #endregion
        #region 図面ビューボタンクリック
        /// <summary>
        /// 図面ビューボタンクリック
        /// </summary>
        private async void Btn_ZumenView_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the single stored record id as a one-element array.
                DmsCommand.GetInstance().OpenRefFile(this, new string[] { _recordId });
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        #endregion
        #region 登録ボタンクリック
        /// <summary>登録ボタンクリック</summary>
        private async void Btn_Regist_Click(object sender, EventArgs e)
        {
            // The required check runs before any request is built, so an empty input never reaches
            // the update call.
            try
            {
                //入力チェック
                Validator.ValidateRequired(Lbl_RegKaiteiNoTitle.Text, Txt_RegKaiteiNo);

                //更新メイン
                using (DmsWebRequest conn = new DmsWebRequest(this))
                {
                    conn.ProcId = ProcDefine.UpdateProc;
                    conn.WebAPI = WebAPIDefine.D6266;
                    conn.SetParams(JSON_REQ.RecordId.ToString(), _recordId);
                    conn.SetParams(JSON_REQ.RegistKaiteiNo.ToString(), Txt_RegKaiteiNo.Text);
                    // Sends back the record revision number read at load unchanged, alongside the
                    // new revision text.
                    conn.SetParams(JSON_REQ.RecordKaiteiNo.ToString(), _recordKaiteiNo);
                    Task<bool> ret = conn.DoPostAsync(false);
                    // As in setInitData, a false result shows no message and leaves the form open.
                    if(ret.Result)
                    {
                        // On success, message I0001 is shown with the register button's label,
                        // then the form closes.
                        if(String.IsNullOrWhiteSpace(conn.ResMessageId))
                        {
                            //登録成功
                            DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.btn_regist));

                            //閉じるボタンと同じ処理
                            this.Close();
                        }
                        else
                        {
                            //登録失敗
                            if (conn.ResMessageId.Equals("E0014"))
                            {
                                // 「{0}」できません。
                                // 登録
                                DMSMessageBox.ShowMessage("E0014", DmsLanguage.GetText(LabelId.btn_regist));
                            }
                            else
                            {
                                DMSMessageBox.ShowMessage(conn.ResMessageId);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        #endregion
        #region 画面構成
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and only if it was created. The
            // base class then releases the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_RegKaiteiNoTitle = new DmsLabel();
            this.Lbl_KaiteiNo = new DmsLabel();
            this.Lbl_KaiteiNoTitle = new DmsLabel();
            this.Lbl_KanriNoTitle = new DmsLabel();
            this.Lbl_KanriNo = new DmsLabel();
            this.Txt_RegKaiteiNo = new DmsTextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_ZumenView = new DmsButton();
            this.Btn_Regist = new DmsButton();
            this.panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel1);
            this.panel.Size = new System.Drawing.Size(550, 139);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.Lbl_RegKaiteiNoTitle, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_KaiteiNo, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_KaiteiNoTitle, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_KanriNoTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_KanriNo, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.Txt_RegKaiteiNo, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(550, 139);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // Lbl_RegKaiteiNoTitle
            // 
            this.Lbl_RegKaiteiNoTitle.AutoSize = true;
            this.Lbl_RegKaiteiNoTitle.LabelTypeId = LabelId.reg_kaitei_no;
            this.Lbl_RegKaiteiNoTitle.Location = new System.Drawing.Point(3, 46);
            this.Lbl_RegKaiteiNoTitle.Name = "Lbl_RegKaiteiNoTitle";
            this.Lbl_RegKaiteiNoTitle.Size = new System.Drawing.Size(0, 23);
            this.Lbl_RegKaiteiNoTitle.TabIndex = 1;
            // 
            // Lbl_KaiteiNo
            // 
            this.Lbl_KaiteiNo.AutoSize = true;
            this.Lbl_KaiteiNo.Location = new System.Drawing.Point(9, 23);
            this.Lbl_KaiteiNo.Name = "Lbl_KaiteiNo";
            this.Lbl_KaiteiNo.Size = new System.Drawing.Size(0, 23);
            this.Lbl_KaiteiNo.TabIndex = 1;
            // 
            // Lbl_KaiteiNoTitle
            // 
            this.Lbl_KaiteiNoTitle.AutoSize = true;
            this.Lbl_KaiteiNoTitle.LabelTypeId = LabelId.kaitei_no;
            this.Lbl_KaiteiNoTitle.Location = new System.Drawing.Point(3, 23);
            this.Lbl_KaiteiNoTitle.Name = "Lbl_KaiteiNoTitle";
            this.Lbl_KaiteiNoTitle.Size = new System.Drawing.Size(0, 23);
            this.Lbl_KaiteiNoTitle.TabIndex = 1;
            // 
            // Lbl_KanriNoTitle
            // 
            this.Lbl_KanriNoTitle.AutoSize = true;
            this.Lbl_KanriNoTitle.LabelTypeId = LabelId.kanri_no;
            this.Lbl_KanriNoTitle.Location = new System.Drawing.Point(3, 0);
            this.Lbl_KanriNoTitle.Name = "Lbl_KanriNoTitle";
            this.Lbl_KanriNoTitle.Size = new System.Drawing.Size(0, 23);
            this.Lbl_KanriNoTitle.TabIndex = 1;
            // 
            // Lbl_KanriNo
            // 
            this.Lbl_KanriNo.AutoSize = true;
            this.Lbl_KanriNo.Location = new System.Drawing.Point(9, 0);
            this.Lbl_KanriNo.Name = "Lbl_KanriNo";
            this.Lbl_KanriNo.Size = new System.Drawing.Size(0, 23);
            this.Lbl_KanriNo.TabIndex = 0;
            // 
            // Txt_RegKaiteiNo
            // 
            this.Txt_RegKaiteiNo.AllowFullWithCharacter = false;
            this.Txt_RegKaiteiNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_RegKaiteiNo.Location = new System.Drawing.Point(9, 49);
            this.Txt_RegKaiteiNo.MaxLength = 5;
            this.Txt_RegKaiteiNo.Name = "Txt_RegKaiteiNo";
            this.Txt_RegKaiteiNo.Placeholder = "";
            this.Txt_RegKaiteiNo.Size = new System.Drawing.Size(158, 23);
            this.Txt_RegKaiteiNo.TabIndex = 2;
            this.Txt_RegKaiteiNo.UpperLowerType = DmsCommonConstValue.UpperLowerType.Upper;
            this.Txt_RegKaiteiNo.WordWrap = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.Btn_ZumenView);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Regist);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(9, 78);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(801, 58);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // Btn_ZumenView
            // 
            this.Btn_ZumenView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_ZumenView.AutoSize = true;
            this.Btn_ZumenView.LabelTypeId = LabelId.btn_zumen_view;
            this.Btn_ZumenView.Location = new System.Drawing.Point(3, 3);
            this.Btn_ZumenView.Name = "Btn_ZumenView";
            this.Btn_ZumenView.Size = new System.Drawing.Size(155, 28);
            this.Btn_ZumenView.TabIndex = 0;
            this.Btn_ZumenView.Click += new System.EventHandler(this.Btn_ZumenView_Click);
            // 
            // Btn_Regist
            // 
            this.Btn_Regist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Regist.AutoSize = true;
            this.Btn_Regist.LabelTypeId = LabelId.btn_regist;
            this.Btn_Regist.Location = new System.Drawing.Point(164, 3);
            this.Btn_Regist.Name = "Btn_Regist";
            this.Btn_Regist.Size = new System.Drawing.Size(155, 28);
            this.Btn_Regist.TabIndex = 1;
            this.Btn_Regist.Click += new System.EventHandler(this.Btn_Regist_Click);
            // 
            // G8012P_EditKaiteiNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 164);
            this.GamenId = DmsCommonConstValue.FormId.G8012P;
            this.Name = "G8012P_EditKaiteiNo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.G8012P_EditKaiteiNo_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
