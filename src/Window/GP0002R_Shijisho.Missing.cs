using DrawingManagementCommon.FormControl;

namespace DrawingManagementParking.Window
{
    public partial class GP0002R_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// 手配取消解除で送る明細1行分（手配取消フラグ・図番・作業）
        /// </summary>
        private class result_spr_entity
        {
            public string TEHAI_TORIKESHI_FLG { get; }
            public string ZUBAN { get; }
            public string SAGYO { get; }

            public result_spr_entity(string tehaiTorikeshiFlg, string zuban, string sagyo)
            {
                TEHAI_TORIKESHI_FLG = tehaiTorikeshiFlg;
                ZUBAN = zuban;
                SAGYO = sagyo;
            }
        }
    }
}
