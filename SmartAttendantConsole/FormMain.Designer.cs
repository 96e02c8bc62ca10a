using XPTable.Models;
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using AppModule.InterProcessComm;
using SmartAttendantConsole.CallData;
using SmartAttendantConsole.Data;
using SmartAttendantConsole.SELDALIO;
using ImageComboBox;
using SELDALIO = SmartAttendantConsole.SELDALIO;

namespace SmartAttendantConsole {
    /// <summary>
    /// Main Smart Attendant Console Form
    /// </summary>
    public partial class FormMain : System.Windows.Forms.Form {
        /// <summary>
        /// PipeManager
        /// </summary>
        public static IChannelManager PipeManager;

        /// <summary>
        /// MainFormRef
        /// </summary>
        public static FormMain MainFormRef;

        private bool m_bIsUserListUpdateSessionComplete = true;
        private PresenceListComposer m_oPresenceListComposer = new PresenceListComposer();
        private ArrayList m_oSessionMsgQueue = new ArrayList();

        private Hashtable m_htSearchListTable = new Hashtable();


        private System.Resources.ResourceManager m_oResources;

        Bitmap m_bmpServiceOn_normal;
        Bitmap m_bmpServiceOff_normal;
        Bitmap m_bmpConfiguration_normal;
        Bitmap m_bmpMonitoring_normal;
        Bitmap m_bmpPhoneBook_normal;
        Bitmap m_bmpLayoutH_normal;
        Bitmap m_bmpLayoutV_normal;
        Bitmap m_bmpEmergency_normal;
        Bitmap m_bmpNight_normal;
        Bitmap m_bmpShowFavorite_normal;
        Bitmap m_bmpShowPark_normal;
        Bitmap m_bmpRefreshDirectory_normal;
        Bitmap m_bmpRefreshDirectoryNew_normal;
        Bitmap m_bmpClear_normal;
        Bitmap m_bmpTransfer_normal;
        Bitmap m_bmpAnswer_normal;
        Bitmap m_bmpSelectTerminal_normal;
        Bitmap m_bmpSelectAddress_normal;
        Bitmap m_bmpDialList_normal;
        Bitmap m_bmpDial_normal;
        Bitmap m_bmpClose_normal;
        Bitmap m_bmpMaximize_normal;
        Bitmap m_bmpNormalize_normal;
        Bitmap m_bmpMinimize_normal;

        Bitmap m_bmpServiceOn_down;
        Bitmap m_bmpServiceOff_down;
        Bitmap m_bmpConfiguration_down;
        Bitmap m_bmpMonitoring_down;
        Bitmap m_bmpPhoneBook_down;
        Bitmap m_bmpLayoutH_down;
        Bitmap m_bmpLayoutV_down;
        Bitmap m_bmpEmergency_down;
        Bitmap m_bmpNight_down;
        Bitmap m_bmpShowFavorite_down;
        Bitmap m_bmpShowPark_down;
        Bitmap m_bmpRefreshDirectory_down;
        Bitmap m_bmpRefreshDirectoryNew_down;
        Bitmap m_bmpClear_down;
        Bitmap m_bmpTransfer_down;
        Bitmap m_bmpAnswer_down;
        Bitmap m_bmpSelectTerminal_down;
        Bitmap m_bmpSelectAddress_down;
        Bitmap m_bmpDialList_down;
        Bitmap m_bmpDial_down;
        Bitmap m_bmpClose_down;
        Bitmap m_bmpMaximize_down;
        Bitmap m_bmpNormalize_down;
        Bitmap m_bmpMinimize_down;

        Bitmap m_bmpServiceOn_hover;
        Bitmap m_bmpServiceOff_hover;
        Bitmap m_bmpConfiguration_hover;
        Bitmap m_bmpMonitoring_hover;
        Bitmap m_bmpPhoneBook_hover;
        Bitmap m_bmpLayoutH_hover;
        Bitmap m_bmpLayoutV_hover;
        Bitmap m_bmpEmergency_hover;
        Bitmap m_bmpNight_hover;
        Bitmap m_bmpShowFavorite_hover;
        Bitmap m_bmpShowPark_hover;
        Bitmap m_bmpRefreshDirectory_hover;
        Bitmap m_bmpRefreshDirectoryNew_hover;
        Bitmap m_bmpClear_hover;
        Bitmap m_bmpTransfer_hover;
        Bitmap m_bmpAnswer_hover;
        Bitmap m_bmpSelectTerminal_hover;
        Bitmap m_bmpSelectAddress_hover;
        Bitmap m_bmpDialList_hover;
        Bitmap m_bmpDial_hover;
        Bitmap m_bmpClose_over;
        Bitmap m_bmpMaximize_over;
        Bitmap m_bmpNormalize_over;
        Bitmap m_bmpMinimize_over;

