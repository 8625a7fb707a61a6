/*
 * Extends the base forward-expansion list form with extra context-menu entries, role-based
 * enabling of those entries, and handlers that open related windows for the selected records. On
 * Load, setCustomControls finds the Open and Save As menus and appends entries whose positions are
 * remembered in originalContextMenuCount and intShinseiColumn. Menu_Opening then uses those
 * positions to enable or disable each entry from the record's document type, data division and the
 * user's access checks. The base list build is wrapped so approval-status and checkout-user cells
 * are filled and colored. Window openers reuse an already open child window for the same record
 * before creating a new one.
 */
using DrawingManagement.Window;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagementCommon;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Zokusei;
using static DrawingManagementCommon.Const.DmsCommonConstValue;
using System.Data;
using FarPoint.Win.Spread;
using System.Linq;
using DrawingManagementCommon.Files;
using DrawingManagementParking.Const;

namespace DrawingManagementParking.Window
{
	public class G0009P_SeiTenkai : DrawingManagement.Window.G0009_SeiTenkai
	{
		/// <summary>
		/// Approval status codes; setListData compares the row's STATUS value against MI_SHONIN to
		/// choose the status cell color.
		/// </summary>
		private static class SHONIN_STATUS
		{
			public const string MI_SHONIN = "0";
			public const string SHONIN_CHU = "1";
			public const string SHONIN_ZUMI = "2";
		}

		/// <summary>
		/// Its order matches the offsets, counted from originalContextMenuCount, of the items
		/// setCustomControls appends to the Open submenu: viewer 0, separator 1, buhin 2, shiji 3,
		/// drawing list 4, copy 5, work link 6.
		/// </summary>
		private enum SPR_CONTEXT_MENU_PARKING
		{
			ZUMEN,
			SEPARATOR,
			BUHIN,
			SHIJI,
			ZUMENMOKUROKU,
			COPY,
			SAGYOLINK
		};

		/// <summary>
		/// Column index of CO_USER_NAME, found in initSpread; it stays 0 when that column is
		/// absent.
		/// </summary>
		private int intCheckOutUser { get; set; }
		/// <summary>
		/// Index in context.Items of the link-application entry appended last by setCustomControls.
		/// </summary>
		private int intShinseiColumn { get; set; }

		/// <summary>
		/// The cast throws InvalidCastException if the shared command instance is not the parking
		/// subclass.
		/// </summary>
		DrawingManagementParking.Common.DmsCommandParking cmd = (DrawingManagementParking.Common.DmsCommandParking)DrawingManagement.Common.DmsCommand.GetInstance();

		//Menu
		ToolStripMenuItem contextMenuOpen = null;
		/// <summary>
		/// Both menu references stay null until setCustomControls finds them by their localized
		/// text.
		/// </summary>
		ToolStripMenuItem contextMenuSaveAs = null;

		//Context Menu Position
		int originalContextMenuCount = 0;

		private System.ComponentModel.IContainer components = null;

		public G0009P_SeiTenkai()
		{
			InitializeComponent();
		}

		/// <summary>
		/// setCustomControls must run here, before the first right-click, because Menu_Opening
		/// indexes into the items it appends.
		/// </summary>
		private void G0009S_SeiTenkai_Load(object sender, EventArgs e)
		{
			try
			{
				setCustomControls();
			}
			catch (Exception ex)
			{
				ShowException(ex);
			}
		}

		/// <summary>
		/// KeyPreview is set in InitializeComponent, so this sees keys before the focused control
		/// does.
		/// </summary>
		void Form_KeyDown(object sender, KeyEventArgs e)
		{
			try
			{
				DrawingManagementParking.Common.SetShortcutKeys.ShortcutKeyOpen(e);
			}
			catch (Exception ex)
			{
				ShowException(ex);
			}
		}

