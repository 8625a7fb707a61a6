/*
 * Sets up the copy-request form and runs its BrainTech output. initSpread builds the detail
 * sheet's columns from the rows of listConfAry and records each bind name's column index in
 * colIdxList, which output later uses to find the PRINT checkbox column, so initSpread has to run
 * before output. The other init methods fill captions from DmsLanguage, build the context menu,
 * limit text lengths, put default values into header and disable dependent controls. onButtonClick
 * sends each button to its handler by control name. output checks the request, works out copy
 * counts, collects files into a per-user temporary BrainTech folder and hands them to fnc, then
 * updates counts and can close the request; whatever happens, its finally block deletes that
 * folder and calls addIndentZubanAllRow on meisai.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Log;
using DrawingManagementCommon.FormControl;
using DrawingManagementParking.Data;
using DrawingManagementParking.Common;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    public partial class G8002PR_CopyRequest_N : DmsBaseForm
    {
        /// <summary>
        /// スプレッド初期化
        /// </summary>
        private void initSpread()
        {
            // Clear the column-index map first so that running initSpread again starts empty
            // instead of keeping the previous layout's entries.
            colIdxList.Clear();
            SheetView sheet = Spr_Detail.ActiveSheet;
            // The last argument false clears formatting as well as data, so cell types and locks
            // from an earlier layout do not carry over.
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);
            // Each row of listConfAry describes one column: [0] label code for the header, [1]
            // bind name (may be empty), [2] width, [3] lock flag "1", [4] visible flag "1", [5]
            // button label code.
            sheet.ColumnCount = listConfAry.GetLength(0);
            // With auto-generation off, binding meisai adds no extra columns; only columns bound
            // through BindDataColumn below show data.
            sheet.AutoGenerateColumns = false;
            sheet.RowHeader.Visible = false;
            // The width applies only if the row header is made visible again, since the line above
            // hides it.
            sheet.RowHeader.Columns[0].Width = 50;          // 行ヘッダーの幅設定
            sheet.RowHeader.Columns[0].Resizable = true;    // 行ヘッダーの幅変更を許可

            // Stops the headers of selected cells from being drawn highlighted.
            Spr_Detail.PaintSelectionHeader = false;        // 枠抑止

            // The renderer is built from system control colors so the column headers keep a flat,
            // uniform background.
            EnhancedColumnHeaderRenderer renderer = new EnhancedColumnHeaderRenderer(SystemColors.Control, SystemColors.Control, SystemColors.ControlDark, SystemColors.Control, SystemColors.Control, SystemColors.Control, false);
            // With visual styles off, the renderer's colors are used instead of the OS theme.
            renderer.VisualStyles = FarPoint.Win.VisualStyles.Off;
            sheet.ColumnHeader.DefaultStyle.Renderer = renderer;    // 列ヘッダー背景色

            // 項目をスプレッドに設定
            sheet.ColumnHeader.Rows[0].Locked = false;
            // Column i of the sheet matches row i of listConfAry, so the same index is used for
            // width, binding, lock, visibility and colIdxList.
            for (int i = 0; i < listConfAry.GetLength(0); i++)
            {
                string strFieldName = listConfAry[i, 0];
                string strBindName = listConfAry[i, 1];

                // 列ヘッダーにおける項目名の取得
                string strFieldText = DmsLanguage.GetText(strFieldName);

                // If DmsLanguage returns null or empty for the code, the raw code is shown so the
                // header is never blank.
                sheet.ColumnHeader.Cells[0, i].Text = !string.IsNullOrEmpty(strFieldText) ? strFieldText : strFieldName;  // 取得できない場合はコードを項目名とする。
                // int.Parse requires the width text to be an integer string: for example "120"
                // gives a 120-pixel column, and non-numeric text throws.
                sheet.SetColumnWidth(i, int.Parse(listConfAry[i, 2]));

                // 項目の結合
                if (strBindName.Equals(CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.CHANGESORTUP.ToString()))
                {
                    // A span of 2 covers columns i and i+1, so when the down-button column follows
                    // the up-button column, the pair shares one header caption.
                    sheet.ColumnHeader.Cells[0, i].ColumnSpan = 2;
                }

                // DBの相関をつける。
                if (!"".Equals(strBindName))
                {
                    // Columns with an empty bind name stay unbound and are used for display or
                    // controls only.
                    sheet.BindDataColumn(i, listConfAry[i, 1]);
                }

                // 修正可能項目の制御を行う。
                sheet.Columns[i].Locked = ("1" == listConfAry[i, 3]);

                // 列ヘッダー文字列を左寄せにする。
                sheet.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;

                // 行のデータ文字列を中央寄せする。
                sheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;

                // 現図庫ユーザの場合、現図庫展開フラグの項目をロックして表示する
                if (isGenzukoUser && strBindName.Equals(CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.GENZUKO_TENKAI_FLG.ToString()))
                {
                    // For a genzuko user this lock overrides the flag read from listConfAry[i, 3]
                    // earlier, so the flag stays read-only.
                    sheet.Columns[i].Locked = true;
                    sheet.Columns[i].Visible = true;
                }

                // 表示、非表示の項目の制御を行う。
                sheet.Columns[i].Visible = ("1" == listConfAry[i, 4]);

                // 図番単独大文字処理
                if (strBindName.Equals(CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.ZUBAN.ToString()))
                {
                    // The drawing number column gets a text cell limited to 20 characters that
                    // turns typed input into upper case.
                    TextCellType txtCell = new TextCellType();
                    txtCell.MaxLength = 20;
                    txtCell.CharacterCasing = CharacterCasing.Upper;
                    sheet.Columns[i].CellType = txtCell;
                    // Left alignment here replaces the centering that was applied to every column
                    // a few lines above.
                    sheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Left;
                }

                // 作業コードCell
                else if (strBindName.Equals(CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.SAGYO.ToString()))
                {
                    // The work code is a single upper-case character; MaxLength 1 stops longer
                    // input at typing time.
                    TextCellType txtCell = new TextCellType();
                    txtCell.CharacterCasing = CharacterCasing.Upper;
                    txtCell.MaxLength = 1;  // 1桁まで
                    sheet.Columns[i].CellType = txtCell;
                }

                // 並び替えの「上へボタン」と「下へボタン」
                // ボタンであらわす
                else if (strBindName.Equals(CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.CHANGESORTUP.ToString())
                         || strBindName.Equals(CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.CHANGESORTDOWN.ToString()))
                {
                    // The up and down sort columns are shown as buttons whose text comes from the
                    // label code in listConfAry[i, 5].
                    ButtonCellType btnCell = new ButtonCellType();
                    btnCell.Text = DmsLanguage.GetText(listConfAry[i, 5].ToString());
                    sheet.Columns[i].CellType = btnCell;
                }

                // 出力するかの判定
                else if (strBindName.Equals(CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.PRINT.ToString()))
                {
                    // The PRINT column's checkbox value is read by output as a bool to decide
                    // which rows to send.
                    sheet.Columns[i].CellType = new CheckBoxCellType();
                    sheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
                }

                // 対象かの判定
                else if (strBindName.Equals(CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.TARGET.ToString()))
                {
                    // The TARGET column is also shown as a checkbox.
                    sheet.Columns[i].CellType = new CheckBoxCellType();
                    sheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
                }
                else if (strBindName.Equals(CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.GENZUKO_TENKAI_FLG.ToString()))
                {
                    // The GENZUKO_TENKAI_FLG column is shown as a checkbox, centered.
                    sheet.Columns[i].CellType = new CheckBoxCellType();
                    sheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
                }

                // 明細設定値一覧
                colIdxList.Add(strBindName, i);
            }
        }

        /// <summary>
        /// Label設定
        /// </summary>
        private void initLabel()
        {
            // Every caption is looked up through DmsLanguage, so the screen follows the current
            // language; the same label code gives the caption shared by the several 不要 boxes in
            // different groups.
            Rad_IraiCopy.Text = DmsLanguage.GetText(LabelId.Label351);                              // コピー依頼
            Rad_IraiSagyo.Text = DmsLanguage.GetText(LabelId.Label1074);                            // 作業依頼
            Chk_Kaisyu.Text = DmsLanguage.GetText(LabelId.Label1075);                               // 回収

            Chk_OriFuyo.Text = DmsLanguage.GetText(LabelId.Label468);                               // 不要
            Chk_OriNormal.Text = DmsLanguage.GetText(LabelId.Label387);                             // 通常
            Chk_OriFile.Text = DmsLanguage.GetText(LabelId.Label108);                               // ファイル

            Chk_ShiageFuyo.Text = DmsLanguage.GetText(LabelId.Label468);                            // 不要
            Chk_Hodome.Text = DmsLanguage.GetText(LabelId.Label389);                                // ホドメ
            Chk_AnaAke.Text = DmsLanguage.GetText(LabelId.Label390);                                // 穴あけ

            Chk_DaishiFuyo.Text = DmsLanguage.GetText(LabelId.Label468);                            // 不要
            Chk_Daishi.Text = DmsLanguage.GetText(LabelId.Label393);                                // 代紙
            Chk_Vinyl.Text = DmsLanguage.GetText(LabelId.Label981);                                 // ビニール
            Chk_DaishiFile.Text = DmsLanguage.GetText(LabelId.Label108);                            // ファイル

            Chk_Unspecified.Text = DmsLanguage.GetText(LabelId.Label982);                           // 指定なし
            Chk_Hontai.Text = DmsLanguage.GetText(LabelId.Label983);                                // 本体
            Chk_Koji.Text = DmsLanguage.GetText(LabelId.Label984);                                  // 工事
            Chk_Hosyu.Text = DmsLanguage.GetText(LabelId.Label985);                                 // 補修

            Chk_HyojunzuFuyo.Text = DmsLanguage.GetText(LabelId.Label468);                          // 不要
            Chk_HyojunzuYo.Text = DmsLanguage.GetText(LabelId.Label986);                            // 要

            Chk_NoPrintSame.Text = DmsLanguage.GetText(LabelId.Label396);                           // 図番が同じ場合、出力しない
            Chk_DoPrintSame.Text = DmsLanguage.GetText(LabelId.Label442);                           // 図番が同じ場合、出力する

            Chk_NyushukkoFuyo.Text = DmsLanguage.GetText(LabelId.Label468);                         // 不要
            Chk_Nyuko.Text = DmsLanguage.GetText(LabelId.Label988);                                 // 入庫
            Chk_Syukko.Text = DmsLanguage.GetText(LabelId.Label989);                                // 出庫

            Chk_HenkyakuFuyo.Text = DmsLanguage.GetText(LabelId.Label468);                          // 不要
            Chk_HenkyakuYo.Text = DmsLanguage.GetText(LabelId.Label986);                            // 要

            Chk_Suetsuke.Text = DmsLanguage.GetText(LabelId.Label965);                              // 末付
            Chk_Seihon.Text = DmsLanguage.GetText(LabelId.Label966);                                // 製本
            Chk_CrossSeihon.Text = DmsLanguage.GetText(LabelId.Label990);                           // 十字ｸﾞﾘｯﾊﾟ
            Chk_SebariSeihon.Text = DmsLanguage.GetText(LabelId.Label991);                          // せばり有
            Chk_Manual.Text = DmsLanguage.GetText(LabelId.Label930);                                // 標準マニュアル
            Chk_SeihonSizeA1.Text = DmsLanguage.GetText(LabelId.Label429);                          // A1
            Chk_SeihonSizeA2.Text = DmsLanguage.GetText(LabelId.Label430);                          // A2
            Chk_SeihonSizeA3.Text = DmsLanguage.GetText(LabelId.Label431);                          // A3

            Chk_StampDate.Text = DmsLanguage.GetText(LabelId.Label92);                              // 日付
            Chk_StampSonae.Text = DmsLanguage.GetText(LabelId.Label399);                            // 備え付け
            Chk_StampCorrection.Text = DmsLanguage.GetText(LabelId.Label400);                       // 訂正印
            Chk_StampReference.Text = DmsLanguage.GetText(LabelId.Label401);                        // 参考
            Chk_StampEibun.Text = DmsLanguage.GetText(LabelId.Label967);                            // 英文
            // The settings toggle image starts as fnc.ImgMinus.
            Img_Config.Image = fnc.ImgMinus;                                                        // 設定情報のー画像
        }
        /// <summary>
        /// Context設定
        /// </summary>
        private void initContext()
        {
            // 枝番展開・並び替え設定
            context = new ContextMenuStrip();

            // 行追加
            context.Items.Add(DmsLanguage.GetText(LabelId.Label582), null, menuAdd_Click);

            // 行削除
            context.Items.Add(DmsLanguage.GetText(LabelId.Label97), null, menuDelete_Click);

            // 枝番展開
            itemTenkai.LabelTypeId = LabelId.Label583;
            // Each branch-number expansion choice is a sub-item of itemTenkai with its own click
            // handler.
            itemTenkai.DropDownItems.Add(DmsLanguage.GetText(LabelId.Label585), null, menuTenkaiShiji_Click);
            itemTenkai.DropDownItems.Add(DmsLanguage.GetText(LabelId.Label586), null, menuTenkaiBuhin_Click);
            itemTenkai.DropDownItems.Add(DmsLanguage.GetText(LabelId.Label587), null, menuTenkaiBuhinAll_Click);
            itemTenkai.DropDownItems.Add(DmsLanguage.GetText(LabelId.Label1081), null, menuTenkaiMokuroku_Click);
            // contextTenkaiOpening runs each time the expansion submenu opens, before its items
            // are shown.
            itemTenkai.DropDownOpening += new EventHandler(contextTenkaiOpening);
            context.Items.Add(itemTenkai);



            // 現図庫ユーザの場合、コンテキストメニューに現図庫展開を追加
            if (isGenzukoUser)
            {
                // For genzuko users this item is added between the expansion and sort menus.
                context.Items.Add(DmsLanguage.GetText(LabelId.Label1025), null, menuGenzukoTenkai_Click);
            }


            // 並び替え
            itemSort.LabelTypeId = LabelId.Label588;
            itemSort.DropDownItems.Add(DmsLanguage.GetText(LabelId.Label589), null, menuSortBuhyo_Click);
            itemSort.DropDownItems.Add(DmsLanguage.GetText(LabelId.Label590), null, menuSortDocumentType_Click);
            // itemSort is added to the menu but hidden, so its handlers stay wired without being
            // offered.
            itemSort.Visible = false;                                                               // 非表示
            context.Items.Add(itemSort);

            // コンテキストメニュー表示時
            context.Opening += new CancelEventHandler(contextOpening);

            // 現図庫ユーザの場合、使用できない機能を非活性にする
            if (isGenzukoUser)
            {
                // For genzuko users the expansion and sort menus stay in the menu but cannot be
                // clicked.
                itemTenkai.Enabled = false;
                itemSort.Enabled = false;
            }
        }

        /// <summary>
        /// TextBox設定
        /// </summary>
        private void initTextBox()
        {
            // MaxLength limits only what can be typed or pasted into each box; for example, a
            // copy-count box of 3 digits accepts at most 999.
            Txt_Tel.MaxLength = 80;                                                 // 問い合わせ先　80桁まで
            Txt_Sakuban.MaxLength = 10;                                             // 作番　10桁まで
            Txt_HutanCode.MaxLength = 3;                                            // 負担コード　3桁まで
            Txt_DaishiColor.MaxLength = 10;                                         // 代紙色　10桁まで
            Txt_FeeEtc.MaxLength = 5;                                               // 5桁まで
            Txt_Bikou.MaxLength = 1024;                                             // 備考　1024桁まで
            Txt_BusuAll.MaxLength = 3;                                              // 部数　3桁まで
            Txt_BusuShijisho.MaxLength = 3;                                         // 部数(指示書)　3桁まで
            Txt_BusuBuhinhyoAndShijisho.MaxLength = 3;                              // 部数(部品表+指示書)　3桁まで
            // The issue-count box is limited to 3 characters like the other copy-count boxes.
            Txt_PrintBusu.MaxLength = 3;                                            // 発行部数
        }

        /// <summary>
        /// CheckBox設定
        /// </summary>
        private void initChkbox()
        {
            // 原図タイプ：通常
            header.ORI_KBN = "1";

            // 仕上げ：不要
            header.SHIAGE_FUYO = "1";

            // 代紙：なし
            header.DAISHI = "0";

            // 標準図
            header.HYOJYUNZU = "1";

            // 図番が同じである場合、出力しない
            header.SAME_ZUMEN_OUTPUT = "0";

            // 入出庫：不要
            header.NYUSHUKKO = "0";

            // 返却：不要
            header.HENKYAKU = "0";

            // 日付印
            header.IN_HIDUKE = "1";

            // 再製本サイズA1
            header.SIZE_A1 = "2";

            // 再製本サイズA2
            header.SIZE_A2 = "3";

            // 再製本サイズA3
            header.SIZE_A3 = "3";

            // 再製本サイズA4
            header.SIZE_A4 = "4";
        }

        /// <summary>
        /// 画面コントロールの状態を制御する。
        /// </summary>
        private void initControlStatus()
        {
            // 代紙色をDisabledにする
            Txt_DaishiColor.Enabled = false;

            // 再製本の項目をDisabled
            Chk_CrossSeihon.Enabled = false;
            // The re-binding options, the per-size copy and count boxes, and the completed and
            // remaining counts all start disabled.
            Chk_SebariSeihon.Enabled = false;
            Chk_Manual.Enabled = false;
            Chk_SeihonSizeA1.Enabled = false;
            Chk_SeihonSizeA2.Enabled = false;
            Chk_SeihonSizeA3.Enabled = false;
            Txt_BusuAll_A1.Enabled = false;
            Txt_BusuAll_A2.Enabled = false;
            Txt_BusuAll_A3.Enabled = false;
            Txt_BusuAll_A4.Enabled = false;
            Txt_BusuShijisho_A1.Enabled = false;
            Txt_BusuShijisho_A2.Enabled = false;
            Txt_BusuShijisho_A3.Enabled = false;
            Txt_BusuShijisho_A4.Enabled = false;
            Txt_BusuBuhinhyoAndShijisho_A1.Enabled = false;
            Txt_BusuBuhinhyoAndShijisho_A2.Enabled = false;
            Txt_BusuBuhinhyoAndShijisho_A3.Enabled = false;
            Txt_BusuBuhinhyoAndShijisho_A4.Enabled = false;
            Txt_CountA1.Enabled = false;
            Txt_CountA2.Enabled = false;
            Txt_CountA3.Enabled = false;
            Txt_CountA4.Enabled = false;
            // The completed and remaining counts are display-only here; output reads
            // Txt_RemainBusu.Text to decide whether the request is finished.
            Txt_CompletePrintBusu.Enabled = false;
            Txt_RemainBusu.Enabled = false;
        }

        /// <summary>
        /// ステータス欄の文字列をクリアする。
        /// </summary>
        private void resetStatusTxt()
        {
            // Called at the start of every button click so that a message from an earlier action
            // does not stay on screen.
            StatusMessage = string.Empty;
        }

        #region イベント
        /// <summary>
        /// Pnl_Displayにて、セルを描画したタイミングで発生するイベント。(画面の境界線をつけている)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pnl_Display_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Painting errors are shown through ShowException instead of being thrown out of the
            // paint event.
            try
            {
                // 2、6、8行目の下に境界線をつける。
                // 行数は0から数えている。
                bool blnDrawLine = false;
                // Row numbers start at 0, so the lines fall under the third, seventh and ninth
                // rows of the panel.
                if (e.Row == 2 || e.Row == 6 || e.Row == 8)
                {
                    blnDrawLine = true;
                }

                // Each cell in the chosen row draws its own bottom edge, so together they form one
                // line across the panel.
                if (blnDrawLine)
                {
                    // The line runs from the cell's left edge to its right edge at the bottom of
                    // the cell.
                    e.Graphics.DrawLine(new Pen(Color.Black),
                                        e.CellBounds.Left, e.CellBounds.Bottom,
                                        e.CellBounds.Right, e.CellBounds.Bottom);
                }
            }
            catch (Exception ex)
            {
                // Any exception raised while drawing the line is reported here.
                ShowException(ex);
            }
        }

        /// <summary>
        /// Pnl_SettingInfoにて、セルを描画したタイミングで発生するイベント。(行ごとに背景色を設定する)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pnl_SettingInfo_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            try
            {
                // Rows alternate by parity: row 0 is filled gray, row 1 white, row 2 gray, and so
                // on.
                if (e.Row % 2 == 0)
                {
                    // グレーで塗りつぶす
                    e.Graphics.FillRectangle(Brushes.Gray, e.CellBounds);
                }
                else
                {
                    // 白で塗りつぶす
                    e.Graphics.FillRectangle(Brushes.White, e.CellBounds);
                }
            }
            catch (Exception ex)
            {
                // Fill errors are reported the same way as in the display panel handler.
                ShowException(ex);
            }
        }

        /// <summary>
        /// ボタン押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onButtonClick(object sender, EventArgs e)
        {
            // All buttons share this handler; any exception from the handlers it calls is caught
            // and shown below.
            try
            {
                // 変数：名前の取得
                resetStatusTxt();
                // The cast requires the sender to be a DmsButton; anything else throws and ends up
                // in the catch block.
                DmsButton dmsButton = (DmsButton)sender;
                // Dispatch is by control name; a name with no matching case does nothing.
                switch (dmsButton.Name)
                {
                    // 作成
                    case "Btn_Sakusei":
                        // Runs the create action for the request.
                        sakusei();
                        break;
                    // 印刷
                    case "Btn_Print":
                        // Printing works from the current header, meisai, record id, revision
                        // number and genzuko flag.
                        fnc.print(this, header, meisai, _recordId_CopyRequest, _kaiteiNo, isGenzukoUser);
                        break;
                    // ブレインテック出力（1号機）
                    case "Btn_Output1":
                        // Machine number "1" or "2" is passed on to fnc.getBrainTechInfo to pick
                        // the output settings.
                        output("1");
                        break;
                    // ブレインテック出力（2号機）
                    case "Btn_Output2":
                        // Same output flow as Btn_Output1, sent to machine "2".
                        output("2");
                        break;
                    // 登録
                    case "Btn_Regist":
                        // Registers the request.
                        regist();
                        break;
                    // 部品表チェック
                    case "Btn_Check":
                        // The same check runs with false from output before detail rows are
                        // collected.
                        getBuhinCheckInfo(true);
                        break;
                    // 同一末付図番の削除
                    case "Btn_DelSameSonae":
                        // Removes detail rows with the same attached drawing number.
                        deleteSameSonae();
                        break;
                    // 入出庫登録
                    case "Btn_NyukoRegist":
                        // Registers stock in and out with the argument "R".
                        fnc.registNyuko("R");
                        break;
                    //入出庫確定
                    case "Btn_NyukoConfirm":
                        // Confirms stock in and out.
                        confirmNyuko();
                        break;
                    // 合本依頼
                    case "Btn_CompBookBinding":
                        // Starts a combined binding request.
                        compBookBindingRequest();
                        break;
                    // 流用
                    case "Btn_Ryuyou":
                        // Runs the reuse action.
                        ryuyou();
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors from every button action end up here.
                ShowException(ex);
            }
        }


        /// <summary>
        /// Sends the request to a BrainTech machine, following one of two paths chosen by the
        /// Suetsuke checkbox.
        /// </summary>
        private void output(string machineNo) {

            // Writes the target machine to the console only.
            Console.WriteLine("ブレインテック出力 - 対象：{0}", machineNo);

            // The active sheet is read later for each row's PRINT checkbox.
            SheetView sheet = Spr_Detail.ActiveSheet;
            // The checkbox is read once, so the same path is used for checking, file collection
            // and output.
            bool isSuetsuke = Chk_Suetsuke.Checked;

            // 末付
            if (isSuetsuke) {
                // 末付ブレインテック出力条件のチェック
                if (!checkSuetsuke()) return;

            }

            // 表紙出力フラグ
            bool bHyoshiOutputFlg = header.HYOSHI_FLG == "1";

            // isOutputYes decides whether this run raises the completed counts; it turns false in
            // COMPLETED mode or when the user agrees to go on with unchecked rows.
            bool isOutputYes = true;
            // 発行する部数を計算する。
            fnc.checkPrintBusu(header, gamenMode);

            // In COMPLETED mode files are still sent, but counts are not changed.
            if (gamenMode == CopyRequestCommonFunc.MODE.COMPLETED)
            {
                // 完了済みの場合は部数を更新しない
                isOutputYes = false;
            }

            // ブレインテック出力情報の取得
            Dictionary<string, string> kigen = fnc.getBrainTechInfo(this, machineNo, _recordId_CopyRequest);
            // A null result ends output here, before the temporary folder is created and before
            // the try, so no cleanup is needed.
            if (kigen == null) return;

            // 展開先の設定
            string strOutputFile = DrawingManagementCommon.Data.SystemVariable.PrivateDataFileFolder +
                                    Path.DirectorySeparatorChar +
                                   UserInfo.GetInstance().UserId +
                                    Path.DirectorySeparatorChar +
                                   "BrainTech" + Path.DirectorySeparatorChar;
            // The folder is built as PrivateDataFileFolder, then UserId, then BrainTech, then
            // Origin; CreateDirectory also creates the missing parent folders.
            if (!Directory.Exists(strOutputFile + "Origin" + Path.DirectorySeparatorChar))
            {
                Directory.CreateDirectory(strOutputFile + "Origin" + Path.DirectorySeparatorChar);
            }

            // Every path after this point, including early returns, goes through the finally
            // block, which removes the temporary folder and calls addIndentZubanAllRow on meisai.
            try
            {
                // delIndentZubanAllRow is applied to meisai before any output, and the finally
                // block pairs it with addIndentZubanAllRow.
                fnc.delIndentZubanAllRow(meisai);
                // ブレインテック出力
                if (isSuetsuke)
                {
                    // 一時フォルダに表紙・裏表紙PDFを格納
                    if (bHyoshiOutputFlg)
                    {
                        // The front cover and back cover PDFs are gathered only when HYOSHI_FLG is
                        // "1"; if either fails, output stops.
                        if (!getPrintInfo(strOutputFile, "Hyoshi")) return;
                        if (!getPrintInfo(strOutputFile, "UraByoshi")) return;
                    }
                    // 一時フォルダに末付指示書PDFを格納
                    if (!getPrintInfo(strOutputFile, "Suetsuke")) return;

                    // 末付ブレインテック出力
                    if (doOutputSuetsuke(header, kigen, strOutputFile, bHyoshiOutputFlg, isOutputYes))
                    {
                        // Counts are updated only when the Suetsuke output succeeded and
                        // isOutputYes is still true.
                        if (isOutputYes)
                        {

                            // 部数済み部分の更新
                            fnc.updateBusuZumi(header);

                            // 完了確認
                            if ("0" == Txt_RemainBusu.Text)
                            {
                                // 依頼状態：登録完了済みに変更
                                header.IRAI_STATUS = "4";

                                // 登録ボタンを活性にし、出力関連ボタンを非活性にする
                                Btn_Regist.Enabled = true;
                                // Once the remaining count shows exactly "0", status becomes "4",
                                // only Btn_Regist stays usable and the output buttons are turned
                                // off.
                                Btn_Output1.Enabled = false;
                                Btn_Output2.Enabled = false;
                                Btn_CompBookBinding.Enabled = false;

                                // 発行部数関連・現図庫に関するテキストボックス・ラベルを非活性にする
                                Lbl_PrintBusu.Enabled = false;
                                // The issue-count and genzuko-related fields are disabled so the
                                // finished request cannot be sent again.
                                Txt_PrintBusu.Enabled = false;
                                Lbl_GenzukoKomoku.Enabled = false;
                                Lbl_CompletePrintBusu.Enabled = false;
                                Txt_CompletePrintBusu.Enabled = false;
                                Lbl_RemainBusu.Enabled = false;
                                Txt_RemainBusu.Enabled = false;

                                // Registration follows only if the user answers Yes; otherwise the
                                // changed status stays in header until it is registered later.
                                if (DialogResult.Yes == DMSMessageBox.ShowMessage("QS0006"
                                                                           , DmsLanguage.GetText(LabelId.Label187)
                                                                           , DmsLanguage.GetText(LabelId.Label199)))
                                {
                                    // 登録処理を行う
                                    regist();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // 部品表チェック
                    if (getBuhinCheckInfo(false))
                    {
                        fnc.delIndentZubanAllRow(meisai);
                        // 出力対象の明細情報のみを取得し、出力する。
                        List<CopyRequestMeisaiInfo> listMeisai = new List<CopyRequestMeisaiInfo>();
                        // Row idx of meisai is read with row idx of the sheet, so the two must
                        // stay in the same order. A row is sent when its SHORI_KBN is 出力する and its
                        // PRINT box is ticked. For a コピー依頼 request with status not "4", the first
                        // 出力する row left unticked asks QP0012: No ends output, and Yes sets
                        // isOutputYes to false, which also stops any further prompts.
                        for (int idx = 0; idx < meisai.Count; idx++)
                        {
                            CopyRequestMeisaiInfo info = new CopyRequestMeisaiInfo();
                            info = meisai[idx];

                            if ("出力する".Equals(info.SHORI_KBN))
                            {
                                // The PRINT cell value is cast straight to bool, which depends on
                                // the checkbox cell type set in initSpread.
                                if ((bool)sheet.Cells[idx, colIdxList[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.PRINT.ToString()]].Value)
                                {
                                    // Only rows in this list get files collected and are passed to
                                    // doOutput.
                                    listMeisai.Add(info);
                                }
                            }

                            // コピー依頼で出力対象外にした明細がある場合の確認
                            if (!"4".Equals(header.IRAI_STATUS) &&
                                "コピー依頼".Equals(header.REQUEST_KBN) &&
                                isOutputYes &&
                                "出力する".Equals(info.SHORI_KBN) &&
                                false.Equals((bool)sheet.Cells[idx, colIdxList[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.PRINT.ToString()]].Value))
                            {
                                // はいを押すと、そのまま行う。
                                if (DMSMessageBox.ShowMessage("QP0012") == DialogResult.No) { return; }

                                // 今回の部数は増やさない
                                isOutputYes = false;
                            }

                        }

                        // 出力対象のファイルを取得する。
                        foreach (CopyRequestMeisaiInfo meisaiInfo in listMeisai)
                        {
                            // ファイルの取得
                            // エラー表示は中でしている。
                            if (!fnc.getOutputFile(this, meisaiInfo, strOutputFile)) { return; }

                        }

                        // Cover PDFs are added after the detail files, under the same HYOSHI_FLG
                        // rule as the Suetsuke path.
                        if (bHyoshiOutputFlg)
                        {
                            // 一時フォルダに表紙・裏表紙PDFを格納
                            if (!getPrintInfo(strOutputFile, "Hyoshi")) return;
                            if (!getPrintInfo(strOutputFile, "UraByoshi")) return;
                        }

                        // BrainTechフォルダを作成
                        string strBTPath = kigen["PATH"];

                        // kigen must contain a PATH entry; the BrainTech destination folder is
                        // created if it does not exist.
                        if (!Directory.Exists(strBTPath + Path.DirectorySeparatorChar))
                        {
                            Directory.CreateDirectory(strBTPath + Path.DirectorySeparatorChar);
                        }

                        // ブレインテック出力
                        if (fnc.doOutput(header, listMeisai, kigen, strOutputFile, isOutputYes))
                        {
                            // As in the Suetsuke path, counts change only after a successful
                            // doOutput with isOutputYes still true.
                            if (isOutputYes)
                            {

                                // 部数済み部分の更新
                                fnc.updateBusuZumi(header);

                                // 完了確認
                                if ("0" == Txt_RemainBusu.Text)
                                {
                                    // 依頼状態：登録完了済みに変更
                                    header.IRAI_STATUS = "4";

                                    // 登録ボタンを活性にし、出力関連ボタンを非活性にする
                                    Btn_Regist.Enabled = true;
                                    // Reaching a remaining count of "0" closes the request the
                                    // same way as the Suetsuke path.
                                    Btn_Output1.Enabled = false;
                                    Btn_Output2.Enabled = false;
                                    Btn_CompBookBinding.Enabled = false;

                                    // 発行部数関連・現図庫に関するテキストボックス・ラベルを非活性にする
                                    Lbl_PrintBusu.Enabled = false;
                                    // The issue-count and genzuko-related controls are disabled
                                    // here as well.
                                    Txt_PrintBusu.Enabled = false;
                                    Lbl_GenzukoKomoku.Enabled = false;
                                    Lbl_CompletePrintBusu.Enabled = false;
                                    Txt_CompletePrintBusu.Enabled = false;
                                    Lbl_RemainBusu.Enabled = false;
                                    Txt_RemainBusu.Enabled = false;

                                    // The registration prompt is offered only once the request has
                                    // just reached status "4".
                                    if (DialogResult.Yes == DMSMessageBox.ShowMessage("QS0006"
                                                                               , DmsLanguage.GetText(LabelId.Label187)
                                                                               , DmsLanguage.GetText(LabelId.Label199)))
                                    {
                                        // 登録処理を行う
                                        regist();
                                    }


                                }

                            }
                        }
                    }
                }
            }
            finally
            {
                // The whole BrainTech temporary folder, including Origin and the gathered PDFs, is
                // deleted recursively on success, on an early return and on an exception.
                Directory.Delete(strOutputFile, true);
                // addIndentZubanAllRow is the counterpart of the delIndentZubanAllRow call before
                // output.
                fnc.addIndentZubanAllRow(meisai);
            }        
        }
        #endregion
    }
}
