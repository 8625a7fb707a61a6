/*
 * Builds an upload item for a local file after asking the server for a file ID tied to the current
 * record, and disposes the form's components. The request is posted and awaited synchronously, and
 * its response decides whether the item gets an ID. The item's path, names, record ID, type and
 * flags come from the file path and form state.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Common;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NPOI.OpenXmlFormats.Vml;
using Stec.Common;
using Stec.Common.Utility;
using Stec.FormControl;
using System.Data;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    public partial class GP0001A_Buhinhyo : DmsBaseForm
    {
        /// <summary>
        /// ファイルアップロード用のDmsFileUploadItemを作成します。
        /// </summary>
        /// <param name="filePath">アップロード対象のファイルパス</param>
        /// <returns>作成されたDmsFileUploadItem。FILEID取得失敗時はFILE_IDが空文字列のまま返します</returns>
        private DmsFileUploadItem CreateDmsFileUploadItem(string filePath)
        {
            // レスポンス保持用変数
            var dmsFileUploadItem = new DmsFileUploadItem();
            // Stays empty if the request fails or returns no rows, so the item is still built with
            // an empty FILE_ID.
            var fileId = "";

            //記録データとファイルの結びつけを行う
            using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
            {
                dmsWebRequest.ProcId = ProcDefine.SK_KBN_UPD;
                dmsWebRequest.WebAPI = WebAPIDefine.URL_FILE_UPLOAD_NVO;

                //リクエストパラメータ設定
                //UPLOAD_KBN 1:記録 5:看板 6:ファイル共通
                dmsWebRequest.SetParams(TBW_RECORD.RECORD_ID.ToString(), receiveRecordId);
                dmsWebRequest.SetParams(TBW_FILE.UPLOAD_KBN.ToString(), "1");
                // The response is then read under the "FileId" key as a table.
                dmsWebRequest.SetParams(SEARCH_REQ_PARAMS.ProcType.ToString(), "FILEID");

                // ファイルアップロード実行
                Task<bool> task = dmsWebRequest.DoPostAsync(true, "");

                // Reading Result blocks the calling thread until the POST finishes; a false result
                // skips parsing entirely.
                if (task.Result)
                {
                    // メッセージIDが設定されている場合はアラーム表示して終了
                    if (!string.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage(dmsWebRequest.ResMessageId, dmsWebRequest.ResMessageArgs);
                        // Returns before any field is filled, so the caller gets an item with no
                        // path, name or record ID.
                        return dmsFileUploadItem;
                    }

                    // 正常終了時の処理
                    DataTable dtFileInfo = dmsWebRequest.DeserializeObject<DataTable>("FileId");
                    // Only the first row is used; any further rows are ignored.
                    if (dtFileInfo.Rows.Count > 0)
                    {
                        DataRow drResultFileInfo = dtFileInfo.Rows[0];
                        fileId = drResultFileInfo[TBW_FILE_WORK.FILE_ID.ToString()].ToString();
                    }
                }
            }

            dmsFileUploadItem.LocalPath = filePath;
            // For "C:\docs\plan.pdf" both name fields become "plan".
            dmsFileUploadItem.FileName = System.IO.Path.GetFileNameWithoutExtension(filePath);
            dmsFileUploadItem.FILE_NAME = System.IO.Path.GetFileNameWithoutExtension(filePath);
            dmsFileUploadItem.RECORD_ID = receiveRecordId;
            dmsFileUploadItem.FILE_ID = fileId;
            // Keeps the leading dot, so the example gives ".pdf".
            dmsFileUploadItem.DOC_KIND_KBN = System.IO.Path.GetExtension(filePath); // 拡張子で初期化
            dmsFileUploadItem.MAIN_FILE_FLG = "1"; // ファイル登録F1画面以外からはメインファイルとする
            dmsFileUploadItem.Drag_Drop_Flag = "1";

            return dmsFileUploadItem;
        }
        protected override void Dispose(
          bool disposing)
        {
            // Components are released only on an explicit dispose, not from the finalizer path.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
