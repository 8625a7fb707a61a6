/*
 * Describes one file to upload. The public fields are sent to the server as JSON, while LocalPath
 * is left out of serialization and names the file to send. An item can be built empty or from a
 * file-list DataRow. Missing or DBNull columns become null, and a local path fills in the name and
 * extension when the row lacks them.
 */
using System.Data;
using System.IO;
using Newtonsoft.Json;

namespace DrawingManagementCommon.Files
{
    /// <summary>
    /// アップロードするファイル1件（DmsWebRequest.FileuploadAsync で送る）
    /// </summary>
    public class DmsFileUploadItem
    {
        public DmsFileUploadItem() { }

        /// <summary>ファイル一覧の行（RECORD_ID, FILE_ID, FILE_NAME, DOC_KIND_KBN, MAIN_FILE_FLG, LOCAL_PATH 列）から作る</summary>
        public DmsFileUploadItem(DataRow row)
        {
            // Returns null for an absent column or DBNull, and otherwise the cell as text.
            string Col(string name) => row.Table.Columns.Contains(name) && !row.IsNull(name) ? row[name].ToString() : null;
            RECORD_ID = Col(nameof(RECORD_ID));
            FILE_ID = Col(nameof(FILE_ID));
            FILE_NAME = Col(nameof(FILE_NAME));
            DOC_KIND_KBN = Col(nameof(DOC_KIND_KBN));
            MAIN_FILE_FLG = Col(nameof(MAIN_FILE_FLG));
            // The column name is written out because it differs from the property name.
            LocalPath = Col("LOCAL_PATH");
            if (LocalPath != null)
            {
                // FileName always comes from the path, while FILE_NAME and DOC_KIND_KBN are only
                // filled when empty. Example: path C:\w\plan.dwg with no FILE_NAME column gives
                // FILE_NAME "plan" and DOC_KIND_KBN ".dwg". Drag_Drop_Flag is never set from a
                // row.
                FileName = Path.GetFileNameWithoutExtension(LocalPath);
                FILE_NAME = FILE_NAME ?? FileName;
                DOC_KIND_KBN = DOC_KIND_KBN ?? Path.GetExtension(LocalPath);
            }
        }

        /// <summary>レコードID</summary>
        public string RECORD_ID { get; set; }
        /// <summary>ファイルID（新規は空）</summary>
        public string FILE_ID { get; set; }
        /// <summary>登録するファイル名（拡張子なし）</summary>
        public string FILE_NAME { get; set; }
        /// <summary>文書種別区分（拡張子）</summary>
        public string DOC_KIND_KBN { get; set; }
        /// <summary>メインファイルフラグ（"1":メイン）</summary>
        public string MAIN_FILE_FLG { get; set; }
        /// <summary>ドラッグ＆ドロップで追加したか（"1":はい）</summary>
        public string Drag_Drop_Flag { get; set; }
        /// <summary>元のファイル名（拡張子なし）</summary>
        public string FileName { get; set; }
        /// <summary>送信するローカルファイルのパス（送信 JSON には含めない）</summary>
        [JsonIgnore]
        public string LocalPath { get; set; }
    }
}
