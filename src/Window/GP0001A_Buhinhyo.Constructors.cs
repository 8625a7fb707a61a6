/*
 * Builds the form's controls in both constructors, and the one taking a record ID also stores that
 * ID in receiveRecordId. A focus-loss handler on the drafting-date text box replaces the box's
 * text with the result of reEditDate each time focus leaves it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using static DrawingManagementCommon.Const.RegistrationConst;
using DrawingManagementParking.Const;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using DrawingManagementParking.Properties;
using DataTable = System.Data.DataTable;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 部品表画面
    /// バッチ作成日:2017/05/17
    /// </summary>
    public partial class GP0001A_Buhinhyo : DmsBaseForm
    {
        
        #region --コンストラクタ
        /// <summary>
        /// 新規登録/参照/編集モード用のコンストラクタ
        /// </summary>
        /// <param name="recordId">レコードID(新規登録の場合引数なし)</param>
        public GP0001A_Buhinhyo(String recordId)
        {
            InitializeComponent();
            // The ID is stored as given, with no null or empty check, so a null argument is stored
            // as null.
            this.receiveRecordId = recordId;
        }

        /// <summary>
        /// DEFAULTコンストラクタ
        /// </summary>
        public GP0001A_Buhinhyo()
        {
            // No record ID is assigned here, so receiveRecordId is left untouched.
            InitializeComponent();
        }
        #endregion --コンストラクタ

        #region イベント
        #endregion イベント


        /// <summary>
        /// 起案日テキストボックスのフォーカス喪失イベント
        /// </summary>
        /// <param name="sender">呼出元オブジェクト</param>
        /// <param name="e">Event引数</param>
        private void Txt_DraftingDate_Leave(object sender, EventArgs e)
        {
            // The current text is passed to reEditDate with false as the second argument, and its
            // return value overwrites what the user typed.
            Txt_DraftingDate.Text = reEditDate(Txt_DraftingDate.Text, false);
        }
    }
}
