/*
 * Fills the instruction-sheet screen from a user-chosen CSV or Excel file, and handles a few
 * header display and input events. The CSV import reads rows at fixed positions: the first line
 * goes to encoding and delimiter detection, header rows fill text boxes and check boxes, detail
 * rows fill a work DataTable until a marker row, and the line after that fills the special-notes
 * box. The Excel import checks the first sheet's shape and hands it to ImportShijishoSenIgai. Both
 * imports then run the same post-processing in order: zuban attributes for each spread row,
 * ChangeValue, background-colour suppression, spread lock, error-colour reset and the delete-row
 * button check. Each handler reports exceptions through DmsSendException.doAsync, and the imports
 * restore the cursor in finally.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Validation;
using DrawingManagementCommon.Error;
using System.IO;
using DrawingManagementCommon.FormControl;
using ExcelDataReader;
using DrawingManagementParking.Common;
using FarPoint.Win.Spread;
using DrawingManagementParking.Const;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 指示書画面
    /// </summary>
    public partial class GP0002_Shijisho : DmsBaseForm
    {
        #region メソッド

        /// <summary>
        /// 指示書取込みボタン押下時イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private async void Btn_ShijishoCsv_Click(object sender, EventArgs e)
        {
            // Any exception in reading or mapping, including an index past the end of a short row,
            // ends up in the catch below, so the screen may be left partly filled.
            try
            {
                //ファイルダイアログオープン
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.InitialDirectory = "";
                ofd.Filter =
                        "CSVファイル|*.csv";
                ofd.Title = "csvファイルを選択してください";

                // Nothing is read or changed when the dialog is cancelled.
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    //処理中メッセージを空に
                    this.StatusMessage = string.Empty;

                    //砂時計を表示
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                    // Filled by JudgeEndode; if it returns false the handler returns before the
                    // file is opened, and the finally block still restores the cursor.
                    Encoding enc;

                    //エンコード判別処理(処理中にfalse返却でメソッドを抜ける)
                    if (!this.JudgeEndode(ofd.FileName, out enc)) return;
                    // FileShare.ReadWrite lets the file be read while another process still has it
                    // open for writing.
                    using (FileStream fileStream = File.Open(ofd.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        // The reader is created with the detected encoding, and every following
                        // ReadLine depends on the row layout; if the file ends early ReadLine
                        // returns null and the next call on it throws.
                        StreamReader streamReader = new StreamReader(fileStream, enc);

                        // The first line is read here and passed, with the reader, to
                        // JudgeSplitChar, which picks the delimiter used by splitLine from here
                        // on.
                        string readLine = streamReader.ReadLine();

                        string splitChar = string.Empty;
                        //区切り文字判別処理(処理中にfalse返却でメソッドを抜ける)
                        if (!this.JudgeSplitChar(streamReader ,readLine, out splitChar)) return;

                        //編集依頼書番号
                        string[] lineBuffer = splitLine(streamReader.ReadLine(), splitChar);
                        // Only the first column of this row is used; the second and third
                        // related-number boxes are cleared so values from an earlier load do not
                        // remain.
                        this.Txt_KanrenShijishoNo1.Text = lineBuffer[0];
                        this.Txt_KanrenShijishoNo2.Text = string.Empty;
                        this.Txt_KanrenShijishoNo3.Text = string.Empty;

                        //　　空行
                        string[] emptyBuffer;
                        // Separator row read only to move the reader forward; its content is not
                        // used.
                        emptyBuffer = streamReader.ReadLine().Split(',');

                        //品名　　頁数　　社内図番　　取引先　　図面区分　　変更
                        string[] itemValueBuffer;
                        // Item row consumed to keep the row position; none of its values are
                        // copied to the screen.
                        itemValueBuffer = streamReader.ReadLine().Split(',');

                        //在製品:申立課所　　在製品:申立課所　　出図不要区分　　間違い区分
                        lineBuffer = splitLine(streamReader.ReadLine(), splitChar);
                        // Columns 2 to 4 of this row are not mapped; the row must have at least 12
                        // columns because indexes up to 11 are read.
                        this.Txt_HakkoName.Text = lineBuffer[0];
                        this.Txt_HakkoRiyu.Text = lineBuffer[1];
                        this.Txt_Jisshi.Text = lineBuffer[5];
                        this.Cmb_BadCode.Text = lineBuffer[6];

                        //部品表番号　　　　　　　　　　　　　　　　　　　　　　　　　　　　 備考2
                        this.Txt_BuhinhyoNo.Text = lineBuffer[7];
                        this.Txt_Biko.Text = lineBuffer[8];

                        //希望納期
                        if (InspectionDateTimeFormat(lineBuffer[9], DATE_FORMAT) == null)
                        {
                            this.Date_KiboNoki.Text = lineBuffer[9];
                        }
                        else
                        {
                            this.Date_KiboNoki.Value = InspectionDateTimeFormat(lineBuffer[9], DATE_FORMAT);
                        }

                        //メール配信
                        if ("0".Equals(lineBuffer[10].ToString()))
                        {
                            this.Chk_MaileHaishin.Checked = false;
                        }
                        else
                        {
                            this.Chk_MaileHaishin.Checked = true;
                        }

                        this.Cmb_MailHaishinGroup.Text = lineBuffer[11];

                        //　　空行 空行 空行
                        emptyBuffer = streamReader.ReadLine().Split(',');
                        emptyBuffer = streamReader.ReadLine().Split(',');
                        emptyBuffer = streamReader.ReadLine().Split(',');

                        //原図提出済
                        lineBuffer = splitLine(streamReader.ReadLine(), splitChar);
                        // The four status flags come from columns 0 to 3 and are converted by
                        // ConversionFlgValue.
                        this.Chk_GenzuTeiseiSumi.Checked = this.ConversionFlgValue(lineBuffer[0]);
                        this.Chk_GenzuTeiseiMi.Checked = this.ConversionFlgValue(lineBuffer[1]);
                        this.Chk_GenzuTeiseiFuyo.Checked = this.ConversionFlgValue(lineBuffer[2]);
                        this.Chk_GenzuTeiseiHikaeSumi.Checked = this.ConversionFlgValue(lineBuffer[3]);

                        //　　空行 空行 空行　空行
                        emptyBuffer = streamReader.ReadLine().Split(',');
                        emptyBuffer = streamReader.ReadLine().Split(',');
                        emptyBuffer = streamReader.ReadLine().Split(',');
                        emptyBuffer = streamReader.ReadLine().Split(',');

                        //D（加）    C（計）    B（引）
                        lineBuffer = splitLine(streamReader.ReadLine(), splitChar);
                        // Each count is passed through InspectionNumberFormat with false before it
                        // is shown; A comes from the fourth column of the same row.
                        this.Txt_DaisuD.Text = this.InspectionNumberFormat(lineBuffer[0], false);
                        this.Txt_DaisuC.Text = this.InspectionNumberFormat(lineBuffer[1], false);
                        this.Txt_DaisuB.Text = this.InspectionNumberFormat(lineBuffer[2], false);
                        this.Txt_DaisuA.Text = this.InspectionNumberFormat(lineBuffer[3], false);

                        //　　空行 空行 空行
                        emptyBuffer = streamReader.ReadLine().Split(',');
                        emptyBuffer = streamReader.ReadLine().Split(',');
                        emptyBuffer = streamReader.ReadLine().Split(',');

                        //配布数：引合書     配付数：構想    配付数：製作      配付数：購買
                        lineBuffer = splitLine(streamReader.ReadLine(), splitChar);
                        // One row supplies all seven distribution counts, columns 0 to 6.
                        Txt_HaifuHikae.Text = this.InspectionNumberFormat(lineBuffer[0], false);
                        Txt_HaifuKomu.Text = this.InspectionNumberFormat(lineBuffer[1], false);
                        Txt_HaifuSeisaku.Text = this.InspectionNumberFormat(lineBuffer[2], false);
                        Txt_HaifuHinshou.Text = this.InspectionNumberFormat(lineBuffer[3], false);

                        //配付数：資材   配付数：サービス   配信数：SAP
                        Txt_HaifuShizai.Text = this.InspectionNumberFormat(lineBuffer[4], false);
                        Txt_HaifuService.Text = this.InspectionNumberFormat(lineBuffer[5], false);
                        Txt_HaifuSap.Text = this.InspectionNumberFormat(lineBuffer[6], false);

                        //　　空行 空行 空行　空行
                        emptyBuffer = streamReader.ReadLine().Split(',');
                        emptyBuffer = streamReader.ReadLine().Split(',');
                        emptyBuffer = streamReader.ReadLine().Split(',');
                        emptyBuffer = streamReader.ReadLine().Split(',');

                        //指示書明細
                        //D    C    B    A    記号    図番   改訂版数   作　　業      図　名   材　　質  型 式  備　考
                        System.Data.DataTable dtb = new System.Data.DataTable();
                        // ComplementMeisaiTable prepares the columns that the rows below are
                        // written to by name.
                        ComplementMeisaiTable(dtb);

                        // Counts only rows actually added, so the screen sort number stays
                        // gap-free; with an initial value of N the third kept row gets N + 2.
                        int intCount = 0;
                        string strBuffer = "";
                        // The loop ends on the 【特記事項】 marker in the first column or on a row
                        // judged empty; a file with neither reaches its end and throws on the null
                        // line.
                        while (!"【特記事項】".Equals(strBuffer))
                        {
                            lineBuffer = splitLine(streamReader.ReadLine(), splitChar);
                            strBuffer = lineBuffer[0];
                            if ("【特記事項】".Equals(strBuffer))
                            {
                                //「特記事項」の行まで読んだので終了
                                break;
                            }
                            // Rows flagged "1" in column 12 are skipped before a row is built, so
                            // they use up neither a detail number nor a sort number; every detail
                            // row needs at least 17 columns.
                            if (lineBuffer[12].Equals("1"))
                            {
                                //削除行の為、読み飛ばし
                                continue;
                            }

                            //ワークテーブルに１行AddNEW
                            DataRow drNew = dtb.NewRow();

                            //work01
                            drNew[TBW_SHIJISHO_MEISAI.RECORD_ID.ToString()] = this.recordIdShijishoHeader;
                            //work02
                            drNew[TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] =
                                this.GetMaxValue(
                                    dtb,
                                    null,
                                    TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()) + 1;
                            //work03
                            drNew[TBW_SHIJISHO_MEISAI.D.ToString()] = lineBuffer[0];
                            //work04
                            drNew[TBW_SHIJISHO_MEISAI.C.ToString()] = lineBuffer[1];
                            //work05
                            drNew[TBW_SHIJISHO_MEISAI.B.ToString()] = lineBuffer[2];
                            //work06
                            drNew[TBW_SHIJISHO_MEISAI.A.ToString()] = lineBuffer[3];
                            //work07
                            drNew[TBW_SHIJISHO_MEISAI.CODE.ToString()] = lineBuffer[4];
                            //work08
                            drNew[TBW_SHIJISHO_MEISAI.ZUBAN.ToString()] = lineBuffer[5];
                            //work09
                            drNew[TBW_SHIJISHO_MEISAI.KAITEI_NO.ToString()] = lineBuffer[6];
                            //work10
                            drNew[TBW_SHIJISHO_MEISAI.SAGYO.ToString()] = lineBuffer[7];
                            //work11
                            drNew[TBW_SHIJISHO_MEISAI.HINMEI.ToString()] = lineBuffer[8];
                            //work14
                            drNew[TBW_SHIJISHO_MEISAI.ZAISHITSU.ToString()] = lineBuffer[9];
                            //work12
                            drNew[TBW_SHIJISHO_MEISAI.KATASHIKI.ToString()] = lineBuffer[10];
                            //work13
                            drNew[TBW_SHIJISHO_MEISAI.BIKO.ToString()] = lineBuffer[11];
                            //work15
                            drNew[TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString()] = lineBuffer[12];
                            //work16
                            drNew[TBW_SHIJISHO_MEISAI.ROW_ADD_FLG.ToString()] = lineBuffer[13];
                            //work17
                            drNew[TBW_SHIJISHO_MEISAI.SOZAI.ToString()] = lineBuffer[14];
                            
                            //work18
                            drNew[TBW_SHIJISHO_MEISAI.SIAGE.ToString()] = lineBuffer[15];

                            //work19
                            drNew[TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString()] = lineBuffer[16];

                            //work20
                            drNew[SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()] = intCount + SORT_NO_GAMEN_INIT_VALUE;

                            // The check runs after the key and sort columns are set; when it ends
                            // the loop, the line read after the loop is the one following that
                            // row, not the marker row.
                            if (this.IsEmpty(drNew))
                            {
                                // 読み込んだCSVの途中に空行があればそこで処理を抜ける
                                break;
                            }

                            // Only rows that passed both checks are added and counted.
                            dtb.Rows.Add(drNew);

                            intCount = intCount + 1;
                            lineBuffer = null;
                            drNew = null;
                        }
                        //最終行
                        lineBuffer = splitLine(streamReader.ReadLine(), splitChar);
                        // Special notes are taken from the first column of the line after the
                        // marker.
                        this.Txt_Tokki.Text = lineBuffer[0];


                        //指示書明細スプレッドに設定
                        this.Spr_ShijishoMeisai.DataSource = dtb;

                        //図番をもとに図番属性を設定する
                        for (int i = 0; i < this.Spr_ShijishoMeisai.ActiveSheet.RowCount; i++)
                        {
                            // Attributes are looked up per bound row, so this must run after the
                            // data source is set.
                            this.SetZubanZokuseiInfo(i, true);
                        }

                        // Called after attributes are set and before the spread is coloured and
                        // locked.
                        this.ChangeValue();

                        //スプレッドの更新による背景色の黄色化を抑制する
                        this.ChangeBackColorMaisaiSpread();

                        //読み込んだ状態のままにするため、入力不可にする
                        this.EnabledShijishoMaisaiSpread(false);

                        //initialに前回の確認エラーの色の着色が残っているのを防止
                        Validator.ResetErrorColor(this);

                        //行削除ボタン押下可不可
                        this.EnableJudgeBtn_DelLastRow();

                        //処理完了メッセージを表示
                        DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.lbl_Success_ImportCsv));
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is reported with the current user ID and this form's name; no
                // message box is shown here.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
            finally
            {
                //砂時計からデフォルトのカーソルに戻す
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// 指示書盛込みボタン押下時イベント
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private async void Btn_ShijishoExcel_Click(object sender, EventArgs e)
        {
            // As with the CSV import, any failure while reading or mapping is reported in the
            // catch and the cursor is restored in finally.
            try
            {
                //ファイルダイアログオープン
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.InitialDirectory = "";
                ofd.Filter =
                "Excelブック(*.xls;*.xlsx)|*.xls;*.xlsx";
                ofd.Title = "指示書ファイルを選択してください";

                // Cancelling the dialog leaves the screen unchanged.
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    //処理中メッセージを空に
                    this.StatusMessage = string.Empty;

                    //砂時計を表示
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;



                    //Excel読込み
                    System.Data.DataSet dsBuffer = null;

                    // FileShare.ReadWrite allows reading a workbook another process still has
                    // open.
                    using (var strm = File.Open(ofd.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        // ExcelDataReader chooses the reader from the file content, and AsDataSet
                        // loads every sheet into memory; the reader and stream are closed before
                        // the table is used.
                        using (var excelReader = ExcelReaderFactory.CreateReader(strm))
                        {
                            dsBuffer = excelReader.AsDataSet();
                        }
                    }

                    // Only the first sheet is used; any others are ignored.
                    System.Data.DataTable dtbBuffer = null;

                    //テーブル１枚目取得
                    dtbBuffer = dsBuffer.Tables[0];

                    // At least four columns and nine rows are required so that the format check
                    // below can read cell D9 without an index error.
                    if (dtbBuffer.Columns.Count < 4)
                    {
                        DMSMessageBox.ShowMessage("ES0020", DmsLanguage.GetText(LabelId.lbl_ShijishoExcelFile));
                        return;
                    }

                    // Same error message as the column check, so the user cannot tell which size
                    // test failed.
                    if (dtbBuffer.Rows.Count < 9)
                    {
                        DMSMessageBox.ShowMessage("ES0020", DmsLanguage.GetText(LabelId.lbl_ShijishoExcelFile));
                        return;
                    }

                    //フォーマットかどうか見極めるため、D9:No.表記にしている
                    string strBuffer = dtbBuffer.Rows[8].ItemArray[3].ToString();
                    // The file counts as a supported format only when D9, row index 8 and column
                    // index 3, holds exactly "No.".
                    if (strBuffer.Equals("No."))
                    {
                        //処理呼出し(選択されたExcel識別用Noによって別れるので拡張しても大丈夫な様に実装)
                        this.ImportShijishoSenIgai(dtbBuffer);
                    }
                    else
                    {
                        // Any other text in D9 stops the import before the spread is touched.
                        DMSMessageBox.ShowMessage("ES0020", DmsLanguage.GetText(LabelId.lbl_ShijishoExcelFile));
                        return;
                    }

                    //図番をもとに図番属性を設定する
                    for (int i = 0; i < this.Spr_ShijishoMeisai.ActiveSheet.RowCount; i++)
                    {
                        // Runs over the rows that ImportShijishoSenIgai put into the spread.
                        this.SetZubanZokuseiInfo(i, true);
                    }

                    // Same post-processing order as the CSV import.
                    this.ChangeValue();

                    //ハードに合わせて取込む為、本システムで既に固定している値を
                    //取込後の画面で表示するように変更
                    this.Cmb_MailHaishinGroup.SelectedIndex = 0;

                    //スプレッドの更新による背景色の黄色化を抑制する
                    this.ChangeBackColorMaisaiSpread();

                    //読み込んだ状態のままにするため、入力不可にする
                    this.EnabledShijishoMaisaiSpread(false);

                    //initialに前回の確認エラーの色の着色が残っているのを防止
                    Validator.ResetErrorColor(this);

                    //行削除ボタン押下可不可
                    this.EnableJudgeBtn_DelLastRow();

                    //処理完了メッセージを表示
                    DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.lbl_Success_ImportExcel));

                }
            }
            catch (Exception ex)
            {
                // Same exception reporting as the CSV import.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
            finally
            {
                //砂時計からデフォルトのカーソルに戻す
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// 指示書表示ボタンクリック
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private async void Btn_Shijisho_Click(object sender, EventArgs e)
        {
            // The current icon serves as the toggle state: the plus image means the header group
            // is hidden.
            try
            {
                // Comparison is by image reference, so it works only while the icon is always set
                // to one of these two image objects.
                if (this.ImgShijishoHeader.Image == this.ImgPlus)
                {
                    this.Grp_ShijishoHeader.Visible = true;
                    // The model label and box are shown only while the header group is hidden, and
                    // hidden while it is open.
                    this.Lbl_View_Katashiki.Visible = false;
                    this.Txt_View_Katashiki.Visible = false;
                    this.ImgShijishoHeader.Image = this.ImgMinus;
                }
                else
                {
                    this.Grp_ShijishoHeader.Visible = false;
                    this.Lbl_View_Katashiki.Visible = true;
                    this.Txt_View_Katashiki.Visible = true;
                    this.ImgShijishoHeader.Image = this.ImgPlus;
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 製作オーダー表示ボタンクリック
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private async void Btn_SeisakuOrder_Click(object sender, EventArgs e)
        {
            // Same plus/minus toggle as the header button, for the production-order group.
            try
            {
                if (this.ImgSeisakuOrder.Image == this.ImgPlus)
                {
                    this.Grp_SeisakuOrder.Visible = true;
                    this.ImgSeisakuOrder.Image = this.ImgMinus;
                }
                else
                {
                    this.Grp_SeisakuOrder.Visible = false;
                    this.ImgSeisakuOrder.Image = this.ImgPlus;
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// コントロールイベント(共通)：作番に入力値が入った際、値を大文字に自動変換する
        /// </summary>
        /// <param name="sender">アクション起因元のコントロール情報が設定されているオブジェクト</param>
        /// <param name="e">イベント情報を管理するインスタンス</param>
        private async void Ctrl_Zuban_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Always works on Txt_Sakuban whatever the sender is; the caret position is saved
                // because assigning Text resets it, and restoring it lets typing continue in
                // place.
                int selStart = this.Txt_Sakuban.SelectionStart;
                this.Txt_Sakuban.Text = this.Txt_Sakuban.Text.ToUpper();
                this.Txt_Sakuban.SelectionStart = selStart;
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// コントロールイベント(共通)：不具合コードに入力値が入った際、値を大文字に自動変換する
        /// </summary>
        /// <param name="sender">アクション起因元のコントロール情報が設定されているオブジェクト</param>
        /// <param name="e">イベント情報を管理するインスタンス</param>
        private async void Cmb_BadCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same uppercase conversion as Txt_Sakuban, keeping the caret where the user was
                // typing.
                int selStart = this.Cmb_BadCode.SelectionStart;
                this.Cmb_BadCode.Text = this.Cmb_BadCode.Text.ToUpper();
                this.Cmb_BadCode.SelectionStart = selStart;
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        #endregion
    }
}
