/*
 * Holds the nested types and one event handler of the search-condition form: string codes for
 * input kinds, enums naming web request and response parameters and context-menu entries, a data
 * holder for one search condition, and the click handler that folds or unfolds the condition rows.
 * The handler works on Lay_SearchItem. It treats every row below the one holding Pnl_Joken as a
 * condition row. It uses ImgJoken's current image as the only record of whether those rows are
 * shown. The heights it restores come from the form's jokenHeight and buttonHeight fields.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;


using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using DrawingManagement.Common;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Common;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 検索条件作成クラス
    /// </summary>
    public partial class G8005P_SearchOnly : DmsBaseForm
    {
        /// <summary>
        /// Codes are kept as strings made from integers, so TEXT is "1" and CUSTOM is "10"; a value
        /// compared with them must be the same decimal text, and 8 and 9 have no name here.
        /// </summary>
        private class InputType
        {
            public static string TEXT = 1.ToString();
            public static string DATE = 2.ToString();
            public static string NUM = 3.ToString();
            public static string FLAG = 4.ToString();
            public static string LINK = 5.ToString();
            public static string SEL = 6.ToString();
            public static string SAIBAN = 7.ToString();
            public static string CUSTOM = 10.ToString();
            public static string KAITEI = 11.ToString();
        }

        /// <summary>Webサーバ要求パラメータ</summary>
        private enum REQ_PARAMS
        {
            /// <summary>常設文字列 "CONTROL_NAME"</summary>
             ControlName,
            /// <summary>処理タイプ</summary>
             ProcType,
            /// <summary>データ区分 "SEARCH_INFO"</summary>
             Datakbn,
            /// <summary>検索条件リスト "SEARCH_ITEM_LIST"</summary>
             SearchItemList,
            /// <summary>フォルダID "SYS_DIRECTORY_ID"</summary>
             FolderId,
            /// <summary>フィルタ 共通 "FILTER_COMMON"</summary>
             FilterCommon,
            /// <summary>フィルタ ユーザー "FILTER_USER"</summary>
             FilterUser,
        }
        /// <summary>Webサーバ返却値</summary>
        private enum RES_PARAMS
        {
            /// <summary>製品区分 "PRODUCT_KBN"</summary>
            ProductKbn,
            /// <summary>フォルダID "SYS_DIRECTORY_ID"</summary>
            FolderId,
            /// <summary>検索結果列リスト "COLUMN_LIST"</summary>
            ColumnList,
            /// <summary>検索結果リスト "SEARCH_ENTRY_LIST"</summary>
            SearchEntryList,
            /// <summary>検索条件リスト "JOKEN_LIST"</summary>
            JokenList,
            /// <summary>属性カスタム検索条件リスト "USER_ZOKUSEI_SEARCH_JOKEN"</summary>
            JokenCustomList,
            /// <summary>対象範囲DIV "SEARCH_RANGE"</summary>
            SearchRange,
            /// <summary>属性カスタム設定リスト "ZOKUSEI_SELECT_LIST"</summary>
            ZokuseiSelectList,
            /// <summary>メッセージID "MESSAGE_ID"</summary>
            MessageId,
            /// <summary>文書種別 "DOC_TYPE"</summary>
            DocType,
            /// <summary>リンク有無 "HAS_LINK"</summary>
            HasLink,
            /// <summary>駐車場フラグ "IS_PARKING"</summary>
            IsParking,
            /// <summary>禁止フラグ "PROHIBIT_FLG"</summary>
            ProhibitFlg,
            /// <summary>レコードステータス "RECORD_STATUS"</summary>
            RECORD_STATUS,
        }
        /// <summary>コンテキストメニュー</summary>
        private enum SPR_CONTEXT_MENU
        {
            /// <summary>追加</summary>
            ADD,
            /// <summary>開く</summary>
            OPEN,
            /// <summary>印刷</summary>
            PRINT,
            /// <summary>プロパティ</summary>
            PROPERTIES,
            /// <summary>名前を付けて保存</summary>
            SAVEAS,
            /// <summary>アップロード</summary>
            UPLOAD,
            /// <summary>関連アップロード</summary>
            UPLOADREL,
            /// <summary>削除更新(配付依頼)</summary>
            SENDWORK,
            /// <summary>一般配信</summary>
            SENDCOMMON,
            /// <summary>バー0</summary>
            BAR0,
            /// <summary>正展開</summary>
            SEITENKAI,
            /// <summary>逆展開</summary>
            GYAKUTENKAI,
            /// <summary>リンク文書一括展開</summary>
            LINK,
            /// <summary>バー1</summary>
            BAR1,
            /// <summary>チェックアウト</summary>
            CHECKOUT,
            /// <summary>チェックイン</summary>
            CHECKIN,
            /// <summary>チェックアウトキャンセル</summary>
            CHECKOUT_CANCEL,
            /// <summary>バー2</summary>
            BAR2,
            /// <summary>申請</summary>
            SHINSEI,
            /// <summary>自己承認</summary>
            SELF_APPROVAL,
            /// <summary>バー3</summary>
            BAR3,
            /// <summary>ゴミ箱</summary>
            DELETE,
            /// <summary>バー4</summary>
            BAR4,
            /// <summary>文書管理番号リスト作成</summary>
            CSV,
            /// <summary>表示列の変更</summary>
            DISPCUSTOM,
            /// <summary>再検索</summary>
            REFRESH,
            /// <summary>バー5</summary>
            BAR5,
            /// <summary>(社外印刷用)禁止</summary>
            PROHIBIT,
            /// <summary>(社外印刷用)禁止解除</summary>
            PROHIBIT_CANCEL,
            /// <summary>(社外印刷用)版管理情報修正</summary>
            EDIT_KAITEI_NO,
            /// <summary>セパレータ</summary>
            BAR_PARKING_2,
            /// <summary>駐車場登録</summary>
            SEND_TO_PUBLISH,
            /// <summary>BG登録</summary>
            SEND_TO_PUBLISH_BOM,
            /// <summary>駐車場取消し</summary>
            DEL_FROM_PUBLISH
        }
        /// <summary>コンテキストメニュー</summary>
        private enum SPR_CONTEXT_MENU_PARKING
        {
            /// <summary>駐車場情報</summary>
            ZUMEN,
            /// <summary>セパレータ</summary>
            SEPARATOR,
            /// <summary>部品表</summary>
            BUHIN,
            /// <summary>作業指示書</summary>
            SHIJI,
            /// <summary>作業図面一覧</summary>
            ZUMENMOKUROKU,
            /// <summary>コピー</summary>
            COPY,
            /// <summary>作業リンク</summary>
            SAGYOLINK
        }

        /// <summary>
        /// Every property starts as an empty string rather than null, so reading any field of a
        /// fresh item gives "" and never null, and a caller fills in only the fields it needs.
        /// </summary>
        public class DmsSearchItem
        {
            public DmsSearchItem()
            {
                ZOKUSEI_GROUP_ID = "";
                ZOKUSEI_KOMOKU_ID = "";
                OPERATION = "";
                SEARCH_VALUE = "";
                SORT_KEY = "";
                SEARCH_OPE_KBN = "";
                SHEET_NUMBER = "";
            }
            public string ZOKUSEI_GROUP_ID { get; set; }
            public string ZOKUSEI_KOMOKU_ID { get; set; }
            public string OPERATION { get; set; }
            public string SEARCH_VALUE { get; set; }
            public string SORT_KEY { get; set; }
            public string SEARCH_OPE_KBN { get; set; }
            public string SHEET_NUMBER { get; set; }
        }

        /// <summary>
        /// Acts as a toggle: the plus image means the condition rows are folded, so a click unfolds
        /// them, and any other image folds them. The image is compared by reference, so
        /// ImgJoken.Image must hold the ImgPlus instance itself for the folded state to be
        /// recognised.
        /// </summary>
        private async void Img_Joken_Click(object sender, EventArgs e)
        {
            try {
                // Layout is suspended while many row heights change, so the table lays out once at
                // ResumeLayout instead of after each change.
                Lay_SearchItem.SuspendLayout();
                // Rows after Pnl_Joken's row are the condition rows; for example, if Pnl_Joken
                // sits in row 2, rows 3 up to RowCount - 1 are folded or unfolded.
                int offset = Lay_SearchItem.GetRow(Pnl_Joken) + 1;
                if (ImgJoken.Image == ImgPlus)
                {
                    for (int i = offset; i < Lay_SearchItem.RowCount; i++)
                    {
                        Lay_SearchItem.RowStyles[i].Height = jokenHeight;
                        for(int j = 0; j < Lay_SearchItem.ColumnCount; j++)
                        {
                            // Every cell in these rows is expected to hold a control;
                            // GetControlFromPosition returns null for an empty cell, which would
                            // throw here and end in the catch block.
                            Lay_SearchItem.GetControlFromPosition(j, i).Enabled = true;
                        }

                    }
                    // Set after the loop so the button row gets buttonHeight instead of the
                    // jokenHeight the loop gave it when Lay_Btn lies below Pnl_Joken.
                    Lay_SearchItem.RowStyles[Lay_SearchItem.GetRow(Lay_Btn)].Height = buttonHeight;
                    ImgJoken.Image = ImgMinus;
                }
                else
                {
                    for (int i = offset; i < Lay_SearchItem.RowCount; i++)
                    {
                        // A height of zero hides the row without removing its controls, and
                        // disabling them keeps focus and input off controls that cannot be seen.
                        Lay_SearchItem.RowStyles[i].Height = 0;
                        for (int j = 0; j < Lay_SearchItem.ColumnCount; j++)
                        {
                            Lay_SearchItem.GetControlFromPosition(j, i).Enabled = false;
                        }

                    }
                    // The button cell is disabled explicitly, which also covers a Lay_Btn placed
                    // above Pnl_Joken and so outside the loop; its row height is not changed here.
                    Lay_SearchItem.GetControlFromPosition(Lay_SearchItem.GetColumn(Lay_Btn), Lay_SearchItem.GetRow(Lay_Btn)).Enabled = false;
                    ImgJoken.Image = ImgPlus;
                }
                Lay_SearchItem.ResumeLayout();
            } catch (Exception eSub) {
            // Any failure while toggling is reported with the current user's id and the form name
            // instead of reaching the caller, which matters because an async void handler has no
            // task to carry the exception.
            await DmsSendException.doAsync(eSub, UserInfo.GetInstance().UserId, Name);
            }
        }
    }
}
