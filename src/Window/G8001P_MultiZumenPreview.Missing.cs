using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon.FormControl;

namespace DrawingManagementParking.Window {

  public partial class G8001P_MultiZumenPreview : DmsBaseForm {

    /// <summary>選択リストに出す名前（画面タイトル）</summary>
    public string DispName => this.Text;

    /// <summary>開いているプレビュー画面の通し番号（開いた順、1始まり）</summary>
    public int GamenNo => Application.OpenForms.OfType<G8001P_MultiZumenPreview>().ToList().IndexOf(this) + 1;
  }
}
