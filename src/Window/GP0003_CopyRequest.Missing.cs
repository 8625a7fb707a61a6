/*
 * Gives the form's partial parts shared names for the integers zero to six, so every part indexes
 * with the same values.
 */
using DrawingManagementCommon.FormControl;

namespace DrawingManagementParking.Window
{
    public partial class GP0003_CopyRequest : DmsBaseForm
    {
        // 添字・件数・配布先の位置（0～6）に使う数値定数
        private const int ZERO = 0;
        private const int ONE = 1;
        private const int TWO = 2;
        private const int THREE = 3;
        private const int FOUR = 4;
        private const int FIVE = 5;
        private const int SIX = 6;
    }
}
