/*
 * Declares the named indexes that the parts-list form uses, and the handler behind the reuse
 * button. The named indexes cover request and response parameters, Excel and CSV row and column
 * positions, key types and context-menu item positions. Btn_Ryuyo_Click copies the current header
 * and detail rows into DataTables and wipes the form. It then reruns Form_Load and puts the copied
 * product type, tech kbn and detail rows back. The shared isRyuyo flag is true only while the
 * handler runs and is reset in finally. Cursor and layout are restored there on every exit path.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Util;
using FarPoint.Win.Spread.CellType;
using System.IO.MemoryMappedFiles;
using DrawingManagement.Window;
using ExcelDataReader;
using DrawingManagementCommon.Data;
using DrawingManagementParking.Const;
using DrawingManagementParking.Window;

namespace DrawingManagementParking.Window
{
    public partial class GP0001A_Buhinhyo : DmsBaseForm
    {
        private enum LOAD_REQ_PARAMS
        {
            ProcType,
            DataKbn,
        }

        private enum LOAD_RES_PARAMS
        {
            SeihinList,
            TechKbnList,
            Header,
            Kaitei,
            Meisai,
            Record,
            ZokuseiKaiteiNo,
            MigrationHeaderFlg,
            MigrationHeaderFileId,
            ZenkaitiValue,
        }

        private enum CHECK_ZUBAN_PARAMS
        {
            DataKbn,
            KatabanhinFlg,
        }

        private enum DATA_KBN_PARAMS
        {
            DataKbn,
        }

        private enum listConfIdx
        {
            /// <summary>
            /// Each member carries an explicit value from 0 to 4, so reordering the members does
            /// not change the index each one stands for.
            /// </summary>
            LIST_LABEL_ID = 0,
            LIST_BIND_ID = 1,
            LIST_WIDTH = 2,
            LIST_VISIBLE = 3,
            LIST_IMEMODE = 4,
        }

        private enum SEARCH_REQ_PARAMS
        {
            ProcType,
            Zuban,
            Sagyo,
        }

        private enum SEARCH_RES_PARAMS
        {
            ZokuseiList,
        }

        private enum SAVE_REQ_PARAMS
        {
            ProcType,
            SEIHIN_TYPE,
            TECH_KBN,
            SEIHIN_CD,
            HINMEI,
            KATASHIKI,
            DisplayKaiteiNo,
            Header,
            Kaitei,
            Meisai,
        }

        private enum SAVE_RES_PARAMS
        {
            RecordId,
            SaibanVal,
            ErrorRecords
        }

        private enum ExcelRow
        {
            Title = 0,
        }

        private enum ExcelColumn
        {
            /// <summary>
            /// Several members share a value: HeaderSagyo, HeaderKouban, HeaderKaitei, Kaitei_Kigou
            /// and Meisai_Kouban are all 1. Casting 1 back to ExcelColumn therefore cannot tell
            /// which of them was meant, so compare values, not names.
            /// </summary>
            Zuban = 25,
            HeaderSagyo = 1,
            Sagyo = 3,
            HeaderKiji = 18,
            Kiji = 19,
            HeaderKouban = 1,
            HeaderKaitei = 1,
            Kaitei_Kigou = 1,
            Kaitei_Raireki = 8,
            Kaitei_ShijisyoNo = 19,
            Kaitei_Jisshi = 23,
            Kaitei_TeiseiYMD = 26,
            Kaitei_TeiseiName = 29,
            Kaitei_Shinsa = 31,
            Meisai_Kouban = 1,
            Meisai_D = 3,  // 追番
            Meisai_C = 4,
            Meisai_B = 5,
            Meisai_A = 6,
            Meisai_Kaitei = 7,
            Meisai_Koji = 8,
            Meisai_Zuban = 9,  // 図番
            Meisai_Sagyo = 14,  // 作業指示
            Meisai_Buhin = 16,  // 部品図
            Meisai_Zaishitsu = 22,  // 資材他
            Meisai_SozaiSunpou = 25,  // 素材寸法
            Meisai_Bikou = 31,  // 備考
        }

        private enum CSVRow
        {
            Title = 0,
            SagyoHeader = 5,
            Sagyo = 6,
            Kiji = 9,
            MeisaiStart = 12,
        }

        private enum CSVColumn
        {
            /// <summary>
            /// Title, Kiji and Meisai_Kumizu all equal 0, so they are the same column index.
            /// Meisai_SagyoStart = 10 continues straight after Meisai_Bikou = 9.
            /// </summary>
            Title = 0,
            Kiji = 0,
            Meisai_Kumizu = 0,
            Meisai_Koban = 1,
            Meisai_Kaitei = 2,
            Meisai_Koji = 3,
            Meisai_Zuban = 4,
            Meisai_Sagyo = 5,
            Meisai_Buhin = 6,
            Meisai_Zaishitsu = 7,
            Meisai_SozaiSunpou = 8,
            Meisai_Bikou = 9,
            Meisai_SagyoStart = 10,
        }

        private enum KAITEI_CONTEXT_MENU
        {
            ADD = 0,
            DELETE = 1,
        }

        public enum KEY_TYPE
        {
            /// <summary>
            /// Unlike the other enums in this class, KEY_TYPE is public, so code outside the form
            /// can name these values.
            /// </summary>
            COPY = 0,
            CUT = 1,
            PASTE = 2,
            DELETE = 3,
        }

        private enum MEISAI_CONTEXT_MENU
        {
            /// <summary>
            /// BAR1 to BAR4 take their own index values, so every later member's value counts them.
            /// For example, DELETE is 8 because BAR1 sits at 5.
            /// </summary>
            ADD_KUMIZU = 0,
            ADD_BUHIN = 1,
            INSERT = 2,
            COPY = 3,
            PASTE = 4,
            BAR1 = 5,
            CHANGE = 6,
            CANCEL_CHANGE = 7,
            DELETE = 8,
            CANCEL_DELETE = 9,
            BAR4 = 10,
            SAI_SHUTOKU = 11,
            BAR2 = 12,
            MOVE_KUMIZU = 13,
            BAR3 = 14,
            EDIT_BUHINHYO = 15,
        }

        private enum SET_MEISAI_TYPE
        {
            SHIJISHO = 0,
            CSV = 1,
            EXCEL = 2,
        }

        /// <summary>
        /// Declared async void as an event handler. The only await is the exception report in
        /// catch, so all other work runs synchronously on the UI thread.
        /// </summary>
        private async void Btn_Ryuyo_Click(object sender, EventArgs e)
        {
            try
            {
                // Anything but Yes ends the handler here. The finally block still runs and resets
                // isRyuyo, layout and cursor.
                if (DMSMessageBox.ShowMessage("QS0008") != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }

                validateSaiban();

                // 流用登録の場合
                isRyuyo = true;
                // The wait cursor and suspended layout set here are both undone in finally,
                // including the early returns after a declined save.
                this.Cursor = Cursors.WaitCursor;
                this.SuspendLayout();

                // Saving and uploading happen only when neither access-read-only nor isReadOnly
                // applies. A read-only form goes straight to the copy step.
                if (!isAccessReadOnly() && !isReadOnly )
                {
                    // 保存確認MSG
                    if (!registData(false))
                    {
                        // When registData(false) returns false the reuse is abandoned, and the
                        // form keeps its current data.
                        return;
                    }

                    // 確認：未アップロードファイルの場合はアップロード後、RecordIdを登録
                    if (ucUploadAddedFiles.Upload())
                    {
                        // SetRecordId runs only when Upload reports true.
                        ucUploadAddedFiles.SetRecordId();
                    }
                }

                // 未アップロードの資料移行ファイルが存在しなくなるため
                migrationHeaderFlg = "0";
                // Clearing the migration flag and the received record id keeps the new data from
                // pointing at the source record.
                receiveRecordId = null;

                // 流用用にWEB側にあるRECORD IDをクリアするために
                // クリア前に画面データを消さないように退避する
                DataTable headerdt = ScreenToData_Header(false);
                // The header and detail tables are captured before the grid and combos are
                // cleared. Later steps read headerdt.Rows[0], so the header table must have at
                // least one row.
                DataTable meisaidt = ScreenToData_Meisai();

                // Grouping is removed before the rows are cleared, and again before the new
                // DataSource is bound at the later groupOffSpread call.
                groupOffSpread();

                // クリア処理
                // 流用もとコードを消すため
                Spr_Result.ActiveSheet.Rows.Clear();
                // Unbinding both combos lets Form_Load rebind them. The saved header values are
                // only applied after that reload.
                this.Cmb_Seihin.DataSource = null;
                this.Cmb_TechKbn.DataSource = null;

                // 入力欄enableを戻す
                Cmb_Seihin.Enabled = true;
                Txt_Hinmei.Enabled = true;
                Txt_Katashiki.Enabled = true;
                Cmb_TechKbn.Enabled = true;
                Txt_DraftingName.Enabled = true;
                Txt_DraftingDate.Enabled = true;

                // 各領域の表示状態を初期化
                if (imgImport.Image == ImgPlus)
                {
                    // Each section is toggled by calling its own click handler, and only when its
                    // image is not yet in the target state. The Kaitei section is toggled when it
                    // shows ImgMinus, the others when they show ImgPlus.
                    imgImport_Click(sender, new EventArgs());
                }

                if (imgKaitei.Image == ImgMinus)
                {
                    imgKaitei_Click(sender, new EventArgs());
                }

                if (imgWork.Image == ImgPlus)
                {
                    imgWork_Click(sender, new EventArgs());
                }

                if (imgKiji.Image == ImgPlus)
                {
                    BtnKiji_Click(sender, new EventArgs());
                }

                // 製品種別再読込
                Form_Load(sender, new EventArgs());

                // 流用用の初期値を設定
                Cmb_Seihin.SelectedValue = headerdt.Rows[0][TBW_E_BOM_HEADER.SEIHIN_TYPE.ToString()].ToString();
                // These values depend on the DataSource that Form_Load just rebound. Setting them
                // before that reload would leave the combos without the copied selection.
                Cmb_TechKbn.SelectedValue = headerdt.Rows[0][CON_TECH_KBN].ToString();

                // 連番設定
                saveButton_Click(sender, new EventArgs());

                // 明細から改訂コードは全て消す
                foreach (DataRow row in meisaidt.Rows)
                {
                    // 明細状態が「0：初期表示」以外は削除
                    if (!"0".Equals(row[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()]))
                    {
                        // Only rows whose MEISAI_STATUS equals "0" survive. Other rows are marked
                        // deleted and skip the edits below.
                        row.Delete();
                        continue;
                    }
                    // 改訂記号をクリア
                    row[TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()] = "";

                    // なおす項目もDB登録前状態に変更
                    uchisuReEditAlpha(row, "A");
                    // Each surviving row is reset for the A, B, C and D columns in turn.
                    uchisuReEditAlpha(row, "B");
                    uchisuReEditAlpha(row, "C");
                    uchisuReEditAlpha(row, "D");

                }

                // AcceptChanges drops the rows marked deleted and commits the edits. The table
                // bound below therefore holds only kept rows, all in Unchanged state.
                meisaidt.AcceptChanges();

                // Grouping must be off before a new DataSource is bound, then groupOnSpread
                // restores it.
                groupOffSpread();

                // spreadに反映
                if (meisaidt.Rows.Count > 0)
                {
                    // A Copy is bound, not meisaidt itself. If no rows remain, the grid stays
                    // empty from the earlier Rows.Clear.
                    Spr_Result.ActiveSheet.DataSource = meisaidt.Copy();
                }

                // スプレッドグルーピング
                this.groupOnSpread();

                // 明細IDを振り直す
                resetMeisaiId(true);


                // 最終行の削除は機能を解放しておく
                enableDelLastRow();

                #region プレビューファイル削除

                // The preview file is removed and previewPath emptied, so the new record does not
                // point at the source record's preview.
                this.deletePreviewFile();

                #endregion

                previewPath = "";

                // 完了メッセージ表示
                DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.LABEL_ID000473));

                headerdt = null;
                meisaidt = null;
            }
            catch (Exception ex)
            {
                // The exception is not rethrown. It is sent with the current user id and this
                // form's name.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
            finally
            {
                // Resetting isRyuyo here guarantees the flag never outlives this handler, whether
                // it finishes, returns early or throws.
                isRyuyo = false;
                this.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }

    }
}
