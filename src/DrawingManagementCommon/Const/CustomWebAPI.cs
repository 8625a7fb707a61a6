/*
 * Holds one swappable WebAPIDefine slot for each call made by the shared screens, each starting at
 * its same-named API. The fields are plain public static, not readonly, so any code can reassign
 * them. A reassignment only affects calls that read the field afterwards, so it has to happen
 * before the screens that use it are opened.
 */
namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// 共通画面が呼ぶ WebAPI の差し替え先。起動時（Program）に各システムの API を割り当てる。
    /// 割り当てがなければ同名の API を呼ぶ。
    /// </summary>
    public static class CustomWebAPI
    {
        /// <summary>
        /// Login is the one slot whose default, UserLogin, differs from its own name.
        /// </summary>
        public static WebAPIDefine Login = WebAPIDefine.UserLogin;
        public static WebAPIDefine DownloadPdf = WebAPIDefine.DownloadPdf;
        public static WebAPIDefine GetCurrentRecordInfoAPI = WebAPIDefine.GetCurrentRecordInfoAPI;
        public static WebAPIDefine M0003_ZokuseiMaster = WebAPIDefine.M0003_ZokuseiMaster;
        public static WebAPIDefine G0004_GetData = WebAPIDefine.G0004_GetData;
        public static WebAPIDefine G0004_Property = WebAPIDefine.G0004_Property;
        public static WebAPIDefine G0004_PropertyFileUpload = WebAPIDefine.G0004_PropertyFileUpload;
        public static WebAPIDefine G0005_Saiban = WebAPIDefine.G0005_Saiban;
        public static WebAPIDefine Shinsei = WebAPIDefine.Shinsei;
        public static WebAPIDefine ShinseiCancel = WebAPIDefine.ShinseiCancel;
        public static WebAPIDefine Shonin = WebAPIDefine.Shonin;
        public static WebAPIDefine Sashimodoshi = WebAPIDefine.Sashimodoshi;
        public static WebAPIDefine SelfApproval = WebAPIDefine.SelfApproval;
        /// <summary>
        /// The G0009_ and plain SeiTenkai slots, like the two GyakuTenkai slots, are separate
        /// fields and can point at different APIs.
        /// </summary>
        public static WebAPIDefine G0009_SeiTenkai = WebAPIDefine.G0009_SeiTenkai;
        public static WebAPIDefine SeiTenkai = WebAPIDefine.SeiTenkai;
        public static WebAPIDefine G0010_GyakuTenkai = WebAPIDefine.G0010_GyakuTenkai;
        public static WebAPIDefine GyakuTenkai = WebAPIDefine.GyakuTenkai;
        public static WebAPIDefine CsvOutput = WebAPIDefine.CsvOutput;
        public static WebAPIDefine G0013_Customize = WebAPIDefine.G0013_Customize;
        public static WebAPIDefine G0017_CheckCountUp = WebAPIDefine.G0017_CheckCountUp;
        public static WebAPIDefine G0008_Indicator = WebAPIDefine.G0008_Indicator;
        public static WebAPIDefine editKaiteiNoCheckbox = WebAPIDefine.editKaiteiNoCheckbox;
    }
}