        Bitmap m_bmpRefreshDirectory_disable;
        private int m_nTerminal;
        private DeviceType m_enTerminalType;
        private int m_nSoftKeyMoreCount;
        private int m_nCurrentCall;
        private CallData.SoftKeyGroup m_oCurrentSoftKeyGroup;

        private PromptFrm m_oPromptFrm;
        private ParkGroupFrm m_oParkGroupFrm;
        private ParkCallFrm m_oParkCallFrm;
        private ParticipantFrm m_oParticipantFrm;
        private LayoutSelectFrm m_oLayoutSelectFrm;
        private PhoneBookFrm m_oPhoneBookFrm;
        private MonitoringBoardFrm m_oMonitoringFrm;

        public bool m_bIsLoginSessionComplete;

        private int m_nMouseRegion = 5;
        private int m_nConerMouseRegion = 10;

        private bool m_bIsCMLogging;
        private bool m_bIsPSLogging;

        private Point m_oPointRect = new Point(0, 0);
        private int m_nTop = 25;

        private AttendantConsoleInfoManager m_oAttendantConsoleInfoManager;
        private FormLogView m_oLogViewFrm;
        private UserInfo oDirectorySelectUserInfo;
        private IntraUserListManager m_oIntraListManager;
        private UserListManager m_oExPrivateListManager;
        private RecentCallListComposer m_oRecentCallListComposer;
        private ParkGroupListManager m_oParkGroupListManager;
        private FavoriteListManager m_oFavoriteListManager;
        private QueueCallListManager m_oQueueCallListManager;

        int mousePosX = -1;
        int mousePosY = -1;

        private bool m_bIsMouseDown = false;
        private ResizeType m_enResizeType;

        private bool m_bIsMoving;

        private FormResizeShape m_oShadowForm;

        private Rectangle m_oFormRect;

        private bool m_bIsStartThread;

