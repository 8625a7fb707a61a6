using System;

namespace DrawingManagementParking.Window
{
    partial class G0017P_CheckCountUp
    {
        private System.ComponentModel.IContainer components = null;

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
            this.HandleDestroyed += new EventHandler(G0017P_HandleDestroyed);
        }
    }
}
