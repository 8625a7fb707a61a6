using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Entity;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Util;
using DrawingManagementParking.Const;
using DrawingManagementParking.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 部品表登録
    /// </summary>
    public partial class GP0001R_Buhinhyo : DmsBaseForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GP0001R_Buhinhyo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters in this handler: the column indices are found from the column tags before
        /// readLayout, the image column and getInfo use them, and recordList is read only after
        /// getInfo has been awaited.
        /// </summary>
        private async void GP0001R_Buhinhyo_Load(object sender, EventArgs e)
        {
            // 一覧の編集条件を指定します。
            // （初期化、画面オープン時に1回のみ行います）
            SprBuhinList_Sheet1.ColumnHeader.RowCount = 2;
            SprBuhinList_Sheet1.ColumnHeader.Rows[SprBuhinList_Sheet1.ColumnHeader.Rows.Count-1].Height = 45;
            SprBuhinList_Sheet1.RowCount = 0;

            // セルの繰り返し項目ON-OFF、ピッチの設定
            SprBuhinList_Sheet1.RepeatRows[0] = true;
            SprBuhinList_Sheet1.RepeatRowsPitch[0] = 1;

            //表示の設定
            FarPoint.Win.Spread.Model.HeaderCellRange w_hdrRanges1 = new FarPoint.Win.Spread.Model.HeaderCellRange(0, 0, 1, ((DrawingManagementCommon.Const.BuhinCol.BUHIN_TEISEI_STATUS.GetInt()- (int)DrawingManagementCommon.Const.BuhinCol.A)+ DrawingManagementCommon.Util.StringUtil.GetExcelColIndex(DrawingManagementCommon.Const.BuhinCol.Z.GetString()) + 1));
            w_hdrRanges1.Border = new FarPoint.Win.ComplexBorder(null, null, null, new FarPoint.Win.ThinLineBorder(System.Drawing.Color.Gray));
            w_hdrRanges1.Label = ((DrawingManagementCommon.Lang.LabelId)525).ToString();
            SprBuhinList_Sheet1.ColumnHeader.Rows[0].Visible = true;
            SprBuhinList_Sheet1.ColumnHeader.Rows[1].Visible = true;

            SprBuhinList_Sheet1.ColumnHeader.Rows[0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            // This must match the span used for w_hdrRanges1 so the top header label covers the
            // same columns.
            this.SprBuhinList_Sheet1.ColumnHeader.Cells[0, 0].ColumnSpan = ((DrawingManagementCommon.Const.BuhinCol.BUHIN_TEISEI_STATUS.GetInt() - (int)DrawingManagementCommon.Const.BuhinCol.A) + DrawingManagementCommon.Util.StringUtil.GetExcelColIndex(DrawingManagementCommon.Const.BuhinCol.Z.GetString()) + 1); //結合列数全表示
            this.SprBuhinList_Sheet1.ColumnHeader.Cells[0, 0].Label = ((DrawingManagementCommon.Lang.LabelId)525).ToString(); //表列ヘッダの表示文字設定
            this.SprBuhinList_Sheet1.ColumnHeader.Cells[0, 0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;  //表列ヘッダのセル横位置設定
            this.SprBuhinList_Sheet1.ColumnHeader.Cells[0, 0].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;    //表列ヘッダのセル縦位置設定

            // The top header row groups columns 34–35 under one label.
            this.SprBuhinList_Sheet1.ColumnHeader.Cells[0, 34].ColumnSpan = 2; //結合列数全表示
            this.SprBuhinList_Sheet1.ColumnHeader.Cells[0, 34].Label = ((DrawingManagementCommon.Lang.LabelId)526).ToString(); 
            this.SprBuhinList_Sheet1.ColumnHeader.Cells[0, 34].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;  
            this.SprBuhinList_Sheet1.ColumnHeader.Cells[0, 34].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;    

            // Columns 23 through 33 (11 columns) share one top header label, and the group ends
            // where the 34–35 group begins.
            this.SprBuhinList_Sheet1.ColumnHeader.Cells[0, 23].ColumnSpan = 11; //結合列数全表示
            this.SprBuhinList_Sheet1.ColumnHeader.Cells[0, 23].Label = ((DrawingManagementCommon.Lang.LabelId)527).ToString(); 
            this.SprBuhinList_Sheet1.ColumnHeader.Cells[0, 23].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;  
            this.SprBuhinList_Sheet1.ColumnHeader.Cells[0, 23].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            // Columns 35 and 36 get their labels in the second header row.
            this.SprBuhinList_Sheet1.ColumnHeader.Cells[1, 35].Label = ((DrawingManagementCommon.Lang.LabelId)528).ToString(); //部品表作成日列ヘッダ
            this.SprBuhinList_Sheet1.ColumnHeader.Cells[1, 35].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;  //表列ヘッダのセル縦位置設定

            this.SprBuhinList_Sheet1.ColumnHeader.Cells[1, 36].Label = ((DrawingManagementCommon.Lang.LabelId)529).ToString(); //部品表整備区分列ヘッダ
            this.SprBuhinList_Sheet1.ColumnHeader.Cells[1, 36].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;    //表列ヘッダのセル縦位置設定

            DataTable w_BuhinMeisaiPara = DrawingManagementCommon.Util.DataChangeUtil.LaytoutArray2DataTable(listConfAry);

            // The sheet gets one column per layout row, and row i describes column i. Field [0] is
            // the label, [2] the width in pixels, [3] both the formatter and the lock flag, and
            // [4] is "0" when the column is shown.
            SprBuhinList_Sheet1.ColumnCount = this.GetLayoutFromPara(w_BuhinMeisaiPara).Tables[0].Rows.Count;

            FarPoint.Win.Spread.Column columnWk;
            for (int i = 0; i < SprBuhinList_Sheet1.ColumnCount; i++)
            {
                columnWk = SprBuhinList_Sheet1.Columns[i];
                //列幅
                columnWk.Width = (float)this.ConvSpreadColumnPixToScreen(int.Parse(GetLayoutFromPara(w_BuhinMeisaiPara).Tables[0].Rows[i][2].ToString()));
                //書式文字列
                columnWk.Formatter = GetLayoutFromPara(w_BuhinMeisaiPara).Tables[0].Rows[i][3].ToString();
                //表示／非表示
                columnWk.Visible = GetLayoutFromPara(w_BuhinMeisaiPara).Tables[0].Rows[i][4].ToString().Equals("0");
                //タイトル
                columnWk.Label = GetLayoutFromPara(w_BuhinMeisaiPara).Tables[0].Rows[i][0].ToString();

                // Field [3] serves as both the formatter string and the lock flag, so it must
                // parse as an integer. A value of 1 makes the column read-only.
                if (int.Parse(GetLayoutFromPara(w_BuhinMeisaiPara).Tables[0].Rows[i][3].ToString()) == 1)
                {
                    columnWk.Locked = true;
                }
            }
            //一行目タイトル
            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 0].Text = ((DrawingManagementCommon.Const.BuhinCol.A.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 1].Text = ((DrawingManagementCommon.Const.BuhinCol.B.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 2].Text = ((DrawingManagementCommon.Const.BuhinCol.C.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 3].Text = ((DrawingManagementCommon.Const.BuhinCol.D.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 4].Text = ((DrawingManagementCommon.Const.BuhinCol.E.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 5].Text = ((DrawingManagementCommon.Const.BuhinCol.F.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 6].Text = ((DrawingManagementCommon.Const.BuhinCol.G.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 7].Text = ((DrawingManagementCommon.Const.BuhinCol.H.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 8].Text = ((DrawingManagementCommon.Const.BuhinCol.I.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 9].Text = ((DrawingManagementCommon.Const.BuhinCol.J.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 10].Text = ((DrawingManagementCommon.Const.BuhinCol.K.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 11].Text = ((DrawingManagementCommon.Const.BuhinCol.L.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 12].Text = ((DrawingManagementCommon.Const.BuhinCol.M.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 13].Text = ((DrawingManagementCommon.Const.BuhinCol.N.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 14].Text = ((DrawingManagementCommon.Const.BuhinCol.O.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 15].Text = ((DrawingManagementCommon.Const.BuhinCol.P.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 16].Text = ((DrawingManagementCommon.Const.BuhinCol.Q.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 17].Text = ((DrawingManagementCommon.Const.BuhinCol.R.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 18].Text = ((DrawingManagementCommon.Const.BuhinCol.S.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 19].Text = ((DrawingManagementCommon.Const.BuhinCol.T.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 20].Text = ((DrawingManagementCommon.Const.BuhinCol.U.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 21].Text = ((DrawingManagementCommon.Const.BuhinCol.V.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 22].Text = ((DrawingManagementCommon.Const.BuhinCol.W.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 23].Text = ((DrawingManagementCommon.Const.BuhinCol.X.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 24].Text = ((DrawingManagementCommon.Const.BuhinCol.Y.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 25].Text = ((DrawingManagementCommon.Const.BuhinCol.Z.GetString()));

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 26].Text = ((DrawingManagementCommon.Const.BuhinCol.BUHIN_TEISEI_STATUS.GetString()));

            //二行目タイトル

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 27].Text = ((DrawingManagementCommon.Lang.LabelId)530).ToString(); //改訂記号列ヘッダ

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 28].Text = ((DrawingManagementCommon.Lang.LabelId)532).ToString(); //属性列ヘッダ

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 29].Text = ((DrawingManagementCommon.Lang.LabelId)533).ToString(); //作業列ヘッダ

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 30].Text = ((DrawingManagementCommon.Lang.LabelId)534).ToString(); //部品構成列ヘッダ

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 31].Text = ((DrawingManagementCommon.Lang.LabelId)535).ToString(); //材質列ヘッダ

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 32].Text = ((DrawingManagementCommon.Lang.LabelId)536).ToString(); //素材寸法列ヘッダ

            SprBuhinList_Sheet1.ColumnHeader.Cells[1, 33].Text = ((DrawingManagementCommon.Lang.LabelId)413).ToString(); //備考列ヘッダ

            // 列オブジェクトに、列インデックスを割り当てます
            for (int i = 0; i < SprBuhinList_Sheet1.ColumnCount; i++)
            {
                // Tag.Equals is called on every column, so every layout column needs a non-null
                // Tag. A column without a tag throws here.
                if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.KUMIZU.GetString()))
                {
                    // 組図枠列
                    colIdx_KUMIZU = i;
                }
                else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.KOBAN.GetString()))
                {
                    // 工番列
                    colIdx_KOBAN = i;
                }
                else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.KAITEI_KIGO.GetString()))
                {
                    // 改訂記号列
                    colIdx_KAITEI_KIGO = i;
                }
                else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.KOJI_KBN.GetString()))
                {
                    // 工事区分列
                    colIdx_KOJI_KBN = i;
                }
                else
                {
                    // When two columns share a tag, the later one wins, because the index is
                    // simply overwritten.
                    if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.A.GetString()))
                    {
                        // A列
                        colIdx_A = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.B.GetString()))
                    {
                        // B列
                        colIdx_B = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.C.GetString()))
                    {
                        // C列
                        colIdx_C = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.D.GetString()))
                    {
                        // D列
                        colIdx_D = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.E.GetString()))
                    {
                        // E列
                        colIdx_E = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.F.GetString()))
                    {
                        // F列
                        colIdx_F = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.G.GetString()))
                    {
                        // G列
                        colIdx_G = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.H.GetString()))
                    {
                        // H列
                        colIdx_H = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.I.GetString()))
                    {
                        // I列
                        colIdx_I = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.J.GetString()))
                    {
                        // J列
                        colIdx_J = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.K.GetString()))
                    {
                        // K列
                        colIdx_K = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.L.GetString()))
                    {
                        // L列
                        colIdx_L = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.M.GetString()))
                    {
                        // M列
                        colIdx_M = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.N.GetString()))
                    {
                        // N列
                        colIdx_N = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.O.GetString()))
                    {
                        // O列
                        colIdx_O = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.P.GetString()))
                    {
                        // P列
                        colIdx_P = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.Q.GetString()))
                    {
                        // Q列
                        colIdx_Q = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.R.GetString()))
                    {
                        // R列
                        colIdx_R = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.S.GetString()))
                    {
                        // S列
                        colIdx_S = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.T.GetString()))
                    {
                        // T列
                        colIdx_T = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.U.GetString()))
                    {
                        // U列
                        colIdx_U = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.V.GetString()))
                    {
                        // V列
                        colIdx_V = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.W.GetString()))
                    {
                        // W列
                        colIdx_W = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.X.GetString()))
                    {
                        // X列
                        colIdx_X = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.Y.GetString()))
                    {
                        // Y列
                        colIdx_Y = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.Z.GetString()))
                    {
                        // Z列
                        colIdx_Z = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.BuhinCol.BUHIN_TEISEI_STATUS.GetString()))
                    {
                        // 図番列
                        colIdx_Zu = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.ZUBAN.GetString()))
                    {
                        // 図番(固定)列
                        colIdx_Zuban = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.SAGYOU.GetString()))
                    {
                        // 作業列
                        colIdx_SAGYO = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.HINMEI.GetString()))
                    {
                        // 部品名列
                        colIdx_BUHIN = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.ZAISHITSU.GetString()))
                    {
                        // 材質列
                        colIdx_ZAISHITSU = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.SUNPOU.GetString()))
                    {
                        // 素材寸法列
                        colIdx_SOZAI_SUNPOU = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.BIKOU.GetString()))
                    {
                        // 備考列
                        colIdx_BIKOU = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.MEISAI_ID.GetString()))
                    {
                        // 明細ID列
                        colIdx_MEISAI_ID = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.MEISAI_STATUS.GetString()))
                    {
                        // 明細ステータス列
                        colIdx_MEISAI_STATUS = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.TBW_RECORD.RECORD_ID.GetString()))
                    {
                        // レコードID列
                        colIdx_RECORD_ID = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.TBW_RECORD.KAITEI_NO.GetString()))
                    {
                        // 改訂No.列
                        colIdx_KAITEI_NO = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.TBW_RECORD.FILE_FLG.GetString()))
                    {
                        // 添付ファイルフラグ列
                        colIdx_FILE_FLG = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(CON_COLUMN_SECURITY))
                    {
                        // Security列のインデックスを保存
                        colIdx_SECURITY = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(CON_COLUMN_DOC_TYPE))
                    {
                        // DocType列のインデックスを保存
                        colIdx_DOCTYPE = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.DELTA_NO.GetString()))
                    {
                        // デルタNo.
                        colIdx_DELTA_NO = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.HONTAI_FLG.GetString()))
                    {
                        // 本体
                        colIdx_HONTAI = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.KOJI_FLG.GetString()))
                    {
                        // 工事
                        colIdx_KOJI = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.HOSYU_FLG.GetString()))
                    {
                        // 保修フラグ
                        colIdx_HOSYU = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.HYOJUN.GetString()))
                    {
                        // 標準産品
                        colIdx_HYOJUN = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(CON_COLUMN_ZOKUSEI_KAITEI_NO))
                    {
                        // 属性・改訂番号
                        colIdx_ZOKUSEI_KAITEI_NO = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(DrawingManagementCommon.Const.TBW_RECORD.OVER_DATE.GetString()))
                    {
                        // 承認年月日
                        colIdx_SHONIN_DATE = i;
                    }
                    else if (this.SprBuhinList_Sheet1.Columns[i].Tag.Equals(CON_COLUMN_COPY_ORIGIN))
                    {
                        // コピー元管理番号を保存
                        colIdx_COPY_ORIGIN = i;
                    }
                }
            }

            // 改訂記号リストの編集条件を指定します。
            // （初期化、画面オープン時に1回のみ行います）
            SprKaiteKigoList_Sheet1.RowCount = 10;

            DataTable w_kaiteiPara = DrawingManagementCommon.Util.DataChangeUtil.LaytoutArray2DataTable(listKaiteiAry);
            SprKaiteKigoList_Sheet1.ColumnCount = this.GetLayoutFromPara(w_kaiteiPara).Tables[0].Rows.Count;

            // 指定された表示情報を元に、フィールドの設定を一括して設定します。
            FarPoint.Win.Spread.Column columnWk2;
            for (int i = 0; i < SprKaiteKigoList_Sheet1.ColumnCount; i++)
            {
                columnWk2 = SprKaiteKigoList_Sheet1.Columns[i];
                //列幅
                columnWk2.Width = (float)this.ConvSpreadColumnPixToScreen(int.Parse(GetLayoutFromPara(w_kaiteiPara).Tables[0].Rows[i][2].ToString()));
                //書式文字列
                columnWk2.Formatter = GetLayoutFromPara(w_kaiteiPara).Tables[0].Rows[i][3].ToString();
                //表示／非表示
                columnWk2.Visible = GetLayoutFromPara(w_kaiteiPara).Tables[0].Rows[i][4].ToString().Equals("0");
                //タイトル
                columnWk2.Label = GetLayoutFromPara(w_kaiteiPara).Tables[0].Rows[i][0].ToString();

                // The lock flag is read from a freshly converted table instead of
                // GetLayoutFromPara. Field [3] must still be an integer here, or int.Parse throws.
                if (int.Parse(DrawingManagementCommon.Util.DataChangeUtil.LaytoutArray2DataTable(listKaiteiAry).Rows[i][3].ToString()) == 1)
                {
                    columnWk2.Locked = true;
                }
            }

            // 列オブジェクトに、列インデックスを割り当てます
            for (int i = 0; i < SprKaiteKigoList_Sheet1.ColumnCount; i++)
            {
                if (this.SprKaiteKigoList_Sheet1.Columns[i].Tag.Equals(DrawingManagementParking.Const.TBW_E_BOM_KAITEI.KAITEI_NO.GetString()))
                {
                    // 改訂No.列
                    colIdx_Kaitei_No = i;
                }
                else if (this.SprKaiteKigoList_Sheet1.Columns[i].Tag.Equals(DrawingManagementParking.Const.TBW_E_BOM_KAITEI.MEISAI_ID.GetString()))
                {
                    // 明細ID
                    colIdx_Kaitei_Meisai_ID = i;
                }
                else if (this.SprKaiteKigoList_Sheet1.Columns[i].Tag.Equals(DrawingManagementParking.Const.TBW_E_BOM_KAITEI.KAITEI_KIGO.GetString()))
                {
                    // 改訂記号列
                    colIdx_Kaitei_kaitei_Kigou = i;
                }
                else if (this.SprKaiteKigoList_Sheet1.Columns[i].Tag.Equals(DrawingManagementParking.Const.TBW_E_BOM_KAITEI.RAIREKI.GetString()))
                {
                    // 履歴列
                    colIdx_Kaitei_Raireki = i;
                }
                else if (this.SprKaiteKigoList_Sheet1.Columns[i].Tag.Equals(DrawingManagementParking.Const.TBW_E_BOM_KAITEI.SHIJISHO_NO.GetString()))
                {
                    // 指示書No.列
                    colIdx_Kaitei_Shijisho = i;
                }
                else if (this.SprKaiteKigoList_Sheet1.Columns[i].Tag.Equals(DrawingManagementParking.Const.TBW_E_BOM_KAITEI.JISSHI_GOKI.GetString()))
                {
                    // 実施号機列
                    colIdx_Kaitei_Jisshi = i;
                }
                else if (this.SprKaiteKigoList_Sheet1.Columns[i].Tag.Equals(DrawingManagementParking.Const.TBW_E_BOM_KAITEI.TEISEI_DATE.GetString()))
                {
                    // 訂正日列
                    colIdx_Kaitei_Date = i;
                }
                else if (this.SprKaiteKigoList_Sheet1.Columns[i].Tag.Equals(DrawingManagementParking.Const.TBW_E_BOM_KAITEI.TEISEI_USER_NAME.GetString()))
                {
                    // 訂正ユーザー名列
                    colIdx_Kaitei_Name = i;
                }
                else if (this.SprKaiteKigoList_Sheet1.Columns[i].Tag.Equals(DrawingManagementParking.Const.TBW_E_BOM_KAITEI.SINSA_JYOKYO.GetString()))
                {
                    // 審査状況列
                    colIdx_Kaitei_Status = i;
                }
            }

            // 部品表全体の表示設定を行います
            setShishinList();

            // ユーザーごとの表示内容を利用して設定します。
            readLayout();

            // 「編集中止」ボタンを押下しなくても行が編集状態になるように
            // 「Enter」キーの設定を行っています
            FarPoint.Win.Spread.InputMap map = SprBuhinList_Sheet1.GetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused);
            // Enter moves to the next cell and Shift+Enter to the previous one, so rows can be
            // moved through without pressing the edit-start button.
            map.Put(new FarPoint.Win.Spread.Keystroke(Keys.Enter, Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNext);
            map.Put(new FarPoint.Win.Spread.Keystroke(Keys.Enter | Keys.Shift, Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPrevious);

            // プラスマイナス状態切替時のイメージを変更する
            DataTable tableImgs = new DataTable();
            tableImgs.Columns.Add("Code");
            tableImgs.Columns.Add("Image");
            // An empty code shows the plus image and "." shows the minus image. The KUMIZU cell
            // text selects which one is drawn.
            tableImgs.Rows.Add(string.Empty, ImgPlus);
            tableImgs.Rows.Add(".", ImgMinus);
            // colIdx_KUMIZU must already have been found by the tag loop above. Otherwise this
            // sets the cell type on column 0.
            this.SprBuhinList_Sheet1.Columns[colIdx_KUMIZU].CellType = new FarPoint.Win.Spread.CellType.ImageCellType();

            FarPoint.Win.Spread.CellType.ImageCellType type = (FarPoint.Win.Spread.CellType.ImageCellType)this.SprBuhinList_Sheet1.Columns[colIdx_KUMIZU].CellType;
            type.Images = ImageListCommons.Images;

            ((FarPoint.Win.Spread.CellType.GeneralCellType)this.SprBuhinList_Sheet1.Columns[colIdx_KUMIZU].CellType).MappingList = ImageListCommons.Images;
            ((FarPoint.Win.Spread.CellType.GeneralCellType)this.SprBuhinList_Sheet1.Columns[colIdx_KUMIZU].CellType).MappingName = tableImgs;

            // マウスカーソルを既定に
            Set_Cursor(0);

            // 新規登録メニュー表示
            rdoNewCreate.Visible = isNewCreate();

            this.isCheckRdb = true;

            // 改訂No.取得
            getNewKaiteiNo(Param);

            // ボタン、ラジオボタン、リストの表示・非表示
            this.CreateButton(false, "");

            // 下部のコントロールの、サイズと表示内容の整合性をとる
            Mss_Menu_resize();

            // 初期表示状態で、「編集中止」ボタンが表示されているとき、「編集開始」ボタンを表示するように設定する
            if (_mnuEditStop.Visible == true)
            {
                _mnuEditStop.Visible = false;
                _mnuEditStart.Visible = true;
            }

            // 呼出し画面からの情報により、一覧の情報を取得し再描画を行います。
            await getInfo(Param);

            // Only a record whose TORIHIKI_VERSION is "0" supplies the check-out user. With no
            // such record, FirstOrDefault returns null and the box is shown empty.
            checkOutUser = recordList.AsEnumerable().Where(item => item.Field<string>(DrawingManagementCommon.Const.TBW_RECORD.TORIHIKI_VERSION.GetString()) == "0").Select(item => item.Field<string>(DrawingManagementCommon.Const.TBW_RECORD.CHECKOUT_USER_NAME.GetString())).FirstOrDefault();
            Txt_SyuseiUser.Text = checkOutUser == null ? "" : checkOutUser;

            // 部品表リストの背景色をセットする
            setBuhinDataColor();

            // 右上の部品表作成日をセット＆操作するように対応（WHERE区 = '01'）
            if (Param.get(DrawingManagement.ParamCommon.HAKKO_DATE) != null && !string.IsNullOrEmpty(Param.get(DrawingManagement.ParamCommon.HAKKO_DATE)))
            {
                // The date from the calling screen is reformatted the same way as when the user
                // leaves the date box.
                Txt_DraftingDate.Text = reEditDate(Param.get(DrawingManagement.ParamCommon.HAKKO_DATE), false);
                setHakkoDate(true);
            }
        }

        private async void GP0001R_Buhinhyo_SizeChanged(object sender, EventArgs e)
        {
            await resizeSpread();
        }

        private async void imgImport_Click(object sender, EventArgs e)
        {
            // This uses the active row of the active sheet, so a row must be active. ActiveRow is
            // read without a null check.
            await downloadAttachFile(this.SprBuhinList.ActiveSheet.ActiveRow.Index);
        }

        private async void imgKaitei_Click(object sender, EventArgs e)
        {
            // 改訂記号リストの表示をプラスマイナスで切り替える
            if (isShow == false)
            {
                // プラス時のイメージを挿入する
                this.SprBuhinList_Sheet1.Cells[SprBuhinList_Sheet1.ActiveRowIndex, colIdx_KUMIZU].Value = DBNull.Value;
                ((FarPoint.Win.Spread.CellType.GeneralCellType)this.SprBuhinList_Sheet1.Columns[colIdx_KUMIZU].CellType).MappingList = ImageListCommons.Images;
                ((FarPoint.Win.Spread.CellType.GeneralCellType)this.SprBuhinList_Sheet1.Columns[colIdx_KUMIZU].CellType).MappingName = "1";
                // The code "1" is not one of the two codes mapped at load ("" and "."), so the
                // MappingName set just above is what resolves it.
                this.SprBuhinList_Sheet1.Cells[SprBuhinList_Sheet1.ActiveRowIndex, colIdx_KUMIZU].Text = "1";
            }
            else
            {
                // マイナス時のイメージを挿入する
                this.SprBuhinList_Sheet1.Cells[SprBuhinList_Sheet1.ActiveRowIndex, colIdx_KUMIZU].Value = DBNull.Value;
                ((FarPoint.Win.Spread.CellType.GeneralCellType)this.SprBuhinList_Sheet1.Columns[colIdx_KUMIZU].CellType).MappingList = ImageListCommons.Images;
                ((FarPoint.Win.Spread.CellType.GeneralCellType)this.SprBuhinList_Sheet1.Columns[colIdx_KUMIZU].CellType).MappingName = ".";
                this.SprBuhinList_Sheet1.Cells[SprBuhinList_Sheet1.ActiveRowIndex, colIdx_KUMIZU].Text = ".";
            }
        }

        private async void imgWork_Click(object sender, EventArgs e)
        {
            // wk keeps the last value read and is overwritten in each case, so only the split
            // result stored in listWork is used.
            string wk = "";

            // 区切り文字として使う区切り文字
            char[] split = new char[] { ',' };

            // 文字列の配列を格納するためのListを用意する
            List<string[]> listWork = new List<string[]>();

            // 作業追加画面
            using (GP0017R_WorkAdd win = new GP0017R_WorkAdd())
            {
                // Entry i reads listWork[i], so SelectList5 through SelectList(5+i) must all be
                // present. If an earlier one is missing, the list is shorter than i+1 and the
                // index throws. Only i from 0 to 24 has a case; any further entries in workList
                // add nothing.
                for (int i = 0; i < workList.Count(); i++)
                {
                    // 内部でListに変換したものをリストに格納する
                    switch (i)
                    {
                        // Each case splits the stored value on commas. An empty value still gives
                        // one empty item in the list box.
                        case 0:
                            // 画面切り替えでの選択値の受け渡しの準備を行っています
                            if (Param.get(ClientConst.SelectList5) != null)
                            {
                                wk = Param.get(ClientConst.SelectList5);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work1.Items.AddRange(listWork[0]);
                            break;
                        case 1:
                            if (Param.get(ClientConst.SelectList6) != null)
                            {
                                wk = Param.get(ClientConst.SelectList6);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work2.Items.AddRange(listWork[1]);
                            break;
                        case 2:
                            if (Param.get(ClientConst.SelectList7) != null)
                            {
                                wk = Param.get(ClientConst.SelectList7);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work3.Items.AddRange(listWork[2]);
                            break;
                        case 3:
                            if (Param.get(ClientConst.SelectList8) != null)
                            {
                                wk = Param.get(ClientConst.SelectList8);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work4.Items.AddRange(listWork[3]);
                            break;
                        case 4:
                            if (Param.get(ClientConst.SelectList9) != null)
                            {
                                wk = Param.get(ClientConst.SelectList9);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work5.Items.AddRange(listWork[4]);
                            break;
                        case 5:
                            if (Param.get(ClientConst.SelectList10) != null)
                            {
                                wk = Param.get(ClientConst.SelectList10);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work6.Items.AddRange(listWork[5]);
                            break;
                        case 6:
                            if (Param.get(ClientConst.SelectList11) != null)
                            {
                                wk = Param.get(ClientConst.SelectList11);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work7.Items.AddRange(listWork[6]);
                            break;
                        case 7:
                            if (Param.get(ClientConst.SelectList12) != null)
                            {
                                wk = Param.get(ClientConst.SelectList12);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work8.Items.AddRange(listWork[7]);
                            break;
                        case 8:
                            if (Param.get(ClientConst.SelectList13) != null)
                            {
                                wk = Param.get(ClientConst.SelectList13);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work9.Items.AddRange(listWork[8]);
                            break;
                        case 9:
                            if (Param.get(ClientConst.SelectList14) != null)
                            {
                                wk = Param.get(ClientConst.SelectList14);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work10.Items.AddRange(listWork[9]);
                            break;
                        case 10:
                            if (Param.get(ClientConst.SelectList15) != null)
                            {
                                wk = Param.get(ClientConst.SelectList15);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work11.Items.AddRange(listWork[10]);
                            break;
                        case 11:
                            if (Param.get(ClientConst.SelectList16) != null)
                            {
                                wk = Param.get(ClientConst.SelectList16);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work12.Items.AddRange(listWork[11]);
                            break;
                        case 12:
                            if (Param.get(ClientConst.SelectList17) != null)
                            {
                                wk = Param.get(ClientConst.SelectList17);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work13.Items.AddRange(listWork[12]);
                            break;
                        case 13:
                            if (Param.get(ClientConst.SelectList18) != null)
                            {
                                wk = Param.get(ClientConst.SelectList18);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work14.Items.AddRange(listWork[13]);
                            break;
                        case 14:
                            if (Param.get(ClientConst.SelectList19) != null)
                            {
                                wk = Param.get(ClientConst.SelectList19);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work15.Items.AddRange(listWork[14]);
                            break;
                        case 15:
                            if (Param.get(ClientConst.SelectList20) != null)
                            {
                                wk = Param.get(ClientConst.SelectList20);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work16.Items.AddRange(listWork[15]);
                            break;
                        case 16:
                            if (Param.get(ClientConst.SelectList21) != null)
                            {
                                wk = Param.get(ClientConst.SelectList21);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work17.Items.AddRange(listWork[16]);
                            break;
                        case 17:
                            if (Param.get(ClientConst.SelectList22) != null)
                            {
                                wk = Param.get(ClientConst.SelectList22);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work18.Items.AddRange(listWork[17]);
                            break;
                        case 18:
                            if (Param.get(ClientConst.SelectList23) != null)
                            {
                                wk = Param.get(ClientConst.SelectList23);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work19.Items.AddRange(listWork[18]);
                            break;
                        case 19:
                            if (Param.get(ClientConst.SelectList24) != null)
                            {
                                wk = Param.get(ClientConst.SelectList24);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work20.Items.AddRange(listWork[19]);
                            break;
                        case 20:
                            if (Param.get(ClientConst.SelectList25) != null)
                            {
                                wk = Param.get(ClientConst.SelectList25);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work21.Items.AddRange(listWork[20]);
                            break;
                        case 21:
                            if (Param.get(ClientConst.SelectList26) != null)
                            {
                                wk = Param.get(ClientConst.SelectList26);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work22.Items.AddRange(listWork[21]);
                            break;
                        case 22:
                            if (Param.get(ClientConst.SelectList27) != null)
                            {
                                wk = Param.get(ClientConst.SelectList27);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work23.Items.AddRange(listWork[22]);
                            break;
                        case 23:
                            if (Param.get(ClientConst.SelectList28) != null)
                            {
                                wk = Param.get(ClientConst.SelectList28);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work24.Items.AddRange(listWork[23]);
                            break;
                        case 24:
                            if (Param.get(ClientConst.SelectList29) != null)
                            {
                                wk = Param.get(ClientConst.SelectList29);
                                listWork.Add(wk.Split(split));
                            }

                            // 各々へセットする文字列のリストを渡す
                            win.Lbox_work25.Items.AddRange(listWork[24]);
                            break;
                    }
                }
                win.StartPosition = FormStartPosition.CenterParent;

                win.ShowDialog(this);

                // dt collects the returned number and text pairs. Only the 作業 cell and the saved
                // row use the item values.
                DataTable dt = new DataTable();

                // 番号
                dt.Columns.Add(ClientConst.WorkNumberColumnName, Type.GetType("System.String"));

                // 値
                dt.Columns.Add(ClientConst.WOrkValColumnName, Type.GetType("System.String"));
                foreach (GP0017R_WorkAdd.ItemInfo item in win.RtnItems)
                {
                    DataRow row = dt.NewRow();
                    row[ClientConst.WorkNumberColumnName] = item.ItemValue;
                    row[ClientConst.WOrkValColumnName] = item.ItemText;
                    dt.Rows.Add(row);
                    
                    // 作業
                    SprBuhinList_Sheet1.Cells[SprBuhinList_Sheet1.ActiveRowIndex, colIdx_SAGYO].Text = item.ItemValue;
                }
                // The active row index is taken before any row is inserted, so r + 1 below is the
                // row just placed after it.
                var r = this.SprBuhinList_Sheet1.ActiveRow.Index;
                
                // 更新データチェック
                var saveData = dispToRow();

                // 画面に行を追加
                var t = DrawingManagementCommon.Util.DataChangeUtil.DataTableToProto(recordList);
                // The new row is appended at the end of recordList. The copy below takes that last
                // row, so the two steps must stay in this order.
                t.Rows.Add(NaznDB.CreateRow1(t, saveData));
                recordList = DrawingManagementCommon.Util.DataChangeUtil.ProtoToDataTable(t);
                
                // DB登録用レコードリストをコピーしておく
                var newRecord = recordList.Clone();
                // newRecord has the same schema as recordList and holds only the appended row, so
                // insBuhinList inserts exactly one row.
                newRecord.ImportRow(recordList.Rows[recordList.Rows.Count - 1]);

                // When DATA_KBN is "2", the row is written to the database straight away instead
                // of being inserted into the grid. DATA_KBN is then set to "1", so the next run of
                // this handler inserts into the grid.
                if (Param.get(DrawingManagement.ParamCommon.DATA_KBN) != "2")
                {
                    
                    // アクティブ行の前に指定したデータテーブルの行を挿入します。
                    insBuhinList(SprBuhinList_Sheet1, r, newRecord, 1);

                    // アクティブカーソルを次の行へ
                    SprBuhinList_Sheet1.SetActiveCell(r + 1, 0);

                    // セルにフォーカスを移動
                    SprBuhinList_Sheet1.Cells[r + 1, colIdx_A].Select();

                    // OperationModeをEditに変更（図番の「＝」の値コピーあり）
                    SprBuhinList_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.Edit;
                    // The last argument false sets the active cell without scrolling the view,
                    // after the mode has been switched to Edit.
                    SprBuhinList_Sheet1.SetActiveCell(r + 1, colIdx_A, false);

                    // 新規追加行の種別によって、背景色が異なる
                    setBuhinColor(r + 1);
                }
                else
                {
                    // 構成処理の場合、データ区分指定を先頭が1の値に変更し保存する。
                    Param.Remove(parking_Common.Const.ParkingConst.DATA_KBN);
                    Param.put(DrawingManagement.ParamCommon.DATA_KBN, "1");

                    // 登録配列
                    var buhinAry = new string[8] { Param.get(DrawingManagement.ParamCommon.KOBAN), Param.get(DrawingManagement.ParamCommon.KAITEI_KIGO), Param.get(DrawingManagement.ParamCommon.ZUBAN), Param.get(DrawingManagement.ParamCommon.DELTA_NO), Param.get(DrawingManagement.ParamCommon.USER_ID), Param.get(DrawingManagement.ParamCommon.FUNCTION_ID), saveData.get(ClientConst.TBW_RECORD.SAGYOU.GetString()),
                        saveData.get(ClientConst.TBW_RECORD.NEW_FLG.GetString()) };

                    // DB登録処理
                    NaznDB.ExecuteProc(Const.ClientConst.REGBUHIN_PROC, buhinAry);
                }

                SprBuhinList.Respond_Size();
            }
        }

        private async void imgKiji_Click(object sender, EventArgs e)
        {
            // 図面添付ファイル・関連文書
            using (GP0018R_KiJiHenso win = new GP0018R_KiJiHenso(getBuhinInfo(), Param))
            {
                win.StartPosition = FormStartPosition.Manual;
                // The dialog is placed against the right edge of this form, at the top of the
                // screen. SizeOffset is subtracted from the form width.
                win.Location = new System.Drawing.Point((this.Size.Width - this.SizeOffset - win.Width), 0);
                win.ShowDialog(this);
            }
        }

        private async void Lay_WorkBase_SizeChanged(object sender, EventArgs e)
        {
            await resizeSpreadKaitei();
        }

        private void Txt_DraftingDate_Leave(object sender, EventArgs e)
        {
            // 部品表作成日
            Txt_DraftingDate.Text = reEditDate(Txt_DraftingDate.Text, false);
        }

        private async void Btn_Saiban_Click(object sender, EventArgs e)
        {
            using (GP0019R_SaibanOsame win = new GP0019R_SaibanOsame(checkOutUser, isUpdated, Param))
            {
                win.StartPosition = FormStartPosition.CenterScreen;

                // 採番実行処理
                win.ShowDialog(this);
            }

            // The layout is saved and the form closed only when CheckTourokuInfo returns true.
            // Otherwise the screen stays open with its edits intact.
            if (await CheckTourokuInfo())
            {
                await updateOtherLayout();
                Close();
            }
            else
            {
                return;
            }
        }

        private async void Btn_ImportExcel_Click(object sender, EventArgs e)
        {
            // 取り込みを行う前の警告メッセージ
            var result = (DrawingManagementCommon.Const.Message)DrawingManagementCommon.Util.ClientUtil.ShowDmsMessage((int)DrawingManagementCommon.Const.Message.KAKUNINMESSEGE_01, (int)DrawingManagement.MessageKind.Confilm, ((int)DrawingManagementCommon.Lang.LabelId.BuhinHyoTorikomi).ToString());
            // TYUDAN cancels the whole import before any file is chosen.
            if (result == DrawingManagementCommon.Const.Message.TYUDAN)
            {
                return;
            }

            // 取り込み用の仮のDataTable
            DataTable copyTable = null;

            // 取り込み先のDataTable
            DataTable buhinTable = SprBuhinList_Sheet1.DataSource as DataTable;

            // The product name is always read from the BUHIN_NO column of the sheet row, not from
            // the column whose header matched.
            var hinmeiExcel = DrawingManagementCommon.Const.BuhinCol.BUHIN_NO.GetInt();

            // 階層構造を保存する変数
            var level = "1";
            // "丨" is the character used to build the level prefix. Its count adds to the column
            // offset at the 製品名 case.
            string formatStr = "丨";
            string levelAll = "";
            int cntlevel = 0;
            // cntlevel is still 0 here and i starts at 1, so the else branch is never taken on
            // this pass. levelAll gets one "丨" for every BuhinCol value below A, which is (int)A -
            // 1 characters.
            for (int i = 1; i < (int)DrawingManagementCommon.Const.BuhinCol.A; i++)
            {
                if (cntlevel < i)
                {
                    levelAll += formatStr;
                }
                else
                {
                    levelAll += "";
                }
            }
            ;

            // データ行のリスト
            List<DataRow> importExcelBuhinRowList = new List<DataRow>();
            List<DataRow> importExcelKaiteiRowList = new List<DataRow>();

            bool flg = false;
            using (FileSelect win = new FileSelect(FileSelect.FileRdoSelectedState.Excel, Param))
            {
                // ファイル選択画面を開く
                win.ShowDialog(this);

                // The paths are read afterwards from ExcelReadUtil, not from the dialog, so they
                // must be obtained only when a file was chosen.
                flg = win.FileChoiced;
            }

            // OKの場合Excelファイルのパスを取得
            if (flg)
            {
                List<string> TargetFilePath = DrawingManagementCommon.Util.ExcelUtil.ExcelReadUtil.GetFilePath();

                // パス分で繰り返し
                foreach (var path in TargetFilePath)
                {
                    // 取り込んだExcelの表示用サンプル
                    DataTable outPutExcels = DrawingManagementCommon.Util.ExcelUtil.ExcelReadUtil.ImportExcelPath(path, 1, (int)DrawingManagementCommon.Const.BuhinCol.H, DrawingManagementCommon.Util.StringUtil.GetExcelColIndex(DrawingManagementCommon.Const.BuhinCol.C.GetString()), 65);

                    // 取り込んだExcelの表示用サンプルの行数分で繰り返し
                    int c = 0;
                    foreach (DataRow importExcel in outPutExcels.Rows)
                    {
                        c += 1;
                        // 一度ロードした情報を, クラスの変数に格納する（１行目）
                        var li = DrawingManagementCommon.Util.ExcelUtil.ExcelReadUtil.GetDataRowContent();
                        li = DrawingManagementCommon.Util.ExcelUtil.ExcelReadUtil.strFormatfromDataRowContent(li);

                        // 改訂入力参照に使う、リストに格納されているかどうかをチェックする
                        var flag = DrawingManagementCommon.Util.ExcelUtil.ExcelReadUtil.containsValue(li);

                        // 改訂入力参照にExcelの値が登録されているかどうか
                        if (flag != false)
                        {
                            if (flag == true)
                            {
                                // A row whose header list is found in the revision input reference
                                // becomes a new part row. Each header name decides which column
                                // gets that cell's value.
                                DataRow newRow = buhinTable.NewRow();
                                var shinki = DrawingManagementParking.Const.ParkingConst.StatusNewFlag.Shinki;

                                // 改訂入力参照の、ヘッダー情報をリストに保存する
                                var li2 = (from k in SprKaiteKigoList_Sheet1.Columns select k.Label).ToList();

                                // 改訂入力参照に登録されているExcelデータのフォーマットを成形する
                                var li3 = DrawingManagementCommon.Util.ExcelUtil.ExcelReadUtil.strFormatfromDataRowContent(li);

                                // 完成した改訂入力参照の行を格納するリストをもつインスタンスを、クラス変数にセットする
                                processKaiteiInputRefList(li3);

                                foreach (var (excel, i) in li.Select((x, i) => (x, i)))
                                {
                                    // Excelのセル月の値によって場合分け
                                    switch (excel)
                                    {
                                        case "作成者":
                                            // The author is taken from the file's own properties,
                                            // not from a cell.
                                            var tourokuUser = DrawingManagementCommon.Util.ExcelUtil.ExcelReadUtil.GetAuthor(path);
                                            newRow[DrawingManagementCommon.Const.TBW_E_BOM_KAITEI.TOUROKU_USER_NAME.GetString()] = tourokuUser;
                                            break;
                                        case "図番":
                                            // The drawing number is written to both the
                                            // BUHIN_TEISEI_STATUS column and the ZUBAN column.
                                            newRow[DrawingManagementCommon.Const.BuhinCol.BUHIN_TEISEI_STATUS.GetString()] = importExcel[i];
                                            newRow[ClientConst.TBW_KAITEI.ZUBAN.ToString()] = importExcel[i];
                                            break;
                                        case "レベル":
                                            // 存在しないといけないセルの内容を記載する
                                            List<string> targetValues = new List<string>()
                                            {"A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", DrawingManagementCommon.Const.BuhinCol.R.GetString(), "S", "T", "U", "V", "W", "X", "Y", "Z"};

                                            // レベルのExcelの値が存在しないといけないセルの内容に含まれているかどうか
                                            var targetValue = importExcel[i].ToString();
                                            // The level changes only when the cell holds a single
                                            // capital letter from A to Z. Any other value,
                                            // including an empty cell, keeps the previous row's
                                            // level and leaves levelAll unchanged.
                                            var status = targetValues.Contains(targetValue);

                                            // 含まれていれば
                                            if (status)
                                            {
                                                // level keeps its value from one row to the next and
                                                // from one file to the next, because it is declared
                                                // outside both loops.
                                                level = importExcel[i].ToString();
                                                levelAll += level + ",";
                                            }
                                            else
                                            {
                                                levelAll += "";
                                            }

                                            break;
                                        case "製品名":
                                            var value = importExcel[hinmeiExcel].ToString();
                                            // The target column is the length of levelAll plus the
                                            // column index of the current level letter, so each
                                            // "丨" or letter-and-comma already collected shifts the
                                            // product name one column right. For example, a
                                            // levelAll of "B," adds 2 to the index of B. levelAll
                                            // is then cleared, so the next row's offset is built
                                            // again from the レベル cells read after this point.
                                            newRow[levelAll.Length + DrawingManagementCommon.Util.StringUtil.GetExcelColIndex(level)] = importExcel[hinmeiExcel];
                                            levelAll = "";
                                            break;
                                        case "新規変更区分":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.KAITEI_KIGO.GetString()] = importExcel[i];
                                            break;
                                        case "部品番号":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.F.GetString()] = importExcel[i];
                                            break;
                                        case "備考1":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.BIKOU.GetString()] = importExcel[i];
                                            break;
                                        case "換算数量":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.A.GetString()] = importExcel[i];
                                            break;
                                        case "尺寸2":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.M.GetString()] = importExcel[i];
                                            break;
                                        case "_尺寸_単位":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.L.GetString()] = importExcel[i];
                                            break;
                                        case "材質４":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.Y.GetString()] = importExcel[i];
                                            break;
                                        case "材質７":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.Z.GetString()] = importExcel[i];
                                            break;
                                        case "材質５":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.W.GetString()] = importExcel[i];
                                            break;
                                        case "材質６":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.X.GetString()] = importExcel[i];
                                            break;
                                        case "材質２":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.U.GetString()] = importExcel[i];
                                            break;
                                        case "材質３":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.V.GetString()] = importExcel[i];
                                            break;
                                        case "材質１":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.T.GetString()] = importExcel[i];
                                            break;
                                    }
                                }

                                // Excelの内容で新規フラグを立てる
                                newRow[ClientConst.TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = shinki;
                                buhinTable.Rows.Add(newRow);
                                // cntlevel takes the column index of the last level used. The
                                // prefix loop above runs only once, before any file is read, so
                                // this value does not change the "丨" prefix already built.
                                cntlevel = (int)DrawingManagementCommon.Util.StringUtil.GetExcelColIndex(level);
                            }
                            else
                            {
                                DataRow newRow2 = listKaiteiInputRef.NewRow();

                                // Excelの列数分で繰り返し
                                foreach (var (excel, i) in li.Select((x, i) => (x, i)))
                                {
                                    // Excelのセル月の値によって場合分け
                                    switch (excel)
                                    {
                                        case "図番":
                                            newRow2[ClientConst.TBW_E_BOM_KAITEI.ZUBAN.ToString()] = importExcel[i];
                                            break;
                                        case "改訂記号":
                                            newRow2[ClientConst.TBW_E_BOM_KAITEI.KAITEI_KIGO.ToString()] = importExcel[i];
                                            break;
                                        case "履歴":
                                            newRow2[ClientConst.TBW_E_BOM_KAITEI.RAIREKI.ToString()] = importExcel[i];
                                            break;
                                        case "指示書No":
                                            newRow2[ClientConst.TBW_E_BOM_KAITEI.SHIJISHO_NO.ToString()] = importExcel[i];
                                            break;
                                        case "実施号機":
                                            newRow2[ClientConst.TBW_E_BOM_KAITEI.JISSHI_GOKI.ToString()] = importExcel[i];
                                            break;
                                        case "進行状況":
                                            newRow2[ClientConst.TBW_E_BOM_KAITEI.SINSA_JYOKYO.ToString()] = importExcel[i];
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    // recordList points to the same table that the rows were added to, so it is
                    // set again after each file.
                    recordList = buhinTable;
                }

                // Detail statuses are recalculated once, after all files have been read.
                Process_Change_MEISAI_STATUS();

                // As in the work-add handler, a DATA_KBN of "2" is switched to "1" after the
                // import.
                if (Param.get(DrawingManagement.ParamCommon.DATA_KBN) != "2")
                {
                    // 何もしない
                }
                else
                {
                    // 構成処理の場合、データ区分指定を先頭が1の値に変更し保存する。
                    Param.Remove(parking_Common.Const.ParkingConst.DATA_KBN);
                    Param.put(DrawingManagement.ParamCommon.DATA_KBN, "1");
                }

                // The completion message appears only when the grid has a data source, even if no
                // rows were added.
                if (SprBuhinList_Sheet1.DataSource != null)
                {
                    DrawingManagementCommon.Util.ClientUtil.ShowDmsMessage((int)DrawingManagementCommon.Const.Message.KANRYOMESSEGE_01, (int)DrawingManagement.MessageKind.Confilm, ((int)DrawingManagementCommon.Lang.LabelId.BuhinHyoImportSeigo).ToString());
                }
            }

            return;
        }
    }
}
