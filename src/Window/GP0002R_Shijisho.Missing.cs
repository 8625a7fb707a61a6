/*
 * Supplies the instruction detail grid's column table and the immutable row record used when
 * lifting a procurement cancellation. MeisaiColumns builds a new array on every call, so a caller
 * can change its copy without affecting any other caller. Most display labels come from LabelId,
 * but some rows use literal text. Several rows have zero width and are hidden: COPY_FLG,
 * COPY_FLG_VIEW and KOTO_KBN, followed by TORIKESHI, TORIKESHIZUBAN and TORIKESHISAGYO, which use
 * their own names as field names. Those last three appear in the same order as the flag, drawing
 * number and work values that result_spr_entity carries.
 */
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementParking.Const;
using static DrawingManagementParking.Common.ShijishoCommonFunc;

namespace DrawingManagementParking.Window
{
    public partial class GP0002R_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// 手配取消解除で送る明細1行分（手配取消フラグ・図番・作業）
        /// </summary>
        private class result_spr_entity
        {
            /// <summary>
            /// There is no setter, so this value is fixed once the constructor has run; nothing
            /// later can change a row that has already been built.
            /// </summary>
            public string TEHAI_TORIKESHI_FLG { get; }
            /// <summary>
            /// Drawing number, copied exactly as given. The constructor does no checking, so null
            /// or empty input is kept as it is.
            /// </summary>
            public string ZUBAN { get; }
            /// <summary>
            /// Work value, kept next to ZUBAN in the same order as the TORIKESHIZUBAN and
            /// TORIKESHISAGYO columns of MeisaiColumns.
            /// </summary>
            public string SAGYO { get; }

            /// <summary>
            /// The three values are positional and all strings, so swapping the drawing number and
            /// work arguments still compiles while silently storing them in the wrong properties;
            /// callers must keep the order flag, drawing number, work.
            /// </summary>
            public result_spr_entity(string tehaiTorikeshiFlg, string zuban, string sagyo)
            {
                // Plain assignment with no trimming or conversion, so a flag such as " 1" keeps
                // its space and will not equal "1" in a later comparison.
                TEHAI_TORIKESHI_FLG = tehaiTorikeshiFlg;
                // Stored unchanged, so any change of case or padding must be done by the caller
                // before the row is built.
                ZUBAN = zuban;
                // The last of three assignments. Every property is set here and only here, so an
                // instance never has a value half filled.
                SAGYO = sagyo;
            }
        }

