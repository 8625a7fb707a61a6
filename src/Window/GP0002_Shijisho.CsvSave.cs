/*
 * Exports the instruction-sheet form to a CSV file the user picks when the CSV save button is
 * clicked. The export is a fixed sequence of rows: bracketed label rows, each followed by a row of
 * values from the form's controls, with blank separator rows in between. It then writes the detail
 * grid's rows in on-screen sort order and ends with the special-notes text. Each row goes through
 * CreateNewLineCsvFormat, and any exception is passed to DmsSendException for reporting instead of
 * reaching the caller.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementParking.Const;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    public partial class GP0002_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// CSV保存ボタン押下時
        /// </summary>
        private async void CsvFileHozonButton_Click(object sender, EventArgs e)
        {
            // The try covers the dialog, file creation and every write, so a failure at any point
            // goes to the catch below.
            try
            {
                // 編集情報の設定
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.FileName = string.Empty;
                sfd.Filter = "CSVファイル|*.csv";
                sfd.Title = "保存先のファイルを選択してください";
                // The suggested name is built from the instruction number label. For example,
                // "123" gives "Synchro_123.csv". This replaces the empty name set just above.
                sfd.FileName = "Synchro_" + this.Lbl_ShijishoNo.Text + ".csv";

                // If the user cancels, nothing is opened or written and no message is shown.
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // ファイルを開く
                    using (StreamWriter writer = new StreamWriter(sfd.FileName, false, Encoding.UTF8))
                    {
                        // Every row is built in a fresh list and handed to CreateNewLineCsvFormat.
                        // An empty list produces the separator rows.
                        List<object> csvDatas = new List<object>();
                        csvDatas = new List<object>();
                        csvDatas.Add("指示書CSVデータ");
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));
                        csvDatas = new List<object>();
                        // The five labels here must stay in the same order as the five values
                        // written in the next row, because readers of the file can only pair them
                        // by position.
                        csvDatas.Add("【指示書番号】");
                        csvDatas.Add("【製品区分】");
                        csvDatas.Add("【文書種類】");
                        csvDatas.Add("【作番】");
                        csvDatas.Add("【孫番】");
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));
                        csvDatas = new List<object>();
                        csvDatas.Add(this.Lbl_ShijishoNo.Text);
                        csvDatas.Add(this.Cmb_SeihinKbn.Text);
                        csvDatas.Add(this.Cmb_Bunsho.Text);
                        csvDatas.Add(this.Txt_Sakuban.Text);
                        csvDatas.Add(this.Txt_Magoban.Text);
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));

                        // 空行
                        csvDatas = new List<object>();
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));

                        // 2行目
                        csvDatas = new List<object>();
                        // These are twelve heading columns. The value row below must add exactly
                        // twelve items in the same order.
                        csvDatas.Add("【発行者】");
                        csvDatas.Add("【発行理由】");
                        csvDatas.Add("【関連指示書No1】");
                        csvDatas.Add("【関連指示書No2】");
                        csvDatas.Add("【関連指示書No3】");
                        csvDatas.Add("【空港名】");
                        csvDatas.Add("【不良コード】");
                        csvDatas.Add("【部品表番号】");
                        csvDatas.Add("【備考】");
                        csvDatas.Add("【希望納期】");
                        csvDatas.Add("【手配指示メール配信】");
                        csvDatas.Add("【メール配信グループ】");
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));

                        // 3行目
                        csvDatas = new List<object>();
                        // These values match the twelve headings above by position only. For
                        // example, the seventh value is the bad-code combo's text and sits under
                        // 【不良コード】.
                        csvDatas.Add(this.Txt_HakkoName.Text);
                        csvDatas.Add(this.Txt_HakkoRiyu.Text);
                        csvDatas.Add(this.Txt_KanrenShijishoNo1.Text);
                        csvDatas.Add(this.Txt_KanrenShijishoNo2.Text);
                        csvDatas.Add(this.Txt_KanrenShijishoNo3.Text);
                        csvDatas.Add(this.Txt_Jisshi.Text);
                        csvDatas.Add(this.Cmb_BadCode.Text);
                        csvDatas.Add(this.Txt_BuhinhyoNo.Text);
                        csvDatas.Add(this.Txt_Biko.Text);
                        csvDatas.Add(this.Date_KiboNoki.Text);
                        // This adds the check box's bool state, not text. Its CSV form is whatever
                        // CreateNewLineCsvFormat produces for a bool.
                        csvDatas.Add(this.Chk_MaileHaishin.Checked);
                        csvDatas.Add(this.Cmb_MailHaishinGroup.Text);
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));

                        // 空行
                        csvDatas = new List<object>();
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));

                        // 3行目
                        csvDatas = new List<object>();
                        csvDatas.Add("【原図訂正】");
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));

                        // 4行目
                        csvDatas = new List<object>();
                        // These are the four original-drawing-correction status headings. The bool
                        // row below follows the same order.
                        csvDatas.Add("【済】");  // 済
                        csvDatas.Add("【未済】");  // 未済
                        csvDatas.Add("【不要】");  // 不要
                        csvDatas.Add("【控済】");  // 控済
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));

                        // 5行目
                        csvDatas = new List<object>();
                        // Each check box is written on its own, so the row shows all four states
                        // even when several are checked.
                        csvDatas.Add(this.Chk_GenzuTeiseiSumi.Checked);  // 済
                        csvDatas.Add(this.Chk_GenzuTeiseiMi.Checked);  // 未済
                        csvDatas.Add(this.Chk_GenzuTeiseiFuyo.Checked);  // 不要
                        csvDatas.Add(this.Chk_GenzuTeiseiHikaeSumi.Checked);  // 控済
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));

                        // 空行
                        csvDatas = new List<object>();
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));

                        // 空行
                        csvDatas = new List<object>();
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));

                        csvDatas = new List<object>();
                        csvDatas.Add("【台数】");
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));

                        // 台数の行
                        csvDatas = new List<object>();
                        // The quantity headings run D, C, B, A. The text boxes in the next row
                        // follow the same reversed order.
                        csvDatas.Add("【D】");
                        csvDatas.Add("【C】");
                        csvDatas.Add("【B】");
                        csvDatas.Add("【A】");
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));
                        csvDatas = new List<object>();
                        csvDatas.Add(this.Txt_DaisuD.Text);
                        csvDatas.Add(this.Txt_DaisuC.Text);
                        csvDatas.Add(this.Txt_DaisuB.Text);
                        csvDatas.Add(this.Txt_DaisuA.Text);
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));

                        // 空行
                        csvDatas = new List<object>();
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));

                        csvDatas = new List<object>();
                        csvDatas.Add("【配布先】");
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));

                        // 配布先の行
                        csvDatas = new List<object>();
                        // These are seven distribution headings. The seven text boxes below must
                        // keep this order.
                        csvDatas.Add("【(控)】");
                        csvDatas.Add("【工務】");
                        csvDatas.Add("【制作】");
                        csvDatas.Add("【品証】");
                        csvDatas.Add("【資材】");
                        csvDatas.Add("【サービス】");
                        csvDatas.Add("【SAP】");
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));
                        csvDatas = new List<object>();
                        csvDatas.Add(this.Txt_HaifuHikae.Text);
                        csvDatas.Add(this.Txt_HaifuKomu.Text);
                        csvDatas.Add(this.Txt_HaifuSeisaku.Text);
                        csvDatas.Add(this.Txt_HaifuHinshou.Text);
                        csvDatas.Add(this.Txt_HaifuShizai.Text);
                        csvDatas.Add(this.Txt_HaifuService.Text);
                        csvDatas.Add(this.Txt_HaifuSap.Text);
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));

                        // 空行
                        csvDatas = new List<object>();
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));

                        // 空行
                        csvDatas = new List<object>();
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));

                        // 空行
                        csvDatas = new List<object>();
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));

                        // 明細部のヘッダの行
                        csvDatas = new List<object>();
                        // This detail header has seventeen columns. The per-row loop below adds
                        // exactly seventeen fields in the same order, starting with the D–A
                        // quantities like the quantity block above.
                        csvDatas.Add("【D】");
                        csvDatas.Add("【C】");
                        csvDatas.Add("【B】");
                        csvDatas.Add("【A】");
                        csvDatas.Add("【コード】");
                        csvDatas.Add("【型番】");
                        csvDatas.Add("【改訂番号】");
                        csvDatas.Add("【作業】");
                        csvDatas.Add("【品名】");
                        csvDatas.Add("【材質】");
                        csvDatas.Add("【型式】");
                        csvDatas.Add("【備考】");
                        csvDatas.Add("【行削除】");
                        csvDatas.Add("【行追加】");
                        csvDatas.Add("【質量_素材】");
                        csvDatas.Add("【質量_仕上】");
                        csvDatas.Add("【手配取消】");
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));

                        // 明細部の行
                        DataRow[] dr = ((DataTable)this.Spr_ShijishoMeisai.DataSource).Select("1=1", SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString());

                        // Select returns the rows of the grid's own DataTable, sorted by the
                        // on-screen order column. So this loop renumbers MEISAI_NO in the bound
                        // data itself, as 1, 2, 3… in display order. For example, three rows shown
                        // in the order X, Z, Y get "1", "2" and "3" in that order. The change
                        // stays in the grid data after the export.
                        int count = 1;
                        foreach (DataRow m in dr)
                        {
                            m[TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = count.ToString();
                            count++;
                        }

                        // CopyToDataTable throws when the array is empty, so an empty grid gets an
                        // empty table instead. The loop then writes no detail rows, and the
                        // special-notes block follows the header directly.
                        DataTable _dt = dr.Length > 0 ? dr.CopyToDataTable() : new DataTable();
                        // Copying keeps the sorted order, so detail rows are written in on-screen
                        // order.
                        foreach (var record in _dt.AsEnumerable().Select((row, index) => new { row, index }))
                        {
                            csvDatas = new List<object>();
                            // Cell values are added as raw objects, which may include DBNull. How
                            // they appear in the file depends on CreateNewLineCsvFormat.
                            csvDatas.Add(record.row[TBW_SHIJISHO_MEISAI.D.ToString()]);
                            csvDatas.Add(record.row[TBW_SHIJISHO_MEISAI.C.ToString()]);
                            csvDatas.Add(record.row[TBW_SHIJISHO_MEISAI.B.ToString()]);
                            csvDatas.Add(record.row[TBW_SHIJISHO_MEISAI.A.ToString()]);
                            csvDatas.Add(record.row[TBW_SHIJISHO_MEISAI.CODE.ToString()]);
                            csvDatas.Add(record.row[TBW_SHIJISHO_MEISAI.ZUBAN.ToString()]);
                            csvDatas.Add(record.row[TBW_SHIJISHO_MEISAI.KAITEI_NO.ToString()]);
                            csvDatas.Add(record.row[TBW_SHIJISHO_MEISAI.SAGYO.ToString()]);
                            csvDatas.Add(record.row[TBW_SHIJISHO_MEISAI.HINMEI.ToString()]);
                            csvDatas.Add(record.row[TBW_SHIJISHO_MEISAI.ZAISHITSU.ToString()]);
                            csvDatas.Add(record.row[TBW_SHIJISHO_MEISAI.KATASHIKI.ToString()]);
                            csvDatas.Add(record.row[TBW_SHIJISHO_MEISAI.BIKO.ToString()]);
                            csvDatas.Add(record.row[TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString()]);
                            csvDatas.Add(record.row[TBW_SHIJISHO_MEISAI.ROW_ADD_FLG.ToString()]);
                            csvDatas.Add(record.row[TBW_SHIJISHO_MEISAI.SOZAI.ToString()]);
                            csvDatas.Add(record.row[TBW_SHIJISHO_MEISAI.SIAGE.ToString()]);
                            csvDatas.Add(record.row[TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString()]);
                            writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));
                        }

                        csvDatas = new List<object>();
                        // The special-notes label and its text come last, after however many
                        // detail rows were written.
                        csvDatas.Add("【特記事項】");
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));

                        csvDatas = new List<object>();
                        // The notes text is passed as one field. Any line breaks or commas inside
                        // it are left for CreateNewLineCsvFormat to handle.
                        csvDatas.Add(this.Txt_Tokki.Text);
                        writer.WriteLine(this.CreateNewLineCsvFormat(csvDatas));

                        // The completion message is shown inside the using block. The writer is
                        // flushed and closed only after the user dismisses the message box.
                        DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.CsvFile));
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is reported with the current user ID and this form's Name. Because
                // the handler is async void, this await is the only asynchronous step, and nothing
                // further reaches the UI after reporting.
                await DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, ((Control)this).Name);
            }
        }
    }
}
