/*
 * Declares the screen's enums and status codes and handles clicks on the detail spread's column
 * headers. The click handler resolves each enum column name to a column index through colIdxList
 * and passes the active sheet and the clicked row to fnc. The TARGET column gets colIdxList and
 * meisai. The two sort columns get header and meisai instead. Any exception is reported through
 * DmsSendException with the user id and form name and is not rethrown.
 */
using System;
using System.Runtime;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using DrawingManagementCommon;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.Deployment.Application;
using NPOI.SS.Formula.Functions;
using Task = System.Threading.Tasks.Task;
using DrawingManagementParking.Common;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// G8002  駐車場図面依頼(コピードリ)(new)
    /// </summary>
    public partial class G8002PR_CopyRequest_N : DmsBaseForm
    {
        #region コントロールの列挙
        /// <summary>
        /// コンテキストメニュー
        /// </summary>
        private enum CONTEXT_MENU
        {
            /// <summary>
            /// 行追加
            /// </summary>
            ADD_ROW = 0,
            /// <summary>
            /// 行削除
            /// </summary>
            DELETE_ROW = 1,
            /// <summary>
            /// 最下段に縦階展開
            /// </summary>
            TENKAI = 2,
            /// <summary>
            /// 並び変え
            /// </summary>
            SORT = 3
        }
        /// <summary>
        /// 帳票に記入する項目シートのセル
        /// </summary>
        private enum HYOSHI_KOMOKU
        {
            /// <summary>
            /// 図面タイトル部分
            /// </summary>
            TITLE = 0,
            /// <summary>
            /// 作番
            /// </summary>
            SAKUBAN = 1,
            /// <summary>
            /// 引合先
            /// </summary>
            BUKKEN_NAME = 2,
            /// <summary>
            /// 形式
            /// </summary>
            KATASHIKI = 3,
            /// <summary>
            /// 用途
            /// </summary>
            YOTO = 4
        }
        /// <summary>
        /// テーブル名
        /// </summary>
        private enum TABLE
        {
            /// <summary>
            /// リンク作業データ
            /// </summary>
            TBW_SAGYO_LINK = 0,
            /// <summary>
            /// リンクデータ
            /// </summary>
            TBW_LINK = 1
        }

        /// <summary>
        /// Holds status codes kept as strings, so they are compared as text and not as numbers.
        /// </summary>
        private class QueStatus
        {
            /// <summary>
            /// The value "2" is the code for a completed run.
            /// </summary>
            public const string COMPLETED = "2"; //実行完了
        }
        #endregion
        #region ヘッダクリック時の処理
        /// <summary>
        /// The three checks are separate ifs, not else-if, so if two enum names mapped to the same
        /// index in colIdxList, each matching action would run on the same click.
        /// </summary>
        private async void Spr_Detail_ColumnHeaderClick(object sender, EditorNotifyEventArgs e)
        {
            try
            {
                // The sheet is taken from the spread's ActiveSheet at click time, so the handlers
                // act on whichever sheet is showing.
                SheetView sv = ((FpSpread)this.Spr_Detail).ActiveSheet;
                string targetColumn = e.EditingControl.Text;
                int rowIndex = e.Row;

                // Column indexes are looked up by the enum member's ToString() name, so the keys
                // in colIdxList must match those names exactly or the lookup fails and the
                // exception is reported.
                if (e.Column == colIdxList[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.TARGET.ToString()])
                {
                    fnc.checkTarget(sv, colIdxList, meisai, rowIndex);
                }

                // Both sort actions receive header instead of colIdxList, along with meisai and
                // the clicked row.
                if (e.Column == colIdxList[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.CHANGESORTUP.ToString()])
                {
                    fnc.changeSortUp(sv, header, meisai, rowIndex);
                }

                if (e.Column == colIdxList[CopyRequestCommonFunc.COLUMNS_MEISAI_INFO.CHANGESORTDOWN.ToString()])
                {
                    fnc.changeSortDown(sv, header, meisai, rowIndex);
                }

                // 後始末
                sv = null;
                targetColumn = null;
            }
            catch (Exception ex)
            {
                // The handler is async void, so this await is used only to report the error;
                // nothing waits on the handler.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        #endregion
    }
}
