/*
 * 処理概要   : お試しSYS部品票作成画面
 */

using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security.Policy;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.Net.Http;
using DrawingManagementParking.Common;
using DrawingManagementParking.Const;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using ExcelDataReader;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.InteropServices.WindowsRuntime;
using static System.Collections.Specialized.BitVector32;
using DrawingManagement.Common;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using IO = System.IO;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 処理概要   : お試しSYS部品票作成画面クラス
    /// </summary>
    public partial class GP0001R_Buhinhyo : DmsBaseForm
    {
        #region define
        /// <summary>一覧列定義情報分割配列</summary>
        private enum listConfIdx
        {
            /// <summary>
            /// Members take the implicit values 0 to 4, so each one is the position of a field
            /// within one split list column definition; inserting a member shifts every later
            /// position.
            /// </summary>
            LIST_LABEL_ID,  //列名用ラベルID
            LIST_BIND_ID,   //バインドID
            LIST_WIDTH,     //初期表示幅
            LIST_VISIBLE,   //表示非表示
            LIST_IMEMODE    //IMEModeの指定
        }


        /// <summary>
        /// JSONリクエスト項目数
        /// </summary>
        private enum JSON_REQ
        {
            /// <summary>
            /// The explicit values 0 to 3 fix each item's slot in the request, so renumbering one
            /// member moves that item to another slot.
            /// </summary>
            RecordId = 0,
            KaiteiNo = 1,
            fileListUpdate = 2,
            fileUploadF = 3,
        }

        /// <summary>
        /// JSONレスポンス項目数
        /// </summary>
        private enum LOAD_RES_PARAMS
        {
            /// <summary>
            /// Only the first member is set; the rest count up from it, so Record is 5 and DocType
            /// is 10, and inserting a member shifts every later slot.
            /// </summary>
            SeihinList = 0,
            DocTypeList,
            Header,
            Kaitei,
            Meisai,
            Record,
            ZokuseiKaiteiNo,
            MigrationHeaderFlg,
            MigrationHeaderFileId,
            ZenkaitiValue,
            DocType
        }

        /// <summary>
        /// JSONリクエスト項目数
        /// </summary>
        private enum LOAD_REQ_PARAMS
        {
            /// <summary>
            /// ProcType is slot 0 and DataKbn follows as slot 1.
            /// </summary>
            ProcType = 0,
            DataKbn
        }

        /// <summary>
        /// JSONリクエスト項目数
        /// </summary>
        private enum DATA_KBN_PARAMS
        {
            /// <summary>
            /// The single member makes this a one-slot layout at position 0.
            /// </summary>
            DataKbn = 0
        }

        /// <summary>
        /// 検索JSONリクエスト項目数
        /// </summary>
        private enum SEARCH_REQ_PARAMS
        {
            /// <summary>
            /// ProcType is 0, so Zuban and Sagyo take slots 1 and 2.
            /// </summary>
            ProcType = 0,
            Zuban,
            Sagyo
        }

        /// <summary>
        /// 検索JSONリクエスト項目数改訂
        /// </summary>
        private enum SEARCH_REQ_PARAMS_KAITEI
        {
            /// <summary>
            /// RECORD_NAME is the only slot, at position 0.
            /// </summary>
            RECORD_NAME = 0,
        }

        /// <summary>
        /// 検索JSONレスポンス項目数
        /// </summary>
        private enum SEARCH_RES_PARAMS
        {
            /// <summary>
            /// ZokuseiList is the only slot, at position 0.
            /// </summary>
            ZokuseiList = 0
        }

        /// <summary>
        /// 保存JSONレスポンス項目数
        /// </summary>
        private enum SAVE_RES_PARAMS
        {
            /// <summary>
            /// RecordId is 0, so SaibanVal and ErrorRecords take slots 1 and 2.
            /// </summary>
            RecordId = 0,
            SaibanVal,
            ErrorRecords
        }

        /// <summary>Excel見出し列順序</summary>
        private enum ExcelColumnHyoshi
        {
            /// <summary>品名開始位置</summary>
            HyoshiHinmei = 1,
            /// <summary>型式開始位置</summary>
            HyoshiKatashiki = 1,
            /// <summary>記号</summary>
            HyoshiKigou = 0,
            /// <summary>来歴</summary>
            HyoshiRaireki = 1,
            /// <summary>指示書NO</summary>
            HyoshiShijisyoNo = 2,
            /// <summary>実施</summary>
            HyoshiJisshi = 3,
            /// <summary>設計年月日</summary>
            HyoshiTeiseinengappi = 4,
            /// <summary>設計者</summary>
            HyoshiTeiseisya = 5,
            /// <summary>審査</summary>
            HyoshiShinsa = 6,
            /// <summary>製造者</summary>
            HyoshiSeizusya = 7,
            /// <summary>製造日</summary>
            HyoshiSeizubi = 7,
            /// <summary>作業過程</summary>
            HyoshiSagyo = 0,
            /// <summary>作業内容</summary>
            HyoshiNaiyo = 1,
            /// <summary>機事</summary>
            HyoshiKiji = 0
        }

        /// <summary>
        ///  開訂欄識別
        /// </summary>
        private enum ExcelColumTitle
        {
            /// <summary>品名</summary>
            HyoshiHinmei = 0,
            /// <summary>型式</summary>
            HyoshiKatashiki = 0,
            /// <summary>改訂履歴</summary>
            HyoshiKaiteiRireki = 0,
            /// <summary>改訂履歴最終ページ判定用</summary>
            HyoshiKaiteiRirekiEnd = 0,
            /// <summary>作業内容</summary>
            HyoshiSagyoNaiyo = 0,
            /// <summary>機事</summary>
            HyoshiKiji = 0,
            /// <summary>明細</summary>
            Meisai = 0
        }

        /// <summary>Excel明細列順序</summary>
        private enum ExcelColumnMeisai
        {
            /// <summary>
            /// Values are implicit and start at 0, so the order of members is the order of the
            /// detail columns, up to MeisaiKbn at 40.
            /// </summary>
            MeisaiKoban,       //項目長コード
            MeisaiKaitei,      //改訂記号
            /// <summary>
            /// The letter columns run in reverse: MeisaiZ is 2 and MeisaiA is 27, so a letter's
            /// column does not follow alphabetical order.
            /// </summary>
            MeisaiZ, //Z
            MeisaiY, //Y
            MeisaiX, //X
            MeisaiW, //W
            MeisaiV, //V
            MeisaiU, //U
            MeisaiT, //T
            MeisaiS, //S
            MeisaiR, //R
            MeisaiQ, //Q
            MeisaiP, //P
            MeisaiO, //O
            MeisaiN, //N
            MeisaiM, //M
            MeisaiL, //L
            MeisaiK, //K
            MeisaiJ, //J
            MeisaiI, //I
            MeisaiH, //H
            MeisaiG, //G
            MeisaiF, //F
            MeisaiE, //E
            MeisaiD, //D
            MeisaiC, //C
            MeisaiB, //B
            MeisaiA, //A
            /// <summary>
            /// Numbering carries on after MeisaiA, so MeisaiKojiKbn is 28 and MeisaiHontai is 36.
            /// </summary>
            MeisaiKojiKbn,    //工事区分
            MeisaiZubanKataban, //図番型番
            MeisaiDeltaNo,     //Δ1001
            MeisaiSagyo,       //作業
            MeisaiBuhinName,   //部品名称
            MeisaiZaishitsu,   //材質
            MeisaiSunpo,       //寸法
            MeisaiBikou,       //備考
            MeisaiHontai,      //本体量
            MeisaiKoji,        //工事量
            MeisaiHosyu,       //補修量
            MeisaiKaiteiSakujyo,        //改訂削除
            MeisaiKbn,         //区分
        }
        
        /// <summary>
        /// 保存JSONリクエスト項目数
        /// </summary>
        private enum SAVE_REQ_PARAMS
        {
            /// <summary>
            /// ProcType is 0 and the rest count up, giving 14 slots in total: Header is 8, Meisai
            /// is 10 and Hosyu is 13.
            /// </summary>
            ProcType = 0,
            SEIHIN_TYPE,
            SEIHIN_CD,
            DOCTYPE_VALUE,
            DOCTYPE_TEXT,
            HINMEI,
            KATASHIKI,
            DisplayKaiteiNo,
            Header,
            Kaitei,
            Meisai,
            Hontai,
            Koji,
            Hosyu
        }

        /// <summary>
        /// 図番チェックJSONリクエスト項目数
        /// </summary>
        private enum CHECK_ZUBAN_PARAMS
        {
            /// <summary>
            /// DataKbn is slot 0 and KatabanhinFlg follows as slot 1.
            /// </summary>
            DataKbn = 0,
            KatabanhinFlg
        }

        /// <summary>
        /// 表示設定
        /// </summary>
        private enum DISP_LAYOUT_LIST
        {
            /// <summary>
            /// These 26 members run from A to Z, from 0 to 25, the reverse of the letter order in
            /// ExcelColumnMeisai.
            /// </summary>
            Lay_WorkA,
            Lay_WorkB,
            Lay_WorkC,
            Lay_WorkD,
            Lay_WorkE,
            Lay_WorkF,
            Lay_WorkG,
            Lay_WorkH,
            Lay_WorkI,
            Lay_WorkJ,
            Lay_WorkK,
            Lay_WorkL,
            Lay_WorkM,
            Lay_WorkN,
            Lay_WorkO,
            Lay_WorkP,
            Lay_WorkQ,
            Lay_WorkR,
            Lay_WorkS,
            Lay_WorkT,
            Lay_WorkU,
            Lay_WorkV,
            Lay_WorkW,
            Lay_WorkX,
            Lay_WorkY,
            Lay_WorkZ
        }

        /// <summary>
        /// 一覧表示フィルタ
        /// </summary>
        private enum DISP_RADIO_LIST
        {
            /// <summary>
            /// Letters A to Z take 0 to 25, and Chk_DisplayAll comes after them as 26.
            /// </summary>
            Chk_DisplayA,
            Chk_DisplayB,
            Chk_DisplayC,
            Chk_DisplayD,
            Chk_DisplayE,
            Chk_DisplayF,
            Chk_DisplayG,
            Chk_DisplayH,
            Chk_DisplayI,
            Chk_DisplayJ,
            Chk_DisplayK,
            Chk_DisplayL,
            Chk_DisplayM,
            Chk_DisplayN,
            Chk_DisplayO,
            Chk_DisplayP,
            Chk_DisplayQ,
            Chk_DisplayR,
            Chk_DisplayS,
            Chk_DisplayT,
            Chk_DisplayU,
            Chk_DisplayV,
            Chk_DisplayW,
            Chk_DisplayX,
            Chk_DisplayY,
            Chk_DisplayZ,
            Chk_DisplayAll

        }

        /// <summary>
        /// 改訂用右クリックメニュー
        /// </summary>
        private enum KAITEI_CONTEXT_MENU
        {
            /// <summary>Add(行追加)</summary>
            ADD,
            /// <summary>Delete(行削除)</summary>
            DELETE
        }
        /// <summary>
        /// 明細用右クリックメニュー
        /// </summary>
        private enum MEISAI_CONTEXT_MENU
        {
            /// <summary>再取得</summary>
            SAI_SHUTOKU,
            /// <summary>改訂番号編集</summary>
            EDIT_KAITEI_NO
        }

        /// <summary>
        /// 作成モード
        /// </summary>
        private enum SET_MEISAI_TYPE
        {
            /// <summary>指示書</summary>
            SHIJISHO,
            /// <summary>CSV</summary>
            CSV,
            /// <summary>Excel明細</summary>
            EXCEL
        }

        /// <summary>
        /// 抜出しダイアログのリクエスト項目数
        /// </summary>
        private enum DIALOG_SELECT_PARAMS
        {
            /// <summary>シート名</summary>
            SHEET_NAME = 0,
            /// <summary>選択</summary>
            SELECT
        }
        #endregion

        /// <summary>
        /// 読込
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Import_Click(object sender, EventArgs e)
        {
            // The catch reports any failure through DmsSendException, because an exception left to
            // escape an async void handler has no caller that could catch it.
            try
            {
                // shortName is set to the file that is later moved or copied into the hidden
                // location; it stays empty when the extension is neither Excel nor PDF.
                var shortName = "";
                // string.Equals compares ordinally and is case-sensitive, so an extension that
                // differs only in letter case from the constants matches no branch.
                if (CON_EXCEL_EXTENTION_XLS.Equals(Path.GetExtension(this.mainFileName)) ||
                    CON_EXCEL_EXTENTION_XLSX.Equals(Path.GetExtension(this.mainFileName)) ||
                    CON_EXCEL_EXTENTION_XLSM.Equals(Path.GetExtension(this.mainFileName)))
                {
                    // The file's existence is checked only on the Excel path; if it is missing,
                    // message EP0019 is shown and nothing more happens.
                    if (!File.Exists(this.mainFileName))
                    {
                        DMSMessageBox.ShowMessage("EP0019");
                        return;
                    }
                    //取込選択画面へ双方向参照渡しして抜き出すものを選択させる
                    openGP0001R_DialogSelectSheet(this.mainFileName, false);
                    //Excel抜き出しシート選択(未選択時は速攻戻る)
                    if (this.dialogSelectSheets == null)
                    {
                        // A null selection after the dialog closes means no sheets came back, so
                        // the import stops here.
                        return;
                    }
                    // An empty selection also stops the import, so editExcel only ever receives at
                    // least one sheet.
                    if (this.dialogSelectSheets.Count > 0)
                    {
                        // The path returned by editExcel becomes the source of the later
                        // File.Move, so this generated file, not the workbook, is what ends up in
                        // the hidden location.
                        shortName = editExcel(this.mainFileName, this.dialogSelectSheets);
                    }
                    else
                    {
                        return;
                    }
                }
                else if (CON_PDF_EXTENTION.Equals(Path.GetExtension(this.mainFileName)))
                {
                    // For a PDF, the chosen file is used directly, with no conversion step.
                    shortName = this.mainFileName;
                }

                this.resetMeisaiId(false);
                // The two branches build different target names: the read-only branch uses the
                // fixed Hidden_PdfFileName, and the editable branch adds a timestamp.
                if (this.isAccessReadOnly() || this.isReadOnly)
                {
                    //保存しない場合、添付ファイル表示
                    var dmsRecordFile = new DmsRecordFile();
                    dmsRecordFile.RECORD_ID = this.receiveRecordId;
                    // int.Parse throws when recordKaiteiNo is not a whole number, and the catch
                    // below reports that exception.
                    dmsRecordFile.KAITEI_NO = int.Parse(this.recordKaiteiNo);
                    dmsRecordFile.FILE_NAME = this.recordRecordName;
                    dmsRecordFile.RECORD_NAME = this.recordRecordName;
                    // SetHiddenPath is called only after the record fields are filled in, and
                    // Hidden_PdfPath and Hidden_PdfFileName are read only after it runs.
                    dmsRecordFile.SetHiddenPath();
                    var hiddenPdfPath = dmsRecordFile.Hidden_PdfPath + System.IO.Path.DirectorySeparatorChar + dmsRecordFile.Hidden_PdfFileName;
                    // 表示用パスへ移動
                    if (!File.Exists(hiddenPdfPath))
                    {
                        // When the hidden file already exists, nothing is moved; the newly
                        // produced file stays where it is, and the file already at the hidden path
                        // is the one opened.
                        File.Move(shortName, hiddenPdfPath);
                    }

                    ((DmsCommandParking)DmsCommand.GetInstance()).OpenDisplayableRefFile(this, dmsRecordFile, false);
                    dmsRecordFile = null;
                    hiddenPdfPath = null;
                }
                else
                {
                    var dmsRecordFile = new DmsRecordFile();
                    dmsRecordFile.RECORD_ID = this.receiveRecordId;
                    dmsRecordFile.KAITEI_NO = int.Parse(this.recordKaiteiNo);
                    dmsRecordFile.RECORD_NAME = this.recordRecordName;
                    dmsRecordFile.SetHiddenPath();

                    // The name is RECORD_NAME, an underscore, a 14-digit stamp and then
                    // Hidden_PdfFileName, with no separator after the stamp; two imports in the
                    // same second give the same name, and File.Copy and File.Move both throw when
                    // the target already exists.
                    var hiddenPdfPath = dmsRecordFile.Hidden_PdfPath + System.IO.Path.DirectorySeparatorChar +
                                         dmsRecordFile.RECORD_NAME + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + dmsRecordFile.Hidden_PdfFileName;
                    // File.Move removes the source file. For a PDF, shortName is mainFileName
                    // itself, so the user's original file is copied instead.
                    if (shortName == this.mainFileName)
                    {
                        File.Copy(shortName, hiddenPdfPath);
                    }
                    else
                    {
                        File.Move(shortName, hiddenPdfPath);
                    }
                    // The file is opened from its hidden location, not from the path the user
                    // picked.
                    Process.Start(hiddenPdfPath);
                    dmsRecordFile = null;
                    hiddenPdfPath = null;
                }

                shortName = null;
            }
            catch (Exception ex)
            {
                //エラーレポート
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 読込指示書クリア
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Clear_Click(object sender, EventArgs e)
        {
            // The finally block resets isRyuyo, the layout and the cursor on every exit, including
            // the early return and any exception.
            try
            {
                // The clear runs only when the user answers Yes; any other answer leaves the
                // screen as it is.
                if (DMSMessageBox.ShowMessage("QS0008") == DialogResult.Yes)
                {
                    this.validateSaiban();
                    // isRyuyo stays true for the whole clear and reload, and is set back to false
                    // only in the finally block.
                    this.isRyuyo = true;
                    Cursor = Cursors.WaitCursor;
                    // 再描画抑止
                    SuspendLayout();
                    // In read-only mode nothing is saved; otherwise a failed registData ends the
                    // clear before any screen state is touched.
                    if (this.isAccessReadOnly() || this.isReadOnly)
                    {
                    }
                    else
                    {
                        if (!this.registData(false))
                        {
                            return;
                        }
                    }
                    // The record id is cleared before the Load handler and the numbering step run
                    // again below.
                    this.receiveRecordId = null;

                    //関連情報保持
                    var headerTable = this.ScreenToData_Header();
                    // Header and detail data are read from the screen before the rows are cleared
                    // and the form is reloaded, because those steps wipe the values they come
                    // from.
                    var meisaiTable = this.ScreenToData_Meisai();

                    //明細のグループ解除
                    groupOffSpread();

                    //clear
                    this.Spr_Result.ActiveSheet.Rows.Clear();

                    //作業内容を保持
                    this.seihinKbnValue = this.Cmb_Bunsho.Text;
                    this.docTypeValue = this.Cmb_Bunsho.Text;
                    //clear
                    this.Cmb_Seihin.DataSource = null;
                    // Both combo data sources are detached, so the Load handler called below binds
                    // them again from scratch.
                    this.Cmb_Bunsho.DataSource = null;
                    this.Cmb_Seihin.Enabled = true;
                    this.Txt_Hinmei.Enabled = true;
                    this.Txt_Katashiki.Enabled = true;
                    this.Txt_DraftingName.Enabled = true;
                    this.Txt_DraftingDate.Enabled = true;

                    //メニューをアコーディオン閉じる
                    //明細グループを閉じる
                    if (this.imgImport.Image == this.ImgPlus)
                    {
                        // Each toggle handler is called only when its icon shows the given image,
                        // so the call flips that group into a known state before the reload.
                        imgImport_Click(sender, new EventArgs());
                    }
                    //改訂履歴グループを閉じる
                    if (this.imgKaitei.Image == this.ImgMinus)
                    {
                        imgKaitei_Click(sender, new EventArgs());
                    }

                    //作成モード閉じる
                    if (this.imgWork.Image == this.ImgPlus)
                    {
                        imgWork_Click(sender, new EventArgs());
                    }
                    //記事グループ閉じる
                    if (this.imgKiji.Image == this.ImgPlus)
                    {
                        imgKiji_Click(sender, new EventArgs());
                    }

                    //全てのラジオボタン解除
                    checkedNotAll();
                    //初期化
                    GP0001R_Buhinhyo_Load(sender, new EventArgs());
                    //関連情報入力初期化・部品票区分変更設定キャンセル
                    this.Cmb_Seihin.SelectedValue = headerTable.Rows[0][TBW_E_BOM_HEADER.SEIHIN_TYPE.ToString()].ToString();

                    //採番処理
                    Btn_Saiban_Click(sender, new EventArgs());

                    // i indexes hontaiValueList, kojiValueList and hosyuValueList in step with the
                    // kept rows, and it only advances on a kept row, because RemoveAt shifts later
                    // entries down. For example, with statuses "0","1","0": the first row is kept
                    // and i becomes 1; the second row's values are removed at index 1 and i stays
                    // 1; the third row's values now sit at index 1, the row is kept, and i becomes
                    // 2.
                    var i = 0;
                    foreach (DataRow row in meisaiTable.Rows)
                    {
                        // object.Equals against the string "0" matches only a cell that holds that
                        // string; a numeric 0 or DBNull counts as not equal, so such a row is
                        // removed.
                        if (!row[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()].Equals("0"))
                        {
                            this.hontaiValueList.RemoveAt(i);
                            this.kojiValueList.RemoveAt(i);
                            this.hosyuValueList.RemoveAt(i);
                            row.Delete();
                            continue;
                        }
                        else
                        {
                            // Kept rows lose their revision mark, and each letter column from A to
                            // Z is passed once to uchisuReEditAlpha.
                            row[TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()] = "";
                            uchisuReEditAlpha(row, "A");
                            uchisuReEditAlpha(row, "B");
                            uchisuReEditAlpha(row, "C");
                            uchisuReEditAlpha(row, "D");
                            uchisuReEditAlpha(row, "E");
                            uchisuReEditAlpha(row, "F");
                            uchisuReEditAlpha(row, "G");
                            uchisuReEditAlpha(row, "H");
                            uchisuReEditAlpha(row, "I");
                            uchisuReEditAlpha(row, "J");
                            uchisuReEditAlpha(row, "K");
                            uchisuReEditAlpha(row, "L");
                            uchisuReEditAlpha(row, "M");
                            uchisuReEditAlpha(row, "N");
                            uchisuReEditAlpha(row, "O");
                            uchisuReEditAlpha(row, "P");
                            uchisuReEditAlpha(row, "Q");
                            uchisuReEditAlpha(row, "R");
                            uchisuReEditAlpha(row, "S");
                            uchisuReEditAlpha(row, "T");
                            uchisuReEditAlpha(row, "U");
                            uchisuReEditAlpha(row, "V");
                            uchisuReEditAlpha(row, "W");
                            uchisuReEditAlpha(row, "X");
                            uchisuReEditAlpha(row, "Y");
                            uchisuReEditAlpha(row, "Z");
                            i++;
                        }
                    }
                    // AcceptChanges drops the rows marked as deleted, so neither Rows.Count nor
                    // Copy below includes them.
                    meisaiTable.AcceptChanges();

                    //明細をspreadに設定
                    groupOffSpread();
                    // When no rows remain, the sheet is not rebound and stays empty from the
                    // earlier Rows.Clear.
                    if (meisaiTable.Rows.Count > 0)
                    {
                        // The sheet is bound to a copy, so later edits in the grid do not change
                        // meisaiTable.
                        this.Spr_Result.ActiveSheet.DataSource = meisaiTable.Copy();
                    }

                    //再表示時の明細編集判定ロジックが改修されたので，
                    //ここでも設定しないとエラーになる
                    setMeisaiRichu();

                    // Grouping is turned back on only after the new data source is in place.
                    groupOnSpread();

                    this.resetMeisaiId(true);

                    // PDF preview is enabled only when mainFileName has an Excel or PDF extension,
                    // using the same case-sensitive comparison as the import button.
                    if (CON_EXCEL_EXTENTION_XLS.Equals(Path.GetExtension(this.mainFileName)) ||
                        CON_EXCEL_EXTENTION_XLSX.Equals(Path.GetExtension(this.mainFileName)) ||
                        CON_EXCEL_EXTENTION_XLSM.Equals(Path.GetExtension(this.mainFileName)) ||
                        CON_PDF_EXTENTION.Equals(Path.GetExtension(this.mainFileName)))
                    {
                        this.Btn_PDFPreview.Enabled = true;
                    }
                    else
                    {
                        this.Btn_PDFPreview.Enabled = false;
                    }

                    // The completion message is reached only after every step above has succeeded.
                    DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.Lbl_ClearMessage));
                }
            }
            catch (Exception ex)
            {
                //エラーレポート
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
            finally
            {
                // These run even when registData fails or an exception is reported, so the flag,
                // the layout and the cursor never stay in their busy state.
                this.isRyuyo = false;
                ResumeLayout();
                Cursor = Cursors.Default;
            }
        }
    }
}
