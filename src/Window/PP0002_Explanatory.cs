/*
 * Shows a legend in a small centered form: the designer code builds a group box holding labels
 * tagged with LabelId values, and the Load handler then sets the group box caption through
 * DmsLanguage.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using System;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    /**
     * <summary>
     *  PP0002_Explanatory 説明
     * </summary>
     *
     * @version : 1.00
     */
    public partial class PP0002_Explanatory : DmsBaseForm
    {
        /// <summary>取消表示区分を取得または設定します。</summary>
        public String DataKbn { get; set; }

        /**
         * <summary>
         * コンストラクタ
         * </summary>
         */
        public PP0002_Explanatory() : base()
        {
            // This call creates Grp_Hanrei and attaches the Load handler, so it has to run before
            // the form is shown.
            InitializeComponent();
        }
        /**
          * <summary>
          *  Load 処理
          * </summary>
          */
        private void PP0002_Explanatory_Load(object sender, EventArgs e)
        {
            try
            {
                // 凡例の文字あて
                Grp_Hanrei.Text = DmsLanguage.GetText(LabelId.Hanrei.ToString());
            }
            catch (Exception ex)
            {
                // A failed caption lookup goes to the base form's ShowException and does not
                // escape the Load event.
                base.ShowException(ex);
            }
        }
    }
}
