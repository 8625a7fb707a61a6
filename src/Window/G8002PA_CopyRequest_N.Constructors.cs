/*
 * Builds the copy request form, either empty or with a header and detail list passed in, which are
 * stored and flagged with oldRyuyoFlg set to true.
 */
using DrawingManagementCommon.FormControl;
using System.ComponentModel;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 複写願管理画面
    /// </summary>
    public partial class G8002PA_CopyRequest_N : DmsBaseForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public G8002PA_CopyRequest_N()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 引数付きコンストラクタ
        /// </summary>
        /// <param name="header"></param>
        /// <param name="meisai"></param>
        public G8002PA_CopyRequest_N(GP0003_CopyRequest.CopyRequestHeaderInfo header,
            BindingList<GP0003_CopyRequest.CopyRequestMeisaiInfo> meisai)
        {
            InitializeComponent();

            _oldHeader = header;
            // The caller's BindingList is stored by reference, so later changes through either
            // side affect the same list.
            _oldMeisai = meisai;
            oldRyuyoFlg = true;
        }
    }
}
