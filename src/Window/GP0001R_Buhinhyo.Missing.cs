/*
 * Gives the form's partial parts one shared -1 and one shared pair of "0" and "1" strings, so
 * comparisons agree.
 */
using DrawingManagementCommon.FormControl;

namespace DrawingManagementParking.Window
{
    public partial class GP0001R_Buhinhyo : DmsBaseForm
    {
        // 行Index・改訂番号・チェック値の比較に使う共通定数
        private const int COMMON_CONST_INT_NEGATIVE_ONE = -1;
        private const string COMMON_CONST_STR_ZERO = "0";
        private const string COMMON_CONST_STR_ONE = "1";
    }
}
