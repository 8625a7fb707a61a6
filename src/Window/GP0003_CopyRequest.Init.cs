/*
 * Sets up the copy request screen: on load it builds the detail grid columns from `listConfAry`,
 * fills control captions, builds the right-click menu and sets text limits, then posts one load
 * request to the web API and stores the response in form fields. Whether the request carries a
 * copy-request record id, or a `_recordID_Shijisho` plus `_sagyo` pair, decides which parts of the
 * response are read and whether `initChkbox` runs. Fields such as `meisai`, `header`, `buhyoNum`
 * and `colIdxList` are filled here and shared with the rest of the partial class. Cell paint
 * handlers shade table layout cells, and one click handler routes every button by its control
 * name.
 */
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Common;
using DrawingManagementParking.Properties;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 複写依頼書画面
    /// </summary>
    public partial class GP0003_CopyRequest : DmsBaseForm
    {
        #region Dictionary
        /// <summary>
        /// 入庫経路
        /// </summary>
        public enum NYUKOROUTE
        {
            NORMAL, BS, BT
        }
        /// <summary>
        /// 図番リスト表示画面の初期化
        /// </summary>
        public enum TYPE_LOAD
        {
            /// <summary>
            /// Member names are sent to the server as text through `ToString()` (`INIT` is sent
            /// below as `LoadType`), so renaming a member changes the value the server receives.
            /// </summary>
            INIT, CHANGE_EVENT, REGIST, MEISAI_BUTTON, MEISAI_DELIVERY_BUTTON,
            REGIST_CHECK, NYUKO_REGIST_CHECK, NYUKO_CONFIRM_CHECK, COMPBOOK_REQUEST_CHECK
        }
        #endregion

        #region フィールド
        /// <summary>
        /// 連携用レコードID（複写依頼書）
        /// </summary>
        public string PARAM_ID { get { return _recordId_CopyRequest; } }
        #endregion

        #region 共通メソッド

        /// <summary>
        /// A null record id is stored as an empty string, so `PARAM_ID` starts as empty rather than
        /// null, and the blank checks in `initControl` treat it as "no copy request".
        /// </summary>
        public GP0003_CopyRequest(string recordId)
        {
            InitializeComponent();
            _recordId_CopyRequest = recordId ?? string.Empty;
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生元オブジェクト引数</param>
        private void GP0003_CopyRequest_Load(object sender, EventArgs e)
        {
            // An exception anywhere in initialization is shown through `ShowException` instead of
            // escaping the Load event, so the form still opens with whatever setup completed
            // before the failure.
            try
            {
                initControl();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 画面のコントロールを初期化します
        /// </summary>
        private void initControl()
        {
            // The grid columns, bindings, captions, menu and limits are all configured before the
            // server request, so they exist before any response data is applied.
            initSpread();
            initLabel();
            initContext();
            initTextBox();

            // The `using` block disposes the request object once the response has been read.
            using (DmsWebRequest parametar = new DmsWebRequest(this))
            {
                parametar.WebAPI = WebAPIDefine.GP0003_CopyRequestMenu;
                parametar.ProcName = DmsLanguage.GetText(LabelId.LABEL_99);
                parametar.ProcId = ProcDefine.FORM_LOAD;

                // 複写依頼書ヘッダ-IDがあれば、レコードID連携
                if (!string.IsNullOrWhiteSpace(_recordId_CopyRequest))
                {
                    // A copy-request id takes precedence. The shijisho id and sagyo are sent only
                    // when there is no copy-request id and both values are non-blank; otherwise
                    // neither is sent.
                    parametar.SetParams(JSON_REQ.RecordId_CopyRequest.ToString(), _recordId_CopyRequest);
                }
                else if (!string.IsNullOrWhiteSpace(_recordID_Shijisho) && !string.IsNullOrWhiteSpace(_sagyo))
                {
                    parametar.SetParams(JSON_REQ.RecordId_Shijisho.ToString(), _recordID_Shijisho);
                    parametar.SetParams(JSON_REQ.Sagyo.ToString(), _sagyo);
                }

                parametar.SetParams(JSON_REQ.ConsoleName.ToString(), Environment.MachineName);
                parametar.SetParams(JSON_REQ.UserName.ToString(), UserInfo.GetInstance().UserName);
                parametar.SetParams(JSON_REQ.LoadType.ToString(), TYPE_LOAD.INIT.ToString());

                // Reading `task.Result` blocks the calling thread until the post completes, so
                // everything below runs in order on the UI thread.
                Task<bool> task = parametar.DoPostAsync(true);
                if (task.Result)
                {
                    // A non-blank response message id ends loading without reading any data, so
                    // `isShow` stays unset and the fields keep their earlier values.
                    if (!string.IsNullOrWhiteSpace(parametar.ResMessageId))
                    {
                        return;
                    }

                    isShow = true;
                    productKbnList = parametar.DeserializeObject<DataTable>(JSON_RES.ProductKbnList.ToString());
                    zenkait = parametar.DeserializeObject<string>(JSON_RES.ZenkaitiValue.ToString());
                    // An empty value leaves the product category combo's text unchanged.
                    if (!"".Equals(zenkait))
                    {
                        Cmb_ProductKbn.Text = zenkait;
                    }

                    groupIdList = parametar.DeserializeObject<Dictionary<string, string>>(JSON_RES.GroupIdList.ToString());
                    komokuIdList = parametar.DeserializeObject<Dictionary<string, string>>(JSON_RES.KomokuIdList.ToString());

                    statusKbnList = parametar.DeserializeObject<DataTable>(JSON_RES.StatusKbnList.ToString());
                    // Each flag is true only when the server returns exactly "1"; any other value
                    // makes it false.
                    isGenzukoUser = "1" == parametar.DeserializeObject<string>(JSON_RES.GenzukoUserFlg.ToString());
                    isTalrabexPC = "1" == parametar.DeserializeObject<string>(JSON_RES.TalrabexFlg.ToString());

                    isReadOnlyMode = "1" == parametar.DeserializeObject<string>(JSON_RES.ReadOnlyFlg.ToString());

                    kiboNoki = parametar.DeserializeObject<string>(JSON_RES.KiboNoki.ToString());

                    coUserId = parametar.DeserializeObject<string>(JSON_RES.CoUserId.ToString());

                    // The flag stays true unless a copy-request id was sent. In that case the
                    // header, detail rows and `_kaiteiNo` come from the response, and `initChkbox`
                    // is skipped.
                    bool flag = true;

                    // This checks the request's own parameters, not the response, so the branch
                    // taken matches whichever identifier was sent above.
                    if (parametar.Params.ContainsKey(JSON_REQ.RecordId_CopyRequest.ToString()))
                    {
                        header = parametar.DeserializeObject<CopyRequestHeaderInfo>(JSON_RES.CopyRequestHeaderInfo.ToString());
                        meisai = parametar.DeserializeObject<BindingList<CopyRequestMeisaiInfo>>(JSON_RES.CopyRequestMeisaiList.ToString());
                        _kaiteiNo = parametar.DeserializeObject<string>(JSON_RES.KaiteiNo.ToString());
                        flag = false;
                    }
                    else if (parametar.Params.ContainsKey(JSON_REQ.RecordId_Shijisho.ToString()))
                    {
                        // When neither identifier was sent, `meisai` is not assigned here and
                        // keeps the value it already had.
                        meisai = parametar.DeserializeObject<BindingList<CopyRequestMeisaiInfo>>(JSON_RES.CopyRequestMeisaiList.ToString());
                    }

                    if (flag)
                    {
                        initChkbox();
                    }

                    setSortKeyDoctypeAllRows();

                    // An empty detail list gets one blank row. Otherwise `buhyoNum` becomes the
                    // largest key among all rows.
                    if (meisai.Count == 0)
                    {
                        meisai.Add(new CopyRequestMeisaiInfo());
                    }
                    else
                    {
                        // For example, SORT_KEY values 3 and 5 with P_SORT_KEY values 7 and null
                        // (counted as 0) give max(5, 7) = 7 for `buhyoNum`.
                        int tmp = meisai.Select(s => s.SORT_KEY).Max();
                        int tmp2 = meisai.Select(s => s.P_SORT_KEY ?? 0).Max();
                        buhyoNum = tmp > tmp2 ? tmp : tmp2;
                    }

                    setData();
                }
            }

        }

        /// <summary>
        /// グリッドを初期化します
        /// </summary>
        /// <remarks>出検明細</remarks>
        private void initSpread()
        {
            // ディクショナリ初期化
            colIdxList.Clear();
            // Existing cell contents are cleared over the whole current sheet before the column
            // layout is rebuilt.
            SheetView sheet = Spr_Detail.ActiveSheet;
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);

            // ヘッダーカラム初期化
            sheet.ColumnCount = listConfAry.GetLength(0);

            // オートカラム設定
            sheet.AutoGenerateColumns = false;

            // 行ヘッダ設定
            sheet.RowHeader.Visible = true;
            // The row header column starts at 50 pixels wide, and the user can resize it.
            sheet.RowHeader.Columns[0].Width = 50;
            sheet.RowHeader.Columns[0].Resizable = true;

            Spr_Detail.PaintSelectionHeader = false;

            // スタイル設定
            EnhancedColumnHeaderRenderer columnHeader = new EnhancedColumnHeaderRenderer(
                SystemColors.Control,
                SystemColors.Control,
                SystemColors.ControlDark,
                SystemColors.Control,
                SystemColors.Control,
                SystemColors.Control,
                false);
            // Visual styles are turned off so the header renderer draws with the system colors
            // given above.
            columnHeader.VisualStyles = VisualStyles.Off;

            sheet.ColumnHeader.DefaultStyle.Renderer = columnHeader;

            // ヘッダー項目名からフィールドを取得してその列に紐づける
            for (int i = 0; i < listConfAry.GetLength(0); i++)
            {
                // Each row of `listConfAry` describes one column: [0] the header label id, [1] the
                // bound field name, [2] the width, [3] "1" to lock the column, and [4] "1" to show
                // it. For example, a row {id, "ZUBAN", "120", "0", "1"} gives a visible, editable
                // column bound to ZUBAN, 120 wide.
                string header = listConfAry[i, 0];
                string fieldName = listConfAry[i, 1];
                string labelText = DmsLanguage.GetText(header);
                // If the label id has no translation, the raw id is shown as the header text.
                sheet.ColumnHeader.Cells[0, i].Text = !string.IsNullOrEmpty(labelText) ? labelText : header;
                // `int.Parse` throws if the width entry is not numeric; the Load handler then
                // reports the exception.
                sheet.SetColumnWidth(i, int.Parse(listConfAry[i, 2]));
                // An empty field name leaves the column unbound.
                if (!"".Equals(fieldName))
                {// 空ではない場合、フィールド名をセット
                    sheet.BindDataColumn(i, listConfAry[i, 1]);
                }

                // Drawing-number cells accept up to 14 characters and convert them to upper case
                // as typed.
                if (fieldName.Equals(COLUMNS_MEISAI_INFO.ZUBAN.ToString()))
                {
                    // 図番
                    TextCellType text = new TextCellType
                    {
                        MaxLength = 14,
                        CharacterCasing = CharacterCasing.Upper
                    };
                    sheet.Columns[i].CellType = text;
                }
                else if ((fieldName.Equals(COLUMNS_MEISAI_INFO.SAGYO.ToString())))
                {
                    //作業
                    TextCellType text = new TextCellType()
                    {
                        CharacterSet = CharacterSet.Ascii,
                        CharacterCasing = CharacterCasing.Upper,
                        MaxLength = 1
                    };
                    // Work cells accept a single ASCII character, converted to upper case.
                    sheet.Columns[i].CellType = text;
                }


                sheet.Columns[i].Locked = "1" == listConfAry[i, 3];
                sheet.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
                sheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;

                sheet.Columns[i].Visible = "1" == listConfAry[i, 4];

                // `colIdxList` maps each field name to its column index. `Dictionary.Add` throws
                // on a repeated key, so each field name in `listConfAry`, including the empty one,
                // must appear only once. Clearing the dictionary at the start keeps repeat calls
                // from colliding.
                colIdxList.Add(fieldName, i);

            }
        }
        #endregion

        #region 初期化関連


        /// <summary>
        /// コントロールのラベルを初期化をします
        /// </summary>
        private void initLabel()
        {
            //メニューバー
            Rad_IraiCopy.Text = DmsLanguage.GetText(LabelId.LABEL_351);
            Rad_IraiRegist.Text = DmsLanguage.GetText(LabelId.LABEL_199);

            //起動設定
            Chk_OriNormal.Text = DmsLanguage.GetText(LabelId.LABEL_387);
            Chk_OriFile.Text = DmsLanguage.GetText(LabelId.LABEL_108);
            Chk_Hodome.Text = DmsLanguage.GetText(LabelId.LABEL_389);
            Chk_AnaAke.Text = DmsLanguage.GetText(LabelId.LABEL_390);
            Chk_Cross.Text = DmsLanguage.GetText(LabelId.LABEL_392);
            Chk_Daishi.Text = DmsLanguage.GetText(LabelId.LABEL_393);

            //スタンプ
            Chk_NoPrintSame.Text = DmsLanguage.GetText(LabelId.LABEL_396);
            Chk_NoPrintSameM.Text = DmsLanguage.GetText(LabelId.LABEL_397);
            // `Chk_NoPrintSonae` uses the same caption id as `Chk_NoPrintSame`.
            Chk_NoPrintSonae.Text = DmsLanguage.GetText(LabelId.LABEL_396);
            Chk_StampDate.Text = DmsLanguage.GetText(LabelId.LABEL_92);
            Chk_StampSonae.Text = DmsLanguage.GetText(LabelId.LABEL_399);
            Chk_StampCorrection.Text = DmsLanguage.GetText(LabelId.LABEL_400);
            Chk_StampReference.Text = DmsLanguage.GetText(LabelId.LABEL_401);
            Chk_StampApproval.Text = DmsLanguage.GetText(LabelId.LABEL_248);

            //複本綴設定
            Chk_AllToA4.Text = DmsLanguage.GetText(LabelId.LABEL_403);
            Chk_A3ToA4.Text = DmsLanguage.GetText(LabelId.LABEL_404);
            Chk_A2ToA3.Text = DmsLanguage.GetText(LabelId.LABEL_405);
            Chk_A1ToA2.Text = DmsLanguage.GetText(LabelId.LABEL_406);
            Chk_UpperA2ToA3.Text = DmsLanguage.GetText(LabelId.LABEL_407);

            //追加設計
            Chk_AddElec.Text = DmsLanguage.GetText(LabelId.LABEL_425);
            Chk_AddMachine.Text = DmsLanguage.GetText(LabelId.LABEL_426);

            //画像の初期化
            Img_Config.Image = ImgMinus;
        }

        /// <summary>
        /// 右クリックの項目を設定します
        /// </summary>
        private void initContext()
        {
            // A new menu is built on every call. Add and Delete act through their click handlers,
            // and the two submenus follow.
            context = new ContextMenuStrip();
            context.Items.Add(DmsLanguage.GetText(LabelId.LABEL_582), null, menuAdd_Click);
            context.Items.Add(DmsLanguage.GetText(LabelId.LABEL_97), null, menuDelete_Click);
            // コピー対象が部品の場合
            DmsToolStripMenuItem dropDownTenkai = new DmsToolStripMenuItem();
            dropDownTenkai.LabelTypeId = LabelId.LABEL_583;
            dropDownTenkai.DropDownItems.Add(DmsLanguage.GetText(LabelId.LABEL_585),null, menuTenkaiShiji_Click);
            dropDownTenkai.DropDownItems.Add(DmsLanguage.GetText(LabelId.LABEL_586),null, menuTenkaiBuhin_Click);
            dropDownTenkai.DropDownItems.Add(DmsLanguage.GetText(LabelId.LABEL_587),null, menuTenkaiBuhinAll_Click);

            // `contextTenkaiOpening` runs each time the expand submenu opens, before its items are
            // shown.
            dropDownTenkai.DropDownOpening += contextTenkaiOpening;
            context.Items.Add(dropDownTenkai);

            DmsToolStripMenuItem dropDownSort = new DmsToolStripMenuItem();
            dropDownSort.LabelTypeId = LabelId.LABEL_588;
            // The sort submenu offers two orders, by buhyo and by document type, each with its own
            // handler.
            dropDownSort.DropDownItems.Add(DmsLanguage.GetText(LabelId.LABEL_589), null, menuSortBuhyo_Click);
            dropDownSort.DropDownItems.Add(DmsLanguage.GetText(LabelId.LABEL_590), null, menuSortDocumentType_Click);
            context.Items.Add(dropDownSort);
            // `contextOpening` runs each time the whole menu is about to open.
            context.Opening += contextOpening;
        }

        /// <summary>
        /// テキストボックスの属性を設定します
        /// </summary>
        private void initTextBox()
        {
            //入力上限を設定
            Txt_Tel.MaxLength = 80;
            // These limits apply only to typed input.
            Txt_Sakuban.MaxLength = 10;
            Txt_FeeEtc.MaxLength = 5;
            Txt_Bikou.MaxLength = 1024;
        }

        /// <summary>
        /// ステータス行の表示を初期化します
        /// </summary>
        private void resetStatusTxt()
        {
            // Called at the start of every button click, so a status message from an earlier
            // action does not stay on screen.
            StatusMessage = string.Empty;
        }


        #endregion
        #region control活性関連
        #region PaintEvent
        /// <summary>
        /// 送付先欄 PaintEvent
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生元オブジェクト引数</param>
        private void Pnl_SendTo_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            try
            {
                // `&&` binds tighter than `||`, so the shaded cells are row 0 at columns 2 and up,
                // and columns 0–1 in every other row. For example, (row 0, col 3) and (row 1, col
                // 0) are shaded, but (row 1, col 2) is not.
                if (e.Row == 0 && e.Column > 1 || (e.Row != 0 && e.Column < 2))
                {
                    e.Graphics.FillRectangle(Brushes.LightSkyBlue, e.CellBounds);
                }
            }
            catch (Exception exc)
            {
                ShowException(exc);
            }
        }

        /// <summary>
        /// 出力枚数欄 PaintEvent
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生元オブジェクト引数</param>
        private void Pnl_CopyCount_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            try
            {
                // The same pattern split at column 1: row 0 is shaded from column 1 on, and column
                // 0 is shaded in all later rows.
                if (e.Row == 0 && e.Column > 0 || (e.Row != 0 && e.Column < 1))
                {
                    e.Graphics.FillRectangle(Brushes.LightSkyBlue, e.CellBounds);
                }
            }
            catch (Exception exc)
            {
                ShowException(exc);
            }
        }

        /// <summary>
        /// 設定欄 PaintEvent
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生元オブジェクト引数</param>
        private void Pnl_SettingInfo_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            try
            {
                // Rows alternate by index: even rows (0, 2, …) are filled gray and odd rows white.
                if (e.Row % 2 == 0)
                {
                    e.Graphics.FillRectangle(Brushes.Gray, e.CellBounds);
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.White, e.CellBounds);
                }
            }
            catch (Exception exc)
            {
                ShowException(exc);
            }
        }
        #endregion
        #region ClickEvent

        /// <summary>
        /// ボタン共通 ClickEvent
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント発生元オブジェクト引数</param>
        private void onButtonClick(object sender, EventArgs e)
        {
            try
            {
                resetStatusTxt();

                // The cast throws if the sender is not a `DmsButton`; the catch below reports it.
                // Dispatch compares the control's Name text, so renaming a button in the designer
                // silently stops its action. Names not listed here do nothing.
                DmsButton btn = (DmsButton)sender;
                switch (btn.Name)
                {
                    case "Btn_Print": print(); break;
                    // The two output buttons share one routine and differ only in the "1" or "2"
                    // argument.
                    case "Btn_Output1": output("1"); break;
                    case "Btn_Output2": output("2"); break;
                    case "Btn_Regist": regist(); break;
                    // Only the check button calls `getBuhinCheckInfo`, and it passes true.
                    case "Btn_Check": getBuhinCheckInfo(true); break;
                    case "Btn_DelSameSonae": deleteSameSonae(); break;
                    case "Btn_NyukoRegist": registNyuko(); break;
                    case "Btn_NyukoConfirm": confirmNyuko(); break;
                    case "Btn_CompBookBinding": compBookBindingRequest(); break;
                }
            }
            catch (Exception exc)
            {
                ShowException(exc);
            }
        }
        #endregion

        #endregion
    }
}