        public bool m_bIsFullScreen = false;
        public bool m_bIsLayoutChanged = false;
        public Size m_previousSize;
        public Point m_previousLocation;
        private FormLayout m_enPreviousFormLayout;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.NotifyIcon m_oTrayIcon;
        private System.Windows.Forms.MainMenu m_MainMenu;
        private System.Windows.Forms.MenuItem m_miFile;
        private System.Windows.Forms.MenuItem m_miLogout;
        private System.Windows.Forms.MenuItem menuItem13;
        private System.Windows.Forms.MenuItem m_miExit;
        private System.Windows.Forms.MenuItem m_miAction;
        private System.Windows.Forms.MenuItem m_miConference;
        private System.Windows.Forms.MenuItem m_miConfig;
        private System.Windows.Forms.MenuItem m_miDisplayName;
        private System.Windows.Forms.MenuItem menuItem20;
        private System.Windows.Forms.MenuItem m_miView;
        private System.Windows.Forms.MenuItem m_miAlwaysTop;
        private System.Windows.Forms.MenuItem menuItem32;
        private System.Windows.Forms.MenuItem m_miEnvConfig;
        private System.Windows.Forms.MenuItem m_miHelp;
        private System.Windows.Forms.MenuItem m_miAbout;
        private System.Windows.Forms.ContextMenuStrip m_cmsTray;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiTrayOpen;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiTrayConfig;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiTsayReady;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiTrayNotReady;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiTrayLogout;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiTrayExit;
        private System.Windows.Forms.Panel m_pnlMainTop;
        private System.Windows.Forms.Panel m_pnlMainBottom;
        private System.Windows.Forms.Panel m_pnlMainTopBottom;
        private System.Windows.Forms.Panel m_pnlMainTopTop;
        private System.Windows.Forms.Panel m_pnlTopTopRight;
        private System.Windows.Forms.Panel m_pnlTopTopCenter;
        private System.Windows.Forms.Panel m_pnlTopTopLeft;
        private System.Windows.Forms.Panel m_pnlTopBottomLeft;
        private System.Windows.Forms.Panel m_pnlTopBottomCenter;
        private System.Windows.Forms.Panel m_pnlTopBottomRight;
        private System.Windows.Forms.Panel m_pnlBottomBottom;
        private System.Windows.Forms.Panel m_pnlBottomTop;
        private System.Windows.Forms.SplitContainer m_spltctnMain;
        private System.Windows.Forms.SplitContainer m_spltctnCall;
        private System.Windows.Forms.Panel m_pnlSearch;
        private MWControls.MWTreeView m_tvCallList;
        private System.Windows.Forms.Button m_btnDialList;
        private System.Windows.Forms.SplitContainer m_spltctnSearch;
        private System.Windows.Forms.Label m_lbTerminalName;
        private System.Windows.Forms.Label m_lblAddress;
        private System.Windows.Forms.Label m_lbCallTime;
        private System.Windows.Forms.PictureBox m_pbAudienceCount;
        private System.Windows.Forms.PictureBox m_pbAudioPartyCount;
        private System.Windows.Forms.PictureBox m_pbAudience;
        private System.Windows.Forms.PictureBox m_pbFloor;
        private System.Windows.Forms.PictureBox m_pbVideoMute;
        private System.Windows.Forms.PictureBox m_pbAudioMute;
        private System.Windows.Forms.TextBox m_tbNumber;
        private System.Windows.Forms.Label m_lblNotify;
        private System.Windows.Forms.PictureBox m_pbxNotification;
        private System.Windows.Forms.PictureBox m_pbTerminalStatus;
        private System.Windows.Forms.ImageList m_ImgAudience;
        private System.Windows.Forms.ImageList m_ImgAudioParty;
        private System.Windows.Forms.ImageList m_ImgListCallStatus;
        private System.Windows.Forms.Timer m_timerClock;
        private System.Windows.Forms.ImageList m_imgListTerminalStatus;
        /// <summary>
        /// ShowAlways is set so tooltips appear even when the form is not the active window.
        /// </summary>
        private System.Windows.Forms.ToolTip m_oToolTip;
        private System.Windows.Forms.Panel m_pnlBottomBottomRight;
        private System.Windows.Forms.Panel m_pnlBottomBottomCenter;
        private System.Windows.Forms.Panel m_pnlBottomBottomLeft;
        private System.Windows.Forms.Button m_btnF1;
        private System.Windows.Forms.Button m_btnF2;
        private System.Windows.Forms.Button m_btnF3;
        private System.Windows.Forms.Button m_btnF4;
        private System.Windows.Forms.ListBox m_lbDialList;
        private System.Windows.Forms.Button m_btnF5;
        private System.Windows.Forms.Button m_btnF6;
        private System.Windows.Forms.Button m_btnF7;
        private System.Windows.Forms.Timer m_timerCMReconnect;
        private System.Windows.Forms.Timer m_timerPSReconnect;
        private System.Windows.Forms.Label m_lbLoginStatus;
        private System.Windows.Forms.Timer m_oKeepAliveTimer;
        private System.Windows.Forms.Button m_btnSelectAddress;
        private System.Windows.Forms.Button m_btnSelectTerminanl;
        /// <summary>
        /// m_cmsTerminal and m_cmsAddress get no items here, so they stay empty until items are
        /// added at run time.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip m_cmsTerminal;
        private System.Windows.Forms.ContextMenuStrip m_cmsAddress;
        private System.Windows.Forms.Panel m_pnlTerminal;

