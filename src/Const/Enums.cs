/*
 * Declares enum keys for AutoCAD variants, script names, column names and request parameters, each
 * numbered from 0 in declaration order.
 */
namespace DrawingManagementParking.Const
{
    public class Enums
    {
        public enum AutoCadType
        {
            STANDARD,//通常版
            LT,//LT版
            NONE,//AUTOCAD設定なし
        }

        public enum AUTOCAD_SCRIPT
        {
            A1,
            A2,
            A3,
            A4
        }

        public enum AUTOCAD_COLUMNS
        {
            RECORD_ID,
            FILE_ID,
            FILE_NAME,
            KANRI_NO,
            DOC_TYPE,
        }

        /// <summary>
        /// RECORD_ID_LIST is 0 and CadConvertExtList is 4; inserting a member before the end
        /// renumbers the members after it.
        /// </summary>
        public enum RequestParking
        {
            RECORD_ID_LIST,         //レコードID
            CHECK_TIMING,           //チェックタイミング
            TARGET_FILE_LIST,       //出力対象ファイルリスト
            TARGET_INFO_LIST,       //出力対象ファイル情報リスト
            CadConvertExtList
        }

    }
}
