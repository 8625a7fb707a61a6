/*
 * Runs a search dialog: the user fills any of six search boxes, Btn_Search_Click validates them in
 * checkInput, posts them to a web API and binds the returned DataTable to a spread grid.
 * InitSpread, called from the Load handler, builds that grid's columns from listConfAry and
 * records each column's position in bukkenListColumnIndex, which the checkbox handler and
 * Btn_Refer_Click both read, so loading must come before any search or selection.
 * Spr_Result_ButtonClicked unchecks other rows in a checkbox column when one row is checked.
 * Btn_Refer_Click turns the checked cells into the bukkenSetsubiInfo dictionary, which a caller
 * reads through GetResult after the form closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using DrawingManagementParking.Const;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Stec.Common.Exception;
using static DrawingManagementCommon.Const.DmsCommonConstValue;
using static DrawingManagementCommon.Lang.DmsLanguage;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 駐輪場基本物件抽出画面
    /// </summary>
    public partial class GP0002_BukkenSearch : DmsBaseForm
    {
        /// <summary>
        /// チェックボックスに指定する列キー
        /// </summary>
        private const string CHK_BUKKEN_NAME = "CHK_BUKKEN_NAME";

        /// <summary>
        /// 今回返却されるデータを格納するDataTable
        /// </summary>
        private DataTable receiveBukkenList;

        /// <summary>
        /// 一覧の列順を保持するインスタンス
        /// </summary>
        private BukkenListColumnIndex bukkenListColumnIndex;

        /// <summary>
        /// 一覧で取得した行の値を格納するリスト
        /// </summary>
        private Dictionary<string, string> bukkenSetsubiInfo;

        /// <summary>
        /// 抽出画面のFpSpreadに設定する列の情報
        /// </summary>
        private string[,] listConfAry;

        /// <summary>
        /// 検索処理のリクエストパラメータ
        /// </summary>
        private enum REQ_PARAMS
        {
            /// <summary>
            /// 処理区分
            /// </summary>
            ProcType,
            /// <summary>
            /// 案件番号
            /// </summary>
            KanriBango,
            /// <summary>
            /// 物件コード
            /// </summary>
            BkCode,
            /// <summary>
            /// 物件名
            /// </summary>
            BkName,
            /// <summary>
            /// 住所
            /// </summary>
            Address,
            /// <summary>
            /// 担当営業所
            /// </summary>
            TantoEigyosho,
            /// <summary>
            /// 型式
            /// </summary>
            Katashiki
        }

        /// <summary>
        /// 検索処理のレスポンスパラメータ
        /// </summary>
        private enum RES_PARAMS
        {
            /// <summary>
            /// 物件設備抽出リスト
            /// </summary>
            BukkenSetsubiList
        }

        /// <summary>
        /// 検索処理の処理区分
        /// </summary>
        private enum PROC_TYPE
        {
            /// <summary>
            /// 物件設備情報リストの検索
            /// </summary>
            SEARCH_BUKKEN_SETSUBI
        }

        /// <summary>
        /// 抽出画面のlistConfAryのフィールドの配置を表す列挙型
        /// </summary>
        private enum listConfIdx
        {
            /// <summary>
            /// 列見出しID
            /// </summary>
            LIST_LABEL_ID,
            /// <summary>
            /// バインドID
            /// </summary>
            LIST_BIND_ID,
            /// <summary>
            /// 列幅
            /// </summary>
            LIST_WIDTH,
            /// <summary>
            /// 表示フラグ
            /// </summary>
            LIST_VISIBLE,
            /// <summary>
            /// 列内の水平方向に置く値
            /// </summary>
            LIST_HORIZONATAL_ALIGNMENT
        }
        /// <summary>
        /// 列内の水平方向に配置する値の定義
        /// </summary>
        private enum HORIZONATAL_ALIGNMENT
        {
            /// <summary>
            /// 左寄せ
            /// </summary>
            LEFT,
            /// <summary>
            /// 中央寄せ
            /// </summary>
            CENTER,
            /// <summary>
            /// 右寄せ
            /// </summary>
            RIGHT
        }

        /// <summary>
        /// 一覧の列順を保持するクラス
        /// </summary>
        private class BukkenListColumnIndex
        {
            /// <summary>
            /// Every index starts at 0 and is filled in by InitSpread, so until that runs every
            /// field points at the first column.
            /// </summary>
            public int KANRINO = 0;
            public int BKCODE = 0;
            public int BKNAME = 0;
            public int ADDRESS = 0;
            public int EIGYONAME = 0;
            public int KATASHIKI = 0;
            /// <summary>
            /// Btn_Refer_Click scans every column index from D up to CHK_BUKKEN_NAME, which with
            /// InitSpread's current mapping is 7 through 11.
            /// </summary>
            public int D = 0;
            public int C = 0;
            public int B = 0;
            public int A = 0;
            public int CHK_BUKKEN_NAME = 0;
        }

        /// <summary>
        /// 案件選択で検索した物件情報
        /// </summary>
        public string BukkenName { get; set; }

        /// <summary>
        /// クラスのコンストラクタです。
        /// </summary>
        public GP0002_BukkenSearch()
        {
            //今回返却されるデータを格納するDataTable
            receiveBukkenList = new DataTable();
            //一覧では列の表示・非表示も制御するため列プロパティとは別に列順を保持するインスタンスを使用する
            bukkenListColumnIndex = new BukkenListColumnIndex();
            //一覧で取得した行の値を格納するリストの初期化
            bukkenSetsubiInfo = new Dictionary<string, string>();
            //フォーム初期表示時に作成する列情報を定義
            listConfAry = new string[12, 5]
            {
                { LabelId.KANRI_NO.ToString(),DrawingManagementParking.Const.VW_RICHU_BUKKEN_RENKEI.KANRI_NO.ToString(),"80","1",HORIZONATAL_ALIGNMENT.LEFT.ToString()},
                { LabelId.BUKKEN_CODE.ToString(), DrawingManagementParking.Const.VW_RICHU_BUKKEN_RENKEI.BUKKEN_CD.ToString(), "60","1",HORIZONATAL_ALIGNMENT.LEFT.ToString()},
                { LabelId.BK_NAME.ToString(),DrawingManagementParking.Const.VW_RICHU_BUKKEN_RENKEI.BUKKEN_NAME.ToString(),"130","1",HORIZONATAL_ALIGNMENT.LEFT.ToString()},
                { LabelId.BK_ADDRESS.ToString(),DrawingManagementParking.Const.VW_RICHU_BUKKEN_RENKEI.ADDRESS.ToString(),"170","1",HORIZONATAL_ALIGNMENT.LEFT.ToString()},
                { LabelId.BUMON_NAME.ToString(),VW_RICHU_BUKKEN_RENKEI.BUMON_CD.ToString(),"70","1",HORIZONATAL_ALIGNMENT.LEFT.ToString()},
                { LabelId.BUMON_NAME_NAIBU.ToString(),VW_RICHU_BUKKEN_RENKEI.BUMON_MEI.ToString(),"70","1",HORIZONATAL_ALIGNMENT.LEFT.ToString()},
                { LabelId.KATASHIKI3.ToString(),VW_RICHU_BUKKEN_RENKEI.D_KATASIKI.ToString(),"130","1",HORIZONATAL_ALIGNMENT.LEFT.ToString()},
                { LabelId.D1.ToString(),"D","30","1",HORIZONATAL_ALIGNMENT.CENTER.ToString()},
                { LabelId.C1.ToString(),"C","30","1",HORIZONATAL_ALIGNMENT.CENTER.ToString()},
                { LabelId.B1.ToString(),"B","30","1",HORIZONATAL_ALIGNMENT.CENTER.ToString()},
                { LabelId.A1.ToString(),"A","30","1",HORIZONATAL_ALIGNMENT.CENTER.ToString()},
                { LabelId.BK_NAME.ToString(),CHK_BUKKEN_NAME,"80","1",HORIZONATAL_ALIGNMENT.CENTER.ToString()},
            };
            // listConfAry is filled before InitializeComponent, and the Load handler's InitSpread
            // reads it later to build the grid's twelve columns.
            InitializeComponent();
        }

        /// <summary>
        /// 選択した物件設備を戻り値として渡す際に使用する関数を追加
        /// </summary>
        /// <returns>物件設備Dictionary</returns>
        public Dictionary<string, string> GetResult()
        {
            // Returns the live dictionary, not a copy; it holds entries only after Btn_Refer_Click
            // has run, and the cancel path never adds to it.
            return bukkenSetsubiInfo;
        }

        /// <summary>
        /// 当画面のロードイベントです
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private async void GP0002_BukkenSearch_Load(object sender, EventArgs e)
        {
            // InitSpread runs first so the column indices in bukkenListColumnIndex are set before
            // the user can search or click a checkbox.
            try
            {
                //スプレッドの初期化
                InitSpread();

                //画面再表示時は値を復元
                if (!string.IsNullOrEmpty(this.BukkenName))
                {
                    // A BukkenName assigned before load is copied into the name box so it becomes
                    // a search condition; null or empty leaves the box as it is.
                    Txt_BkName.Text = this.BukkenName;
                }

                // 画面タイトルの設定
                SetFormTitle(FormId.GP0002_BukkenSearch);
            }
            catch (Exception ex)
            {
                // Any exception from setup is handed to DmsSendException.doAsync with the user id
                // and form name instead of leaving the async void handler.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 抽出のClickイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private async void Btn_Search_Click(object sender, EventArgs e)
        {
            try
            {
                //初期化
                StatusMessage = string.Empty;
                // Error colours from a previous check are cleared first so earlier marks do not
                // carry over into this validation.
                this.resetErrorColor();

                //入力チェック　検索項目すべて空の場合エラー
                this.checkInput();

                //検索リクエストの作成
                using (var reqParam = new DmsWebRequest(this))
                {
                    //パラメータ設定
                    reqParam.WebAPI = WebAPIDefine.GP0002_BukkenSearch;
                    reqParam.ProcId = ProcDefine.ProcP020;
                    reqParam.ProcName = GetText(LabelId.SYUTSURYOKU);
                    // The request carries one fixed process type plus the raw text of all six
                    // boxes, empty ones included; checkInput has already made sure at least one
                    // box is non-empty.
                    reqParam.SetParams(REQ_PARAMS.ProcType.ToString(), PROC_TYPE.SEARCH_BUKKEN_SETSUBI.ToString());
                    reqParam.SetParams(REQ_PARAMS.KanriBango.ToString(), Txt_Kanribango.Text);
                    reqParam.SetParams(REQ_PARAMS.BkCode.ToString(), Txt_BkCode.Text);
                    reqParam.SetParams(REQ_PARAMS.BkName.ToString(), Txt_BkName.Text);
                    reqParam.SetParams(REQ_PARAMS.Address.ToString(), Txt_Address.Text);
                    reqParam.SetParams(REQ_PARAMS.TantoEigyosho.ToString(), Txt_TantoEigyosho.Text);
                    reqParam.SetParams(REQ_PARAMS.Katashiki.ToString(), Txt_Katashiki.Text);

                    //リクエストの送信
                    if (reqParam.DoPostAsync(true, "").Result)
                    {
                        //レスポンスにメッセージIDが返ってきたか
                        if (string.IsNullOrWhiteSpace(reqParam.ResMessageId) == false)
                        {
                            // A returned message id is passed to DmsMessage.IsCanContinu; a false
                            // result closes the whole dialog without binding any data.
                            bool isCanContinuDialogShow = DmsMessage.IsCanContinu(reqParam.ResMessageId);

                            if (!isCanContinuDialogShow)
                            {
                                this.Close();
                                return;
                            }

                            // Only the id S0005 lets processing go on to read the result list; any
                            // other id that allowed continuing ends the click here and leaves the
                            // grid unchanged.
                            if (!reqParam.ResMessageId.Equals("S0005"))
                            {
                                return;
                            }
                        }

                        //抽出結果取得
                        var bukkenList = reqParam.DeserializeObject<DataTable>(RES_PARAMS.BukkenSetsubiList.ToString());

                        //結果を描画
                        if (bukkenList.Rows.Count > 0)
                        {
                            // With rows present, the sheet's existing cell contents are cleared
                            // before the new table is bound.
                            var ss = this.Spr_Result.ActiveSheet;
                            ss.ClearRange(0, 0, ss.Rows.Count, ss.Columns.Count, false);
                            this.Spr_Result.DataSource = bukkenList;
                            ss = null;
                        }
                        else
                        {
                            // An empty result is still bound, so the grid shows no rows instead of
                            // the previous search's results.
                            this.Spr_Result.DataSource = bukkenList;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The LogicException thrown by checkInput also lands here, so a failed validation
                // stops the search before any request object is created.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// クリアのClickイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private async void Btn_Clear_Click(object sender, EventArgs e)
        {
            // Only the six search boxes and the status message are reset; the grid keeps whatever
            // results it shows.
            try
            {
                //検索項目初期化
                this.resetSearchItem();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 参照Click処理です
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void Btn_Refer_Click(object sender, EventArgs e)
        {
            string kanriNo;

            // Every row is scanned, and the management number text in that row's KANRINO column is
            // the value stored for any checked equipment column.
            for (int row = 0; row < Spr_Result.ActiveSheet.RowCount; row++)
            {
                kanriNo = this.Spr_Result.ActiveSheet.Cells[row, bukkenListColumnIndex.KANRINO].Text;
                // The inner loop walks the columns from D through CHK_BUKKEN_NAME, indices 7 to 11
                // with the current listConfAry, so those five columns must stay contiguous at the
                // end of the array.
                for (int col = bukkenListColumnIndex.D; col <= bukkenListColumnIndex.CHK_BUKKEN_NAME; col++)
                {
                    // A cell whose text is empty or not a boolean fails TryParse and is skipped,
                    // as does one that parses to false.
                    if (bool.TryParse(this.Spr_Result.ActiveSheet.Cells[row, col].Text, out bool io))
                    {
                        if (io)
                        {
                            var hyoujiKbn = "";
                            // The column picks the key: D, C, B and A map to the label ids D1, C1,
                            // B1 and A1, while the name checkbox column leaves hyoujiKbn empty and
                            // is handled below.
                            if (col == bukkenListColumnIndex.D) hyoujiKbn = LabelId.D1.ToString();
                            else if (col == bukkenListColumnIndex.C) hyoujiKbn = LabelId.C1.ToString();
                            else if (col == bukkenListColumnIndex.B) hyoujiKbn = LabelId.B1.ToString();
                            else if (col == bukkenListColumnIndex.A) hyoujiKbn = LabelId.A1.ToString();
                            if (!string.IsNullOrEmpty(hyoujiKbn))
                            {
                                // Dictionary.Add throws on a repeated key;
                                // Spr_Result_ButtonClicked unchecks other rows in a column when
                                // one is checked, so each key comes from one row. Example: D
                                // checked on row 2 and A on row 5 give D1 mapped to row 2's number
                                // and A1 mapped to row 5's number.
                                bukkenSetsubiInfo.Add(hyoujiKbn, kanriNo);
                            }
                            //チェックボックスにチェックを入れた場合、物件名の取得
                            if (col == bukkenListColumnIndex.CHK_BUKKEN_NAME)
                            {
                                var bukkenName = this.Spr_Result.ActiveSheet.Cells[row, bukkenListColumnIndex.BKNAME].Text;
                                // The name checkbox stores the BKNAME cell of its own row under
                                // the VW_RICHU_SAKUBAN_RENKEI.BK_NAME key, separate from the
                                // equipment keys.
                                bukkenSetsubiInfo.Add(VW_RICHU_SAKUBAN_RENKEI.BK_NAME.ToString(), bukkenName);
                            }
                        }
                    }
                }
            }
            // DialogResult is set to OK before closing so a caller can tell a confirmed choice
            // from the cancel button, which only closes.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 中止Click処理です
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private async void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Unlike Btn_Refer_Click, this path neither assigns DialogResult nor adds anything to
            // bukkenSetsubiInfo.
            try
            {
                //当画面を閉じて前画面に戻る
                this.Close();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// セルのボタンクリック時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void Spr_Result_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {

            //D、C、B、A、物件名が確認対象
            int row = e.Row;
            // Only the four equipment columns and the name checkbox column are handled; clicks
            // elsewhere do nothing. If the clicked cell now reads False the handler returns at
            // once. Otherwise every other row whose cell in that column reads True is set to
            // false, so checking D on row 4 while row 1 is checked leaves only row 4 checked.
            if (e.Column == bukkenListColumnIndex.D
                || e.Column == bukkenListColumnIndex.C
                  || e.Column == bukkenListColumnIndex.B
                    || e.Column == bukkenListColumnIndex.A
                || e.Column == bukkenListColumnIndex.CHK_BUKKEN_NAME)
            {
                //Offチェックの場合、処理を行わない
                if (bool.FalseString.Equals(this.Spr_Result.ActiveSheet.Cells[row, e.Column].Text)) { return; }
                //同じ列に対して1回のみチェックが可能とするため、他行のチェックは削除する
                for (int i = 0; i < this.Spr_Result.ActiveSheet.RowCount; i++)
                {
                    // この行のチェックを外す以外の場合
                    if (i != e.Row)
                    {
                        //ボタンがチェックされている時があったら、
                        if (bool.TrueString.Equals(this.Spr_Result.ActiveSheet.Cells[i, e.Column].Text))
                        {
                            //他行のチェックを外す
                            this.Spr_Result.ActiveSheet.Cells[i, e.Column].Value = false;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// リクエスト項目のラベルの色を初期化
        /// </summary>
        private void resetErrorColor()
        {
            // Each of the six search boxes has its error colour reset, the same six fields that
            // checkInput validates.
            Txt_Kanribango.ResetErrorColor();
            Txt_BkCode.ResetErrorColor();
            Txt_BkName.ResetErrorColor();
            Txt_Address.ResetErrorColor();
            Txt_TantoEigyosho.ResetErrorColor();
            Txt_Katashiki.ResetErrorColor();
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <exception cref="LogicException"></exception>
        private void checkInput()
        {
            //1つ以上検索項目入力されているか（ValidateRequiredではどれか一つの入力でRequire項目処理されない）
            var anyJyoken = false;

            // Each non-empty box sets anyJyoken and is validated with its translated label text,
            // so an error can name the field; empty boxes skip validation entirely.
            if (!string.IsNullOrEmpty(Txt_Kanribango.Text))
            {
                anyJyoken = true;
                // Management number: length limit 5 and half-width alphanumeric characters only.
                Validator.ValidateLength(GetText(LabelId.KANRI_NO), Txt_Kanribango, 5);
                Validator.ValidateHalfsizeAlphanumeric(GetText(LabelId.KANRI_NO), Txt_Kanribango);
            }

            if (!string.IsNullOrEmpty(Txt_BkCode.Text))
            {
                anyJyoken = true;

                // Property code: length limit 4, also half-width alphanumeric only.
                Validator.ValidateLength(GetText(LabelId.BK_CODE), Txt_BkCode, 4);
                Validator.ValidateHalfsizeAlphanumeric(GetText(LabelId.BK_CODE), Txt_BkCode);
            }

            if (!string.IsNullOrEmpty(Txt_BkName.Text))
            {
                anyJyoken = true;
                // Name, address, office and model get a length check only, with limits 100, 100,
                // 50 and 255 respectively.
                Validator.ValidateLength(GetText(LabelId.BK_NAME), Txt_BkName, 100);
            }

            if (!string.IsNullOrEmpty(Txt_Address.Text))
            {
                anyJyoken = true;
                Validator.ValidateLength(GetText(LabelId.BK_ADDRESS), Txt_Address, 100);
            }

            if (!string.IsNullOrEmpty(Txt_TantoEigyosho.Text))
            {
                anyJyoken = true;
                Validator.ValidateLength(GetText(LabelId.EIGYO_NAME), Txt_TantoEigyosho, 50);
            }

            if (!string.IsNullOrEmpty(Txt_Katashiki.Text))
            {
                anyJyoken = true;
                Validator.ValidateLength(GetText(LabelId.KATASHIKI3), Txt_Katashiki, 255);
            }

            // The error is raised only when all six boxes are empty; it carries code E0001 and the
            // search label text, and Btn_Search_Click's catch receives it, so no request is sent.
            if (!anyJyoken)
            {
                //検索項目が入力されていない場合はエラー
                throw new LogicException("E0001", GetText(LabelId.KENSAKU2));
            }
        }

        /// <summary>
        /// Fpspread初期化
        /// </summary>
        private void InitSpread()
        {
            // The control's own InitializeSpread resets the grid before this method shapes the
            // active sheet.
            Spr_Result.InitializeSpread();
            var sheet = Spr_Result.ActiveSheet;

            #region クリア

            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
            sheet.RowHeader.Visible = false;
            // Column count is the first dimension of listConfAry, so adding a row to that array
            // adds a grid column.
            sheet.ColumnCount = listConfAry.GetLength(0);//先にクリアしないとエラーが発生してしまう
            sheet.OperationMode = OperationMode.SingleSelect;
            // With AutoGenerateColumns off, the sheet keeps the columns defined here instead of
            // building them from a bound table's schema.
            sheet.AutoGenerateColumns = false;
            sheet.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            sheet.Rows.Default.Height = 25f;
            Spr_Result.PaintSelectionHeader = false;

            //ヘッダの描画設定
            var ecellRenderer = new EnhancedColumnHeaderRenderer(System.Drawing.SystemColors.Control, System.Drawing.SystemColors.Control,
                System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.Control, false);
            ecellRenderer.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // All column headers share one renderer drawn in system control colours with visual
            // styles off.
            sheet.ColumnHeader.DefaultStyle.Renderer = ecellRenderer;//EnhancedColumnHeaderRendererを設定
            #endregion

            //この後の列特有の処理を行うためにスプレッドに対してBindしたDataTableを作成する
            var resultData = new DataTable();
            //列を生成する
            for (var i = 0; i < listConfAry.GetLength(0); ++i)
            {
                //列の表示、非表示も設定する
                if (listConfAry[i, (int)listConfIdx.LIST_VISIBLE].Equals("1"))
                {
                    // Captions are label ids resolved through GetText, and the width string goes
                    // through int.Parse, so a non-numeric width in listConfAry throws here.
                    sheet.ColumnHeader.Cells[0, i].Text = GetText(listConfAry[i, (int)listConfIdx.LIST_LABEL_ID]);
                    sheet.SetColumnWidth(i, int.Parse(listConfAry[i, (int)listConfIdx.LIST_WIDTH]));
                    sheet.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
                    sheet.Columns[i].AllowAutoSort = false;
                    //セルの設定
                    if (HORIZONATAL_ALIGNMENT.LEFT.ToString().Equals(listConfAry[i, (int)listConfIdx.LIST_HORIZONATAL_ALIGNMENT]))
                    {
                        sheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Left;
                    }
                    else if (HORIZONATAL_ALIGNMENT.CENTER.ToString().Equals(listConfAry[i, (int)listConfIdx.LIST_HORIZONATAL_ALIGNMENT]))
                    {
                        sheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
                    }
                    else
                    {
                        // Any alignment value other than LEFT or CENTER falls through to right
                        // alignment.
                        sheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Right;
                    }
                }
                else
                {
                    // Every row in listConfAry currently has the visible flag "1", so this branch
                    // hides a column only if that flag is changed.
                    sheet.Columns[i].Visible = false;
                }

                //列のバインド名
                sheet.BindDataColumn(i, listConfAry[i, (int)listConfIdx.LIST_BIND_ID]);
                // The empty DataTable gets one column per bind id, in grid order;
                // DataColumnCollection.Add throws on a duplicate name, so every bind id in
                // listConfAry must stay unique.
                resultData.Columns.Add(new DataColumn(listConfAry[i, (int)listConfIdx.LIST_BIND_ID]));

                //編集不可
                sheet.Columns[i].Locked = true;

                //動的に変化する設備フラグ、物件名列はチェックボックスに設定し、入力を可能にする
                if (
                    listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.D1.ToString())
                    || listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.C1.ToString())
                    || listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.B1.ToString())
                    || listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.A1.ToString())
                        || listConfAry[i, (int)listConfIdx.LIST_BIND_ID].Equals(CHK_BUKKEN_NAME)
                    )
                {
                    //CheckBoxCellTypeを作成
                    var ct = new CheckBoxCellType();
                    //CellTypeを設定
                    sheet.Columns[i].CellType = ct;

                    //編集可
                    sheet.Columns[i].Locked = false;
                }

                //列のIndexを取得して保持する
                if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.KANRI_NO.ToString()))
                {
                    // KANRINO is matched by label id and becomes 0 with the current array.
                    this.bukkenListColumnIndex.KANRINO = i;
                }
                else if (listConfAry[i, (int)listConfIdx.LIST_BIND_ID].Equals(VW_RICHU_BUKKEN_RENKEI.BUKKEN_NAME.ToString()))
                {
                    // BKNAME is matched by bind id because the label BK_NAME appears twice, on the
                    // name column at index 2 and on the name checkbox at index 11; index 11 fails
                    // this test and reaches the last branch instead.
                    this.bukkenListColumnIndex.BKNAME = i;
                }
                else if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.D1.ToString()))
                {
                    // D, C, B and A resolve to 7, 8, 9 and 10 with the current array.
                    this.bukkenListColumnIndex.D = i;
                }
                else if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.C1.ToString()))
                {
                    this.bukkenListColumnIndex.C = i;
                }
                else if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.B1.ToString()))
                {
                    this.bukkenListColumnIndex.B = i;
                }
                else if (listConfAry[i, (int)listConfIdx.LIST_LABEL_ID].Equals(LabelId.A1.ToString()))
                {
                    this.bukkenListColumnIndex.A = i;
                }
                else if (listConfAry[i, (int)listConfIdx.LIST_BIND_ID].Equals(CHK_BUKKEN_NAME))
                {
                    // CHK_BUKKEN_NAME resolves to 11, the upper bound of Btn_Refer_Click's column
                    // loop.
                    this.bukkenListColumnIndex.CHK_BUKKEN_NAME = i;
                }
            }

            //列を生成したDataSourceをシートにBindする
            sheet.DataSource = resultData.Copy();
        }

        /// <summary>
        /// 検索項目初期化
        /// </summary>
        private void resetSearchItem()
        {
            //初期化
            StatusMessage = "";
            //案件番号
            Txt_Kanribango.Text = string.Empty;

            //物件コード
            Txt_BkCode.Text = string.Empty;

            //物件名
            Txt_BkName.Text = string.Empty;

            //住所
            Txt_Address.Text = string.Empty;

            //担当営業所
            Txt_TantoEigyosho.Text = string.Empty;

            //型式名
            Txt_Katashiki.Text = string.Empty;
        }
    }
}