        private System.Windows.Forms.Panel m_pnlSearchBottom;
        private System.Windows.Forms.Panel m_pnlSearchTop;
        private System.Windows.Forms.Panel m_pnlSearchTopLeft;
        private System.Windows.Forms.Panel m_pnlSearchTopCenter;
        private System.Windows.Forms.TextBox m_tbDepartment;
        private System.Windows.Forms.TextBox m_tbPhoneNumber;
        private System.Windows.Forms.TextBox m_tbFirstName;
        private System.Windows.Forms.TextBox m_tbLastName;
        private Table m_oTableSearch;
        private ColumnModel m_oColumnModelSearch;
        private TableModel m_oTableModelSearch;
        private System.Windows.Forms.ToolStripSeparator m_tsmiTraySeparator1;
        private System.Windows.Forms.ToolStripSeparator m_tsmiTraySeparator2;
        private System.Windows.Forms.ToolStripSeparator m_tsmiTraySeparator3;
        private ImageColumn m_tcSearchCall;
        private ImageColumn m_tcSearchPhone;
        private TextColumn m_tcSearchNumber;
        private TextColumn m_tcSearchLastName;
        private TextColumn m_tcSearchFirstName;
        private TextColumn m_tcSearchDepartment;
        private TextColumn m_tcSearchJobTitle;
        private System.Windows.Forms.PictureBox m_pbStatusCM;
        private System.Windows.Forms.PictureBox m_pbStatusPS;
        private System.Windows.Forms.PictureBox m_pbStatusNetwork;
        private System.Windows.Forms.Button m_btnServiceReady;
        private System.Windows.Forms.Button m_btnConfiguration;
        private System.Windows.Forms.Button m_btnNight;
        private System.Windows.Forms.Button m_btnEmergency;
        private System.Windows.Forms.Button m_btnPhoneBook;
        private System.Windows.Forms.Button m_btnMonitoring;
        /// <summary>
        /// These image lists are read by position, not by key. Several keys repeat or are empty, so
        /// looking an image up by key name would pick the wrong one or none. Reordering images in
        /// the resource shifts every index that uses them.
        /// </summary>
        private System.Windows.Forms.ImageList m_ImgListStatus;
        private System.Windows.Forms.ImageList m_ImgListCallType;
        private System.Windows.Forms.ImageList m_ImgListPhoneType;
        private System.Windows.Forms.ContextMenu m_cmPublicSearch;
        private System.Windows.Forms.MenuItem m_cmiPublicSearchCall;
        private System.Windows.Forms.MenuItem m_cmiPublicSearchCallToMobile;
        private System.Windows.Forms.MenuItem m_cmiPublicSearchCallToHome;
        private System.Windows.Forms.MenuItem m_cmiPublicSearchSendMail;
        private System.Windows.Forms.MenuItem menuItem23;
        private System.Windows.Forms.MenuItem m_cmiPublicSearchConference;
        private System.Windows.Forms.MenuItem menuItem25;
        private System.Windows.Forms.MenuItem m_cmiPublicSearchViewProfile;
        private System.Windows.Forms.ImageList m_ImgListMCallType;
        private System.Windows.Forms.ImageList m_ImgListMPhoneType;
        private System.Windows.Forms.ImageList m_ImgListMStatus;
        private System.Windows.Forms.ImageList m_ImgListAttendantStatus;
        private System.Windows.Forms.Panel m_pnlQueueTop;
        private System.Windows.Forms.Panel m_pnlQueueBottom;
        private System.Windows.Forms.Panel m_pnlQueueCenter;
        private System.Windows.Forms.Panel m_pnlQueueTopCenter;
        private System.Windows.Forms.Panel m_pnlQueueTopRight;
        private System.Windows.Forms.Panel m_pnlQueueTopLeft;
        private System.Windows.Forms.Panel m_pnlQueueCenterCenter;
        private System.Windows.Forms.Panel m_pnlQueueCenterRight;
        private System.Windows.Forms.Panel m_pnlQueueCenterLeft;
        private System.Windows.Forms.Panel m_pnlQueueBottomCenter;
        private System.Windows.Forms.Panel m_pnlQueueBottomRight;
        private System.Windows.Forms.Panel m_pnlQueueBottomLeft;
        private System.Windows.Forms.Panel m_pnlPhoneCenter;
        private System.Windows.Forms.Panel m_pnlPhoneBottom;
        private System.Windows.Forms.Panel m_pnlPhoneTop;
        private System.Windows.Forms.Panel m_pnlPhoneCenterRight;
        private System.Windows.Forms.Panel m_pnlPhoneCenterLeft;
        private System.Windows.Forms.Panel m_pnlPhoneBottomCenter;
        private System.Windows.Forms.Panel m_pnlPhoneBottomRight;
        private System.Windows.Forms.Panel m_pnlPhoneBottomLeft;
        private System.Windows.Forms.Panel m_pnlPhoneTopCenter;
        private System.Windows.Forms.Panel m_pnlPhoneTopRight;
        private System.Windows.Forms.Panel m_pnlPhoneTopLeft;
        private System.Windows.Forms.Button m_btnDial;
        private System.Windows.Forms.Button m_btnAnswer;
        private ImageComboBox.ImageComboBox m_cbQueueCallType;
        private System.Windows.Forms.ImageList m_ImgListQueueType;
        private ColumnModel m_oColumnModelParkGroup;
        private TableModel m_oTableModelParkGroup;
        private ImageColumn m_tcParkGroupName;
        private ColumnModel m_oColumnModelParkCall;
        private TableModel m_oTableModelParkCall;
        private ImageColumn m_tcParkCallName;
        private TextColumn m_tcParkCallNumber;
        private TextColumn m_tcParkCallTime;
        private Table m_oTableQueue;
        private ColumnModel m_oColumnModelQueue;
        private TableModel m_oTableModelQueue;
        private ImageColumn m_tcQueueName;
        private ImageColumn m_tcQueueType;
        private System.Windows.Forms.ImageList m_ImgListParkGroup;
        private System.Windows.Forms.ImageList m_ImgListCallWait;

