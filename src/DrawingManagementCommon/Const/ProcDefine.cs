/*
 * Enum of process IDs. A request carries the member name, so the server sees the text and never
 * the number. Members have no explicit values, so their numbers follow declaration order and
 * change when one is inserted, but the names sent stay the same.
 */
namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// 処理ID の定義。リクエストの ProcId としてメンバー名を送る。
    /// </summary>
    public enum ProcDefine
    {
        AddData, CANCEL_PROHIBIT, Check, CO_REQUEST_LOAD_INIT, COMMON_CLIENT_PROC, CopyRequest,
        CopyRequestCommon, CopyRequestPreview, CP42P0002, D0002_1, Delete, DRAWING_SYSTEM_CONTROL, EXECUTE,
        F_INSERT, FileDownload, FORM_LOAD, G8002, G8002PR_CopyRequest_N_Load, GetBukkenNameDefine, GetData,
        GetGp, GP0001A, GP0001Buhinhyo, GP0001BuhinhyoImport, GP0002, GP0002_Preview,
        GP0002_SelectShijisho_Saiban, GP0002_SHIJISHO_SITEI, GP0002A, GP0003, GP0070_Buhinhyo, GP_001, GP_003,
        /// <summary>
        /// NONE is an ordinary member in the middle of the list, not the default; the default value
        /// 0 is AddData.
        /// </summary>
        HINMEISENTAKU, Id_BIND0040, InitDefine, LOAD, MA_R_BUHIN_HYO_LOAD_NEW, MB180, NONE, Normal, Other,
        P000, P00001, P00001_Form_Activated, P00006_Get_Record_Parentlist, P0002_04, P0002_SHIJISHO,
        P00034_main_cmCheckOut, P00035, P001, P0010, P003, P003_SYNC, P004, P004_EXPORT, P01, P010010, P03,
        P1001, P1002, P1003, P2000, P34, P_0002, P_AFT1, P_AFT2, P_BEF, PARK_IND03_10_MST0002, Parking,
        PARKING_EDIT, PC0140, PC1350, PKG_W_PARKING2_N_OUT_HAIZU, PRO110, Proc001, Proc004, PROC_0004, PROC_1,
        Proc_4, Proc__Parking_Shijisho, PROC_ID_0004, PROC_ID_004, PROC_ID_03, PROC_ID_04, PROC_ID_1,
        PROC_ID_BP011, PROC_ID_DP003, PROC_OP75_BUHINHYO_SINKKI, PROC_SAIBAN, PROC_SYSTEM_COMMON,
        PROC_WSVIEWER, ProcID0001, ProcID0003, PROCID0004, PROCID_CUSTOM_CHECK, PROCID_CUSTOM_OPEN_LIST,
        PROCID_GP0002R_INIT, PROCID_LOAD, PROCID_REGIST, PROCID_SELECT, ProcP020, PUBLIC_PRINT,
        PUBLISH_FOLDER_DEL, PUBLISH_FOLDER_ENTRY, PUBLISH_FOLDER_LIST_DTL, PUBLISH_FOLDER_LIST_INFO, REF0001,
        /// <summary>
        /// REGIST, Regist, Register and Registration, like SEARCH/Search and UPDATE/Update, are
        /// distinct members because C# names are case-sensitive, and each sends its own exact
        /// string.
        /// </summary>
        REGIST, Regist, Register, RegistOrUpdate, Registration, REQUEST_READ, RicchuGetData, SAIBAN, SEARCH,
        Search, SearchWindow, Seigyo, Select, SelectProc, SHIJISHO_PREVIEW, ShijishoToroku, SIYO_GETSYOSAI,
        SJ_SEARCH_JOKEN, SK_KBN_UPD, Update, UPDATE, UpdateProc, Upload, ZubanHaifu,
    }
}
