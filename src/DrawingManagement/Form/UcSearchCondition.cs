using DrawingManagementCommon.FormControl;

namespace DrawingManagement.Form
{
    /// <summary>
    /// 検索条件の入力部品（属性項目毎の条件欄を載せる）。属性の選択画面に、条件を入力中の部品として渡される。
    /// </summary>
    public class UcSearchCondition : DmsUserControl { }
}