        private System.Windows.Forms.Button m_btnLayoutVertical;
        private System.Windows.Forms.Button m_btnLayoutHorizontal;
        private System.Windows.Forms.Panel m_pnlSearchBottomBottom;
        private System.Windows.Forms.Panel m_pnlSearchBottomTop;
        private System.Windows.Forms.Panel m_pnlSearchBottomBottomLeft;
        private TextColumn m_tcSearchName;
        private TextColumn m_tcSearchOrganization;
        private System.Windows.Forms.Button m_btnSearchTransfer;
        private System.Windows.Forms.Button m_btnSearchClear;
        private System.Windows.Forms.Button m_btnRefreshDirectory;
        private System.Windows.Forms.ImageList m_ImgListQueueCallType;
        private System.Windows.Forms.Timer m_oTimerCallStatus;
        private ImageColumn m_tcSearchStatus;
        private ImageColumn m_tcQueueProgress;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ImageList m_ImgListQueueWaitTime;
        private System.Windows.Forms.PictureBox m_pbPhone;
        private System.Windows.Forms.Button m_btnClose;
        private System.Windows.Forms.Button m_btnMaximize;
        private System.Windows.Forms.Button m_btnMinimize;
        private System.Windows.Forms.Timer m_oTimerDraw;
        private System.Windows.Forms.Timer m_oAutoAnswerTimer;
        private System.Windows.Forms.Timer m_oSearchTimer;
        private System.Windows.Forms.ImageList m_ImgListMonitoringStatus;
        private System.Windows.Forms.ImageList m_ImgListMonitoringStatusFocused;
        private System.Windows.Forms.SplitContainer m_spltctnList;
        private System.Windows.Forms.Panel m_pnlFavorite;
        private System.Windows.Forms.Panel m_pnlFavoriteBottom;
        private Table m_oTableFavorite;
        private System.Windows.Forms.Panel m_pnlFavoriteTop;
        private System.Windows.Forms.Panel m_pnlFavoriteTopLeft;
        private TableModel m_oTableModelFavorite;
        private TextColumn m_tcParkGroupCount;
        private System.Windows.Forms.SplitContainer m_spltctnPark;
        private System.Windows.Forms.Panel m_pnlParkGroup;
        private System.Windows.Forms.Panel m_pnlParkGroupBottom;
        private Table m_oTableParkGroup;
        private System.Windows.Forms.Panel m_pnlParkGroupTop;
        private System.Windows.Forms.Panel m_pnlParkGroupTopCenter;
        private System.Windows.Forms.Panel m_pnlParkGroupTopRight;
        private System.Windows.Forms.Panel m_pnlParkGroupTopLeft;
        private System.Windows.Forms.Label m_lblParkGroupListName;
        private System.Windows.Forms.Panel m_pnlParkCall;
        private System.Windows.Forms.Panel m_pnlParkCallBottom;
        private Table m_oTableParkCall;
        private System.Windows.Forms.Panel m_pnlParkCallTop;
        private System.Windows.Forms.Panel m_pnlParkCallTopCenter;
        private System.Windows.Forms.Panel m_pnlParkCallTopRight;
        private System.Windows.Forms.Panel m_pnlParkCallTopLeft;
        private System.Windows.Forms.Label m_lblParkGroupName;
        private ColumnModel m_oColumnModelFavorite;
        private System.Windows.Forms.Label m_lblParkFavoriteName;
        private System.Windows.Forms.Panel m_pnlFavoriteTopCenter;
        private System.Windows.Forms.Panel m_pnlFavoriteTopRight;
        private System.Windows.Forms.ContextMenuStrip m_cmFavorite;
        private System.Windows.Forms.ToolStripMenuItem m_cmiFavoriteAdd;
        private System.Windows.Forms.ToolStripMenuItem m_cmiFavoriteModify;
        private System.Windows.Forms.ToolStripMenuItem m_cmiFavoriteRemove;
        private ImageColumn m_tcFavoriteName;
        private System.Windows.Forms.Button m_btnShowPark;
        private System.Windows.Forms.Button m_btnShowFavorite;
        private System.Windows.Forms.Panel m_pnlBottomTopLeft;
        private System.Windows.Forms.Panel m_pnlBottomLeftBottom;
        private System.Windows.Forms.Panel m_pnlBottomLeftTop;

