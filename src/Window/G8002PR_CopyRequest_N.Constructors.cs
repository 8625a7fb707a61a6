/*
 * Two constructors for the copy-request input form: one takes instruction-record fields for a new
 * request, and the other takes an existing copy-request record ID for editing. Each builds the
 * controls first and then stores its arguments in fields.
 */
namespace DrawingManagementParking.Window;

#region "using"
using DrawingManagementCommon.Common;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementParking.Common;
using DrawingManagementParking.Data;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Windows.Forms;
#endregion

/// <summary>
/// コピー依頼入力(G8002PR)
/// </summary>
public partial class G8002PR_CopyRequest_N : DmsBaseForm
{
    /// <summary>
    /// コンストラクタ(現物図登録)
    /// </summary>
    /// <param name="recordId">指示書レコードID</param>
    /// <remarks>
    ///     コンストラクタ(初期化処理)
    /// </remarks>
    public G8002PR_CopyRequest_N(string recordId, string sagyo, string sakuban, string seihin, int haifuCnt)
    {
        InitializeComponent();
        // A null string becomes empty, so later code gets "" instead of null; the same applies to
        // the next two lines.
        _recordID_Shijisho = recordId != null ? recordId : string.Empty;
        _sagyo = sagyo != null ? sagyo : string.Empty;
        _sakuban = sakuban != null ? sakuban : string.Empty;
        // Unlike the other strings, the product value is stored as passed and may be null.
        _seihinKbn = seihin;
        _haifuCnt = haifuCnt;
        // This constructor leaves the copy-request ID empty, while the editing constructor sets it
        // from its argument.
        _recordId_CopyRequest = string.Empty;
    }

    /// <summary>
    /// コンストラクタ(編集)
    /// </summary>
    /// <param name="recordId">コピー依頼レコードID</param>
    /// <remarks>
    ///     コンストラクタ(初期化処理)
    /// </remarks>
    public G8002PR_CopyRequest_N(string recordId)
    {
        InitializeComponent();
        // The instruction-record fields are not assigned by this constructor.
        _recordId_CopyRequest = recordId != null ? recordId : string.Empty;
    }
}
