// Stand-in for the vendor library's screen launcher (DData, used by GP0001A_Buhinhyo): run()
// builds the vendor screen named by the program id in its arguments. The vendor's screens are
// not here, so the form it returns shows the program id and the values it was started with.
using System.Drawing;
using System.Windows.Forms;

namespace Stec.FormControl.Spread
{
    public class DData
    {
        /// <summary>args: 利用者ID, プログラムID, 以降は画面への引数</summary>
        public DmsForm run(Form owner, string[] args)
        {
            string programId = args != null && args.Length > 1 ? args[1] : string.Empty;
            var form = new DmsForm { Text = programId, StartPosition = FormStartPosition.CenterParent, Size = new Size(420, 240) };
            var list = new ListBox { Dock = DockStyle.Fill };
            if (args != null) list.Items.AddRange(args);
            var close = new Button { Text = "閉じる", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            form.Controls.Add(list);
            form.Controls.Add(close);
            form.AcceptButton = close;
            form.Owner = owner;
            return form;
        }
    }
}
