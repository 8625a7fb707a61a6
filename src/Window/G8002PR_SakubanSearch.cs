/*
 * Implements a modal selection dialog that searches the sakuban ledger through a web API and
 * returns the row the user confirms. The constructor prefills the sakuban and magoban boxes. On
 * Load, init resets the result fields and builds the grid from listConfAry, then searches at once
 * if either box has text. A search posts the box values to the server and binds the returned
 * DataTable to the grid, after adding any configured columns the response lacks. Clicking a row's
 * KAKUTEI button stores that row's sakuban and kaishu flag, marks the selection as made and closes
 * the form, after which the caller reads IsSelectedSakuban, getSakuban and getKaishuFlg.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using DrawingManagementParking.Const;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Stec.Common.Extensions;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 作番台帳選択画面
    /// </summary>
    public class G8002PR_SakubanSearch : DmsBaseForm
    {
        //区切り文字
        private const string SEPARATE_CHARACTER_SAKUBAN_KOBAN = "-";

        #region 定義

        /// <summary>正常終了フラグ</summary>
        private bool isSelectedSakuban;

        /// <summary>作番</summary>
        private string selectedSakuban;

        /// <summary>改州フラグ</summary>
        private string selectedKaishuFlg;

        /// <summary>一覧の各カラムインデックス格納用</summary>
        private SakubanListColumnIndex sakubanListColumnIndex;

        /// <summary>一覧の列設定</summary>
        private string[,] listConfAry;
        #endregion

        #region コントロール

        private System.ComponentModel.IContainer components = null;
        private DmsLabel Lbl_Title;
        private DmsRadioGroup Grp_SearchConditions;
        private System.Windows.Forms.TableLayoutPanel Lay_Header;
        private DmsTextBox Txt_KojiName;
        private DmsLabel Lbl_SakubanNengetsu;
        private DmsLabel Lbl_KojiName;
        private System.Windows.Forms.FlowLayoutPanel Lay_Sakuban;
        /// <summary>
        /// Upper-cased when focus leaves it; its text is sent as the Sakuban search parameter even
        /// when empty.
        /// </summary>
        private DmsTextBox Txt_Sakuban;
        private DmsLabel Lbl_Line2;
        /// <summary>
        /// Despite its name, holds the magoban: the constructor's magoban argument goes here and
        /// its text is sent as the Magoban search parameter.
        /// </summary>
        private DmsTextBox Txt_Nengetsu;
        /// <summary>
        /// Its columns come from listConfAry in InitSpread, and its rows are replaced on each
        /// successful search.
        /// </summary>
        private DmsSpread Spr_SakubanList;
        private FarPoint.Win.Spread.SheetView Spr_SakubanList_Sheet1;
        private DmsButton Btn_Search;
        private DmsButton Btn_Clear;
        private System.Windows.Forms.TableLayoutPanel Lay_Screen;
        /// <summary>
        /// Checked by init on every Load, so by default searches send Finish=1; Clear leaves its
        /// state unchanged.
        /// </summary>
        private DmsCheckbox chkFinish;

        #endregion

        /// <summary>
        /// 正常終了フラグ
        /// </summary>
        /// <returns></returns>
        public bool IsSelectedSakuban()
        {
            // Becomes true only in the KAKUTEI button handler, so it stays false if the dialog is
            // closed any other way.
            return this.isSelectedSakuban;
        }

        /// <summary>
        /// 作番
        /// </summary>
        /// <returns></returns>
        public String getSakuban()
        {
            // Empty after Load until a row is confirmed; before Load runs it has not been assigned
            // and is null.
            return this.selectedSakuban;
        }

        /// <summary>
        /// 改州フラグ
        /// </summary>
        /// <returns></returns>
        public String getKaishuFlg()
        {
            // Read from the hidden KAISHU column, which is bound to data even though it is not
            // shown.
            return this.selectedKaishuFlg;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public G8002PR_SakubanSearch(String sakuban, String magoban)
        {
            // One row per grid column, in display order; each row's five values must follow the
            // order of listConfIdx (label id, bind name, width, visible flag, alignment). Rows
            // with VISIBLE.OFF are still bound to data, so their values can be read from cells.
            this.listConfAry = new string[,] {
                //表題                      //物理名                                           //幅  //可視フラグ                          //水平方向からの位置
                { LabelId.SAKUBAN.ToString(),     TBM_SAKUBAN.SAKUBAN.ToString(),                 "150", VISIBLE.ON,                     HORIZONATAL_ALIGNMENT.LEFT.ToString() }
                , { LabelId.MAGO.ToString(),      TBM_SAKUBAN.MAGOBAN.ToString(),                 "75" , VISIBLE.ON,                     HORIZONATAL_ALIGNMENT.LEFT.ToString() }
                , { LabelId.SHASHU.ToString(),    TBM_SAKUBAN.KATASHIKI.ToString(),               "100", VISIBLE.ON,                     HORIZONATAL_ALIGNMENT.LEFT.ToString() }
                , { LabelId.KOJINAME.ToString(),  TBM_SAKUBAN.KOJI_NAME.ToString(),               "150", VISIBLE.ON,                     HORIZONATAL_ALIGNMENT.LEFT.ToString() }
                , { LabelId.BK_NAME.ToString(),   TBM_SAKUBAN.BK_NAME.ToString(),                 "150", VISIBLE.OFF,                    HORIZONATAL_ALIGNMENT.LEFT.ToString() }
                , { LabelId.NONYUSAKI.ToString(), TBM_SAKUBAN.NONYU_SAKI.ToString(),              "125", VISIBLE.ON,                     HORIZONATAL_ALIGNMENT.LEFT.ToString() }
                , { LabelId.JUCHUSAKI.ToString(), TBM_SAKUBAN.JUCHU_SAKI.ToString(),              "125", VISIBLE.ON,                     HORIZONATAL_ALIGNMENT.LEFT.ToString() }
                , { LabelId.KAISHU.ToString(),    VW_RICHU_SAKUBAN_RENKEI.KAISHU_FLG.ToString(),  "125", VISIBLE.OFF,                    HORIZONATAL_ALIGNMENT.LEFT.ToString() }
                , { LabelId.KAKUTEI.ToString(),   COLUMNS.KAKUTEI.ToString(),                     "50" , VISIBLE.ON,                     HORIZONATAL_ALIGNMENT.CENTER.ToString() }
            };
            // Must exist before InitSpread runs on Load, because InitSpread writes the column
            // positions into it.
            this.sakubanListColumnIndex = new SakubanListColumnIndex();

            // Creates the controls, so it must run before the text boxes are assigned below.
            InitializeComponent();

            this.Txt_Sakuban.Text = sakuban;
            // The magoban argument is placed in Txt_Nengetsu, which the search sends as Magoban.
            this.Txt_Nengetsu.Text = magoban;
        }

        /// <summary>
        /// Loadイベント
        /// </summary>
        /// <param name="sender">イベント送信先</param>
        /// <param name="e">イベント情報</param>
        private void G8002PR_SakubanSearch_Load(object sender, EventArgs e)
        {
            // 初期化
            init();

            //検索条件となりうるフィールドに値がある場合は、検索処理
            if (!string.IsNullOrWhiteSpace(this.Txt_Sakuban.Text) || !string.IsNullOrWhiteSpace(this.Txt_Nengetsu.Text))
            {
                // Calls the handler directly rather than through the button. Its body awaits
                // nothing outside its catch, so the search finishes before Load returns.
                Btn_Search_Click(sender, new EventArgs());
            }
            return;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void init()
        {
            // フラグ初期化
            this.isSelectedSakuban = false;
            // Resetting these here means a result left over from an earlier Load is not reported
            // again.
            this.selectedSakuban = string.Empty;
            this.selectedKaishuFlg = string.Empty;
            // With this checked, the first search, including the automatic one on Load, sends
            // Finish=1.
            this.chkFinish.Checked = true;

            // ラベル設定
            this.SetLabel();

            // スプレッド初期化
            this.InitSpread();

            return;

        }

        /// <summary>
        /// スプレッド初期化
        /// </summary>
        private void InitSpread()
        {
            //スプレッドの初期化処理
            Spr_SakubanList.InitializeSpread();

            // スプレッドのシートを取得
            SheetView sheet = this.Spr_SakubanList.ActiveSheet;

            // =====================
            // = セル内容のクリア
            // =====================
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);

            // =====================
            // = 外観設定
            // =====================
            // 行ヘッダ非表示
            sheet.RowHeader.Visible = false;

            //列を設定
            sheet.ColumnCount = this.listConfAry.GetLength(0);

            // RowMode makes a click select the whole row rather than a single cell.
            sheet.OperationMode = OperationMode.RowMode;

            // AutoGenerateColumnsをfalseにすると列の自動生成がされなくなる
            sheet.AutoGenerateColumns = false;

            // 見出しを見た目だけ立体表示に変更
            sheet.ColumnHeader.DefaultStyle.VisualStyles = VisualStyles.Off;
            // Applies to every row later created by data binding.
            sheet.Rows.Default.Height = 25;

            //スプレッドの列選択無効化
            this.Spr_SakubanList.PaintSelectionHeader = false;

            //見出しを見た目だけ立体表示に変更
            EnhancedColumnHeaderRenderer erdr = new EnhancedColumnHeaderRenderer(SystemColors.Control, SystemColors.Control, SystemColors.ControlDark, SystemColors.Control, SystemColors.Control, SystemColors.Control, false);
            // Turning visual styles off makes the header colours passed above take effect instead
            // of the theme's.
            erdr.VisualStyles = VisualStyles.Off;
            sheet.ColumnHeader.DefaultStyle.Renderer = erdr;

            //バンド化を定義
            DataTable dataTable = new DataTable();
            // Every configured row becomes sheet column i, and its bind name is also added to an
            // empty DataTable. Binding that empty table lets the headers and column layout appear
            // before any search.
            for (int i = 0; i < this.listConfAry.GetLength(0); i++)
            {
                // Visibility is compared against the string "1", so any other value hides the
                // column.
                if (this.listConfAry[i, (int)listConfIdx.LIST_VISIBLE].Equals(VISIBLE.ON))
                {
                    sheet.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(this.listConfAry[i, (int)listConfIdx.LIST_LABEL_ID]);

                    // Width is parsed from the config string, so it must be a whole number; hidden
                    // columns skip this and keep the default width.
                    sheet.SetColumnWidth(i, int.Parse(this.listConfAry[i, (int)listConfIdx.LIST_WIDTH]));

                    //ヘッダーの文字列を左寄せにする
                    sheet.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;

                    //ソート機能を使わない
                    sheet.Columns[i].AllowAutoSort = false;

                    // Alignment strings other than LEFT or CENTER fall through to right alignment,
                    // for example a typo such as "Left".
                    if (HORIZONATAL_ALIGNMENT.LEFT.ToString().Equals(this.listConfAry[i, (int)listConfIdx.LIST_HORIZONATAL_ALIGNMENT]))
                    {
                        sheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Left;
                    }
                    else if (HORIZONATAL_ALIGNMENT.CENTER.ToString().Equals(this.listConfAry[i, (int)listConfIdx.LIST_HORIZONATAL_ALIGNMENT]))
                    {
                        sheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
                    }
                    else
                    {
                        sheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Right;
                    }
                }
                else
                {
                    // Hiding the column still leaves it bound in the lines that follow, which is
                    // how the kaishu flag stays readable.
                    sheet.Columns[i].Visible = false;
                }

                // データ列にバインド
                var bindParam = this.listConfAry[i, (int)listConfIdx.LIST_BIND_ID];
                // Binds grid column i to the DataTable column of the same name, so results whose
                // column names match the config fill the right places.
                sheet.BindDataColumn(i, bindParam);
                dataTable.Columns.Add(new DataColumn(bindParam));

                // KAKUTEI is the only column given a button cell, and it is unlocked so clicks
                // raise ButtonClicked. Every other column is locked text, so cells can't be
                // edited.
                if (bindParam.Equals(COLUMNS.KAKUTEI.ToString()))
                {
                    var cellType = new ButtonCellType();
                    cellType.Text = DmsLanguage.GetText(LabelId.KAKUTEI.ToString());
                    sheet.Columns[i].CellType = cellType;
                    sheet.Columns[i].Locked = false;
                }
                else
                {
                    var cellType = new TextCellType();
                    sheet.Columns[i].CellType = cellType;
                    sheet.Columns[i].Locked = true;
                }

                //各カラムインデックスを格納
                if (bindParam.Equals(TBM_SAKUBAN.SAKUBAN.ToString()))
                {
                    // Stores where each field ended up, so handlers look cells up by name instead
                    // of by fixed position. A field absent from listConfAry keeps index 0, the
                    // first column.
                    sakubanListColumnIndex.SAKUBAN = i;
                }
                else if (bindParam.Equals(TBM_SAKUBAN.MAGOBAN.ToString()))
                {
                    sakubanListColumnIndex.MAGOBAN = i;
                }
                else if (bindParam.Equals(TBM_SAKUBAN.KATASHIKI.ToString()))
                {
                    sakubanListColumnIndex.KATASHIKI = i;
                }
                else if (bindParam.Equals(TBM_SAKUBAN.KOJI_NAME.ToString()))
                {
                    sakubanListColumnIndex.KOJI_NAME = i;
                }
                else if (bindParam.Equals(TBM_SAKUBAN.BK_NAME.ToString()))
                {
                    sakubanListColumnIndex.BK_NAME = i;
                }
                else if (bindParam.Equals(TBM_SAKUBAN.NONYU_SAKI.ToString()))
                {
                    sakubanListColumnIndex.NONYU_SAKI = i;
                }
                else if (bindParam.Equals(TBM_SAKUBAN.JUCHU_SAKI.ToString()))
                {
                    sakubanListColumnIndex.JUCHU_SAKI = i;
                }
                else if (bindParam.Equals(VW_RICHU_SAKUBAN_RENKEI.KAISHU_FLG.ToString()))
                {
                    sakubanListColumnIndex.KAISYU = i;
                }
                else if (bindParam.Equals(COLUMNS.KAKUTEI.ToString()))
                {
                    sakubanListColumnIndex.KAKUTEI = i;
                }
            }

            // ソースバインド
            sheet.DataSource = dataTable.DeepCopy();

            return;

        }

        /// <summary>
        /// ラベル設定
        /// </summary>
        private void SetLabel()
        {
            this.Lbl_Title.Text = DmsLanguage.GetText(LabelId.SAKUBAN_DAICHOU_SENTAKU.ToString()); // 作番台帳選択
            this.Grp_SearchConditions.Text = DmsLanguage.GetText(LabelId.SOUSA.ToString());       // 操作
            // Builds a label such as "作番-枝番" by joining the two localized texts with the hyphen
            // constant.
            this.Lbl_SakubanNengetsu.Text = DmsLanguage.GetText(LabelId.SAKUBAN.ToString()) + SEPARATE_CHARACTER_SAKUBAN_KOBAN + DmsLanguage.GetText(LabelId.EDABAN.ToString()); // 作番-枝番
            this.chkFinish.Text = DmsLanguage.GetText(LabelId.TEISEI_KANRYUU.ToString()); // 訂正完了を含む
        }

        /// <summary>
        /// 検索ボタン：クリックイベント
        /// </summary>
        /// <param name="sender">イベント送信先</param>
        /// <param name="e">イベント情報</param>
        private async void Btn_Search_Click(object sender, EventArgs e)
        {
            // Any exception from validation, the request or binding is caught below and passed to
            // DmsSendException instead of reaching the caller.
            try
            {
                // Runs before the request is built, so the error colours reset inside it also
                // clear marks left from an earlier search.
                ValidateSearch();

                // ステータスメッセージの表示を消す
                this.StatusMessage = string.Empty;

                // 検索リクエストを送信する
                using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
                {
                    // The parameter keys are enum member names, so renaming a
                    // SEARCH_REQUEST_PARAMETERS member changes the key the server receives.
                    dmsWebRequest.WebAPI = WebAPIDefine.Selection_SakubanList;
                    dmsWebRequest.ProcId = ProcDefine.HINMEISENTAKU;
                    dmsWebRequest.ProcName = DmsLanguage.GetText(LabelId.KENSAKU);
                    dmsWebRequest.SetParams(SEARCH_REQUEST_PARAMETERS.ProcType.ToString(), PROC_TYPE.SAKUBAN_DAICHOU_SEARCH.ToString());
                    // Sakuban and Magoban are always sent, empty or not. KojiName and Finish are
                    // sent only when they apply.
                    dmsWebRequest.SetParams(SEARCH_REQUEST_PARAMETERS.Sakuban.ToString(), this.Txt_Sakuban.Text);
                    dmsWebRequest.SetParams(SEARCH_REQUEST_PARAMETERS.Magoban.ToString(), this.Txt_Nengetsu.Text);
                    if (!string.IsNullOrWhiteSpace(this.Txt_KojiName.Text))
                    {
                        dmsWebRequest.SetParams(SEARCH_REQUEST_PARAMETERS.KojiName.ToString(), this.Txt_KojiName.Text);
                    }
                    if(chkFinish.Checked)
                    {
                        // When unchecked, no Finish parameter is sent at all rather than "0".
                        dmsWebRequest.SetParams(SEARCH_REQUEST_PARAMETERS.Finish.ToString(), "1");
                    }

                    // Result waits synchronously for the post to finish before the response fields
                    // are read.
                    if (dmsWebRequest.DoPostAsync(true, "").Result)
                    {
                        // The list is replaced only when the response message id is blank or
                        // equals S0005. Any other id, or a failed post, leaves the previous rows
                        // in place.
                        if (string.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId) || dmsWebRequest.ResMessageId.Equals("S0005"))
                        {
                            //検索結果を一覧へ代入
                            DataTable dataTable = dmsWebRequest.DeserializeObject<DataTable>(SEARCH_RESPONSE_PARAMETERS.SakubanList.ToString());
                            // Adds configured columns such as KAKUTEI when the response lacks
                            // them. This is needed before binding so every bound grid column finds
                            // a matching DataTable column.
                            this.complementSakubanList(dataTable);
                            this.Spr_SakubanList.DataSource = dataTable;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Reports the exception with the current user id and this form's name; the dialog
                // stays open.
                await DmsSendException.doAsync(exception, UserInfo.GetInstance().UserId, this.Name);
            }

            return;
        }

        /// <summary>
        /// クリアボタン：クリックイベント
        /// </summary>
        /// <param name="sender">イベント送信先</param>
        /// <param name="e">イベント情報</param>
        private async void Btn_Clear_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = string.Empty;
                this.Txt_Sakuban.Text = string.Empty;
                this.Txt_Nengetsu.Text = string.Empty;
                this.Txt_KojiName.Text = string.Empty;
                // Removes the data rows only; the column layout built by InitSpread stays.
                this.Spr_SakubanList.ActiveSheet.RowCount = 0;
            }
            catch (Exception exception)
            {
                await DmsSendException.doAsync(exception, UserInfo.GetInstance().UserId, this.Name);
            }

            return;
        }

        /// <summary>
        /// 確定ボタンが押下された場合のイベントです
        /// </summary>
        /// <param name="sender">イベント送信先</param>
        /// <param name="e">イベント情報</param>
        private void Spr_SakubanList_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            // e.Row is the clicked row. Because only the KAKUTEI column holds button cells, this
            // handler runs only for confirm clicks.
            int Row = e.Row;
            this.isSelectedSakuban = true;
            // Reads the cell's displayed text from the columns found by InitSpread. If a column
            // were missing from listConfAry, index 0 would be read instead.
            this.selectedSakuban = Spr_SakubanList.ActiveSheet.Cells[Row, this.sakubanListColumnIndex.SAKUBAN].Text;
            this.selectedKaishuFlg = Spr_SakubanList.ActiveSheet.Cells[Row, this.sakubanListColumnIndex.KAISYU].Text;
            // The selection fields are set before Close, so the caller sees them once the dialog
            // returns.
            this.Close();

            return;
        }

        #region 作番変更処理

        /// <summary>
        /// 作番離れイベント
        /// </summary>
        /// <param name="sender">イベント送信先</param>
        /// <param name="e">イベント情報</param>
        private async void Txt_Sakuban_Leave(object sender, EventArgs e)
        {
            // Upper-casing on leave means a later search sends the upper-cased sakuban; the
            // magoban box gets no such conversion.
            try
            {
                // 作番を大文字に変換する
                this.Txt_Sakuban.Text = this.Txt_Sakuban.Text.ToUpper();
            }
            catch (Exception exception)
            {
                await DmsSendException.doAsync(exception, UserInfo.GetInstance().UserId, this.Name);
            }

            return;

        }

        #endregion

        #region 各種メソッド

        /// <summary>
        /// 入力チェック (検索)
        /// </summary>
        private void ValidateSearch()
        {
            // エラー色をクリア
            Validator.ResetErrorColor(this);

            // Empty fields skip the check, so a search with both boxes empty goes through. Text of
            // spaces only is non-empty and is still checked.
            if (!string.IsNullOrEmpty(this.Txt_Sakuban.Text))
            {
                // 半角英数か
                Validator.ValidateHalfsizeAlphanumeric(DmsLanguage.GetText(LabelId.SAKUBAN), this.Txt_Sakuban);
            }
            if (!string.IsNullOrEmpty(this.Txt_Nengetsu.Text))
            {
                // 半角英数か
                Validator.ValidateHalfsizeAlphanumeric(DmsLanguage.GetText(LabelId.MAGOBAN), this.Txt_Nengetsu);
            }

        }

        /// <summary>
        /// 作番リストを補充する
        /// </summary>
        private void complementSakubanList(DataTable dataTable)
        {
            // Only adds missing columns; existing columns and their data are left as returned. For
            // example, a response with every configured column except KAKUTEI gains an empty
            // KAKUTEI column.
            for (var i = 0; i < listConfAry.GetLength(0); i++)
            {
                var bindParam = listConfAry[i, (int)listConfIdx.LIST_BIND_ID];
                if (!dataTable.Columns.Contains(bindParam))
                {
                    dataTable.Columns.Add(new DataColumn(bindParam));
                }
            }
        }

        #endregion

        #region 画面レイアウト

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Only disposes components when called from Dispose(true), not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Lbl_Title = new DmsLabel();
            this.Grp_SearchConditions = new DmsRadioGroup();
            this.Lay_Header = new System.Windows.Forms.TableLayoutPanel();
            this.Txt_KojiName = new DmsTextBox();
            this.Lbl_KojiName = new DmsLabel();
            this.Lay_Sakuban = new System.Windows.Forms.FlowLayoutPanel();
            this.Txt_Sakuban = new DmsTextBox();
            this.Lbl_Line2 = new DmsLabel();
            this.Txt_Nengetsu = new DmsTextBox();
            this.chkFinish = new DmsCheckbox();
            this.Lbl_SakubanNengetsu = new DmsLabel();
            this.Btn_Clear = new DmsButton();
            this.Btn_Search = new DmsButton();
            this.Spr_SakubanList = new DmsSpread();
            this.Spr_SakubanList_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Lay_Screen = new System.Windows.Forms.TableLayoutPanel();
            FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            this.Grp_SearchConditions.SuspendLayout();
            this.Lay_Header.SuspendLayout();
            this.Lay_Sakuban.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_SakubanList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_SakubanList_Sheet1)).BeginInit();
            this.Lay_Screen.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Lay_Screen);
            this.panel.Size = new System.Drawing.Size(845, 361);
            this.panel.TabIndex = 1;
            // 
            // Lbl_Title
            // 
            this.Lbl_Title.AutoSize = true;
            this.Lbl_Title.BackColor = System.Drawing.Color.Silver;
            this.Lbl_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_Title.Font = new System.Drawing.Font("メイリオ", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_Title.LabelTypeId = LabelId.SAKUBAN_DAICHOU_SENTAKU;
            this.Lbl_Title.Location = new System.Drawing.Point(3, 1);
            this.Lbl_Title.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_Title.Name = "Lbl_Title";
            this.Lbl_Title.Size = new System.Drawing.Size(839, 31);
            this.Lbl_Title.TabIndex = 0;
            this.Lbl_Title.Text = "作番台帳選択";
            this.Lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Grp_SearchConditions
            // 
            this.Grp_SearchConditions.Controls.Add(this.Lay_Header);
            this.Grp_SearchConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grp_SearchConditions.Location = new System.Drawing.Point(3, 36);
            this.Grp_SearchConditions.Name = "Grp_SearchConditions";
            this.Grp_SearchConditions.Size = new System.Drawing.Size(839, 100);
            this.Grp_SearchConditions.TabIndex = 30;
            this.Grp_SearchConditions.TabStop = false;
            // 
            // Lay_Header
            // 
            this.Lay_Header.ColumnCount = 5;
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.Lay_Header.Controls.Add(this.Txt_KojiName, 1, 2);
            this.Lay_Header.Controls.Add(this.Lbl_KojiName, 0, 2);
            this.Lay_Header.Controls.Add(this.Lay_Sakuban, 1, 1);
            this.Lay_Header.Controls.Add(this.Lbl_SakubanNengetsu, 0, 1);
            this.Lay_Header.Controls.Add(this.Btn_Clear, 4, 2);
            this.Lay_Header.Controls.Add(this.Btn_Search, 3, 2);
            this.Lay_Header.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Header.Location = new System.Drawing.Point(3, 21);
            this.Lay_Header.Name = "Lay_Header";
            this.Lay_Header.RowCount = 4;
            this.Lay_Header.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_Header.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Header.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Header.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_Header.Size = new System.Drawing.Size(833, 76);
            this.Lay_Header.TabIndex = 40;
            // 
            // Txt_KojiName
            // 
            this.Txt_KojiName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_KojiName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_KojiName.Location = new System.Drawing.Point(9, 41);
            this.Txt_KojiName.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_KojiName.Name = "Txt_KojiName";
            this.Txt_KojiName.Size = new System.Drawing.Size(260, 24);
            this.Txt_KojiName.TabIndex = 44;
            this.Txt_KojiName.WordWrap = false;
            // 
            // Lbl_KojiName
            // 
            this.Lbl_KojiName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_KojiName.AutoSize = true;
            this.Lbl_KojiName.LabelTypeId = LabelId.KOJINAME;
            this.Lbl_KojiName.Location = new System.Drawing.Point(3, 44);
            this.Lbl_KojiName.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_KojiName.Name = "Lbl_KojiName";
            this.Lbl_KojiName.Size = new System.Drawing.Size(0, 18);
            this.Lbl_KojiName.TabIndex = 0;
            // 
            // Lay_Sakuban
            // 
            this.Lay_Sakuban.AutoSize = true;
            this.Lay_Header.SetColumnSpan(this.Lay_Sakuban, 3);
            this.Lay_Sakuban.Controls.Add(this.Txt_Sakuban);
            this.Lay_Sakuban.Controls.Add(this.Lbl_Line2);
            this.Lay_Sakuban.Controls.Add(this.Txt_Nengetsu);
            this.Lay_Sakuban.Controls.Add(this.chkFinish);
            this.Lay_Sakuban.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Sakuban.Location = new System.Drawing.Point(6, 5);
            this.Lay_Sakuban.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_Sakuban.Name = "Lay_Sakuban";
            this.Lay_Sakuban.Size = new System.Drawing.Size(717, 30);
            this.Lay_Sakuban.TabIndex = 40;
            // 
            // Txt_Sakuban
            // 
            this.Txt_Sakuban.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Sakuban.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Sakuban.Location = new System.Drawing.Point(3, 3);
            this.Txt_Sakuban.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_Sakuban.Name = "Txt_Sakuban";
            this.Txt_Sakuban.Size = new System.Drawing.Size(69, 24);
            this.Txt_Sakuban.TabIndex = 41;
            this.Txt_Sakuban.WordWrap = false;
            this.Txt_Sakuban.Leave += new System.EventHandler(this.Txt_Sakuban_Leave);
            // 
            // Lbl_Line2
            // 
            this.Lbl_Line2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Line2.AutoSize = true;
            this.Lbl_Line2.Location = new System.Drawing.Point(78, 6);
            this.Lbl_Line2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_Line2.Name = "Lbl_Line2";
            this.Lbl_Line2.Size = new System.Drawing.Size(20, 18);
            this.Lbl_Line2.TabIndex = 0;
            this.Lbl_Line2.Text = "ー";
            // 
            // Txt_Nengetsu
            // 
            this.Txt_Nengetsu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Nengetsu.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Nengetsu.Location = new System.Drawing.Point(104, 3);
            this.Txt_Nengetsu.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_Nengetsu.Name = "Txt_Nengetsu";
            this.Txt_Nengetsu.Size = new System.Drawing.Size(63, 24);
            this.Txt_Nengetsu.TabIndex = 43;
            this.Txt_Nengetsu.WordWrap = false;
            // 
            // chkFinish
            // 
            this.chkFinish.Location = new System.Drawing.Point(200, 3);
            this.chkFinish.Margin = new System.Windows.Forms.Padding(30, 3, 3, 3);
            this.chkFinish.Name = "chkFinish";
            this.chkFinish.Size = new System.Drawing.Size(104, 24);
            this.chkFinish.TabIndex = 52;
            this.chkFinish.UseVisualStyleBackColor = true;
            // 
            // Lbl_SakubanNengetsu
            // 
            this.Lbl_SakubanNengetsu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_SakubanNengetsu.AutoSize = true;
            this.Lbl_SakubanNengetsu.LabelTypeId = LabelId.SAKUBAN;
            this.Lbl_SakubanNengetsu.Location = new System.Drawing.Point(3, 11);
            this.Lbl_SakubanNengetsu.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_SakubanNengetsu.Name = "Lbl_SakubanNengetsu";
            this.Lbl_SakubanNengetsu.Size = new System.Drawing.Size(0, 18);
            this.Lbl_SakubanNengetsu.TabIndex = 0;
            // 
            // Btn_Clear
            // 
            this.Btn_Clear.AutoSize = true;
            this.Btn_Clear.LabelTypeId = LabelId.CLEAR;
            this.Btn_Clear.Location = new System.Drawing.Point(726, 38);
            this.Btn_Clear.Name = "Btn_Clear";
            this.Btn_Clear.Size = new System.Drawing.Size(100, 30);
            this.Btn_Clear.TabIndex = 51;
            this.Btn_Clear.Click += new System.EventHandler(this.Btn_Clear_Click);
            // 
            // Btn_Search
            // 
            this.Btn_Search.AutoSize = true;
            this.Btn_Search.LabelTypeId = LabelId.KENSAKU;
            this.Btn_Search.Location = new System.Drawing.Point(616, 38);
            this.Btn_Search.Name = "Btn_Search";
            this.Btn_Search.Size = new System.Drawing.Size(100, 30);
            this.Btn_Search.TabIndex = 50;
            this.Btn_Search.Click += new System.EventHandler(this.Btn_Search_Click);
            // 
            // Spr_SakubanList
            // 
            this.Spr_SakubanList.AccessibleDescription = "";
            this.Spr_SakubanList.AllowUserZoom = false;
            this.Spr_SakubanList.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.Spr_SakubanList.DisplayControled = false;
            this.Spr_SakubanList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spr_SakubanList.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_SakubanList.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_SakubanList.HorizontalScrollBar.Name = "";
            this.Spr_SakubanList.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_SakubanList.Location = new System.Drawing.Point(3, 142);
            this.Spr_SakubanList.Name = "Spr_SakubanList";
            this.Spr_SakubanList.NoSortColumnIndex = new int[0];
            this.Spr_SakubanList.PerpetuationSerialId = null;
            this.Spr_SakubanList.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.Spr_SakubanList.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_SakubanList_Sheet1});
            this.Spr_SakubanList.Size = new System.Drawing.Size(839, 196);
            this.Spr_SakubanList.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_SakubanList.TabIndex = 70;
            this.Spr_SakubanList.UseClipboardCopy = false;
            this.Spr_SakubanList.UseFrozen = false;
            this.Spr_SakubanList.UseOutputCsv = false;
            this.Spr_SakubanList.UseOutputExcel = false;
            this.Spr_SakubanList.UsePreviewKeyDown = false;
            this.Spr_SakubanList.UseSort = false;
            this.Spr_SakubanList.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_SakubanList.VerticalScrollBar.Name = "";
            this.Spr_SakubanList.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.Spr_SakubanList.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spr_SakubanList.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.Spr_SakubanList_ButtonClicked);
            inputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spr_SakubanList.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spr_SakubanList.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
            // 
            // Spr_SakubanList_Sheet1
            // 
            this.Spr_SakubanList_Sheet1.Reset();
            this.Spr_SakubanList_Sheet1.SheetName = "Sheet1";
            this.Spr_SakubanList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_SakubanList_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_SakubanList_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_SakubanList_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_SakubanList_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_SakubanList_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_SakubanList_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_SakubanList_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_SakubanList_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_SakubanList_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_SakubanList_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_SakubanList_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_SakubanList_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_SakubanList_Sheet1.DataAutoCellTypes = false;
            this.Spr_SakubanList_Sheet1.DataAutoSizeColumns = false;
            this.Spr_SakubanList_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_SakubanList_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_SakubanList_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_SakubanList_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_SakubanList_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_SakubanList_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_SakubanList_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_SakubanList_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_SakubanList_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_SakubanList_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_SakubanList_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_SakubanList_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_SakubanList_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_SakubanList_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_SakubanList_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_SakubanList_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_SakubanList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Lay_Screen
            // 
            this.Lay_Screen.ColumnCount = 1;
            this.Lay_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Screen.Controls.Add(this.Grp_SearchConditions, 0, 1);
            this.Lay_Screen.Controls.Add(this.Spr_SakubanList, 0, 2);
            this.Lay_Screen.Controls.Add(this.Lbl_Title, 0, 0);
            this.Lay_Screen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Screen.Location = new System.Drawing.Point(0, 0);
            this.Lay_Screen.Name = "Lay_Screen";
            this.Lay_Screen.RowCount = 4;
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Screen.Size = new System.Drawing.Size(845, 361);
            this.Lay_Screen.TabIndex = 20;
            // 
            // G8002PR_SakubanSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.ClientSize = new System.Drawing.Size(845, 386);
            this.GamenId = DmsCommonConstValue.FormId.G8002PR;
            this.Name = "G8002PR_SakubanSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusMessage = "";
            this.Load += new System.EventHandler(this.G8002PR_SakubanSearch_Load);
            this.panel.ResumeLayout(false);
            this.Grp_SearchConditions.ResumeLayout(false);
            this.Lay_Header.ResumeLayout(false);
            this.Lay_Header.PerformLayout();
            this.Lay_Sakuban.ResumeLayout(false);
            this.Lay_Sakuban.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_SakubanList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_SakubanList_Sheet1)).EndInit();
            this.Lay_Screen.ResumeLayout(false);
            this.Lay_Screen.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region 内部クラス・列挙体

        /// <summary>
        /// 一覧の各カラムインデックス
        /// </summary>
        private class SakubanListColumnIndex
        {
            /// <summary>
            /// Every position defaults to 0 until InitSpread assigns it from the order of
            /// listConfAry.
            /// </summary>
            public int SAKUBAN = 0;
            public int MAGOBAN = 0;
            public int KATASHIKI = 0;
            public int KOJI_NAME = 0;
            public int BK_NAME = 0;
            public int NONYU_SAKI = 0;
            public int JUCHU_SAKI = 0;
            /// <summary>
            /// Filled from the KAISHU_FLG bind name, which appears under this spelling here.
            /// </summary>
            public int KAISYU = 0;
            public int KAKUTEI = 0;
        }

        /// <summary>
        /// 画面独自の列
        /// </summary>
        private enum COLUMNS
        {
            /// <summary>
            /// Its name is the bind name for the button column and is matched by string in
            /// InitSpread and the button setup.
            /// </summary>
            KAKUTEI,
        }

        /// <summary>
        /// 水平方向の配置
        /// </summary>
        private enum HORIZONATAL_ALIGNMENT
        {
            /// <summary>
            /// Compared by ToString with the alignment strings stored in listConfAry.
            /// </summary>
            LEFT,
            CENTER,
            RIGHT,
        }

        /// <summary>
        /// 処理種別
        /// </summary>
        private enum PROC_TYPE
        {
            /// <summary>
            /// Sent by name as the ProcType parameter value of the search request.
            /// </summary>
            SAKUBAN_DAICHOU_SEARCH,
        }

        /// <summary>
        /// 検索リクエストパラメータ
        /// </summary>
        private enum SEARCH_REQUEST_PARAMETERS
        {
            /// <summary>
            /// Each member's name is used as a request key through ToString.
            /// </summary>
            ProcType,
            ProcName,
            Sakuban,
            Magoban,
            KojiName,
            Finish,
        }

        /// <summary>
        /// 検索レスポンスパラメータ
        /// </summary>
        private enum SEARCH_RESPONSE_PARAMETERS
        {
            /// <summary>
            /// Its name is the response key the result DataTable is read from.
            /// </summary>
            SakubanList,
        }

        /// <summary>
        /// 可視フラグ
        /// </summary>
        private static class VISIBLE
        {
            /// <summary>
            /// Compared as strings with the visible flag in listConfAry, so the flag must be
            /// exactly "1" to show a column.
            /// </summary>
            public const string ON = "1";
            public const string OFF = "0";
        }

        /// <summary>
        /// 列設定のインデックス
        /// </summary>
        private enum listConfIdx
        {
            /// <summary>
            /// The numeric value of each member is the position of that value within each row of
            /// listConfAry, so reordering the members means reordering every row.
            /// </summary>
            LIST_LABEL_ID,
            LIST_BIND_ID,
            LIST_WIDTH,
            LIST_VISIBLE,
            LIST_HORIZONATAL_ALIGNMENT,
        }

        #endregion
    }
}
