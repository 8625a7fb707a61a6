/*
 * Shows several drawing records at once, each in its own GP0004_TifPreview MDI child window inside
 * this container form. The constructor stores the records, and Load opens one child per record in
 * dispList, builds the Window menu and sets isOpen. The Window menu arranges the children, and a
 * hidden menu item's shortcut cycles the active child through dispList order. Other code can add
 * more children, drop a closed one from dispList, or ask which records are currently shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementParking.Common;

namespace DrawingManagementParking.Window {

  public partial class G8001P_MultiZumenPreview : DmsBaseForm {

    private DmsRecordFile[] recordChildDisp;
    /// <summary>
    /// Open children in the order they were opened; used for switching, filtering and cascade
    /// resizing.
    /// </summary>
    private List<GP0004_TifPreview> dispList = new List<GP0004_TifPreview>();
    /// <summary>
    /// Placeholders only: setControls replaces all three items with the instances that are actually
    /// placed in the menu.
    /// </summary>
    DmsToolStripMenuItem menuOverlap = new DmsToolStripMenuItem();
    DmsToolStripMenuItem menuHorizontal = new DmsToolStripMenuItem();
    DmsToolStripMenuItem menuVertical = new DmsToolStripMenuItem();
    /// <summary>
    /// True from the end of Load until FormClosed, so callers can tell whether this window is
    /// showing.
    /// </summary>
    public bool isOpen = false;
    /// <summary>
    /// Size of a child that was opened while no child was active; cascade restores every child to
    /// this size.
    /// </summary>
    private Size childSize = new Size();
    private IContainer components = null;
    private MenuStrip menuStrip;
    private StatusStrip statusStrip;
    private ToolStripStatusLabel toolStripStatusLabel;
    private ToolTip toolTip;
    private ToolStripMenuItem menuWindow;
    private ToolStripMenuItem childFormSwitch;

    public G8001P_MultiZumenPreview() {
      this.InitializeComponent();
    }

    public G8001P_MultiZumenPreview(DmsRecordFile[] pdffiles) {
      this.InitializeComponent();
      this.recordChildDisp = pdffiles;
    }

    private void G8001P_MultiZumenPreview_Load(object sender, EventArgs e) {
      this.addChildForm(this.recordChildDisp);
      this.setControls();
      this.SetFormTitle(DmsCommonConstValue.FormId.MAIN_MULTIZUMEN_PREVIEW);
      this.isOpen = true;
    }

    /// <summary>
    /// Enables the layout commands only while at least one child is not minimized.
    /// </summary>
    private void menuWindow_Click(object sender, EventArgs e) {
      //子画面が１画面以上あるか確認
      int childFormCnt = 0;
      foreach (GP0004_TifPreview frm in this.dispList) {
        if (frm.WindowState != FormWindowState.Minimized) {
          childFormCnt++;
        }
      }

      if (childFormCnt == 0) {
        this.menuOverlap.Enabled = false;
        this.menuVertical.Enabled = false;
        this.menuHorizontal.Enabled = false;
      } else {
        this.menuOverlap.Enabled = true;
        this.menuVertical.Enabled = true;
        this.menuHorizontal.Enabled = true;
      }
    }

    private void menuOverlap_Click(object sender, EventArgs e) {
      this.LayoutMdi(MdiLayout.Cascade);
      // Cascade moves the children but keeps their current sizes, so each is reset to childSize.
      foreach (GP0004_TifPreview frm in this.dispList) {
        frm.Size = this.childSize;
      }
    }

    private void menuVertical_Click(object sender, EventArgs e) {
      this.LayoutMdi(MdiLayout.TileHorizontal);
    }

    private void menuHorizontal_Click(object sender, EventArgs e) {
      this.LayoutMdi(MdiLayout.TileVertical);
    }
    #region public

    /// <summary>
    /// 画面制御
    /// </summary>
    private void setControls() {
      this.panel.Visible = false;

      // 「ウィンドウ」メニュー
      this.menuWindow.Text = DmsLanguage.GetText(LabelId.W0001);
      this.menuOverlap = new DmsToolStripMenuItem();
      this.menuOverlap.Text = DmsLanguage.GetText(LabelId.W0002);
      this.menuOverlap.ShortcutKeys = Keys.A | Keys.Control;
      this.menuWindow.DropDownItems.Add(this.menuOverlap);
      this.menuOverlap.Click += new EventHandler(this.menuOverlap_Click);
      this.menuVertical = new DmsToolStripMenuItem();
      this.menuVertical.Text = DmsLanguage.GetText(LabelId.W0003);
      this.menuVertical.ShortcutKeys = Keys.V | Keys.Control;
      this.menuWindow.DropDownItems.Add(this.menuVertical);
      this.menuVertical.Click += new EventHandler(this.menuVertical_Click);
      this.menuHorizontal = new DmsToolStripMenuItem();
      this.menuHorizontal.Text = DmsLanguage.GetText(LabelId.W0004);
      this.menuHorizontal.ShortcutKeys = Keys.H | Keys.Control;
      this.menuWindow.DropDownItems.Add(this.menuHorizontal);
      this.menuHorizontal.Click += new EventHandler(this.menuHorizontal_Click);

    }

    /// <summary>
    /// Returns, in input order, each record that has an open child with the same record ID and
    /// revision number; the break stops one record from being added twice when several windows show
    /// it.
    /// </summary>
    public DmsRecordFile[] getRecordListDisp(DmsRecordFile[] recordList) {
      var ret = new List<DmsRecordFile>();
      foreach (var record in recordList) {
        foreach (GP0004_TifPreview frm in this.dispList) {
          if (frm.RecordId.Equals(record.RECORD_ID) && frm.KaiteiNo == record.KAITEI_NO) {
            ret.Add(record);
            break;
          }
        }
      }

      return ret.ToArray();
    }

    /// <summary>
    /// 子画面加算
    /// </summary>
    /// <param name="recordList">表示するレコード</param>
    public void addChildForm(DmsRecordFile[] recordList) {
      // Each new child is placed 28 pixels right of and below the child that is active at that
      // moment; for example, an active child at (28, 28) puts the new one at (56, 56). With no
      // active child, the new one goes to (0, 0) and its size becomes childSize.
      foreach (DmsRecordFile record in recordList) {
        GP0004_TifPreview frm = new GP0004_TifPreview(record);
        frm.MdiParent = this;
        GP0004_TifPreview active = (GP0004_TifPreview)this.ActiveMdiChild;
        if (active == null) {
          frm.Left = 0;
          frm.Top = 0;
          this.childSize = frm.Size;

        } else {
          frm.Left = active.Left + 28;
          frm.Top = active.Top + 28;
        }

        // Manual start position keeps the Left and Top set above instead of a default MDI
        // placement.
        frm.StartPosition = FormStartPosition.Manual;
        frm.Activate();
        frm.Show();
        this.dispList.Add(frm);
      }
    }

    /// <summary>
    /// Removes at most one entry, the first one matching on record ID, revision number and hash
    /// code. The break also ends the loop before the changed list would be enumerated again, which
    /// would throw.
    /// </summary>
    public void delRecordListDisp(GP0004_TifPreview frm) {
      foreach (GP0004_TifPreview e in this.dispList) {
        if (e.RecordId.Equals(frm.RecordId) && e.KaiteiNo == frm.KaiteiNo && e.GetHashCode().Equals(frm.GetHashCode())) {
          this.dispList.Remove(e);
          break;
        }
      }
    }

    private void childFormSwitch_Click(object sender, EventArgs e) {
      if (this.dispList.Count() < 1) {
        return;
      }
      GP0004_TifPreview frmActive = (GP0004_TifPreview)this.ActiveMdiChild;
      int inx = 0;
      int dipsInx = 0;
      foreach (GP0004_TifPreview e1 in this.dispList) {
        if (e1.RecordId.Equals(frmActive.RecordId) && e1.KaiteiNo == frmActive.KaiteiNo && e1.GetHashCode().Equals(frmActive.GetHashCode())) {
          // Moves to the next child in dispList, wrapping past the end: with 3 children and the
          // active one at index 2, (3 + 2 + 1) % 3 gives 0. If the active child is not found, inx
          // stays 0 and the first child is activated.
          inx = (this.dispList.Count() + dipsInx + 1) % this.dispList.Count();
          break;
        }
        dipsInx++;
      }
      this.dispList[inx].Activate();
    }

    private void Form_KeyDown(object sender, KeyEventArgs e) {
      try {
        // KeyPreview lets this form see keys before its children do; any failure is shown to the
        // user instead of propagating.
        SetShortcutKeys.ShortcutKeyOpen(e);
      } catch (Exception ex) {
        this.ShowException(ex);
      }
    }
    #endregion

    private void G8001P_MultiZumenPreview_FormClosed(object sender, FormClosedEventArgs e) {
      this.isOpen = false;
    }

    /// <summary>
    /// 使用されているリソースに後処理を実行します。
    /// </summary>
    /// <param name="disposing">マネージド リソースを破棄する場合は true、その他の場合は false です。</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (this.components != null)) {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region コンポーネント デザイナーで生成されたコード

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。
    /// コード エディターを使用してこのメソッドの内容を
    /// 変更しないでください。
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.menuStrip = new System.Windows.Forms.MenuStrip();
      this.menuWindow = new System.Windows.Forms.ToolStripMenuItem();
      this.childFormSwitch = new System.Windows.Forms.ToolStripMenuItem();
      this.statusStrip = new System.Windows.Forms.StatusStrip();
      this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      this.menuStrip.SuspendLayout();
      this.statusStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel
      // 
      this.panel.Location = new System.Drawing.Point(0, 24);
      this.panel.Size = new System.Drawing.Size(1284, 690);
      // 
      // menuStrip
      // 
      this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuWindow,
            this.childFormSwitch});
      this.menuStrip.Location = new System.Drawing.Point(0, 0);
      this.menuStrip.Name = "menuStrip";
      this.menuStrip.Padding = new System.Windows.Forms.Padding(7, 3, 0, 3);
      this.menuStrip.Size = new System.Drawing.Size(1284, 24);
      this.menuStrip.TabIndex = 0;
      this.menuStrip.Text = "MenuStrip";
      // 
      // menuWindow
      // 
      this.menuWindow.Name = "menuWindow";
      this.menuWindow.Size = new System.Drawing.Size(12, 18);
      this.menuWindow.Click += new System.EventHandler(this.menuWindow_Click);
      // 
      // childFormSwitch
      // 
      this.childFormSwitch.Name = "childFormSwitch";
      this.childFormSwitch.ShortcutKeys = System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Control;
      this.childFormSwitch.Size = new System.Drawing.Size(12, 18);
      this.childFormSwitch.Visible = false;
      this.childFormSwitch.Click += new System.EventHandler(this.childFormSwitch_Click);
      // 
      // statusStrip
      // 
      this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
      this.statusStrip.Location = new System.Drawing.Point(0, 714);
      this.statusStrip.Name = "statusStrip";
      this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
      this.statusStrip.Size = new System.Drawing.Size(1284, 22);
      this.statusStrip.TabIndex = 2;
      this.statusStrip.Text = "StatusStrip";
      // 
      // toolStripStatusLabel
      // 
      this.toolStripStatusLabel.Name = "toolStripStatusLabel";
      this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
      // 
      // G8001P_MultiZumenPreview
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1284, 761);
      this.Controls.Add(this.statusStrip);
      this.Controls.Add(this.menuStrip);
      this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.G8001P;
      this.IsMdiContainer = true;
      this.KeyPreview = true;
      this.MainMenuStrip = this.menuStrip;
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.Name = "G8001P_MultiZumenPreview";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.G8001P_MultiZumenPreview_FormClosed);
      this.Load += new System.EventHandler(this.G8001P_MultiZumenPreview_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
      this.Controls.SetChildIndex(this.menuStrip, 0);
      this.Controls.SetChildIndex(this.statusStrip, 0);
      this.Controls.SetChildIndex(this.panel, 0);
      this.menuStrip.ResumeLayout(false);
      this.menuStrip.PerformLayout();
      this.statusStrip.ResumeLayout(false);
      this.statusStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