		/// <summary>
		/// Uses the selected rows' ids; from the main window it opens the shared property view,
		/// otherwise it loads current file info and goes through OpenPropertyRirekiList. The cursor
		/// is reset in finally, also after an early return.
		/// </summary>
		protected override async void menuProperties_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				//プロパティの表示をクリック
				string[] selectedIds = getSelectedRecordIds(true);
				if (selectedIds.Length == 0) return;
				DmsBaseForm parent = DrawingManagement.Common.DmsCommand.GetInstance().GetParentForm(this);
				if (parent is G0002P_Main)
				{
					await DrawingManagementParking.Common.CommonAction.OpenProperty(selectedIds,true);
				}
				else
				{
					var files = DrawingManagement.Common.DmsCommand.GetInstance().GetCurrentInfo(this, selectedIds, false);
					if (files == null) return;
					OpenPropertyRirekiList(parent, files);
				}
			}
			catch (Exception ex)
			{
				ShowException(ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// The cast throws if getMainForm does not return a G0002P_Main.
		/// </summary>
		protected override void OpenNewProperty(string[] recordIds)
		{
			G0002P_Main mainForm = (G0002P_Main)getMainForm(this);
			G0004P_Property frmProperty = new G0004P_Property(recordIds);
			mainForm.OpenG0004(frmProperty);
		}

		/// <summary>
		/// Collects the files to open as reference entries, activates any property dialog already
		/// showing the same record and revision, and opens one new dialog for the rest.
		/// </summary>
		protected void OpenPropertyRirekiList(DmsBaseForm parent, List<DmsRecordFile> list)
		{
			List<DmsRecordFile> errorRefList;
			List<DmsRecordFile> errorKaiteiList;
			DrawingManagement.Common.DmsCommand.GetOpenErrorList(list, out errorRefList, out errorKaiteiList, false);

			List<DmsRecordFile> openList = new List<DmsRecordFile>();			
			foreach (DmsBaseForm child in parent.ChildWindows)
			{
				if (child is G0004P_Dialog && !child.IsDisposed)
				{
					G0004P_Dialog frm = (G0004P_Dialog)child;
					// Removing matched entries keeps an already open record from being opened
					// twice; for example, with A rev 1 and B rev 2 requested and a dialog open for
					// A/1, that dialog is activated and only B/2 remains.
					int result = errorRefList.RemoveAll(s => s.RECORD_ID == frm.RecordId && s.KAITEI_NO.ToString() == frm.KaiteiNo);
					if (result > 0)
					{
						frm.Activate();
					}
				}
			}

			if (errorRefList.Count > 0)
			{
				List<string> records = new List<string>();
				List<string> revises = new List<string>();
				foreach (DmsRecordFile file in errorRefList)
				{
					records.Add(file.RECORD_ID);
					// KAITEI_NO is nullable here; Value throws if a remaining entry has no
					// revision.
					revises.Add(file.KAITEI_NO.Value.ToString());
				}
				var property = new DrawingManagementParking.Window.G0004P_Dialog(records, revises, 0);
				// A dialog that reports IsShow false is disposed without being shown.
				if (property.IsShow)
				{
					property.ShowForm(parent, true);
				}
				else
				{
					property.Dispose();
				}

			}
		}

		/// <summary>
		/// For each id, an open G0009 window with the same pRecordId is activated instead of
		/// opening a duplicate.
		/// </summary>
		protected override void openG0009(List<string> recordIds)
		{
			DmsBaseForm mainForm = DrawingManagement.Common.DmsCommand.GetInstance().GetParentForm(this);
			foreach (string id in recordIds)
			{
				bool newWindow = false;
				foreach (DmsBaseForm child in mainForm.ChildWindows)
				{
					if (child.GamenId == FormId.G0009_SEITENKAI && !child.IsDisposed)
					{
						if (((DrawingManagementParking.Window.G0009P_SeiTenkai)child).pRecordId == id)
						{
							// newWindow marks that an existing window was found, so no new one is
							// created.
							newWindow = true;
							child.Activate();
							break;
						}
					}
				}
				if (!newWindow)
				{
					var g0009 = new DrawingManagementParking.Window.G0009P_SeiTenkai();
					g0009.pRecordId = id;
					g0009.ShowForm(mainForm, true);
				}
			}
		}

		/// <summary>
		/// Same reuse rule as openG0009, for G0010 windows.
		/// </summary>
		protected override async Task openG0010(List<string> recordIds, bool isContext = false)
		{
			if (!isContext)
			{
				// When not called from the context menu, Task.Yield returns control to the caller
				// first and the rest runs afterwards as a continuation.
				await Task.Yield();
			}
			// OwnerForm is preferred; Owner is the fallback parent.
			DmsBaseForm mainForm = OwnerForm ?? (DmsBaseForm)Owner;
			foreach (string id in recordIds)
			{
				bool newWindow = false;
				foreach (DmsBaseForm child in mainForm.ChildWindows)
				{
					if (child.GamenId == FormId.G0010_GYAKUTENKAIYOSEI && !child.IsDisposed)
					{
						if (((DrawingManagementParking.Window.G0010P_GyakuTenkai)child).pRecordId == id)
						{
							newWindow = true;
							child.Activate();
							break;
						}
					}
				}
				if (!newWindow)
				{
					var g0010 = new DrawingManagementParking.Window.G0010P_GyakuTenkai();
					g0010.pRecordId = id;
					g0010.ShowForm(mainForm, true);
				}
			}
		}

		/// <summary>
		/// Finds the Open and Save As items by comparing each item's text with the localized label,
		/// so a label change breaks the lookup and leaves the reference null.
		/// </summary>
		void setCustomControls()
		{
			
			if (context == null) return;
			for (int i = 0; i < context.Items.Count; i++)
			{
				if (context.Items[i].Text.Equals(DmsLanguage.GetText(LabelId.menuOpen)))
				{
					contextMenuOpen = (ToolStripMenuItem)context.Items[i];
				}
				else if (context.Items[i].Text.Equals(DmsLanguage.GetText(LabelId.lblSaveAs)))
				{
					contextMenuSaveAs = (ToolStripMenuItem)context.Items[i];
				}

				if (contextMenuOpen != null && contextMenuSaveAs != null)
				{
					break;
				}
			}

			//Element in menu
			if (contextMenuOpen != null)
			{
				// Items present before the appends keep their indexes; the appended ones start at
				// this count, and Menu_Opening addresses them as this count plus 0 to 6.
				originalContextMenuCount = contextMenuOpen.DropDownItems.Count;
				contextMenuOpen.DropDownItems.Add(DmsLanguage.GetText(ParkingLableId.menuDrawingViewer), null, menuDrawingViewer_Click);
				contextMenuOpen.DropDownItems.Add(new ToolStripSeparator());
				contextMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.menuUpdateBuhin), null, menuUpdateBuhin_Click);
				contextMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.menuUpdateShiji), null, menuUpdateShiji_Click);

				contextMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.G8001_HEAD_TITLE), null, menuZumenMokuroku_Record_Click);
				contextMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.menuCopy), null, menuUpdateCopy_Click);

				contextMenuOpen.DropDownItems.Add(DmsLanguage.GetText(ParkingLableId.lblSagyoLink), null, menuSagyoLink_Record_Click);
			}
			


			// The link-application entry is appended at the end of the top menu, so its index is
			// Items.Count - 1 right after the add.
			context.Items.Add(new ToolStripSeparator());
			context.Items.Add(DmsLanguage.GetText(LabelId.lblLinkShinsei), null, menuLinkShinsei_Click);
			intShinseiColumn = context.Items.Count - 1;
		}

		/// <summary>
		/// Runs after the base handler; if that cancelled the opening nothing else is done. All
		/// appended entries are enabled first and then disabled case by case, so the last rule
		/// applied wins.
		/// </summary>
		protected override void Menu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				base.Menu_Opening(sender, e);
				if (e.Cancel) return;

				Cursor.Current = Cursors.WaitCursor;
				SheetView sheet = Spr_Result.ActiveSheet;
				string[] recordIds = getSelectedRecordIds(true);
				contextMenuOpen.DropDownItems[originalContextMenuCount + 0].Enabled = true;
				contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = true;
				contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = true;
				contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = true;
				contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = true;
				contextMenuOpen.DropDownItems[originalContextMenuCount + 6].Enabled = true;

				// With no selected record every appended entry and the per-record top entries are
				// disabled.
				if (e.Cancel || recordIds.Length == 0)
				{
					contextMenuOpen.DropDownItems[originalContextMenuCount + 0].Enabled = false;
					contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
					contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
					contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
					contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
					contextMenuOpen.DropDownItems[originalContextMenuCount + 6].Enabled = false;
					context.Items[(int)SPR_CONTEXT_MENU.SPR_HENKOUNAIYO_1].Enabled = false;					
					context.Items[(int)SPR_CONTEXT_MENU.SPR_GENSEKI_1].Enabled = false;
					context.Items[(int)SPR_CONTEXT_MENU.SPR_SHORYO_SHINCHOKU_1].Enabled = false;
					context.Items[intShinseiColumn].Enabled = false;
					return;
				}				
				int activeRow = sheet.ActiveRowIndex;
				// A single selection gets its entries from the record's type data: docType,
				// hasLink and dataKbn.
				if (recordIds.Length == 1)
				{
					var id = recordIds[0];
					Dictionary<string, string> typeData;
					

					var docType = string.Empty;
					var hasLink = false;
					var dataKbn = string.Empty;
					if (getRecordDocType(id, out typeData))
					{
						docType = typeData[ConstValueParking.GET_RECORDTYPE_PARKING.docType.ToString()];
						hasLink = "1" == typeData[ConstValueParking.GET_RECORDTYPE_PARKING.hasLink.ToString()];
						dataKbn = typeData[ConstValueParking.GET_RECORDTYPE_PARKING.dataKbn.ToString()];
						// docType leaves one action on: "1" keeps buhin (+2), "2" shiji (+3), "3"
						// copy (+5), "4" drawing list (+4); "0" disables all four and enables top
						// item 14. Any other value changes nothing here.
						switch (docType)
						{
							case "1":
								contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
								contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
								contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
								context.Items[14].Enabled = false;
								break;
							case "2":
								contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
								contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
								contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
								context.Items[14].Enabled = false;
								break;
							case "3":
								contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
								contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
								contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
								context.Items[14].Enabled = false;
								break;
							case "4":
								contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
								contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
								contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
								context.Items[14].Enabled = false;
								break;
							case "0":
								contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
								contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
								contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
								contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
								context.Items[14].Enabled = true;
								break;
						}
						// The work-link entry follows hasLink, which is true only when the stored
						// flag is "1".
						contextMenuOpen.DropDownItems[originalContextMenuCount + 6].Enabled = hasLink;
						//Data Kbn
						if (!string.IsNullOrWhiteSpace(dataKbn))
						{
							// Shiji (+3): for "K" or "R" it is disabled when checkAccessLevel
							// returns true for the matching form and PRINT; any other or blank
							// dataKbn disables it. Example: docType "2", dataKbn "K", check false
							// keeps shiji enabled.
							if (dataKbn == "K")
							{
								if (UserInfo.GetInstance().checkAccessLevel(FormId.G0041_ZUMENIDOKATAY_JI_KOKAI, SECURITY.PRINT))
								{
									contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
								}
							}
							else if (dataKbn == "R")
							{
								if (UserInfo.GetInstance().checkAccessLevel(FormId.G0042_ZUMENIDOKATAY_JI_RIYO, SECURITY.PRINT))
								{
									contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
								}
							}
							else
							{
								contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
							}
						}
						else
						{
							contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
						}

						// Buhin (+2) follows the same pattern with the parts-list form ids.
						if (!string.IsNullOrWhiteSpace(dataKbn))
						{
							if (dataKbn == "K")
							{
								if (UserInfo.GetInstance().checkAccessLevel(FormId.G0067_BUHINTYOFOR, SECURITY.PRINT))
								{
									contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
								}
							}
							else if (dataKbn == "R")
							{
								if (UserInfo.GetInstance().checkAccessLevel(FormId.G0068_BUHINTYOFOR_RIYO, SECURITY.PRINT))
								{
									contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
								}
							}
							else
							{
								contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
							}
						}
						else
						{
							contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
						}

						// Copy (+5) adds an "OLD" case against the full-history form; other values
						// follow the same pattern.
						if (!string.IsNullOrWhiteSpace(dataKbn))
						{
							if (dataKbn == "OLD")
							{
								if (UserInfo.GetInstance().checkAccessLevel(FormId.G0043_ZUMEN_ZENRIREKI, SECURITY.PRINT))
								{
									contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
								}
							}
							else if (dataKbn == "K")
							{
								if (UserInfo.GetInstance().checkAccessLevel(FormId.G0055_FRAME, SECURITY.PRINT))
								{
									contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
								}
							}
							else if (dataKbn == "R")
							{
								if (UserInfo.GetInstance().checkAccessLevel(FormId.G0056_FRAME_RIYO, SECURITY.PRINT))
								{
									contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
								}
							}
							else
							{
								contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
							}
						}
						else
						{
							contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
						}

						// Drawing list (+4) and work link (+6) are disabled when their form's
						// PRINT check returns true, whatever dataKbn is.
						if (UserInfo.GetInstance().checkAccessLevel(FormId.G0058_ZUMENMOKUROKU_FOR, SECURITY.PRINT))
						{
							contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
						}

						if (UserInfo.GetInstance().checkAccessLevel(FormId.G0045_RENDOU, SECURITY.PRINT))
						{
							contextMenuOpen.DropDownItems[originalContextMenuCount + 6].Enabled = false;
						}

					}
					else
					{
						// When no type data is returned, every appended entry except the separator
						// is disabled.
						contextMenuOpen.DropDownItems[originalContextMenuCount + 0].Enabled = false;
						contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
						contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
						contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
						contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
						contextMenuOpen.DropDownItems[originalContextMenuCount + 6].Enabled = false;
					}

					// Here the per-record entries are addressed through mainContextIdxList, while
					// the other branches cast the enum values to indexes directly.
					context.Items[mainContextIdxList[SPR_CONTEXT_MENU.SPR_HENKOUNAIYO_1]].Enabled = true;
					context.Items[mainContextIdxList[SPR_CONTEXT_MENU.SPR_GENSEKI_1]].Enabled = true;
					context.Items[mainContextIdxList[SPR_CONTEXT_MENU.SPR_SHORYO_SHINCHOKU_1]].Enabled = true;
					context.Items[intShinseiColumn].Enabled = true;
				}
				else
				{
					// A multi-selection allows only the viewer and the link-application entry
					// among these.
					contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
					contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
					contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
					contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
					contextMenuOpen.DropDownItems[originalContextMenuCount + 6].Enabled = false;

					context.Items[(int)SPR_CONTEXT_MENU.SPR_HENKOUNAIYO_1].Enabled = false;
					context.Items[(int)SPR_CONTEXT_MENU.SPR_GENSEKI_1].Enabled = false;
					context.Items[(int)SPR_CONTEXT_MENU.SPR_SHORYO_SHINCHOKU_1].Enabled = false;
					context.Items[intShinseiColumn].Enabled = true;

				}


				// Top item 14 is disabled for a multi-selection when the command reports that
				// parking data is included.
				if (recordIds.Length > 1)
				{
					if (isContainsParking(recordIds))
					{
						context.Items[14].Enabled = false;
					}
				}
				

				// The first original Open entry and the first Save As entry follow IsUserPrintOk;
				// Save As as a whole follows IsUserCanPrint.
				bool isPrintUser = cmd.IsUserPrintOk();
				bool isPrintAccess = cmd.IsUserCanPrint();
				contextMenuSaveAs.Enabled = isPrintAccess;

				contextMenuOpen.DropDownItems[0].Enabled = isPrintUser;
				contextMenuSaveAs.DropDownItems[0].Enabled = isPrintUser;


			}
			catch (Exception ex)
			{
				ShowException(ex);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Returns the command's result; resultList carries the docType, hasLink and dataKbn keys
		/// read by Menu_Opening.
		/// </summary>
		public bool getRecordDocType(string recordId, out Dictionary<string, string> resultList)
		{
			return cmd.GetParkingCustomType(this, recordId, out resultList);
		}

		public bool isContainsParking(string[] recordIds)
		{
			return cmd.GetContainsParkingData(this, recordIds);
		}

		/// <summary>
		/// Acts on the active row's id cell, not on the whole selection; the code "1" is passed to
		/// the update screen.
		/// </summary>
		protected async void menuUpdateBuhin_Click(object sender, EventArgs e)
		{
			try
			{
				SheetView sheet = Spr_Result.ActiveSheet;
				int activeRow = sheet.ActiveRowIndex;
				string recordId = sheet.Cells[activeRow, intIdColumn].Text;
				await DrawingManagementParking.Common.CommonAction.OpenCustomUpdateGamen(this, recordId, "1");
			}
			catch (Exception ex)
			{
				ShowException(ex);
			}
		}

		/// <summary>
		/// Same as the buhin handler with code "2".
		/// </summary>
		protected async void menuUpdateShiji_Click(object sender, EventArgs e)
		{
			//Shiji ID
			try
			{
				SheetView sheet = Spr_Result.ActiveSheet;
				int activeRow = sheet.ActiveRowIndex;
				string recordId = sheet.Cells[activeRow, intIdColumn].Text;
				await DrawingManagementParking.Common.CommonAction.OpenCustomUpdateGamen(this, recordId, "2");
			}
			catch (Exception ex)
			{
				ShowException(ex);
			}
		}

		/// <summary>
		/// Same pattern with code "4".
		/// </summary>
		protected async void menuZumenMokuroku_Record_Click(object sender, EventArgs e)
		{
			//Zumen Mokuroko
			try
			{
				SheetView sheet = Spr_Result.ActiveSheet;
				int activeRow = sheet.ActiveRowIndex;
				string recordId = sheet.Cells[activeRow,intIdColumn].Text;
				await DrawingManagementParking.Common.CommonAction.OpenCustomUpdateGamen(this, recordId, "4");
			}
			catch (Exception ex)
			{
				ShowException(ex);
			}
		}

		/// <summary>
		/// Same pattern with code "3".
		/// </summary>
		protected async void menuUpdateCopy_Click(object sender, EventArgs e)
		{
			//CopyCreate
			try
			{
				SheetView sheet = Spr_Result.ActiveSheet;
				int activeRow = sheet.ActiveRowIndex;
				string recordId = sheet.Cells[activeRow, intIdColumn].Text;
				await DrawingManagementParking.Common.CommonAction.OpenCustomUpdateGamen(this, recordId, "3");
			}
			catch (Exception ex)
			{
				ShowException(ex);
			}
		}

		/// <summary>
		/// The recordId is used only when no work-link window is open; every open GP0008 window is
		/// activated without comparing record ids, and a new one is shown non-modally.
		/// </summary>
		protected void menuSagyoLink_Record_Click(object sender, EventArgs e)
		{
			//Update Sagyo Link
			try
			{
				SheetView sheet = Spr_Result.ActiveSheet;
				int activeRow = sheet.ActiveRowIndex;
				string recordId = sheet.Cells[activeRow,intIdColumn].Text;
				bool newWindow = false;
				DmsBaseForm mainForm = (DmsBaseForm)Owner ?? OwnerForm;
				foreach (DmsBaseForm child in mainForm.ChildWindows)
				{
					if (child.GamenId == FormId.G0045_RENDOU && !child.IsDisposed)
					{
						if (child is GP0008_SagyoLink)
						{
							newWindow = true;
							child.Activate();
						}
					}
				}
				if (!newWindow)
				{
					var g0008 = new GP0008_SagyoLink(recordId);
					g0008.ShowForm(mainForm, false);
				}

			}
			catch (Exception ex)
			{
				ShowException(ex);
			}
		}

		/// <summary>
		/// Records column positions by their order in ColumnsInfo before the base builds the sheet;
		/// for example [RECORD_ID, STATUS_NAME, CO_USER_NAME] gives intStatusNameColumn 1 and
		/// intCheckOutUser 2.
		/// </summary>
		protected override void initSpread(List<ZokuseiKomoku> ColumnsInfo)
		{
			SheetView sheet = Spr_Result.ActiveSheet;
			int i = 0;

			foreach (ZokuseiKomoku zokuseiKomoku in ColumnsInfo)
			{
				switch (zokuseiKomoku.ZOKUSEI_KOMOKU_ID)
				{
					case "STATUS_NAME":
						intStatusNameColumn = i;
						break;
					case "CO_USER_NAME":
						intCheckOutUser = i;
						break;
				}

				i++;
			}

			base.initSpread(ColumnsInfo);
		}

		/// <summary>
		/// Runs the application form's pre-checks and reports whether it may be shown. Failed
		/// argument check shows E0010 and returns false; E0060 is shown but still returns true;
		/// E0101, any other message, or a non-empty PreErrorList return false.
		/// </summary>
		public bool openG0007(DrawingManagement.Window.G0007_Shinsei frm)
		{			
			if (!frm.PreArgsCheck())
			{
				DMSMessageBox.ShowMessage("E0010");
				return false;
			}

			frm.PreCheck();
			bool retFlg = true;
			if (!string.IsNullOrWhiteSpace(frm.PreMessageId))
			{
				if( "E0060" == frm.PreMessageId)
				{
					DMSMessageBox.ShowMessage(frm.PreMessageId, new string[] { DmsLanguage.GetText(LabelId.menuRelease)});					
				}
				else if ("E0101" == frm.PreMessageId)
				{
					DMSMessageBox.ShowMessage(frm.PreMessageId, new string[] { DmsLanguage.GetText(LabelId.lblLinkShinsei) });
					retFlg = false;
				}
				else
				{
					DMSMessageBox.ShowMessage(frm.PreMessageId, frm.PreMessageArgs);
					retFlg = false;
				}
	
			}
			else
			{
				if (frm.PreErrorList.Count > 0)
				{
					DMSMessageBox.ShowProccessErrorBulk(DmsLanguage.GetText(LabelId.lblLinkShinsei), frm.PreErrorList);
					retFlg = false;
				}
			}

			return retFlg;
		}

		private void menuLinkShinsei_Click(object sender, EventArgs e)
		{
			try
			{
				string[] ids = getSelectedRecordIds(true);

				if (ids.Length == 0) return;
				// The status message is cleared before checks so an earlier message does not stay
				// visible.
				this.StatusMessage = "";
				DrawingManagementParking.Window.G0007P_Shinsei frm = new DrawingManagementParking.Window.G0007P_Shinsei(ids);
				if (openG0007(frm))
				{
					// Shown modally when checks pass; otherwise the unshown form is disposed.
					frm.ShowDialogForm(this);
				}
				else
				{

					frm.Dispose();
				}

			}
			catch (Exception ex)
			{
				ShowException(ex);
			}
		}

		protected void menuDrawingViewer_Click(object sender, EventArgs e)
		{
			try
			{
				string[] recordIds = getSelectedRecordIds(true);
				List<DmsRecordFile> files, errorFiles;
				// Downloads only reference files; a false result with null files stops here, while
				// a false result with a file list still continues.
				if (!cmd.DownloadOnlyRefFile(this, recordIds, out files, out errorFiles))
				{
					if (files == null) return;
				}

				if (errorFiles.Count > 0)
				{
					// Files that failed are reported together, then the rest open in the viewer.
					DMSMessageBox.ShowProccessErrorBulk(DmsLanguage.GetText(LabelId.menuCAD), errorFiles);
				}
				if (files.Count > 0)
				{
					DrawingManagementParking.Common.CommonAction.OpenG8001P(this, files.ToArray());
				}

			}
			catch(Exception ex)
			{
				ShowException(ex);
			}
		}

		/// <summary>
		/// Yields first so the caller returns, then opens the reference file for the row's record.
		/// </summary>
		protected override async void showPdf(int rowIdx)
		{
			string recordId = GetRecordId(rowIdx);
			await Task.Yield();

			DrawingManagement.Common.DmsCommand.GetInstance().OpenRefFile(this, new string[] { recordId });
		}

       
        /// <summary>
        /// After the base writes the row, the status-name and checkout-user cells are overwritten
        /// from the row data. Status "0" turns the status text red; otherwise red is reset, and
        /// only red, so other colors set by the base stay.
        /// </summary>
        protected override void setListData(DataRow RootData, List<ZokuseiKomoku> ColumnsInfo, int WriteRow, int pPaddLeft, int level)
		{       
			base.setListData(RootData, ColumnsInfo, WriteRow, pPaddLeft, level);

			SheetView sheet = Spr_Result.ActiveSheet;
			sheet.Cells[WriteRow, intStatusNameColumn].Value = RootData["STATUS_NAME"];

			sheet.Cells[WriteRow, intCheckOutUser].Value = RootData["CO_USER_NAME"];
			var strStatus = RootData["STATUS"].ToString();
			if (SHONIN_STATUS.MI_SHONIN.Equals(strStatus))
			{
				sheet.Cells[WriteRow, intStatusNameColumn].ForeColor = System.Drawing.Color.Red;
			}
			else
			{
				if (sheet.Cells[WriteRow, intStatusNameColumn].ForeColor == System.Drawing.Color.Red)
				{
					sheet.Cells[WriteRow, intStatusNameColumn].ResetForeColor();
				}
			}
		}

		/// <summary>
		/// In design mode or when isShow is false the base handler runs; otherwise only
		/// SetParentToMain runs, not the base handler.
		/// </summary>
		protected override void G0009_SeiTenkai_Shown(object sender, EventArgs e)
		{
			try
			{
				if (DesignMode || !isShow)
				{
					base.G0009_SeiTenkai_Shown(sender, e);
					return;
				}
				DrawingManagementParking.Common.CommonAction.SetParentToMain(this, true);
			}
			catch (Exception ex)
			{
				ShowException(ex);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer setup for the inherited grid: Escape is mapped to no action in both focus input
		/// maps, and Load and KeyDown are wired here, which gives setCustomControls and the
		/// shortcut keys their entry points.
		/// </summary>
		private void InitializeComponent()
		{
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
			FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
			FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
			this.Pnl_Cancel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Spr_Result)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Spr_Result_Sheet1)).BeginInit();
			this.panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// Spr_Result
			// 
			((FarPoint.Win.Spread.FpScrollBar)this.Spr_Result.HorizontalScrollBar).Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.Spr_Result.HorizontalScrollBar.Name = "";
			((FarPoint.Win.Spread.FpScrollBar)this.Spr_Result.HorizontalScrollBar).Renderer = defaultScrollBarRenderer1;
			((FarPoint.Win.Spread.FpScrollBar)this.Spr_Result.VerticalScrollBar).Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
			this.Spr_Result.VerticalScrollBar.Name = "";
			((FarPoint.Win.Spread.FpScrollBar)this.Spr_Result.VerticalScrollBar).Renderer = defaultScrollBarRenderer2;
			inputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
			this.Spr_Result.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
			inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
			this.Spr_Result.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
			// 
			// Lbl_setUseFilter
			// 
			this.Lbl_setUseFilter.LabelTypeId = default(DrawingManagementCommon.Lang.LabelId);
			// 
			// Lbl_Filter
			// 
			this.Lbl_Filter.LabelTypeId = default(DrawingManagementCommon.Lang.LabelId);
			// 
			// dmsLabel1
			// 
			this.dmsLabel1.LabelTypeId = default(DrawingManagementCommon.Lang.LabelId);
			// 
			// Spr_Result_Sheet1
			// 
			this.Spr_Result_Sheet1.SheetName = "Sheet1";
			this.Spr_Result_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			((FarPoint.Win.Spread.Column)this.Spr_Result_Sheet1.ColumnFooter.Columns.Default).VisualStyles = FarPoint.Win.VisualStyles.Auto;
			this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			((GrapeCity.Spreadsheet.Win.BaseStyleInfo)this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle).Locked = false;
			this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
			this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			((FarPoint.Win.Spread.Row)this.Spr_Result_Sheet1.ColumnFooter.Rows.Default).VisualStyles = FarPoint.Win.VisualStyles.Auto;
			this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			((GrapeCity.Spreadsheet.Win.BaseStyleInfo)this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle).Locked = false;
			this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
			this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			((FarPoint.Win.Spread.Column)this.Spr_Result_Sheet1.ColumnHeader.Columns.Default).VisualStyles = FarPoint.Win.VisualStyles.Auto;
			this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			((GrapeCity.Spreadsheet.Win.BaseStyleInfo)this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle).Locked = false;
			this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			((FarPoint.Win.Spread.Row)this.Spr_Result_Sheet1.ColumnHeader.Rows.Default).VisualStyles = FarPoint.Win.VisualStyles.Auto;
			this.Spr_Result_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			((GrapeCity.Spreadsheet.Win.BaseStyleInfo)this.Spr_Result_Sheet1.DefaultStyle).Locked = false;
			this.Spr_Result_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.Spr_Result_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
			this.Spr_Result_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.Spr_Result_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			((GrapeCity.Spreadsheet.Win.BaseStyleInfo)this.Spr_Result_Sheet1.FilterBar.DefaultStyle).Locked = false;
			this.Spr_Result_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.Spr_Result_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
			this.Spr_Result_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.Spr_Result_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			this.Spr_Result_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			((GrapeCity.Spreadsheet.Win.BaseStyleInfo)this.Spr_Result_Sheet1.FilterBarHeaderStyle).Locked = false;
			this.Spr_Result_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.Spr_Result_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
			this.Spr_Result_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.Spr_Result_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			((FarPoint.Win.Spread.Column)this.Spr_Result_Sheet1.RowHeader.Columns.Default).VisualStyles = FarPoint.Win.VisualStyles.Auto;
			this.Spr_Result_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			((GrapeCity.Spreadsheet.Win.BaseStyleInfo)this.Spr_Result_Sheet1.RowHeader.DefaultStyle).Locked = false;
			this.Spr_Result_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.Spr_Result_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
			this.Spr_Result_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.Spr_Result_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			((FarPoint.Win.Spread.Row)this.Spr_Result_Sheet1.RowHeader.Rows.Default).VisualStyles = FarPoint.Win.VisualStyles.Auto;
			this.Spr_Result_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			((GrapeCity.Spreadsheet.Win.BaseStyleInfo)this.Spr_Result_Sheet1.SheetCornerStyle).Locked = false;
			this.Spr_Result_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.Spr_Result_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
			this.Spr_Result_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
			this.Spr_Result_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
			this.Spr_Result_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// G0009P_SeiTenkai
			// 
			this.ClientSize = new System.Drawing.Size(704, 361);
			this.Font = new System.Drawing.Font("メイリオ", 9F);
			this.KeyPreview = true;
			this.Name = "G0009P_SeiTenkai";
			this.Load += new System.EventHandler(this.G0009S_SeiTenkai_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
			this.Pnl_Cancel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Spr_Result)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Spr_Result_Sheet1)).EndInit();
			this.panel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}

}
