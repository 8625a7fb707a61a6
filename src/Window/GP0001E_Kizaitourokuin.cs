/*
 * A dialog with no controls of its own, centred over the form that opens it, which only holds the
 * caller's category string in StrPrmdltBuhinP.
 */
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 機材登録画面（部品表登録の Kizaibtnentry_Click が開く。呼出元の区分を受け取るだけの空のダイアログ）
    /// </summary>
    public class GP0001E_Kizaitourokuin : Form
    {
        /// <summary>呼出元の区分（部品表からは "PRMTORHYO"）</summary>
        public string StrPrmdltBuhinP { get; set; }

        public GP0001E_Kizaitourokuin()
        {
            Name = "GP0001E_Kizaitourokuin";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
