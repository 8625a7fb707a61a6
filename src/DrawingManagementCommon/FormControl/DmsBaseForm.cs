/*
 * Base form that fills itself with a shared panel, exposes screen and operator ids used by common
 * help, and routes StatusMessage to the shared MessageHandler instance. A derived screen calls
 * ShowFixedButton, which builds the common panel, places the panel among the form's children,
 * applies the spread skin change and hooks resizing to GamenSizeChanged.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Entity;
using Stec.Common.MessageHandler;

namespace DrawingManagementCommon.FormControl
{
    public partial class DmsBaseForm : Form
    {
        public DmsBaseForm()
        {
            InitializeComponent();
            this.panel.Dock = DockStyle.Fill;
        }

        [Browsable(false), DefaultValue(DmsCommonConstValue.FormId.IdZero), Description("画面共通ヘルプで使用")]
        public DmsCommonConstValue.FormId GamenId { get; set; } = DmsCommonConstValue.FormId.IdZero;


        [Browsable(false), DefaultValue(""), Description("画面共通ヘルプで使用")]
        public string OperaterId { get { return this.I_OperaterId; } set { this.I_OperaterId = value; } }

        protected string I_OperaterId = "";

        [Browsable(false), DefaultValue(""), Description("ステータスバーに表示するメッセージ")]
        public string StatusMessage
        {
            get
            {
                // The status text is not stored on the form: reads and writes go to
                // MessageHandler.I, so any screen using that instance sees the same value.
                return MessageHandler.I.StatusMessage;
                
            }
            set
            {
                MessageHandler.I.StatusMessage = value;
            }
        }

        /// <summary>
        /// 画面表示全体を格納するパネル
        /// </summary>
        protected internal Stec.FormControl.Panel.StecPanel panel = new Stec.FormControl.Panel.StecPanel();

        /// <summary>
        /// 固定ボタンをつくる際に呼び出して、固定ボタンを表示する。
        /// </summary>
        protected void ShowFixedButton()
        {
            CommonPanel.Create(this);

            this.Controls.Add(this.panel);
            // Moving the panel to child index 2 sets its z-order and the order in which docking is
            // applied.
            this.Controls.SetChildIndex(this.panel, 2);

            //Grid売りのコントロールは着せ替え外すとかある。着せ替えできないこともある。
            //そこで、Skin切替指示ファイルに記事を追加を期待するので、それ見て。
            DmsSpread.I.DoSkinChange(this);

            SizeChanged += new EventHandler(GamenSizeChanged); //一回使うだけだが、うまくできないので変えれない
            // Called once directly so the starting size is applied without waiting for a resize.
            GamenSizeChanged(this, new EventArgs());
        }

        /// <summary>
        /// 画面の大きさが変化した際に。
        /// ココでやる必要は無いが　各画面でFormClosedでやるのも面倒くさいので。
        /// SizeChangerで代用。（こっちの方が楽ちん）
        /// 動的に、const定数を変化させるバージョン１
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GamenSizeChanged(object sender, EventArgs e)
        {
            // The flag stays set while ReInitGamenSize runs, so code that checks it can tell the
            // layout is being rebuilt.
            NowReloading = true;
            // Height is reduced by 35, e.g. a 1120x881 form gives 1120x846.
            CommonPanel.Instance.SetFormSize(new Size(this.Size.Width, this.Size.Height-35));
            ReInitGamenSize();
            NowReloading = false;
        }

    }
}
