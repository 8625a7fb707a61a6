/*
 * Builds two tables of column definitions, sets up the form, then keeps the record ID the form was
 * opened with. Each row holds five strings. The first is a header key, which is a LabelId name, or
 * the data column name itself on rows flagged "0". The second is the column it reads, either a
 * TBW_E_BOM_MEISAI, TBW_E_BOM_KAITEI or TBW_RECORD field or a CON_COLUMN_ constant. The third is a
 * number held as text, such as 30, 120 or 99, and the last two are flags. In both tables, every
 * row with "0" in the fourth slot has "99" in the third and the same key in its first two slots,
 * and every row with "1" there has a LabelId header; the fifth flag is "1" only on HINMEI,
 * ZAISHITSU, SUNPOU and BIKOU in the detail table and on RAIREKI, KAITEI_JISSHI and SINSA_JYOKYO
 * in the revision table. A C# rectangular array initializer must match its declared size exactly,
 * so adding a row means raising 52 or 9 too, and an inserted row shifts every later index, for
 * example KOJI_KBN at 29 and SHONIN_DATE at 51.
 */
using FarPoint.Win.Spread;
using DrawingManagementCommon;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementParking.Const;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    public partial class GP0001R_Buhinhyo : DmsBaseForm
    {
        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public GP0001R_Buhinhyo(string recordId)
        {
            // 部品表設定情報
            listConfAry = new string[52, 5]  //レコード数、バッファ+1(例えば3だったら、0,1,2で受け取るので。
            {
             { TBW_E_BOM_MEISAI.MEISAI_ID.ToString(), TBW_E_BOM_MEISAI.MEISAI_ID.ToString(), "99", "0", "0"},
             { LabelId.C_LEVEL.ToString(), TBW_E_BOM_MEISAI.KOBAN.ToString(), "40", "1", "0" },
             { LabelId.KAITEI_CHECK_HEADER.ToString(), TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString(), "80", "1", "0" },
             { LabelId.C_Z.ToString(), TBW_E_BOM_MEISAI.SURYO_Z.ToString(), "30", "1", "0" },//1
             { LabelId.C_Y.ToString(), TBW_E_BOM_MEISAI.SURYO_Y.ToString(), "30", "1", "0" },//2
             { LabelId.C_X.ToString(), TBW_E_BOM_MEISAI.SURYO_X.ToString(), "30", "1", "0" },
             { LabelId.C_W.ToString(), TBW_E_BOM_MEISAI.SURYO_W.ToString(), "30", "1", "0" },
             { LabelId.C_V.ToString(), TBW_E_BOM_MEISAI.SURYO_V.ToString(), "30", "1", "0" },
             { LabelId.C_U.ToString(), TBW_E_BOM_MEISAI.SURYO_U.ToString(), "30", "1", "0" },
             { LabelId.C_T.ToString(), TBW_E_BOM_MEISAI.SURYO_T.ToString(), "30", "1", "0" },
             { LabelId.C_S.ToString(), TBW_E_BOM_MEISAI.SURYO_S.ToString(), "30", "1", "0" },
             { LabelId.C_R.ToString(), TBW_E_BOM_MEISAI.SURYO_R.ToString(), "30", "1", "0" },
             { LabelId.C_Q.ToString(), TBW_E_BOM_MEISAI.SURYO_Q.ToString(), "30", "1", "0" },
             { LabelId.C_P.ToString(), TBW_E_BOM_MEISAI.SURYO_P.ToString(), "30", "1", "0" },
             { LabelId.C_O.ToString(), TBW_E_BOM_MEISAI.SURYO_O.ToString(), "30", "1", "0" },
             { LabelId.C_N.ToString(), TBW_E_BOM_MEISAI.SURYO_N.ToString(), "30", "1", "0" },
             { LabelId.C_M.ToString(), TBW_E_BOM_MEISAI.SURYO_M.ToString(), "30", "1", "0" },
             { LabelId.C_L.ToString(), TBW_E_BOM_MEISAI.SURYO_L.ToString(), "30", "1", "0" },
             { LabelId.C_K.ToString(), TBW_E_BOM_MEISAI.SURYO_K.ToString(), "30", "1", "0" },
             { LabelId.C_J.ToString(), TBW_E_BOM_MEISAI.SURYO_J.ToString(), "30", "1", "0" },
             { LabelId.C_I.ToString(), TBW_E_BOM_MEISAI.SURYO_I.ToString(), "30", "1", "0" },
             { LabelId.C_H.ToString(), TBW_E_BOM_MEISAI.SURYO_H.ToString(), "30", "1", "0" },
             { LabelId.C_G.ToString(), TBW_E_BOM_MEISAI.SURYO_G.ToString(), "30", "1", "0" },
             { LabelId.C_F.ToString(), TBW_E_BOM_MEISAI.SURYO_F.ToString(), "30", "1", "0" },
             { LabelId.C_E.ToString(), TBW_E_BOM_MEISAI.SURYO_E.ToString(), "30", "1", "0" },
             { LabelId.C_D.ToString(), TBW_E_BOM_MEISAI.SURYO_D.ToString(), "30", "1", "0" },
             { LabelId.C_C.ToString(), TBW_E_BOM_MEISAI.SURYO_C.ToString(), "30", "1", "0" },
             { LabelId.C_B.ToString(), TBW_E_BOM_MEISAI.SURYO_B.ToString(), "30", "1", "0" },
             { LabelId.C_A.ToString(), TBW_E_BOM_MEISAI.SURYO_A.ToString(), "30", "1", "0" },
             { LabelId.KOJI_KBN.ToString(), TBW_E_BOM_MEISAI.KOJI_KBN.ToString(), "80", "1", "0" },   //29
             { LabelId.ZUMEN.ToString(), CON_COLUMN_IMAGE, "20", "1", "0" },
             { LabelId.ZUBAN.ToString(), TBW_E_BOM_MEISAI.ZUBAN.ToString(), "120", "1", "0" },
             { LabelId.DELTA_HEADER.ToString(), TBW_E_BOM_MEISAI.DELTA_NO.ToString(), "40", "1", "0"},
             { LabelId.MAN_HOUR_HEADER.ToString(), TBW_E_BOM_MEISAI.SAGYOU.ToString(), "40", "1", "0"},
             { LabelId.HINMEI.ToString(), TBW_E_BOM_MEISAI.HINMEI.ToString(), "120", "1", "1" },
             { LabelId.ZAISHITSU.ToString(), TBW_E_BOM_MEISAI.ZAISHITSU.ToString(), "80", "1", "1" },
             { LabelId.SUNPOU.ToString(), TBW_E_BOM_MEISAI.SUNPOU.ToString(), "150", "1", "1" },
             { LabelId.BIKOU.ToString(), TBW_E_BOM_MEISAI.BIKOU.ToString(), "200", "1", "1" },
             { TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString(), TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString(), "99", "0", "0" },
             { TBW_RECORD.RECORD_ID.ToString(), TBW_RECORD.RECORD_ID.ToString(), "99", "0", "0" },
             { TBW_RECORD.FILE_FLG.ToString(), TBW_RECORD.FILE_FLG.ToString(), "99", "0", "0"},
             { CON_COLUMN_SECURITY, CON_COLUMN_SECURITY, "99", "0", "0" },
             { TBW_RECORD.KAITEI_NO.ToString(), TBW_RECORD.KAITEI_NO.ToString(), "99", "0", "0" },
             { CON_COLUMN_DOC_TYPE, CON_COLUMN_DOC_TYPE, "99", "0", "0" },
              { CON_COLUMN_COPY_ORIGIN, CON_COLUMN_COPY_ORIGIN, "99", "0", "0" },
                         { LabelId.HONTAI.ToString(), TBW_E_BOM_MEISAI.HONTAI_FLG.ToString(), "35", "1", "0"},
                         { LabelId.KOJI.ToString(), TBW_E_BOM_MEISAI.KOJI_FLG.ToString(), "35", "1", "0"},
                         { LabelId.HOSYU.ToString(), TBW_E_BOM_MEISAI.HOSYU_FLG.ToString(), "35", "1", "0"},
            { LabelId.TB_HYOJUN.ToString(), TBW_E_BOM_MEISAI.HYOJUN.ToString(), "40", "1", "0"},
                         { LabelId.BCD.ToString(), TBW_E_BOM_MEISAI.KUMIZU.ToString(), "35", "1", "0"},

                // パラメータ一覧の項目をセットする
                { CON_COLUMN_ZOKUSEI_KAITEI_NO, CON_COLUMN_ZOKUSEI_KAITEI_NO, "99", "0", "0" },
                { TBW_RECORD.SHONIN_DATE.ToString(), TBW_RECORD.SHONIN_DATE.ToString(), "99", "0", "0" }
            };

            // 改訂Spread列設定
            listKaiteiAry = new string[9, 5]  //レコード数、バッファ+1(例えば3だったら、0,1,2で受け取るので。
            {
            { TBW_E_BOM_KAITEI.KAITEI_NO.ToString(), TBW_E_BOM_KAITEI.KAITEI_NO.ToString(), "99", "0", "0"},
            { TBW_E_BOM_KAITEI.MEISAI_ID.ToString(), TBW_E_BOM_KAITEI.MEISAI_ID.ToString(), "99", "0", "0"},
            { LabelId.KAITEI_CHECK_HEADER.ToString(), TBW_E_BOM_KAITEI.KAITEI_KIGO.ToString(),"50" , "1", "0"},
            { LabelId.RAIREKI.ToString(), TBW_E_BOM_KAITEI.RAIREKI.ToString(), "200", "1", "1" },
             { LabelId.KAITEI_SHIJISHO_NO.ToString(), TBW_E_BOM_KAITEI.SHIJISHO_NO.ToString(), "120", "1", "0" },
            { LabelId.KAITEI_JISSHI.ToString(), TBW_E_BOM_KAITEI.JISSHI_GOKI.ToString(), "120", "1", "1" },
            { LabelId.KAITEI_DATE.ToString(), TBW_E_BOM_KAITEI.TEISEI_DATE.ToString(), "80", "1", "0"},
           { LabelId.KAITEI_USER.ToString(), TBW_E_BOM_KAITEI.TEISEI_USER_NAME.ToString(), "100", "1", "0"},       
            { LabelId.SINSA_JYOKYO.ToString(), TBW_E_BOM_KAITEI.SINSA_JYOKYO.ToString(), "300", "1", "1" },
            };

            // Both tables are assigned before InitializeComponent, so any setup or handler it runs
            // already finds them filled. receiveRecordId is assigned only after this call, so
            // during it the field does not yet hold recordId. The incoming recordId is stored
            // exactly as passed, with no check for null or empty, so whatever depends on it must
            // handle those cases when it reads receiveRecordId.
            InitializeComponent();

            // 画面の情報保持用にレコードIDをローカル変数に代入
            receiveRecordId = recordId;
        }// End of 処理
    }
}