        /// <summary>
        /// 明細列定義（表示名、フィールド名、幅、0:非表示 1:表示、横位置、ON/OFF）。空港の指示書と同じ列に、
        /// 離島で使う指示区分・標準・コピーフラグ・工程区分・手配取消前の値の列を加えたもの
        /// </summary>
        private static string[,] MeisaiColumns() => new[,]
        {
            { LabelId._000515.ToString(), SHIJISHO_MEISAI.KOUBAN.ToString(), "40", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000479.ToString(), TBW_SHIJISHO_MEISAI.D.ToString(), "20", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000478.ToString(), TBW_SHIJISHO_MEISAI.C.ToString(), "20", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000477.ToString(), TBW_SHIJISHO_MEISAI.B.ToString(), "20", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000476.ToString(), TBW_SHIJISHO_MEISAI.A.ToString(), "20", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000519.ToString(), SHIJISHO_MEISAI.ZU.ToString(), "30", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000705.ToString(), TBW_SHIJISHO_MEISAI.CODE.ToString(), "50", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000562.ToString(), TBW_SHIJISHO_MEISAI.ZUBAN.ToString(), "100", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000434.ToString(), TBW_SHIJISHO_MEISAI.SAGYO.ToString(), "35", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000206.ToString(), SHIJISHO_MEISAI.ZOKUSEI_KAITEI_NO.ToString(), "35", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000563.ToString(), TBW_SHIJISHO_MEISAI.HINMEI.ToString(), "150", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "ON" },
            { LabelId._000564.ToString(), TBW_SHIJISHO_MEISAI.ZAISHITSU.ToString(), "100", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "ON" },
            { LabelId._000724.ToString(), TBW_SHIJISHO_MEISAI.KATASHIKI.ToString(), "100", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "ON" },
            { LabelId._000409.ToString(), TBW_SHIJISHO_MEISAI.BIKO.ToString(), "100", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "ON" },
            { LabelId._000097.ToString(), SHIJISHO_MEISAI.ROW_DEL_FLG_VIEW.ToString(), "50", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000045.ToString(), SHIJISHO_MEISAI.ROW_ADD_FLG_VIEW.ToString(), "50", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000524.ToString(), TBW_SHIJISHO_MEISAI.SOZAI.ToString(), "75", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "ON" },
            { LabelId._000525.ToString(), TBW_SHIJISHO_MEISAI.SIAGE.ToString(), "75", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "ON" },
            { LabelId._000526.ToString(), SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG_VIEW.ToString(), "75", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000656.ToString(), TBW_SHIJISHO_MEISAI.RECORD_ID.ToString(), "100", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { "改訂No（ヘッダ）", TBW_SHIJISHO_MEISAI.SHIJISHO_KAITEI_NO.ToString(), "70", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000657.ToString(), TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString(), "100", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000669.ToString(), SHIJISHO_MEISAI.RECORD_ID_MEISAI.ToString(), "100", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000670.ToString(), TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString(), "100", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000671.ToString(), TBW_SHIJISHO_MEISAI.ROW_ADD_FLG.ToString(), "100", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000672.ToString(), TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString(), "100", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { "内数A(内部値)", TBW_SHIJISHO_MEISAI.UCHISU_A_FLG.ToString(), "100", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { "内数B(内部値)", TBW_SHIJISHO_MEISAI.UCHISU_B_FLG.ToString(), "100", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { "内数C(内部値)", TBW_SHIJISHO_MEISAI.UCHISU_C_FLG.ToString(), "100", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { "内数D(内部値)", TBW_SHIJISHO_MEISAI.UCHISU_D_FLG.ToString(), "100", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000674.ToString(), SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString(), "100", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000675.ToString(), SHIJISHO_MEISAI.ZUBAN_INFO_GET_FLG.ToString(), "100", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000676.ToString(), TBW_SHIJISHO_MEISAI.BIFUZUMEN_FLG.ToString(), "100", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000678.ToString(), SHIJISHO_MEISAI.DALETE_MARK.ToString(), "100", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000437.ToString(), SHIJISHO_MEISAI.BUNSHO_SHURUI.ToString(), "100", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000682.ToString(), SHIJISHO_MEISAI.SECURITY.ToString(), "100", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { LabelId._000683.ToString(), SHIJISHO_MEISAI.FILE_FLG.ToString(), "100", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { "改訂No（レコード）", TBW_SHIJISHO_MEISAI.KAITEI_NO.ToString(), "70", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { "指示区分", TBW_SHIJISHO_MEISAI.SHIJI_KBN.ToString(), "60", "1", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { "標準", TBW_SHIJISHO_MEISAI.HYOJUN.ToString(), "40", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { "COPY_FLG", TBW_SHIJISHO_MEISAI.COPY_FLG.ToString(), "0", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { "COPY_FLG_VIEW", SHIJISHO_MEISAI.COPY_FLG_VIEW.ToString(), "0", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { "KOTO_KBN", TBW_SHIJISHO_MEISAI.KOTO_KBN.ToString(), "0", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { "TORIKESHI", "TORIKESHI", "0", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { "TORIKESHIZUBAN", "TORIKESHIZUBAN", "0", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
            { "TORIKESHISAGYO", "TORIKESHISAGYO", "0", "0", HORIZONATAL_ALIGNMENT.LEFT.ToString(), "OFF" },
        };
    }
}
