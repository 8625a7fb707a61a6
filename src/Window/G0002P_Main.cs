/*
 * Extends the common main window with parking-specific menus, extra record context-menu items, a
 * publish-folder tab with its own tree, and a reduced layout for external users. At Load the form
 * reads print and expiry flags from the server, builds the extra main, File and context-menu
 * items, and records each context item's position in mainContextIdxList so later handlers can
 * reach it by enum key. Each time the File menu or the result context menu opens, the base logic
 * runs first; these overrides then enable or hide the extra items from the selection, a per-record
 * server lookup and the user's access levels. Searches, refreshes and drops go to the
 * publish-folder request when the selected folder is a publish node and to the base class
 * otherwise, with isPublishFolderSelect carrying that choice between calls. External users see
 * only the publish tab, and a final pass after every menu opening trims their items to the allowed
 * lists.
 */
using DrawingManagement.Common;
using DrawingManagement.Form;
using DrawingManagement.Window;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Node;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Common;
using DrawingManagementParking.Const;
using DrawingManagementParking.Data;
using DrawingManagementParking.Properties;
using FarPoint.Win.Spread;
using Stec.Common.Log;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using static DrawingManagementParking.Const.ConstValueParking;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// All handlers run on the window's UI thread, and several server calls here wait on
    /// Task.Result, so the window holds still until each such response arrives.
    /// </summary>
    public class G0002P_Main : DrawingManagement.Window.G0002_Main
    {
        #region メニュー
        /// <summary>
        /// These items are created in setCustomControls and customContext during Load, not by the
        /// designer, so they stay null until Load has run; the menu-opening handlers below assume
        /// they already exist.
        /// </summary>
        private DmsToolStripMenuItem menuRegistBuhin;                     //登録部品票
        private DmsToolStripMenuItem menuRegistShiji;                     //登録指示書
        private DmsToolStripMenuItem menuCopyRequest;                     //コピー物件依依頼
        private DmsToolStripMenuItem menuSagyoLink;                       //作業リンク
        private DmsToolStripMenuItem menuDirectSearch;                    //直接検索
        private DmsToolStripMenuItem menuSearchOnly;                      //ead検索
        private DmsToolStripMenuItem menuSearch;                          //検索
        private DmsToolStripMenuItem menuZumenMokuroku;                   //図面目録登録
        private DmsToolStripMenuItem menuPublishSetting;                  //公開用フォルダ設定
        private DmsToolStripMenuItem menuCopyRequestAirport;              //コピー物件依頼（空港）
        private DmsToolStripMenuItem menuCopyRequestRichu;                //コピー物件依頼（離島）
        private DmsToolStripMenuItem menuShijishoAirport;                 //指示書（空港）
        private DmsToolStripMenuItem menuShijishoRichu;                   //指示書（離島）
        private DmsToolStripMenuItem menuShijishoAssy;                    //指示書（アッシー）
        private DmsToolStripMenuItem menuProhibit;                        //禁止
        private DmsToolStripMenuItem menuProhibitCancell;                 //禁止解除
        private DmsToolStripMenuItem menuBuhinhyoAirport;                 //部品票（空港）
        private DmsToolStripMenuItem menuBuhinhyoRichu;                   //部品票（離島）
        private DmsToolStripMenuItem menuSendToPublish;                   //一時フォルダからアーカイブフォルダへ発行
        private DmsToolStripMenuItem menuSendToPublishBom;                //一時フォルダからアーカイブフォルダへ展開
        private DmsToolStripMenuItem menuDelFromPublish;                  //アーカイブフォルダから一時フォルダへ削除
        private DmsToolStripMenuItem menuExcelAddinDownload;              //Excelアドインダウンロード
        #endregion メニュー

        /// <summary>
        /// Runs the base text setup and then names the publish tab; tabPublish must already exist,
        /// which the constructor's InitializeComponent call guarantees.
        /// </summary>
        protected override void setLanguage()
        {
            base.setLanguage();

            // 公開用フォルダ
            tabPublish.Text = DmsLanguage.GetText(LabelId.MnuPublishFolderTab);
        }


        #region 一時フォルダ発行システム
        // 公開用フォルダ共通定義
        public List<DmsNode> publishNodeList;
        /// <summary>
        /// Created in InitializeComponent and added to tabs2; setPublishFolderTabDisp removes it
        /// for internal users without publish SHOW access, while for external users it becomes the
        /// only remaining tab.
        /// </summary>
        protected TabPage tabPublish;
        /// <summary>
        /// Filled from publishNodeList by SetPublishTree; it shares Tree_System_NodeMouseClick for
        /// clicks, and its drag events go to Tree_Publish_DragOver and Tree_Publish_DragDrop.
        /// </summary>
        protected UcCommonTree Tree_Publish;

        // 添付ファイルプレビュー
        private G8001P_MultiZumenPreview multiZumenPreview;

        /// <summary>
        /// Returns the stored preview window, or a fresh instance when none is stored; that fresh
        /// instance is not saved, so two calls with nothing stored give two different objects.
        /// </summary>
        public G8001P_MultiZumenPreview getMultiZumenPreview()
        {
            return multiZumenPreview != null ? multiZumenPreview : new G8001P_MultiZumenPreview();
        }

        /// <summary>
        /// Stores the window OpenG8001P adds pages to while its isOpen flag holds; passing null
        /// makes the next OpenG8001P create a new window.
        /// </summary>
        public void setMultiZumenPreview(G8001P_MultiZumenPreview preview)
        {
            multiZumenPreview = preview;
        }

        /// <summary>
        /// Kept so IsApplicationExitCancel can leave this window out of its open-form count; it
        /// stays null when the user lacks SHOW access to EXHelpMENU.
        /// </summary>
        private DrawingManagement.Window.G8010P_ExcelAddin frm_G8010P_ExcelAddin;

        // 本処理
        private ToolStripMenuItem contextMenuOpen = null;
        /// <summary>
        /// Found in setCustomControls by matching the localized SaveAs text in cMenu; Menu_Opening
        /// then sets its enabled state and that of its first sub-item.
        /// </summary>
        private ToolStripMenuItem contextMenuSaveAs = null;
        /// <summary>
        /// Number of Open sub-items present before the seven parking items were appended;
        /// Menu_Opening and setGaibuContextMenuDisp add the SPR_CONTEXT_MENU_PARKING offsets to it,
        /// e.g. with 3 base sub-items the Buhin entry sits at 3 + 2 = 5.
        /// </summary>
        private int originalContextMenuCount;
        #region コンストラクタ
        public G0002P_Main()
        {
            // Creates tabPublish and Tree_Publish, wires the publish tree's click, refresh and
            // drag handlers and hooks Load to G0002S_Main_Load; all parking menus are added later,
            // during Load.
            InitializeComponent();
        }

        #endregion

        #region 画面ロード
        private async void G0002S_Main_Load(object sender, EventArgs e)
        {
            // Order matters: the optional add-in window opens first, then the PDF conversion
            // script must be obtained or the window closes before any custom menu is built, and
            // only after that does setCustomControls run.
            try
            {
                // Only users with SHOW access to EXHelpMENU get the add-in window, opened
                // minimized with this form as its parent.
                if (DrawingManagementCommon.Data.UserInfo.GetInstance().checkAccessLevelOver(DrawingManagementCommon.Const.DmsCommonConstValue.FormId.EXHelpMENU, DrawingManagementCommon.Const.DmsCommonConstValue.SECURITY.SHOW))
                {
                    //フォーム表示
                    frm_G8010P_ExcelAddin = new DrawingManagement.Window.G8010P_ExcelAddin();
                    frm_G8010P_ExcelAddin.WindowState = FormWindowState.Minimized;
                    //メイン画面のMDI親に設定
                    frm_G8010P_ExcelAddin.ShowForm(this, false);
                }

                CadToPdf cad = new CadToPdf();
                // A false result closes the main window at once; returning here skips GetInitFile
                // and setCustomControls, so none of the parking menus are created.
                if (!cad.GetPdfConvertScript())
                {
                    Close();
                    return;
                }
                cad.GetInitFile();
                setCustomControls();
                // The converter object is used only for these start-up checks and is released
                // right after.
                cad = null;
            }
            catch (Exception ex)
            {
                // Load errors go through DmsSendException instead of a message box; the window
                // keeps whatever setup finished before the throw.
                await DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, Name);
            }

        }

        #endregion

        /// <summary>
        /// Member names are used through ToString as keys into server responses: UserPrint,
        /// MessageFlg and DaysLeft come from the PUBLIC_PRINT call, PublishList from the
        /// PublishTree call.
        /// </summary>
        private enum LOAD_RES_PARAMS : int
        {
            PrintFlg,
            UserPrint,
            MessageFlg,
            DaysLeft,
            PublishList,
        }

        /// <summary>
        /// RECORD_STATUS names the status value read from the TbwKaitei response in
        /// searchRecordStatus.
        /// </summary>
        protected enum SAVE_RES_PARAMS_P : int
        {
            RECORD_STATUS,
        }

        private enum SEARCH_REQ_PARAMS : int
        {
            ProcType,
            RequestId,
        }

        /// <summary>
        /// Response keys for the TbmParking read; within this class only RequestList is read, as a
        /// DataTable in openToDoSendToWork.
        /// </summary>
        private enum SEARCH_RES_PARAMS : int
        {
            DocType,
            IsParking,
            HasLink,
            RequestList,
            DataKbn,
        }

        /// <summary>
        /// Offsets, relative to originalContextMenuCount, of the seven items appended to the Open
        /// submenu; the order must match the Add calls in setCustomControls, because Menu_Opening
        /// and setGaibuContextMenuDisp index by these positions.
        /// </summary>
        private enum SPR_CONTEXT_MENU_PARKING : int
        {
            ZUMEN,
            SEPARATOR,
            BUHIN,
            SHIJI,
            ZUMENMOKUROKU,
            COPY,
            SAGYOLINK,
        }

        /// <summary>
        /// Keys under which customContext and addPublishMenuToContext record cMenu positions in
        /// mainContextIdxList; the numeric order matters, since initPublishContextMenu treats every
        /// value from BAR_PARKING_2 upward as part of the publish block.
        /// </summary>
        private enum SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT : int
        {
            BAR_PARKING_1,
            PROHIBIT,
            PROHIBIT_CANCEL,
            EDIT_KAITEI_NO,
            BAR_PARKING_2,
            SEND_TO_PUBLISH,
            SEND_TO_PUBLISH_BOM,
            DEL_FROM_PUBLISH,
        }


        #region 変数

        // カスタムメニュー
        private DmsCommandParking cmd = (DmsCommandParking)DmsCommand.GetInstance();

        // 外部ユーザで表示を許可したファイルメニュー
        private readonly List<Enum> gaibuUserDisplayableList = new List<Enum>()
            {
                SPR_CONTEXT_MENU.NEW,
                SPR_CONTEXT_MENU.OPEN,
                SPR_CONTEXT_MENU.SAVEAS,
                SPR_CONTEXT_MENU.PROPERTIES,
                SPR_CONTEXT_MENU.QUICK_OPEN,
                SPR_CONTEXT_MENU.TEMP_FOLDER_REFLECT,
                SPR_CONTEXT_MENU.COPY_PATH,
                SPR_CONTEXT_MENU.DRAWING_VIEWER,
                SPR_CONTEXT_MENU.SEND_MAIL,
                SPR_CONTEXT_MENU.PRINT,
                SPR_CONTEXT_MENU.FOLDER_REFRESH,
            };

        // 外部ユーザで表示を許可したファイルメニュー
        private readonly List<string> gaibuUserDispFileList = new List<string>()
            {
                DmsLanguage.GetText(LabelId.MnuPublish),
                DmsLanguage.GetText(LabelId.MnuOpen),
                DmsLanguage.GetText(LabelId.MnuProperties),
                DmsLanguage.GetText(LabelId.MnuApprove),
                DmsLanguage.GetText(LabelId.MnuBuhinhyoAirport),
                DmsLanguage.GetText(LabelId.MnuShijishoAirport),
                DmsLanguage.GetText(LabelId.MnuSaveAs),
                DmsLanguage.GetText(LabelId.MnuCopyRequestAirport),
                DmsLanguage.GetText(LabelId.MnuBuhinhyoRichu),
                DmsLanguage.GetText(LabelId.MnuZumenMokuroku),
                DmsLanguage.GetText(LabelId.MnuSagyoLinkRegist),
                DmsLanguage.GetText(LabelId.MnuPrint),
                DmsLanguage.GetText(LabelId.MnuSendToPublish),
                DmsLanguage.GetText(LabelId.MnuSendToPublishBom),
                DmsLanguage.GetText(LabelId.MnuDelFromPublish),
            };

        // 外部ユーザで表示を許可したファイルメニュー(発行に関して)
        private readonly List<string> gaibuPublishChkList = new List<string>()
            {
                DmsLanguage.GetText(LabelId.MnuSendToPublish),
                DmsLanguage.GetText(LabelId.MnuSendToPublishBom),
                DmsLanguage.GetText(LabelId.MnuDelFromPublish),
            };

        // ステータス画像(希望表示順に記載
        private Dictionary<string, Bitmap> statusImages = new Dictionary<string, Bitmap>()
        {
            {"017", DrawingManagementParking.Properties.Resources.st_ptn_017},  // 軌道停止(物理): Hm
            {"018", DrawingManagementParking.Properties.Resources.st_ptn_018},  // 防災禁止開放(物理): Hk
            {"019", DrawingManagementParking.Properties.Resources.st_ptn_019},  // 防災禁止(物理): Hs
        };

        // パス表示欄に表示する有効期限
        private string passYukoKigenDaysLeft = "";

        // 外部ユーザフラグ
        private bool isGaibuUser = DrawingManagementParking.Data.SystemVariable.IsExternalUser;

        // 公開用フォルダ表示フラグ
        private bool isPublishDisplay = UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.MnuPublish, DmsCommonConstValue.SECURITY.SHOW);

        // 公開用フォルダへの登録処理
        private bool canPublishSendto = UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.MnuPublish, DmsCommonConstValue.SECURITY.EXECUTE);

        // 公開用フォルダ選択中判定
        private bool isPublishFolderSelect = false;
        #endregion 変数

        // 空港用カスタム
        private void setCustomControls()
        {
            // Builds every parking menu at Load. This first request waits on Result, so the UI
            // thread pauses until the PUBLIC_PRINT answer arrives; a failed post or any message ID
            // leaves Userprint and the expiry text unchanged, and the menus are still built below.
            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                request.WebAPI = WebAPIDefine.TbmParking;
                request.ProcId = ProcDefine.PUBLIC_PRINT;
                Task<bool> task = request.DoPostAsync(true, "");
                if (task.Result)
                {
                    if (string.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        // 図枠印判定
                        DrawingManagementParking.Data.SystemVariable.Userprint = request.DeserializeObject<string>(LOAD_RES_PARAMS.UserPrint.ToString());

                        // 有効期限
                        string flg = request.DeserializeObject<string>(LOAD_RES_PARAMS.MessageFlg.ToString());

                        // Only flag "1" produces the expiry notice: DaysLeft is formatted into
                        // message IP0002 and kept in passYukoKigenDaysLeft, which
                        // SetPathYukoKigenText shows whenever the path label is blank.
                        if ("1".Equals(flg))
                        {
                            string days = request.DeserializeObject<string>(LOAD_RES_PARAMS.DaysLeft.ToString());
                            passYukoKigenDaysLeft = DmsMessage.GetMessageWithId("IP0002", days);

                            SetPathYukoKigenText();
                        }
                    }
                }

            }

            #region 運用管理(送出用フォルダ)

            // カスタムメニュー用コントロール設定
            menuRegistBuhin = new DmsToolStripMenuItem() { Text = DmsLanguage.GetText(LabelId.MnuBuhinExecute) };

            // カスタムメニュー用コントロール設定
            menuRegistShiji = new DmsToolStripMenuItem() { Text = DmsLanguage.GetText(LabelId.MnuShijishoExecute) };

            // カスタムメニュー用コントロール設定
            menuZumenMokuroku = new DmsToolStripMenuItem() { Text = DmsLanguage.GetText(LabelId.MnuZumenMokurokuExecute) };
            // Parent items such as menuRegistBuhin, menuRegistShiji and menuCopyRequest get no
            // Click handler; they only open their drop-downs, whose children carry the handlers.
            menuZumenMokuroku.Click += menuZumenMokuroku_Click;

            // カスタムメニュー用コントロール設定
            menuCopyRequest = new DmsToolStripMenuItem() { Text = DmsLanguage.GetText(LabelId.MnuCopyRequest) };

            // カスタムメニュー用コントロール設定
            menuSagyoLink = new DmsToolStripMenuItem() { Text = DmsLanguage.GetText(LabelId.MnuSagyoLink) };
            menuSagyoLink.Click += menuSagyoLink_Click;

            // カスタムメニュー用コントロール設定
            menuSearch = new DmsToolStripMenuItem() { Text = DmsLanguage.GetText(LabelId.MnuSearch) };
            menuDirectSearch = new DmsToolStripMenuItem() { Text = DmsLanguage.GetText(LabelId.MnuDirectSearch) };
            menuDirectSearch.Click += menuDirectSearch_Click;
            // Ctrl+O reaches menuDirectSearch_Click and Ctrl+F reaches menuSearchOnly_Click
            // through these items, and the shortcuts are shown in the menu text.
            menuDirectSearch.ShortcutKeys = Keys.Control | Keys.O;
            menuDirectSearch.ShowShortcutKeys = true;
            menuSearchOnly = new DmsToolStripMenuItem() { Text = DmsLanguage.GetText(LabelId.MnuSearchOnly) };
            menuSearchOnly.Click += menuSearchOnly_Click;
            menuSearchOnly.ShortcutKeys = Keys.Control | Keys.F;
            menuSearchOnly.ShowShortcutKeys = true;
            // Both search windows hang under menuSearch, whose enabled state SetParentMenuDisplay
            // derives from these two children.
            menuSearch.DropDownItems.Add(menuDirectSearch);
            menuSearch.DropDownItems.Add(menuSearchOnly);

            //空港
            menuCopyRequestAirport = new DmsToolStripMenuItem() { Text = DmsLanguage.GetText(LabelId.MnuCopyRequest) + DmsLanguage.GetText(LabelId.MnuAirport) };
            // The airport and Richu copy-request items share the MnuCopyRequest text plus a suffix
            // label, so they differ only in that suffix.
            menuCopyRequest.DropDownItems.Add(menuCopyRequestAirport);
            menuCopyRequestAirport.Click += menuCopyRequestAirport_Click;
            //離島
            menuCopyRequestRichu = new DmsToolStripMenuItem() { Text = DmsLanguage.GetText(LabelId.MnuCopyRequest) + DmsLanguage.GetText(LabelId.MnuRichu) };
            menuCopyRequest.DropDownItems.Add(menuCopyRequestRichu);
            menuCopyRequestRichu.Click += menuCopyRequestRichu_Click;

            //空港
            menuShijishoAirport = new DmsToolStripMenuItem() { Text = DmsLanguage.GetText(LabelId.MnuShijishoExecute) + DmsLanguage.GetText(LabelId.MnuAirport) };
            // The three Shijisho variants hang under menuRegistShiji; each is switched off on its
            // own form permission in menuParking_DropDownOpening.
            menuRegistShiji.DropDownItems.Add(menuShijishoAirport);
            menuShijishoAirport.Click += menuShijishoAirport_Click;
            //離島
            menuShijishoRichu = new DmsToolStripMenuItem() { Text = DmsLanguage.GetText(LabelId.MnuShijishoExecute) + DmsLanguage.GetText(LabelId.MnuRichu) };
            menuRegistShiji.DropDownItems.Add(menuShijishoRichu);
            menuShijishoRichu.Click += menuShijishoRichu_Click;
            //アッシー
            menuShijishoAssy = new DmsToolStripMenuItem() { Text = DmsLanguage.GetText(LabelId.MnuShijishoAssyExecute) };
            menuRegistShiji.DropDownItems.Add(menuShijishoAssy);
            menuShijishoAssy.Click += menuShijishoAssy_Click;


            // カスタムメニュー用コントロール設定
            menuPublishSetting = new DmsToolStripMenuItem() { Text = DmsLanguage.GetText(LabelId.MnuPublishSetting) };
            // Opens the publish-folder settings dialog; a Yes result refreshes either the result
            // list or only the publish tree.
            menuPublishSetting.Click += MenuPublishSetting_Click;

            //空港
            menuBuhinhyoAirport = new DmsToolStripMenuItem() { Text = DmsLanguage.GetText(LabelId.MnuBuhinExecute) + DmsLanguage.GetText(LabelId.MnuAirport) };
            // The two Buhinhyo variants hang under menuRegistBuhin and are checked against the
            // MnuBuhinhyoAirport and MnuBuhinhyoRichu permissions.
            menuRegistBuhin.DropDownItems.Add(menuBuhinhyoAirport);
            menuBuhinhyoAirport.Click += menuBuhinhyoAirport_Click;
            //離島
            menuBuhinhyoRichu = new DmsToolStripMenuItem() { Text = DmsLanguage.GetText(LabelId.MnuBuhinExecute) + DmsLanguage.GetText(LabelId.MnuRichu) };
            menuRegistBuhin.DropDownItems.Add(menuBuhinhyoRichu);
            menuBuhinhyoRichu.Click += menuBuhinhyoRichu_Click;

            // メインメニュー
            MainMenuStrip.Items.Add(menuRegistBuhin);
            // The seven custom menus are appended after the base menus in this order;
            // setGaibuUserGamenMenuDisp later hides all of them for external users because none is
            // among its allowed top-level items.
            MainMenuStrip.Items.Add(menuRegistShiji);
            MainMenuStrip.Items.Add(menuZumenMokuroku);
            MainMenuStrip.Items.Add(menuCopyRequest);
            MainMenuStrip.Items.Add(menuSagyoLink);
            MainMenuStrip.Items.Add(menuSearch);
            MainMenuStrip.Items.Add(menuPublishSetting);

            //excelアドインメニュー
            if (MainMenuStrip.Items.Contains(MainMenuStrip.Items["menuHelp"]))
            {
                DmsToolStripMenuItem menuHelp = new DmsToolStripMenuItem();
                menuHelp = (DmsToolStripMenuItem)MainMenuStrip.Items["menuHelp"];

                menuExcelAddinDownload = new DmsToolStripMenuItem() { Text = DmsLanguage.GetText(LabelId.MnuParkingAddinMenu), Name = "ExcelAddin" };
                // The download item is inserted as the second entry of the help drop-down and
                // named ExcelAddin, the key menuParking_DropDownOpening uses to disable it.
                menuHelp.DropDownItems.Insert(1, menuExcelAddinDownload);
                menuExcelAddinDownload.Click += menuExcelAddinDownload_Click;

                // The help menu is taken out and added again so it stays last after the custom
                // menus were appended to the end of the strip.
                MainMenuStrip.Items.RemoveByKey("menuHelp");
                MainMenuStrip.Items.Add(menuHelp);
            }

            // メニュー表示設定
            menuParking_DropDownOpening(this, EventArgs.Empty);

            // 一覧右クリックメニュー
            for (int i = 0; i < cMenu.Items.Count; i++)
            {
                // Open and SaveAs are located by their localized text rather than by index; the
                // loop stops once both are found, and either field stays null when no item carries
                // that text.
                if (cMenu.Items[i].Text.Equals(DmsLanguage.GetText(LabelId.MnuOpen)))
                {
                    contextMenuOpen = (ToolStripMenuItem)cMenu.Items[i];
                }
                else if (cMenu.Items[i].Text.Equals(DmsLanguage.GetText(LabelId.MnuSaveAs)))
                {
                    contextMenuSaveAs = (ToolStripMenuItem)cMenu.Items[i];
                }
                if (contextMenuOpen != null && contextMenuSaveAs != null)
                {
                    break;
                }
            }

            if (contextMenuOpen != null)
            {
                // The count is taken before anything is appended, so it marks where the parking
                // items start; every later offset calculation depends on recording it exactly
                // here.
                originalContextMenuCount = contextMenuOpen.DropDownItems.Count;
                // Seven entries follow in SPR_CONTEXT_MENU_PARKING order: drawing viewer,
                // separator, Buhin, Shiji, ZumenMokuroku, copy request and Sagyo link.
                contextMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.MnuDrawingViewer), null, menuDrawingViewer_Click);
                contextMenuOpen.DropDownItems.Add(new ToolStripSeparator());
                // The four record editors each call CommonAction.OpenCustomUpdateGamen with a kind
                // code, and Menu_Opening leaves at most the one matching the selected record's doc
                // type enabled.
                contextMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.MnuBuhinExecute), null, menuUpdateBuhin_Click);
                contextMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.MnuShijishoExecute), null, menuUpdateShiji_Click);
                contextMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.MnuZumenMokurokuExecute), null, menuZumenMokuroku_Record_Click);
                contextMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.MnuCopyRequest), null, menuUpdateCopy_Click);
                contextMenuOpen.DropDownItems.Add(DmsLanguage.GetText(LabelId.MnuSagyoLink), null, menuSagyoLink_Record_Click);
            }

            // カスタムメニュー用コントロール
            customContext();

            // Server settings are hidden and disabled for every user of this window.
            menuServerSettings.Enabled = menuServerSettings.Visible = false;


            // Must run after customContext: both record positions by counting mainContextIdxList,
            // so the four publish keys are registered right after the four prohibit keys.
            addPublishMenu();


            #endregion

            //「追加」→「発行」に名称変更
            menuAdd.Text = DmsLanguage.GetText(LabelId.MnuPublish);

            // Together with the menuAdd rename just above, the NEW action now reads MnuPublish;
            // the external-user File filter matches by text, and MnuPublish is in
            // gaibuUserDispFileList, so menuAdd survives that filter.
            cMenu.Items[mainContextIdxList[SPR_CONTEXT_MENU.NEW]].Text = DmsLanguage.GetText(LabelId.MnuPublish);


            // External users get the reduced layout; internal users only lose the publish tab when
            // they lack publish SHOW access.
            if (isGaibuUser)
            {
                // 外部ユーザ
                initGaibuUserGamenDisp();
            }
            else
            {
                // 自社ユーザ
                // 公開用フォルダタブ表示可否
                setPublishFolderTabDisp();
            }
        }

        protected override void menuFile_DropDownOpening(object sender, EventArgs e)
        {
            // Recomputes the File menu every time it opens: base first, then the publish items
            // reset, then selection-driven enabling. The finally block applies the external-user
            // trimming even after the early returns below.
            try
            {
                base.menuFile_DropDownOpening(sender, e);

                // Sets the publish separator and items visible per canPublishSendto and disables
                // all three, so each branch below starts from that state.
                initPublishMenuFileDropDown();

                // Available is read rather than Visible, because Visible reports false while the
                // drop-down is not yet on screen, whereas Available returns the value just
                // assigned.
                bool publishVisible = menuSendToPublish.Available;
                if (publishVisible)
                {
                    menuDelFromPublish.Visible = isPublishFolderSelect;
                }

                // During a refresh no selection-based enabling happens; the menu keeps the base
                // and reset states.
                if (isRefresh)
                {
                    if (isGaibuUser)
                    {
                        setGaibuUserFileMenuDisp();
                    }
                    return;
                }

                // With nothing selected every File item is disabled, then only menuAdd, by
                // HasSaibanAuth, and menuEnd are enabled again.
                if (selectedIds.Length == 0)
                {
                    // レコード未選択
                    for (int i = 0; i < menuFile.DropDownItems.Count; i++)
                    {
                        menuFile.DropDownItems[i].Enabled = false;
                    }

                    // 以下の制御はbase.menuFile_DropDownOpeningでも行われているが、レコード未選択で結果一覧に表示されているレコードが
                    // 存在している場合に、base.menuFile_DropDownOpeningで活性になる可能性があるため再度制御実施
                    menuAdd.Enabled = cmd.HasSaibanAuth(this);
                    menuEnd.Enabled = true;
                    return;
                }
                else
                {
                    // レコード選択済

                    // 発行
                    menuAdd.Enabled = cmd.HasSaibanAuth(this);

                    // 図枠印付き閲覧/印刷
                    bool isUserPrintOk = cmd.IsUserPrintOk();
                    // Open and SaveAs follow IsUserPrintOk while Print follows IsUserCanPrint, so
                    // a user may be allowed one of these groups without the other.
                    bool isUserCanPrint = cmd.IsUserCanPrint();
                    menuOpen.Enabled = isUserPrintOk;
                    menuSaveAs.Enabled = isUserPrintOk;
                    menuPrint.Enabled = isUserCanPrint;

                    // ロック
                    bool isCanCheck = cmd.HasCheckInAuth(this);
                    // Send-to-publish is enabled for any selection, but delete-from-publish only
                    // while a publish folder is the selected folder.
                    if (publishVisible)
                    {
                        menuSendToPublish.Enabled = true;
                        menuDelFromPublish.Enabled = isPublishFolderSelect;
                    }
                    // Check-in, check-out and cancel share HasCheckInAuth; the branches below may
                    // switch check-in off again.
                    menuCheckIn.Enabled = isCanCheck;
                    menuCheckOut.Enabled = isCanCheck;
                    menuCheckOutCancel.Enabled = isCanCheck;

                    // カスタムメニュー
                    if (selectedIds.Length > 1)
                    {
                        // Prohibit actions work on one record only, so any multiple selection
                        // disables both.
                        menuProhibit.Enabled = false;
                        menuProhibitCancell.Enabled = false;

                        // isContainsParking asks the server once for the whole selection; a true
                        // result disables check-in for all of it.
                        if (isContainsParking(selectedIds))
                        {
                            menuCheckIn.Enabled = false;
                        }
                    }
                    else
                    {
                        // For one record the server record-type lookup drives the prohibit items,
                        // check-in and BOM publishing; if the lookup fails these items are left as
                        // set above.
                        string recordId = selectedIds[0];
                        Dictionary<string, string> resultList;
                        if (getRecordDocType(recordId, out resultList))
                        {
                            string docType = resultList[GET_RECORDTYPE_PARKING.docType.ToString()];
                            bool hasEnableHaizu = "1" == resultList[GET_RECORDTYPE_PARKING.enableHaizu.ToString()];
                            bool hasEnableHaizuKaizo = "1" == resultList[GET_RECORDTYPE_PARKING.enableHaizuKaijo.ToString()];

                            // Each prohibit item needs both its record flag equal to "1" and
                            // EXECUTE access to MnuProhibit.
                            menuProhibit.Enabled = hasEnableHaizu && UserInfo.GetInstance().checkAccessLevelOver
                                (DmsCommonConstValue.FormId.MnuProhibit, DmsCommonConstValue.SECURITY.EXECUTE);
                            menuProhibitCancell.Enabled = hasEnableHaizuKaizo && UserInfo.GetInstance().checkAccessLevelOver
                                (DmsCommonConstValue.FormId.MnuProhibit, DmsCommonConstValue.SECURITY.EXECUTE);

                            // Only doc type "0" keeps check-in available; e.g. type "2" with
                            // check-in rights still ends disabled.
                            if (!"0".Equals(docType))
                            {
                                menuCheckIn.Enabled = false;
                            }

                            // BOM publishing needs doc type "1" and a visible publish block, the
                            // same rule Menu_Opening applies to the context menu.
                            if ("1".Equals(docType) && publishVisible)
                            {
                                menuSendToPublishBom.Enabled = true;
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The error is shown, and the finally block still applies the external-user
                // trimming.
                ShowException(ex);
            }
            finally
            {
                // For external users, items outside gaibuUserDispFileList are hidden, and menuAdd
                // stays enabled only while a publish folder is selected, combined by &= with what
                // the code above decided.
                if (isGaibuUser)
                {
                    setGaibuUserFileMenuDisp();
                    menuAdd.Enabled &= isPublishFolderSelect;
                }
            }
        }

        protected override void menuDisp_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                // After the base has set them, the two display-setting items are disabled while a
                // publish folder is selected.
                base.menuDisp_DropDownOpening(sender, e);

                if (isPublishFolderSelect)
                {
                    menuSetDisp.Enabled = false;
                    menuSetDispCom.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        // カスタムメニュー表示設定
        private void menuParking_DropDownOpening(object sender, EventArgs e)
        {
            // Called directly once from setCustomControls rather than on each opening, so these
            // enabled states reflect the permissions held at Load. Everything is enabled first,
            // each child is switched off when its form permission is missing, and finally each
            // parent is enabled only if one of its children stayed enabled.
            try
            {
                menuRegistShiji.Enabled = true;
                menuRegistBuhin.Enabled = true;
                menuZumenMokuroku.Enabled = true;
                menuCopyRequest.Enabled = true;
                menuSagyoLink.Enabled = true;
                menuSearch.Enabled = true;
                menuDirectSearch.ShowShortcutKeys = true;
                menuPublishSetting.Enabled = true;

                /* 画面権限取得 */
                // 指示書（空港）
                if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.MnuShijishoAirport, DmsCommonConstValue.SECURITY.EXECUTE))
                {
                    menuShijishoAirport.Enabled = false;
                }
                // 指示書（離島）
                if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.MnuShijishoRichu, DmsCommonConstValue.SECURITY.EXECUTE))
                {
                    menuShijishoRichu.Enabled = false;
                }
                // 部品票（空港）
                if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.MnuBuhinhyoAirport, DmsCommonConstValue.SECURITY.EXECUTE))
                {
                    menuBuhinhyoAirport.Enabled = false;
                }
                // 部品票（離島）
                if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.MnuBuhinhyoRichu, DmsCommonConstValue.SECURITY.EXECUTE))
                {
                    menuBuhinhyoRichu.Enabled = false;
                }
                // 図面目録
                if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.MnuZumenMokuroku, DmsCommonConstValue.SECURITY.EXECUTE))
                {
                    menuZumenMokuroku.Enabled = false;
                }
                // コピー物件依頼(空港)
                if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.MnuCopyRequestAirport, DmsCommonConstValue.SECURITY.EXECUTE))
                {
                    menuCopyRequestAirport.Enabled = false;
                }
                // コピー物件依頼(離島)
                if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.MnuCopyRequestRichu, DmsCommonConstValue.SECURITY.EXECUTE))
                {
                    menuCopyRequestRichu.Enabled = false;
                }
                // 作業リンク登録
                if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.MnuSagyoLink, DmsCommonConstValue.SECURITY.SHOW))
                {
                    menuSagyoLink.Enabled = false;
                }
                // 直接開く
                if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.MnuDirectSearch, DmsCommonConstValue.SECURITY.SHOW))
                {
                    menuDirectSearch.Enabled = false;
                }
                // ead検索
                if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.MnuSearchOnly, DmsCommonConstValue.SECURITY.SHOW))
                {
                    menuSearchOnly.Enabled = false;
                }
                // 指示書（アッシー）
                if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.MnuShijishoAssyExecute, DmsCommonConstValue.SECURITY.SHOW))
                {
                    menuShijishoAssy.Enabled = false;
                }
                // 公開用フォルダ設定
                if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.MnuPublishSetting, DmsCommonConstValue.SECURITY.SHOW))
                {
                    menuPublishSetting.Enabled = false;
                }
                // アドインメニュー
                if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.EXHelpMENU, DmsCommonConstValue.SECURITY.SHOW))
                {
                    // Looks up the add-in item by the name ExcelAddin given to it in
                    // setCustomControls.
                    menuHelp.DropDownItems["ExcelAddin"].Enabled = false;
                }



                // Print follows IsUserCanPrint, the same rule the File-menu handler applies.
                menuPrint.Enabled = cmd.IsUserCanPrint();

                // 親メニュー表示判定
                SetParentMenuDisplay(menuRegistBuhin);
                // A parent with no enabled child is disabled, e.g. a user lacking EXECUTE on both
                // Buhinhyo forms gets a disabled menuRegistBuhin; menuZumenMokuroku, menuSagyoLink
                // and menuPublishSetting have no children and keep their own state.
                SetParentMenuDisplay(menuRegistShiji);
                SetParentMenuDisplay(menuCopyRequest);
                SetParentMenuDisplay(menuSearch);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void SetParentMenuDisplay(DmsToolStripMenuItem parent)
        {
            // One enabled child is enough to enable the parent; a parent with an empty drop-down
            // ends disabled because the loop never sets the flag.
            bool enableChildDispExist = false;

            // 子メニューの有効判定
            foreach (ToolStripItem m in parent.DropDownItems)
            {
                if (m.Enabled)
                {
                    enableChildDispExist = true;
                    break;
                }
            }

            // 親メニュー操作可否設定
            parent.Enabled = enableChildDispExist;
        }

        protected override void menuAccount_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the parking user dialog in login-user edit mode, modal to this window.
                M0004P_Dialog frm = new M0004P_Dialog();
                frm.LoginUserEdit = true;
                frm.ShowDialogForm(this);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        // 部品票（離島）
        protected void menuBuhinhyoRichu_Click(object sender, EventArgs e)
        {
            try
            {
                // Reuses an open window instead of opening a second one: only undisposed
                // GP0001R_Buhinhyo children with this GamenId and a blank PARAM_ID count, so a
                // window opened for a specific record is left alone and a new blank one is
                // created.
                bool exist = false;
                foreach (DmsBaseForm frm in ChildWindows)
                {
                    if (frm.GamenId != DrawingManagementCommon.Const.DmsCommonConstValue.FormId.MnuBuhinhyoRichu || frm.IsDisposed)
                    {
                        continue;
                    }

                    if (frm is GP0001R_Buhinhyo && string.IsNullOrWhiteSpace(((GP0001R_Buhinhyo)frm).PARAM_ID))
                    {
                        exist = true;
                        // If several windows qualify, each is activated in turn and the last one
                        // ends in front.
                        frm.Activate();
                    }
                }

                if (!exist)
                {
                    GP0001R_Buhinhyo frm = new GP0001R_Buhinhyo();
                    frm.ShowForm(this, false);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        // 部品票（空港）
        protected void menuBuhinhyoAirport_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the Richu variant, any undisposed child with this GamenId counts,
                // whatever it was opened for.
                bool exist = false;
                foreach (DmsBaseForm frm in ChildWindows)
                {
                    if (frm.GamenId != DrawingManagementCommon.Const.DmsCommonConstValue.FormId.MnuBuhinhyoAirport || frm.IsDisposed)
                    {
                        continue;
                    }

                    exist = true;
                    frm.Activate();
                }

                if (!exist)
                {
                    GP0001A_Buhinhyo frm = new GP0001A_Buhinhyo();
                    frm.ShowForm(this, false);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        // 指示書（空港）
        protected void menuShijishoAirport_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a GP0002A_Shijisho child with a blank PARAM_ID is reused; otherwise a new
                // one is created with a null argument.
                bool exist = false;
                foreach (DmsBaseForm frm in ChildWindows)
                {
                    if (frm.GamenId != DrawingManagementCommon.Const.DmsCommonConstValue.FormId.MnuShijishoAirport || frm.IsDisposed)
                    {
                        continue;
                    }

                    if (frm is GP0002A_Shijisho && string.IsNullOrWhiteSpace(((GP0002A_Shijisho)frm).PARAM_ID))
                    {
                        exist = true;
                        frm.Activate();
                    }
                }

                if (!exist)
                {
                    GP0002A_Shijisho frm = new GP0002A_Shijisho(null);
                    frm.ShowForm(this, false);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        // 指示書（離島）
        protected void menuShijishoRichu_Click(object sender, EventArgs e)
        {
            try
            {
                // Same reuse rule as the airport variant, applied to GP0002R_Shijisho windows.
                bool exist = false;
                foreach (DmsBaseForm frm in ChildWindows)
                {
                    if (frm.GamenId != DrawingManagementCommon.Const.DmsCommonConstValue.FormId.MnuShijishoRichu || frm.IsDisposed)
                    {
                        continue;
                    }

                    if (frm is GP0002R_Shijisho && string.IsNullOrWhiteSpace(((GP0002R_Shijisho)frm).PARAM_ID))
                    {
                        exist = true;
                        frm.Activate();
                    }
                }

                if (!exist)
                {
                    GP0002R_Shijisho frm = new GP0002R_Shijisho(null);
                    frm.ShowForm(this, false);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        // 図面目録登録
        protected void menuZumenMokuroku_Click(object sender, EventArgs e)
        {
            try
            {
                // Any live child with this GamenId is reused; the new window gets null, while the
                // record context menu reaches this screen through OpenCustomUpdateGamen with kind
                // "4".
                bool exist = false;
                foreach (DmsBaseForm frm in ChildWindows)
                {
                    if (frm.GamenId != DrawingManagementCommon.Const.DmsCommonConstValue.FormId.MnuZumenMokuroku || frm.IsDisposed)
                    {
                        continue;
                    }

                    exist = true;
                    frm.Activate();
                }

                if (!exist)
                {
                    G8008P_Mokuroku frm = new G8008P_Mokuroku(null);
                    frm.ShowForm(this, false);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        // コピー物件依頼
        protected void menuCopyRequest_Click(object sender, EventArgs e)
        {
            try
            {
                // Same reuse rule for windows with the MnuCopyRequest GamenId; a new
                // GP0003_CopyRequest is created with null.
                bool exist = false;
                foreach (DmsBaseForm frm in ChildWindows)
                {
                    if (frm.GamenId != DrawingManagementCommon.Const.DmsCommonConstValue.FormId.MnuCopyRequest || frm.IsDisposed)
                    {
                        continue;
                    }

                    exist = true;
                    frm.Activate();
                }

                if (!exist)
                {
                    GP0003_CopyRequest frm = new GP0003_CopyRequest(null);
                    frm.ShowForm(this, false);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        // コピー物件依頼（空港）
        protected void menuCopyRequestAirport_Click(object sender, EventArgs e)
        {
            try
            {
                // Reuses any live airport copy-request window; otherwise a G8002PA_CopyRequest_N
                // opens with null.
                bool exist = false;
                foreach (DmsBaseForm frm in ChildWindows)
                {
                    if (frm.GamenId != DrawingManagementCommon.Const.DmsCommonConstValue.FormId.MnuCopyRequestAirport || frm.IsDisposed)
                    {
                        continue;
                    }

                    exist = true;
                    frm.Activate();
                }

                if (!exist)
                {
                    G8002PA_CopyRequest_N frm = new G8002PA_CopyRequest_N(null);
                    frm.ShowForm(this, false);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        // コピー物件依頼（離島）
        protected void menuCopyRequestRichu_Click(object sender, EventArgs e)
        {
            try
            {
                // Reuses any live Richu copy-request window; otherwise a G8002PR_CopyRequest_N
                // opens with null.
                bool exist = false;
                foreach (DmsBaseForm frm in ChildWindows)
                {
                    if (frm.GamenId != DrawingManagementCommon.Const.DmsCommonConstValue.FormId.MnuCopyRequestRichu || frm.IsDisposed)
                    {
                        continue;
                    }

                    exist = true;
                    frm.Activate();
                }

                if (!exist)
                {
                    G8002PR_CopyRequest_N frm = new G8002PR_CopyRequest_N(null);
                    frm.ShowForm(this, false);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        // 作業リンク登録
        protected void menuSagyoLink_Click(object sender, EventArgs e)
        {
            try
            {
                // Only GP0008_SagyoLink instances count; the menu version opens with null, while
                // menuSagyoLink_Record_Click passes the selected record ID.
                bool exist = false;
                foreach (DmsBaseForm frm in ChildWindows)
                {
                    if (frm.GamenId != DrawingManagementCommon.Const.DmsCommonConstValue.FormId.MnuSagyoLink || frm.IsDisposed)
                    {
                        continue;
                    }

                    if (frm is GP0008_SagyoLink)
                    {
                        exist = true;
                        frm.Activate();
                    }
                }

                if (!exist)
                {
                    GP0008_SagyoLink frm = new GP0008_SagyoLink(null);
                    frm.ShowForm(this, false);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        // 直接開く
        protected void menuDirectSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Scans Application.OpenForms instead of ChildWindows, matching the way the window
                // is shown below with a null owner.
                bool exist = false;
                foreach (DmsBaseForm frm in Application.OpenForms)
                {
                    if (frm.GamenId != DrawingManagementCommon.Const.DmsCommonConstValue.FormId.MnuDirectSearch || frm.IsDisposed)
                    {
                        continue;
                    }

                    if (frm is G8004P_DirectSearch)
                    {
                        exist = true;
                        frm.Activate();
                    }
                }

                if (!exist)
                {
                    G8004P_DirectSearch frm = new G8004P_DirectSearch();
                    frm.ShowForm(null, true);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        // 図面目録(一覧右クリックメニュー)
        protected async void menuZumenMokuroku_Record_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses only the first selected ID; Menu_Opening enables this item only for a
                // single selection whose doc type is "4".
                string recordId = selectedIds[0];

                await CommonAction.OpenCustomUpdateGamen(this, recordId, "4");
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }

        }

        // ead検索
        protected void menuSearchOnly_Click(object sender, EventArgs e)
        {
            try
            {
                // Same top-level search and reuse rule as menuDirectSearch_Click, for
                // G8005P_SearchOnly.
                bool exist = false;
                foreach (DmsBaseForm frm in Application.OpenForms)
                {
                    if (frm.GamenId != DrawingManagementCommon.Const.DmsCommonConstValue.FormId.MnuSearchOnly || frm.IsDisposed)
                    {
                        continue;
                    }

                    if (frm is DrawingManagement.Window.G8005P_SearchOnly)
                    {
                        exist = true;
                        frm.Activate();
                    }
                }

                if (!exist)
                {
                    DrawingManagement.Window.G8005P_SearchOnly frm = new DrawingManagement.Window.G8005P_SearchOnly();
                    frm.ShowForm(null, true);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        // 登録指示書（アッシー）
        protected void menuShijishoAssy_Click(object sender, EventArgs e)
        {
            try
            {
                // Any live child with the Assy GamenId is reused; otherwise an M8001P_Assy window
                // opens.
                bool exist = false;
                foreach (DmsBaseForm frm in ChildWindows)
                {
                    if (frm.GamenId != DrawingManagementCommon.Const.DmsCommonConstValue.FormId.MnuShijishoAssyExecute || frm.IsDisposed)
                    {
                        continue;
                    }

                    exist = true;
                    frm.Activate();
                }

                if (!exist)
                {
                    M8001P_Assy frm = new M8001P_Assy();
                    frm.ShowForm(this, false);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }


        private void MenuPublishSetting_Click(object sender, EventArgs e)
        {
            try
            {
                // The settings dialog is modal; on Yes, a publish folder being shown triggers a
                // full list refresh with an empty folder-type list, otherwise only the publish
                // tree data is reloaded and redrawn.
                M8002P_PublishFolder frm = new M8002P_PublishFolder();
                frm.ShowDialogForm(this);
                if (frm.DialogResult == DialogResult.Yes)
                {
                    if (cmd.IsPublishFolderNode(currentSearchFolder))
                    {
                        // 公開用フォルダ選択中は一覧ごと更新
                        Refresh(new List<DmsCommonConstValue.FOLDER_TYPE>());
                    }
                    else
                    {
                        if (getPublishFolderTreeData())
                        {
                            // Passing true keeps lastSearchFolder unchanged, so a non-publish
                            // folder the user is viewing stays the last searched folder.
                            RefreshPublishTree(true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        // 図面ビューア(一覧右クリックメニュー)
        protected void menuDrawingViewer_Click(object sender, EventArgs e)
        {
            try
            {
                // Downloads the reference files of all selected records; a failed download with no
                // file list stops here, but a failure that still returned files goes on to report
                // the errors and show the files that did arrive.
                StatusMessage = "";
                if (selectedIds == null || selectedIds.Length == 0)
                {
                    return;
                }

                List<DmsRecordFile> files, errorFiles;
                if (!cmd.DownloadOnlyRefFile(this, selectedIds, out files, out errorFiles))
                {
                    if (files == null) return;
                }
                if (errorFiles.Count > 0)
                {
                    // The second argument is always true here, because the empty selection
                    // returned earlier.
                    DmsCommand.ShowError(errorFiles, selectedIds.Length != 0, LabelId.Result);
                }
                // Adds the files to an open preview window or creates a new one; see OpenG8001P.
                OpenG8001P(files.ToArray());
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        // 部品票(一覧右クリックメニュー)
        protected async void menuUpdateBuhin_Click(object sender, EventArgs e)
        {
            try
            {
                string recordId = selectedIds[0];

                // Kind "1" pairs with doc type "1", the only type for which Menu_Opening leaves
                // this item enabled.
                await CommonAction.OpenCustomUpdateGamen(this, recordId, "1");
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        // 指示書(一覧右クリックメニュー)
        protected async void menuUpdateShiji_Click(object sender, EventArgs e)
        {
            try
            {
                string recordId = selectedIds[0];

                // Kind "2" pairs with doc type "2", the only type for which Menu_Opening leaves
                // the Shiji item enabled.
                await CommonAction.OpenCustomUpdateGamen(this, recordId, "2");
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        // コピー物件依頼(一覧右クリックメニュー)
        protected async void menuUpdateCopy_Click(object sender, EventArgs e)
        {
            try
            {
                string recordId = selectedIds[0];

                // Kind "3" pairs with doc type "3", the only type for which Menu_Opening leaves
                // the copy-request item enabled.
                await CommonAction.OpenCustomUpdateGamen(this, recordId, "3");
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        // 作業リンク登録(一覧右クリックメニュー)
        protected void menuSagyoLink_Record_Click(object sender, EventArgs e)
        {
            try
            {
                // An already open Sagyo link window is only activated; the selected record is not
                // passed to it, so it keeps whatever it was opened with.
                bool exist = false;
                foreach (DmsBaseForm frm in ChildWindows)
                {
                    if (frm.GamenId != DrawingManagementCommon.Const.DmsCommonConstValue.FormId.MnuSagyoLink || frm.IsDisposed)
                    {
                        continue;
                    }

                    if (frm is GP0008_SagyoLink)
                    {
                        exist = true;
                        frm.Activate();
                    }
                }

                if (!exist)
                {
                    string recordId = selectedIds[0];
                    GP0008_SagyoLink frm = new GP0008_SagyoLink(recordId);
                    frm.ShowForm(this, false);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        // Excelアドインダウンロード
        protected async void menuExcelAddinDownload_Click(object sender, EventArgs e)
        {
            try
            {
                // Two requests share one DmsWebRequest: ExcelAddinInfo returns the file ID, name
                // and extension, then the same object is switched to DmsDownload. Both wait on the
                // UI thread.
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    req.WebAPI = WebAPIDefine.ExcelAddinInfo;
                    Task<bool> res = req.DoPostAsync(true, "");
                    if (res.Result)
                    {
                        DmsRecordFile file = new DmsRecordFile();
                        file.FILE_ID = req.DeserializeObject<string>("FileId");
                        file.FILE_NAME = req.DeserializeObject<string>("FileName");
                        file.DOC_KIND_KBN = req.DeserializeObject<string>("Extension");
                        // A blank FILE_ID means there is nothing to download: message E0086 and no
                        // save dialog.
                        if (string.IsNullOrWhiteSpace(file.FILE_ID))
                        {
                            DrawingManagementCommon.DMSMessageBox.ShowMessage("E0086");
                            return;
                        }

                        SaveFileDialog dialog = new SaveFileDialog();
                        // The suggested name is FileNameSecure followed directly by the Extension
                        // value, with nothing inserted between them.
                        dialog.FileName = file.FileNameSecure + file.DOC_KIND_KBN;
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            req.WebAPI = WebAPIDefine.DmsDownload;
                            req.SetParams("FILE_ID", file.FILE_ID);
                            req.SetParams("DOC_KIND_KBN", file.DOC_KIND_KBN);
                            req.SetParams("CheckSecurityFlg", "0");
                            req.SetParams("IS_SAVEAS", "1");
                            req.SetParams("RECORD_ID", file.RECORD_ID);
                            req.SetParams("KAITEI_NO", file.KAITEI_NO);
                            req.SetParams("MachineName", Environment.MachineName);
                            req.SetParams("IS_EDIT", "0");
                            // The chosen path is split into folder and file name for the download;
                            // cancelling the dialog skips the download entirely.
                            res = req.DoDownload(Path.GetDirectoryName(dialog.FileName), Path.GetFileName(dialog.FileName), true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Passes every key event to the shared shortcut handler; exceptions are shown
                // rather than rethrown.
                SetShortcutKeys.ShortcutKeyOpen(e);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        protected override void menuDelFromWork_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                // Duplicates and blank IDs are removed first, so the confirmation and the base
                // removal see the same cleaned list.
                selectedIds = DmsCommand.DelDupOrBlank(selectedIds);
                if (selectedIds != null && selectedIds.Length > 0)
                {
                    // Only a non-empty selection asks QP0004, and any answer but Yes stops before
                    // the base removal; with no selection the base method runs without asking.
                    var res = DrawingManagementCommon.DMSMessageBox.ShowMessage("QP0004", DmsLanguage.GetText(LabelId.MnuDelFromWork));
                    if (res != DialogResult.Yes)
                    {
                        return;
                    }
                }

                base.menuDelFromWork_Click(sender, e);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        protected override void Menu_Opening(object sender, CancelEventArgs e)
        {
            // Recomputes the result context menu each time it opens: base state, publish items
            // reset by initPublishContextMenu, the six parking Open items enabled, then switched
            // off by selection, doc type, data division and permissions. The finally block
            // restores the cursor and applies external-user trimming after every return.
            ContextMenuStrip menu = (ContextMenuStrip)sender;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                base.Menu_Opening(sender, e);

                // Runs before the Cancel check, so the publish items are hidden or disabled even
                // when the base cancelled the opening.
                initPublishContextMenu(menu);

                if (e.Cancel)
                {
                    return;
                }

                // Folder paste and delete stay disabled while a publish folder is selected.
                if (isPublishFolderSelect)
                {
                    menu.Items[mainContextIdxList[SPR_CONTEXT_MENU.FOLDER_PASTE]].Enabled = false;
                    menu.Items[mainContextIdxList[SPR_CONTEXT_MENU.FOLDER_DELETE]].Enabled = false;
                }

                // Offset +1 is the separator and is skipped; the six actionable parking items
                // start enabled and are switched off below as needed.
                contextMenuOpen.DropDownItems[originalContextMenuCount].Enabled = true;
                contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = true;
                contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = true;
                contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = true;
                contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = true;
                contextMenuOpen.DropDownItems[originalContextMenuCount + 6].Enabled = true;

                // During a refresh or without a selection array, every parking item is disabled
                // and nothing record-based is computed.
                if (e.Cancel || isRefresh || selectedIds == null)
                {
                    contextMenuOpen.DropDownItems[originalContextMenuCount].Enabled = false;
                    contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                    contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
                    contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                    contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                    contextMenuOpen.DropDownItems[originalContextMenuCount + 6].Enabled = false;
                    return;
                }

                // Revision editing starts disabled and is switched on only for a single record
                // whose lookup allows it.
                getContextMenu(menu, SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.EDIT_KAITEI_NO).Enabled = false;
                // Both publish actions need canPublishSendto and at least one row; e.g. with
                // rights and three rows both are enabled, and delete is then hidden unless a
                // publish folder is selected.
                getContextMenu(menu, SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.SEND_TO_PUBLISH).Enabled = this.canPublishSendto && selectedIds.Length > 0;
                getContextMenu(menu, SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.DEL_FROM_PUBLISH).Enabled = this.canPublishSendto && selectedIds.Length > 0;
                if (!isPublishFolderSelect)
                {
                    getContextMenu(menu, SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.DEL_FROM_PUBLISH).Visible =
                        getContextMenu(menu, SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.DEL_FROM_PUBLISH).Enabled = false;
                }

                if (selectedIds.Length == 1)
                {
                    string recordId = selectedIds[0];
                    string docType = string.Empty, dataKbn = string.Empty;
                    bool hasLink = false, editKaiteiNoEnable = false, hasEnableHaizu = false, hasEnableHaizuKaizo = false;
                    Dictionary<string, string> resultList;
                    // One server lookup per opening returns the record's doc type, link flag, data
                    // division and the revision and prohibit flags; flag values other than "1"
                    // count as false.
                    if (getRecordDocType(recordId, out resultList))
                    {
                        docType = resultList[GET_RECORDTYPE_PARKING.docType.ToString()];
                        hasLink = "1" == resultList[GET_RECORDTYPE_PARKING.hasLink.ToString()];
                        dataKbn = resultList[GET_RECORDTYPE_PARKING.dataKbn.ToString()];
                        editKaiteiNoEnable = "1" == resultList[GET_RECORDTYPE_PARKING.changeableKaitei.ToString()];
                        hasEnableHaizu = "1" == resultList[GET_RECORDTYPE_PARKING.enableHaizu.ToString()];
                        hasEnableHaizuKaizo = "1" == resultList[GET_RECORDTYPE_PARKING.enableHaizuKaijo.ToString()];

                        //資料種類
                        switch (docType)
                        {
                            // Doc type "1" leaves only the Buhin editor (+2) of the four and is
                            // the only case that enables BOM publishing.
                            case "1": //資料種類部品票
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
                                // Fixed position 18 in both the grid and thumbnail menus is
                                // disabled for types "1" to "4"; type "0" leaves it as the base
                                // set it.
                                sprResult.ContextMenuStrip.Items[18].Enabled = false;
                                Pnl_Thumbnail.ContextMenuStrip.Items[18].Enabled = false;

                                getContextMenu(menu, SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.SEND_TO_PUBLISH_BOM).Enabled = this.canPublishSendto;
                                break;

                            // Doc type "2" leaves only the Shiji editor (+3) of the four.
                            case "2": //資料種類指示書
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
                                sprResult.ContextMenuStrip.Items[18].Enabled = false;
                                Pnl_Thumbnail.ContextMenuStrip.Items[18].Enabled = false;
                                break;

                            // Doc type "3" leaves only the copy-request editor (+5) of the four.
                            case "3":
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
                                sprResult.ContextMenuStrip.Items[18].Enabled = false;
                                Pnl_Thumbnail.ContextMenuStrip.Items[18].Enabled = false;
                                break;

                            // Doc type "4" leaves only the ZumenMokuroku editor (+4) of the four.
                            case "4":
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                                sprResult.ContextMenuStrip.Items[18].Enabled = false;
                                Pnl_Thumbnail.ContextMenuStrip.Items[18].Enabled = false;
                                break;

                            // Doc type "0" disables all four editors; an unlisted type changes
                            // none here and leaves them to the data-division checks below.
                            case "0":
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                                break;
                        }

                        // The Sagyo link item follows the record's link flag; the permission check
                        // further down may still disable it.
                        contextMenuOpen.DropDownItems[originalContextMenuCount + 6].Enabled = hasLink;

                        // 禁止
                        getContextMenu(menu, SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.PROHIBIT).Enabled = hasEnableHaizu;
                        // Prohibit, prohibit-cancel and revision editing follow the record flags
                        // here; the EXECUTE checks at the end of this branch can still turn them
                        // off.
                        getContextMenu(menu, SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.PROHIBIT_CANCEL).Enabled = hasEnableHaizuKaizo;
                        getContextMenu(menu, SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.EDIT_KAITEI_NO).Enabled = editKaiteiNoEnable;
                    }
                    else
                    {
                        // When the lookup fails the viewer and every editor are disabled; dataKbn
                        // stays empty, so the checks below disable +2, +3 and +5 again.
                        contextMenuOpen.DropDownItems[originalContextMenuCount].Enabled = false;
                        contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                        contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                        contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                        contextMenuOpen.DropDownItems[originalContextMenuCount + 6].Enabled = false;
                        contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
                    }

                    // データ区分
                    if (!string.IsNullOrWhiteSpace(dataKbn))
                    {
                        // Shiji editor (+3): for "K" it is disabled when checkAccessLevel reports
                        // NONE for MnuShijishoAirport, for "R" likewise for MnuShijishoRichu, and
                        // any other or empty division disables it. E.g. doc type "2", division
                        // "R", user at NONE on the Richu form: the item ends disabled.
                        switch (dataKbn)
                        {
                            case "K":
                                if (UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.MnuShijishoAirport, DmsCommonConstValue.SECURITY.NONE))
                                {
                                    contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                                }
                                break;
                            case "R":
                                if (UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.MnuShijishoRichu, DmsCommonConstValue.SECURITY.NONE))
                                {
                                    contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                                }
                                break;
                            default:
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                                break;
                        }
                    }
                    else
                    {
                        contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                    }

                    // データ区分
                    if (!string.IsNullOrWhiteSpace(dataKbn))
                    {
                        // Same rule for the Buhin editor (+2), using the two Buhinhyo permissions.
                        switch (dataKbn)
                        {
                            case "K":
                                if (UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.MnuBuhinhyoAirport, DmsCommonConstValue.SECURITY.NONE))
                                {
                                    contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                                }
                                break;
                            case "R":
                                if (UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.MnuBuhinhyoRichu, DmsCommonConstValue.SECURITY.NONE))
                                {
                                    contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                                }
                                break;
                            default:
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                                break;
                        }
                    }
                    else
                    {
                        contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                    }

                    // データ区分
                    if (!string.IsNullOrWhiteSpace(dataKbn))
                    {
                        // The copy-request editor (+5) also accepts division "OLD", checked
                        // against MnuCopyRequest; "K" and "R" use the airport and Richu copy
                        // permissions, and anything else disables it.
                        switch (dataKbn)
                        {
                            case "OLD":
                                if (UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.MnuCopyRequest, DmsCommonConstValue.SECURITY.NONE))
                                {
                                    contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                                }
                                break;
                            case "K":
                                if (UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.MnuCopyRequestAirport, DmsCommonConstValue.SECURITY.NONE))
                                {
                                    contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                                }
                                break;
                            case "R":
                                if (UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.MnuCopyRequestRichu, DmsCommonConstValue.SECURITY.NONE))
                                {
                                    contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                                }
                                break;
                            default:
                                contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                                break;
                        }
                    }
                    else
                    {
                        contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                    }

                    //各メニュー毎に権限チェック
                    if (UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.MnuSagyoLink, DmsCommonConstValue.SECURITY.NONE))
                    {
                        // Sagyo link and ZumenMokuroku are gated by permission alone, with no
                        // data-division rule.
                        contextMenuOpen.DropDownItems[originalContextMenuCount + 6].Enabled = false;
                    }

                    if (UserInfo.GetInstance().checkAccessLevel(DmsCommonConstValue.FormId.MnuZumenMokuroku, DmsCommonConstValue.SECURITY.NONE))
                    {
                        contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
                    }

                    // 権限の無いメニューは非活性
                    if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.MnuEditKaiteiNo, DmsCommonConstValue.SECURITY.EXECUTE))
                    {
                        // Revision editing and both prohibit items also need EXECUTE rights on top
                        // of the record flags.
                        getContextMenu(menu, SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.EDIT_KAITEI_NO).Enabled = false;
                    }
                    if (!UserInfo.GetInstance().checkAccessLevelOver(DmsCommonConstValue.FormId.MnuProhibit, DmsCommonConstValue.SECURITY.EXECUTE))
                    {
                        getContextMenu(menu, SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.PROHIBIT).Enabled = false;
                        getContextMenu(menu, SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.PROHIBIT_CANCEL).Enabled = false;
                    }
                }
                else
                {
                    // With several rows the four editors and both prohibit items are disabled; the
                    // viewer and Sagyo link keep the enabled state set earlier.
                    contextMenuOpen.DropDownItems[originalContextMenuCount + 2].Enabled = false;
                    contextMenuOpen.DropDownItems[originalContextMenuCount + 3].Enabled = false;
                    contextMenuOpen.DropDownItems[originalContextMenuCount + 5].Enabled = false;
                    contextMenuOpen.DropDownItems[originalContextMenuCount + 4].Enabled = false;
                    // 複数件選択不可
                    menu.Items[mainContextIdxList[SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.PROHIBIT_CANCEL]].Enabled = false;
                    menu.Items[mainContextIdxList[SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.PROHIBIT]].Enabled = false;
                }

                //PDF展開対象判定
                if (selectedIds.Length > 1)
                {
                    // For a multi-row selection the base drawing-viewer entry is disabled on both
                    // the grid and thumbnail menus when isContainsParking returns true.
                    if (isContainsParking(selectedIds))
                    {
                        sprResult.ContextMenuStrip.Items[mainContextIdxList[SPR_CONTEXT_MENU.DRAWING_VIEWER]].Enabled = false;
                        Pnl_Thumbnail.ContextMenuStrip.Items[mainContextIdxList[SPR_CONTEXT_MENU.DRAWING_VIEWER]].Enabled = false;
                    }
                }

                // 図枠印付き閲覧/印刷
                var isUserPrintOk = cmd.IsUserPrintOk();
                var isUserCanPrint = cmd.IsUserCanPrint();
                
                // With rows selected, SaveAs follows IsUserCanPrint, and the first sub-item of
                // both Open and SaveAs follows IsUserPrintOk.
                if (selectedIds.Length > 0)
                {
                    contextMenuSaveAs.Enabled = isUserCanPrint;
                    cMenu.Items[mainContextIdxList[SPR_CONTEXT_MENU.SAVEAS]].Enabled = isUserCanPrint;
                    contextMenuOpen.DropDownItems[0].Enabled = isUserPrintOk;
                    contextMenuSaveAs.DropDownItems[0].Enabled = isUserPrintOk;
                }

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
            finally
            {
                // Runs on every path, including the early returns: the wait cursor is cleared, and
                // external users get the allowed-key trimming and NEW only inside a publish
                // folder.
                Cursor.Current = Cursors.Default;
                if (isGaibuUser)
                {
                    setGaibuContextMenuDisp(menu);
                    cMenu.Items[mainContextIdxList[SPR_CONTEXT_MENU.NEW]].Enabled &= isPublishFolderSelect;
                }
            }

        }



        /// <summary>
        /// 板情報取得
        /// </summary>
        /// <param name="recordId">レコードID</param>
        /// <returns></returns>
        public bool getRecordDocType(string recordId, out Dictionary<string, string> resultList)
        {
            // The dictionary is keyed by GET_RECORDTYPE_PARKING member names and is read by
            // callers only when the call returns true.
            return cmd.GetParkingCustomType(this, recordId, out resultList);
        }

        /// <summary>
        /// 資料板判定
        /// </summary>
        /// <returns></returns>
        public bool isContainsParking(string[] recordIds)
        {
            // Delegates to cmd for the whole array in one call; callers use it only for multi-row
            // selections.
            return cmd.GetContainsParkingData(this, recordIds);
        }

        /// <summary>
        /// データ区分取得
        /// </summary>
        /// <param name="recordId"></param>
        /// <returns>0:部品票, 1:指示書, other data_kbn</returns>
        public string checkDataKbn(string recordId, string gamenKbn)
        {
            // Passes the record ID and screen kind to cmd and returns its answer unchanged.
            return cmd.checkDataKbn(this, recordId, gamenKbn);
        }



        /// <summary>
        /// 初期データ取得
        /// </summary>
        /// <returns></returns>
        protected override bool setInitData()
        {
            // The parking tree changes are applied only when base initialisation succeeded;
            // SetPublishTree(true) also decides whether the publish tree accepts drops.
            bool dataSetSuccess = base.setInitData();
            if (dataSetSuccess)
            {
                addToDoContextMenu();
                CustomSystemTreeMenu();
                SetPublishTree(true);
            }
            return dataSetSuccess;
        }

        /// <summary>
        /// フォルダTree更新
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="isAsyncRefresh"></param>
        /// <returns></returns>
        protected override bool refreshTree(DmsCommonConstValue.FOLDER_TYPE folder,
                                            bool isAsyncRefresh = false, bool isTimerTick = false)
        {
            // External users have no standard trees shown, so the refresh is skipped and reported
            // as success.
            if (isGaibuUser)
            {
                return true;
            }
            else
            {
                bool result = base.refreshTree(folder, isAsyncRefresh, isTimerTick);
                if (result)
                {
                    switch (folder)
                    {
                        case DmsCommonConstValue.FOLDER_TYPE.ItemList:
                        case DmsCommonConstValue.FOLDER_TYPE.Shinchiku:
                            CustomSystemTreeMenu();
                            break;
                        case DmsCommonConstValue.FOLDER_TYPE.TodoUnregisterd:
                        case DmsCommonConstValue.FOLDER_TYPE.TodoCheckOut:
                        case DmsCommonConstValue.FOLDER_TYPE.TodoShisei:
                        case DmsCommonConstValue.FOLDER_TYPE.TodoShonin:
                        case DmsCommonConstValue.FOLDER_TYPE.TodoOnRequest:
                        case DmsCommonConstValue.FOLDER_TYPE.TodoApproved:
                        case DmsCommonConstValue.FOLDER_TYPE.TodoPublishShonin:
                            addToDoContextMenu();
                            break;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// ToDoフォルダメニューを追加
        /// </summary>
        private void addToDoContextMenu()
        {
            foreach (DmsNodeItem todofolder in Tree_Todo.TreeNode)
            {
                if (todofolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.TodoApproved
                    || todofolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.TodoPublishShonin)
                {
                    foreach (DmsNodeItem node in todofolder.Nodes)
                    {
                        node.ContextMenuStrip.Items.Add(DmsLanguage.GetText(LabelId.QuickOpen), null,
                            menuToDoSendToWork_Click);
                    }
                }
            }
        }

        /// <summary>
        /// システムフォルダにあるフォルダメニューを修正
        /// </summary>
        private void CustomSystemTreeMenu()
        {
            // Only top-level system nodes with FOLDER_ID "0" are walked; their descendants get the
            // Add entry renamed to Publish.
            foreach (DmsNodeItem node in Tree_System.TreeNode)
            {
                //マスタのルートフォルダ
                if ("0".Equals(node.FOLDER_ID))
                {
                    ChangeInsertMenuName(node);
                }
            }
        }

        /// <summary>
        /// フォルダメニューの追加→発行に名称変更
        /// </summary>
        /// <param name="node"></param>
        private void ChangeInsertMenuName(DmsNodeItem node)
        {
            // Recursive: for each child with a context menu the first item whose text equals
            // MnuAdd is renamed and the child's own children are then visited; a child without a
            // menu is skipped together with its subtree, since continue comes before the recursive
            // call.
            string text = DmsLanguage.GetText(LabelId.MnuAdd);
            DmsNodeItem[] nodeList = node.Nodes.Cast<DmsNodeItem>().ToArray();

            foreach (var child in nodeList)
            {
                if (child.ContextMenuStrip == null)
                {
                    //コンテキストメニューを持っていないノードはルートなので何もしない
                    continue;
                }

                // The comparison is by displayed text, so the rename only happens while the item
                // carries exactly the MnuAdd label.
                foreach (ToolStripItem menu in child.ContextMenuStrip.Items)
                {
                    if (menu is ToolStripSeparator)
                    {
                        continue;
                    }
                    else if (text.Equals(menu.Text))
                    {
                        menu.Text = DmsLanguage.GetText(LabelId.MnuPublish);
                        break;
                    }
                }

                ChangeInsertMenuName(child);
            }
        }

        #region 図枠印付きで読み取り専用で開く
        protected override async void menuProperties_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                // Opens the property view for all selected IDs; failures go to DmsSendException
                // with the screen description rather than to a message box.
                await CommonAction.OpenProperty(selectedIds, true);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, DrawingManagementCommon.Common.EnumUtility.GetDescription(GamenId));
            }
        }
        #endregion

        #region 承認
        /// <summary>
        /// 申請中一覧で右クリック
        /// 承認一覧で右クリック
        /// メニュー「承認」
        /// 承認一覧を表示
        /// </summary>
        protected override void menuShoninList_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                // Any live child with the MnuShonin GamenId is reused; otherwise a G0006P_Shonin
                // opens with true as the second ShowForm argument, unlike the record windows
                // above, which pass false.
                bool exist = false;
                foreach (DmsBaseForm frm in ChildWindows)
                {
                    if (frm.GamenId != DmsCommonConstValue.FormId.MnuShonin || frm.IsDisposed)
                    {
                        continue;
                    }

                    exist = true;
                    frm.Activate();
                }

                if (!exist)
                {
                    G0006P_Shonin frm = new G0006P_Shonin();
                    frm.ShowForm(this, true);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region 申請処理
        /// <summary>
        /// 一覧で右クリック
        /// メニュー「申請」
        /// 申請ウィンドウを表示
        /// </summary>
        protected override void menuShinsei_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                // Nothing happens with an empty selection; when openG0007 rejects the request the
                // unshown form is disposed.
                if (selectedIds.Length > 0)
                {
                    G0007P_Shinsei frm = new G0007P_Shinsei(selectedIds);
                    if (openG0007(frm))
                    {
                        frm.ShowDialogForm(this);
                    }
                    else
                    {
                        frm.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        #endregion

        #region ユーザマスタ
        /// <summary>
        /// メニュー「登録・編集」
        /// 設定ウィンドウを表示
        /// </summary>
        protected override void menuUser_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                M0004P_User frm = new M0004P_User();
                frm.ShowDialogForm(this);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        #endregion

        #region 申請処理（ToDo一覧で右クリック）

        /// <summary>
        /// ToDo一覧で右クリック
        /// メニュー「申請」
        /// 申請ウィンドウを表示
        /// </summary>
        protected override void Tree_Todo_Shinsei(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                DmsNodeItem node = (DmsNodeItem)sender;
                if (node.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.TodoApproved
                    || node.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.TodoPublishShonin)
                {
                    G0007P_Shinsei frm = new G0007P_Shinsei(node.Name);
                    if (openG0007(frm))
                    {
                        frm.ShowDialogForm(this);
                    }
                    else
                    {
                        frm.Dispose();
                    }
                }
                else
                {
                    List<string> recordIdList = getCheckedRecordId(Tree_Todo.TreeControl.Nodes);
                    if (recordIdList.Count == 0)
                    {
                        // E.g. no checkbox ticked and a right-click on one record node: the list
                        // becomes just that node's RECORD_ID.
                        recordIdList.Add(node.RECORD_ID);
                    }

                    G0007P_Shinsei frm = new G0007P_Shinsei(recordIdList.ToArray());
                    if (openG0007(frm))
                    {
                        frm.ShowDialogForm(this);
                    }
                    else
                    {
                        frm.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region 申請画面の事前チェック
        public bool openG0007(G0007P_Shinsei frm)
        {
            // Returns whether the request dialog may be shown. An argument failure shows E0010;
            // after PreCheck, E0060 is shown but still returns true, E0101 and every other message
            // return false, and with no message a non-empty PreErrorList is shown in bulk and
            // returns false.
            if (!frm.PreArgsCheck())
            {
                DrawingManagementCommon.DMSMessageBox.ShowMessage("E0010");
                return false;
            }

            frm.PreCheck();
            bool result = true;
            if (!string.IsNullOrWhiteSpace(frm.PreMessageId))
            {
                // E0060 is the only message after which the dialog still opens.
                if ("E0060" == frm.PreMessageId)
                {
                    DrawingManagementCommon.DMSMessageBox.ShowMessage(frm.PreMessageId, DmsLanguage.GetText(LabelId.MnuApprove));
                }
                else if ("E0101" == frm.PreMessageId)
                {
                    DrawingManagementCommon.DMSMessageBox.ShowMessage(frm.PreMessageId, DmsLanguage.GetText(LabelId.MnuRequest));
                    result = false;
                }
                else
                {
                    DrawingManagementCommon.DMSMessageBox.ShowMessage(frm.PreMessageId, frm.PreMessageArgs);
                    result = false;
                }
            }
            else
            {
                if (frm.PreErrorList.Count > 0)
                {
                    DrawingManagementCommon.DMSMessageBox.ShowProccessErrorBulk(DmsLanguage.GetText(LabelId.MnuRequest), frm.PreErrorList);
                    result = false;
                }
            }
            return result;
        }
        #endregion

        protected override async void openG0009(string recordId)
        {
            // Delegates to CommonAction with true; being async void, callers cannot wait for it to
            // finish.
            await CommonAction.OpenG0009(recordId, true);
        }

        protected override async void openG0010(string recordId)
        {
            // Same delegation for the G0010 screen, also not awaitable by callers.
            await CommonAction.OpenG0010(recordId, true);
        }

        public override void OpenG0004(G0004_Property frm)
        {
            // When frm.IsErrorAdobeReader is set, E0108 is shown and the form disposed before any
            // data load.
            if (frm.IsErrorAdobeReader)
            {
                DrawingManagementCommon.DMSMessageBox.ShowMessage("E0108");
                frm.Dispose();
                return;
            }

            // Data is requested only when the file pre-check passes; isShow then decides between
            // showing the window and reporting PreErrorList.
            if (frm.PreCheckFile())
            {
                frm.RequestLoadData();
            }
            // The cast below requires frm to be a G0004P_Property.
            if (frm.isShow)
            {
                ((G0004P_Property)frm).ShowForm(this, false);
            }
            else
            {
                // エラーあり
                if (frm.PreErrorList != null)
                {
                    if (frm.PreErrorList.Count > 0)
                    {
                        DrawingManagementCommon.DMSMessageBox.ShowProccessErrorBulk(DmsLanguage.GetText(LabelId.Result), frm.PreErrorList);
                    }
                }
                // The form is disposed whenever it is not shown, with or without listed errors.
                frm.Dispose();
            }
        }


        protected virtual void OpenG8001P(DmsRecordFile[] pdffiles)
        {
            try
            {
                // An open preview window receives the files as extra pages; otherwise a new window
                // is created with them and stored in multiZumenPreview, replacing any closed one.
                if (multiZumenPreview != null && multiZumenPreview.isOpen)
                {
                    multiZumenPreview.addChildForm(pdffiles);
                }
                else
                {
                    multiZumenPreview = new G8001P_MultiZumenPreview(pdffiles);
                    multiZumenPreview.Show();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        #region 発行 一覧や左ペインのフォルダで右クリック
        /// <summary>
        /// メニュー「発行」
        /// 発行フォルダを表示
        /// </summary>
        protected override void menuAdd_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                string zokuseiGroupId = string.Empty;
                string folderId = "";
                bool isPublishAdd = false;

                // External users may publish only from a publish-folder node; elsewhere E0101 is
                // shown and the dialog does not open.
                if (isGaibuUser && !cmd.IsPublishFolderNode(lastSearchFolder))
                {
                    // 外部ユーザ且つ、作業中フォルダでの発行操作の場合
                    DrawingManagementCommon.DMSMessageBox.ShowMessage("E0101", DmsLanguage.GetText(LabelId.MnuExtlSyuppanBtn));
                    return;
                }

                if (lastSearchFolder != null)
                {
                    // Shinchiku and ItemList folders pass their ZOKUSEI_GROUP_ID, and only
                    // Shinchiku also passes its folder ID; e.g. an ItemList folder gives a group
                    // but folderId "".
                    if (lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.Shinchiku
                        || lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.ItemList)
                    {
                        zokuseiGroupId = lastSearchFolder.ZOKUSEI_GROUP_ID;
                    }
                    if (lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.Shinchiku)
                    {
                        folderId = lastSearchFolder.FOLDER_ID;
                    }
                    // For external users the last folder's ID goes to PublishFolderId instead of
                    // prmFolderId.
                    if (isGaibuUser)
                    {
                        folderId = lastSearchFolder.FOLDER_ID;
                        isPublishAdd = true;
                    }
                }

                G0005P_SaibanToroku frm = new G0005P_SaibanToroku();
                frm.prmZokuseiGroupId = zokuseiGroupId;

                if (isPublishAdd)
                {
                    frm.PublishFolderId = folderId;
                }
                else
                {
                    frm.prmFolderId = folderId;
                }
                // The dialog is modal and disposed right after it closes.
                frm.ShowDialogForm(this);
                frm.Dispose();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }



        #endregion

        #region 新規登録 左ペインのフォルダで右クリック
        /// <summary>
        /// 左ペインのフォルダで右クリック
        /// メニュー「新規登録」
        /// 採番登録ウィンドウを表示
        /// </summary>
        protected override void Tree_System_AddNewLy(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                string zokuseiGroupId = string.Empty;
                string recordId = string.Empty;
                string folderId = "";

                // External users cannot register from the system tree at all.
                if (isGaibuUser)
                {
                    // 外部ユーザの場合
                    DrawingManagementCommon.DMSMessageBox.ShowMessage("E0101", DmsLanguage.GetText(LabelId.MnuExtlSyuppanBtn));
                    return;
                }

                if (sender != null)
                {
                    if (sender is DmsNodeItem)
                    {
                        DmsNodeItem node = (DmsNodeItem)sender;
                        zokuseiGroupId = node.ZOKUSEI_GROUP_ID;
                        recordId = node.RECORD_ID;
                        // A node without an attribute group borrows the group, and for Shinchiku
                        // the folder ID, from the last searched folder; a node with a group uses
                        // its own folder type rules.
                        if (string.IsNullOrWhiteSpace(zokuseiGroupId))
                        {
                            if (lastSearchFolder != null)
                            {
                                if (lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.Shinchiku
                                    || lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.ItemList)
                                {
                                    zokuseiGroupId = lastSearchFolder.ZOKUSEI_GROUP_ID;
                                }
                                if (lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.Shinchiku) folderId = lastSearchFolder.FOLDER_ID;

                            }
                        }
                        else
                        {
                            if (node.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.Shinchiku
                                || node.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.ItemList)
                            {
                                zokuseiGroupId = node.ZOKUSEI_GROUP_ID;
                            }
                            if (node.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.Shinchiku) folderId = node.FOLDER_ID;
                        }
                    }
                }
                G0005P_SaibanToroku frm = new G0005P_SaibanToroku();
                frm.prmZokuseiGroupId = zokuseiGroupId;
                frm.prmFolderId = folderId;
                // Always a one-element array; when sender is not a DmsNodeItem it holds an empty
                // string.
                frm.prmRecordIdList = new string[] { recordId };


                frm.ShowDialogForm(this);


                frm.Dispose();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        protected override async Task<bool> openG0005DropOpen(string[] files)
        {
            string zokuseiGroupId = "";
            string folderId = "";
            // Task.Yield posts the rest of the method as a continuation, so the caller regains
            // control before the modal dialog opens.
            await Task.Yield();

            // The target comes from the last searched folder by the same Shinchiku/ItemList rule
            // as menuAdd_Click; a null folder leaves both IDs empty.
            if (lastSearchFolder != null)
            {
                if (lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.ItemList
                    || lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.Shinchiku)
                {
                    zokuseiGroupId = lastSearchFolder.ZOKUSEI_GROUP_ID;
                }
                if (lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.Shinchiku)
                {
                    folderId = lastSearchFolder.FOLDER_ID;
                }
            }

            G0005P_SaibanToroku frm = new G0005P_SaibanToroku();
            frm.prmZokuseiGroupId = zokuseiGroupId;
            frm.prmFolderId = folderId;
            // Dropped paths go in as files to register.
            frm.prmFileList = files;
            frm.ShowDialogForm(this);
            frm.Dispose();
            return true;
        }

        protected override async Task<bool> openG0005DropOpen(string[] files, DmsNodeItem node, bool isFileDrop)
        {
            string zokuseiGroupId = "";
            string folderId = "";
            await Task.Yield();

            // Same external-user guard as menuAdd_Click, applied to the drop node; false tells
            // callers that nothing was opened.
            if (isGaibuUser && !cmd.IsPublishFolderNode(node))
            {
                // 外部ユーザ且つ、作業中フォルダでの発行操作の場合
                DrawingManagementCommon.DMSMessageBox.ShowMessage("E0101", DmsLanguage.GetText(LabelId.MnuExtlSyuppanBtn));
                return false;
            }

            bool isPublishFolder = false;

            if (node != null)
            {
                if (node.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.ItemList
                    || node.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.Shinchiku)
                {
                    zokuseiGroupId = node.ZOKUSEI_GROUP_ID;
                }
                if (node.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.Shinchiku)
                {
                    folderId = node.FOLDER_ID;
                }
                // External users get folder and group from lastSearchFolder rather than from the
                // node, and the ID goes to PublishFolderId.
                if (isGaibuUser)
                {
                    folderId = lastSearchFolder.FOLDER_ID;
                    zokuseiGroupId = lastSearchFolder.ZOKUSEI_GROUP_ID;
                    isPublishFolder = true;
                }
            }

            G0005P_SaibanToroku frm = new G0005P_SaibanToroku();
            frm.prmZokuseiGroupId = zokuseiGroupId;

            if (isPublishFolder)
            {
                frm.PublishFolderId = folderId;
            }
            else
            {
                frm.prmFolderId = folderId;
            }

            // isFileDrop separates disk paths from record IDs dragged inside the application; the
            // same array goes to prmFileList or prmRecordIdList.
            if (isFileDrop)
            {
                frm.prmFileList = files;
            }
            else
            {
                frm.prmRecordIdList = files;
            }

            frm.ShowDialogForm(this);

            frm.Dispose();

            return true;
        }

        #endregion

        #region 属性マスタ
        /// <summary>
        /// メニュー「属性マスタ」
        /// 属性ウィンドウを表示
        /// </summary>
        protected override void menuZokuseiMaster_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                // Opens the parking attribute master as a modal dialog.
                M0003P_Zokusei frm = new M0003P_Zokusei();
                frm.ShowDialogForm(this);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region「禁止」メニュー
        private void menuProhibit_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                // The server status check runs before any lock, so a record in a refused status is
                // never locked; only the first selected record is handled.
                bool searchStatus = searchRecordStatus();
                if (searchStatus)
                {
                    DrawingManagement.Window.G8007P_Prohibit frm = new DrawingManagement.Window.G8007P_Prohibit(selectedIds[0]);

                    // openG8007P takes the lock; when it returns false the dialog is not shown,
                    // any locks listed in haitaList are released and the form is disposed.
                    if (openG8007P(frm))
                    {
                        frm.ShowDialogForm(this);
                    }
                    else
                    {
                        // エラー発生時に現在のレコードのロックを解除する
                        if (frm.haitaList != null && frm.haitaList.Count > 0)
                        {
                            DmsHaita.UnLock(DrawingManagementCommon.Common.EnumUtility.GetDescription(GamenId), frm.haitaList);
                        }
                        frm.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region「禁止解除」メニュー
        private void menuProhibitCancel_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                // ステータス確認(ロック状況)
                bool isStatusUpdate = CancelProhibit();

                if (isStatusUpdate)
                {
                    DmsCheckInUpload_Parking ui = new DmsCheckInUpload_Parking(this);
                    ui.updateStatus(selectedIds);
                    Refresh(DmsCommonConstValue.FOLDER_TYPE.TodoUnregisterd);
                }

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region「改訂モード切替」メニュー
        private void menuEditKaiteiNo_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                // Uses the first selected record only; Menu_Opening enables this item only for a
                // single record whose changeableKaitei flag is "1" and whose user has EXECUTE
                // rights.
                G8012P_EditKaiteiNo frm = new G8012P_EditKaiteiNo(selectedIds[0]);
                frm.ShowDialogForm(this);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region SPREAD 設定
        /// <summary>
        /// PDF出力状況を表示するカラムの追加
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="source"></param>
        protected override void addStatusDispCol(SheetView sheet, DataTable source)
        {
            // ステータス
            base.addStatusDispCol(sheet, source);

            // After the base columns, rows whose PDF_STATUS is not "0", "1" or "9" may get a
            // status image in column 0, chosen by STATUS_DISP from statusImages; keys outside the
            // dictionary leave the cell as the base set it.
            if (source != null)
            {
                // ステータス画像設定(入れ子になっているものを最後に設定する)
                for (int row = 0; row < source.Rows.Count; row++)
                {
                    // DataTable row numbers are used as sheet rows, so this relies on the sheet
                    // listing the rows in source order.
                    DataRow record = source.Rows[row];
                    string pdfStatus = record["PDF_STATUS"].ToString();
                    if (!pdfStatus.Equals("0") &&
                        !pdfStatus.Equals("1") &&
                        !pdfStatus.Equals("9"))
                    {
                        // セルアイコン設定
                        Bitmap ImgStatus = null;
                        string statusDisp = record["STATUS_DISP"].ToString();

                        // TryGetValue leaves the image null for missing keys, e.g. a STATUS_DISP
                        // of "020" leaves the cell unchanged.
                        statusImages.TryGetValue(statusDisp, out ImgStatus);
                        if (ImgStatus != null)
                        {
                            sprResult.ActiveSheet.Cells[row, 0].HorizontalAlignment =
                                CellHorizontalAlignment.Center;
                            sprResult.ActiveSheet.Cells[row, 0].Value = statusImages[statusDisp.ToString()];
                        }
                    }
                }
            }
        }

        #region カスタムメニュー
        /// <summary>
        /// カスタムメニュー
        /// </summary>
        private void customContext()
        {
            // 結果一覧
            if (cMenu != null)
            {
                // 区切り線
                cMenu.Items.Add(new ToolStripSeparator());
                // Each item's index is taken as mainContextIdxList.Count right after adding it to
                // cMenu; that equals its cMenu position only while every earlier cMenu item has
                // exactly one entry in the dictionary.
                mainContextIdxList.Add(SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.BAR_PARKING_1, mainContextIdxList.Count);
                cMenu.Items.Add(DmsLanguage.GetText(LabelId.MnuProhibit), null, menuProhibit_Click);
                mainContextIdxList.Add(SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.PROHIBIT, mainContextIdxList.Count);
                cMenu.Items.Add(DmsLanguage.GetText(LabelId.MnuProhibitCancell), null, menuProhibitCancel_Click);
                mainContextIdxList.Add(SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.PROHIBIT_CANCEL, mainContextIdxList.Count);
                cMenu.Items.Add(DmsLanguage.GetText(LabelId.MnuEditKaiteiNoExecute), null, menuEditKaiteiNo_Click);
                mainContextIdxList.Add(SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.EDIT_KAITEI_NO, mainContextIdxList.Count);

            }

            // ファイルメニュー
            if (menuFile != null)
            {
                // The File menu gets a separator plus the two prohibit items; the publish block
                // added later by addPublishMenuToFileMenu follows them.
                menuFile.DropDownItems.Add(new ToolStripSeparator());
                menuProhibit = new DmsToolStripMenuItem() { Text = DmsLanguage.GetText(LabelId.MnuProhibit) };
                menuProhibit.Click += menuProhibit_Click;
                menuFile.DropDownItems.Add(menuProhibit);
                menuProhibitCancell = new DmsToolStripMenuItem() { Text = DmsLanguage.GetText(LabelId.MnuProhibitCancell) };
                menuProhibitCancell.Click += menuProhibitCancel_Click;
                menuFile.DropDownItems.Add(menuProhibitCancell);
            }
        }
        #endregion
        #region 禁止画面についていくつかの判定を行う
        /// <summary>
        /// 禁止画面open時の動作
        /// </summary>
        /// <param name="frm"></param>
        /// <returns></returns>
        public bool openG8007P(DrawingManagement.Window.G8007P_Prohibit frm)
        {
            // ロック処理
            HaitaLock(HAITA.ProhibitWindow, new string[] { selectedIds[0] }, true);
            // 排他キャンセル時は処理を中断する
            if (!isHaitaEditable()) return false;

            // 処理前チェック
            frm.PreCheck();

            // HaitaLock above locks the first selected record for ProhibitWindow, and a cancelled
            // lock has already returned false. Status "001" to "008" passes, "009" to "012" and
            // "013" to "016" show E0041 with different labels, and any other value returns false;
            // releasing the lock on false is left to menuProhibit_Click.
            bool result = true;
            if (result)
            {
                // エラーメッセージ表示
                if (!string.IsNullOrWhiteSpace(frm.PreMessageId))
                {
                    // 確認ダイアログ表示するフォルダ
                    DrawingManagementCommon.DMSMessageBox.ShowMessage(frm.PreMessageId, frm.PreMessageArgs);
                    result = false;
                    return result;
                }
                else
                {
                    // Same status table as searchRecordStatus, now applied to the status the
                    // dialog's own PreCheck loaded.
                    switch (frm.RcordStatus)
                    {
                        case "001":
                        case "003":
                        case "005":
                        case "007":
                        case "002":
                        case "004":
                        case "006":
                        case "008":
                            break;
                        case "009":
                        case "010":
                        case "011":
                        case "012":
                            DrawingManagementCommon.DMSMessageBox.ShowMessage("E0041", DmsLanguage.GetText(LabelId.MnuShonin), DmsLanguage.GetText(LabelId.MnuProhibit));
                            result = false;
                            break;
                        case "013":
                        case "014":
                        case "015":
                        case "016":
                            DrawingManagementCommon.DMSMessageBox.ShowMessage("E0041", DmsLanguage.GetText(LabelId.MnuProhibitExecute), DmsLanguage.GetText(LabelId.MnuProhibit));
                            result = false;
                            break;
                        default:
                            result = false;
                            break;
                    }
                }
            }
            return result;
        }
        #endregion

        #region「禁止」「禁止解除」メニューによりロックを行う前にレコードの状態をチェック
        /// <summary>
        /// 「禁止」「禁止解除」メニュー選択時にロックを行う前にレコードの状態をチェック
        /// 更新可能なレコードかどうか
        /// </summary>
        /// <returns></returns>
        private bool searchRecordStatus()
        {
            // Asks TbwKaitei for the first selected record's status before any lock; true only for
            // a successful post with no message ID and a status from "001" to "008".
            bool result = true;
            using (var request = new DmsWebRequest(this))
            {
                request.WebAPI = WebAPIDefine.TbwKaitei;
                request.Language = DrawingManagementCommon.Data.SystemVariable.ApplicationLanguage;

                request.ProcName = DmsLanguage.GetText(LabelId.MnuProhibit);
                request.SetParams(TBW_RECORD.RECORD_ID.ToString(), selectedIds[0]);

                Task<bool> task = request.DoPostAsync(false, "");
                if (task.Result)
                {
                    if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        // 確認ダイアログ表示するフォルダ
                        DrawingManagementCommon.DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                        result = false;
                    }
                    else
                    {
                        // An empty or unknown status falls to default and blocks the action
                        // without a message.
                        switch (request.DeserializeObject<string>(SAVE_RES_PARAMS_P.RECORD_STATUS.ToString()))
                        {
                            case "001":
                            case "003":
                            case "005":
                            case "007":
                            case "002":
                            case "004":
                            case "006":
                            case "008":
                                break;
                            case "009":
                            case "010":
                            case "011":
                            case "012":
                                DrawingManagementCommon.DMSMessageBox.ShowMessage("E0041", DmsLanguage.GetText(LabelId.MnuShonin), DmsLanguage.GetText(LabelId.MnuProhibit));
                                result = false;
                                break;
                            case "013":
                            case "014":
                            case "015":
                            case "016":
                                DrawingManagementCommon.DMSMessageBox.ShowMessage("E0041", DmsLanguage.GetText(LabelId.MnuProhibitExecute), DmsLanguage.GetText(LabelId.MnuProhibit));
                                result = false;
                                break;
                            default:
                                result = false;
                                break;
                        }
                    }
                }
                else
                {
                    // A failed post stops the prohibit dialog.
                    result = false;
                    if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        // 確認ダイアログ表示するフォルダ
                        DrawingManagementCommon.DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                    }
                }
            }
            return result;
        }
        #endregion

        #region「禁止解除」メニューを押下し、ロック状態の変更
        /// <summary>
        /// 「禁止解除」メニューを押下し、ロック状態の変更
        /// </summary>
        /// <returns></returns>
        private bool CancelProhibit()
        {
            // Sends PROHIBIT_UNLOCK with the record ID and version ID of the first selected row,
            // so selectedRows must be filled, not just selectedIds; true only when the post
            // succeeded without a message ID, after I0001 is shown.
            bool result = true;
            using (var request = new DmsWebRequest(this))
            {
                request.WebAPI = WebAPIDefine.TbmParking;
                request.ProcId = ProcDefine.PKG_W_PARKING2_N_OUT_HAIZU;
                request.Language = DrawingManagementCommon.Data.SystemVariable.ApplicationLanguage;

                request.ProcName = DmsLanguage.GetText(LabelId.MnuProhibit);
                request.SetParams(
                            SEARCH_REQ_PARAMS.ProcType.ToString(),
                            "PROHIBIT_UNLOCK");
                request.SetParams(TBW_RECORD.RECORD_ID.ToString(),
                            selectedRows[0][TBW_RECORD.RECORD_ID.ToString()].ToString());
                request.SetParams(TBW_RECORD.RECORD_VER_ID.ToString(),
                            selectedRows[0][TBW_RECORD.RECORD_VER_ID.ToString()].ToString());

                Task<bool> task = request.DoPostAsync(false, "");
                if (task.Result)
                {
                    if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        // 確認ダイアログ表示するフォルダ
                        DrawingManagementCommon.DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                        result = false;
                    }
                    else
                    {
                        DrawingManagementCommon.DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.MnuProhibitCancell));
                    }
                }
                else
                {
                    result = false;
                    if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        // 確認ダイアログ表示するフォルダ
                        DrawingManagementCommon.DMSMessageBox.ShowMessage(request.ResMessageId, request.ResMessageArgs);
                    }
                }
            }
            return result;
        }
        #endregion
        #endregion


        #region ExcelAddin-終了確認
        /// <summary>
        /// アプリケーション終了シーケンス終了時の処理
        /// ExcelAddin表示された場合の処理を加える
        /// </summary>
        protected override bool IsApplicationExitCancel()
        {
            // Counts open forms, leaving out a live add-in window, and asks Q0016 when more than
            // the main window remain. E.g. main, add-in and one search window: 3 − 1 = 2 > 1, so
            // the question appears and anything but Yes cancels; main plus add-in gives 1 and
            // exits without asking.
            bool isCancel = false;
            int count = Application.OpenForms.Count;
            //Excelアドインが開いていたら数を減らして判定する
            if (frm_G8010P_ExcelAddin != null && !frm_G8010P_ExcelAddin.IsDisposed)
            {
                count--;
            }

            if (count > 1)
            {
                if (DialogResult.Yes != DrawingManagementCommon.DMSMessageBox.ShowMessage("Q0016",
                    LabelId.MnuParkingRenkeiSetting))
                {
                    isCancel = true;
                }
            }
            return isCancel;
        }

        #endregion ExcelAddin-終了確認
        /// <summary>
        /// クイックオープンから作業中に移動
        /// 外部ユーザで作業中への移動がないのでここではパス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuToDoSendToWork_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors from the request or the dialog are shown here.
                openToDoSendToWork();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void openToDoSendToWork()
        {
            StatusMessage = "";

            // リクエスト情報
            string userId = UserInfo.GetInstance().UserId;
            DmsNodeItem node = (DmsNodeItem)Tree_Todo.SelectedNode;
            string requestId = node.FOLDER_NAME;

            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.ProcId = ProcDefine.REQUEST_READ;
                req.WebAPI = WebAPIDefine.TbmParking;

                req.UserId = userId;
                req.SetParams(
                    SEARCH_REQ_PARAMS.ProcType.ToString(),
                    "REQUEST");
                req.SetParams(
                    SEARCH_REQ_PARAMS.RequestId.ToString(),
                    requestId);

                var task = req.DoPostAsync(true, "");
                if (task.Result)
                {
                    if (string.IsNullOrWhiteSpace(req.ResMessageId))
                    {
                        DataTable requestTable = req.DeserializeObject<DataTable>(
                                SEARCH_RES_PARAMS.RequestList.ToString());
                        List<string> recordIdList = new List<string>();
                        foreach (DataRow requestRow in requestTable.Rows)
                        {
                            string recordId = requestRow["RECORD_ID"].ToString();

                            recordIdList.Add(recordId);
                        }
                        // 検索条件ウィンドウをダイアログボックスとして開く
                        G0002_Dialog frm = new G0002_Dialog(recordIdList);
                        frm.FolderType = DmsCommonConstValue.FOLDER_TYPE.ToDoSendToWork;
                        if (lastSearchFolder != null && lastSearchFolder.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.ToDoSendToWork)
                        {
                            frm.FolderFrom = lastSearchFolder.FOLDER_ID;
                        }
                        frm.ShowDialogForm(this);
                    }
                }
            }
        }

        /// <summary>
        /// 作業中フォルダを非同期でリフレッシュ
        /// 自身が操作中のフォルダの必ずリフレッシュを行う。
        /// 画像があった場合は先に検索する。
        /// </summary>
        /// <param name="folderType"></param>
        protected override async void asyncProcRefresh(List<DmsCommonConstValue.FOLDER_TYPE> folderTypes)
        {
            // Only refreshes while a publish folder is current are handled here; every other
            // folder goes to the base implementation.
            if (!cmd.IsPublishFolderNode(currentSearchFolder))
            {
                base.asyncProcRefresh(folderTypes);
                return;
            }

            System.Diagnostics.Stopwatch totalStopWatch = new System.Diagnostics.Stopwatch();
            totalStopWatch.Start();

            // 有効な場合、一覧の更新を行う
            bool isNeedSearch = false;
            // The root "0" has no list; only the trees are refreshed, in the block further down.
            if ("0".Equals(currentSearchFolder.FOLDER_ID))
            {
                // 検索が必要なフォルダでは無い場合は何もしない
            }
            else
            {
                isNeedSearch = true;
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    req.WebAPI = WebAPIDefine.GetJoubunFolderJoubunList;

                    req.SetParams(
                        SearchTreeParam.RootFolderName,
                        DmsLanguage.GetText(LabelId.MnuPublishFolder));

                    req.SetParams(
                        SearchTreeParam.Folder_Id,
                        currentSearchFolder.FOLDER_ID);
                    req.SetParams(
                        SearchTreeParam.Folder_Type,
                        currentSearchFolder.FOLDER_TYPE.ToString());
                    if (!string.IsNullOrWhiteSpace(keyword))
                    {
                        req.SetParams(
                            SearchTreeParam.Keyword,
                            keyword);
                    }
                    // ConfirmYes is always "1" here, unlike search, which passes the caller's
                    // choice.
                    req.SetParams(SearchTreeParam.ConfirmYes, "1");
                    bool isSuccess = await req.DoPostAsync(false, "");
                    if (isSuccess)
                    {
                        // When the message ID allows continuing, the list is redrawn, each
                        // distinct folder type is refreshed until the first failure, then the
                        // publish tree; a failed post or a stopping message leaves every tree as
                        // it was.
                        if (DmsMessage.IsCanContinu(req.ResMessageId))
                        {
                            refreshSpr(currentSearchFolder, req, string.Empty, true);

                            foreach (var folderType in folderTypes.Distinct())
                            {
                                if (!refreshTree(folderType, isAsyncRefresh: true))
                                {
                                    break;
                                }
                            }
                            if (getPublishFolderTreeData())
                            {
                                RefreshPublishTree(true);
                            }
                        }
                        else
                        {
                            DrawingManagementCommon.DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                        }
                    }
                }
            }

            // 操作フォルダの更新が少ない場合、画像検索が走る前に次のフォルダの更新が出来るが、
            // それを防ぐため、先にリフレッシュを行う。
            if (!isNeedSearch)
            {
                // Runs only for the root case; here the trees refresh with isAsyncRefresh false,
                // whereas after a list search they refresh with it true.
                foreach (var folderType in folderTypes.Distinct())
                {
                    if (!refreshTree(folderType, isAsyncRefresh: false))
                    {
                        break;
                    }
                }
                if (getPublishFolderTreeData())
                {
                    RefreshPublishTree(true);
                }
            }

            // Clears the wait cursor and isRefresh on both paths, then logs the total elapsed
            // time.
            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;
            isRefresh = false;
            totalStopWatch.Stop();
            TimeSpan ts = totalStopWatch.Elapsed;
            StecLogger.Info(string.Format("非同期リフレッシュ総所要時間 : {0}分 {1}秒 {2}ミリ秒", ts.Minutes, ts.Seconds, ts.Milliseconds));
        }

        protected override void SetNodeSelectStatus()
        {
            base.SetNodeSelectStatus();
            // The publish flag is recomputed from the current folder after the base update, and a
            // publish selection clears isTempSelect, so both flags are never true together after
            // this call.
            isPublishFolderSelect = cmd.IsPublishFolderNode(currentSearchFolder);

            if (isPublishFolderSelect)
                isTempSelect = false;
        }

        protected override void SetDispPath(DmsWebRequest req)
        {
            // The base sets the path label first; SetPathYukoKigenText then decides whether the
            // expiry notice fills an empty label.
            base.SetDispPath(req);
            SetPathYukoKigenText();
        }

        private void SetPathYukoKigenText()
        {
            // The label's current text decides: any non-blank text gets the normal color and is
            // kept; a blank label shows the stored expiry notice in red; with neither, nothing
            // changes.
            if (!string.IsNullOrWhiteSpace(Lbl_DispFullPath.Text))
            {
                Lbl_DispFullPath.ForeColor = SystemColors.ControlText;
            }
            else if (!string.IsNullOrWhiteSpace(passYukoKigenDaysLeft))
            {
                Lbl_DispFullPath.ForeColor = Color.Red;
                Lbl_DispFullPath.Text = passYukoKigenDaysLeft;
            }
        }

        protected override void clearResultList(DmsNodeItem node)
        {
            // After the base clears the list, the expiry notice may fill the now empty path label
            // and the publish selection flag is reset.
            base.clearResultList(node);
            SetPathYukoKigenText();
            isPublishFolderSelect = false;
        }

        private void addPublishMenu()
        {
            // initPublishMenu must come first, since the next two steps add the items it creates.
            initPublishMenu();
            addPublishMenuToFileMenu();
            addPublishMenuToContext();
        }

        private void initPublishMenu()
        {
            // 一時フォルダからアーカイブフォルダへ登録(新規登録)
            menuSendToPublish = new DmsToolStripMenuItem() { Text = DmsLanguage.GetText(LabelId.MnuSendToPublish) };
            menuSendToPublish.Click += menuSendToPublish_Click;
            // 一時フォルダからアーカイブフォルダへ登録(展開登録)
            menuSendToPublishBom = new DmsToolStripMenuItem() { Text = DmsLanguage.GetText(LabelId.MnuSendToPublishBom) };
            menuSendToPublishBom.Click += menuSendToPublishBOM_Click;
            // アーカイブフォルダから一時フォルダへ削除
            menuDelFromPublish = new DmsToolStripMenuItem() { Text = DmsLanguage.GetText(LabelId.MnuDelFromPublish) };
            menuDelFromPublish.Click += menuDelFromPublish_Click;
        }

        private void addPublishMenuToFileMenu()
        {
            // This separator, placed just before menuSendToPublish, is the one
            // initPublishMenuFileDropDown finds at that item's index minus one.
            menuFile.DropDownItems.Add(new ToolStripSeparator());

            menuFile.DropDownItems.Add(menuSendToPublish);
            menuFile.DropDownItems.Add(menuSendToPublishBom);
            menuFile.DropDownItems.Add(menuDelFromPublish);
        }

        private void addPublishMenuToContext()
        {
            // A separator plus three items, each recorded under a key from BAR_PARKING_2 upward,
            // which initPublishContextMenu treats as the publish block.
            cMenu.Items.Add(new ToolStripSeparator());
            mainContextIdxList.Add(SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.BAR_PARKING_2, mainContextIdxList.Count);

            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MnuSendToPublish), null, menuSendToPublish_Click);
            mainContextIdxList.Add(SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.SEND_TO_PUBLISH, mainContextIdxList.Count);

            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MnuSendToPublishBom), null, menuSendToPublishBOM_Click);
            mainContextIdxList.Add(SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.SEND_TO_PUBLISH_BOM, mainContextIdxList.Count);

            cMenu.Items.Add(DmsLanguage.GetText(LabelId.MnuDelFromPublish), null, menuDelFromPublish_Click);
            mainContextIdxList.Add(SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.DEL_FROM_PUBLISH, mainContextIdxList.Count);
        }

        protected override void showSearchCon()
        {
            // External users never see the search-condition pane, so both show and hide do nothing
            // for them.
            if (DrawingManagementParking.Data.SystemVariable.IsExternalUser) return;

            base.showSearchCon();
        }

        protected override void hideSearchCon()
        {
            if (DrawingManagementParking.Data.SystemVariable.IsExternalUser) return;

            base.hideSearchCon();
        }

        private void Tree_Publish_RefreshControl(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                // Only a DmsNodeItem sender triggers work: publish data is reloaded, stopping if
                // the request fails, then the tree is rebuilt and the current folder searched
                // again.
                if (sender != null)
                {
                    if (sender is DmsNodeItem)
                    {
                        if (!getPublishFolderTreeData())
                            return;
                        RefreshPublishTree();
                        search(currentSearchFolder);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void RefreshPublishTree(bool isAsyncRefresh = false)
        {
            // Expanded state is saved before the nodes are cleared and restored after
            // SetPublishTree rebuilds them; RepointFolders then runs on the new nodes.
            Tree_Publish.getExpandedList();
            Tree_Publish.TreeControl.Nodes.Clear();
            SetPublishTree();
            Tree_Publish.setVisibleNode();
            RepointFolders(Tree_Publish);

            // A non-async refresh makes the publish tree's selected node the last searched folder.
            if (!isAsyncRefresh)
                lastSearchFolder = (DmsNodeItem)Tree_Publish.SelectedNode;
        }

        private void SetPublishTree(bool isInit = false)
        {
            // A null publishNodeList is treated as empty; TreeNode[0] is read next, so this relies
            // on setTempFolderTree producing at least a top node.
            Tree_Publish.setTempFolderTree(publishNodeList ?? new List<DmsNode>(), false);
            TreeNode top = Tree_Publish.TreeNode[0];
            top.Text = DmsLanguage.GetText(LabelId.MnuPublishFolder);
            // 公開用フォルダのノードからフォルダメニューを除く
            DelPublishContext(Tree_Publish.TreeNode);
            // Drop permission is set only at init, from canPublishSendto, replacing the designer's
            // AllowDrop value.
            if (isInit)
            {
                Tree_Publish.AllowDrop = canPublishSendto;
            }
        }

        private void DelPublishContext(TreeNodeCollection nodeList = null,
            bool isFirst = true)
        {
            // A null list on the first call means the whole publish tree; a null list in a
            // recursive call ends that branch.
            if (nodeList == null)
            {
                if (!isFirst) return;
                nodeList = Tree_Publish.TreeNode;
            }
            foreach (DmsNodeItem tree in nodeList)
            {
                // Items are removed from the front until one remains, so every node keeps only its
                // last context item; e.g. five items lose the first four.
                while (tree.ContextMenuStrip.Items.Count > 1)
                {
                    tree.ContextMenuStrip.Items.RemoveAt(0);
                }
                if (tree.Nodes.Count > 0)
                {
                    DelPublishContext(tree.Nodes, false);
                }
            }
        }

        /// <summary>
        /// フォルダTree取得
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="isInit"></param>
        /// <returns></returns>
        protected override bool getTreeData(DmsCommonConstValue.FOLDER_TYPE? folder = null, bool isInit = false, bool isTimerTick = false)
        {
            // External users load only the publish tree, and only at init; later calls return true
            // without a request.
            if (DrawingManagementParking.Data.SystemVariable.IsExternalUser)
            {
                if (!isInit)
                {
                    return true;
                }
                else return getPublishFolderTreeData(true);
            }
            else
            {
                bool result = base.getTreeData(folder, isInit, isTimerTick);
                // Internal users fetch publish data only at init, after a successful base load and
                // with publish SHOW access; e.g. init with base true but no SHOW returns true
                // without a publish request.
                return isInit && result && isPublishDisplay ? getPublishFolderTreeData(true) : result;
            }
        }

        private bool getPublishFolderTreeData(bool isInit = false)
        {
            // For external users at init the standard tree lists are emptied first, since no base
            // load fills them.
            if (isInit && DrawingManagementParking.Data.SystemVariable.IsExternalUser)
            {
                // 外部ユーザの場合は検索が走らないので、ここでノード構成情報を初期化する
                initDefaultNodeList();
            }

            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                request.WebAPI = WebAPIDefine.PublishTree;
                request.ProcName = DmsLanguage.GetText(LabelId.Result);
                // Tree取得
                Task<bool> task = request.DoPostAsync(true, "");
                {
                    // On success with no message ID publishNodeList is replaced; any failure
                    // returns false and keeps the previous list.
                    if (task.Result)
                    {
                        // メッセージを取得した場合はエラー
                        if (string.IsNullOrWhiteSpace(request.ResMessageId))
                        {
                            publishNodeList = request.DeserializeObject<
                                List<DmsNode>>(LOAD_RES_PARAMS.PublishList);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// フォルダーツリーデータクリア(外部ユーザ)
        /// </summary>
        private void initDefaultNodeList()
        {
            systemTreeList = new List<DmsNode>();
            commonSearchTreeList = new List<DmsNode>();
            userSearchTreeList = new List<DmsNode>();
            tempFileTreeList = new List<DmsNode>();
            commonFileTreeList = new List<DmsNode>();
            todoUnregisterdList = new List<DmsNode>();
            todoCheckOutList = new List<DmsNode>();
            todoShiseiList = new List<DmsNode>();
            todoShoninList = new List<DmsNode>();
            todoOnRequestList = new List<DmsNode>();
            todoApprovedList = new List<DmsNode>();
        }
        #region 外部ユーザ向け処理

        /// <summary>
        /// 公開用フォルダタブ(自社ユーザ向け)
        /// </summary>
        private void setPublishFolderTabDisp()
        {
            // Internal users without publish SHOW access lose the tab; with access it stays where
            // the designer placed it.
            if (!isPublishDisplay)
            {
                tabs2.TabPages.Remove(tabPublish);
            }
        }

        /// <summary>
        /// 外部ユーザの場合の追加制御 画面表示(ユーザ向け)
        /// </summary>
        private void initGaibuUserGamenDisp()
        {
            // Order: tabs and panes, top menus, File items, then the display menu.
            setGaibuUserTabDisp();
            setGaibuUserGamenMenuDisp();
            setGaibuUserFileMenuDisp();
            setGaibuUserDispMenuDisp();
        }

        private void setGaibuUserTabDisp()
        {
            // 上ペイン部分
            tabs1.Enabled = tabs1.Visible = false;
            // The upper pane is collapsed, disabled and hidden, leaving the lower tab control as
            // the only folder area.
            dmsSplitContainer2.Panel1Collapsed = true;
            dmsSplitContainer2.Panel1.Enabled = false;
            dmsSplitContainer2.Panel1.Hide();

            // 本タブを選択状態にする
            tabPublish.Select();

            // 一時フォルダ、検索、Todoを非表示にする
            List<TabPage> removes = new List<TabPage>();
            // Tabs to remove are gathered first, since removing pages while enumerating TabPages
            // would change the collection inside the loop.
            foreach (TabPage tab in tabs2.TabPages)
            {
                if (tab == tabPublish)
                {
                    continue;
                }

                removes.Add(tab);
            }
            foreach (TabPage tab in removes)
            {
                tabs2.TabPages.Remove(tab);
            }

            // 検索条件を表示させない
            spcSearch.Panel1Collapsed = true;
            spcSearch.Panel1.Enabled = false;
            spcSearch.Panel1.Hide();
            // The search panel and its show button are disabled and hidden as well, matching
            // showSearchCon doing nothing for external users.
            Pnl_DispSearch.Enabled = Pnl_DispSearch.Visible = false;
            Btn_ShowSearch.Enabled = Btn_ShowSearch.Visible = false;
        }

        private void setGaibuUserGamenMenuDisp()
        {
            // Every top-level item except File, System, Help, Setting and Display is disabled and
            // hidden, including the seven parking menus, because initGaibuUserGamenDisp runs after
            // setCustomControls added them.
            foreach (ToolStripItem item in menu.Items)
            {
                if (item == menuFile ||
                    item == menuSystem ||
                    item == menuHelp ||
                    item == menuSetting ||
                    item == menuDisp)
                {
                    // 許可項目は初期表示を行わない
                    continue;
                }

                item.Enabled = false;
                item.Visible = false;
            }
        }

        /// <summary>
        /// 外部ユーザ用リストをもとにメニューの表示/非表示を行う
        /// </summary>
        private void setGaibuUserFileMenuDisp()
        {
            // Compares each File item's displayed text with gaibuUserDispFileList and only ever
            // hides, never shows. Separators collapse: one is kept only if a kept item came since
            // the last kept separator. E.g. [Open, BAR0, CheckIn, BAR1, SendToPublish]: BAR0
            // stays, CheckIn is hidden, BAR1 is hidden because no kept item followed BAR0.
            bool isLastSeparator = false;
            int separatorCnt = 0;
            foreach (ToolStripItem menuItem in menuFile.DropDownItems)
            {
                // 表示済みの場合は処理待ち
                int dropDownCnt = menuFile.DropDownItems.IndexOf(menuItem);
                bool isVisible = false;
                bool isSeparator = menuItem is ToolStripSeparator;
                string name = isSeparator ? $"BAR{separatorCnt++}" : menuItem.Text;
                Console.Write($"{dropDownCnt} - {name} : VISIBLE ⇒ ");

                // セパレータは出力順が前後する可能性があるため、後処理で行う
                if (isSeparator)
                {
                    // isLastSeparator starts false, so a separator at the very top is kept.
                    isVisible = !isLastSeparator;
                    if (isVisible) isLastSeparator = true;
                }
                else if (!gaibuUserDispFileList.Contains(menuItem.Text))
                {
                    isVisible = false;
                }
                else if (gaibuPublishChkList.Contains(menuItem.Text))
                {
                    // 発行権限保持時のみ
                    isVisible = canPublishSendto;
                    // Publish items show only with publish rights, and delete-from-publish
                    // additionally needs a publish folder selected.
                    if (isVisible && menuItem.Text.Equals(DmsLanguage.GetText(LabelId.MnuDelFromPublish)))
                    {
                        // 「アーカイブフォルダから一時フォルダへ削除」は選択中フォルダが公開用フォルダの配下の場合のみ
                        isVisible = isPublishFolderSelect;
                    }
                }
                else
                {
                    isVisible = true;
                }

                // Only hidden items are touched; a visible non-separator resets the separator
                // state so the next separator may be kept.
                if (!isVisible)
                {
                    menuItem.Visible = menuItem.Enabled = false;
                }
                else if (!isSeparator)
                {
                    // セパレータ以外の表示設定
                    isLastSeparator = false;
                }
            }
        }

        /// <summary>
        /// 外部ユーザの場合、表示メニューの区切り線と表示設定項目を非表示にする
        /// </summary>
        private void setGaibuUserDispMenuDisp()
        {
            // Separators and the two display-setting items are hidden; everything else in the
            // display menu is left to the base.
            foreach (ToolStripItem menuItem in menuDisp.DropDownItems)
            {
                if (menuItem is ToolStripSeparator ||
                    menuItem == menuSetDisp ||
                    menuItem == menuSetDispCom)
                {
                    menuItem.Enabled = false;
                    menuItem.Visible = false;
                }
            }
        }

        /// <summary>
        /// 外部ユーザ用リストをもとの右クリックメニュー非表示処理
        /// </summary>
        private void setGaibuContextMenuDisp(ContextMenuStrip menu)
        {
            // 非表示初期化
            foreach (Enum key in mainContextIdxList.Keys)
            {
                // Every registered context item whose key is not in gaibuUserDisplayableList is
                // hidden and disabled; that list holds only base SPR_CONTEXT_MENU keys, so all
                // prohibit and publish context items disappear for external users.
                if (gaibuUserDisplayableList.Contains(key))
                {
                    continue;
                }
                getContextMenu(menu, key).Visible = getContextMenu(menu, key).Enabled = false;
            }

            // 添付能性ファイルを表示しないための設定
            int menuIdx = originalContextMenuCount;
            // All Open sub-items but the viewer (ZUMEN, offset 0) are hidden and disabled,
            // separator included, i.e. offsets 1 to 6 from originalContextMenuCount.
            int menuCount = Enum.GetNames(typeof(SPR_CONTEXT_MENU_PARKING)).Length;
            for (int i = 0; i < menuCount; i++)
            {
                if (i == (int)SPR_CONTEXT_MENU_PARKING.ZUMEN)
                {
                    continue;
                }
                int idx = menuIdx + i;
                contextMenuOpen.DropDownItems[idx].Visible = false;
                contextMenuOpen.DropDownItems[idx].Enabled = false;
            }
        }

        private void initPublishContextMenu(ContextMenuStrip menu)
        {
            // 発行系メニューは発行権限で表示を制御
            int baseV = (int)SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT.BAR_PARKING_2;
            // Values below BAR_PARKING_2 (the first separator, prohibit, prohibit cancel and
            // revision editing) are skipped; the publish separator and its three actions become
            // visible per canPublishSendto and start disabled for Menu_Opening to enable.
            foreach (SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT setVal in System.Enum.GetValues(typeof(SPR_CONTEXT_MENU_PARKING_MAIN_CONTEXT)))
            {
                if (baseV > (int)setVal)
                {
                    // 禁止系メニューは制御を行わない
                    continue;
                }
                // 発行の権限があるかないかで表示を調整
                getContextMenu(menu, setVal).Visible = canPublishSendto;
                getContextMenu(menu, setVal).Enabled = false;
            }
        }

        private ToolStripItem getContextMenu(ContextMenuStrip menu, Enum key)
        {
            // Returns null for an unregistered key; Menu_Opening sets properties on the result
            // directly, so every key it uses must have been registered by customContext or
            // addPublishMenuToContext.
            if (!mainContextIdxList.ContainsKey(key)) return null;
            return menu.Items[mainContextIdxList[key]];
        }
        #endregion
        #region 画面共通処理
        private void initPublishMenuFileDropDown()
        {
            // Relies on the separator added directly before menuSendToPublish; that separator, the
            // three items' visibility and their disabled state are reset on every File menu
            // opening.
            int sepIdx = menuFile.DropDownItems.IndexOf(menuSendToPublish) - 1;
            ToolStripItem sep = menuFile.DropDownItems[sepIdx];
            sep.Visible = menuSendToPublish.Visible = menuSendToPublishBom.Visible = menuDelFromPublish.Visible = canPublishSendto;
            menuSendToPublish.Enabled = menuSendToPublishBom.Enabled = menuDelFromPublish.Enabled = false;
        }
        #endregion
        #endregion
        /// <summary>
        /// メインフォームのタブのアイコン周辺描画用(公開用フォルダ・一時フォルダのタブは上書き→そうでないタブはbase)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void tabs2_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                // Owner-draws the publish and temp tabs and leaves every other tab to the base.
                TabPage page = ((DmsTabControl)sender).TabPages[e.Index];
                Rectangle tabRect = ((DmsTabControl)sender).GetTabRect(e.Index);

                if (page == tabPublish || page == tabTemp)
                {
                    Font fnt = page.Font;
                    Color colBack = SystemColors.Control;
                    tabRect.Inflate(-2, -2); // 描画範囲を内側に縮める
                    int imgIx = page.ImageIndex;
                    if (lastSearchFolder == null || lastSearchFolder.FOLDER_TYPE != DmsCommonConstValue.FOLDER_TYPE.ToDoSendToWork)
                    {
                        if (page == ((DmsTabControl)sender).SelectedTab)
                        {
                            //選択中のタブは白背景
                            colBack = Color.White;
                        }
                    }
                    else
                    {
                        // 作業中のフォルダの場合は結果表示するので、見やすいように作業中タブの色を付ける
                        TabPage workPage = cmd.IsPublishFolderNode(lastSearchFolder) ?
                            tabPublish : tabTemp;
                        if (workPage == page)
                        {
                            colBack = DmsConstColor.ACTIVE_COLOR;
                            fnt = new Font(page.Font, FontStyle.Bold);
                        }
                    }
                    e.Graphics.FillRectangle(new SolidBrush(colBack), e.Bounds);
                    // The icon is drawn 2 pixels inside the shrunken rectangle and the text is
                    // prefixed with five spaces so it starts right of the icon.
                    e.Graphics.DrawImage(imgs.Images[imgIx], tabRect.Left + 2, tabRect.Top + 2);
                    TextRenderer.DrawText(e.Graphics, "     " + page.Text, fnt,
                                           tabRect, page.ForeColor, TextFormatFlags.Left);
                    // The page background gets the same color so the tab body matches its header.
                    page.BackColor = colBack;
                }
                else
                {
                    base.tabs2_DrawItem(sender, e);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 発行フォルダのドラック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Tree_Publish_DragDrop(object sender, DragEventArgs e)
        {
            StatusMessage = "";
            try
            {
                // Drops count only on a publish-folder node; otherwise the highlight is cleared
                // and nothing happens.
                if (!cmd.IsPublishFolderNode(dropNode))
                {
                    if (dropNode != null)
                    {
                        dropNode.BackColor = Color.White;
                    }
                    return;
                }

                List<string> files = new List<string>();
                bool isFileDrop = false;
                // Disk files are filtered through DmsFileCheck.CheckFile and registered through
                // the G0005P dialog; a List<string> from inside the application holds record IDs,
                // which are deduplicated and published directly.
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    isFileDrop = true;
                    string[] fs = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                    files = new List<string>();
                    foreach (var filepath in fs)
                    {
                        FileInfo fileinfo;
                        if (DrawingManagementCommon.Files.DmsFileCheck.CheckFile(filepath, out fileinfo, false))
                        {
                            files.Add(filepath);
                        }

                    }
                }
                else if (e.Data.GetDataPresent(typeof(List<string>)))
                {
                    files = (List<string>)e.Data.GetData(typeof(List<string>));
                    // 起点と終点が同じものが含まれていたら、除外する
                    files = DmsCommand.DelDupOrBlank(files);
                }

                // Nothing valid left, e.g. every dropped path failed CheckFile: the highlight is
                // cleared and the drop ends.
                if (files.Count == 0)
                {
                    dropNode.BackColor = Color.White;
                    return;
                }

                if (isFileDrop)
                {
                    await openG0005DropOpen(files.ToArray(), dropNode, true);
                }
                else
                {
                    // Record IDs go with type "0" to the drop node's folder; Wait holds the UI
                    // thread until the server call finishes.
                    cmd.SendToPublishFolder(this, files.ToArray(), dropNode.FOLDER_ID, "0", DmsLanguage.GetText(LabelId.MnuSendToPublish), false).Wait();
                }
                dropNode.BackColor = Color.White;
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 公開用フォルダドロップ(ドラック時判定)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tree_Publish_DragOver(object sender, DragEventArgs e)
        {
            //当初の色に戻す
            Point mpos = Tree_Publish.PointToClient(new Point(e.X, e.Y));
            // The node under the cursor becomes the selected node and dropNode, and its visible
            // neighbours have their background reset to white.
            TreeNode hitItem = Tree_Publish.TreeControl.GetNodeAt(mpos.X, mpos.Y);
            if (hitItem != null)
            {
                if (hitItem.PrevVisibleNode != null)
                {
                    hitItem.PrevVisibleNode.BackColor = Color.White;
                }
                if (hitItem.NextVisibleNode != null)
                {
                    hitItem.NextVisibleNode.BackColor = Color.White;
                }

                Tree_Publish.SelectedNode = hitItem;
                dropNode = (DmsNodeItem)hitItem;
                if (dropNode.FOLDER_TYPE == DmsCommonConstValue.FOLDER_TYPE.ToDoSendToWork)
                {
                    if (dropNode.FOLDER_ID.Equals("0")) e.Effect = DragDropEffects.None;
                    else if (e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent(typeof(List<string>))) e.Effect = DragDropEffects.All;
                    else e.Effect = DragDropEffects.None;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
        }


        #region 公開用フォルダへ登録
        private void menuSendToPublish_Click(object sender, EventArgs e)
        {
            try
            {
                // All work is done in openSendToPublish; errors are shown here.
                openSendToPublish();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        #region 公開用フォルダへ登録BOM(展開)
        private void menuSendToPublishBOM_Click(object sender, EventArgs e)
        {
            try
            {
                // BOM variant: true limits it to a single record and "1" is passed as the type.
                openSendToPublish(true, "1");
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void openSendToPublish(bool isTenkaiType = false, string type = "0")
        {
            // No selection does nothing, and the BOM type also does nothing for more than one
            // record; e.g. three rows with BOM chosen returns without a message.
            if (selectedIds == null || selectedIds.Length == 0) return;
            if (isTenkaiType && selectedIds.Length > 1) return;
            string folderId = string.Empty;
            // 発行処理情報
            if (cmd.IsPublishFolderNode(currentSearchFolder))
            {
                // A publish folder being viewed becomes the target folder; otherwise an empty
                // folder ID is passed to cmd.OpenSendToPublish.
                folderId = currentSearchFolder.FOLDER_ID;
            }

            cmd.OpenSendToPublish(this, selectedIds, folderId, type);
        }

        #endregion
        #endregion

        #region 公開用フォルダから削除
        private void menuDelFromPublish_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";

                // 公開用フォルダから一時フォルダへ削除
                if (selectedIds.Length > 0)
                {
                    // Posts the selected IDs and the last searched folder's ID to PublishDelete;
                    // only a successful post without a message ID refreshes the view with IP0004.
                    bool result = false;
                    using (DmsWebRequest request = new DmsWebRequest(this))
                    {
                        request.WebAPI = WebAPIDefine.PublishDelete;
                        request.ProcName = DmsLanguage.GetText(LabelId.MnuDelFromPublish);
                        request.SetParams("RecordIds", selectedIds);
                        request.SetParams("FolderId", lastSearchFolder.FOLDER_ID);
                        Task<bool> task = request.DoPostAsync(true, "");
                        {
                            if (task.Result)
                            {
                                if (string.IsNullOrWhiteSpace(request.ResMessageId))
                                {
                                    result = true;
                                }

                            }
                        }
                        if (result)
                        {
                            refresh(true, "IP0004", DmsLanguage.GetText(LabelId.MnuPublishFolder), new List<DmsCommonConstValue.FOLDER_TYPE>());
                        }
                    }
                }
                else
                {
                    // An empty selection shows E0002 with the Record label.
                    DrawingManagementCommon.DMSMessageBox.ShowMessage("E0002", DmsLanguage.GetText(LabelId.Record));
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion
        /// <summary>
        /// 空港特有のツリーデータ取得処理
        /// </summary>
        /// <returns></returns>
        protected override async Task<bool> SelectInitialTreeNode()
        {
            // 外部ユーザログインの場合は続けの検索条件はないのでTreeを選択させない
            if (DrawingManagementParking.Data.SystemVariable.IsExternalUser)
            {
                // Returning true lets start-up continue as if a node had been selected.
                return true;
            }

            return await base.SelectInitialTreeNode();
        }

        /// <summary>
        /// 指定されたパスのTreeNodeを選択して検索なしで結果一覧を表示する。
        /// </summary>
        /// <param name="path">フォクダパス</param>
        /// <param name="isSearch"></param>
        protected override async Task<bool> SelectTreeNodeByPath(string path, bool isSearch)
        {
            // The isSearch argument is ignored; a node chosen by path always shows its list
            // without a search.
            return await base.SelectTreeNodeByPath(path, false);
        }

        protected override void search(DmsNodeItem node, bool confirmYes = false, Dictionary<string, string> customSort = null, bool isSearchStop = false)
        {
            // The cursor is captured before the try so the finally block restores it on every
            // return path.
            Cursor oldCursor = Cursor.Current;
            try
            {
                bool isPublishSearch = false;

                bool isUpper = false;
                // A null node while a publish folder is selected is replaced by the publish tree's
                // top node, and the list is then only cleared; a null node otherwise goes to the
                // base search.
                if (node == null)
                {
                    if (isPublishFolderSelect)
                    {
                        isPublishSearch = true;
                        node = (DmsNodeItem)Tree_Publish.TreeControl.TopNode;
                    }
                    if (node != null)
                    {
                        // 作業中折りたたみ状態で一時フォルダのみ選択中
                        isUpper = true;
                    }
                }
                else
                {
                    // A real node decides by IsPublishFolderNode; non-publish nodes go to the base
                    // search, after which the flag is recomputed from the folder the base made
                    // current.
                    isPublishSearch = cmd.IsPublishFolderNode(node);
                }

                if (!isPublishSearch)
                {
                    base.search(node, confirmYes, customSort, isSearchStop);
                    isPublishFolderSelect = cmd.IsPublishFolderNode(currentSearchFolder);
                    return;
                }

                // 現在の形状をカーソルを保存
                Application.UseWaitCursor = true;
                Cursor.Current = Cursors.WaitCursor;

                // 結果一覧をクリアして終了
                if (node == null || isUpper)
                {
                    if (node != null) clearResultList(node);
                    return;
                }

                // 起動時は左ペインを展開しながらの検索となるので、選択ノードにIDが
                // 無くなってしまう。正しい選択では無いが問題は起こらないのでそのまま終了させます。
                if (string.IsNullOrWhiteSpace(node.FOLDER_ID))
                {
                    // Returns without touching the result list.
                    return;
                }

                Stopwatch sw_total = new Stopwatch();
                sw_total.Start();

                DmsCommonConstValue.FOLDER_TYPE folderType = node.FOLDER_TYPE;

                // ここから検索開始
                isLockedFolderFlg = false;
                // ID = 0の場合は一覧をクリアして終了
                if (node.FOLDER_ID == "0")
                {
                    // Root "0" of the publish tree has no records, so the list is cleared instead
                    // of searched.
                    clearResultList(node);
                    return;
                }

                using (DmsWebRequest request = new DmsWebRequest(this))
                {
                    request.WebAPI = WebAPIDefine.GetJoubunFolderJoubunList;

                    request.SetParams(
                        SearchTreeParam.RootFolderName,
                        DmsLanguage.GetText(LabelId.MnuPublishFolder));

                    request.SetParams(
                        SearchTreeParam.Folder_Id,
                        node.FOLDER_ID);
                    request.SetParams(
                        SearchTreeParam.Folder_Type,
                        node.FOLDER_TYPE.ToString());
                    if (!string.IsNullOrWhiteSpace(keyword))
                    {
                        request.SetParams(
                            SearchTreeParam.Keyword,
                            keyword);
                    }
                    // ConfirmYes follows the caller unless a custom sort is given, which forces
                    // "1".
                    request.SetParams(SearchTreeParam.ConfirmYes, confirmYes ? "1" : "0");

                    // カスタムソートの場合は、フォルダ保存しない
                    if (customSort != null)
                    {
                        request.SetParams(SearchTreeParam.CustomSort, customSort);
                        request.SetParams(SearchTreeParam.ConfirmYes, "1");
                    }

                    Task<bool> task = request.DoPostAsync(true, "");
                    // Only a successful post redraws the grid; a failed post leaves the previous
                    // list shown.
                    if (task.Result)
                    {
                        sw_total.Stop();
                        TimeSpan ts_query = sw_total.Elapsed;
                        StecLogger.Info(string.Format("リフレッシュデータ取得 : {0}分 {1}秒 {2}ミリ秒",
                            ts_query.Minutes, ts_query.Seconds, ts_query.Milliseconds));

                        Console.WriteLine(string.Format("リフレッシュデータ取得 : {0}分 {1}秒 {2}ミリ秒",
                            ts_query.Minutes, ts_query.Seconds, ts_query.Milliseconds));

                        // スプレッドをリフレッシュ
                        refreshSpr(node, request, string.Empty, false);
                    }
                }
            }
            finally
            {
                Application.UseWaitCursor = false;
                Cursor.Current = oldCursor;
            }
        }

        /// <summary>
        /// 検索結果一覧へのドロップ処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override async void sprResult_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Publish handling applies only when the publish tab is allowed and a publish
                // folder is selected; otherwise the base drop logic runs.
                if (!isPublishDisplay
                    || !isPublishFolderSelect)
                {
                    // 非表示設定時または通常フォルダ選択時
                    base.sprResult_DragDrop(sender, e);
                    return;
                }
                // Only disk files are taken here; any other drag data is ignored.
                if (!e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    return;
                }

                List<string> fileOk = new List<string>();
                foreach (var filepath in (string[])e.Data.GetData(DataFormats.FileDrop, false))
                {
                    FileInfo fileInfo;
                    if (DrawingManagementCommon.Files.DmsFileCheck.CheckFile(filepath, out fileInfo, false))
                    {
                        fileOk.Add(filepath);
                    }
                }

                if (fileOk.Count == 0)
                {
                    return;
                }
                string[] files = fileOk.ToArray();
                // The valid files are registered into the last searched folder through the G0005P
                // dialog; with no last folder nothing happens.
                if (lastSearchFolder != null)
                {
                    StatusMessage = "";
                    await openG0005DropOpen(files, lastSearchFolder, true);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        // 外部ユーザ機能制御　D0001_フォルダ説明表示
        protected override void Tree_System_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Right clicks are not passed to the base here; a left click on a node's icon or
                // label clears the keyword before the base handles it, so the next search runs
                // without it. The publish tree uses this handler too.
                if (e.Button == MouseButtons.Left)
                {
                    if (IsNodeClicked(e))
                    {
                        Txt_Keyword.Text = string.Empty;
                    }
                    base.Tree_System_NodeMouseClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private bool IsNodeClicked(TreeNodeMouseClickEventArgs e)
        {
            DmsNodeItem clickNode = (DmsNodeItem)e.Node;
            // Only the Image and Label hit locations count, so clicking the expand glyph or empty
            // row space keeps the keyword.
            TreeViewHitTestInfo info = e.Node.TreeView.HitTest(e.Location);
            //ノードをクリック時は検索条件クリア
            if (info.Location == TreeViewHitTestLocations.Image ||
                info.Location == TreeViewHitTestLocations.Label)
            {
                // クリック時のみ検索条件をクリア
                return true;
            }
            return false;
        }

        protected override void SetCSVOutputParamsMain(
            DmsWebRequest req, DmsNodeItem node)
        {
            base.SetCSVOutputParamsMain(req, node);

            // 公開用フォルダ配下フォルダかどうか
            bool isPublishFolder = cmd.IsPublishFolderNode(node);
            // Tells the CSV request whether the node lies under a publish folder, "1" or "0".
            req.SetParams("PublishFolderFlg", isPublishFolder ? "1" : "0");
        }
        #region Windows フォーム デザイナによって生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when disposing; the base then releases the rest of
            // the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントを初期化します
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPublish = new TabPage();
            this.Tree_Publish = new UcCommonTree();
            base.SuspendLayout();
            this.panel.Size = new System.Drawing.Size(1184, 692);
            this.tabs2.SuspendLayout();
            this.tabPublish.SuspendLayout();
            this.tabs2.Controls.Add(this.tabPublish);
            this.tabPublish.Controls.Add(this.Tree_Publish);
            this.tabPublish.ImageIndex = 2;
            this.tabPublish.Location = new System.Drawing.Point(4, 27);
            this.tabPublish.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.tabPublish.Name = "tabPublish";
            this.tabPublish.Padding = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.tabPublish.Size = new System.Drawing.Size(228, 261);
            this.tabPublish.TabIndex = 0;
            this.tabPublish.Text = "tabPublish";
            this.tabPublish.UseVisualStyleBackColor = true;
            this.Tree_Publish.AllowDrop = true;
            this.Tree_Publish.AutoScroll = true;
            this.Tree_Publish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tree_Publish.LabelEdit = false;
            this.Tree_Publish.LastClickedNodeId = null;
            this.Tree_Publish.Location = new System.Drawing.Point(3, 1);
            this.Tree_Publish.Name = "Tree_Publish";
            this.Tree_Publish.SelectedNode = null;
            this.Tree_Publish.Size = new System.Drawing.Size(222, 259);
            this.Tree_Publish.TabIndex = 0;
            this.Tree_Publish.NodeMouseClick += new DrawingManagement.Form.UcCommonTree.Tree_NodeMouseClickHandler(this.Tree_System_NodeMouseClick);
            this.Tree_Publish.RefreshControl += new DrawingManagement.Form.UcCommonTree.RefreshHandler(this.Tree_Publish_RefreshControl);
            this.Tree_Publish.DragDrop += new DragEventHandler(this.Tree_Publish_DragDrop);
            this.Tree_Publish.DragOver += new DragEventHandler(this.Tree_Publish_DragOver);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.ClientSize = new System.Drawing.Size(1184, 741);
            this.Name = "G0002P_Main";
            this.Load += new System.EventHandler(this.G0002S_Main_Load);
            this.tabPublish.ResumeLayout(false);
            this.tabs2.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();

        }

        #endregion
    }
}
