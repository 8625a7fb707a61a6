/*
 * Enum of WebAPI names. The member's name, not its number, is appended to SystemVariable.APIUrl
 * after a slash, so WebAPIDefine.UserLogin calls APIUrl + "/UserLogin". Renaming a member
 * therefore changes the address called and also breaks the CustomWebAPI defaults that name it,
 * while reordering only changes the numbers.
 */
namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// WebAPI の定義。メンバー名がそのまま API 名（URL は SystemVariable.APIUrl + "/" + 名前）。
    /// </summary>
    public enum WebAPIDefine
    {
        /// <summary>
        /// Names are used with their exact casing and underscores, because the spelling becomes
        /// part of the URL. CloseableUserControl and CommonController are API names here like any
        /// other.
        /// </summary>
        API061, API_8001P_DIRECTSEARCH, API_95, API_GP0070_BUHIN_BURI_SEARCH, API_NEW_COPY,
        ASSY_MASTER_SEARCH_LIST, ASSY_PARKING_SHIJI, AttributeSelect, BC_172_RIS0080, BIND0010_JSON_GETSEL,
        BOM_SAVE, BOMREG, BUHINHYO, CloseableUserControl, CMD_0004_GP0002_DATA, CO_REQUEST_LOAD, Common,
        COMMON_API, CommonController, CopyRequest, CopyRequestRegistApi, CsvOutput, D6266,
        DMS0003_SET_SHIJISHO, DMS0007_SET_SHIJISHO_FILEUPLOAD, DmsDownload, DOUGAI_SHIJISHO,
        DOWNLOAD_CAD_PDF_SETTING, DownloadApi, DownloadPdf, Drawing, DWGPUB02, DWGPUB03, editKaiteiNoCheckbox,
        ExcelAddinInfo, ExpandBuhinhyo, FBW_S081, FILE_UPLOAD, FileDownload, FileNameCheck,
        FileuploadShijishoSaveDB, G0004_GetData, G0004_Property, G0004_PropertyFileUpload, G0005_Saiban,
        G0008_Indicator, G0009_SeiTenkai, G0010_GyakuTenkai, G0013_Customize, G0017_CheckCountUp,
        G8002PR_CopyRequest, G8xxWebApi, GA0125SiyoApi, GeneralFileUpdate, GeneralFileUpload,
        GET_CAD_PDF_SETTING, GET_CADCONV_EXTENSIONLIST, GetBuhinhyo, GetCurrentRecordInfoAPI, GetDummyRecord,
        GetFileID, GetInfoParkingShijisho, GetJoubunFolderJoubunList, GetNewFileInformation,
        GetSearchListCount, GP0001_Buhinhyo, GP0001_PDF, GP0002, GP0002_BukkenSearch, GP0003,
        GP0003_CopyRequestMenu, GP0003_GetBuhinTenkai, GP0004, GyakuTenkai, InitDisplaySimpleSearch,
        IOfileget, IOfilereg, IRAI_SHIJISHO, M0003_ZokuseiMaster, M0004, M40009_PublishFolder, MainDataLoad,
        no_164, OSC_SELROZO_COPY_REQUEST, OSC_SELROZO_FILE_WRITE, P0002_SHIJISHO_FILEUPLOAD_SAVE,
        P0002_SHIJISHO_SAVE, P0002_SHIJISHO_SEARCH, P0009Tenkai, PARKING_CHK_DATAKBN,
        PARKING_CHKCONTAINSPARKING, PARKING_GET_CUSTOM_TYPE_LIST, Parking_GP0002, PARKING_PUBLISHLINKAGE,
        ParkingReference, post_excelAddin, PublishDelete, PublishTree, RecordDelete, RecordDetailGet,
        RecordEdit, REF0001_008, Sashimodoshi, SEARCH_JOKEN, SEEKADO, SeiTenkai, Selection_SakubanList,
        SelfApproval, SendHaisokuReq, SHIJISHO_LOAD, Shijisho_Preview, Shijisho_Saiban, ShijishoReference,
        ShijishoSaveDB, Shinsei, ShinseiCancel, Shonin, SPR002, SYOHYO_000, SystemInit,
        T00023_Main_Search_Zumen_Main, T00024_Main_Get_ParentZumenList, T_AP_CP0002LoadController, TbmParking,
        TBW_SHIJISHO_HEADERController, TbwKaitei, TRANS_G8007P_HAIZU_Register, TRANS_G8007P_LOAD,
        TransferFile, UploadByteFile, UploadExcel, UploadMulti, URL_FILE_UPLOAD_NVO, UserLogin, W0095,
        WAD00161, WAPI_M8001PAssyMaintenance, WEB_API_SEARCH_TBW_RECORD_DRAWING, WEB_DP003,
        WEBAPI_096_SAK001_SAKUBAN_SEARCH, WebAPI__Parking, WEBAPI_OP75_BUHINHYO_SINKKI, WEBAPI_SAVEDATA,
        WS0058, WS0059,
        /// <summary>
        /// MainTree, MainSearch and ZumenMokuroku follow the alphabetical run and hold the three
        /// highest values, so adding members above them shifts their numbers but not their names.
        /// </summary>
        MainTree,
        MainSearch,
        ZumenMokuroku,
    }
}
