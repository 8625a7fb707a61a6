/*
 * A dialog that lists the TIFF files in a scan folder, lets the user tick some of them, moves the
 * ticked files into a registration folder under sequential names, and then opens the registration
 * dialog. On Load, initControl sets up the grid columns through initSpread. It then asks a web API
 * for the two folder paths, creates the folders if needed, and binds the DataTable built by
 * getFileList to the grid. Ticking a checkbox writes "1" or "0" into that table's SELECT_FLG
 * column. Btn_Next_Click reads those flags, checks each file, and moves it using a name from
 * getPath. The folder paths set in initControl must exist before getFileList and getPath run, and
 * the fileNumbering counter lasts for the life of the form.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    public partial class GP0003_DialogScan : DmsBaseForm
    {
        /// <summary>
        /// 入庫登録プレフィックス
        /// </summary>
        private string REGIST_PREFIX = "K";

        /// <summary>
        /// スキャナの読込先ファイルパス
        /// </summary>
        private string scanFilePath = "";
        /// <summary>
        /// 入庫登録ツールの読込先ファイルパス
        /// </summary>
        private string registFilePath = "";
        /// <summary>
        /// ファイル連番
        /// </summary>
        private int fileNumbering = 1000;
        /// <summary>
        /// ファイル一覧
        /// </summary>
        private DataTable fileList;

        /// <summary>入力情報(引数で受け取り)</summary>
        public string DATA_KBN = "";

        /// <summary>
        /// スキャン登録画面用
        /// </summary>
        private readonly string[,] listConfAry = new string[4, 4] {
            {   LabelId.No110.ToString(),
                COLUMNS.FILE_NAME_DISP.ToString(),
                "300",
                "1"
            }, {
                LabelId.No156.ToString(),
                TBW_FILE.FILE_CREATE_DATE.ToString(),
                "130", "1"
            }, {
                LabelId.No402.ToString(),
                COLUMNS.FILE_SIZE.ToString(),
                "80",
                "1"
            }, {
                LabelId.No230.ToString(),
                COLUMNS.SELECT_FLG.ToString(),
                "40",
                "4"
            }
        };

        /// <summary>
        /// 設定リスト配列の列インデックス
        /// </summary>
        private enum listConfIdx
        {
            /// <summary>ラベルID</summary>
            LIST_KOMOKU_NAME,
            /// <summary>列ID</summary>
            LIST_KOMOKU_ID,
            /// <summary>列幅</summary>
            LIST_WIDTH,
            /// <summary>列タイプ</summary>
            LIST_TYPE
        }

        /// <summary>
        /// スプレッドの列情報
        /// </summary>
        private enum COLUMNS {
            /// <summary>ファイル名</summary>
            FILE_NAME_DISP,
            /// <summary>ファイルサイズ</summary>
            FILE_SIZE,
            /// <summary>選択フラグ</summary>
            SELECT_FLG,
            /// <summary>ローカルパス</summary>
            LOCAL_PATH
        }

        // JSON定義
        /// <summary>
        /// URLに渡すJSON定義
        /// </summary>
        private enum JSON_REQ
        {
            /// <summary>読込み種別</summary>
            LoadType
        }
        /// <summary>
        /// 戻り値のJSON定義
        /// </summary>
        enum JSON_RES
        {
            /// <summary>入庫スキャンフォルダパス</summary>
            NyukoScanPath,
            /// <summary>入庫登録フォルダパス</summary>
            NyukoRegistPath,
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GP0003_DialogScan()
        {
            // Builds the controls and wires the Load, button Click and grid ButtonClicked
            // handlers; no data is loaded until the Load event fires.
            InitializeComponent();
        }
        /// <summary>
        /// ロード
        /// </summary>
        private void GP0003_DialogScan_Load(object sender, EventArgs e)
        {
            // Any failure during setup, whether from the web request or the file system, is shown
            // through ShowException rather than escaping the Load event.
            try
            {
                this.initControl();
            }
            catch (Exception exc)
            {
                this.ShowException(exc);
            }
        }

        #region initControl
        /// <summary>
        /// 初期化処理
        /// </summary>
        private void initControl()
        {
            // スプレッドの初期化
            this.initSpread();

            
            // ファイル一覧取得
            using (var client = new DmsWebRequest(this))
            {
                //駐車許可証発行-入庫登録ツールファイル配置場所取得
                client.WebAPI = DrawingManagementCommon.Const.WebAPIDefine.T_AP_CP0002LoadController;
                client.ProcName = DmsLanguage.GetText(LabelId.No099);
                client.ProcId = DrawingManagementCommon.Const.ProcDefine.Parking;                // 駐車関連

                //URLに渡すJSONを定義
                client.SetParams(JSON_REQ.LoadType.ToString(),"NYUKO_SELECT");

                // Reading Result blocks the UI thread until the post finishes, so the folder paths
                // are known before any file access below.
                bool isSuccess = client.DoPostAsync(true, "").Result;
                if (isSuccess)
                {
                    //共通エラーチェック
                    if (!string.IsNullOrWhiteSpace(client.ResMessageId))
                    {
                        // A non-blank ResMessageId is treated as an error, and the dialog closes
                        // without reading the folder paths or filling the list.
                        this.Close();
                    }
                    else
                    {
                        //フォルダパスを取得する
                        scanFilePath = client.DeserializeObject<string>(JSON_RES.NyukoScanPath.ToString());
                        // Both paths are kept in fields because getFileList, Btn_Next_Click and
                        // getPath all read them later.
                        registFilePath = client.DeserializeObject<string>(JSON_RES.NyukoRegistPath.ToString());

                        // フォルダがなければ作る
                        if (!Directory.Exists(scanFilePath)) Directory.CreateDirectory(scanFilePath);
                        // Creating the folders up front means the GetFiles calls in getFileList
                        // and Btn_Next_Click do not fail on a missing directory.
                        if (!Directory.Exists(registFilePath)) Directory.CreateDirectory(registFilePath);

                        // ファイル一覧取得
                        this.getFileList();
                        // Binding happens after initSpread has set BindDataColumn, so the grid
                        // shows only the four configured columns. LOCAL_PATH stays in the table
                        // but is not displayed.
                        this.Spd_FileList.ActiveSheet.DataSource = this.fileList;
                    }
                }
                else
                {
                    //共通エラーチェック
                    if (!string.IsNullOrWhiteSpace(client.ResMessageId))
                    {
                        this.Close();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// スプレッド設定
        /// </summary>
        private void initSpread()
        {
            // Resets the sheet and builds one column per row of listConfAry, which gives four
            // columns with widths 300, 130, 80 and 40.
            SheetView sheet = this.Spd_FileList.ActiveSheet;
            //ファイル一覧のクリア
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);

            //行ヘッダを非表示
            sheet.RowHeader.Visible = false;

            //列数の設定
            sheet.ColumnCount = this.listConfAry.GetLength(0);

            // With auto-generation off, binding the DataTable adds no extra columns such as
            // LOCAL_PATH.
            sheet.AutoGenerateColumns = false;

            //列選択を無効 true で有効。
            this.Spd_FileList.PaintSelectionHeader = false;

            //列ヘッダーの外観を定義
            FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer alignRenderer = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer(
                                                    SystemColors.Control,
                                                    SystemColors.Control,
                                                    SystemColors.ControlDark,
                                                    SystemColors.Control,
                                                    SystemColors.Control,
                                                    SystemColors.Control,
                                                    false);
            alignRenderer.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // A flat header renderer using system control colours, with visual styles turned off
            // so the colours are applied as given.
            sheet.ColumnHeader.DefaultStyle.Renderer = alignRenderer;

            //列定義
            for (int i = 0; i < listConfAry.GetLength(0); i++)
            {
                // 列情報の取得
                string labelId = listConfAry[i, (int)listConfIdx.LIST_KOMOKU_NAME];
                string KOMOKU_ID = listConfAry[i, (int)listConfIdx.LIST_KOMOKU_ID];
                // A type of "1" locks the column as read-only. Only the selection column uses "4",
                // so it is the only column the user can edit.
                string sType = listConfAry[i, (int)listConfIdx.LIST_TYPE];

                // 列の設定
                sheet.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(labelId);
                sheet.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
                sheet.SetColumnWidth(i, int.Parse(listConfAry[i, (int)listConfIdx.LIST_WIDTH]));

                //データソースをバインド
                if (!"".Equals(KOMOKU_ID))
                {
                    // Binds by column name, so each LIST_KOMOKU_ID entry must match a column name
                    // added in getFileList.
                    sheet.BindDataColumn(i, listConfAry[i, (int)listConfIdx.LIST_KOMOKU_ID]);
                }

                //列の【読取専用】を定義
                sheet.Columns[i].Locked = "1" == sType;

                //  列の表示設定(スプレッドのTYPEを定義、左右寄せ定義)
                if (KOMOKU_ID == COLUMNS.SELECT_FLG.ToString())
                {
                    //チェックボックス列を定義
                    sheet.Columns[i].CellType = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
                    // The selection column becomes a centred checkbox, and ticking it raises
                    // Spd_FileList_ButtonClicked.
                    sheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
                }
            }
        }

        /// <summary>
        /// ファイル一覧取得処理
        /// </summary>
        private void getFileList()
        {
            // A new table is built on each call, so any ticks from an earlier load are discarded.
            this.fileList = new DataTable();
            this.fileList.Columns.Add(COLUMNS.FILE_NAME_DISP.ToString(), typeof(string));
            this.fileList.Columns.Add(TBW_FILE.FILE_CREATE_DATE.ToString(), typeof(string));
            this.fileList.Columns.Add(COLUMNS.FILE_SIZE.ToString(), typeof(string));
            // Typed as int; the string "0" assigned below and the "1"/"0" written by the click
            // handler are converted to numbers on assignment.
            this.fileList.Columns.Add(COLUMNS.SELECT_FLG.ToString(), typeof(int));
            this.fileList.Columns.Add(COLUMNS.LOCAL_PATH.ToString(), typeof(string));

            // Only the top level of the scan folder is searched, not subfolders.
            DirectoryInfo dirInfo = new DirectoryInfo(scanFilePath);

            // TIFのファイル一覧取得
            FileInfo[] fileInfos = dirInfo.GetFiles("*.tif", SearchOption.TopDirectoryOnly);

            foreach (FileInfo fileInfo in fileInfos)
            {
                DataRow row = this.fileList.NewRow();
                row[COLUMNS.FILE_NAME_DISP.ToString()] = fileInfo.Name;
                // The DateTime is stored in a string column, so it is converted to text when
                // assigned.
                row[TBW_FILE.FILE_CREATE_DATE.ToString()] = fileInfo.CreationTime;
                // Integer division by 1024 truncates. For example, 1,536,000 bytes shows as
                // "1,500Kb", and any file under 1024 bytes shows as "0Kb".
                row[COLUMNS.FILE_SIZE.ToString()] = (fileInfo.Length / 1024).ToString("#,0") + "Kb";
                row[COLUMNS.SELECT_FLG.ToString()] = "0";   // デフォルトは未選択状態
                // The full path is kept so Btn_Next_Click can find the file even though it is not
                // shown in the grid.
                row[COLUMNS.LOCAL_PATH.ToString()] = fileInfo.FullName;
                this.fileList.Rows.Add(row);
            }
        }

        /// <summary>
        /// ファイルが使用中かを調べる
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        private bool isFileInUse(FileInfo file)
        {
            // Returns true when the file cannot be opened with FileShare.None, meaning another
            // process holds it open.
            FileStream stream = null;

            try
            {
                // The exclusive read open is only a probe; the stream is closed straight away in
                // finally.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (IOException)
            {
                // Any IOException counts as "in use". Other exceptions, such as access denied,
                // propagate to the caller's catch.
                return true;
            }
            finally
            {
                if (stream != null) stream.Close();
            }

            return false;
        }

        /// <summary>
        /// スプレッドのボタンクリック
        /// </summary>
        private void Spd_FileList_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            try
            {
                int row = e.Row;

                // e.Row is used directly as the index into fileList.Rows, so grid rows must stay
                // in the same order as the table rows.
                object selectFlg = this.Spd_FileList.ActiveSheet.Cells[e.Row, e.Column].Value;

                // スプレッドをチェックしたときの処理
                this.fileList.Rows[row][COLUMNS.SELECT_FLG.ToString()] = Convert.ToBoolean(selectFlg) == true ? "1" : "0";

                foreach (DataRow r in this.fileList.Rows)
                {
                    Console.WriteLine(r["SELECT_FLG"].ToString());
                }
            }
            catch (Exception exc)
            {
                this.ShowException(exc);
            }
        }

        /// <summary>
        /// 次へボタンクリック
        /// </summary>
        private void Btn_Next_Click(object sender, EventArgs e)
        {
            // Checks and moves each ticked file, then opens the registration dialog if the
            // registration folder holds any TIFF files.
            try
            {
                //選択フラグの列名
                string pathFld = COLUMNS.SELECT_FLG.ToString();

                // 選択されているファイルのみ取り込む
                DataRow[] selectRows = this.fileList.Select(string.Format("{0} = '{1}'", pathFld, "1"));

                // The loop stops at the first file that fails a check. Files moved earlier in the
                // same loop stay in the registration folder.
                foreach (DataRow row in selectRows)
                {
                    // 選択したファイルのローカルパスを取得
                    string localPath = row[COLUMNS.LOCAL_PATH.ToString()].ToString();

                    FileInfo selectfile = new FileInfo(localPath);
                    // Missing and zero-byte files are rejected before the size and lock checks.
                    if (!selectfile.Exists || selectfile.Length == 0)
                    {
                        DMSMessageBox.ShowMessage("E0099", new string[] { localPath });
                        return;
                    }
                    else if (selectfile.Length > DmsHttpClient.GetInstance().FileTransSize * 1024L * 1024L)
                    {
                        // FileTransSize is treated as megabytes, and the 1024L factors keep the
                        // multiplication in long. For example, a setting of 10 allows up to
                        // 10,485,760 bytes.
                        string limitFileSize = DmsHttpClient.GetInstance().FileTransSize.ToString("#,0");
                        // The actual size is shown in whole megabytes with integer division, so
                        // 15,000,000 bytes is shown as 14.
                        DMSMessageBox.ShowMessage("E0100", new string[] { (selectfile.Length / 1048576).ToString("#,0"), limitFileSize });
                        return;
                    }
                    else if (this.isFileInUse(selectfile))
                    {
                        DMSMessageBox.ShowMessage("E0094", new string[] { DmsLanguage.GetText(LabelId.No317), selectfile.FullName });
                        return;
                    }
                    else
                    {
                        // スキャンファイルを入庫登録ファイルフォルダに移動(名称は連番にする)
                        if (selectfile.Exists)
                        {
                            string path = getPath();
                            // Moving the file removes it from the scan folder, so it will not
                            // appear when the list is reloaded.
                            selectfile.MoveTo(path);
                        }
                    }
                }

                // 入庫登録ファイルの存在確認
                DirectoryInfo dirInfoRegist = new DirectoryInfo(registFilePath);
                // Counts every TIFF file in the registration folder, including files left there by
                // earlier runs, so the dialog can open even when nothing was ticked.
                FileInfo[] fileInfosRegist = dirInfoRegist.GetFiles("*.tif*", SearchOption.TopDirectoryOnly);
                if (fileInfosRegist.Length != 0)
                {
                    // 入庫登録画面起動
                    GP0003_DialogRegist f = new GP0003_DialogRegist();
                    // Passes on the DATA_KBN value this form received from its caller.
                    f.DATA_KBN = DATA_KBN;
                    f.ShowDialog();

                    // OK closes this form. Any other result calls initControl again, which
                    // re-fetches the paths and rebuilds the list without the files already moved.
                    if (DialogResult.OK == f.DialogResult)
                    {
                        // 登録完了時は画面を閉じる
                        this.Close();

                    }
                    else
                    {
                        // スキャンフォルダを更新する
                        this.initControl();
                        
                    }
                }
                else
                {
                    // 入庫登録ファイルが存在しない場合
                    DMSMessageBox.ShowMessage("E0054", new string[] { });
                }
            }
            catch (Exception exc)
            {
                this.ShowException(exc);
            }
        }

        /// <summary>
        /// ファイルパスを取得
        /// </summary>
        /// <returns></returns>
        private string getPath()
        {
            // Returns the first free path of the form registFilePath + separator + "K" + number +
            // ".tif".
            string path = "";
            while (true)
            {
                // The counter is incremented before use and is never reset within this form, so
                // the first candidate is K1001.tif and numbers skipped in one call are not retried
                // later.
                fileNumbering++;
                path = registFilePath + Path.DirectorySeparatorChar.ToString() + this.REGIST_PREFIX + fileNumbering + ".tif";

                // 重ならないように既に存在するかをチェック
                FileInfo checkFile = new FileInfo(path);
                // Example: if K1001.tif already exists, the loop moves on to K1002.tif.
                if (!checkFile.Exists)
                {
                    break;
                }
            }
            return path;
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes without moving any files; anything already moved stays in the
                // registration folder.
                this.Close();
            }
            catch (Exception exc)
            {
                this.ShowException(exc);
            }
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を渡してください。それ以外の場合は false を渡します。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container, if one was created, before the base
            // form's disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.Pnl_Display = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_Message = new DmsLabel();
            this.Spd_FileList = new DmsSpread();
            this.Spd_FileList_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Next = new DmsButton();
            this.Btn_Cancel = new DmsButton();
            FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
            inputMap1.Parent = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            inputMap2.Parent = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            this.Pnl_Display.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileList_Sheet1)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Pnl_Display);
            this.panel.Size = new System.Drawing.Size(592, 262);
            // 
            // Pnl_Display
            // 
            this.Pnl_Display.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pnl_Display.AutoSize = true;
            this.Pnl_Display.ColumnCount = 1;
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Display.Controls.Add(this.Lbl_Message, 0, 0);
            this.Pnl_Display.Controls.Add(this.Spd_FileList, 0, 1);
            this.Pnl_Display.Controls.Add(this.flowLayoutPanel1, 0, 2);
            this.Pnl_Display.Location = new System.Drawing.Point(12, 12);
            this.Pnl_Display.Name = "Pnl_Display";
            this.Pnl_Display.RowCount = 3;
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.Size = new System.Drawing.Size(568, 247);
            this.Pnl_Display.TabIndex = 0;
            // 
            // Lbl_Message
            // 
            this.Lbl_Message.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Message.AutoSize = true;
            this.Lbl_Message.LabelTypeId = DrawingManagementCommon.Lang.LabelId.No449;
            this.Lbl_Message.Location = new System.Drawing.Point(3, 10);
            this.Lbl_Message.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.Lbl_Message.MinimumSize = new System.Drawing.Size(20, 0);
            this.Lbl_Message.Name = "Lbl_Message";
            this.Lbl_Message.Size = new System.Drawing.Size(20, 18);
            this.Lbl_Message.TabIndex = 0;
            // 
            // Spd_FileList
            // 
            this.Spd_FileList.AccessibleDescription = "";
            this.Spd_FileList.AllowUserZoom = false;
            this.Spd_FileList.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spd_FileList.DisplayControled = false;
            this.Spd_FileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spd_FileList.FocusRenderer = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            // 
            // Spd_FileList.HorizontalScrollBar
            // 
            this.Spd_FileList.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spd_FileList.HorizontalScrollBar.Name = "";
            this.Spd_FileList.HorizontalScrollBar.Renderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Spd_FileList.Location = new System.Drawing.Point(3, 41);
            this.Spd_FileList.Name = "Spd_FileList";
            this.Spd_FileList.NoSortColumnIndex = new int[0];
            this.Spd_FileList.PerpetuationSerialId = null;
            this.Spd_FileList.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spd_FileList.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spd_FileList_Sheet1});
            this.Spd_FileList.Size = new System.Drawing.Size(562, 163);
            this.Spd_FileList.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spd_FileList.TabIndex = 1;
            this.Spd_FileList.UseClipboardCopy = false;
            this.Spd_FileList.UseFrozen = false;
            this.Spd_FileList.UseOutputCsv = false;
            this.Spd_FileList.UseOutputExcel = false;
            this.Spd_FileList.UsePreviewKeyDown = false;
            this.Spd_FileList.UseSort = false;
            // 
            // Spd_FileList.VerticalScrollBar
            // 
            this.Spd_FileList.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spd_FileList.VerticalScrollBar.Name = "";
            this.Spd_FileList.VerticalScrollBar.Renderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Spd_FileList.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spd_FileList.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.Spd_FileList_ButtonClicked);
            inputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.Spd_FileList.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spd_FileList.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
            // 
            // Spd_FileList_Sheet1
            // 
            this.Spd_FileList_Sheet1.Reset();
            this.Spd_FileList_Sheet1.SheetName = "Sheet1";
            this.Spd_FileList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spd_FileList_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileList_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileList_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_FileList_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileList_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileList_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileList_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_FileList_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileList_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileList_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileList_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spd_FileList_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileList_Sheet1.DataAutoCellTypes = false;
            this.Spd_FileList_Sheet1.DataAutoSizeColumns = false;
            this.Spd_FileList_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileList_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileList_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spd_FileList_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileList_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileList_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileList_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spd_FileList_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileList_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileList_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileList_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spd_FileList_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileList_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spd_FileList_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spd_FileList_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spd_FileList_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spd_FileList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.Btn_Next);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Cancel);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(373, 210);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(192, 34);
            this.flowLayoutPanel1.TabIndex = 2;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // Btn_Next
            // 
            this.Btn_Next.LabelTypeId = DrawingManagementCommon.Lang.LabelId.No305;
            this.Btn_Next.Location = new System.Drawing.Point(3, 3);
            this.Btn_Next.Name = "Btn_Next";
            this.Btn_Next.Size = new System.Drawing.Size(90, 28);
            this.Btn_Next.TabIndex = 0;
            this.Btn_Next.Click += new System.EventHandler(this.Btn_Next_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.No065;
            this.Btn_Cancel.Location = new System.Drawing.Point(99, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(90, 28);
            this.Btn_Cancel.TabIndex = 1;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // GP0003_DialogScan
            // 
            this.ClientSize = new System.Drawing.Size(592, 287);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.No043;
            this.Name = "GP0003_DialogScan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.GP0003_DialogScan_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.Pnl_Display.ResumeLayout(false);
            this.Pnl_Display.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spd_FileList_Sheet1)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        /// <summary>
        /// Designer-created controls: a layout table holding the message label, the file grid with
        /// its single sheet, and a button row with the Next and Cancel buttons.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel Pnl_Display;
        private DmsLabel Lbl_Message;
        private DmsSpread Spd_FileList;
        private FarPoint.Win.Spread.SheetView Spd_FileList_Sheet1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DmsButton Btn_Next;
        private DmsButton Btn_Cancel;
    }
}
