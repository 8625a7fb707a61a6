/*
 * Adds two more ways to open the copy request form. One opens a temporarily saved request by its
 * record ID. The other starts a new request from an instruction-sheet record, carrying over the
 * sagyo, sakuban, seihin and haifuCnt values passed in. Null strings are stored as empty, apart
 * from seihin.
 */
using DrawingManagementCommon.FormControl;

namespace DrawingManagementParking.Window
{
    public partial class G8002PA_CopyRequest_N : DmsBaseForm
    {
        #region G8010_その他コンストラクタ (一時保存用) 
        /// <summary>
        /// コピー依頼書画面(一時保存用)
        /// </summary>
        /// <param name="recordId">レコードID</param>
        public G8002PA_CopyRequest_N(string recordId)
        {
            InitializeComponent();

            // A null ID is stored as an empty string, so fields read later are never null.
            _recordId_CopyRequest =
                (recordId == null) ? string.Empty : recordId;
        }
        #endregion

        #region G8020_その他コンストラクタ (指示書から新規作成用)
        /// <summary>
        /// コピー依頼書画面
        /// </summary>
        /// <param name="recordId">レコードID</param>
        /// <param name="sagyo">作業</param>
        /// <param name="sakuban">作番</param>
        /// <param name="seihin">製品区分</param>
        /// <param name="haifuCnt">配布回数</param>
        public G8002PA_CopyRequest_N(string recordId,
            string sagyo, string sakuban, string seihin, int haifuCnt)
        {
            InitializeComponent();

            // seihin is stored exactly as passed, so it can still be null, unlike the three string
            // values around it.
            _recordID_Shijisho = (recordId == null) ? string.Empty : recordId;
            _sagyo = (sagyo == null) ? string.Empty : sagyo;
            _sakuban = (sakuban == null) ? string.Empty : sakuban;
            _seihinKbn = seihin;
            _haifuCnt = haifuCnt;
            // 一時保存コンストラクタと値が被らないよう空文字を明示的にセット
            _recordId_CopyRequest = string.Empty;
        }
        #endregion
    }
}
