/*
 * Builds the main window: creates the call queue, phone, favorite, park and search panels inside
 * nested split containers, applies sizes and text from resources, and wires control events to
 * handlers.
 */
using System;
using System.Xml.XPath;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using XPTable.Models;
using ImageComboBox;

using AppModule.InterProcessComm;
using MWCommon;

namespace SmartAttendantConsole
{
    public partial class FormMain : Form
    {
        private System.Windows.Forms.Timer m_timerMaximizeChange;
        private System.Windows.Forms.Timer m_timerRefreshCallStatus;

        /// <summary>
        /// Layout is suspended before setup and resumed afterwards, so the nested panels lay out
        /// once with their final sizes from resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder2 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder3 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder4 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder5 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Models.Row row1 = new XPTable.Models.Row();
            this.m_spltctnMain = new System.Windows.Forms.SplitContainer();
            this.m_spltctnCall = new System.Windows.Forms.SplitContainer();
            this.m_pnlQueueCenter = new System.Windows.Forms.Panel();
            this.m_pnlQueueCenterCenter = new System.Windows.Forms.Panel();
            this.m_oTableQueue = new XPTable.Models.Table();
            this.m_oColumnModelQueue = new XPTable.Models.ColumnModel();
            this.m_tcQueueName = new XPTable.Models.ImageColumn();
            this.m_tcQueueProgress = new XPTable.Models.ImageColumn();
            this.m_tcQueueType = new XPTable.Models.ImageColumn();
            this.m_oTableModelQueue = new XPTable.Models.TableModel();
            this.m_pnlQueueCenterRight = new System.Windows.Forms.Panel();
            this.m_pnlQueueCenterLeft = new System.Windows.Forms.Panel();
            this.m_pnlQueueBottom = new System.Windows.Forms.Panel();
            this.m_pnlQueueBottomCenter = new System.Windows.Forms.Panel();
            this.m_btnAnswer = new System.Windows.Forms.Button();
            this.m_pnlQueueBottomRight = new System.Windows.Forms.Panel();
            this.m_pnlQueueBottomLeft = new System.Windows.Forms.Panel();
            this.m_pnlQueueTop = new System.Windows.Forms.Panel();
            this.m_pnlQueueTopCenter = new System.Windows.Forms.Panel();
            this.m_cbQueueCallType = new ImageComboBox.ImageComboBox();
            this.m_ImgListQueueType = new System.Windows.Forms.ImageList(this.components);
            this.m_pnlQueueTopRight = new System.Windows.Forms.Panel();
            this.m_pnlQueueTopLeft = new System.Windows.Forms.Panel();
            this.m_pnlPhoneCenter = new System.Windows.Forms.Panel();
            this.m_pnlTerminal = new System.Windows.Forms.Panel();
            this.m_lbDialList = new System.Windows.Forms.ListBox();
            this.m_pbTerminalStatus = new System.Windows.Forms.PictureBox();
            this.m_tvCallList = new MWControls.MWTreeView();
            this.m_ImgListCallStatus = new System.Windows.Forms.ImageList(this.components);
            this.m_pbxNotification = new System.Windows.Forms.PictureBox();
            this.m_pbAudienceCount = new System.Windows.Forms.PictureBox();
            this.m_lblNotify = new System.Windows.Forms.Label();
            this.m_pbAudioPartyCount = new System.Windows.Forms.PictureBox();
            this.m_pbAudioMute = new System.Windows.Forms.PictureBox();
            this.m_lbCallTime = new System.Windows.Forms.Label();
            this.m_pbVideoMute = new System.Windows.Forms.PictureBox();
            this.m_pbAudience = new System.Windows.Forms.PictureBox();
            this.m_pbFloor = new System.Windows.Forms.PictureBox();
            this.m_pnlPhoneCenterRight = new System.Windows.Forms.Panel();
            this.m_pnlPhoneCenterLeft = new System.Windows.Forms.Panel();
            this.m_pnlPhoneBottom = new System.Windows.Forms.Panel();
            this.m_pnlPhoneBottomCenter = new System.Windows.Forms.Panel();
            this.m_pbPhone = new System.Windows.Forms.PictureBox();
            this.m_tbNumber = new System.Windows.Forms.TextBox();
            this.m_btnDialList = new System.Windows.Forms.Button();
            this.m_pnlPhoneBottomRight = new System.Windows.Forms.Panel();
            this.m_btnDial = new System.Windows.Forms.Button();
            this.m_pnlPhoneBottomLeft = new System.Windows.Forms.Panel();
            this.m_pnlPhoneTop = new System.Windows.Forms.Panel();
            this.m_pnlPhoneTopCenter = new System.Windows.Forms.Panel();
            this.m_btnSelectAddress = new System.Windows.Forms.Button();
            this.m_lbTerminalName = new System.Windows.Forms.Label();
            this.m_btnSelectTerminanl = new System.Windows.Forms.Button();
            this.m_lblAddress = new System.Windows.Forms.Label();
            this.m_pnlPhoneTopRight = new System.Windows.Forms.Panel();
            this.m_pnlPhoneTopLeft = new System.Windows.Forms.Panel();
            this.m_spltctnSearch = new System.Windows.Forms.SplitContainer();
            this.m_spltctnList = new System.Windows.Forms.SplitContainer();
            this.m_pnlFavorite = new System.Windows.Forms.Panel();
            this.m_pnlFavoriteBottom = new System.Windows.Forms.Panel();
            this.m_oTableFavorite = new XPTable.Models.Table();
            this.m_oColumnModelFavorite = new XPTable.Models.ColumnModel();
            this.m_tcFavoriteName = new XPTable.Models.ImageColumn();
            this.m_oTableModelFavorite = new XPTable.Models.TableModel();
            this.m_pnlFavoriteTop = new System.Windows.Forms.Panel();
            this.m_pnlFavoriteTopCenter = new System.Windows.Forms.Panel();
            this.m_pnlFavoriteTopRight = new System.Windows.Forms.Panel();
            this.m_pnlFavoriteTopLeft = new System.Windows.Forms.Panel();
            this.m_lblParkFavoriteName = new System.Windows.Forms.Label();
            this.m_spltctnPark = new System.Windows.Forms.SplitContainer();
            this.m_pnlParkGroup = new System.Windows.Forms.Panel();
            this.m_pnlParkGroupBottom = new System.Windows.Forms.Panel();
            this.m_oTableParkGroup = new XPTable.Models.Table();
            this.m_oColumnModelParkGroup = new XPTable.Models.ColumnModel();
            this.m_tcParkGroupName = new XPTable.Models.ImageColumn();
            this.m_tcParkGroupCount = new XPTable.Models.TextColumn();
            this.m_oTableModelParkGroup = new XPTable.Models.TableModel();
            this.m_pnlParkGroupTop = new System.Windows.Forms.Panel();
            this.m_pnlParkGroupTopCenter = new System.Windows.Forms.Panel();
            this.m_pnlParkGroupTopRight = new System.Windows.Forms.Panel();
            this.m_pnlParkGroupTopLeft = new System.Windows.Forms.Panel();
            this.m_lblParkGroupListName = new System.Windows.Forms.Label();
            this.m_pnlParkCall = new System.Windows.Forms.Panel();
            this.m_pnlParkCallBottom = new System.Windows.Forms.Panel();
            this.m_oTableParkCall = new XPTable.Models.Table();
            this.m_oColumnModelParkCall = new XPTable.Models.ColumnModel();
            this.m_tcParkCallName = new XPTable.Models.ImageColumn();
            this.m_tcParkCallNumber = new XPTable.Models.TextColumn();
            this.m_tcParkCallTime = new XPTable.Models.TextColumn();
            this.m_oTableModelParkCall = new XPTable.Models.TableModel();
            this.m_pnlParkCallTop = new System.Windows.Forms.Panel();
            this.m_pnlParkCallTopCenter = new System.Windows.Forms.Panel();
            this.m_pnlParkCallTopRight = new System.Windows.Forms.Panel();
            this.m_pnlParkCallTopLeft = new System.Windows.Forms.Panel();
            this.m_lblParkGroupName = new System.Windows.Forms.Label();
            this.m_pnlSearch = new System.Windows.Forms.Panel();
            this.m_pnlSearchBottom = new System.Windows.Forms.Panel();
            this.m_pnlSearchBottomTop = new System.Windows.Forms.Panel();
            this.m_oTableSearch = new XPTable.Models.Table();
            this.m_oColumnModelSearch = new XPTable.Models.ColumnModel();
            this.m_tcSearchStatus = new XPTable.Models.ImageColumn();
            this.m_tcSearchCall = new XPTable.Models.ImageColumn();
            this.m_tcSearchPhone = new XPTable.Models.ImageColumn();
            this.m_tcSearchNumber = new XPTable.Models.TextColumn();
            this.m_tcSearchName = new XPTable.Models.TextColumn();
            this.m_tcSearchFirstName = new XPTable.Models.TextColumn();
            this.m_tcSearchLastName = new XPTable.Models.TextColumn();
            this.m_tcSearchDepartment = new XPTable.Models.TextColumn();
            this.m_tcSearchJobTitle = new XPTable.Models.TextColumn();
            this.m_tcSearchOrganization = new XPTable.Models.TextColumn();
            this.m_oTableModelSearch = new XPTable.Models.TableModel();
            this.m_pnlSearchBottomBottom = new System.Windows.Forms.Panel();
            this.m_pnlSearchBottomBottomLeft = new System.Windows.Forms.Panel();
            this.m_pnlSearchTop = new System.Windows.Forms.Panel();
            this.m_pnlSearchTopCenter = new System.Windows.Forms.Panel();
            this.m_btnSearchTransfer = new System.Windows.Forms.Button();
            this.m_btnSearchClear = new System.Windows.Forms.Button();
            this.m_pnlSearchTopLeft = new System.Windows.Forms.Panel();
            this.m_tbDepartment = new System.Windows.Forms.TextBox();
            this.m_tbPhoneNumber = new System.Windows.Forms.TextBox();
            this.m_tbFirstName = new System.Windows.Forms.TextBox();
            this.m_tbLastName = new System.Windows.Forms.TextBox();
            this.m_pnlBottomTopLeft = new System.Windows.Forms.Panel();
            this.m_pnlBottomLeftBottom = new System.Windows.Forms.Panel();
            this.m_pnlBottomLeftTop = new System.Windows.Forms.Panel();
            this.m_oTrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.m_cmsTray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_tsmiTrayOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmiTrayConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmiTraySeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmiTsayReady = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmiTrayNotReady = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmiTraySeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmiTrayLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmiTraySeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_tsmiTrayExit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.m_miFile = new System.Windows.Forms.MenuItem();
            this.m_miLogout = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.m_miExit = new System.Windows.Forms.MenuItem();
            this.m_miAction = new System.Windows.Forms.MenuItem();
            this.m_miConference = new System.Windows.Forms.MenuItem();
            this.m_miConfig = new System.Windows.Forms.MenuItem();
            this.m_miDisplayName = new System.Windows.Forms.MenuItem();
            this.menuItem20 = new System.Windows.Forms.MenuItem();
            this.m_miView = new System.Windows.Forms.MenuItem();
            this.m_miAlwaysTop = new System.Windows.Forms.MenuItem();
            this.menuItem32 = new System.Windows.Forms.MenuItem();
            this.m_miEnvConfig = new System.Windows.Forms.MenuItem();
            this.m_miHelp = new System.Windows.Forms.MenuItem();
            this.m_miAbout = new System.Windows.Forms.MenuItem();
            this.m_pnlMainTop = new System.Windows.Forms.Panel();
            this.m_pnlMainTopBottom = new System.Windows.Forms.Panel();
            this.m_pnlTopBottomCenter = new System.Windows.Forms.Panel();
            this.m_pnlTopBottomRight = new System.Windows.Forms.Panel();
            this.m_pbStatusCM = new System.Windows.Forms.PictureBox();
            this.m_pbStatusPS = new System.Windows.Forms.PictureBox();
            this.m_pbStatusNetwork = new System.Windows.Forms.PictureBox();
            this.m_pnlTopBottomLeft = new System.Windows.Forms.Panel();
            this.m_btnShowPark = new System.Windows.Forms.Button();
            this.m_btnShowFavorite = new System.Windows.Forms.Button();
            this.m_btnRefreshDirectory = new System.Windows.Forms.Button();
            this.m_btnNight = new System.Windows.Forms.Button();
            this.m_btnPhoneBook = new System.Windows.Forms.Button();
            this.m_btnEmergency = new System.Windows.Forms.Button();
            this.m_btnLayoutVertical = new System.Windows.Forms.Button();
            this.m_btnMonitoring = new System.Windows.Forms.Button();
            this.m_btnConfiguration = new System.Windows.Forms.Button();
            this.m_btnServiceReady = new System.Windows.Forms.Button();
            this.m_btnLayoutHorizontal = new System.Windows.Forms.Button();
            this.m_pnlMainTopTop = new System.Windows.Forms.Panel();
            this.m_pnlTopTopCenter = new System.Windows.Forms.Panel();
            this.m_lbLoginStatus = new System.Windows.Forms.Label();
            this.m_pnlTopTopRight = new System.Windows.Forms.Panel();
            this.m_btnClose = new System.Windows.Forms.Button();
            this.m_btnMaximize = new System.Windows.Forms.Button();
            this.m_btnMinimize = new System.Windows.Forms.Button();
            this.m_pnlTopTopLeft = new System.Windows.Forms.Panel();
            this.m_pnlMainBottom = new System.Windows.Forms.Panel();
            this.m_pnlBottomBottom = new System.Windows.Forms.Panel();
            this.m_pnlBottomBottomRight = new System.Windows.Forms.Panel();
            this.m_pnlBottomBottomCenter = new System.Windows.Forms.Panel();
            this.m_btnF5 = new System.Windows.Forms.Button();
            this.m_btnF6 = new System.Windows.Forms.Button();
            this.m_btnF7 = new System.Windows.Forms.Button();
            this.m_btnF1 = new System.Windows.Forms.Button();
            this.m_btnF2 = new System.Windows.Forms.Button();
            this.m_btnF3 = new System.Windows.Forms.Button();
            this.m_btnF4 = new System.Windows.Forms.Button();
            this.m_pnlBottomBottomLeft = new System.Windows.Forms.Panel();
            this.m_pnlBottomTop = new System.Windows.Forms.Panel();
            this.m_ImgAudience = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgAudioParty = new System.Windows.Forms.ImageList(this.components);
            this.m_timerClock = new System.Windows.Forms.Timer(this.components);
            this.m_imgListTerminalStatus = new System.Windows.Forms.ImageList(this.components);
            this.m_oToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_cmsTerminal = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_cmsAddress = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_cmFavorite = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_cmiFavoriteAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmiFavoriteModify = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmiFavoriteRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.m_timerCMReconnect = new System.Windows.Forms.Timer(this.components);
            this.m_timerPSReconnect = new System.Windows.Forms.Timer(this.components);
            this.m_oKeepAliveTimer = new System.Windows.Forms.Timer(this.components);
            this.m_ImgListStatus = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgListCallType = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgListPhoneType = new System.Windows.Forms.ImageList(this.components);
            this.m_cmPublicSearch = new System.Windows.Forms.ContextMenu();
            this.m_cmiPublicSearchCall = new System.Windows.Forms.MenuItem();
            this.m_cmiPublicSearchCallToMobile = new System.Windows.Forms.MenuItem();
            this.m_cmiPublicSearchCallToHome = new System.Windows.Forms.MenuItem();
            this.m_cmiPublicSearchSendMail = new System.Windows.Forms.MenuItem();
            this.menuItem23 = new System.Windows.Forms.MenuItem();
            this.m_cmiPublicSearchConference = new System.Windows.Forms.MenuItem();
            this.menuItem25 = new System.Windows.Forms.MenuItem();
            this.m_cmiPublicSearchViewProfile = new System.Windows.Forms.MenuItem();
            this.m_ImgListMCallType = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgListMPhoneType = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgListMStatus = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgListAttendantStatus = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgListParkGroup = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgListCallWait = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgListQueueCallType = new System.Windows.Forms.ImageList(this.components);
            this.m_oTimerCallStatus = new System.Windows.Forms.Timer(this.components);
            this.m_ImgListQueueWaitTime = new System.Windows.Forms.ImageList(this.components);
            this.m_oTimerDraw = new System.Windows.Forms.Timer(this.components);
            this.m_oAutoAnswerTimer = new System.Windows.Forms.Timer(this.components);
            this.m_oSearchTimer = new System.Windows.Forms.Timer(this.components);
            this.m_ImgListMonitoringStatus = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgListMonitoringStatusFocused = new System.Windows.Forms.ImageList(this.components);
            this.m_spltctnMain.Panel1.SuspendLayout();
            this.m_spltctnMain.Panel2.SuspendLayout();
            this.m_spltctnMain.SuspendLayout();
            this.m_spltctnCall.Panel1.SuspendLayout();
            this.m_spltctnCall.Panel2.SuspendLayout();
            this.m_spltctnCall.SuspendLayout();
            this.m_pnlQueueCenter.SuspendLayout();
            this.m_pnlQueueCenterCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oTableQueue)).BeginInit();
            this.m_pnlQueueBottom.SuspendLayout();
            this.m_pnlQueueBottomCenter.SuspendLayout();
            this.m_pnlQueueTop.SuspendLayout();
            this.m_pnlQueueTopCenter.SuspendLayout();
            this.m_pnlPhoneCenter.SuspendLayout();
            this.m_pnlTerminal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbTerminalStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbxNotification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbAudienceCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbAudioPartyCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbAudioMute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbVideoMute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbAudience)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbFloor)).BeginInit();
            this.m_pnlPhoneBottom.SuspendLayout();
            this.m_pnlPhoneBottomCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbPhone)).BeginInit();
            this.m_pnlPhoneBottomRight.SuspendLayout();
            this.m_pnlPhoneTop.SuspendLayout();
            this.m_pnlPhoneTopCenter.SuspendLayout();
            this.m_spltctnSearch.Panel1.SuspendLayout();
            this.m_spltctnSearch.Panel2.SuspendLayout();
            this.m_spltctnSearch.SuspendLayout();
            this.m_spltctnList.Panel1.SuspendLayout();
            this.m_spltctnList.Panel2.SuspendLayout();
            this.m_spltctnList.SuspendLayout();
            this.m_pnlFavorite.SuspendLayout();
            this.m_pnlFavoriteBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oTableFavorite)).BeginInit();
            this.m_pnlFavoriteTop.SuspendLayout();
            this.m_pnlFavoriteTopLeft.SuspendLayout();
            this.m_spltctnPark.Panel1.SuspendLayout();
            this.m_spltctnPark.Panel2.SuspendLayout();
            this.m_spltctnPark.SuspendLayout();
            this.m_pnlParkGroup.SuspendLayout();
            this.m_pnlParkGroupBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oTableParkGroup)).BeginInit();
            this.m_pnlParkGroupTop.SuspendLayout();
            this.m_pnlParkGroupTopLeft.SuspendLayout();
            this.m_pnlParkCall.SuspendLayout();
            this.m_pnlParkCallBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oTableParkCall)).BeginInit();
            this.m_pnlParkCallTop.SuspendLayout();
            this.m_pnlParkCallTopLeft.SuspendLayout();
            this.m_pnlSearch.SuspendLayout();
            this.m_pnlSearchBottom.SuspendLayout();
            this.m_pnlSearchBottomTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oTableSearch)).BeginInit();
            this.m_pnlSearchBottomBottom.SuspendLayout();
            this.m_pnlSearchTop.SuspendLayout();
            this.m_pnlSearchTopCenter.SuspendLayout();
            this.m_pnlSearchTopLeft.SuspendLayout();
            this.m_pnlBottomTopLeft.SuspendLayout();
            this.m_cmsTray.SuspendLayout();
            this.m_pnlMainTop.SuspendLayout();
            this.m_pnlMainTopBottom.SuspendLayout();
            this.m_pnlTopBottomRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbStatusCM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbStatusPS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbStatusNetwork)).BeginInit();
            this.m_pnlTopBottomLeft.SuspendLayout();
            this.m_pnlMainTopTop.SuspendLayout();
            this.m_pnlTopTopCenter.SuspendLayout();
            this.m_pnlTopTopRight.SuspendLayout();
            this.m_pnlMainBottom.SuspendLayout();
            this.m_pnlBottomBottom.SuspendLayout();
            this.m_pnlBottomBottomCenter.SuspendLayout();
            this.m_pnlBottomTop.SuspendLayout();
            this.m_cmFavorite.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_spltctnMain
            // 
            this.m_spltctnMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(223)))), ((int)(((byte)(228)))));
            resources.ApplyResources(this.m_spltctnMain, "m_spltctnMain");
            this.m_spltctnMain.Name = "m_spltctnMain";
            // 
            // m_spltctnMain.Panel1
            // 
            this.m_spltctnMain.Panel1.Controls.Add(this.m_spltctnCall);
            // 
            // m_spltctnMain.Panel2
            // 
            this.m_spltctnMain.Panel2.Controls.Add(this.m_spltctnSearch);
            this.m_spltctnMain.Panel2.Controls.Add(this.m_pnlBottomTopLeft);
            // 
            // m_spltctnCall
            // 
            this.m_spltctnCall.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(229)))));
            resources.ApplyResources(this.m_spltctnCall, "m_spltctnCall");
            this.m_spltctnCall.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.m_spltctnCall.Name = "m_spltctnCall";
            // 
            // m_spltctnCall.Panel1
            // 
            this.m_spltctnCall.Panel1.Controls.Add(this.m_pnlQueueCenter);
            this.m_spltctnCall.Panel1.Controls.Add(this.m_pnlQueueBottom);
            this.m_spltctnCall.Panel1.Controls.Add(this.m_pnlQueueTop);
            // 
            // m_spltctnCall.Panel2
            // 
            this.m_spltctnCall.Panel2.Controls.Add(this.m_pnlPhoneCenter);
            this.m_spltctnCall.Panel2.Controls.Add(this.m_pnlPhoneBottom);
            this.m_spltctnCall.Panel2.Controls.Add(this.m_pnlPhoneTop);
            // 
            // m_pnlQueueCenter
            // 
            this.m_pnlQueueCenter.Controls.Add(this.m_pnlQueueCenterCenter);
            this.m_pnlQueueCenter.Controls.Add(this.m_pnlQueueCenterRight);
            this.m_pnlQueueCenter.Controls.Add(this.m_pnlQueueCenterLeft);
            resources.ApplyResources(this.m_pnlQueueCenter, "m_pnlQueueCenter");
            this.m_pnlQueueCenter.Name = "m_pnlQueueCenter";
            // 
            // m_pnlQueueCenterCenter
            // 
            this.m_pnlQueueCenterCenter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_pnlQueueCenterCenter.Controls.Add(this.m_oTableQueue);
            resources.ApplyResources(this.m_pnlQueueCenterCenter, "m_pnlQueueCenterCenter");
            this.m_pnlQueueCenterCenter.Name = "m_pnlQueueCenterCenter";
            // 
            // m_oTableQueue
            // 
            this.m_oTableQueue.BackColor = System.Drawing.Color.LightGray;
            this.m_oTableQueue.BorderColor = System.Drawing.Color.Black;
            this.m_oTableQueue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_oTableQueue.ColumnModel = this.m_oColumnModelQueue;
            this.m_oTableQueue.CustomEditKey = ((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.F17) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.m_oTableQueue.DataMember = null;
            this.m_oTableQueue.DataSourceColumnBinder = dataSourceColumnBinder1;
            resources.ApplyResources(this.m_oTableQueue, "m_oTableQueue");
            this.m_oTableQueue.EditStartAction = XPTable.Editors.EditStartAction.Click;
            this.m_oTableQueue.FullRowSelect = true;
            this.m_oTableQueue.GridLines = XPTable.Models.GridLines.Both;
            this.m_oTableQueue.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.m_oTableQueue.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_oTableQueue.Name = "m_oTableQueue";
            this.m_oTableQueue.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(107)))), ((int)(((byte)(189)))));
            this.m_oTableQueue.SelectionForeColor = System.Drawing.Color.Black;
            this.m_oTableQueue.ShowSelectionRectangle = false;
            this.m_oTableQueue.TableModel = this.m_oTableModelQueue;
            this.m_oTableQueue.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.m_oTableQueue.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(107)))), ((int)(((byte)(189)))));
            this.m_oTableQueue.UnfocusedSelectionForeColor = System.Drawing.Color.White;
            this.m_oTableQueue.CellMouseEnter += new XPTable.Events.CellMouseEventHandler(this.m_oTableQueue_CellMouseEnter);
            this.m_oTableQueue.CellDoubleClick += new XPTable.Events.CellMouseEventHandler(this.m_oTableQueue_CellDoubleClick);
            this.m_oTableQueue.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.m_oTableQueue_SelectionChanged);
            this.m_oTableQueue.SizeChanged += new System.EventHandler(this.m_oTableQueue_SizeChanged);
            this.m_oTableQueue.CellMouseDown += new XPTable.Events.CellMouseEventHandler(this.m_oTableQueue_CellMouseDown);
            // 
            // m_oColumnModelQueue
            // 
            this.m_oColumnModelQueue.Columns.AddRange(new XPTable.Models.Column[] {
            this.m_tcQueueName,
            this.m_tcQueueProgress,
            this.m_tcQueueType});
            // 
            // m_tcQueueName
            // 
            resources.ApplyResources(this.m_tcQueueName, "m_tcQueueName");
            // 
            // m_tcQueueProgress
            // 
            resources.ApplyResources(this.m_tcQueueProgress, "m_tcQueueProgress");
            this.m_tcQueueProgress.DrawText = false;
            this.m_tcQueueProgress.Resizable = false;
            this.m_tcQueueProgress.Sortable = false;
            // 
            // m_tcQueueType
            // 
            resources.ApplyResources(this.m_tcQueueType, "m_tcQueueType");
            this.m_tcQueueType.DrawText = false;
            this.m_tcQueueType.Resizable = false;
            this.m_tcQueueType.Sortable = false;
            // 
            // m_oTableModelQueue
            // 
            this.m_oTableModelQueue.RowHeight = 24;
            // 
            // m_pnlQueueCenterRight
            // 
            resources.ApplyResources(this.m_pnlQueueCenterRight, "m_pnlQueueCenterRight");
            this.m_pnlQueueCenterRight.Name = "m_pnlQueueCenterRight";
            // 
            // m_pnlQueueCenterLeft
            // 
            resources.ApplyResources(this.m_pnlQueueCenterLeft, "m_pnlQueueCenterLeft");
            this.m_pnlQueueCenterLeft.Name = "m_pnlQueueCenterLeft";
            // 
            // m_pnlQueueBottom
            // 
            this.m_pnlQueueBottom.Controls.Add(this.m_pnlQueueBottomCenter);
            this.m_pnlQueueBottom.Controls.Add(this.m_pnlQueueBottomRight);
            this.m_pnlQueueBottom.Controls.Add(this.m_pnlQueueBottomLeft);
            resources.ApplyResources(this.m_pnlQueueBottom, "m_pnlQueueBottom");
            this.m_pnlQueueBottom.Name = "m_pnlQueueBottom";
            // 
            // m_pnlQueueBottomCenter
            // 
            resources.ApplyResources(this.m_pnlQueueBottomCenter, "m_pnlQueueBottomCenter");
            this.m_pnlQueueBottomCenter.Controls.Add(this.m_btnAnswer);
            this.m_pnlQueueBottomCenter.Name = "m_pnlQueueBottomCenter";
            // 
            // m_btnAnswer
            // 
            this.m_btnAnswer.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_btnAnswer, "m_btnAnswer");
            this.m_btnAnswer.FlatAppearance.BorderSize = 0;
            this.m_btnAnswer.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.m_btnAnswer.Name = "m_btnAnswer";
            this.m_oToolTip.SetToolTip(this.m_btnAnswer, resources.GetString("m_btnAnswer.ToolTip"));
            this.m_btnAnswer.UseVisualStyleBackColor = false;
            this.m_btnAnswer.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnAnswer.Click += new System.EventHandler(this.m_btnAnswer_Click);
            this.m_btnAnswer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnAnswer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnAnswer.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_pnlQueueBottomRight
            // 
            resources.ApplyResources(this.m_pnlQueueBottomRight, "m_pnlQueueBottomRight");
            this.m_pnlQueueBottomRight.Name = "m_pnlQueueBottomRight";
            // 
            // m_pnlQueueBottomLeft
            // 
            resources.ApplyResources(this.m_pnlQueueBottomLeft, "m_pnlQueueBottomLeft");
            this.m_pnlQueueBottomLeft.Name = "m_pnlQueueBottomLeft";
            // 
            // m_pnlQueueTop
            // 
            this.m_pnlQueueTop.Controls.Add(this.m_pnlQueueTopCenter);
            this.m_pnlQueueTop.Controls.Add(this.m_pnlQueueTopRight);
            this.m_pnlQueueTop.Controls.Add(this.m_pnlQueueTopLeft);
            resources.ApplyResources(this.m_pnlQueueTop, "m_pnlQueueTop");
            this.m_pnlQueueTop.Name = "m_pnlQueueTop";
            // 
            // m_pnlQueueTopCenter
            // 
            this.m_pnlQueueTopCenter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(229)))));
            resources.ApplyResources(this.m_pnlQueueTopCenter, "m_pnlQueueTopCenter");
            this.m_pnlQueueTopCenter.Controls.Add(this.m_cbQueueCallType);
            this.m_pnlQueueTopCenter.Name = "m_pnlQueueTopCenter";
            // 
            // m_cbQueueCallType
            // 
            resources.ApplyResources(this.m_cbQueueCallType, "m_cbQueueCallType");
            this.m_cbQueueCallType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_cbQueueCallType.ImageList = this.m_ImgListQueueType;
            this.m_cbQueueCallType.Indent = 0;
            this.m_cbQueueCallType.Items.AddRange(new ImageComboBox.ImageComboBoxItem[] {
            ((ImageComboBox.ImageComboBoxItem)(resources.GetObject("m_cbQueueCallType.Items"))),
            ((ImageComboBox.ImageComboBoxItem)(resources.GetObject("m_cbQueueCallType.Items1"))),
            ((ImageComboBox.ImageComboBoxItem)(resources.GetObject("m_cbQueueCallType.Items2")))});
            this.m_cbQueueCallType.Name = "m_cbQueueCallType";
            this.m_oToolTip.SetToolTip(this.m_cbQueueCallType, resources.GetString("m_cbQueueCallType.ToolTip"));
            this.m_cbQueueCallType.SelectedIndexChanged += new System.EventHandler(this.m_cbQueueCallType_SelectedIndexChanged);
            // 
            // m_ImgListQueueType
            // 
            this.m_ImgListQueueType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgListQueueType.ImageStream")));
            this.m_ImgListQueueType.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgListQueueType.Images.SetKeyName(0, "QueueType-All.bmp");
            this.m_ImgListQueueType.Images.SetKeyName(1, "QueueType-Internal.bmp");
            this.m_ImgListQueueType.Images.SetKeyName(2, "QueueType-External.bmp");
            // 
            // m_pnlQueueTopRight
            // 
            resources.ApplyResources(this.m_pnlQueueTopRight, "m_pnlQueueTopRight");
            this.m_pnlQueueTopRight.Name = "m_pnlQueueTopRight";
            // 
            // m_pnlQueueTopLeft
            // 
            resources.ApplyResources(this.m_pnlQueueTopLeft, "m_pnlQueueTopLeft");
            this.m_pnlQueueTopLeft.Name = "m_pnlQueueTopLeft";
            // 
            // m_pnlPhoneCenter
            // 
            this.m_pnlPhoneCenter.Controls.Add(this.m_pnlTerminal);
            this.m_pnlPhoneCenter.Controls.Add(this.m_pnlPhoneCenterRight);
            this.m_pnlPhoneCenter.Controls.Add(this.m_pnlPhoneCenterLeft);
            resources.ApplyResources(this.m_pnlPhoneCenter, "m_pnlPhoneCenter");
            this.m_pnlPhoneCenter.Name = "m_pnlPhoneCenter";
            // 
            // m_pnlTerminal
            // 
            this.m_pnlTerminal.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_pnlTerminal, "m_pnlTerminal");
            this.m_pnlTerminal.Controls.Add(this.m_lbDialList);
            this.m_pnlTerminal.Controls.Add(this.m_pbTerminalStatus);
            this.m_pnlTerminal.Controls.Add(this.m_tvCallList);
            this.m_pnlTerminal.Controls.Add(this.m_pbxNotification);
            this.m_pnlTerminal.Controls.Add(this.m_pbAudienceCount);
            this.m_pnlTerminal.Controls.Add(this.m_lblNotify);
            this.m_pnlTerminal.Controls.Add(this.m_pbAudioPartyCount);
            this.m_pnlTerminal.Controls.Add(this.m_pbAudioMute);
            this.m_pnlTerminal.Controls.Add(this.m_lbCallTime);
            this.m_pnlTerminal.Controls.Add(this.m_pbVideoMute);
            this.m_pnlTerminal.Controls.Add(this.m_pbAudience);
            this.m_pnlTerminal.Controls.Add(this.m_pbFloor);
            this.m_pnlTerminal.Name = "m_pnlTerminal";
            // 
            // m_lbDialList
            // 
            this.m_lbDialList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_lbDialList, "m_lbDialList");
            this.m_lbDialList.Name = "m_lbDialList";
            this.m_lbDialList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_lbDialList_MouseDown);
            // 
            // m_pbTerminalStatus
            // 
            this.m_pbTerminalStatus.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_pbTerminalStatus, "m_pbTerminalStatus");
            this.m_pbTerminalStatus.Name = "m_pbTerminalStatus";
            this.m_pbTerminalStatus.TabStop = false;
            // 
            // m_tvCallList
            // 
            this.m_tvCallList.AllowMultiCheck = false;
            this.m_tvCallList.AllowNoSelNode = false;
            this.m_tvCallList.AllowRubberbandSelect = false;
            resources.ApplyResources(this.m_tvCallList, "m_tvCallList");
            this.m_tvCallList.BackColor = System.Drawing.Color.Transparent;
            this.m_tvCallList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_tvCallList.CheckedNodes = ((System.Collections.Hashtable)(resources.GetObject("m_tvCallList.CheckedNodes")));
            this.m_tvCallList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_tvCallList.ImageList = this.m_ImgListCallStatus;
            this.m_tvCallList.MultiSelect = MWCommon.TreeViewMultiSelect.NoMulti;
            this.m_tvCallList.Name = "m_tvCallList";
            this.m_tvCallList.Scrollable = false;
            this.m_tvCallList.SelNodes = ((System.Collections.Hashtable)(resources.GetObject("m_tvCallList.SelNodes")));
            this.m_tvCallList.ShowLines = false;
            this.m_tvCallList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_tvCallList_AfterSelect);
            this.m_tvCallList.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_tvCallList_ItemDrag);
            this.m_tvCallList.DragOver += new System.Windows.Forms.DragEventHandler(this.m_tvCallList_DragOver);
            // 
            // m_ImgListCallStatus
            // 
            this.m_ImgListCallStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgListCallStatus.ImageStream")));
            this.m_ImgListCallStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgListCallStatus.Images.SetKeyName(0, "On Hook.bmp");
            this.m_ImgListCallStatus.Images.SetKeyName(1, "Off Hook.bmp");
            this.m_ImgListCallStatus.Images.SetKeyName(2, "Call Out.bmp");
            this.m_ImgListCallStatus.Images.SetKeyName(3, "Call In.bmp");
            this.m_ImgListCallStatus.Images.SetKeyName(4, "Talk.bmp");
            this.m_ImgListCallStatus.Images.SetKeyName(5, "Hold.bmp");
            this.m_ImgListCallStatus.Images.SetKeyName(6, "Talk.bmp");
            this.m_ImgListCallStatus.Images.SetKeyName(7, "Hold.bmp");
            this.m_ImgListCallStatus.Images.SetKeyName(8, "Call waiting.bmp");
            this.m_ImgListCallStatus.Images.SetKeyName(9, "Talk.bmp");
            this.m_ImgListCallStatus.Images.SetKeyName(10, "Call Park.bmp");
            this.m_ImgListCallStatus.Images.SetKeyName(11, "Call Out.bmp");
            this.m_ImgListCallStatus.Images.SetKeyName(12, "Calling.bmp");
            this.m_ImgListCallStatus.Images.SetKeyName(13, "");
            this.m_ImgListCallStatus.Images.SetKeyName(14, "On Hook.bmp");
            this.m_ImgListCallStatus.Images.SetKeyName(15, "");
            this.m_ImgListCallStatus.Images.SetKeyName(16, "Hold.bmp");
            this.m_ImgListCallStatus.Images.SetKeyName(17, "");
            // 
            // m_pbxNotification
            // 
            resources.ApplyResources(this.m_pbxNotification, "m_pbxNotification");
            this.m_pbxNotification.Name = "m_pbxNotification";
            this.m_pbxNotification.TabStop = false;
            // 
            // m_pbAudienceCount
            // 
            resources.ApplyResources(this.m_pbAudienceCount, "m_pbAudienceCount");
            this.m_pbAudienceCount.Name = "m_pbAudienceCount";
            this.m_pbAudienceCount.TabStop = false;
            // 
            // m_lblNotify
            // 
            resources.ApplyResources(this.m_lblNotify, "m_lblNotify");
            this.m_lblNotify.BackColor = System.Drawing.Color.Transparent;
            this.m_lblNotify.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_lblNotify.Name = "m_lblNotify";
            // 
            // m_pbAudioPartyCount
            // 
            resources.ApplyResources(this.m_pbAudioPartyCount, "m_pbAudioPartyCount");
            this.m_pbAudioPartyCount.Name = "m_pbAudioPartyCount";
            this.m_pbAudioPartyCount.TabStop = false;
            // 
            // m_pbAudioMute
            // 
            resources.ApplyResources(this.m_pbAudioMute, "m_pbAudioMute");
            this.m_pbAudioMute.Name = "m_pbAudioMute";
            this.m_pbAudioMute.TabStop = false;
            // 
            // m_lbCallTime
            // 
            resources.ApplyResources(this.m_lbCallTime, "m_lbCallTime");
            this.m_lbCallTime.BackColor = System.Drawing.Color.Transparent;
            this.m_lbCallTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_lbCallTime.Name = "m_lbCallTime";
            // 
            // m_pbVideoMute
            // 
            resources.ApplyResources(this.m_pbVideoMute, "m_pbVideoMute");
            this.m_pbVideoMute.Name = "m_pbVideoMute";
            this.m_pbVideoMute.TabStop = false;
            // 
            // m_pbAudience
            // 
            resources.ApplyResources(this.m_pbAudience, "m_pbAudience");
            this.m_pbAudience.Name = "m_pbAudience";
            this.m_pbAudience.TabStop = false;
            // 
            // m_pbFloor
            // 
            resources.ApplyResources(this.m_pbFloor, "m_pbFloor");
            this.m_pbFloor.Name = "m_pbFloor";
            this.m_pbFloor.TabStop = false;
            // 
            // m_pnlPhoneCenterRight
            // 
            resources.ApplyResources(this.m_pnlPhoneCenterRight, "m_pnlPhoneCenterRight");
            this.m_pnlPhoneCenterRight.Name = "m_pnlPhoneCenterRight";
            // 
            // m_pnlPhoneCenterLeft
            // 
            resources.ApplyResources(this.m_pnlPhoneCenterLeft, "m_pnlPhoneCenterLeft");
            this.m_pnlPhoneCenterLeft.Name = "m_pnlPhoneCenterLeft";
            // 
            // m_pnlPhoneBottom
            // 
            this.m_pnlPhoneBottom.Controls.Add(this.m_pnlPhoneBottomCenter);
            this.m_pnlPhoneBottom.Controls.Add(this.m_pnlPhoneBottomRight);
            this.m_pnlPhoneBottom.Controls.Add(this.m_pnlPhoneBottomLeft);
            resources.ApplyResources(this.m_pnlPhoneBottom, "m_pnlPhoneBottom");
            this.m_pnlPhoneBottom.Name = "m_pnlPhoneBottom";
            // 
            // m_pnlPhoneBottomCenter
            // 
            resources.ApplyResources(this.m_pnlPhoneBottomCenter, "m_pnlPhoneBottomCenter");
            this.m_pnlPhoneBottomCenter.Controls.Add(this.m_pbPhone);
            this.m_pnlPhoneBottomCenter.Controls.Add(this.m_tbNumber);
            this.m_pnlPhoneBottomCenter.Controls.Add(this.m_btnDialList);
            this.m_pnlPhoneBottomCenter.Name = "m_pnlPhoneBottomCenter";
            // 
            // m_pbPhone
            // 
            resources.ApplyResources(this.m_pbPhone, "m_pbPhone");
            this.m_pbPhone.Name = "m_pbPhone";
            this.m_pbPhone.TabStop = false;
            // 
            // m_tbNumber
            // 
            resources.ApplyResources(this.m_tbNumber, "m_tbNumber");
            this.m_tbNumber.BackColor = System.Drawing.Color.White;
            this.m_tbNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_tbNumber.Name = "m_tbNumber";
            // 
            // m_btnDialList
            // 
            resources.ApplyResources(this.m_btnDialList, "m_btnDialList");
            this.m_btnDialList.BackColor = System.Drawing.Color.Transparent;
            this.m_btnDialList.ForeColor = System.Drawing.Color.Transparent;
            this.m_btnDialList.Name = "m_btnDialList";
            this.m_btnDialList.UseVisualStyleBackColor = true;
            this.m_btnDialList.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnDialList.Click += new System.EventHandler(this.m_btnDialList_Click);
            this.m_btnDialList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnDialList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnDialList.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_pnlPhoneBottomRight
            // 
            resources.ApplyResources(this.m_pnlPhoneBottomRight, "m_pnlPhoneBottomRight");
            this.m_pnlPhoneBottomRight.Controls.Add(this.m_btnDial);
            this.m_pnlPhoneBottomRight.Name = "m_pnlPhoneBottomRight";
            // 
            // m_btnDial
            // 
            this.m_btnDial.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_btnDial, "m_btnDial");
            this.m_btnDial.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_btnDial.Name = "m_btnDial";
            this.m_btnDial.UseVisualStyleBackColor = false;
            this.m_btnDial.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnDial.Click += new System.EventHandler(this.m_btnDial_Click);
            this.m_btnDial.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnDial.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnDial.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_pnlPhoneBottomLeft
            // 
            resources.ApplyResources(this.m_pnlPhoneBottomLeft, "m_pnlPhoneBottomLeft");
            this.m_pnlPhoneBottomLeft.Name = "m_pnlPhoneBottomLeft";
            // 
            // m_pnlPhoneTop
            // 
            this.m_pnlPhoneTop.Controls.Add(this.m_pnlPhoneTopCenter);
            this.m_pnlPhoneTop.Controls.Add(this.m_pnlPhoneTopRight);
            this.m_pnlPhoneTop.Controls.Add(this.m_pnlPhoneTopLeft);
            resources.ApplyResources(this.m_pnlPhoneTop, "m_pnlPhoneTop");
            this.m_pnlPhoneTop.Name = "m_pnlPhoneTop";
            // 
            // m_pnlPhoneTopCenter
            // 
            resources.ApplyResources(this.m_pnlPhoneTopCenter, "m_pnlPhoneTopCenter");
            this.m_pnlPhoneTopCenter.Controls.Add(this.m_btnSelectAddress);
            this.m_pnlPhoneTopCenter.Controls.Add(this.m_lbTerminalName);
            this.m_pnlPhoneTopCenter.Controls.Add(this.m_btnSelectTerminanl);
            this.m_pnlPhoneTopCenter.Controls.Add(this.m_lblAddress);
            this.m_pnlPhoneTopCenter.Name = "m_pnlPhoneTopCenter";
            // 
            // m_btnSelectAddress
            // 
            resources.ApplyResources(this.m_btnSelectAddress, "m_btnSelectAddress");
            this.m_btnSelectAddress.Name = "m_btnSelectAddress";
            this.m_btnSelectAddress.UseVisualStyleBackColor = true;
            this.m_btnSelectAddress.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnSelectAddress.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnSelectAddress.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnSelectAddress.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_lbTerminalName
            // 
            resources.ApplyResources(this.m_lbTerminalName, "m_lbTerminalName");
            this.m_lbTerminalName.ForeColor = System.Drawing.Color.Black;
            this.m_lbTerminalName.Name = "m_lbTerminalName";
            // 
            // m_btnSelectTerminanl
            // 
            resources.ApplyResources(this.m_btnSelectTerminanl, "m_btnSelectTerminanl");
            this.m_btnSelectTerminanl.Name = "m_btnSelectTerminanl";
            this.m_btnSelectTerminanl.UseVisualStyleBackColor = true;
            this.m_btnSelectTerminanl.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnSelectTerminanl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnSelectTerminanl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnSelectTerminanl.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_lblAddress
            // 
            resources.ApplyResources(this.m_lblAddress, "m_lblAddress");
            this.m_lblAddress.ForeColor = System.Drawing.Color.Black;
            this.m_lblAddress.Name = "m_lblAddress";
            // 
            // m_pnlPhoneTopRight
            // 
            resources.ApplyResources(this.m_pnlPhoneTopRight, "m_pnlPhoneTopRight");
            this.m_pnlPhoneTopRight.Name = "m_pnlPhoneTopRight";
            // 
            // m_pnlPhoneTopLeft
            // 
            resources.ApplyResources(this.m_pnlPhoneTopLeft, "m_pnlPhoneTopLeft");
            this.m_pnlPhoneTopLeft.Name = "m_pnlPhoneTopLeft";
            // 
            // m_spltctnSearch
            // 
            resources.ApplyResources(this.m_spltctnSearch, "m_spltctnSearch");
            this.m_spltctnSearch.Name = "m_spltctnSearch";
            // 
            // m_spltctnSearch.Panel1
            // 
            this.m_spltctnSearch.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(229)))));
            this.m_spltctnSearch.Panel1.Controls.Add(this.m_spltctnList);
            // 
            // m_spltctnSearch.Panel2
            // 
            this.m_spltctnSearch.Panel2.Controls.Add(this.m_pnlSearch);
            // 
            // m_spltctnList
            // 
            resources.ApplyResources(this.m_spltctnList, "m_spltctnList");
            this.m_spltctnList.Name = "m_spltctnList";
            // 
            // m_spltctnList.Panel1
            // 
            this.m_spltctnList.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(229)))));
            this.m_spltctnList.Panel1.Controls.Add(this.m_pnlFavorite);
            // 
            // m_spltctnList.Panel2
            // 
            this.m_spltctnList.Panel2.Controls.Add(this.m_spltctnPark);
            // 
            // m_pnlFavorite
            // 
            this.m_pnlFavorite.Controls.Add(this.m_pnlFavoriteBottom);
            this.m_pnlFavorite.Controls.Add(this.m_pnlFavoriteTop);
            resources.ApplyResources(this.m_pnlFavorite, "m_pnlFavorite");
            this.m_pnlFavorite.Name = "m_pnlFavorite";
            // 
            // m_pnlFavoriteBottom
            // 
            this.m_pnlFavoriteBottom.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlFavoriteBottom.Controls.Add(this.m_oTableFavorite);
            resources.ApplyResources(this.m_pnlFavoriteBottom, "m_pnlFavoriteBottom");
            this.m_pnlFavoriteBottom.Name = "m_pnlFavoriteBottom";
            // 
            // m_oTableFavorite
            // 
            this.m_oTableFavorite.AllowDrop = true;
            this.m_oTableFavorite.BorderColor = System.Drawing.Color.Black;
            this.m_oTableFavorite.ColumnModel = this.m_oColumnModelFavorite;
            this.m_oTableFavorite.CustomEditKey = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.F17) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.m_oTableFavorite.DataMember = null;
            this.m_oTableFavorite.DataSourceColumnBinder = dataSourceColumnBinder2;
            resources.ApplyResources(this.m_oTableFavorite, "m_oTableFavorite");
            this.m_oTableFavorite.EditStartAction = XPTable.Editors.EditStartAction.Click;
            this.m_oTableFavorite.FullRowSelect = true;
            this.m_oTableFavorite.GridLines = XPTable.Models.GridLines.Both;
            this.m_oTableFavorite.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.m_oTableFavorite.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_oTableFavorite.Name = "m_oTableFavorite";
            this.m_oTableFavorite.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(107)))), ((int)(((byte)(189)))));
            this.m_oTableFavorite.SelectionForeColor = System.Drawing.Color.White;
            this.m_oTableFavorite.ShowSelectionRectangle = false;
            this.m_oTableFavorite.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.m_oTableFavorite.TableModel = this.m_oTableModelFavorite;
            this.m_oTableFavorite.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.m_oTableFavorite.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(107)))), ((int)(((byte)(189)))));
            this.m_oTableFavorite.UnfocusedSelectionForeColor = System.Drawing.Color.White;
            this.m_oTableFavorite.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_oTableFavorite_MouseDown);
            this.m_oTableFavorite.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_oTableFavorite_DragDrop);
            this.m_oTableFavorite.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.m_oTableFavorite_SelectionChanged);
            this.m_oTableFavorite.SizeChanged += new System.EventHandler(this.m_oTableFavorite_SizeChanged);
            this.m_oTableFavorite.CellMouseDown += new XPTable.Events.CellMouseEventHandler(this.m_oTableFavorite_CellMouseDown);
            this.m_oTableFavorite.DragOver += new System.Windows.Forms.DragEventHandler(this.m_oTableFavorite_DragOver);
            // 
            // m_oColumnModelFavorite
            // 
            this.m_oColumnModelFavorite.Columns.AddRange(new XPTable.Models.Column[] {
            this.m_tcFavoriteName});
            this.m_oColumnModelFavorite.HeaderHeight = 17;
            // 
            // m_tcFavoriteName
            // 
            resources.ApplyResources(this.m_tcFavoriteName, "m_tcFavoriteName");
            // 
            // m_oTableModelFavorite
            // 
            this.m_oTableModelFavorite.RowHeight = 24;
            // 
            // m_pnlFavoriteTop
            // 
            this.m_pnlFavoriteTop.Controls.Add(this.m_pnlFavoriteTopCenter);
            this.m_pnlFavoriteTop.Controls.Add(this.m_pnlFavoriteTopRight);
            this.m_pnlFavoriteTop.Controls.Add(this.m_pnlFavoriteTopLeft);
            resources.ApplyResources(this.m_pnlFavoriteTop, "m_pnlFavoriteTop");
            this.m_pnlFavoriteTop.Name = "m_pnlFavoriteTop";
            // 
            // m_pnlFavoriteTopCenter
            // 
            resources.ApplyResources(this.m_pnlFavoriteTopCenter, "m_pnlFavoriteTopCenter");
            this.m_pnlFavoriteTopCenter.Name = "m_pnlFavoriteTopCenter";
            // 
            // m_pnlFavoriteTopRight
            // 
            resources.ApplyResources(this.m_pnlFavoriteTopRight, "m_pnlFavoriteTopRight");
            this.m_pnlFavoriteTopRight.Name = "m_pnlFavoriteTopRight";
            // 
            // m_pnlFavoriteTopLeft
            // 
            resources.ApplyResources(this.m_pnlFavoriteTopLeft, "m_pnlFavoriteTopLeft");
            this.m_pnlFavoriteTopLeft.Controls.Add(this.m_lblParkFavoriteName);
            this.m_pnlFavoriteTopLeft.Name = "m_pnlFavoriteTopLeft";
            // 
            // m_lblParkFavoriteName
            // 
            this.m_lblParkFavoriteName.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_lblParkFavoriteName, "m_lblParkFavoriteName");
            this.m_lblParkFavoriteName.ForeColor = System.Drawing.Color.Black;
            this.m_lblParkFavoriteName.Name = "m_lblParkFavoriteName";
            // 
            // m_spltctnPark
            // 
            resources.ApplyResources(this.m_spltctnPark, "m_spltctnPark");
            this.m_spltctnPark.Name = "m_spltctnPark";
            // 
            // m_spltctnPark.Panel1
            // 
            this.m_spltctnPark.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(223)))), ((int)(((byte)(229)))));
            this.m_spltctnPark.Panel1.Controls.Add(this.m_pnlParkGroup);
            // 
            // m_spltctnPark.Panel2
            // 
            this.m_spltctnPark.Panel2.Controls.Add(this.m_pnlParkCall);
            // 
            // m_pnlParkGroup
            // 
            this.m_pnlParkGroup.Controls.Add(this.m_pnlParkGroupBottom);
            this.m_pnlParkGroup.Controls.Add(this.m_pnlParkGroupTop);
            resources.ApplyResources(this.m_pnlParkGroup, "m_pnlParkGroup");
            this.m_pnlParkGroup.Name = "m_pnlParkGroup";
            // 
            // m_pnlParkGroupBottom
            // 
            this.m_pnlParkGroupBottom.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlParkGroupBottom.Controls.Add(this.m_oTableParkGroup);
            resources.ApplyResources(this.m_pnlParkGroupBottom, "m_pnlParkGroupBottom");
            this.m_pnlParkGroupBottom.Name = "m_pnlParkGroupBottom";
            // 
            // m_oTableParkGroup
            // 
            this.m_oTableParkGroup.AllowDrop = true;
            this.m_oTableParkGroup.BorderColor = System.Drawing.Color.Black;
            this.m_oTableParkGroup.ColumnModel = this.m_oColumnModelParkGroup;
            this.m_oTableParkGroup.CustomEditKey = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.F17) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.m_oTableParkGroup.DataMember = null;
            this.m_oTableParkGroup.DataSourceColumnBinder = dataSourceColumnBinder3;
            resources.ApplyResources(this.m_oTableParkGroup, "m_oTableParkGroup");
            this.m_oTableParkGroup.EditStartAction = XPTable.Editors.EditStartAction.Click;
            this.m_oTableParkGroup.FullRowSelect = true;
            this.m_oTableParkGroup.GridLines = XPTable.Models.GridLines.Both;
            this.m_oTableParkGroup.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.m_oTableParkGroup.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_oTableParkGroup.Name = "m_oTableParkGroup";
            this.m_oTableParkGroup.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(107)))), ((int)(((byte)(189)))));
            this.m_oTableParkGroup.SelectionForeColor = System.Drawing.Color.White;
            this.m_oTableParkGroup.ShowSelectionRectangle = false;
            this.m_oTableParkGroup.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.m_oTableParkGroup.TableModel = this.m_oTableModelParkGroup;
            this.m_oTableParkGroup.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.m_oTableParkGroup.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(107)))), ((int)(((byte)(189)))));
            this.m_oTableParkGroup.UnfocusedSelectionForeColor = System.Drawing.Color.White;
            this.m_oTableParkGroup.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_oTableParkGroup_DragDrop);
            this.m_oTableParkGroup.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.m_oTableParkGroup_SelectionChanged);
            this.m_oTableParkGroup.SizeChanged += new System.EventHandler(this.m_oTableParkGroup_SizeChanged);
            this.m_oTableParkGroup.CellMouseDown += new XPTable.Events.CellMouseEventHandler(this.m_oTableParkGroup_CellMouseDown);
            this.m_oTableParkGroup.DragOver += new System.Windows.Forms.DragEventHandler(this.m_oTableParkGroup_DragOver);
            // 
            // m_oColumnModelParkGroup
            // 
            this.m_oColumnModelParkGroup.Columns.AddRange(new XPTable.Models.Column[] {
            this.m_tcParkGroupName,
            this.m_tcParkGroupCount});
            this.m_oColumnModelParkGroup.HeaderHeight = 17;
            // 
            // m_tcParkGroupName
            // 
            resources.ApplyResources(this.m_tcParkGroupName, "m_tcParkGroupName");
            // 
            // m_tcParkGroupCount
            // 
            resources.ApplyResources(this.m_tcParkGroupCount, "m_tcParkGroupCount");
            // 
            // m_oTableModelParkGroup
            // 
            this.m_oTableModelParkGroup.RowHeight = 26;
            // 
            // m_pnlParkGroupTop
            // 
            this.m_pnlParkGroupTop.Controls.Add(this.m_pnlParkGroupTopCenter);
            this.m_pnlParkGroupTop.Controls.Add(this.m_pnlParkGroupTopRight);
            this.m_pnlParkGroupTop.Controls.Add(this.m_pnlParkGroupTopLeft);
            resources.ApplyResources(this.m_pnlParkGroupTop, "m_pnlParkGroupTop");
            this.m_pnlParkGroupTop.Name = "m_pnlParkGroupTop";
            // 
            // m_pnlParkGroupTopCenter
            // 
            resources.ApplyResources(this.m_pnlParkGroupTopCenter, "m_pnlParkGroupTopCenter");
            this.m_pnlParkGroupTopCenter.Name = "m_pnlParkGroupTopCenter";
            // 
            // m_pnlParkGroupTopRight
            // 
            resources.ApplyResources(this.m_pnlParkGroupTopRight, "m_pnlParkGroupTopRight");
            this.m_pnlParkGroupTopRight.Name = "m_pnlParkGroupTopRight";
            // 
            // m_pnlParkGroupTopLeft
            // 
            resources.ApplyResources(this.m_pnlParkGroupTopLeft, "m_pnlParkGroupTopLeft");
            this.m_pnlParkGroupTopLeft.Controls.Add(this.m_lblParkGroupListName);
            this.m_pnlParkGroupTopLeft.Name = "m_pnlParkGroupTopLeft";
            // 
            // m_lblParkGroupListName
            // 
            this.m_lblParkGroupListName.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_lblParkGroupListName, "m_lblParkGroupListName");
            this.m_lblParkGroupListName.ForeColor = System.Drawing.Color.Black;
            this.m_lblParkGroupListName.Name = "m_lblParkGroupListName";
            // 
            // m_pnlParkCall
            // 
            this.m_pnlParkCall.Controls.Add(this.m_pnlParkCallBottom);
            this.m_pnlParkCall.Controls.Add(this.m_pnlParkCallTop);
            resources.ApplyResources(this.m_pnlParkCall, "m_pnlParkCall");
            this.m_pnlParkCall.Name = "m_pnlParkCall";
            // 
            // m_pnlParkCallBottom
            // 
            this.m_pnlParkCallBottom.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlParkCallBottom.Controls.Add(this.m_oTableParkCall);
            resources.ApplyResources(this.m_pnlParkCallBottom, "m_pnlParkCallBottom");
            this.m_pnlParkCallBottom.Name = "m_pnlParkCallBottom";
            // 
            // m_oTableParkCall
            // 
            this.m_oTableParkCall.BorderColor = System.Drawing.Color.Black;
            this.m_oTableParkCall.ColumnModel = this.m_oColumnModelParkCall;
            this.m_oTableParkCall.CustomEditKey = ((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.F17) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.m_oTableParkCall.DataMember = null;
            this.m_oTableParkCall.DataSourceColumnBinder = dataSourceColumnBinder4;
            resources.ApplyResources(this.m_oTableParkCall, "m_oTableParkCall");
            this.m_oTableParkCall.EditStartAction = XPTable.Editors.EditStartAction.Click;
            this.m_oTableParkCall.FullRowSelect = true;
            this.m_oTableParkCall.GridLines = XPTable.Models.GridLines.Both;
            this.m_oTableParkCall.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.m_oTableParkCall.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_oTableParkCall.Name = "m_oTableParkCall";
            this.m_oTableParkCall.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(107)))), ((int)(((byte)(189)))));
            this.m_oTableParkCall.SelectionForeColor = System.Drawing.Color.White;
            this.m_oTableParkCall.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.m_oTableParkCall.TableModel = this.m_oTableModelParkCall;
            this.m_oTableParkCall.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.m_oTableParkCall.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(107)))), ((int)(((byte)(189)))));
            this.m_oTableParkCall.UnfocusedSelectionForeColor = System.Drawing.Color.White;
            this.m_oTableParkCall.CellMouseEnter += new XPTable.Events.CellMouseEventHandler(this.m_oTableParkCall_CellMouseEnter);
            this.m_oTableParkCall.CellDoubleClick += new XPTable.Events.CellMouseEventHandler(this.m_oTableParkCall_CellDoubleClick);
            this.m_oTableParkCall.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.m_oTableParkCall_SelectionChanged);
            this.m_oTableParkCall.SizeChanged += new System.EventHandler(this.m_oTableParkCall_SizeChanged);
            this.m_oTableParkCall.CellMouseDown += new XPTable.Events.CellMouseEventHandler(this.m_oTableParkCall_CellMouseDown);
            // 
            // m_oColumnModelParkCall
            // 
            this.m_oColumnModelParkCall.Columns.AddRange(new XPTable.Models.Column[] {
            this.m_tcParkCallName,
            this.m_tcParkCallNumber,
            this.m_tcParkCallTime});
            this.m_oColumnModelParkCall.HeaderHeight = 17;
            // 
            // m_tcParkCallName
            // 
            resources.ApplyResources(this.m_tcParkCallName, "m_tcParkCallName");
            // 
            // m_tcParkCallNumber
            // 
            resources.ApplyResources(this.m_tcParkCallNumber, "m_tcParkCallNumber");
            // 
            // m_tcParkCallTime
            // 
            resources.ApplyResources(this.m_tcParkCallTime, "m_tcParkCallTime");
            // 
            // m_oTableModelParkCall
            // 
            this.m_oTableModelParkCall.RowHeight = 24;
            // 
            // m_pnlParkCallTop
            // 
            this.m_pnlParkCallTop.Controls.Add(this.m_pnlParkCallTopCenter);
            this.m_pnlParkCallTop.Controls.Add(this.m_pnlParkCallTopRight);
            this.m_pnlParkCallTop.Controls.Add(this.m_pnlParkCallTopLeft);
            resources.ApplyResources(this.m_pnlParkCallTop, "m_pnlParkCallTop");
            this.m_pnlParkCallTop.Name = "m_pnlParkCallTop";
            // 
            // m_pnlParkCallTopCenter
            // 
            resources.ApplyResources(this.m_pnlParkCallTopCenter, "m_pnlParkCallTopCenter");
            this.m_pnlParkCallTopCenter.Name = "m_pnlParkCallTopCenter";
            // 
            // m_pnlParkCallTopRight
            // 
            resources.ApplyResources(this.m_pnlParkCallTopRight, "m_pnlParkCallTopRight");
            this.m_pnlParkCallTopRight.Name = "m_pnlParkCallTopRight";
            // 
            // m_pnlParkCallTopLeft
            // 
            resources.ApplyResources(this.m_pnlParkCallTopLeft, "m_pnlParkCallTopLeft");
            this.m_pnlParkCallTopLeft.Controls.Add(this.m_lblParkGroupName);
            this.m_pnlParkCallTopLeft.Name = "m_pnlParkCallTopLeft";
            // 
            // m_lblParkGroupName
            // 
            this.m_lblParkGroupName.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_lblParkGroupName, "m_lblParkGroupName");
            this.m_lblParkGroupName.ForeColor = System.Drawing.Color.Black;
            this.m_lblParkGroupName.Name = "m_lblParkGroupName";
            // 
            // m_pnlSearch
            // 
            this.m_pnlSearch.Controls.Add(this.m_pnlSearchBottom);
            this.m_pnlSearch.Controls.Add(this.m_pnlSearchTop);
            resources.ApplyResources(this.m_pnlSearch, "m_pnlSearch");
            this.m_pnlSearch.Name = "m_pnlSearch";
            // 
            // m_pnlSearchBottom
            // 
            this.m_pnlSearchBottom.Controls.Add(this.m_pnlSearchBottomTop);
            this.m_pnlSearchBottom.Controls.Add(this.m_pnlSearchBottomBottom);
            resources.ApplyResources(this.m_pnlSearchBottom, "m_pnlSearchBottom");
            this.m_pnlSearchBottom.Name = "m_pnlSearchBottom";
            // 
            // m_pnlSearchBottomTop
            // 
            this.m_pnlSearchBottomTop.Controls.Add(this.m_oTableSearch);
            resources.ApplyResources(this.m_pnlSearchBottomTop, "m_pnlSearchBottomTop");
            this.m_pnlSearchBottomTop.Name = "m_pnlSearchBottomTop";
            // 
            // m_oTableSearch
            // 
            this.m_oTableSearch.AllowDrop = true;
            this.m_oTableSearch.BorderColor = System.Drawing.Color.Black;
            this.m_oTableSearch.ColumnModel = this.m_oColumnModelSearch;
            this.m_oTableSearch.CustomEditKey = ((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.F17) 
            | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
            this.m_oTableSearch.DataMember = null;
            this.m_oTableSearch.DataSourceColumnBinder = dataSourceColumnBinder5;
            resources.ApplyResources(this.m_oTableSearch, "m_oTableSearch");
            this.m_oTableSearch.EditStartAction = XPTable.Editors.EditStartAction.Click;
            this.m_oTableSearch.FullRowSelect = true;
            this.m_oTableSearch.GridLines = XPTable.Models.GridLines.Both;
            this.m_oTableSearch.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.m_oTableSearch.HeaderFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_oTableSearch.Name = "m_oTableSearch";
            this.m_oTableSearch.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(107)))), ((int)(((byte)(189)))));
            this.m_oTableSearch.SelectionForeColor = System.Drawing.Color.White;
            this.m_oTableSearch.ShowSelectionRectangle = false;
            this.m_oTableSearch.SortedColumnBackColor = System.Drawing.Color.Transparent;
            this.m_oTableSearch.TableModel = this.m_oTableModelSearch;
            this.m_oTableSearch.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.m_oTableSearch.UnfocusedSelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(107)))), ((int)(((byte)(189)))));
            this.m_oTableSearch.UnfocusedSelectionForeColor = System.Drawing.Color.White;
            this.m_oTableSearch.EndSort += new XPTable.Events.ColumnEventHandler(this.m_oTableSearch_EndSort);
            this.m_oTableSearch.CellMouseEnter += new XPTable.Events.CellMouseEventHandler(this.m_oTableSearch_CellMouseEnter);
            this.m_oTableSearch.CellDoubleClick += new XPTable.Events.CellMouseEventHandler(this.m_oTableSearch_CellDoubleClick);
            this.m_oTableSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_oTableSearch_MouseDown);
            this.m_oTableSearch.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_oTableSearch_DragDrop);
            this.m_oTableSearch.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.m_oTableSearch_SelectionChanged);
            this.m_oTableSearch.CellMouseDown += new XPTable.Events.CellMouseEventHandler(this.m_oTableSearch_CellMouseDown);
            this.m_oTableSearch.DragOver += new System.Windows.Forms.DragEventHandler(this.m_oTableSearch_DragOver);
            // 
            // m_oColumnModelSearch
            // 
            this.m_oColumnModelSearch.Columns.AddRange(new XPTable.Models.Column[] {
            this.m_tcSearchStatus,
            this.m_tcSearchCall,
            this.m_tcSearchPhone,
            this.m_tcSearchNumber,
            this.m_tcSearchName,
            this.m_tcSearchFirstName,
            this.m_tcSearchLastName,
            this.m_tcSearchDepartment,
            this.m_tcSearchJobTitle,
            this.m_tcSearchOrganization});
            this.m_oColumnModelSearch.HeaderHeight = 17;
            // 
            // m_tcSearchStatus
            // 
            resources.ApplyResources(this.m_tcSearchStatus, "m_tcSearchStatus");
            this.m_tcSearchStatus.DrawText = false;
            this.m_tcSearchStatus.Resizable = false;
            this.m_tcSearchStatus.Sortable = false;
            // 
            // m_tcSearchCall
            // 
            resources.ApplyResources(this.m_tcSearchCall, "m_tcSearchCall");
            this.m_tcSearchCall.DrawText = false;
            this.m_tcSearchCall.Resizable = false;
            this.m_tcSearchCall.Sortable = false;
            // 
            // m_tcSearchPhone
            // 
            resources.ApplyResources(this.m_tcSearchPhone, "m_tcSearchPhone");
            this.m_tcSearchPhone.DrawText = false;
            this.m_tcSearchPhone.Resizable = false;
            this.m_tcSearchPhone.Sortable = false;
            // 
            // m_tcSearchNumber
            // 
            resources.ApplyResources(this.m_tcSearchNumber, "m_tcSearchNumber");
            // 
            // m_tcSearchName
            // 
            resources.ApplyResources(this.m_tcSearchName, "m_tcSearchName");
            this.m_tcSearchName.Visible = false;
            // 
            // m_tcSearchFirstName
            // 
            resources.ApplyResources(this.m_tcSearchFirstName, "m_tcSearchFirstName");
            // 
            // m_tcSearchLastName
            // 
            resources.ApplyResources(this.m_tcSearchLastName, "m_tcSearchLastName");
            // 
            // m_tcSearchDepartment
            // 
            resources.ApplyResources(this.m_tcSearchDepartment, "m_tcSearchDepartment");
            // 
            // m_tcSearchJobTitle
            // 
            resources.ApplyResources(this.m_tcSearchJobTitle, "m_tcSearchJobTitle");
            // 
            // m_tcSearchOrganization
            // 
            resources.ApplyResources(this.m_tcSearchOrganization, "m_tcSearchOrganization");
            // 
            // m_oTableModelSearch
            // 
            this.m_oTableModelSearch.RowHeight = 24;
            row1.ChildIndex = 0;
            row1.ExpandSubRows = true;
            row1.Height = 32;
            this.m_oTableModelSearch.Rows.AddRange(new XPTable.Models.Row[] {
            row1});
            // 
            // m_pnlSearchBottomBottom
            // 
            this.m_pnlSearchBottomBottom.Controls.Add(this.m_pnlSearchBottomBottomLeft);
            resources.ApplyResources(this.m_pnlSearchBottomBottom, "m_pnlSearchBottomBottom");
            this.m_pnlSearchBottomBottom.Name = "m_pnlSearchBottomBottom";
            // 
            // m_pnlSearchBottomBottomLeft
            // 
            resources.ApplyResources(this.m_pnlSearchBottomBottomLeft, "m_pnlSearchBottomBottomLeft");
            this.m_pnlSearchBottomBottomLeft.Name = "m_pnlSearchBottomBottomLeft";
            // 
            // m_pnlSearchTop
            // 
            this.m_pnlSearchTop.Controls.Add(this.m_pnlSearchTopCenter);
            this.m_pnlSearchTop.Controls.Add(this.m_pnlSearchTopLeft);
            resources.ApplyResources(this.m_pnlSearchTop, "m_pnlSearchTop");
            this.m_pnlSearchTop.Name = "m_pnlSearchTop";
            // 
            // m_pnlSearchTopCenter
            // 
            resources.ApplyResources(this.m_pnlSearchTopCenter, "m_pnlSearchTopCenter");
            this.m_pnlSearchTopCenter.Controls.Add(this.m_btnSearchTransfer);
            this.m_pnlSearchTopCenter.Controls.Add(this.m_btnSearchClear);
            this.m_pnlSearchTopCenter.Name = "m_pnlSearchTopCenter";
            // 
            // m_btnSearchTransfer
            // 
            this.m_btnSearchTransfer.BackColor = System.Drawing.Color.Transparent;
            this.m_btnSearchTransfer.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.m_btnSearchTransfer, "m_btnSearchTransfer");
            this.m_btnSearchTransfer.Name = "m_btnSearchTransfer";
            this.m_oToolTip.SetToolTip(this.m_btnSearchTransfer, resources.GetString("m_btnSearchTransfer.ToolTip"));
            this.m_btnSearchTransfer.UseVisualStyleBackColor = false;
            this.m_btnSearchTransfer.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnSearchTransfer.Click += new System.EventHandler(this.m_btnSearchTransfer_Click);
            this.m_btnSearchTransfer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnSearchTransfer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnSearchTransfer.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_btnSearchClear
            // 
            this.m_btnSearchClear.BackColor = System.Drawing.Color.Transparent;
            this.m_btnSearchClear.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.m_btnSearchClear, "m_btnSearchClear");
            this.m_btnSearchClear.Name = "m_btnSearchClear";
            this.m_oToolTip.SetToolTip(this.m_btnSearchClear, resources.GetString("m_btnSearchClear.ToolTip"));
            this.m_btnSearchClear.UseVisualStyleBackColor = false;
            this.m_btnSearchClear.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnSearchClear.Click += new System.EventHandler(this.m_btnSearchClear_Click);
            this.m_btnSearchClear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnSearchClear.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnSearchClear.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_pnlSearchTopLeft
            // 
            resources.ApplyResources(this.m_pnlSearchTopLeft, "m_pnlSearchTopLeft");
            this.m_pnlSearchTopLeft.Controls.Add(this.m_tbDepartment);
            this.m_pnlSearchTopLeft.Controls.Add(this.m_tbPhoneNumber);
            this.m_pnlSearchTopLeft.Controls.Add(this.m_tbFirstName);
            this.m_pnlSearchTopLeft.Controls.Add(this.m_tbLastName);
            this.m_pnlSearchTopLeft.Name = "m_pnlSearchTopLeft";
            // 
            // m_tbDepartment
            // 
            resources.ApplyResources(this.m_tbDepartment, "m_tbDepartment");
            this.m_tbDepartment.Name = "m_tbDepartment";
            this.m_oToolTip.SetToolTip(this.m_tbDepartment, resources.GetString("m_tbDepartment.ToolTip"));
            this.m_tbDepartment.TextChanged += new System.EventHandler(this.m_tbSearch_TextChanged);
            // 
            // m_tbPhoneNumber
            // 
            resources.ApplyResources(this.m_tbPhoneNumber, "m_tbPhoneNumber");
            this.m_tbPhoneNumber.Name = "m_tbPhoneNumber";
            this.m_oToolTip.SetToolTip(this.m_tbPhoneNumber, resources.GetString("m_tbPhoneNumber.ToolTip"));
            this.m_tbPhoneNumber.TextChanged += new System.EventHandler(this.m_tbSearch_TextChanged);
            // 
            // m_tbFirstName
            // 
            resources.ApplyResources(this.m_tbFirstName, "m_tbFirstName");
            this.m_tbFirstName.Name = "m_tbFirstName";
            this.m_oToolTip.SetToolTip(this.m_tbFirstName, resources.GetString("m_tbFirstName.ToolTip"));
            this.m_tbFirstName.TextChanged += new System.EventHandler(this.m_tbSearch_TextChanged);
            // 
            // m_tbLastName
            // 
            resources.ApplyResources(this.m_tbLastName, "m_tbLastName");
            this.m_tbLastName.Name = "m_tbLastName";
            this.m_oToolTip.SetToolTip(this.m_tbLastName, resources.GetString("m_tbLastName.ToolTip"));
            this.m_tbLastName.TextChanged += new System.EventHandler(this.m_tbSearch_TextChanged);
            // 
            // m_pnlBottomTopLeft
            // 
            resources.ApplyResources(this.m_pnlBottomTopLeft, "m_pnlBottomTopLeft");
            this.m_pnlBottomTopLeft.Controls.Add(this.m_pnlBottomLeftBottom);
            this.m_pnlBottomTopLeft.Controls.Add(this.m_pnlBottomLeftTop);
            this.m_pnlBottomTopLeft.Name = "m_pnlBottomTopLeft";
            // 
            // m_pnlBottomLeftBottom
            // 
            resources.ApplyResources(this.m_pnlBottomLeftBottom, "m_pnlBottomLeftBottom");
            this.m_pnlBottomLeftBottom.Name = "m_pnlBottomLeftBottom";
            // 
            // m_pnlBottomLeftTop
            // 
            resources.ApplyResources(this.m_pnlBottomLeftTop, "m_pnlBottomLeftTop");
            this.m_pnlBottomLeftTop.Name = "m_pnlBottomLeftTop";
            // 
            // m_oTrayIcon
            // 
            resources.ApplyResources(this.m_oTrayIcon, "m_oTrayIcon");
            this.m_oTrayIcon.ContextMenuStrip = this.m_cmsTray;
            // 
            // m_cmsTray
            // 
            this.m_cmsTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmiTrayOpen,
            this.toolStripSeparator1,
            this.m_tsmiTrayConfig,
            this.m_tsmiTraySeparator1,
            this.m_tsmiTsayReady,
            this.m_tsmiTrayNotReady,
            this.m_tsmiTraySeparator2,
            this.m_tsmiTrayLogout,
            this.m_tsmiTraySeparator3,
            this.m_tsmiTrayExit});
            this.m_cmsTray.Name = "contextMenuStrip1";
            this.m_cmsTray.ShowImageMargin = false;
            resources.ApplyResources(this.m_cmsTray, "m_cmsTray");
            // 
            // m_tsmiTrayOpen
            // 
            this.m_tsmiTrayOpen.Name = "m_tsmiTrayOpen";
            resources.ApplyResources(this.m_tsmiTrayOpen, "m_tsmiTrayOpen");
            this.m_tsmiTrayOpen.Click += new System.EventHandler(this.m_tsmiTrayOpen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // m_tsmiTrayConfig
            // 
            this.m_tsmiTrayConfig.Name = "m_tsmiTrayConfig";
            resources.ApplyResources(this.m_tsmiTrayConfig, "m_tsmiTrayConfig");
            this.m_tsmiTrayConfig.Click += new System.EventHandler(this.m_tsmiTrayConfig_Click);
            // 
            // m_tsmiTraySeparator1
            // 
            this.m_tsmiTraySeparator1.Name = "m_tsmiTraySeparator1";
            resources.ApplyResources(this.m_tsmiTraySeparator1, "m_tsmiTraySeparator1");
            // 
            // m_tsmiTsayReady
            // 
            this.m_tsmiTsayReady.Name = "m_tsmiTsayReady";
            resources.ApplyResources(this.m_tsmiTsayReady, "m_tsmiTsayReady");
            this.m_tsmiTsayReady.Click += new System.EventHandler(this.m_tsmiTsayReady_Click);
            // 
            // m_tsmiTrayNotReady
            // 
            resources.ApplyResources(this.m_tsmiTrayNotReady, "m_tsmiTrayNotReady");
            this.m_tsmiTrayNotReady.Name = "m_tsmiTrayNotReady";
            this.m_tsmiTrayNotReady.Click += new System.EventHandler(this.m_tsmiTrayNotReady_Click);
            // 
            // m_tsmiTraySeparator2
            // 
            this.m_tsmiTraySeparator2.Name = "m_tsmiTraySeparator2";
            resources.ApplyResources(this.m_tsmiTraySeparator2, "m_tsmiTraySeparator2");
            // 
            // m_tsmiTrayLogout
            // 
            this.m_tsmiTrayLogout.Name = "m_tsmiTrayLogout";
            resources.ApplyResources(this.m_tsmiTrayLogout, "m_tsmiTrayLogout");
            this.m_tsmiTrayLogout.Click += new System.EventHandler(this.m_tsmiTrayLogout_Click);
            // 
            // m_tsmiTraySeparator3
            // 
            this.m_tsmiTraySeparator3.Name = "m_tsmiTraySeparator3";
            resources.ApplyResources(this.m_tsmiTraySeparator3, "m_tsmiTraySeparator3");
            // 
            // m_tsmiTrayExit
            // 
            this.m_tsmiTrayExit.Name = "m_tsmiTrayExit";
            resources.ApplyResources(this.m_tsmiTrayExit, "m_tsmiTrayExit");
            this.m_tsmiTrayExit.Click += new System.EventHandler(this.m_tsmiTrayExit_Click);
            // 
            // m_MainMenu
            // 
            this.m_MainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_miFile,
            this.m_miAction,
            this.m_miConfig,
            this.m_miHelp});
            // 
            // m_miFile
            // 
            this.m_miFile.Index = 0;
            this.m_miFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_miLogout,
            this.menuItem13,
            this.m_miExit});
            resources.ApplyResources(this.m_miFile, "m_miFile");
            // 
            // m_miLogout
            // 
            resources.ApplyResources(this.m_miLogout, "m_miLogout");
            this.m_miLogout.Index = 0;
            this.m_miLogout.Click += new System.EventHandler(this.m_tsmiTrayLogout_Click);
            // 
            // menuItem13
            // 
            this.menuItem13.Index = 1;
            resources.ApplyResources(this.menuItem13, "menuItem13");
            // 
            // m_miExit
            // 
            this.m_miExit.Index = 2;
            resources.ApplyResources(this.m_miExit, "m_miExit");
            this.m_miExit.Click += new System.EventHandler(this.m_tsmiTrayExit_Click);
            // 
            // m_miAction
            // 
            this.m_miAction.Index = 1;
            this.m_miAction.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_miConference});
            resources.ApplyResources(this.m_miAction, "m_miAction");
            // 
            // m_miConference
            // 
            resources.ApplyResources(this.m_miConference, "m_miConference");
            this.m_miConference.Index = 0;
            this.m_miConference.Click += new System.EventHandler(this.m_miConference_Click);
            // 
            // m_miConfig
            // 
            this.m_miConfig.Index = 2;
            this.m_miConfig.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_miDisplayName,
            this.menuItem20,
            this.m_miView,
            this.menuItem32,
            this.m_miEnvConfig});
            resources.ApplyResources(this.m_miConfig, "m_miConfig");
            // 
            // m_miDisplayName
            // 
            resources.ApplyResources(this.m_miDisplayName, "m_miDisplayName");
            this.m_miDisplayName.Index = 0;
            // 
            // menuItem20
            // 
            this.menuItem20.Index = 1;
            resources.ApplyResources(this.menuItem20, "menuItem20");
            // 
            // m_miView
            // 
            resources.ApplyResources(this.m_miView, "m_miView");
            this.m_miView.Index = 2;
            this.m_miView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_miAlwaysTop});
            this.m_miView.Popup += new System.EventHandler(this.m_miView_Popup);
            // 
            // m_miAlwaysTop
            // 
            resources.ApplyResources(this.m_miAlwaysTop, "m_miAlwaysTop");
            this.m_miAlwaysTop.Index = 0;
            this.m_miAlwaysTop.Click += new System.EventHandler(this.m_miAlwaysTop_Click);
            // 
            // menuItem32
            // 
            this.menuItem32.Index = 3;
            resources.ApplyResources(this.menuItem32, "menuItem32");
            // 
            // m_miEnvConfig
            // 
            this.m_miEnvConfig.Index = 4;
            resources.ApplyResources(this.m_miEnvConfig, "m_miEnvConfig");
            this.m_miEnvConfig.Click += new System.EventHandler(this.m_btnConfiguration_Click);
            // 
            // m_miHelp
            // 
            this.m_miHelp.Index = 3;
            this.m_miHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_miAbout});
            resources.ApplyResources(this.m_miHelp, "m_miHelp");
            // 
            // m_miAbout
            // 
            this.m_miAbout.Index = 0;
            resources.ApplyResources(this.m_miAbout, "m_miAbout");
            this.m_miAbout.Click += new System.EventHandler(this.m_miAbout_Click);
            // 
            // m_pnlMainTop
            // 
            this.m_pnlMainTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_pnlMainTop.Controls.Add(this.m_pnlMainTopBottom);
            this.m_pnlMainTop.Controls.Add(this.m_pnlMainTopTop);
            resources.ApplyResources(this.m_pnlMainTop, "m_pnlMainTop");
            this.m_pnlMainTop.Name = "m_pnlMainTop";
            // 
            // m_pnlMainTopBottom
            // 
            this.m_pnlMainTopBottom.Controls.Add(this.m_pnlTopBottomCenter);
            this.m_pnlMainTopBottom.Controls.Add(this.m_pnlTopBottomRight);
            this.m_pnlMainTopBottom.Controls.Add(this.m_pnlTopBottomLeft);
            resources.ApplyResources(this.m_pnlMainTopBottom, "m_pnlMainTopBottom");
            this.m_pnlMainTopBottom.Name = "m_pnlMainTopBottom";
            // 
            // m_pnlTopBottomCenter
            // 
            resources.ApplyResources(this.m_pnlTopBottomCenter, "m_pnlTopBottomCenter");
            this.m_pnlTopBottomCenter.Name = "m_pnlTopBottomCenter";
            // 
            // m_pnlTopBottomRight
            // 
            resources.ApplyResources(this.m_pnlTopBottomRight, "m_pnlTopBottomRight");
            this.m_pnlTopBottomRight.Controls.Add(this.m_pbStatusCM);
            this.m_pnlTopBottomRight.Controls.Add(this.m_pbStatusPS);
            this.m_pnlTopBottomRight.Controls.Add(this.m_pbStatusNetwork);
            this.m_pnlTopBottomRight.Name = "m_pnlTopBottomRight";
            // 
            // m_pbStatusCM
            // 
            this.m_pbStatusCM.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_pbStatusCM, "m_pbStatusCM");
            this.m_pbStatusCM.Name = "m_pbStatusCM";
            this.m_pbStatusCM.TabStop = false;
            // 
            // m_pbStatusPS
            // 
            this.m_pbStatusPS.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_pbStatusPS, "m_pbStatusPS");
            this.m_pbStatusPS.Name = "m_pbStatusPS";
            this.m_pbStatusPS.TabStop = false;
            // 
            // m_pbStatusNetwork
            // 
            this.m_pbStatusNetwork.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_pbStatusNetwork, "m_pbStatusNetwork");
            this.m_pbStatusNetwork.Name = "m_pbStatusNetwork";
            this.m_pbStatusNetwork.TabStop = false;
            // 
            // m_pnlTopBottomLeft
            // 
            resources.ApplyResources(this.m_pnlTopBottomLeft, "m_pnlTopBottomLeft");
            this.m_pnlTopBottomLeft.Controls.Add(this.m_btnShowPark);
            this.m_pnlTopBottomLeft.Controls.Add(this.m_btnShowFavorite);
            this.m_pnlTopBottomLeft.Controls.Add(this.m_btnRefreshDirectory);
            this.m_pnlTopBottomLeft.Controls.Add(this.m_btnNight);
            this.m_pnlTopBottomLeft.Controls.Add(this.m_btnPhoneBook);
            this.m_pnlTopBottomLeft.Controls.Add(this.m_btnEmergency);
            this.m_pnlTopBottomLeft.Controls.Add(this.m_btnLayoutVertical);
            this.m_pnlTopBottomLeft.Controls.Add(this.m_btnMonitoring);
            this.m_pnlTopBottomLeft.Controls.Add(this.m_btnConfiguration);
            this.m_pnlTopBottomLeft.Controls.Add(this.m_btnServiceReady);
            this.m_pnlTopBottomLeft.Controls.Add(this.m_btnLayoutHorizontal);
            this.m_pnlTopBottomLeft.Name = "m_pnlTopBottomLeft";
            // 
            // m_btnShowPark
            // 
            this.m_btnShowPark.BackColor = System.Drawing.Color.Transparent;
            this.m_btnShowPark.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.m_btnShowPark, "m_btnShowPark");
            this.m_btnShowPark.Name = "m_btnShowPark";
            this.m_oToolTip.SetToolTip(this.m_btnShowPark, resources.GetString("m_btnShowPark.ToolTip"));
            this.m_btnShowPark.UseVisualStyleBackColor = false;
            this.m_btnShowPark.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnShowPark.Click += new System.EventHandler(this.m_btnShowPark_Click);
            this.m_btnShowPark.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnShowPark.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnShowPark.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_btnShowFavorite
            // 
            this.m_btnShowFavorite.BackColor = System.Drawing.Color.Transparent;
            this.m_btnShowFavorite.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.m_btnShowFavorite, "m_btnShowFavorite");
            this.m_btnShowFavorite.Name = "m_btnShowFavorite";
            this.m_oToolTip.SetToolTip(this.m_btnShowFavorite, resources.GetString("m_btnShowFavorite.ToolTip"));
            this.m_btnShowFavorite.UseVisualStyleBackColor = false;
            this.m_btnShowFavorite.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnShowFavorite.Click += new System.EventHandler(this.m_btnShowFavorite_Click);
            this.m_btnShowFavorite.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnShowFavorite.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnShowFavorite.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_btnRefreshDirectory
            // 
            this.m_btnRefreshDirectory.BackColor = System.Drawing.Color.Transparent;
            this.m_btnRefreshDirectory.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.m_btnRefreshDirectory, "m_btnRefreshDirectory");
            this.m_btnRefreshDirectory.Name = "m_btnRefreshDirectory";
            this.m_oToolTip.SetToolTip(this.m_btnRefreshDirectory, resources.GetString("m_btnRefreshDirectory.ToolTip"));
            this.m_btnRefreshDirectory.UseVisualStyleBackColor = false;
            this.m_btnRefreshDirectory.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnRefreshDirectory.Click += new System.EventHandler(this.m_btnRefreshDirectory_Click);
            this.m_btnRefreshDirectory.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnRefreshDirectory.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnRefreshDirectory.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.m_btnRefreshDirectory.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_btnNight
            // 
            this.m_btnNight.BackColor = System.Drawing.Color.Transparent;
            this.m_btnNight.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.m_btnNight, "m_btnNight");
            this.m_btnNight.Name = "m_btnNight";
            this.m_oToolTip.SetToolTip(this.m_btnNight, resources.GetString("m_btnNight.ToolTip"));
            this.m_btnNight.UseVisualStyleBackColor = false;
            this.m_btnNight.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnNight.Click += new System.EventHandler(this.m_btnNight_Click);
            this.m_btnNight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnNight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnNight.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_btnPhoneBook
            // 
            this.m_btnPhoneBook.BackColor = System.Drawing.Color.Transparent;
            this.m_btnPhoneBook.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.m_btnPhoneBook, "m_btnPhoneBook");
            this.m_btnPhoneBook.Name = "m_btnPhoneBook";
            this.m_oToolTip.SetToolTip(this.m_btnPhoneBook, resources.GetString("m_btnPhoneBook.ToolTip"));
            this.m_btnPhoneBook.UseVisualStyleBackColor = false;
            this.m_btnPhoneBook.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnPhoneBook.Click += new System.EventHandler(this.m_btnPhoneBook_Click);
            this.m_btnPhoneBook.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnPhoneBook.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnPhoneBook.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_btnEmergency
            // 
            this.m_btnEmergency.BackColor = System.Drawing.Color.Transparent;
            this.m_btnEmergency.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.m_btnEmergency, "m_btnEmergency");
            this.m_btnEmergency.Name = "m_btnEmergency";
            this.m_oToolTip.SetToolTip(this.m_btnEmergency, resources.GetString("m_btnEmergency.ToolTip"));
            this.m_btnEmergency.UseVisualStyleBackColor = false;
            this.m_btnEmergency.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnEmergency.Click += new System.EventHandler(this.m_btnEmergency_Click);
            this.m_btnEmergency.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnEmergency.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnEmergency.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_btnLayoutVertical
            // 
            this.m_btnLayoutVertical.BackColor = System.Drawing.Color.Transparent;
            this.m_btnLayoutVertical.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.m_btnLayoutVertical, "m_btnLayoutVertical");
            this.m_btnLayoutVertical.Name = "m_btnLayoutVertical";
            this.m_oToolTip.SetToolTip(this.m_btnLayoutVertical, resources.GetString("m_btnLayoutVertical.ToolTip"));
            this.m_btnLayoutVertical.UseVisualStyleBackColor = false;
            this.m_btnLayoutVertical.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnLayoutVertical.Click += new System.EventHandler(this.m_btnLayoutVertical_Click);
            this.m_btnLayoutVertical.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnLayoutVertical.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnLayoutVertical.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_btnMonitoring
            // 
            this.m_btnMonitoring.BackColor = System.Drawing.Color.Transparent;
            this.m_btnMonitoring.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.m_btnMonitoring, "m_btnMonitoring");
            this.m_btnMonitoring.Name = "m_btnMonitoring";
            this.m_oToolTip.SetToolTip(this.m_btnMonitoring, resources.GetString("m_btnMonitoring.ToolTip"));
            this.m_btnMonitoring.UseVisualStyleBackColor = false;
            this.m_btnMonitoring.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnMonitoring.Click += new System.EventHandler(this.m_btnMonitoring_Click);
            this.m_btnMonitoring.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnMonitoring.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnMonitoring.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_btnConfiguration
            // 
            this.m_btnConfiguration.BackColor = System.Drawing.Color.Transparent;
            this.m_btnConfiguration.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.m_btnConfiguration, "m_btnConfiguration");
            this.m_btnConfiguration.Name = "m_btnConfiguration";
            this.m_oToolTip.SetToolTip(this.m_btnConfiguration, resources.GetString("m_btnConfiguration.ToolTip"));
            this.m_btnConfiguration.UseVisualStyleBackColor = false;
            this.m_btnConfiguration.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnConfiguration.Click += new System.EventHandler(this.m_btnConfiguration_Click);
            this.m_btnConfiguration.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnConfiguration.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnConfiguration.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_btnServiceReady
            // 
            this.m_btnServiceReady.BackColor = System.Drawing.Color.Transparent;
            this.m_btnServiceReady.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.m_btnServiceReady, "m_btnServiceReady");
            this.m_btnServiceReady.Name = "m_btnServiceReady";
            this.m_oToolTip.SetToolTip(this.m_btnServiceReady, resources.GetString("m_btnServiceReady.ToolTip"));
            this.m_btnServiceReady.UseVisualStyleBackColor = false;
            this.m_btnServiceReady.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnServiceReady.Click += new System.EventHandler(this.m_btnServiceReady_Click);
            this.m_btnServiceReady.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnServiceReady.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnServiceReady.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_btnLayoutHorizontal
            // 
            this.m_btnLayoutHorizontal.BackColor = System.Drawing.Color.Transparent;
            this.m_btnLayoutHorizontal.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.m_btnLayoutHorizontal, "m_btnLayoutHorizontal");
            this.m_btnLayoutHorizontal.Name = "m_btnLayoutHorizontal";
            this.m_oToolTip.SetToolTip(this.m_btnLayoutHorizontal, resources.GetString("m_btnLayoutHorizontal.ToolTip"));
            this.m_btnLayoutHorizontal.UseVisualStyleBackColor = false;
            this.m_btnLayoutHorizontal.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnLayoutHorizontal.Click += new System.EventHandler(this.m_btnLayoutHorizontal_Click);
            this.m_btnLayoutHorizontal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnLayoutHorizontal.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnLayoutHorizontal.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_pnlMainTopTop
            // 
            this.m_pnlMainTopTop.Controls.Add(this.m_pnlTopTopCenter);
            this.m_pnlMainTopTop.Controls.Add(this.m_pnlTopTopRight);
            this.m_pnlMainTopTop.Controls.Add(this.m_pnlTopTopLeft);
            resources.ApplyResources(this.m_pnlMainTopTop, "m_pnlMainTopTop");
            this.m_pnlMainTopTop.Name = "m_pnlMainTopTop";
            // 
            // m_pnlTopTopCenter
            // 
            resources.ApplyResources(this.m_pnlTopTopCenter, "m_pnlTopTopCenter");
            this.m_pnlTopTopCenter.Controls.Add(this.m_lbLoginStatus);
            this.m_pnlTopTopCenter.Name = "m_pnlTopTopCenter";
            // 
            // m_lbLoginStatus
            // 
            resources.ApplyResources(this.m_lbLoginStatus, "m_lbLoginStatus");
            this.m_lbLoginStatus.BackColor = System.Drawing.Color.Transparent;
            this.m_lbLoginStatus.Name = "m_lbLoginStatus";
            // 
            // m_pnlTopTopRight
            // 
            resources.ApplyResources(this.m_pnlTopTopRight, "m_pnlTopTopRight");
            this.m_pnlTopTopRight.Controls.Add(this.m_btnClose);
            this.m_pnlTopTopRight.Controls.Add(this.m_btnMaximize);
            this.m_pnlTopTopRight.Controls.Add(this.m_btnMinimize);
            this.m_pnlTopTopRight.Name = "m_pnlTopTopRight";
            // 
            // m_btnClose
            // 
            resources.ApplyResources(this.m_btnClose, "m_btnClose");
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.UseVisualStyleBackColor = true;
            this.m_btnClose.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
            this.m_btnClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnClose.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_btnMaximize
            // 
            resources.ApplyResources(this.m_btnMaximize, "m_btnMaximize");
            this.m_btnMaximize.Name = "m_btnMaximize";
            this.m_btnMaximize.UseVisualStyleBackColor = true;
            this.m_btnMaximize.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnMaximize.Click += new System.EventHandler(this.m_btnMaximum_Click);
            this.m_btnMaximize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnMaximize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnMaximize.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_btnMinimize
            // 
            resources.ApplyResources(this.m_btnMinimize, "m_btnMinimize");
            this.m_btnMinimize.Name = "m_btnMinimize";
            this.m_btnMinimize.UseVisualStyleBackColor = true;
            this.m_btnMinimize.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
            this.m_btnMinimize.Click += new System.EventHandler(this.m_btnMinimum_Click);
            this.m_btnMinimize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.m_btnMinimize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            this.m_btnMinimize.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
            // 
            // m_pnlTopTopLeft
            // 
            resources.ApplyResources(this.m_pnlTopTopLeft, "m_pnlTopTopLeft");
            this.m_pnlTopTopLeft.Name = "m_pnlTopTopLeft";
            // 
            // m_pnlMainBottom
            // 
            this.m_pnlMainBottom.BackColor = System.Drawing.Color.Gainsboro;
            this.m_pnlMainBottom.Controls.Add(this.m_pnlBottomBottom);
            this.m_pnlMainBottom.Controls.Add(this.m_pnlBottomTop);
            resources.ApplyResources(this.m_pnlMainBottom, "m_pnlMainBottom");
            this.m_pnlMainBottom.Name = "m_pnlMainBottom";
            // 
            // m_pnlBottomBottom
            // 
            this.m_pnlBottomBottom.Controls.Add(this.m_pnlBottomBottomRight);
            this.m_pnlBottomBottom.Controls.Add(this.m_pnlBottomBottomCenter);
            this.m_pnlBottomBottom.Controls.Add(this.m_pnlBottomBottomLeft);
            resources.ApplyResources(this.m_pnlBottomBottom, "m_pnlBottomBottom");
            this.m_pnlBottomBottom.Name = "m_pnlBottomBottom";
            // 
            // m_pnlBottomBottomRight
            // 
            resources.ApplyResources(this.m_pnlBottomBottomRight, "m_pnlBottomBottomRight");
            this.m_pnlBottomBottomRight.Name = "m_pnlBottomBottomRight";
            // 
            // m_pnlBottomBottomCenter
            // 
            resources.ApplyResources(this.m_pnlBottomBottomCenter, "m_pnlBottomBottomCenter");
            this.m_pnlBottomBottomCenter.Controls.Add(this.m_btnF5);
            this.m_pnlBottomBottomCenter.Controls.Add(this.m_btnF6);
            this.m_pnlBottomBottomCenter.Controls.Add(this.m_btnF7);
            this.m_pnlBottomBottomCenter.Controls.Add(this.m_btnF1);
            this.m_pnlBottomBottomCenter.Controls.Add(this.m_btnF2);
            this.m_pnlBottomBottomCenter.Controls.Add(this.m_btnF3);
            this.m_pnlBottomBottomCenter.Controls.Add(this.m_btnF4);
            this.m_pnlBottomBottomCenter.Name = "m_pnlBottomBottomCenter";
            this.m_pnlBottomBottomCenter.SizeChanged += new System.EventHandler(this.m_pnlBottomBottomCenter_SizeChanged);
            // 
            // m_btnF5
            // 
            this.m_btnF5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_btnF5, "m_btnF5");
            this.m_btnF5.FlatAppearance.BorderSize = 0;
            this.m_btnF5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_btnF5.Name = "m_btnF5";
            this.m_oToolTip.SetToolTip(this.m_btnF5, resources.GetString("m_btnF5.ToolTip"));
            this.m_btnF5.UseVisualStyleBackColor = false;
            this.m_btnF5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_btnFX_MouseMove);
            this.m_btnF5.Click += new System.EventHandler(this.m_btnFx_Click);
            this.m_btnF5.MouseEnter += new System.EventHandler(this.m_btnFX_MouseEnter);
            // 
            // m_btnF6
            // 
            this.m_btnF6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_btnF6, "m_btnF6");
            this.m_btnF6.FlatAppearance.BorderSize = 0;
            this.m_btnF6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_btnF6.Name = "m_btnF6";
            this.m_oToolTip.SetToolTip(this.m_btnF6, resources.GetString("m_btnF6.ToolTip"));
            this.m_btnF6.UseVisualStyleBackColor = false;
            this.m_btnF6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_btnFX_MouseMove);
            this.m_btnF6.Click += new System.EventHandler(this.m_btnFx_Click);
            this.m_btnF6.MouseEnter += new System.EventHandler(this.m_btnFX_MouseEnter);
            // 
            // m_btnF7
            // 
            this.m_btnF7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_btnF7, "m_btnF7");
            this.m_btnF7.FlatAppearance.BorderSize = 0;
            this.m_btnF7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_btnF7.Name = "m_btnF7";
            this.m_oToolTip.SetToolTip(this.m_btnF7, resources.GetString("m_btnF7.ToolTip"));
            this.m_btnF7.UseVisualStyleBackColor = false;
            this.m_btnF7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_btnFX_MouseMove);
            this.m_btnF7.Click += new System.EventHandler(this.m_btnFx_Click);
            this.m_btnF7.MouseEnter += new System.EventHandler(this.m_btnFX_MouseEnter);
            // 
            // m_btnF1
            // 
            this.m_btnF1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_btnF1, "m_btnF1");
            this.m_btnF1.FlatAppearance.BorderSize = 0;
            this.m_btnF1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_btnF1.Name = "m_btnF1";
            this.m_oToolTip.SetToolTip(this.m_btnF1, resources.GetString("m_btnF1.ToolTip"));
            this.m_btnF1.UseVisualStyleBackColor = false;
            this.m_btnF1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_btnFX_MouseMove);
            this.m_btnF1.Click += new System.EventHandler(this.m_btnFx_Click);
            this.m_btnF1.MouseEnter += new System.EventHandler(this.m_btnFX_MouseEnter);
            // 
            // m_btnF2
            // 
            this.m_btnF2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_btnF2, "m_btnF2");
            this.m_btnF2.FlatAppearance.BorderSize = 0;
            this.m_btnF2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_btnF2.Name = "m_btnF2";
            this.m_oToolTip.SetToolTip(this.m_btnF2, resources.GetString("m_btnF2.ToolTip"));
            this.m_btnF2.UseVisualStyleBackColor = false;
            this.m_btnF2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_btnFX_MouseMove);
            this.m_btnF2.Click += new System.EventHandler(this.m_btnFx_Click);
            this.m_btnF2.MouseEnter += new System.EventHandler(this.m_btnFX_MouseEnter);
            // 
            // m_btnF3
            // 
            this.m_btnF3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_btnF3, "m_btnF3");
            this.m_btnF3.FlatAppearance.BorderSize = 0;
            this.m_btnF3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_btnF3.Name = "m_btnF3";
            this.m_oToolTip.SetToolTip(this.m_btnF3, resources.GetString("m_btnF3.ToolTip"));
            this.m_btnF3.UseVisualStyleBackColor = false;
            this.m_btnF3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_btnFX_MouseMove);
            this.m_btnF3.Click += new System.EventHandler(this.m_btnFx_Click);
            this.m_btnF3.MouseEnter += new System.EventHandler(this.m_btnFX_MouseEnter);
            // 
            // m_btnF4
            // 
            this.m_btnF4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_btnF4, "m_btnF4");
            this.m_btnF4.FlatAppearance.BorderSize = 0;
            this.m_btnF4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_btnF4.Name = "m_btnF4";
            this.m_oToolTip.SetToolTip(this.m_btnF4, resources.GetString("m_btnF4.ToolTip"));
            this.m_btnF4.UseVisualStyleBackColor = false;
            this.m_btnF4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_btnFX_MouseMove);
            this.m_btnF4.Click += new System.EventHandler(this.m_btnFx_Click);
            this.m_btnF4.MouseEnter += new System.EventHandler(this.m_btnFX_MouseEnter);
            // 
            // m_pnlBottomBottomLeft
            // 
            resources.ApplyResources(this.m_pnlBottomBottomLeft, "m_pnlBottomBottomLeft");
            this.m_pnlBottomBottomLeft.Name = "m_pnlBottomBottomLeft";
            // 
            // m_pnlBottomTop
            // 
            resources.ApplyResources(this.m_pnlBottomTop, "m_pnlBottomTop");
            this.m_pnlBottomTop.Controls.Add(this.m_spltctnMain);
            this.m_pnlBottomTop.Name = "m_pnlBottomTop";
            // 
            // m_ImgAudience
            // 
            this.m_ImgAudience.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgAudience.ImageStream")));
            this.m_ImgAudience.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgAudience.Images.SetKeyName(0, "");
            this.m_ImgAudience.Images.SetKeyName(1, "");
            this.m_ImgAudience.Images.SetKeyName(2, "");
            this.m_ImgAudience.Images.SetKeyName(3, "");
            this.m_ImgAudience.Images.SetKeyName(4, "");
            this.m_ImgAudience.Images.SetKeyName(5, "");
            this.m_ImgAudience.Images.SetKeyName(6, "");
            this.m_ImgAudience.Images.SetKeyName(7, "");
            this.m_ImgAudience.Images.SetKeyName(8, "");
            this.m_ImgAudience.Images.SetKeyName(9, "");
            this.m_ImgAudience.Images.SetKeyName(10, "");
            this.m_ImgAudience.Images.SetKeyName(11, "");
            this.m_ImgAudience.Images.SetKeyName(12, "");
            this.m_ImgAudience.Images.SetKeyName(13, "");
            this.m_ImgAudience.Images.SetKeyName(14, "");
            this.m_ImgAudience.Images.SetKeyName(15, "");
            this.m_ImgAudience.Images.SetKeyName(16, "");
            this.m_ImgAudience.Images.SetKeyName(17, "");
            this.m_ImgAudience.Images.SetKeyName(18, "");
            this.m_ImgAudience.Images.SetKeyName(19, "");
            // 
            // m_ImgAudioParty
            // 
            this.m_ImgAudioParty.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgAudioParty.ImageStream")));
            this.m_ImgAudioParty.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgAudioParty.Images.SetKeyName(0, "");
            this.m_ImgAudioParty.Images.SetKeyName(1, "");
            this.m_ImgAudioParty.Images.SetKeyName(2, "");
            this.m_ImgAudioParty.Images.SetKeyName(3, "");
            this.m_ImgAudioParty.Images.SetKeyName(4, "");
            this.m_ImgAudioParty.Images.SetKeyName(5, "");
            this.m_ImgAudioParty.Images.SetKeyName(6, "");
            this.m_ImgAudioParty.Images.SetKeyName(7, "");
            this.m_ImgAudioParty.Images.SetKeyName(8, "");
            this.m_ImgAudioParty.Images.SetKeyName(9, "");
            this.m_ImgAudioParty.Images.SetKeyName(10, "");
            this.m_ImgAudioParty.Images.SetKeyName(11, "");
            this.m_ImgAudioParty.Images.SetKeyName(12, "");
            this.m_ImgAudioParty.Images.SetKeyName(13, "");
            this.m_ImgAudioParty.Images.SetKeyName(14, "");
            this.m_ImgAudioParty.Images.SetKeyName(15, "");
            this.m_ImgAudioParty.Images.SetKeyName(16, "");
            // 
            // m_timerClock
            // 
            this.m_timerClock.Interval = 500;
            this.m_timerClock.Tick += new System.EventHandler(this.m_timerClock_Tick);
            // 
            // m_imgListTerminalStatus
            // 
            this.m_imgListTerminalStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imgListTerminalStatus.ImageStream")));
            this.m_imgListTerminalStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imgListTerminalStatus.Images.SetKeyName(0, "Antena_N.bmp");
            this.m_imgListTerminalStatus.Images.SetKeyName(1, "Antena_O.bmp");
            // 
            // m_oToolTip
            // 
            this.m_oToolTip.ShowAlways = true;
            // 
            // m_cmsTerminal
            // 
            this.m_cmsTerminal.Name = "m_cmsTerminal";
            this.m_cmsTerminal.ShowImageMargin = false;
            resources.ApplyResources(this.m_cmsTerminal, "m_cmsTerminal");
            // 
            // m_cmsAddress
            // 
            this.m_cmsAddress.Name = "m_cmsAddress";
            this.m_cmsAddress.ShowImageMargin = false;
            resources.ApplyResources(this.m_cmsAddress, "m_cmsAddress");
            // 
            // m_cmFavorite
            // 
            this.m_cmFavorite.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmiFavoriteAdd,
            this.m_cmiFavoriteModify,
            this.m_cmiFavoriteRemove});
            this.m_cmFavorite.Name = "m_cmFavorite";
            this.m_cmFavorite.ShowImageMargin = false;
            resources.ApplyResources(this.m_cmFavorite, "m_cmFavorite");
            // 
            // m_cmiFavoriteAdd
            // 
            this.m_cmiFavoriteAdd.Name = "m_cmiFavoriteAdd";
            resources.ApplyResources(this.m_cmiFavoriteAdd, "m_cmiFavoriteAdd");
            this.m_cmiFavoriteAdd.Click += new System.EventHandler(this.m_cmiFavoriteAdd_Click);
            // 
            // m_cmiFavoriteModify
            // 
            this.m_cmiFavoriteModify.Name = "m_cmiFavoriteModify";
            resources.ApplyResources(this.m_cmiFavoriteModify, "m_cmiFavoriteModify");
            this.m_cmiFavoriteModify.Click += new System.EventHandler(this.m_cmiFavoriteModify_Click);
            // 
            // m_cmiFavoriteRemove
            // 
            this.m_cmiFavoriteRemove.Name = "m_cmiFavoriteRemove";
            resources.ApplyResources(this.m_cmiFavoriteRemove, "m_cmiFavoriteRemove");
            this.m_cmiFavoriteRemove.Click += new System.EventHandler(this.m_cmiFavoriteRemove_Click);
            // 
            // m_timerCMReconnect
            // 
            this.m_timerCMReconnect.Tick += new System.EventHandler(this.m_timerCMReconnect_Tick);
            // 
            // m_timerPSReconnect
            // 
            this.m_timerPSReconnect.Tick += new System.EventHandler(this.m_timerPSReconnect_Tick);
            // 
            // m_oKeepAliveTimer
            // 
            this.m_oKeepAliveTimer.Tick += new System.EventHandler(this.m_oKeepAliveTimer_Tick);
            // 
            // m_ImgListStatus
            // 
            this.m_ImgListStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgListStatus.ImageStream")));
            this.m_ImgListStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgListStatus.Images.SetKeyName(0, "Online PC.bmp");
            this.m_ImgListStatus.Images.SetKeyName(1, "2.Phone.bmp");
            this.m_ImgListStatus.Images.SetKeyName(2, "3.Online.bmp");
            this.m_ImgListStatus.Images.SetKeyName(3, "Offline.bmp");
            this.m_ImgListStatus.Images.SetKeyName(4, "Call.bmp");
            this.m_ImgListStatus.Images.SetKeyName(5, "Out.bmp");
            this.m_ImgListStatus.Images.SetKeyName(6, "7.Working.bmp");
            this.m_ImgListStatus.Images.SetKeyName(7, "Busy.bmp");
            this.m_ImgListStatus.Images.SetKeyName(8, "Conference.bmp");
            this.m_ImgListStatus.Images.SetKeyName(9, "1.Online PC_D.bmp");
            this.m_ImgListStatus.Images.SetKeyName(10, "2.Phone_D.bmp");
            this.m_ImgListStatus.Images.SetKeyName(11, "3.Online_D.bmp");
            this.m_ImgListStatus.Images.SetKeyName(12, "4.Offline_D.bmp");
            this.m_ImgListStatus.Images.SetKeyName(13, "5.Call_D.bmp");
            this.m_ImgListStatus.Images.SetKeyName(14, "6.Out_D.bmp");
            this.m_ImgListStatus.Images.SetKeyName(15, "7.Working_D.bmp");
            this.m_ImgListStatus.Images.SetKeyName(16, "8.Busy_D.bmp");
            this.m_ImgListStatus.Images.SetKeyName(17, "9.Conference_D.bmp");
            this.m_ImgListStatus.Images.SetKeyName(18, "1.Online PC_O.bmp");
            this.m_ImgListStatus.Images.SetKeyName(19, "2.Phone_O.bmp");
            this.m_ImgListStatus.Images.SetKeyName(20, "3.Online_O.bmp");
            this.m_ImgListStatus.Images.SetKeyName(21, "4.Offline_O.bmp");
            this.m_ImgListStatus.Images.SetKeyName(22, "5.Call_O.bmp");
            this.m_ImgListStatus.Images.SetKeyName(23, "6.Out_O.bmp");
            this.m_ImgListStatus.Images.SetKeyName(24, "7.Working_O.bmp");
            this.m_ImgListStatus.Images.SetKeyName(25, "8.Busy_O.bmp");
            this.m_ImgListStatus.Images.SetKeyName(26, "9.Conference_O.bmp");
            // 
            // m_ImgListCallType
            // 
            this.m_ImgListCallType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgListCallType.ImageStream")));
            this.m_ImgListCallType.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgListCallType.Images.SetKeyName(0, "InCall.bmp");
            this.m_ImgListCallType.Images.SetKeyName(1, "OutCall.bmp");
            this.m_ImgListCallType.Images.SetKeyName(2, "Receive_D.bmp");
            this.m_ImgListCallType.Images.SetKeyName(3, "Send_D.bmp");
            this.m_ImgListCallType.Images.SetKeyName(4, "Receive_O.bmp");
            this.m_ImgListCallType.Images.SetKeyName(5, "Send_O.bmp");
            // 
            // m_ImgListPhoneType
            // 
            this.m_ImgListPhoneType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgListPhoneType.ImageStream")));
            this.m_ImgListPhoneType.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgListPhoneType.Images.SetKeyName(0, "Internal.bmp");
            this.m_ImgListPhoneType.Images.SetKeyName(1, "External.bmp");
            this.m_ImgListPhoneType.Images.SetKeyName(2, "Mobile.bmp");
            this.m_ImgListPhoneType.Images.SetKeyName(3, "Phone_D.bmp");
            this.m_ImgListPhoneType.Images.SetKeyName(4, "Phone_D.bmp");
            this.m_ImgListPhoneType.Images.SetKeyName(5, "Telephone_D.bmp");
            this.m_ImgListPhoneType.Images.SetKeyName(6, "Phone_O.bmp");
            this.m_ImgListPhoneType.Images.SetKeyName(7, "Phone_O.bmp");
            this.m_ImgListPhoneType.Images.SetKeyName(8, "Telephone_O.bmp");
            // 
            // m_cmPublicSearch
            // 
            this.m_cmPublicSearch.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_cmiPublicSearchCall,
            this.m_cmiPublicSearchCallToMobile,
            this.m_cmiPublicSearchCallToHome,
            this.m_cmiPublicSearchSendMail,
            this.menuItem23,
            this.m_cmiPublicSearchConference,
            this.menuItem25,
            this.m_cmiPublicSearchViewProfile});
            this.m_cmPublicSearch.Popup += new System.EventHandler(this.m_cmPublicSearch_Popup);
            // 
            // m_cmiPublicSearchCall
            // 
            this.m_cmiPublicSearchCall.Index = 0;
            resources.ApplyResources(this.m_cmiPublicSearchCall, "m_cmiPublicSearchCall");
            // 
            // m_cmiPublicSearchCallToMobile
            // 
            this.m_cmiPublicSearchCallToMobile.Index = 1;
            resources.ApplyResources(this.m_cmiPublicSearchCallToMobile, "m_cmiPublicSearchCallToMobile");
            this.m_cmiPublicSearchCallToMobile.Click += new System.EventHandler(this.m_cmiPublicSearchCallToMobile_Click);
            // 
            // m_cmiPublicSearchCallToHome
            // 
            this.m_cmiPublicSearchCallToHome.Index = 2;
            resources.ApplyResources(this.m_cmiPublicSearchCallToHome, "m_cmiPublicSearchCallToHome");
            this.m_cmiPublicSearchCallToHome.Click += new System.EventHandler(this.m_cmiPublicSearchCallToHome_Click);
            // 
            // m_cmiPublicSearchSendMail
            // 
            this.m_cmiPublicSearchSendMail.Index = 3;
            resources.ApplyResources(this.m_cmiPublicSearchSendMail, "m_cmiPublicSearchSendMail");
            this.m_cmiPublicSearchSendMail.Click += new System.EventHandler(this.m_cmiPublicSearchSendMail_Click);
            // 
            // menuItem23
            // 
            this.menuItem23.Index = 4;
            resources.ApplyResources(this.menuItem23, "menuItem23");
            // 
            // m_cmiPublicSearchConference
            // 
            this.m_cmiPublicSearchConference.Index = 5;
            resources.ApplyResources(this.m_cmiPublicSearchConference, "m_cmiPublicSearchConference");
            this.m_cmiPublicSearchConference.Click += new System.EventHandler(this.m_cmiPublicSearchConference_Click);
            // 
            // menuItem25
            // 
            this.menuItem25.Index = 6;
            resources.ApplyResources(this.menuItem25, "menuItem25");
            // 
            // m_cmiPublicSearchViewProfile
            // 
            resources.ApplyResources(this.m_cmiPublicSearchViewProfile, "m_cmiPublicSearchViewProfile");
            this.m_cmiPublicSearchViewProfile.Index = 7;
            this.m_cmiPublicSearchViewProfile.Click += new System.EventHandler(this.m_cmiPublicSearchProfile_Click);
            // 
            // m_ImgListMCallType
            // 
            this.m_ImgListMCallType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgListMCallType.ImageStream")));
            this.m_ImgListMCallType.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgListMCallType.Images.SetKeyName(0, "Send_N.bmp");
            this.m_ImgListMCallType.Images.SetKeyName(1, "Receive_N.bmp");
            this.m_ImgListMCallType.Images.SetKeyName(2, "Send_B.bmp");
            this.m_ImgListMCallType.Images.SetKeyName(3, "Receive_B.bmp");
            this.m_ImgListMCallType.Images.SetKeyName(4, "Send_Y.bmp");
            this.m_ImgListMCallType.Images.SetKeyName(5, "Receive_Y.bmp");
            this.m_ImgListMCallType.Images.SetKeyName(6, "Send_O.bmp");
            this.m_ImgListMCallType.Images.SetKeyName(7, "Receive_O.bmp");
            // 
            // m_ImgListMPhoneType
            // 
            this.m_ImgListMPhoneType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgListMPhoneType.ImageStream")));
            this.m_ImgListMPhoneType.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgListMPhoneType.Images.SetKeyName(0, "Phone_External.bmp");
            this.m_ImgListMPhoneType.Images.SetKeyName(1, "Phone_Internal.bmp");
            this.m_ImgListMPhoneType.Images.SetKeyName(2, "Phone_Mobile.bmp");
            this.m_ImgListMPhoneType.Images.SetKeyName(3, "Phone_B.bmp");
            this.m_ImgListMPhoneType.Images.SetKeyName(4, "Phone_B.bmp");
            this.m_ImgListMPhoneType.Images.SetKeyName(5, "Handphone_B.bmp");
            this.m_ImgListMPhoneType.Images.SetKeyName(6, "Phone_Y.bmp");
            this.m_ImgListMPhoneType.Images.SetKeyName(7, "Phone_Y.bmp");
            this.m_ImgListMPhoneType.Images.SetKeyName(8, "Handphone_Y.bmp");
            this.m_ImgListMPhoneType.Images.SetKeyName(9, "Phone_External.bmp");
            this.m_ImgListMPhoneType.Images.SetKeyName(10, "Phone_Internal.bmp");
            this.m_ImgListMPhoneType.Images.SetKeyName(11, "Phone_Mobile.bmp");
            // 
            // m_ImgListMStatus
            // 
            this.m_ImgListMStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgListMStatus.ImageStream")));
            this.m_ImgListMStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgListMStatus.Images.SetKeyName(0, "1.Online Pc_N.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(1, "2.Online Phone_N.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(2, "3.Online_N.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(3, "4.Offline_N.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(4, "5.Calling_N.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(5, "6.Out_N.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(6, "7.Working_N.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(7, "8.Busy_N.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(8, "9.Conference_N.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(9, "1.Online Pc_B.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(10, "2.Online Phone_B.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(11, "3.Online_B.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(12, "4.Offline_B.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(13, "5.Calling_B.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(14, "6.Out_B.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(15, "7.Working_B.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(16, "8.Busy_B.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(17, "9.Conference_B.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(18, "1.Online PC_Y.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(19, "2.Online Phone_Y.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(20, "3.Online_Y.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(21, "4.Offline_Y.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(22, "5.Calling_Y.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(23, "6.Out_O.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(24, "8.Busy_Y.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(25, "9.Conference_Y.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(26, "1.Online Pc_O.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(27, "2.Online Phone_O.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(28, "3.Online_O.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(29, "4.Offline_O.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(30, "5.Calling_O.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(31, "6.Out_O.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(32, "7.Working.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(33, "8.Busy_O.bmp");
            this.m_ImgListMStatus.Images.SetKeyName(34, "9.Conference_O.bmp");
            // 
            // m_ImgListAttendantStatus
            // 
            this.m_ImgListAttendantStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgListAttendantStatus.ImageStream")));
            this.m_ImgListAttendantStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgListAttendantStatus.Images.SetKeyName(0, "ServiceReadyStatusOn.bmp");
            this.m_ImgListAttendantStatus.Images.SetKeyName(1, "ServiceReadyStatusOff.bmp");
            this.m_ImgListAttendantStatus.Images.SetKeyName(2, "CMStatusOn.bmp");
            this.m_ImgListAttendantStatus.Images.SetKeyName(3, "CMStatusOff.bmp");
            this.m_ImgListAttendantStatus.Images.SetKeyName(4, "PSStatusOn.bmp");
            this.m_ImgListAttendantStatus.Images.SetKeyName(5, "PSStatusOff.bmp");
            this.m_ImgListAttendantStatus.Images.SetKeyName(6, "NetworkStatusOn.bmp");
            this.m_ImgListAttendantStatus.Images.SetKeyName(7, "NetworkStatusOff.bmp");
            // 
            // m_ImgListParkGroup
            // 
            this.m_ImgListParkGroup.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgListParkGroup.ImageStream")));
            this.m_ImgListParkGroup.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgListParkGroup.Images.SetKeyName(0, "ParkGroup.bmp");
            this.m_ImgListParkGroup.Images.SetKeyName(1, "Picture_0.bmp");
            // 
            // m_ImgListCallWait
            // 
            this.m_ImgListCallWait.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgListCallWait.ImageStream")));
            this.m_ImgListCallWait.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgListCallWait.Images.SetKeyName(0, "Blue_N.bmp");
            this.m_ImgListCallWait.Images.SetKeyName(1, "Yellow_N.bmp");
            this.m_ImgListCallWait.Images.SetKeyName(2, "Orange_N.bmp");
            this.m_ImgListCallWait.Images.SetKeyName(3, "Yellow_O.bmp");
            this.m_ImgListCallWait.Images.SetKeyName(4, "Blue_O.bmp");
            this.m_ImgListCallWait.Images.SetKeyName(5, "Orange_O.bmp");
            // 
            // m_ImgListQueueCallType
            // 
            this.m_ImgListQueueCallType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgListQueueCallType.ImageStream")));
            this.m_ImgListQueueCallType.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgListQueueCallType.Images.SetKeyName(0, "In.bmp");
            this.m_ImgListQueueCallType.Images.SetKeyName(1, "Ex.bmp");
            this.m_ImgListQueueCallType.Images.SetKeyName(2, "In_O.bmp");
            this.m_ImgListQueueCallType.Images.SetKeyName(3, "Ex_O.bmp");
            // 
            // m_oTimerCallStatus
            // 
            this.m_oTimerCallStatus.Interval = 1000;
            this.m_oTimerCallStatus.Tick += new System.EventHandler(this.m_oTimerCallStatus_Tick);
            // 
            // m_ImgListQueueWaitTime
            // 
            this.m_ImgListQueueWaitTime.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgListQueueWaitTime.ImageStream")));
            this.m_ImgListQueueWaitTime.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgListQueueWaitTime.Images.SetKeyName(0, "Time0_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(1, "Time1_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(2, "Time2_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(3, "Time3_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(4, "Time4_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(5, "Time5_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(6, "Time6_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(7, "Time7_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(8, "Time8_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(9, "Time9_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(10, "Time10_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(11, "Time11_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(12, "Time12_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(13, "TimeR0_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(14, "TimeR1_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(15, "TimeR2_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(16, "TimeR3_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(17, "TimeR4_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(18, "TimeR5_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(19, "TimeR6_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(20, "TimeR7_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(21, "TimeR8_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(22, "TimeR9_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(23, "TimeR10_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(24, "TimeR11_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(25, "TimeR12_N.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(26, "Time0_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(27, "Time1_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(28, "Time2_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(29, "Time3_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(30, "Time4_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(31, "Time5_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(32, "Time6_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(33, "Time7_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(34, "Time8_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(35, "Time9_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(36, "Time10_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(37, "Time11_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(38, "Time12_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(39, "TimeR0_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(40, "TimeR1_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(41, "TimeR2_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(42, "TimeR3_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(43, "TimeR4_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(44, "TimeR5_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(45, "TimeR6_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(46, "TimeR7_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(47, "TimeR8_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(48, "TimeR9_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(49, "TimeR10_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(50, "TimeR11_O.bmp");
            this.m_ImgListQueueWaitTime.Images.SetKeyName(51, "TimeR12_O.bmp");
            // 
            // m_oTimerDraw
            // 
            this.m_oTimerDraw.Tick += new System.EventHandler(this.m_oTimerDraw_Tick);
            // 
            // m_oAutoAnswerTimer
            // 
            this.m_oAutoAnswerTimer.Tick += new System.EventHandler(this.m_oAutoAnswerTimer_Tick);
            // 
            // m_oSearchTimer
            // 
            this.m_oSearchTimer.Tick += new System.EventHandler(this.m_oSearchTimer_Tick);
            // 
            // m_ImgListMonitoringStatus
            // 
            this.m_ImgListMonitoringStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgListMonitoringStatus.ImageStream")));
            this.m_ImgListMonitoringStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgListMonitoringStatus.Images.SetKeyName(0, "Tile_N.bmp");
            this.m_ImgListMonitoringStatus.Images.SetKeyName(1, "Tile_B.bmp");
            this.m_ImgListMonitoringStatus.Images.SetKeyName(2, "Tile_Y.bmp");
            this.m_ImgListMonitoringStatus.Images.SetKeyName(3, "Tile_O.bmp");
            // 
            // m_ImgListMonitoringStatusFocused
            // 
            this.m_ImgListMonitoringStatusFocused.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgListMonitoringStatusFocused.ImageStream")));
            this.m_ImgListMonitoringStatusFocused.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgListMonitoringStatusFocused.Images.SetKeyName(0, "TileFrame_N.bmp");
            this.m_ImgListMonitoringStatusFocused.Images.SetKeyName(1, "TileFrame_B.bmp");
            this.m_ImgListMonitoringStatusFocused.Images.SetKeyName(2, "TileFrame_Y.bmp");
            this.m_ImgListMonitoringStatusFocused.Images.SetKeyName(3, "TileFrame_O.bmp");
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_pnlMainBottom);
            this.Controls.Add(this.m_pnlMainTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Menu = this.m_MainMenu;
            this.Name = "FormMain";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.SizeChanged += new System.EventHandler(this.FormMain_SizeChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyUp);
            this.Move += new System.EventHandler(this.FormMain_Move);
            this.m_spltctnMain.Panel1.ResumeLayout(false);
            this.m_spltctnMain.Panel2.ResumeLayout(false);
            this.m_spltctnMain.ResumeLayout(false);
            this.m_spltctnCall.Panel1.ResumeLayout(false);
            this.m_spltctnCall.Panel2.ResumeLayout(false);
            this.m_spltctnCall.ResumeLayout(false);
            this.m_pnlQueueCenter.ResumeLayout(false);
            this.m_pnlQueueCenterCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_oTableQueue)).EndInit();
            this.m_pnlQueueBottom.ResumeLayout(false);
            this.m_pnlQueueBottomCenter.ResumeLayout(false);
            this.m_pnlQueueTop.ResumeLayout(false);
            this.m_pnlQueueTopCenter.ResumeLayout(false);
            this.m_pnlPhoneCenter.ResumeLayout(false);
            this.m_pnlTerminal.ResumeLayout(false);
            this.m_pnlTerminal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbTerminalStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbxNotification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbAudienceCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbAudioPartyCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbAudioMute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbVideoMute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbAudience)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbFloor)).EndInit();
            this.m_pnlPhoneBottom.ResumeLayout(false);
            this.m_pnlPhoneBottomCenter.ResumeLayout(false);
            this.m_pnlPhoneBottomCenter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbPhone)).EndInit();
            this.m_pnlPhoneBottomRight.ResumeLayout(false);
            this.m_pnlPhoneTop.ResumeLayout(false);
            this.m_pnlPhoneTopCenter.ResumeLayout(false);
            this.m_spltctnSearch.Panel1.ResumeLayout(false);
            this.m_spltctnSearch.Panel2.ResumeLayout(false);
            this.m_spltctnSearch.ResumeLayout(false);
            this.m_spltctnList.Panel1.ResumeLayout(false);
            this.m_spltctnList.Panel2.ResumeLayout(false);
            this.m_spltctnList.ResumeLayout(false);
            this.m_pnlFavorite.ResumeLayout(false);
            this.m_pnlFavoriteBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_oTableFavorite)).EndInit();
            this.m_pnlFavoriteTop.ResumeLayout(false);
            this.m_pnlFavoriteTopLeft.ResumeLayout(false);
            this.m_spltctnPark.Panel1.ResumeLayout(false);
            this.m_spltctnPark.Panel2.ResumeLayout(false);
            this.m_spltctnPark.ResumeLayout(false);
            this.m_pnlParkGroup.ResumeLayout(false);
            this.m_pnlParkGroupBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_oTableParkGroup)).EndInit();
            this.m_pnlParkGroupTop.ResumeLayout(false);
            this.m_pnlParkGroupTopLeft.ResumeLayout(false);
            this.m_pnlParkCall.ResumeLayout(false);
            this.m_pnlParkCallBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_oTableParkCall)).EndInit();
            this.m_pnlParkCallTop.ResumeLayout(false);
            this.m_pnlParkCallTopLeft.ResumeLayout(false);
            this.m_pnlSearch.ResumeLayout(false);
            this.m_pnlSearchBottom.ResumeLayout(false);
            this.m_pnlSearchBottomTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_oTableSearch)).EndInit();
            this.m_pnlSearchBottomBottom.ResumeLayout(false);
            this.m_pnlSearchTop.ResumeLayout(false);
            this.m_pnlSearchTopCenter.ResumeLayout(false);
            this.m_pnlSearchTopLeft.ResumeLayout(false);
            this.m_pnlSearchTopLeft.PerformLayout();
            this.m_pnlBottomTopLeft.ResumeLayout(false);
            this.m_cmsTray.ResumeLayout(false);
            this.m_pnlMainTop.ResumeLayout(false);
            this.m_pnlMainTopBottom.ResumeLayout(false);
            this.m_pnlTopBottomRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pbStatusCM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbStatusPS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbStatusNetwork)).EndInit();
            this.m_pnlTopBottomLeft.ResumeLayout(false);
            this.m_pnlMainTopTop.ResumeLayout(false);
            this.m_pnlTopTopCenter.ResumeLayout(false);
            this.m_pnlTopTopCenter.PerformLayout();
            this.m_pnlTopTopRight.ResumeLayout(false);
            this.m_pnlMainBottom.ResumeLayout(false);
            this.m_pnlBottomBottom.ResumeLayout(false);
            this.m_pnlBottomBottomCenter.ResumeLayout(false);
            this.m_pnlBottomTop.ResumeLayout(false);
            this.m_cmFavorite.ResumeLayout(false);
            this.ResumeLayout(false);

        }		

    }
}