        /// <summary>
        /// FormMain Constructor
        /// </summary>
        public FormMain(AttendantConsoleInfoManager oAttendantConsoleInfoManager, FormLogView oLogViewFrm) {
            m_oResources = new System.Resources.ResourceManager(
                "SmartAttendantConsole.MultiLanguage.FormLogin", typeof(FormLogin).Assembly);

            InitializeComponent();

            LoadBitmap();
            InitBitmap();

            m_oAttendantConsoleInfoManager = oAttendantConsoleInfoManager;
            m_oLogViewFrm = oLogViewFrm;

            m_oIntraListManager = new IntraUserListManager(m_oAttendantConsoleInfoManager);
            m_oExPrivateListManager = new UserListManager(m_oAttendantConsoleInfoManager);
            m_oRecentCallListComposer = new RecentCallListComposer(m_oAttendantConsoleInfoManager);
            m_oParkGroupListManager = new ParkGroupListManager(m_oAttendantConsoleInfoManager);
            m_oQueueCallListManager = new QueueCallListManager(m_oAttendantConsoleInfoManager, m_ImgListCallWait, m_ImgListQueueCallType, m_ImgListQueueWaitTime);
            m_oFavoriteListManager = new FavoriteListManager(m_oAttendantConsoleInfoManager);

            m_lblParkGroupListName.Text = m_oResources.GetString("StringParkGroup", GlobalizationManager.GetCultureInfo()
            );
            m_lblParkFavoriteName.Text = m_oResources.GetString("StringFavorite", GlobalizationManager.GetCultureInfo()
            );

            ClientSize = m_oAttendantConsoleInfoManager.MainSize;
            Location = m_oAttendantConsoleInfoManager.MainPosition;

            if (m_oAttendantConsoleInfoManager.AlphaBlend > 40u) {
                m_oAttendantConsoleInfoManager.AlphaBlend = 40u;
            }

            Opacity = (float)(m_oAttendantConsoleInfoManager.AlphaBlend + 20u) / 60d;

            if (GlobalizationManager.GetCultureInfo().Name == "ko-KR") {
                m_tbFirstName.Visible = false;
                m_tbLastName.Location = new Point(m_tbFirstName.Location.X, m_tbFirstName.Location.Y);
                m_tbLastName.Width = m_tbLastName.Width * 2 + 10;
                m_tcSearchName.Visible = true;
                m_tcSearchFirstName.Visible = false;
                m_tcSearchLastName.Visible = false;
            }
            else {
                m_tbFirstName.Visible = true;
                m_tcSearchName.Visible = false;
                m_tcSearchFirstName.Visible = true;
                m_tcSearchLastName.Visible = true;
            }

            MainFormRef = this;

            AddPannelEvent();

            m_oShadowForm = new FormResizeShape();
            m_oShadowForm.Hide();
            m_oShadowForm.TransparencyKey = Color.Black;
            m_oShadowForm.SetBounds(this.Bounds.X, this.Bounds.Y, this.Width, this.Height);
            
        }
    }
}
