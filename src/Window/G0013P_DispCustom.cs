/*
 * Extends the G0013 custom display form with a PUBLISH_INIT configuration. The constructor
 * registers a label for that id, and the overridden key and route-name hooks use their own values
 * only when PRM_CONFIG_ID is PUBLISH_INIT, otherwise deferring to the base. When IsSearchOnly is
 * set, closing the form refreshes or reinitializes an owning G8005P_SearchOnly window after an
 * update, and the control setup disables the reuse button.
 */
using DrawingManagement.Window;
using DrawingManagementCommon.FormControl;
using System;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    public class G0013P_DispCustom : G0013_DispCustom
    {
        private System.ComponentModel.IContainer components = null;

        public G0013P_DispCustom()
        {
            InitializeComponent();
            //発行準備中を追加
            settingSrcLabelDic.Add("PUBLISH_INIT",
                DrawingManagementCommon.Lang.LabelId.PUBLISHING_READY);
        }

        //出図のみ画面
        public bool IsSearchOnly { get; set; }

        protected override void setHaitaKey()
        {
            if (!"PUBLISH_INIT".Equals(PRM_CONFIG_ID))
            {
                base.setHaitaKey();
                return;
            }

            // When PRM_ADMIN_FLG is "1" the key is the config id itself, shared by every caller
            // with that flag; otherwise it is the current user's id, so each user gets a separate
            // key.
            this.keyHaita = "1".Equals(PRM_ADMIN_FLG) ? PRM_CONFIG_ID : DrawingManagementCommon.Data.UserInfo.GetInstance().UserId;
        }

        protected override void setRouteNameParam(DrawingManagementCommon.Trans.DmsWebRequest req)
        {
            if (!"PUBLISH_INIT".Equals(PRM_CONFIG_ID))
            {
                base.setRouteNameParam(req);
            }
            else
            {
                req.SetParams(LOAD_REQ_PARAMS.REQ_ROUTE_NAME.ToString(),
                    DrawingManagementCommon.Lang.DmsLanguage.GetText(DrawingManagementCommon.Lang.LabelId.PUBLISHING_READY));
            }
        }

        /// <summary>
        /// 画面クローズ
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">FormClosedEventArgs</param>
        protected override void G0013_DispCustom_FormClosed(object sender, FormClosedEventArgs e)
        {
            base.G0013_DispCustom_FormClosed(sender, e);
            if(IsSearchOnly)
            {
                // Owner is preferred, and OwnerForm is used when Owner is null. The search window
                // is touched only if isUpdated is set, and it is reinitialized instead of
                // refreshed when its sheet total is zero.
                Form parentForm = this.Owner ?? this.OwnerForm;
                //出図検索画面
                if(parentForm is G8005P_SearchOnly)
                {
                    var frm = (G8005P_SearchOnly)parentForm;
                    if(isUpdated)
                    {
                        if (frm.GetSheetTotalCount() > 0)
                        {
                            frm.refresh(null);
                        }
                        else
                        {
                            frm.initDisplay();
                        }
                    }
                }
            }
        }

        protected override void setHaitaControl()
        {
            base.setHaitaControl();
            if (IsSearchOnly)
            {
                Btn_ReuseCommon.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

    }

}
