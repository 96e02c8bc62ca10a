/*
 * Shows the monitoring groups held by IntraUserListManager as a row of group buttons, an overflow
 * menu and a tree, plus a paged grid of MonitoringItem tiles for the selected group. Selecting a
 * group by button, overflow menu entry or tree node sets m_oSelectedGroupNodeInfo and calls
 * ChangeMonitoringItemLayout, which works out how many tiles fit and places one page of them. The
 * window has no caption, so frame panels forward mouse events in form coordinates to handlers that
 * choose between moving and resizing. During a drag a background thread copies the target
 * rectangle to a shadow form; on release the real bounds change and the size or position is saved.
 * Context menus dial, mail, start conferences and add or remove users and groups, then save the
 * monitoring data locally.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using AppModule.InterProcessComm;
using MWCommon;
using MWControls;
using SmartAttendantConsole.Data;
using SmartAttendantConsole.SELDALIO;
using SmartAttendantConsole.Util;

namespace SmartAttendantConsole
{
	/// <summary>
	/// Owns no monitoring data itself: groups, users and tiles come from m_oIntraListManager, and
	/// window size, position and call settings come from m_oAttendantConsoleInfoManager.
	/// </summary>
	public class MonitoringBoardFrm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each delegate matches the signature of one method in this class that re-posts itself
		/// through BeginInvoke when called from a thread other than the one that owns the form.
		/// </summary>
		public delegate void m_evtChildTreeNodeAdd(TreeNode oParentTreeNode, TreeNode oChildTreeNode);
		public delegate void m_evtChildTreeNodeDelete(TreeNode oParentTreeNod, TreeNode oChildTreeNode);
		public delegate void m_evtContactListExpandAll();
		public delegate void m_evtLoadMonitoringGroup();
		public delegate void m_evtNodeUpdate(TreeNode oTreeNode, string sNodeName, int nImageIndex);
		public delegate void m_evtShowMonitoringStatus(MonitoringItem oMonitoringItem);
		public delegate void m_evtTreeNodeAdd(TreeNodeCollection oTreeNodes, TreeNode oNode);
		public delegate void m_evtTreeNodeAddEx(MWTreeView oTreeView, TreeNode oNode);
		public delegate void m_evtTreeNodeDelete(TreeNodeCollection oTreeNodes, TreeNode oNode);
		public delegate void m_evtTreeNodeDeleteEx(MWTreeView oTreeView, TreeNode oNode);

		/// <summary>
		/// Windows message ID for an end-of-session query. WndProc watches for it so that OnClosing
		/// lets the form really close instead of only hiding it.
		/// </summary>
		private const int WM_QUERYENDSESSION	= 0x0011;
		private System.ComponentModel.IContainer	components = null;
		private System.Windows.Forms.Panel		m_pnlTop;
		private System.Windows.Forms.Panel		m_pnlBottom;
		private System.Windows.Forms.Panel		m_pnlTopTop;
		private System.Windows.Forms.Panel		m_pnlTopBottom;
		private System.Windows.Forms.Panel		m_pnlBottomBottom;
		private System.Windows.Forms.Panel		m_pnlBottomTop;
		private System.Windows.Forms.Panel		m_pnlTopTopLeft;
		private System.Windows.Forms.Panel		m_pnlTopTopCenter;
		private System.Windows.Forms.Panel		m_pnlTopTopRight;
		private System.Windows.Forms.Panel		m_pnlGroupButton;
		private System.Windows.Forms.Panel		m_pnlTopBottomTopRight;
		private System.Windows.Forms.Panel		m_pnlTopBottomTopLeft;
		private System.Windows.Forms.Panel		m_pnlBottomTopLeft;
		private System.Windows.Forms.Panel		m_pnlBottomTopRight;
		private System.Windows.Forms.Panel		m_pnlBottomTopCenter;
		private System.Windows.Forms.Button		m_btnViewGroup;
		private System.Windows.Forms.Panel		m_pnlMonitoringUser;
		private System.Windows.Forms.Panel		m_pnlMonitoringGroup;
		private System.Windows.Forms.ImageList	m_ImgListContents;
		private MWControls.MWTreeView		m_tvGroupList;
		private System.Windows.Forms.ContextMenu	m_cmMonitoringUserGroup;
		private System.Windows.Forms.MenuItem	m_cmiUserGroupNew;
		private System.Windows.Forms.MenuItem	m_cmiUserGroupNewFromContact;
		private System.Windows.Forms.MenuItem	menuItem41;
		private System.Windows.Forms.MenuItem	m_cmiGroupUserAdd;
		private System.Windows.Forms.MenuItem	menuItem42;
		private System.Windows.Forms.MenuItem	m_cmiUserGroupRename;
		private System.Windows.Forms.MenuItem	m_cmiGroupDelete;
		private System.Windows.Forms.ContextMenu	m_cmMonitoringUser;
		private System.Windows.Forms.MenuItem	m_cmiMonitoringUserCall;
		private System.Windows.Forms.MenuItem	m_cmiMonitoringUserCallToMobile;
		private System.Windows.Forms.MenuItem	m_cmiMonitoringUserCallToHome;
		private System.Windows.Forms.MenuItem	m_cmiMonitoringUserSendMail;
		private System.Windows.Forms.MenuItem	menuItem3;
		private System.Windows.Forms.MenuItem	m_cmiMonitoringUserConference;
		private System.Windows.Forms.MenuItem	menuItem48;
		private System.Windows.Forms.MenuItem	m_cmiMonitoringUserProfile;
		private System.Windows.Forms.MenuItem	menuItem49;
		private System.Windows.Forms.MenuItem	m_cmiMonitoringUserRemove;
		private System.Windows.Forms.Button		m_btnMoreGroupButton;
		private System.Windows.Forms.ContextMenuStrip 	m_cmsGroup;
		private System.Windows.Forms.Button		m_btnNext;
		private System.Windows.Forms.Button		m_btnPrev;
		private System.Windows.Forms.Label		m_lbPagePosition;
		private System.Windows.Forms.Button		m_btnHideGroupButton;
		private System.Windows.Forms.Panel		m_pnlBottomBottomCenter;
		private System.Windows.Forms.Panel		m_pnlBottomBottomRight;
		private System.Windows.Forms.Panel		m_pnlBottomBottomLeft;
		private System.Windows.Forms.MenuItem	m_cmiMonitoringUserAdd;
		private System.Windows.Forms.MenuItem	menuItem2;
		private System.Windows.Forms.Panel		m_pnlPageStatus;
		private System.Windows.Forms.Button		m_btnMinimize;
		private System.Windows.Forms.Button		m_btnClose;
		private System.Windows.Forms.Panel		m_pnlTopBottomBottom;
		private System.Windows.Forms.Panel		m_pnlTopBottomTop;
		private System.Windows.Forms.Panel		m_pnlTopBottomBottomCenter;
		private System.Windows.Forms.Panel		m_pnlTopBottomBottomRight;
		private System.Windows.Forms.Panel		m_pnlTopBottomBottomLeft;
		/// <summary>
		/// ShowAlways makes the tooltips appear even while the form is not active. Group buttons
		/// use them to show their full label, which can be wider than the 102 pixel button.
		/// </summary>
		private System.Windows.Forms.ToolTip		m_oToolTip;
		/// <summary>
		/// Used as a one-shot timer: Load starts it at 100 ms and the first Tick turns it off and
		/// invalidates the form, which makes OnPaint set the rounded window region.
		/// </summary>
		private System.Windows.Forms.Timer		m_oTimerDraw;
		private System.Windows.Forms.Button		m_btnMaximize;
		private System.Windows.Forms.Label		m_lbSelectGroup;
		
		/// <summary>
		/// Holds the press point in the coordinates of the panel that was pressed, and only for the
		/// left button.
		/// </summary>
		private Point		m_oPointRect = new Point(0, 0);

		/// <summary>
		/// Set by WndProc when the end-session query arrives. OnClosing reads it and clears it, so
		/// it allows only the close that follows that query.
		/// </summary>
		private bool endSessionPending = false;

		private IntraUserListManager			m_oIntraListManager;
		private AttendantConsoleInfoManager		m_oAttendantConsoleInfoManager;
		private System.Windows.Forms.ImageList	m_ImgListStatus;
		private System.Windows.Forms.ImageList	m_ImgListCallType;
		private System.Windows.Forms.ImageList	m_ImgListPhoneType;
		private System.Windows.Forms.ImageList	m_ImgListMonitoringStatusFocused;
		private System.Windows.Forms.ImageList	m_ImgListMonitoringStatus;

		/// <summary>
		/// Page count for the current group, set to 1 or more by ChangeMonitoringItemLayout. Next
		/// compares it with m_nCurrentPage.
		/// </summary>
		private int			m_nTotalPage;
		/// <summary>
		/// 1-based page shown in the tile grid. ChangeMonitoringItemLayout sets it to 1 when
		/// everything fits on one page, and Prev, Next, resize and add or remove all pass it back
		/// in to redraw the same page.
		/// </summary>
		private int			m_nCurrentPage;
		/// <summary>
		/// Group whose tiles are shown. It is null until the first selection, and the resize, Prev,
		/// Next and remove handlers depend on it being set.
		/// </summary>
		private NodeInfo		m_oSelectedGroupNodeInfo;
		/// <summary>
		/// Tile that was right-clicked last. It becomes null when the right-click lands on the
		/// empty panel, and every tile menu handler checks it before using UserInfo.
		/// </summary>
		private MonitoringItem	m_oSelectedMonitoringItem;

		/// <summary>
		/// Height of m_pnlTop saved when the group button bar is hidden, so that showing the bar
		/// again restores the same height.
		/// </summary>
		private int		m_nMonitoringGroupPanelHeight;

		/// <summary>
		/// Images for the custom-drawn buttons in three states: normal, pressed and hover. All are
		/// loaded once in LoadBitmap, and the Prev and Next buttons also have a disabled image.
		/// </summary>
		private Bitmap		m_bmpClose_normal;
		private Bitmap		m_bmpMinimize_normal;
		private Bitmap		m_bmpMaximize_normal;
		private Bitmap		m_bmpNormalize_normal;
		private Bitmap		m_bmpViewGroup_normal;
		private Bitmap		m_bmpHideGroupButton_normal;
		private Bitmap		m_bmpPrev_normal;
		private Bitmap		m_bmpNext_normal;
		private Bitmap		m_bmpMoreGroupButton_normal;
		private Bitmap		m_bmpGroupButton_normal;

		private Bitmap		m_bmpClose_down;
		private Bitmap		m_bmpMinimize_down;
		private Bitmap		m_bmpMaximize_down;
		private Bitmap		m_bmpNormalize_down;
		private Bitmap		m_bmpViewGroup_down;
		private Bitmap		m_bmpHideGroupButton_down;
		private Bitmap		m_bmpPrev_down;
		private Bitmap		m_bmpNext_down;
		private Bitmap		m_bmpMoreGroupButton_down;
		private Bitmap		m_bmpGroupButton_down;
		
		private Bitmap		m_bmpClose_hover;
		private Bitmap		m_bmpMinimize_hover;
		private Bitmap		m_bmpMaximize_hover;
		private Bitmap		m_bmpNormalize_hover;
		private Bitmap		m_bmpViewGroup_hover;
		private Bitmap		m_bmpHideGroupButton_hover;
		private Bitmap		m_bmpPrev_hover;
		private Bitmap		m_bmpNext_hover;
		private Bitmap		m_bmpMoreGroupButton_hover;

		private Bitmap		m_bmpPrev_disable;
		private Bitmap		m_bmpNext_disable;

		/// <summary>
		/// True while a move or resize drag is in progress. It is also the loop condition of the
		/// background resizing thread, so clearing it ends that thread.
		/// </summary>
		private bool		m_bIsMouseDown;
		/// <summary>
		/// Edge or corner picked while hovering in resizeMouseMove. A later press resizes from that
		/// edge; NONE means no resize.
		/// </summary>
		private ResizeType	m_enResizeType;
		private bool		m_bIsMoving;
		/// <summary>
		/// Press position in form client coordinates; -1 means no press is recorded.
		/// </summary>
		private int mousePosX = -1;
		private int mousePosY = -1;
		/// <summary>
		/// Width in pixels of the edge band that resizes the window.
		/// </summary>
		private int       m_nMouseRegion = 5;
		/// <summary>
		/// Size in pixels of the square corner zones. Because it is larger than the edge band,
		/// corners win where the two overlap.
		/// </summary>
		private int       m_nConerMouseRegion = 10;
		/// <summary>
		/// Height of the strip below the top edge that moves the window.
		/// </summary>
		private int       m_nTop = 25;
		/// <summary>
		/// Borderless outline form that previews the new bounds during a drag, so the real form
		/// only moves or resizes once, on release.
		/// </summary>
		private FormResizeShape m_oShadowForm;
		/// <summary>
		/// Target bounds shared between the UI thread, which writes it on mouse moves, and the
		/// resizing thread, which clamps it and copies it to the shadow form every 50 ms.
		/// </summary>
		private Rectangle m_oFormRect;
		/// <summary>
		/// Set once the move preview thread has started, so later mouse moves only update
		/// m_oFormRect instead of starting another thread.
		/// </summary>
		private bool      m_bIsStartThread = false;
		/// <summary>
		/// True while the form is maximized through m_btnMaximize. Move and resize both refuse to
		/// start while it is set.
		/// </summary>
		public  bool      m_bIsFullScreen = false;
		public  bool      m_bIsLayoutChanged;
		public  Size      m_previousSize;
		public  Point     m_previousLocation;

		#region Dispose
        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// form release the window.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary>
		/// Designer layout: nested docked panels whose sizes, text and images come from the form's
		/// resource file, plus the event wiring for the buttons, tree and menus.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitoringBoardFrm));
			this.m_pnlTop = new System.Windows.Forms.Panel();
			this.m_pnlTopBottom = new System.Windows.Forms.Panel();
			this.m_pnlTopBottomTop = new System.Windows.Forms.Panel();
			this.m_pnlGroupButton = new System.Windows.Forms.Panel();
			this.m_btnMoreGroupButton = new System.Windows.Forms.Button();
			this.m_pnlTopBottomTopLeft = new System.Windows.Forms.Panel();
			this.m_btnViewGroup = new System.Windows.Forms.Button();
			this.m_pnlTopBottomTopRight = new System.Windows.Forms.Panel();
			this.m_pnlTopBottomBottom = new System.Windows.Forms.Panel();
			this.m_pnlTopBottomBottomCenter = new System.Windows.Forms.Panel();
			this.m_pnlTopBottomBottomRight = new System.Windows.Forms.Panel();
			this.m_pnlTopBottomBottomLeft = new System.Windows.Forms.Panel();
			this.m_pnlTopTop = new System.Windows.Forms.Panel();
			this.m_pnlTopTopCenter = new System.Windows.Forms.Panel();
			this.m_pnlTopTopRight = new System.Windows.Forms.Panel();
			this.m_btnMaximize = new System.Windows.Forms.Button();
			this.m_btnMinimize = new System.Windows.Forms.Button();
			this.m_btnClose = new System.Windows.Forms.Button();
			this.m_pnlPageStatus = new System.Windows.Forms.Panel();
			this.m_lbPagePosition = new System.Windows.Forms.Label();
			this.m_btnPrev = new System.Windows.Forms.Button();
			this.m_btnNext = new System.Windows.Forms.Button();
			this.m_btnHideGroupButton = new System.Windows.Forms.Button();
			this.m_pnlTopTopLeft = new System.Windows.Forms.Panel();
			this.m_lbSelectGroup = new System.Windows.Forms.Label();
			this.m_pnlBottom = new System.Windows.Forms.Panel();
			this.m_pnlBottomTop = new System.Windows.Forms.Panel();
			this.m_pnlBottomTopCenter = new System.Windows.Forms.Panel();
			this.m_pnlMonitoringUser = new System.Windows.Forms.Panel();
			this.m_pnlMonitoringGroup = new System.Windows.Forms.Panel();
			this.m_tvGroupList = new MWControls.MWTreeView();
			this.m_ImgListContents = new System.Windows.Forms.ImageList(this.components);
			this.m_pnlBottomTopRight = new System.Windows.Forms.Panel();
			this.m_pnlBottomTopLeft = new System.Windows.Forms.Panel();
			this.m_pnlBottomBottom = new System.Windows.Forms.Panel();
			this.m_pnlBottomBottomCenter = new System.Windows.Forms.Panel();
			this.m_pnlBottomBottomRight = new System.Windows.Forms.Panel();
			this.m_pnlBottomBottomLeft = new System.Windows.Forms.Panel();
			this.m_cmMonitoringUserGroup = new System.Windows.Forms.ContextMenu();
			this.m_cmiUserGroupNew = new System.Windows.Forms.MenuItem();
			this.m_cmiUserGroupNewFromContact = new System.Windows.Forms.MenuItem();
			this.menuItem41 = new System.Windows.Forms.MenuItem();
			this.m_cmiGroupUserAdd = new System.Windows.Forms.MenuItem();
			this.menuItem42 = new System.Windows.Forms.MenuItem();
			this.m_cmiUserGroupRename = new System.Windows.Forms.MenuItem();
			this.m_cmiGroupDelete = new System.Windows.Forms.MenuItem();
			this.m_cmMonitoringUser = new System.Windows.Forms.ContextMenu();
			this.m_cmiMonitoringUserAdd = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.m_cmiMonitoringUserCall = new System.Windows.Forms.MenuItem();
			this.m_cmiMonitoringUserCallToMobile = new System.Windows.Forms.MenuItem();
			this.m_cmiMonitoringUserCallToHome = new System.Windows.Forms.MenuItem();
			this.m_cmiMonitoringUserSendMail = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.m_cmiMonitoringUserConference = new System.Windows.Forms.MenuItem();
			this.menuItem48 = new System.Windows.Forms.MenuItem();
			this.m_cmiMonitoringUserProfile = new System.Windows.Forms.MenuItem();
			this.menuItem49 = new System.Windows.Forms.MenuItem();
			this.m_cmiMonitoringUserRemove = new System.Windows.Forms.MenuItem();
			this.m_cmsGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_oToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.m_oTimerDraw = new System.Windows.Forms.Timer(this.components);
			this.m_pnlTop.SuspendLayout();
			this.m_pnlTopBottom.SuspendLayout();
			this.m_pnlTopBottomTop.SuspendLayout();
			this.m_pnlGroupButton.SuspendLayout();
			this.m_pnlTopBottomTopLeft.SuspendLayout();
			this.m_pnlTopBottomBottom.SuspendLayout();
			this.m_pnlTopTop.SuspendLayout();
			this.m_pnlTopTopRight.SuspendLayout();
			this.m_pnlPageStatus.SuspendLayout();
			this.m_pnlTopTopLeft.SuspendLayout();
			this.m_pnlBottom.SuspendLayout();
			this.m_pnlBottomTop.SuspendLayout();
			this.m_pnlBottomTopCenter.SuspendLayout();
			this.m_pnlMonitoringGroup.SuspendLayout();
			this.m_pnlBottomBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_pnlTop
			// 
			this.m_pnlTop.Controls.Add(this.m_pnlTopBottom);
			this.m_pnlTop.Controls.Add(this.m_pnlTopTop);
			resources.ApplyResources(this.m_pnlTop, "m_pnlTop");
			this.m_pnlTop.Name = "m_pnlTop";
			// 
			// m_pnlTopBottom
			// 
			this.m_pnlTopBottom.Controls.Add(this.m_pnlTopBottomTop);
			this.m_pnlTopBottom.Controls.Add(this.m_pnlTopBottomBottom);
			resources.ApplyResources(this.m_pnlTopBottom, "m_pnlTopBottom");
			this.m_pnlTopBottom.Name = "m_pnlTopBottom";
			// 
			// m_pnlTopBottomTop
			// 
			this.m_pnlTopBottomTop.Controls.Add(this.m_pnlGroupButton);
			this.m_pnlTopBottomTop.Controls.Add(this.m_pnlTopBottomTopLeft);
			this.m_pnlTopBottomTop.Controls.Add(this.m_pnlTopBottomTopRight);
			resources.ApplyResources(this.m_pnlTopBottomTop, "m_pnlTopBottomTop");
			this.m_pnlTopBottomTop.Name = "m_pnlTopBottomTop";
			// 
			// m_pnlGroupButton
			// 
			resources.ApplyResources(this.m_pnlGroupButton, "m_pnlGroupButton");
			this.m_pnlGroupButton.Controls.Add(this.m_btnMoreGroupButton);
			this.m_pnlGroupButton.Name = "m_pnlGroupButton";
			this.m_pnlGroupButton.SizeChanged += new System.EventHandler(this.m_pnlGroupButton_SizeChanged);
			// 
			// m_btnMoreGroupButton
			// 
			this.m_btnMoreGroupButton.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.m_btnMoreGroupButton, "m_btnMoreGroupButton");
			this.m_btnMoreGroupButton.Name = "m_btnMoreGroupButton";
			this.m_btnMoreGroupButton.UseVisualStyleBackColor = true;
			this.m_btnMoreGroupButton.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			this.m_btnMoreGroupButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
			this.m_btnMoreGroupButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
			this.m_btnMoreGroupButton.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			// 
			// m_pnlTopBottomTopLeft
			// 
			resources.ApplyResources(this.m_pnlTopBottomTopLeft, "m_pnlTopBottomTopLeft");
			this.m_pnlTopBottomTopLeft.Controls.Add(this.m_btnViewGroup);
			this.m_pnlTopBottomTopLeft.Name = "m_pnlTopBottomTopLeft";
			// 
			// m_btnViewGroup
			// 
			this.m_btnViewGroup.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.m_btnViewGroup, "m_btnViewGroup");
			this.m_btnViewGroup.Name = "m_btnViewGroup";
			this.m_oToolTip.SetToolTip(this.m_btnViewGroup, resources.GetString("m_btnViewGroup.ToolTip"));
			this.m_btnViewGroup.UseVisualStyleBackColor = true;
			this.m_btnViewGroup.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			this.m_btnViewGroup.Click += new System.EventHandler(this.m_btnViewGroup_Click);
			this.m_btnViewGroup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
			this.m_btnViewGroup.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
			this.m_btnViewGroup.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			// 
			// m_pnlTopBottomTopRight
			// 
			resources.ApplyResources(this.m_pnlTopBottomTopRight, "m_pnlTopBottomTopRight");
			this.m_pnlTopBottomTopRight.Name = "m_pnlTopBottomTopRight";
			// 
			// m_pnlTopBottomBottom
			// 
			this.m_pnlTopBottomBottom.Controls.Add(this.m_pnlTopBottomBottomCenter);
			this.m_pnlTopBottomBottom.Controls.Add(this.m_pnlTopBottomBottomRight);
			this.m_pnlTopBottomBottom.Controls.Add(this.m_pnlTopBottomBottomLeft);
			resources.ApplyResources(this.m_pnlTopBottomBottom, "m_pnlTopBottomBottom");
			this.m_pnlTopBottomBottom.Name = "m_pnlTopBottomBottom";
			// 
			// m_pnlTopBottomBottomCenter
			// 
			resources.ApplyResources(this.m_pnlTopBottomBottomCenter, "m_pnlTopBottomBottomCenter");
			this.m_pnlTopBottomBottomCenter.Name = "m_pnlTopBottomBottomCenter";
			// 
			// m_pnlTopBottomBottomRight
			// 
			resources.ApplyResources(this.m_pnlTopBottomBottomRight, "m_pnlTopBottomBottomRight");
			this.m_pnlTopBottomBottomRight.Name = "m_pnlTopBottomBottomRight";
			// 
			// m_pnlTopBottomBottomLeft
			// 
			resources.ApplyResources(this.m_pnlTopBottomBottomLeft, "m_pnlTopBottomBottomLeft");
			this.m_pnlTopBottomBottomLeft.Name = "m_pnlTopBottomBottomLeft";
			// 
			// m_pnlTopTop
			// 
			this.m_pnlTopTop.Controls.Add(this.m_pnlTopTopCenter);
			this.m_pnlTopTop.Controls.Add(this.m_pnlTopTopRight);
			this.m_pnlTopTop.Controls.Add(this.m_pnlTopTopLeft);
			resources.ApplyResources(this.m_pnlTopTop, "m_pnlTopTop");
			this.m_pnlTopTop.Name = "m_pnlTopTop";
			// 
			// m_pnlTopTopCenter
			// 
			resources.ApplyResources(this.m_pnlTopTopCenter, "m_pnlTopTopCenter");
			this.m_pnlTopTopCenter.Name = "m_pnlTopTopCenter";
			// 
			// m_pnlTopTopRight
			// 
			resources.ApplyResources(this.m_pnlTopTopRight, "m_pnlTopTopRight");
			this.m_pnlTopTopRight.Controls.Add(this.m_btnMaximize);
			this.m_pnlTopTopRight.Controls.Add(this.m_btnMinimize);
			this.m_pnlTopTopRight.Controls.Add(this.m_btnClose);
			this.m_pnlTopTopRight.Controls.Add(this.m_pnlPageStatus);
			this.m_pnlTopTopRight.Controls.Add(this.m_btnHideGroupButton);
			this.m_pnlTopTopRight.Name = "m_pnlTopTopRight";
			// 
			// m_btnMaximize
			// 
			resources.ApplyResources(this.m_btnMaximize, "m_btnMaximize");
			this.m_btnMaximize.Name = "m_btnMaximize";
			this.m_btnMaximize.UseVisualStyleBackColor = true;
			this.m_btnMaximize.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			this.m_btnMaximize.Click += new System.EventHandler(this.m_btnMaximize_Click);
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
			// m_pnlPageStatus
			// 
			this.m_pnlPageStatus.BackColor = System.Drawing.Color.Transparent;
			this.m_pnlPageStatus.Controls.Add(this.m_lbPagePosition);
			this.m_pnlPageStatus.Controls.Add(this.m_btnPrev);
			this.m_pnlPageStatus.Controls.Add(this.m_btnNext);
			resources.ApplyResources(this.m_pnlPageStatus, "m_pnlPageStatus");
			this.m_pnlPageStatus.Name = "m_pnlPageStatus";
			// 
			// m_lbPagePosition
			// 
			this.m_lbPagePosition.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.m_lbPagePosition, "m_lbPagePosition");
			this.m_lbPagePosition.Name = "m_lbPagePosition";
			// 
			// m_btnPrev
			// 
			resources.ApplyResources(this.m_btnPrev, "m_btnPrev");
			this.m_btnPrev.Name = "m_btnPrev";
			this.m_btnPrev.UseVisualStyleBackColor = true;
			this.m_btnPrev.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			this.m_btnPrev.Click += new System.EventHandler(this.m_btnPrev_Click);
			this.m_btnPrev.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
			this.m_btnPrev.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
			this.m_btnPrev.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			// 
			// m_btnNext
			// 
			resources.ApplyResources(this.m_btnNext, "m_btnNext");
			this.m_btnNext.Name = "m_btnNext";
			this.m_btnNext.UseVisualStyleBackColor = true;
			this.m_btnNext.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			this.m_btnNext.Click += new System.EventHandler(this.m_btnNext_Click);
			this.m_btnNext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
			this.m_btnNext.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
			this.m_btnNext.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			// 
			// m_btnHideGroupButton
			// 
			this.m_btnHideGroupButton.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.m_btnHideGroupButton, "m_btnHideGroupButton");
			this.m_btnHideGroupButton.Name = "m_btnHideGroupButton";
			this.m_oToolTip.SetToolTip(this.m_btnHideGroupButton, resources.GetString("m_btnHideGroupButton.ToolTip"));
			this.m_btnHideGroupButton.UseVisualStyleBackColor = true;
			this.m_btnHideGroupButton.MouseLeave += new System.EventHandler(this.Button_MouseLeave);
			this.m_btnHideGroupButton.Click += new System.EventHandler(this.m_btnHideGroupButtonBar_Click);
			this.m_btnHideGroupButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
			this.m_btnHideGroupButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
			this.m_btnHideGroupButton.MouseEnter += new System.EventHandler(this.Button_MouseEnter);
			// 
			// m_pnlTopTopLeft
			// 
			resources.ApplyResources(this.m_pnlTopTopLeft, "m_pnlTopTopLeft");
			this.m_pnlTopTopLeft.Controls.Add(this.m_lbSelectGroup);
			this.m_pnlTopTopLeft.Name = "m_pnlTopTopLeft";
			// 
			// m_lbSelectGroup
			// 
			this.m_lbSelectGroup.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.m_lbSelectGroup, "m_lbSelectGroup");
			this.m_lbSelectGroup.Name = "m_lbSelectGroup";
			// 
			// m_pnlBottom
			// 
			this.m_pnlBottom.Controls.Add(this.m_pnlBottomTop);
			this.m_pnlBottom.Controls.Add(this.m_pnlBottomBottom);
			resources.ApplyResources(this.m_pnlBottom, "m_pnlBottom");
			this.m_pnlBottom.Name = "m_pnlBottom";
			// 
			// m_pnlBottomTop
			// 
			this.m_pnlBottomTop.Controls.Add(this.m_pnlBottomTopCenter);
			this.m_pnlBottomTop.Controls.Add(this.m_pnlBottomTopRight);
			this.m_pnlBottomTop.Controls.Add(this.m_pnlBottomTopLeft);
			resources.ApplyResources(this.m_pnlBottomTop, "m_pnlBottomTop");
			this.m_pnlBottomTop.Name = "m_pnlBottomTop";
			// 
			// m_pnlBottomTopCenter
			// 
			this.m_pnlBottomTopCenter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(95)))), ((int)(((byte)(152)))));
			this.m_pnlBottomTopCenter.Controls.Add(this.m_pnlMonitoringUser);
			this.m_pnlBottomTopCenter.Controls.Add(this.m_pnlMonitoringGroup);
			resources.ApplyResources(this.m_pnlBottomTopCenter, "m_pnlBottomTopCenter");
			this.m_pnlBottomTopCenter.Name = "m_pnlBottomTopCenter";
			// 
			// m_pnlMonitoringUser
			// 
			resources.ApplyResources(this.m_pnlMonitoringUser, "m_pnlMonitoringUser");
			this.m_pnlMonitoringUser.Name = "m_pnlMonitoringUser";
			this.m_pnlMonitoringUser.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MonitoringItem_MouseDown);
			this.m_pnlMonitoringUser.SizeChanged += new System.EventHandler(this.m_pnlMonitoringUser_SizeChanged);
			// 
			// m_pnlMonitoringGroup
			// 
			this.m_pnlMonitoringGroup.BackColor = System.Drawing.Color.Transparent;
			this.m_pnlMonitoringGroup.Controls.Add(this.m_tvGroupList);
			resources.ApplyResources(this.m_pnlMonitoringGroup, "m_pnlMonitoringGroup");
			this.m_pnlMonitoringGroup.Name = "m_pnlMonitoringGroup";
			// 
			// m_tvGroupList
			// 
			this.m_tvGroupList.AllowRubberbandSelect = false;
			this.m_tvGroupList.BackColor = System.Drawing.Color.WhiteSmoke;
			this.m_tvGroupList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_tvGroupList.CheckedNodes = ((System.Collections.Hashtable)(resources.GetObject("m_tvGroupList.CheckedNodes")));
			resources.ApplyResources(this.m_tvGroupList, "m_tvGroupList");
			this.m_tvGroupList.ImageList = this.m_ImgListContents;
			this.m_tvGroupList.MultiSelect = MWCommon.TreeViewMultiSelect.Multi;
			this.m_tvGroupList.Name = "m_tvGroupList";
			this.m_tvGroupList.SelNodes = ((System.Collections.Hashtable)(resources.GetObject("m_tvGroupList.SelNodes")));
			this.m_tvGroupList.ShowLines = false;
			this.m_tvGroupList.ShowPlusMinus = false;
			this.m_tvGroupList.ShowRootLines = false;
			this.m_tvGroupList.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.m_tvGroupList_AfterLabelEdit);
			this.m_tvGroupList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_tvGroupList_AfterSelect);
			this.m_tvGroupList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_tvGroupList_MouseDown);
			// 
			// m_ImgListContents
			// 
			this.m_ImgListContents.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgListContents.ImageStream")));
			this.m_ImgListContents.TransparentColor = System.Drawing.Color.Transparent;
			this.m_ImgListContents.Images.SetKeyName(0, "");
			this.m_ImgListContents.Images.SetKeyName(1, "");
			this.m_ImgListContents.Images.SetKeyName(2, "");
			this.m_ImgListContents.Images.SetKeyName(3, "");
			this.m_ImgListContents.Images.SetKeyName(4, "온라인 아이콘.bmp");
			// 
			// m_pnlBottomTopRight
			// 
			resources.ApplyResources(this.m_pnlBottomTopRight, "m_pnlBottomTopRight");
			this.m_pnlBottomTopRight.Name = "m_pnlBottomTopRight";
			// 
			// m_pnlBottomTopLeft
			// 
			resources.ApplyResources(this.m_pnlBottomTopLeft, "m_pnlBottomTopLeft");
			this.m_pnlBottomTopLeft.Name = "m_pnlBottomTopLeft";
			// 
			// m_pnlBottomBottom
			// 
			this.m_pnlBottomBottom.Controls.Add(this.m_pnlBottomBottomCenter);
			this.m_pnlBottomBottom.Controls.Add(this.m_pnlBottomBottomRight);
			this.m_pnlBottomBottom.Controls.Add(this.m_pnlBottomBottomLeft);
			resources.ApplyResources(this.m_pnlBottomBottom, "m_pnlBottomBottom");
			this.m_pnlBottomBottom.Name = "m_pnlBottomBottom";
			// 
			// m_pnlBottomBottomCenter
			// 
			resources.ApplyResources(this.m_pnlBottomBottomCenter, "m_pnlBottomBottomCenter");
			this.m_pnlBottomBottomCenter.Name = "m_pnlBottomBottomCenter";
			// 
			// m_pnlBottomBottomRight
			// 
			resources.ApplyResources(this.m_pnlBottomBottomRight, "m_pnlBottomBottomRight");
			this.m_pnlBottomBottomRight.Name = "m_pnlBottomBottomRight";
			// 
			// m_pnlBottomBottomLeft
			// 
			resources.ApplyResources(this.m_pnlBottomBottomLeft, "m_pnlBottomBottomLeft");
			this.m_pnlBottomBottomLeft.Name = "m_pnlBottomBottomLeft";
			// 
			// m_cmMonitoringUserGroup
			// 
			this.m_cmMonitoringUserGroup.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_cmiUserGroupNew,
            this.m_cmiUserGroupNewFromContact,
            this.menuItem41,
            this.m_cmiGroupUserAdd,
            this.menuItem42,
            this.m_cmiUserGroupRename,
            this.m_cmiGroupDelete});
			// 
			// m_cmiUserGroupNew
			// 
			this.m_cmiUserGroupNew.Index = 0;
			resources.ApplyResources(this.m_cmiUserGroupNew, "m_cmiUserGroupNew");
			this.m_cmiUserGroupNew.Click += new System.EventHandler(this.m_cmiMonitoringUserGroupNew_Click);
			// 
			// m_cmiUserGroupNewFromContact
			// 
			this.m_cmiUserGroupNewFromContact.Index = 1;
			resources.ApplyResources(this.m_cmiUserGroupNewFromContact, "m_cmiUserGroupNewFromContact");
			this.m_cmiUserGroupNewFromContact.Click += new System.EventHandler(this.m_cmiMonitoringUserGroupNewFromContact_Click);
			// 
			// menuItem41
			// 
			this.menuItem41.Index = 2;
			resources.ApplyResources(this.menuItem41, "menuItem41");
			// 
			// m_cmiGroupUserAdd
			// 
			this.m_cmiGroupUserAdd.Index = 3;
			resources.ApplyResources(this.m_cmiGroupUserAdd, "m_cmiGroupUserAdd");
			this.m_cmiGroupUserAdd.Click += new System.EventHandler(this.m_cmiMonitoringGroupUserAdd_Click);
			// 
			// menuItem42
			// 
			this.menuItem42.Index = 4;
			resources.ApplyResources(this.menuItem42, "menuItem42");
			// 
			// m_cmiUserGroupRename
			// 
			this.m_cmiUserGroupRename.Index = 5;
			resources.ApplyResources(this.m_cmiUserGroupRename, "m_cmiUserGroupRename");
			this.m_cmiUserGroupRename.Click += new System.EventHandler(this.m_cmiMonitoringUserGroupRename_Click);
			// 
			// m_cmiGroupDelete
			// 
			this.m_cmiGroupDelete.Index = 6;
			resources.ApplyResources(this.m_cmiGroupDelete, "m_cmiGroupDelete");
			this.m_cmiGroupDelete.Click += new System.EventHandler(this.m_cmiMonitoringUserGroupDelete_Click);
			// 
			// m_cmMonitoringUser
			// 
			this.m_cmMonitoringUser.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_cmiMonitoringUserAdd,
            this.menuItem2,
            this.m_cmiMonitoringUserCall,
            this.m_cmiMonitoringUserCallToMobile,
            this.m_cmiMonitoringUserCallToHome,
            this.m_cmiMonitoringUserSendMail,
            this.menuItem3,
            this.m_cmiMonitoringUserConference,
            this.menuItem48,
            this.m_cmiMonitoringUserProfile,
            this.menuItem49,
            this.m_cmiMonitoringUserRemove});
			this.m_cmMonitoringUser.Popup += new System.EventHandler(this.m_cmMonitoringUser_Popup);
			// 
			// m_cmiMonitoringUserAdd
			// 
			this.m_cmiMonitoringUserAdd.Index = 0;
			resources.ApplyResources(this.m_cmiMonitoringUserAdd, "m_cmiMonitoringUserAdd");
			this.m_cmiMonitoringUserAdd.Click += new System.EventHandler(this.m_cmiMonitoringUserAdd_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			resources.ApplyResources(this.menuItem2, "menuItem2");
			// 
			// m_cmiMonitoringUserCall
			// 
			this.m_cmiMonitoringUserCall.Index = 2;
			resources.ApplyResources(this.m_cmiMonitoringUserCall, "m_cmiMonitoringUserCall");
			// 
			// m_cmiMonitoringUserCallToMobile
			// 
			this.m_cmiMonitoringUserCallToMobile.Index = 3;
			resources.ApplyResources(this.m_cmiMonitoringUserCallToMobile, "m_cmiMonitoringUserCallToMobile");
			this.m_cmiMonitoringUserCallToMobile.Click += new System.EventHandler(this.m_cmiMonitoringUserCallToMobile_Click);
			// 
			// m_cmiMonitoringUserCallToHome
			// 
			this.m_cmiMonitoringUserCallToHome.Index = 4;
			resources.ApplyResources(this.m_cmiMonitoringUserCallToHome, "m_cmiMonitoringUserCallToHome");
			this.m_cmiMonitoringUserCallToHome.Click += new System.EventHandler(this.m_cmiMonitoringUserCallToHome_Click);
			// 
			// m_cmiMonitoringUserSendMail
			// 
			this.m_cmiMonitoringUserSendMail.Index = 5;
			resources.ApplyResources(this.m_cmiMonitoringUserSendMail, "m_cmiMonitoringUserSendMail");
			this.m_cmiMonitoringUserSendMail.Click += new System.EventHandler(this.m_cmiMonitoringUserSendMail_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 6;
			resources.ApplyResources(this.menuItem3, "menuItem3");
			// 
			// m_cmiMonitoringUserConference
			// 
			this.m_cmiMonitoringUserConference.Index = 7;
			resources.ApplyResources(this.m_cmiMonitoringUserConference, "m_cmiMonitoringUserConference");
			this.m_cmiMonitoringUserConference.Click += new System.EventHandler(this.m_cmiMonitoringUserConference_Click);
			// 
			// menuItem48
			// 
			this.menuItem48.Index = 8;
			resources.ApplyResources(this.menuItem48, "menuItem48");
			// 
			// m_cmiMonitoringUserProfile
			// 
			resources.ApplyResources(this.m_cmiMonitoringUserProfile, "m_cmiMonitoringUserProfile");
			this.m_cmiMonitoringUserProfile.Index = 9;
			this.m_cmiMonitoringUserProfile.Click += new System.EventHandler(this.m_cmiMonitoringUserProfile_Click);
			// 
			// menuItem49
			// 
			this.menuItem49.Index = 10;
			resources.ApplyResources(this.menuItem49, "menuItem49");
			// 
			// m_cmiMonitoringUserRemove
			// 
			this.m_cmiMonitoringUserRemove.Index = 11;
			resources.ApplyResources(this.m_cmiMonitoringUserRemove, "m_cmiMonitoringUserRemove");
			this.m_cmiMonitoringUserRemove.Click += new System.EventHandler(this.m_cmiMonitoringUserRemove_Click);
			// 
			// m_cmsGroup
			// 
			this.m_cmsGroup.Name = "m_cmsGroup";
			this.m_cmsGroup.ShowImageMargin = false;
			resources.ApplyResources(this.m_cmsGroup, "m_cmsGroup");
			// 
			// m_oToolTip
			// 
			this.m_oToolTip.ShowAlways = true;
			// 
			// m_oTimerDraw
			// 
			this.m_oTimerDraw.Tick += new System.EventHandler(this.m_oTimerDraw_Tick);
			// 
			// MonitoringBoardFrm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_pnlBottom);
			this.Controls.Add(this.m_pnlTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "MonitoringBoardFrm";
			this.Load += new System.EventHandler(this.MonitoringBoardFrm_Load);
			this.SizeChanged += new System.EventHandler(this.MonitoringBoardFrm_SizeChanged);
			this.Move += new System.EventHandler(this.MonitoringBoardFrm_Move);
			this.m_pnlTop.ResumeLayout(false);
			this.m_pnlTopBottom.ResumeLayout(false);
			this.m_pnlTopBottomTop.ResumeLayout(false);
			this.m_pnlGroupButton.ResumeLayout(false);
			this.m_pnlTopBottomTopLeft.ResumeLayout(false);
			this.m_pnlTopBottomBottom.ResumeLayout(false);
			this.m_pnlTopTop.ResumeLayout(false);
			this.m_pnlTopTopRight.ResumeLayout(false);
			this.m_pnlPageStatus.ResumeLayout(false);
			this.m_pnlTopTopLeft.ResumeLayout(false);
			this.m_pnlBottom.ResumeLayout(false);
			this.m_pnlBottomTop.ResumeLayout(false);
			this.m_pnlBottomTopCenter.ResumeLayout(false);
			this.m_pnlMonitoringGroup.ResumeLayout(false);
			this.m_pnlBottomBottom.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		/// <summary>
		/// Shows on-screen only after the caller displays it. The list manager and the five image
		/// lists are kept and passed into every monitoring item this form creates.
		/// </summary>
		public MonitoringBoardFrm(IntraUserListManager oIntraListManager, AttendantConsoleInfoManager oAttendantConsoleInfoManager, 
									ImageList oImgListStatus, ImageList oImgListCall, ImageList oImgListPhone, 
									ImageList oImgListMonitoringStatusFocused, ImageList oImgListMonitoringStatus)
		{
			// Reading Handle creates the window handle at this point, before InitializeComponent
			// adds any controls.
			SystemMenuHandler.DisableMaximizeButton(this.Handle.ToInt32());

			InitializeComponent();
			// The bitmaps have to exist before InitBitmap shapes the buttons with them.
			LoadBitmap();
			InitBitmap();
			
			m_oIntraListManager = oIntraListManager;
			m_oAttendantConsoleInfoManager = oAttendantConsoleInfoManager;
			m_ImgListStatus = oImgListStatus;
			m_ImgListCallType = oImgListCall;
			m_ImgListPhoneType = oImgListPhone;
			m_ImgListMonitoringStatusFocused = oImgListMonitoringStatusFocused;
			m_ImgListMonitoringStatus = oImgListMonitoringStatus;

			// Size and position come from the values saved by Form_MouseUp and moveMouseUp.
			this.ClientSize = m_oAttendantConsoleInfoManager.MonitoringSize;
			// A saved position is used only when both coordinates are positive. A saved (0, 120)
			// or (-1200, 40) leaves the default position in place.
			if (m_oAttendantConsoleInfoManager.MonitoringPosition.X > 0 && m_oAttendantConsoleInfoManager.MonitoringPosition.Y > 0)
				this.Location = m_oAttendantConsoleInfoManager.MonitoringPosition;
			AddPannelEvent();
			
			// The shadow form starts hidden with black as its transparency key and is sized to the
			// form's current bounds. It is shown again only during a drag.
			m_oShadowForm = new FormResizeShape();
			m_oShadowForm.Hide();
			m_oShadowForm.TransparencyKey = Color.Black;
			m_oShadowForm.SetBounds(this.Bounds.X, this.Bounds.Y, this.Width, this.Height);
		}

		/// <summary>
		/// Reads embedded images whose names are resolved against the namespace of this form's
		/// type. The suffix _N is normal, _O hover and _C pressed. For Maximize and Normalize the
		/// _D image is used as pressed, and for Pageup and Pagedown it is the disabled image. Group
		/// buttons have only normal and _D images.
		/// </summary>
		private void LoadBitmap()
		{
			m_bmpClose_normal = new Bitmap(this.GetType(), "Image.FormMonitoring.Close_N.bmp");
			m_bmpClose_hover = new Bitmap(this.GetType(), "Image.FormMonitoring.Close_O.bmp");
			m_bmpClose_down = new Bitmap(this.GetType(), "Image.FormMonitoring.Close_C.bmp");

			m_bmpMinimize_normal = new Bitmap(this.GetType(), "Image.FormMonitoring.Minimize_N.bmp");
			m_bmpMinimize_hover = new Bitmap(this.GetType(), "Image.FormMonitoring.Minimize_O.bmp");
			m_bmpMinimize_down = new Bitmap(this.GetType(), "Image.FormMonitoring.Minimize_C.bmp");

			m_bmpMaximize_normal = new Bitmap(this.GetType(), "Image.FormMonitoring.Maximize_N.bmp");
			m_bmpMaximize_down = new Bitmap(this.GetType(), "Image.FormMonitoring.Maximize_D.bmp");
			m_bmpMaximize_hover = new Bitmap(this.GetType(), "Image.FormMonitoring.Maximize_O.bmp");

			m_bmpNormalize_normal = new Bitmap(this.GetType(), "Image.FormMonitoring.Normalize_N.bmp");
			m_bmpNormalize_down = new Bitmap(this.GetType(), "Image.FormMonitoring.Normalize_D.bmp");
			m_bmpNormalize_hover = new Bitmap(this.GetType(), "Image.FormMonitoring.Normalize_O.bmp");

			m_bmpViewGroup_normal = new Bitmap(this.GetType(), "Image.FormMonitoring.OpenGroup_N.bmp");
			m_bmpViewGroup_hover = new Bitmap(this.GetType(), "Image.FormMonitoring.OpenGroup_O.bmp");
			m_bmpViewGroup_down = new Bitmap(this.GetType(), "Image.FormMonitoring.OpenGroup_C.bmp");

			m_bmpHideGroupButton_normal = new Bitmap(this.GetType(), "Image.FormMonitoring.HideGroup_N.bmp");
			m_bmpHideGroupButton_hover = new Bitmap(this.GetType(), "Image.FormMonitoring.HideGroup_O.bmp");
			m_bmpHideGroupButton_down = new Bitmap(this.GetType(), "Image.FormMonitoring.HideGroup_C.bmp");

			m_bmpPrev_normal = new Bitmap(this.GetType(), "Image.FormMonitoring.Pageup_N.bmp");
			m_bmpPrev_hover = new Bitmap(this.GetType(), "Image.FormMonitoring.Pageup_O.bmp");
			m_bmpPrev_down = new Bitmap(this.GetType(), "Image.FormMonitoring.Pageup_C.bmp");
			m_bmpPrev_disable = new Bitmap(this.GetType(), "Image.FormMonitoring.Pageup_D.bmp");

			m_bmpNext_normal = new Bitmap(this.GetType(), "Image.FormMonitoring.Pagedown_N.bmp");
			m_bmpNext_hover = new Bitmap(this.GetType(), "Image.FormMonitoring.Pagedown_O.bmp");
			m_bmpNext_down = new Bitmap(this.GetType(), "Image.FormMonitoring.Pagedown_C.bmp");
			m_bmpNext_disable = new Bitmap(this.GetType(), "Image.FormMonitoring.Pagedown_D.bmp");

			m_bmpMoreGroupButton_normal = new Bitmap(this.GetType(), "Image.FormMonitoring.GroupMore_N.bmp");
			m_bmpMoreGroupButton_hover = new Bitmap(this.GetType(), "Image.FormMonitoring.GroupMore_O.bmp");
			m_bmpMoreGroupButton_down = new Bitmap(this.GetType(), "Image.FormMonitoring.GroupMore_C.bmp");

			m_bmpGroupButton_normal = new Bitmap(this.GetType(), "Image.FormMonitoring.GroupButton_N.bmp");
			m_bmpGroupButton_down = new Bitmap(this.GetType(), "Image.FormMonitoring.GroupButton_D.bmp");
		}

		/// <summary>
		/// Sets each image button's region from its normal bitmap through BitmapRegion. Group
		/// buttons created later use BackgroundImage instead.
		/// </summary>
		private void InitBitmap()
		{
			BitmapRegion.CreateControlRegion(m_btnClose, m_bmpClose_normal);
			BitmapRegion.CreateControlRegion(m_btnMinimize, m_bmpMinimize_normal);
			BitmapRegion.CreateControlRegion(m_btnMaximize, m_bmpMaximize_normal);
			BitmapRegion.CreateControlRegion(m_btnViewGroup, m_bmpViewGroup_normal);
			BitmapRegion.CreateControlRegion(m_btnHideGroupButton, m_bmpHideGroupButton_normal);
			BitmapRegion.CreateControlRegion(m_btnPrev, m_bmpPrev_normal);
			BitmapRegion.CreateControlRegion(m_btnNext, m_bmpNext_normal);
			BitmapRegion.CreateControlRegion(m_btnMoreGroupButton, m_bmpMoreGroupButton_normal);
		}

		/// <summary>
		/// Finds the pressed image by comparing the sender with each button. Maximize chooses
		/// between Maximize and Normalize images according to WindowState. A disabled Prev or Next
		/// shows its disabled image even while pressed. A sender that matches no button is ignored.
		/// </summary>
		private void ButtonDownBitmap(object sender)
		{
			if (sender == m_btnClose)
			{
				BitmapRegion.CreateControlRegion(m_btnClose, m_bmpClose_down);
			}
			else if (sender == m_btnMinimize)
			{
				BitmapRegion.CreateControlRegion(m_btnMinimize, m_bmpMinimize_down);
			}
			else if (sender == m_btnMaximize)
			{
				if (WindowState == FormWindowState.Normal)
					BitmapRegion.CreateControlRegion(m_btnMaximize, m_bmpMaximize_down);
				else
					BitmapRegion.CreateControlRegion(m_btnMaximize, m_bmpNormalize_down);
			}
			else if (sender == m_btnViewGroup)
			{
				BitmapRegion.CreateControlRegion(m_btnViewGroup, m_bmpViewGroup_down);
			}
			else if (sender == m_btnHideGroupButton)
			{
				BitmapRegion.CreateControlRegion(m_btnHideGroupButton, m_bmpHideGroupButton_down);
			}
			else if (sender == m_btnPrev)
			{
				if (m_btnPrev.Enabled)
					BitmapRegion.CreateControlRegion(m_btnPrev, m_bmpPrev_down);
				else
					BitmapRegion.CreateControlRegion(m_btnPrev, m_bmpPrev_disable);
			}
			else if (sender == m_btnNext)
			{
				if (m_btnNext.Enabled) 
					BitmapRegion.CreateControlRegion(m_btnNext, m_bmpNext_down);
				else
					BitmapRegion.CreateControlRegion(m_btnNext, m_bmpNext_disable);
			}
			else if (sender == m_btnMoreGroupButton)
			{
				BitmapRegion.CreateControlRegion(m_btnMoreGroupButton, m_bmpMoreGroupButton_down);
			}
		}

		/// <summary>
		/// Hover follows the same rules as the pressed state: Maximize depends on the window state,
		/// and a disabled Prev or Next keeps its disabled image.
		/// </summary>
		private void ButtonHoverBitmap(object sender)
		{
			if (sender == m_btnClose)
			{
				BitmapRegion.CreateControlRegion(m_btnClose, m_bmpClose_hover);
			}
			else if (sender == m_btnMinimize)
			{
				BitmapRegion.CreateControlRegion(m_btnMinimize, m_bmpMinimize_hover);
			}
			else if (sender == m_btnMaximize)
			{
				if (WindowState == FormWindowState.Normal)
					BitmapRegion.CreateControlRegion(m_btnMaximize, m_bmpMaximize_hover);
				else
					BitmapRegion.CreateControlRegion(m_btnMaximize, m_bmpNormalize_hover);
			}				
			else if (sender == m_btnViewGroup)
			{
				BitmapRegion.CreateControlRegion(m_btnViewGroup, m_bmpViewGroup_hover);
			}
			else if (sender == m_btnHideGroupButton)
			{
				BitmapRegion.CreateControlRegion(m_btnHideGroupButton, m_bmpHideGroupButton_hover);
			}
			else if (sender == m_btnPrev)
			{
				if (m_btnPrev.Enabled)
					BitmapRegion.CreateControlRegion(m_btnPrev, m_bmpPrev_hover);
				else
					BitmapRegion.CreateControlRegion(m_btnPrev, m_bmpPrev_disable);
			}
			else if (sender == m_btnNext)
			{
				if (m_btnNext.Enabled)
					BitmapRegion.CreateControlRegion(m_btnNext, m_bmpNext_hover);
				else
					BitmapRegion.CreateControlRegion(m_btnNext, m_bmpNext_disable);
			}
			else if (sender == m_btnMoreGroupButton)
			{
				BitmapRegion.CreateControlRegion(m_btnMoreGroupButton, m_bmpMoreGroupButton_hover);
			}
		}

		/// <summary>
		/// Called on mouse up and on leave, so a button released outside its bounds still returns
		/// to its normal or disabled image.
		/// </summary>
		private void ButtonNormalBitmap(object sender)
		{
			if (sender == m_btnClose)
			{
				BitmapRegion.CreateControlRegion(m_btnClose, m_bmpClose_normal);
			}
			else if (sender == m_btnMinimize)
			{
				BitmapRegion.CreateControlRegion(m_btnMinimize, m_bmpMinimize_normal);
			}
			else if (sender == m_btnMaximize)
			{
				if (WindowState == FormWindowState.Normal)
					BitmapRegion.CreateControlRegion(m_btnMaximize, m_bmpMaximize_normal);
				else
					BitmapRegion.CreateControlRegion(m_btnMaximize, m_bmpNormalize_normal);
			}
			else if (sender == m_btnViewGroup)
			{
				BitmapRegion.CreateControlRegion(m_btnViewGroup, m_bmpViewGroup_normal);
			}
			else if (sender == m_btnHideGroupButton)
			{
				BitmapRegion.CreateControlRegion(m_btnHideGroupButton, m_bmpHideGroupButton_normal);
			}
			else if (sender == m_btnPrev)
			{
				if (m_btnPrev.Enabled)
					BitmapRegion.CreateControlRegion(m_btnPrev, m_bmpPrev_normal);
				else
					BitmapRegion.CreateControlRegion(m_btnPrev, m_bmpPrev_disable);
			}
			else if (sender == m_btnNext)
			{
				if (m_btnNext.Enabled)
					BitmapRegion.CreateControlRegion(m_btnNext, m_bmpNext_normal);
				else
					BitmapRegion.CreateControlRegion(m_btnNext, m_bmpNext_disable);
			}
			else if (sender == m_btnMoreGroupButton)
			{
				BitmapRegion.CreateControlRegion(m_btnMoreGroupButton, m_bmpMoreGroupButton_normal);
			}
		}

		/// <summary>
		/// The More button opens the overflow group menu on press rather than on click, after its
		/// pressed image is set.
		/// </summary>
		private void Button_MouseDown(object sender, MouseEventArgs e)
		{
			ButtonDownBitmap(sender);
			if (sender == m_btnMoreGroupButton)
			{
				m_btnMoreGroupButton_MouseDown(sender, e);
			}
		}

		private void Button_MouseUp(object sender, MouseEventArgs e)
		{
			ButtonNormalBitmap(sender);
		}

		private void Button_MouseEnter(object sender, EventArgs e)
		{
			ButtonHoverBitmap(sender);
		}

		private void Button_MouseLeave(object sender, EventArgs e)
		{
			ButtonNormalBitmap(sender);
		}

		/// <summary>
		/// Connects the frame panels along the edges and the title area to the shared move and
		/// resize handlers. Interior panels such as the tile panel and the tree are not connected,
		/// so pressing on them never drags the window.
		/// </summary>
		private void AddPannelEvent()
		{
			m_pnlTopTopLeft.MouseDown += new MouseEventHandler(m_Pannel_MouseDown);
			m_pnlTopTopLeft.MouseMove += new MouseEventHandler(m_Pannel_MouseMove);
			m_pnlTopTopLeft.MouseUp	  += new MouseEventHandler(m_Pannel_MouseUp);
			m_pnlTopTopLeft.MouseLeave+= new EventHandler(m_Pannel_MouseLeave);

			m_pnlTopTopRight.MouseDown+= new MouseEventHandler(m_Pannel_MouseDown);
			m_pnlTopTopRight.MouseMove+= new MouseEventHandler(m_Pannel_MouseMove);
			m_pnlTopTopRight.MouseUp += new MouseEventHandler(m_Pannel_MouseUp);
			m_pnlTopTopRight.MouseLeave += new EventHandler(m_Pannel_MouseLeave);

			m_pnlTopTopCenter.MouseDown += new MouseEventHandler(m_Pannel_MouseDown);
			m_pnlTopTopCenter.MouseMove += new MouseEventHandler(m_Pannel_MouseMove);
			m_pnlTopTopCenter.MouseUp += new MouseEventHandler(m_Pannel_MouseUp);
			m_pnlTopTopCenter.MouseLeave += new EventHandler(m_Pannel_MouseLeave);

			m_pnlTopBottomTopRight.MouseDown += new MouseEventHandler(m_Pannel_MouseDown);
			m_pnlTopBottomTopRight.MouseMove += new MouseEventHandler(m_Pannel_MouseMove);
			m_pnlTopBottomTopRight.MouseUp += new MouseEventHandler(m_Pannel_MouseUp);
			m_pnlTopBottomTopRight.MouseLeave += new EventHandler(m_Pannel_MouseLeave);

			m_pnlTopBottomTopLeft.MouseDown += new MouseEventHandler(m_Pannel_MouseDown);
			m_pnlTopBottomTopLeft.MouseMove += new MouseEventHandler(m_Pannel_MouseMove);
			m_pnlTopBottomTopLeft.MouseUp += new MouseEventHandler(m_Pannel_MouseUp);
			m_pnlTopBottomTopLeft.MouseLeave += new EventHandler(m_Pannel_MouseLeave);

			m_pnlTopBottomBottomLeft.MouseDown += new MouseEventHandler(m_Pannel_MouseDown);
			m_pnlTopBottomBottomLeft.MouseMove += new MouseEventHandler(m_Pannel_MouseMove);
			m_pnlTopBottomBottomLeft.MouseUp += new MouseEventHandler(m_Pannel_MouseUp);
			m_pnlTopBottomBottomLeft.MouseLeave += new EventHandler(m_Pannel_MouseLeave);

			m_pnlBottomTopLeft.MouseDown += new MouseEventHandler(m_Pannel_MouseDown);
			m_pnlBottomTopLeft.MouseMove += new MouseEventHandler(m_Pannel_MouseMove);
			m_pnlBottomTopLeft.MouseUp += new MouseEventHandler(m_Pannel_MouseUp);
			m_pnlBottomTopLeft.MouseLeave += new EventHandler(m_Pannel_MouseLeave);

			m_pnlBottomTopRight.MouseDown += new MouseEventHandler(m_Pannel_MouseDown);
			m_pnlBottomTopRight.MouseMove += new MouseEventHandler(m_Pannel_MouseMove);
			m_pnlBottomTopRight.MouseUp += new MouseEventHandler(m_Pannel_MouseUp);
			m_pnlBottomTopRight.MouseLeave += new EventHandler(m_Pannel_MouseLeave);

			m_pnlBottomBottomLeft.MouseDown += new MouseEventHandler(m_Pannel_MouseDown);
			m_pnlBottomBottomLeft.MouseMove += new MouseEventHandler(m_Pannel_MouseMove);
			m_pnlBottomBottomLeft.MouseUp += new MouseEventHandler(m_Pannel_MouseUp);
			m_pnlBottomBottomLeft.MouseLeave += new EventHandler(m_Pannel_MouseLeave);

			m_pnlBottomBottomCenter.MouseDown += new MouseEventHandler(m_Pannel_MouseDown);
			m_pnlBottomBottomCenter.MouseMove += new MouseEventHandler(m_Pannel_MouseMove);
			m_pnlBottomBottomCenter.MouseUp += new MouseEventHandler(m_Pannel_MouseUp);
			m_pnlBottomBottomCenter.MouseLeave += new EventHandler(m_Pannel_MouseLeave);

			m_pnlBottomBottomRight.MouseDown += new MouseEventHandler(m_Pannel_MouseDown);
			m_pnlBottomBottomRight.MouseMove += new MouseEventHandler(m_Pannel_MouseMove);
			m_pnlBottomBottomRight.MouseUp += new MouseEventHandler(m_Pannel_MouseUp);
			m_pnlBottomBottomRight.MouseLeave += new EventHandler(m_Pannel_MouseLeave);
		}

		/// <summary>
		/// Translates the press from panel coordinates to form client coordinates by adding each
		/// control's Location while walking up parents, up to and including m_pnlTop or
		/// m_pnlBottom. For example, (4, 10) in a panel at (0, 30) inside m_pnlBottom at (0, 60)
		/// becomes (4, 100). Every connected panel has to sit under one of those two panels for the
		/// loop to end.
		/// </summary>
		private void m_Pannel_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				m_oPointRect.X = e.X;
				m_oPointRect.Y = e.Y;
			}
			Control pannel = sender as Control;
			Control parent = pannel;
			Point newPoint = new Point(e.X, e.Y);
			while (true)
			{
				if (parent.Handle == m_pnlTop.Handle || parent.Handle == m_pnlBottom.Handle)
				{
					newPoint.X = newPoint.X + parent.Location.X;
					newPoint.Y = newPoint.Y + parent.Location.Y;
					break;
				}
				newPoint.X = newPoint.X + parent.Location.X;
				newPoint.Y = newPoint.Y + parent.Location.Y;
				parent = parent.Parent;
			}
			MouseEventArgs newEventArgs = new MouseEventArgs(e.Button, e.Clicks, newPoint.X, newPoint.Y, e.Delta);
			Form_MouseDown(this, newEventArgs);
		}

		/// <summary>
		/// Uses the same coordinate translation as m_Pannel_MouseDown. It runs for every move,
		/// pressed or not, so the resize cursor can follow the pointer.
		/// </summary>
		private void m_Pannel_MouseMove(object sender, MouseEventArgs e)
		{
			Control pannel = sender as Control;
			Control parent = pannel;
			Point newPoint = new Point(e.X, e.Y);
			while(true)
			{
				if (parent.Handle == m_pnlTop.Handle || parent.Handle == m_pnlBottom.Handle)
				{
					newPoint.X = newPoint.X + parent.Location.X;
					newPoint.Y = newPoint.Y + parent.Location.Y;
					break;
				}
				newPoint.X = newPoint.X + parent.Location.X;
				newPoint.Y = newPoint.Y + parent.Location.Y;
				parent = parent.Parent;
			}
			MouseEventArgs newEventArgs = new MouseEventArgs(e.Button, e.Clicks, newPoint.X, newPoint.Y, e.Delta);
			Form_MouseMove(this, newEventArgs);	
		}
		
		/// <summary>
		/// Translates the release the same way, so Form_MouseUp can compare it with the form-level
		/// press point.
		/// </summary>
		private void m_Pannel_MouseUp(object sender, MouseEventArgs e)
		{
			Control pannel = sender as Control;
			Control parent = pannel;
			Point newPoint = new Point(e.X, e.Y);

			while(true)
			{
				if (parent.Handle == m_pnlTop.Handle || parent.Handle == m_pnlBottom.Handle)
				{
					newPoint.X = newPoint.X + parent.Location.X;
					newPoint.Y = newPoint.Y + parent.Location.Y;
					break;
				}
				newPoint.X = newPoint.X + parent.Location.X;
				newPoint.Y = newPoint.Y + parent.Location.Y;
				parent = parent.Parent;
			}
			MouseEventArgs newEventArgs = new MouseEventArgs(e.Button, e.Clicks, newPoint.X, newPoint.Y, e.Delta);
			Form_MouseUp(this, newEventArgs);
		}

		/// <summary>
		/// Leaving any frame panel cancels the current drag state through Form_MouseLeave.
		/// </summary>
		private void m_Pannel_MouseLeave(object sender, EventArgs e)
		{
			Form_MouseLeave(this, e);
		}

		#region ResizeForm

		private void Form_Move(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Hit-tests the press point. With Width 400 the move strip is (5, 5, 390, 25): (200, 12)
		/// starts a move, (398, 100) lies in the right band and starts a resize, and (200, 100)
		/// matches nothing, so m_bIsMoving keeps its previous value. The move strip is tested
		/// first, so the overlap near the top edge always moves.
		/// </summary>
		private void Form_MouseDown(object sender, MouseEventArgs e)
		{
			Rectangle moveRectangle = new Rectangle(m_nMouseRegion, m_nMouseRegion, (this.Width - m_nMouseRegion * 2), (this.m_nTop));
			Rectangle topRectangle = new Rectangle(0, 0, this.Width, m_nMouseRegion);
			Rectangle leftRectangle = new Rectangle(0, 0, m_nMouseRegion, this.Height);
			Rectangle rightRectangle = new Rectangle(this.Width - m_nMouseRegion, 0, m_nMouseRegion, this.Height);
			Rectangle bottomRectangle = new Rectangle(0, this.Height - m_nMouseRegion, this.Width, m_nMouseRegion);

			if (moveRectangle.Contains(e.X, e.Y))
			{
				m_bIsMoving = true;
				moveMouseDown(sender, e);
			}
			else if (topRectangle.Contains(e.X, e.Y) || leftRectangle.Contains(e.X, e.Y) ||
				rightRectangle.Contains(e.X, e.Y) || bottomRectangle.Contains(e.X, e.Y))
			{
				m_bIsMoving = false;
				resizeMouseDown(sender, e);
			}
		}

		/// <summary>
		/// When no move is active, resizeMouseMove both updates the hover cursor and tracks an
		/// active resize.
		/// </summary>
		private void Form_MouseMove(object sender, MouseEventArgs e)
		{	
			if (m_bIsMoving)
			{
				moveMouseMove(sender, e);
			}
			else
			{
				resizeMouseMove(sender, e);
			}
		}

		private void Form_Resize(object sender, EventArgs e)
		{
			Form_Move(sender, e);
		}

		/// <summary>
		/// Drops the cursor shape, resize edge and press point. m_bIsMoving is left unchanged;
		/// Form_MouseUp clears it.
		/// </summary>
		private void Form_MouseLeave(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;
			m_enResizeType	= ResizeType.NONE;
			mousePosX		= -1;
			mousePosY		= -1;
			m_bIsMouseDown = false;
		}

		/// <summary>
		/// A move saves its position inside moveMouseUp. A resize applies the shadow bounds and
		/// then saves ClientSize only when it differs from the stored MonitoringSize, so a click on
		/// an edge does not write settings.
		/// </summary>
		private void Form_MouseUp(object sender, MouseEventArgs e)
		{
			if (m_bIsMoving)
				moveMouseUp(sender, e);
			else
			{
				resizeMouseUp(sender, e);
				this.Invalidate();
				if (ClientSize.Height != m_oAttendantConsoleInfoManager.MonitoringSize.Height || ClientSize.Width != m_oAttendantConsoleInfoManager.MonitoringSize.Width)
				{
					Logger.Debug("UI", "Monitoring Size[" + ClientSize.Width + "," + ClientSize.Height + "]");
					m_oAttendantConsoleInfoManager.MonitoringSize = ClientSize;
					m_oAttendantConsoleInfoManager.SaveData();
				}
			}

			this.Cursor			= Cursors.Default;
			m_enResizeType		= ResizeType.NONE;
			mousePosX			= -1;
			mousePosY			= -1;
			m_bIsMouseDown		= false;
			m_bIsMoving			= false;
		}

		/// <summary>
		/// Runs on its own thread until m_bIsMouseDown becomes false. Every 50 ms it raises
		/// m_oFormRect to at least MinimumSize and copies it to the shadow form. For example, with
		/// MinimumSize 300x200 a rectangle of 250x260 becomes 300x260. The clamped value stays in
		/// m_oFormRect.
		/// </summary>
		public void formResizing()
		{
			while (m_bIsMouseDown)
			{
				// Minimum Size Setting
				if (m_oFormRect.Width < this.MinimumSize.Width)
				{
					m_oFormRect.Width = this.MinimumSize.Width;
				}
				if (m_oFormRect.Height < this.MinimumSize.Height)
				{
					m_oFormRect.Height = this.MinimumSize.Height;
				}
				m_oShadowForm.setFormBound(m_oFormRect.X, m_oFormRect.Y, m_oFormRect.Width, m_oFormRect.Height);
				Thread.Sleep(50);
			}
		}

		/// <summary>
		/// Lets other code show or hide the shadow outline directly.
		/// </summary>
		public void setFormVisible(bool flag)
		{
			if (flag)
				m_oShadowForm.Show();
			else
				m_oShadowForm.Hide();
		}

		/// <summary>
		/// Shows the outline first so the first bounds update from the thread is already visible.
		/// </summary>
		public void formStartThread()
		{
			m_oShadowForm.Show();
			startThread();
		}

		/// <summary>
		/// Each call creates a new named thread at highest priority that runs formResizing;
		/// IsBackground keeps its default of false.
		/// </summary>
		public void startThread()
		{
			Thread resizeThread = new Thread(new ThreadStart(formResizing));
			resizeThread.Priority = ThreadPriority.Highest;
			resizeThread.Name = "FormResizing";
			resizeThread.Start();
		}

		/// <summary>
		/// Lets other code supply the rectangle that the resizing thread clamps and copies.
		/// </summary>
		public void setFormRect(Rectangle rect)
		{
			m_oFormRect = rect;
		}

		/// <summary>
		/// Lets other code start or stop the formResizing loop.
		/// </summary>
		public void setIsMouseDown(bool flag)
		{
			m_bIsMouseDown = flag;
		}
		#region Moving
		/// <summary>
		/// A right press never starts a move. The drag is armed only in the Normal window state and
		/// outside full screen. The starting point and the current bounds are recorded for
		/// moveMouseMove.
		/// </summary>
		private void moveMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button.Equals(MouseButtons.Right))
				return;

			mousePosX = e.X;
			mousePosY = e.Y;

			if (WindowState == FormWindowState.Normal)
			{
				if (!m_bIsFullScreen)
				{
					m_bIsMouseDown = true;
					mousePosX = e.X;
					mousePosY = e.Y;
					m_oFormRect = new Rectangle(this.Bounds.X, this.Bounds.Y, this.Width, this.Height);
				}
			}
		}

		/// <summary>
		/// Returns a fixed 370x350 rectangle at the origin.
		/// </summary>
		public Rectangle getMinimizeSize()
		{
			Rectangle rect = new Rectangle(0, 0, 370, 350);
			return rect;
		}

		/// <summary>
		/// Point offsets are measured in client coordinates of the form, which does not move until
		/// release, so they stay relative to the original position. For example, a press at (100,
		/// 10) and a move to (130, 25) with bounds at (200, 300) gives a preview at (230, 315). The
		/// first real move starts the preview thread with the unmoved bounds.
		/// </summary>
		private void moveMouseMove(object sender, MouseEventArgs e)
		{
			if (!m_bIsMouseDown)
				return;
			if (mousePosX == e.X && mousePosY == e.Y)
				return;

			int xx = e.X - mousePosX;
			int yy = e.Y - mousePosY;
			if (!m_bIsStartThread)
			{	// 스레드 시작시
				m_bIsStartThread = true;
				m_oFormRect = new Rectangle(this.Bounds.X, this.Bounds.Y, this.Width, this.Height);
				formStartThread();
			}
			else
			{	// 스레드가 시작된 이후부터
				m_oFormRect = new Rectangle(this.Bounds.X+xx, this.Bounds.Y+yy, this.Width, this.Height);
				m_oShadowForm.Show();
			}
		}

		/// <summary>
		/// Without an armed drag this only hides the outline. A release at the press point means a
		/// click, so nothing moves. Otherwise the offset is applied once to the real bounds and the
		/// new Location is saved. Clearing m_bIsMouseDown first ends the preview thread's loop.
		/// </summary>
		private void moveMouseUp(object sender, MouseEventArgs e)
		{
			if (!m_bIsMouseDown)
			{
				m_oShadowForm.Hide();
				m_bIsStartThread = false;
				return;
			}

			m_bIsMouseDown = false;

			if (mousePosX == e.X && mousePosY == e.Y)
			{
				m_oShadowForm.Hide();
				m_bIsStartThread = false;
				mousePosX = 0;
				mousePosY = 0;
				return;
			}

			int xx = e.X - mousePosX;
			int yy = e.Y - mousePosY;
			m_oShadowForm.Hide();
			this.SetBounds(this.Bounds.X + xx, this.Bounds.Y + yy, this.Width, this.Height);

			Logger.Debug("UI", "Monitoring Position[" + Location.X + "," + Location.Y + "]");
			m_oAttendantConsoleInfoManager.MonitoringPosition = Location;
			m_oAttendantConsoleInfoManager.SaveData();

			m_bIsStartThread = false;
			mousePosX = 0;
			mousePosY = 0;
		}

		#endregion Moving

		#region Resizing

		/// <summary>
		/// A right press or full screen does nothing. The edge to resize comes from m_enResizeType,
		/// which the last hover in resizeMouseMove set. The thread is started without showing the
		/// outline; the first drag move shows it.
		/// </summary>
		private void resizeMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button.Equals(MouseButtons.Right) || m_bIsFullScreen)
				return;

			m_bIsMouseDown = true;
			mousePosX	= e.X;
			mousePosY	= e.Y;
			mousePosX	 = e.X;
			mousePosY	 = e.Y;
			startThread();
		}

		/// <summary>
		/// When not pressed, this only classifies the pointer. Corners are tested before edges
		/// because the 10 pixel corner zones overlap the 5 pixel bands. With Width 400, (395, 3) is
		/// RIGHT_TOP_CORNER rather than TOP.
		/// </summary>
		private void resizeMouseMove(object sender, MouseEventArgs e)
		{
			if (m_bIsFullScreen)
				return;

			if (!m_bIsMouseDown)
			{
				if(e.X < m_nConerMouseRegion && e.Y < m_nConerMouseRegion)
				{
					this.Cursor	= Cursors.SizeNWSE;
					m_enResizeType = ResizeType.LEFT_TOP_CORNER;
				}
				else if(e.X > this.Width - m_nConerMouseRegion && e.Y < m_nConerMouseRegion)
				{
					this.Cursor	= Cursors.SizeNESW;
					m_enResizeType = ResizeType.RIGHT_TOP_CORNER;
				}
				else if(e.X < m_nConerMouseRegion && e.Y > this.Height - m_nConerMouseRegion)
				{
					this.Cursor	= Cursors.SizeNESW;
					m_enResizeType = ResizeType.LEFT_BOTTOM_CORNER;
				}
				else if(e.X > this.Width - m_nConerMouseRegion && e.Y > this.Height - m_nConerMouseRegion)
				{
					this.Cursor	= Cursors.SizeNWSE;
					m_enResizeType = ResizeType.RIGHT_BOTTOM_CORNER;
				}
				else if (e.Y < m_nMouseRegion)
				{
					this.Cursor	= Cursors.SizeNS;
					m_enResizeType = ResizeType.TOP;
				}
				else if (e.X < m_nMouseRegion)
				{
					this.Cursor	= Cursors.SizeWE;
					m_enResizeType = ResizeType.LEFT;
				}
				else if (e.X > this.Width - m_nMouseRegion)
				{
					this.Cursor	= Cursors.SizeWE;
					m_enResizeType = ResizeType.RIGHT;
				}
				else if (e.Y > this.Height - m_nMouseRegion)
				{
					this.Cursor	= Cursors.SizeNS;
					m_enResizeType = ResizeType.BOTTOM;
				}
				else
				{
					this.Cursor	= Cursors.Default;
					m_enResizeType = ResizeType.NONE;
				}
			}
			else
			{
				// Edges on the left or top move the origin by the same amount that the size grows.
				// For example, pressing LEFT_TOP_CORNER at (2, 2) and dragging to (-8, -3) gives
				// offsets 10 and 5, so X and Y go down by 10 and 5 while Width and Height grow by
				// 10 and 5.
				if(m_enResizeType == ResizeType.LEFT_TOP_CORNER)
				{
					int offsetX = mousePosX - e.X;
					int offsetY = mousePosY - e.Y;

					m_oFormRect = new Rectangle(new Point(this.Bounds.X - offsetX, this.Bounds.Y - offsetY),
						new Size(this.Width + offsetX, this.Height + offsetY));
				}
				else if(m_enResizeType == ResizeType.RIGHT_TOP_CORNER)
				{
					int offsetX = e.X - mousePosX;
					int offsetY = mousePosY - e.Y;

					m_oFormRect = new Rectangle(new Point(this.Bounds.X, this.Bounds.Y - offsetY),
						new Size(this.Width + offsetX, this.Height + offsetY));
				}
				else if(m_enResizeType == ResizeType.LEFT_BOTTOM_CORNER)
				{
					int offsetX = mousePosX - e.X;
					int offsetY = e.Y - mousePosY;

					m_oFormRect = new Rectangle(new Point(this.Bounds.X - offsetX, this.Bounds.Y),
						new Size(this.Width + offsetX, this.Height + offsetY));
				}
				else if(m_enResizeType == ResizeType.RIGHT_BOTTOM_CORNER)
				{
					// The origin stays fixed, so the pointer position in client coordinates is the
					// new size. A pointer at (420, 310) gives a 420x310 rectangle.
					m_oFormRect = new Rectangle(new Point(this.Bounds.X, this.Bounds.Y),
						new Size(e.X, e.Y));
				}
				else if(m_enResizeType == ResizeType.TOP)
				{
					int offsetY = mousePosY - e.Y;

					m_oFormRect = new Rectangle(new Point(this.Bounds.X, this.Bounds.Y - offsetY),
						new Size(this.Width, this.Height + offsetY));
				}
				else if(m_enResizeType == ResizeType.LEFT)
				{
					int offsetX = mousePosX - e.X;

					m_oFormRect = new Rectangle(new Point(this.Bounds.X - offsetX, this.Bounds.Y),
						new Size(this.Width + offsetX, this.Height));

				}
				else if(m_enResizeType == ResizeType.RIGHT)
				{
					int offsetX = e.X - mousePosX;
					m_oFormRect = new Rectangle(new Point(this.Bounds.X, this.Bounds.Y),
						new Size(this.Width + offsetX, this.Height));
				}
				else if(m_enResizeType == ResizeType.BOTTOM)
				{
					int offsetY = e.Y - mousePosY;
					m_oFormRect = new Rectangle(new Point(this.Bounds.X, this.Bounds.Y),
						new Size(this.Width, this.Height + offsetY));
				}

				// The outline appears only once a drag has an edge. resizeMouseUp uses its
				// visibility to decide whether to apply new bounds.
				if (m_enResizeType != ResizeType.NONE)
				{
					m_oShadowForm.Show();
				}
			}
		}

		/// <summary>
		/// Reads the outline's visibility before hiding it. The outline's bounds, which are already
		/// clamped to MinimumSize by the thread, become the new form bounds.
		/// </summary>
		private void resizeMouseUp(object sender, MouseEventArgs e)
		{
			bool resultBounds = m_oShadowForm.Visible;
			m_oShadowForm.Hide();
			m_bIsStartThread = false;
			m_enResizeType	= ResizeType.NONE;
			mousePosX		= -1;
			mousePosY		= -1;
			m_bIsMouseDown	= false;
			this.Cursor		= Cursors.Default;

			if (mousePosX == e.X && mousePosY == e.Y)
				return;

			// A press and release on an edge with no movement never showed the outline, so the
			// bounds stay as they are.
			if (resultBounds)
				this.SetBounds(m_oShadowForm.Bounds.X, m_oShadowForm.Bounds.Y, m_oShadowForm.Width, m_oShadowForm.Height);
		}

		#endregion Resizing

		#endregion ResizeForm

		/// <summary>
		/// Calls from other threads are re-posted to the UI thread. The tree is cleared, then
		/// refilled with the manager's own group TreeNode objects, each labelled "Name(count)" with
		/// 0 when the group has no list, for example "Sales(3)". After sorting, the buttons are
		/// rebuilt and the first one is clicked to select its group.
		/// </summary>
		public void LoadMonitoringGroup()
		{
			if (!this.InvokeRequired)
			{
				m_tvGroupList.BeginUpdate();
				m_tvGroupList.Nodes.Clear();
				m_tvGroupList.EndUpdate();

				ArrayList oMonitoringGroupList = m_oIntraListManager.GetMonitoringGroupList();
				string sGroupName = "";
				NodeInfo oNodeInfo = null;
				ArrayList oUsers = null;
				for (int i = 0; i < oMonitoringGroupList.Count; i++)
				{
					oNodeInfo = (NodeInfo)((TreeNode)oMonitoringGroupList[i]).Tag;
					sGroupName = oNodeInfo.Name;
					oUsers = m_oIntraListManager.GetMonitoringGroup(oNodeInfo.GroupId);
					int nSize = 0;
					if (oUsers != null)
						nSize=oUsers.Count;
					sGroupName = sGroupName + "(" + nSize.ToString() + ")";
					// On the UI thread these helpers run at once, so the node is in the tree
					// before NodeUpdate relabels it.
					AddTreeNodeEx(m_tvGroupList, (TreeNode)oMonitoringGroupList[i]);
					NodeUpdate((TreeNode)oMonitoringGroupList[i], sGroupName, ((TreeNode)oMonitoringGroupList[i]).ImageIndex);
				}
				m_tvGroupList.Sort();
				ChangeGroupButtonLayout();
				if (m_pnlGroupButton.Controls.Count > 0)
					((Button)m_pnlGroupButton.Controls[0]).PerformClick();
			}
			else
			{
				this.BeginInvoke(new m_evtLoadMonitoringGroup(LoadMonitoringGroup));
			}
		}

		/// <summary>
		/// Redraws the status only when the item is one of the tiles on the current page; items on
		/// other pages are ignored until they are laid out. Every child of the tile panel is cast
		/// to MonitoringItem.
		/// </summary>
		public void ShowMonitoringStatus(MonitoringItem oMonitoringItem)
		{
			if (!this.InvokeRequired)
			{
				if (m_pnlMonitoringUser.Controls.Count > 0)
				{
					MonitoringItem oControl = null;

					for (int i=0; i < m_pnlMonitoringUser.Controls.Count; i++)
					{
						oControl = (MonitoringItem)m_pnlMonitoringUser.Controls[i];
						if (oControl == oMonitoringItem)
							oControl.DisplayUserStatus();
					}
				}
			}
			else
			{
				this.BeginInvoke(new m_evtShowMonitoringStatus(ShowMonitoringStatus), new object[]{oMonitoringItem});
			}
		}

		/// <summary>
		/// Fits (width - 3) / 104 buttons into the bar, in tree order. With a width of 530 that is
		/// 5: groups 0 to 4 get buttons, the More button goes after the fifth when more groups
		/// exist, and every later group becomes an entry in m_cmsGroup. A bar narrower than 107
		/// pixels gets no buttons and puts every group in the menu.
		/// </summary>
		public void ChangeGroupButtonLayout()
		{
			int nPannelWidth = m_pnlGroupButton.Size.Width;
			int nMaxButtonCount = (nPannelWidth - 3) / 104;
			Logger.Debug("UI", "Monitoirng Group Count[" + nMaxButtonCount + "]");

			ArrayList arrMonitoringGroup = new ArrayList(m_tvGroupList.Nodes);
			NodeInfo oNodeInfo = null;

			m_btnMoreGroupButton.Visible = false;
			m_pnlPageStatus.Visible = false;

			// Clearing the bar also removes the More button; AddGroupMoreButton puts it back when
			// needed.
			m_pnlGroupButton.Controls.Clear();
			
			m_cmsGroup.Items.Clear();

			for (int i = 0; i < arrMonitoringGroup.Count; i++)
			{
				oNodeInfo = ((TreeNode)arrMonitoringGroup[i]).Tag as NodeInfo;

				if (i < nMaxButtonCount)
				{
					AddButton(m_pnlGroupButton, oNodeInfo, i);
					if (i == nMaxButtonCount - 1 && nMaxButtonCount < arrMonitoringGroup.Count)
					{
						AddGroupMoreButton(m_pnlGroupButton, i);
					}
				}
				else
				{	// Context Menu 추가
					AddContextMenuItem(m_cmsGroup, oNodeInfo);
				}
			}
		}

		/// <summary>
		/// Finds the bar button whose tag has the same GroupId and changes its label to
		/// "Name(total)". The as-cast and null check skip the More button and any control without a
		/// NodeInfo tag. Groups in the overflow menu keep their plain name.
		/// </summary>
		public void ChangeGroupButtonName(NodeInfo oNodeInfo, int nTotalUser)
		{
			NodeInfo oInfo = null;

			for (int i=0; i<m_pnlGroupButton.Controls.Count; i++)
			{
				oInfo = ((Button)m_pnlGroupButton.Controls[i]).Tag as NodeInfo;
				if (oInfo != null && oNodeInfo.GroupId == oInfo.GroupId)
				{
					Button oButton = ((Button)m_pnlGroupButton.Controls[i]);
					oButton.Text = oNodeInfo.Name + "(" + nTotalUser + ")";
					break;
				}
			}
		}

		/// <summary>
		/// Buttons start at x = 3 + 102 * index + 2, so index 0 is at 5 and index 2 at 209. The
		/// step equals the width, so buttons touch. The label adds the member count, or (0) when
		/// the manager has no list for the group. The tag holds the group so click handlers can
		/// find it.
		/// </summary>
		public void AddButton(Panel oPanel, NodeInfo oNodeInfo, int nIndex)
		{
			int LOCATION_X = 3;
			int LOCATION_Y = 6;
			int SIZE_WIDTH =102;
			int SIZE_HEIGHT =24;

			Button oNewButton = new Button();
			int nPosX = LOCATION_X + 102 * nIndex + 2;
			int nPosY = LOCATION_Y;
			ArrayList oUsers = null;
			string sButtonName = oNodeInfo.Name;
			oUsers = m_oIntraListManager.GetMonitoringGroup(oNodeInfo.GroupId);
			if (oUsers == null)
				sButtonName = sButtonName + "(0)";
			else
				sButtonName = sButtonName + "(" + oUsers.Count + ")";
			
			string sButtonNameTemp = String.Empty;
			sButtonNameTemp = "m_btn" + oNodeInfo.Name;

			oNewButton.BackColor = System.Drawing.Color.Transparent;
			oNewButton.BackgroundImage = m_bmpGroupButton_normal;
			oNewButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			oNewButton.FlatAppearance.BorderSize = 0;
			oNewButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			oNewButton.Cursor = Cursors.Hand;
			oNewButton.Location = new System.Drawing.Point(nPosX, nPosY);
			oNewButton.Name = sButtonNameTemp;
			oNewButton.Size = new System.Drawing.Size(SIZE_WIDTH, SIZE_HEIGHT);
			oNewButton.TabIndex = 0;
			oNewButton.Text = sButtonName;
			oNewButton.Tag = oNodeInfo;
			m_oToolTip.SetToolTip(oNewButton, sButtonName);
			oNewButton.Click += new System.EventHandler(this.GroupButton_Click);

			oPanel.Controls.Add(oNewButton);
		}

		/// <summary>
		/// Reuses the designer More button rather than creating one. It sits just right of the last
		/// group button, at x = 3 + 102 * index + 2 + 102, and its bottom is aligned at y = 30.
		/// </summary>
		public void AddGroupMoreButton(Panel oPanel, int nIndex)
		{
			int SPACE = 2;
			int LOCATION_X = 3;
			int LOCATION_Y = 6;
			int SIZE_WIDTH =102;
			int SIZE_HEIGHT = 24;

			Button oNewButton = new Button();
			int nPosX = LOCATION_X + 102 * nIndex + SPACE + SIZE_WIDTH;
			int nPosY = 30 - m_btnMoreGroupButton.Size.Height;

			m_btnMoreGroupButton.Location = new System.Drawing.Point(nPosX, nPosY);
			m_btnMoreGroupButton.Visible = true;

			oPanel.Controls.Add(m_btnMoreGroupButton);
		}

		#region GroupButtonEvent

		/// <summary>
		/// Selecting by button always starts at page 1. Every button is reset to its normal image
		/// before the clicked one is marked, so exactly one bar button looks pressed.
		/// </summary>
		private void GroupButton_Click(object sender, EventArgs e)
		{
			Button oButton = sender as Button;
			NodeInfo oNodeInfo = oButton.Tag as NodeInfo;
			m_oSelectedGroupNodeInfo = oNodeInfo;

			ChangeMonitoringItemLayout(oNodeInfo, 1);
			m_lbSelectGroup.Text = "( " + oNodeInfo.Name + " )";
			m_pnlGroupButton.Focus();
			Button oLoopButton = null;

			for (int i=0; i<m_pnlGroupButton.Controls.Count; i++)
			{
				oLoopButton = ((Button)m_pnlGroupButton.Controls[i]);
				oLoopButton.BackgroundImage = m_bmpGroupButton_normal;
			}

			oButton.BackgroundImage = m_bmpGroupButton_down;
		}

		/// <summary>
		/// Overflow entries show only the group name, without a count, and carry the group in Tag.
		/// </summary>
		public void AddContextMenuItem(ContextMenuStrip oMenu, NodeInfo oNodeInfo)
		{
			ToolStripMenuItem oMenuItem = new ToolStripMenuItem(oNodeInfo.Name, null, new EventHandler(GroupMenu_Click));
			oMenuItem.Tag = oNodeInfo;
			oMenu.Items.Add(oMenuItem);
		}

		/// <summary>
		/// The chosen group has no button in the bar, so all bar buttons return to the normal
		/// image. A tag that is not a NodeInfo is ignored.
		/// </summary>
		private void GroupMenu_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem oMenuItem = sender as ToolStripMenuItem;
			NodeInfo oNodeInfo = oMenuItem.Tag as NodeInfo;
			if (oNodeInfo != null)
			{
				m_oSelectedGroupNodeInfo = oNodeInfo;
				ChangeMonitoringItemLayout(oNodeInfo, 1);
				m_lbSelectGroup.Text = "( " + oNodeInfo.Name + " )";
				Button oButton = null;

				for (int i=0; i<m_pnlGroupButton.Controls.Count; i++)
				{
					oButton = ((Button)m_pnlGroupButton.Controls[i]);
					oButton.BackgroundImage = m_bmpGroupButton_normal;
				}
			}
		}
		#endregion

		/// <summary>
		/// Columns are (width - 3) / 102 and rows are (height - 3) / 78. A 520x400 panel gives 5x5,
		/// that is 25 tiles per page. With 60 users that is 60 / 25 = 2 pages plus 1 for the
		/// remainder of 10, so 3 pages, and page 3 shows indices 50 to 59. Nothing is drawn while
		/// minimized or when not even one tile fits.
		/// </summary>
		public void ChangeMonitoringItemLayout(NodeInfo oGroupNodeInfo, int nCurrentPage)
		{
			if (WindowState == FormWindowState.Minimized)
			{
				Logger.Info("UI", "Monitoirng State is Minimize. Skip Draw Item Layout");
				return;
			}

			int nPannelWidth = m_pnlMonitoringUser.ClientSize.Width;
			int nPannelHeight = m_pnlMonitoringUser.ClientSize.Height;
			int nMaxItemX = (nPannelWidth - 3 ) / 102;
			int nMaxItemY = (nPannelHeight - 3) / 78;
			int nMaxItemCount = nMaxItemX * nMaxItemY;
			if (nMaxItemCount == 0)
			{
				Logger.Warn("UI", "Monitoirng Screen size is not display screen size");
				return;
			}
			Logger.Debug("UI", "Monitoirng Group[" + oGroupNodeInfo.Name + "]");
			Logger.Debug("UI", "Monitoirng GroupId[" + oGroupNodeInfo.GroupId + "]");
			Logger.Debug("UI", "Monitoirng User 가로 개수[" + nMaxItemX + "]");
			Logger.Debug("UI", "Monitoirng User 세로 개수[" + nMaxItemY + "]");
			Logger.Debug("UI", "Monitoirng User 한 페이지 개수[" + nMaxItemCount + "]");

			ArrayList arrMonitoringUser = new ArrayList();

			arrMonitoringUser = m_oIntraListManager.GetMonitoringGroup(oGroupNodeInfo.GroupId);
			
			// A group without a list returns before the panel is cleared, so the previous tiles
			// stay on screen.
			if (arrMonitoringUser == null)
			{
				Logger.Info("UI", "[" + oGroupNodeInfo.Name + "]그룹에 해당하는 모니터링 그룹 정보가 없습니다.");
				return;
			}

			m_pnlMonitoringUser.Controls.Clear();
			m_pnlPageStatus.Visible = false;

			m_nTotalPage = 1;
			m_nCurrentPage = nCurrentPage;

			// The page bar is shown only when the users do not fit on one page. Prev is turned off
			// on page 1 and Next on the last page.
			if (arrMonitoringUser.Count > nMaxItemCount)
			{
				m_pnlPageStatus.Visible = true;
				m_nTotalPage = arrMonitoringUser.Count / nMaxItemCount;
				if (arrMonitoringUser.Count % nMaxItemCount != 0)
					m_nTotalPage++;

				m_lbPagePosition.Text = m_nCurrentPage + @"/" + m_nTotalPage;

				if (m_nCurrentPage == 1)
				{
					m_btnPrev.Enabled = false;
					m_btnNext.Enabled = true;
				}
				else if (m_nCurrentPage == m_nTotalPage)
				{
					m_btnPrev.Enabled = true;
					m_btnNext.Enabled = false;
				}
				else
				{
					m_btnPrev.Enabled = true;
					m_btnNext.Enabled = true;
				}
			}
			else
			{
				// Everything fits, so the requested page is replaced by 1 and both arrows are
				// turned off.
				m_nCurrentPage = 1;
				m_lbPagePosition.Text = "";
				m_btnPrev.Enabled = false;
				m_btnNext.Enabled = false;
			}

			int nStartItemIndex = 0;
			int nEndItemIndex = 0;
			int nMonitoringItemSize = arrMonitoringUser.Count;

			// When the count equals the page size, the else branch gives the same range of 0 to
			// count.
			if (nMonitoringItemSize < nMaxItemCount)
			{
				nStartItemIndex = 0;
				nEndItemIndex = nMonitoringItemSize;
			}
			else
			{
				nStartItemIndex = (m_nCurrentPage-1) * nMaxItemCount;
				nEndItemIndex = nStartItemIndex + nMaxItemCount;
				
				if (nEndItemIndex > nMonitoringItemSize)
				{
					nEndItemIndex = nMonitoringItemSize;
				}
			}
			Logger.Debug("UI", "Monitoirng page [" + m_nCurrentPage + "/" + m_nTotalPage + "]");
			Logger.Debug("UI", "Monitoirng Page 시작 아이템 위치[" + nStartItemIndex + "]");
			Logger.Debug("UI", "Monitoirng User 끝 아이템 위치[" + nEndItemIndex + "]");

			MonitoringItem oBBlindMonitoringItem = null;
			int nPanelItemIndex = 0;
			for (int i=nStartItemIndex; i<nEndItemIndex; i++)
			{
				oBBlindMonitoringItem = (MonitoringItem)arrMonitoringUser[i];
				AddMonitoringItem(m_pnlMonitoringUser, oBBlindMonitoringItem, nPanelItemIndex, nMaxItemX, nMaxItemY);
				nPanelItemIndex++;
			}
		}

		/// <summary>
		/// Places the tile by index: column = index % maxX and row = index / maxX, at 3 + 102 *
		/// column and 3 + 78 * row. Index 7 with 5 columns is column 2, row 1, at (207, 81). The
		/// background is set up before the tile is added to the panel.
		/// </summary>
		public void AddMonitoringItem(Panel oPanel, MonitoringItem oMonitoringItem, int nIndex, int nMaxX, int nMaxY)
		{
			int X_POSITION = 3;
			int Y_POSITION = 3;
			int X_SPACE = 2;
			int Y_SPACE = 2;
			int X_SIZE = 100;
			int Y_SIZE = 76;
			int xx = nIndex % nMaxX;
			int yy = nIndex / nMaxX;

			int nPosX = X_POSITION + X_SIZE * xx + X_SPACE * xx;
			int nPosY = Y_POSITION + Y_SIZE * yy + Y_SPACE * yy;
			Point oPoint = new Point(nPosX, nPosY);
			oMonitoringItem.Location = oPoint;
			oMonitoringItem.InitializeBackground(this, m_oAttendantConsoleInfoManager);

			oPanel.Controls.Add(oMonitoringItem);
		}

		/// <summary>
		/// A right-click on the empty panel offers only Add. A right-click on anything else treats
		/// the sender as a tile, enables the per-user commands, remembers the tile and attaches the
		/// shared menu to it, so the menu matches what was clicked.
		/// </summary>
		public void MonitoringItem_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				if (sender == m_pnlMonitoringUser)
				{
					m_cmiMonitoringUserAdd.Enabled					= true;
					m_cmiMonitoringUserCall.Enabled					= false;
					m_cmiMonitoringUserCallToMobile.Enabled			= false;
					m_cmiMonitoringUserCallToHome.Enabled				= false;
					m_cmiMonitoringUserSendMail.Enabled				= false;
					m_cmiMonitoringUserConference.Enabled			= false;
					m_cmiMonitoringUserProfile.Enabled				= false;
					m_cmiMonitoringUserRemove.Enabled = false;

					m_oSelectedMonitoringItem						= null;
					m_pnlMonitoringUser.ContextMenu					= m_cmMonitoringUser;
				}
				else
				{
					MonitoringItem oMonitoringItem = sender as MonitoringItem;

					m_pnlMonitoringUser.ContextMenu						= null;
					m_cmiMonitoringUserAdd.Enabled						= false;
					m_cmiMonitoringUserCall.Enabled						= true;
					m_cmiMonitoringUserCallToMobile.Enabled				= true;
					m_cmiMonitoringUserCallToHome.Enabled				= true;
					m_cmiMonitoringUserSendMail.Enabled					= true;
					m_cmiMonitoringUserConference.Enabled				= true;
					m_cmiMonitoringUserProfile.Enabled					= true;
					m_cmiMonitoringUserRemove.Enabled					= true;

					m_oSelectedMonitoringItem							= oMonitoringItem;
					m_oSelectedMonitoringItem.ContextMenu				= m_cmMonitoringUser;
				}
			}
		}
		#region CustomEvent
		/// <summary>
		/// Clearing WS_CAPTION leaves only the single border, so the panels and image buttons
		/// handle the title bar, moving and window buttons.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams oCreateParams = base.CreateParams;
				oCreateParams.Style &= ~0x00c00000; // remove caption
				return oCreateParams;
			}
		}

		/// <summary>
		/// Only records the query; the message still goes to the base handler.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_QUERYENDSESSION)
			{
				endSessionPending = true;
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// An ordinary close, including the Close button, is cancelled and only hides the form, so
		/// its state and groups survive. When the session is ending, the close goes through. The
		/// flag is cleared on every call.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			if(this.endSessionPending == true)
			{
				e.Cancel = false;
			}
			else
			{
				e.Cancel = true;
				this.Visible = false;
			}
			this.endSessionPending = false;
			base.OnClosing(e);
		}

		/// <summary>
		/// Whatever was set on e.Cancel before, a close started by Application.Exit is let through.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Application.Exit closes this form too
			if (e.CloseReason == CloseReason.ApplicationExitCall)
			{
				e.Cancel = false;
			}
			base.OnFormClosing(e);
		}

		/// <summary>
		/// Sets the window region on every paint: the client area below a 4 pixel top strip, plus
		/// that strip inset 4 pixels on each side, plus two curved fills, which gives rounded top
		/// corners with a 4 pixel radius. The client size is logged on each paint.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Logger.Info("UI", ClientSize.Width + ":" + ClientSize.Height);
			Rectangle rectangle = new Rectangle(0, 4, ClientSize.Width, ClientSize.Height - 4);
			Rectangle rectangleTop = new Rectangle(4, 0, ClientSize.Width - 8, 4);
			Region region = new Region(rectangle);
			region.Union(rectangleTop);

			GraphicsPath topLeftPath = new GraphicsPath();
			topLeftPath.AddCurve(new Point[]{new Point(0, 4), new Point(1, 3), new Point(2, 2),
											new Point(3, 1), new Point(4, 0),new Point(4,4),new Point(0,4)}, 0, 5, 0.9f);
			topLeftPath.CloseFigure();
			region.Union(topLeftPath);

			GraphicsPath topRightPath = new GraphicsPath();
			topRightPath.AddCurve(new Point[]{new Point(ClientSize.Width - 4, 0), new Point(ClientSize.Width - 3, 1),
												 new Point(ClientSize.Width - 2, 2), new Point(ClientSize.Width - 1, 3),
												 new Point(ClientSize.Width, 4),new Point(ClientSize.Width - 4,4),
												 new Point(ClientSize.Width - 4,0)}, 0, 5, 0.9f);
			topRightPath.CloseFigure();
			region.Union(topRightPath);

			this.Region = region;
		}
		#endregion CustomEvent

		#region Form Delegate Event
		/// <summary>
		/// These helpers run directly on the UI thread. From other threads they queue themselves
		/// with BeginInvoke and return before the tree changes.
		/// </summary>
		private void AddTreeNode(TreeNodeCollection oTreeNodes, TreeNode oNode)
		{
			if (!this.InvokeRequired)
			{
				oTreeNodes.Add(oNode);
			}
			else
			{
				m_evtTreeNodeAdd oTreeNodeAdd = new m_evtTreeNodeAdd(AddTreeNode);
				object[] oParams = new object[]{oTreeNodes, oNode};
				this.BeginInvoke(oTreeNodeAdd, oParams);
			}
		}

		private void DeleteTreeNode(TreeNodeCollection oTreeNodes, TreeNode oNode)
		{
			if (!this.InvokeRequired)
			{
				oTreeNodes.Remove(oNode);
			}
			else
			{
				m_evtTreeNodeDelete oTreeNodeDelete = new m_evtTreeNodeDelete(DeleteTreeNode);
				object[] oParams = new object[]{oTreeNodes, oNode};
				this.BeginInvoke(oTreeNodeDelete, oParams);
			}
		}

		private void AddTreeNodeEx(MWTreeView oTreeView, TreeNode oNode)
		{
			if (!this.InvokeRequired)
			{
				oTreeView.BeginUpdate();
				oTreeView.Nodes.Add(oNode);
				oTreeView.EndUpdate();
			}
			else
			{
				m_evtTreeNodeAddEx oTreeNodeAdd = new m_evtTreeNodeAddEx(AddTreeNodeEx);
				object[] oParams = new object[]{oTreeView, oNode};
				this.BeginInvoke(oTreeNodeAdd, oParams);
			}
		}

		private void DeleteTreeNodeEx(MWTreeView oTreeView, TreeNode oNode)
		{
			if (!this.InvokeRequired)
			{
				oTreeView.BeginUpdate();
				oTreeView.Nodes.Remove(oNode);
				oTreeView.EndUpdate();
			}
			else
			{
				m_evtTreeNodeDeleteEx oTreeNodeDelete = new m_evtTreeNodeDeleteEx(DeleteTreeNodeEx);
				object[] oParams = new object[]{oTreeView, oNode};
				this.BeginInvoke(oTreeNodeDelete, oParams);
			}
		}

		private void AddChildTreeNode(TreeNode oParentNode, TreeNode oChildNode)
		{
			if (!this.InvokeRequired)
			{
				oParentNode.TreeView.BeginUpdate();
				oParentNode.Nodes.Add(oChildNode);
				oParentNode.TreeView.EndUpdate();
			}
			else
			{
				m_evtChildTreeNodeAdd oChildTreeNodeAdd = new m_evtChildTreeNodeAdd(AddChildTreeNode);
				object[] oParams = new object[]{oParentNode, oChildNode};
				this.BeginInvoke(oChildTreeNodeAdd, oParams);
			}
		}

		/// <summary>
		/// A selected node is deselected first. Null node, tree or tag returns with a log entry.
		/// For user nodes DisplayName is also updated, and an empty name keeps the old text.
		/// Offline and PPOnline users get nImageIndex. Other users get 15 when both reservation
		/// flags are set, 13 for notify only, 14 for call only, and nImageIndex otherwise. Groups
		/// always get nImageIndex. Exceptions are logged and rethrown.
		/// </summary>
		private void NodeUpdate(TreeNode oTreeNode, string sNodeName, int nImageIndex)
		{
			if (!this.InvokeRequired)
			{
				try
				{
					if (oTreeNode == null)
					{
						Logger.Info("UI", "==== NodeUpdate : oTreeNode is null");
						return;
					}

					MWTreeView oTreeView = (MWTreeView)oTreeNode.TreeView;

					if (oTreeView == null)
					{
						Logger.Info("UI", "==== NodeUpdate : oTreeView is null");
						return;
					}

					if (oTreeNode == oTreeView.SelNode)
					{
						oTreeView.DeselectNode(oTreeView.SelNode, true);
					}

					NodeInfo oNodeInfo = (NodeInfo)oTreeNode.Tag;
					
					if(oNodeInfo == null)
					{
						Logger.Info("UI", "==== NodeUpdate : oNodeInfo is null");
						return;
					}
					
					if (!oNodeInfo.IsGroup)
					{
						UserInfo oUserInfo = (UserInfo)oTreeNode.Tag;
						oUserInfo.DisplayName = sNodeName;
					}

					oTreeNode.TreeView.BeginUpdate();

					if(sNodeName.Length > 0)
					{
						oTreeNode.Text = sNodeName;
					}

					if (!oNodeInfo.IsGroup)
					{
						UserInfo oUserInfo = (UserInfo)oTreeNode.Tag;

						if (oUserInfo == null)
						{
							Logger.Info("UI", "==== NodeUpdate : oUserInfo is null");
							oTreeNode.TreeView.EndUpdate();
							return;
						}
						
						if (oUserInfo.DisplayStatus == UserStatus.Offline ||
							oUserInfo.DisplayStatus == UserStatus.PPOnline)
						{
							oTreeNode.ImageIndex = nImageIndex;
							oTreeNode.SelectedImageIndex = nImageIndex;
						}
						else
						{
							if (oUserInfo.IsReservedNotify && oUserInfo.IsReservedCall)
							{
								oTreeNode.ImageIndex = 15;
								oTreeNode.SelectedImageIndex = 15;
							}
							else if (oUserInfo.IsReservedNotify && !oUserInfo.IsReservedCall)
							{
								oTreeNode.ImageIndex = 13;
								oTreeNode.SelectedImageIndex = 13;
							}
							else if (!oUserInfo.IsReservedNotify && oUserInfo.IsReservedCall)
							{
								oTreeNode.ImageIndex = 14;
								oTreeNode.SelectedImageIndex = 14;
							}
							else
							{
								oTreeNode.ImageIndex = nImageIndex;
								oTreeNode.SelectedImageIndex = nImageIndex;
							}
						}
					}
					else
					{
						oTreeNode.ImageIndex = nImageIndex;
						oTreeNode.SelectedImageIndex = nImageIndex;
					}

					oTreeNode.TreeView.EndUpdate();
				}
				catch (System.Exception e)
				{
					Logger.Error("UI", e.StackTrace);
					throw e;					
				}
			}
			else
			{
				m_evtNodeUpdate oNodeUpdate = new m_evtNodeUpdate(NodeUpdate);
				object[] oParams = new object[]{oTreeNode, sNodeName, nImageIndex};
				this.BeginInvoke(oNodeUpdate, oParams);
			}
		}
		#endregion

		#region Context Menu Event
		/// <summary>
		/// The clicked submenu text is the destination address, built in m_cmMonitoringUser_Popup.
		/// The call is placed from the default terminal and number, and nothing happens when no
		/// terminal is configured.
		/// </summary>
		private void CallMenu_Click(object sender, EventArgs e)
		{
			if (m_oAttendantConsoleInfoManager.HasTerminal)
			{
				int nTerminalId = m_oAttendantConsoleInfoManager.DefaultTerminalId;
				string sPhoneNumber = m_oAttendantConsoleInfoManager.DefaultPhoneNumber;
				string sDest = ((MenuItem)sender).Text;
				
				SSCPCMProvider.SeldalioReqDial(nTerminalId, sPhoneNumber, sDest, (uint)0);
			}
		}

		/// <summary>
		/// The group DN nests the name under the operator's UserId in a fixed monitoring base path,
		/// and the label starts at "(0)". The manager registers the node and the group item. Then
		/// the tree and buttons are updated, and after a 200 ms pause inline rename starts.
		/// AfterLabelEdit turns LabelEdit off again. The data is saved even when no node was
		/// returned.
		/// </summary>
		private void AddNewGroup(string sGroupName)
		{
			string sGroupDN = "ou=" + sGroupName + ",ou=" + m_oAttendantConsoleInfoManager.UserId + ",ou=monitoring,ou=addresses,ou=messenger,dc=minetor,dc=com";
			string sGroupDisplayName = sGroupName + "(0)";
			NodeInfo oNodeInfo = new NodeInfo(sGroupDN, sGroupName, true);

			TreeNode oTreeNode	= m_oIntraListManager.AddMonitoringNode(oNodeInfo);
			m_oIntraListManager.AddMonitoringItem(oNodeInfo, m_ImgListStatus, m_ImgListCallType, m_ImgListPhoneType, m_ImgListMonitoringStatusFocused, m_ImgListMonitoringStatus);

			if (oTreeNode != null)
			{
				oTreeNode.Text = sGroupDisplayName;
				AddTreeNodeEx(m_tvGroupList, oTreeNode);
				ChangeGroupButtonLayout();
				Thread.Sleep(200);
				if(oTreeNode != null)
				{
					m_tvGroupList.LabelEdit = true;
					oTreeNode.BeginEdit();
				}
			}

			m_oIntraListManager.SaveMonitoringInfoToLocal();
		}

		/// <summary>
		/// The DN part comes from GetNewGroupNameFromMonitoring, while the shown name is the
		/// contact group's name and SyncGroupId points back to it. The fourth constructor argument
		/// is true. The caller gets the new tree node, or null when the manager returned none, and
		/// is responsible for saving.
		/// </summary>
		private TreeNode AddNewPresenceGroup(string sGroupName,  string sSyncPublicGroupId)
		{
			string sBaseDN = "ou=" + m_oAttendantConsoleInfoManager.UserId + ",ou=monitoring,ou=addresses,ou=messenger,dc=minetor,dc=com";
			string sNewGroupName = m_oIntraListManager.GetNewGroupNameFromMonitoring(sBaseDN);
			string sGroupDN = "ou=" + sNewGroupName + ",ou=" + m_oAttendantConsoleInfoManager.UserId + ",ou=monitoring,ou=addresses,ou=messenger,dc=minetor,dc=com";
			
			NodeInfo oNodeInfo = new NodeInfo(sGroupDN, sGroupName, true, true);
			oNodeInfo.SyncGroupId = sSyncPublicGroupId;
			TreeNode oTreeNode	= m_oIntraListManager.AddMonitoringNode(oNodeInfo);
			
			m_oIntraListManager.AddMonitoringItem(oNodeInfo, m_ImgListStatus, m_ImgListCallType, m_ImgListPhoneType, m_ImgListMonitoringStatusFocused, m_ImgListMonitoringStatus);

			if (oTreeNode != null)
			{
				AddTreeNodeEx(m_tvGroupList, oTreeNode);
				return oTreeNode;
			}
			return null;
		}

		/// <summary>
		/// The manager picks a name not yet used under the operator's monitoring path.
		/// </summary>
		private void m_cmiMonitoringUserGroupNew_Click(object sender, EventArgs e)
		{
			string sBaseDN = "ou=" + m_oAttendantConsoleInfoManager.UserId + ",ou=monitoring,ou=addresses,ou=messenger,dc=minetor,dc=com";
			string sNewGroupName = m_oIntraListManager.GetNewGroupNameFromMonitoring(sBaseDN);
			
			AddNewGroup(sNewGroupName);
		}

		/// <summary>
		/// Works on the tree's current selection. AfterLabelEdit applies the new name and keeps the
		/// count suffix.
		/// </summary>
		private void m_cmiMonitoringUserGroupRename_Click(object sender, EventArgs e)
		{
			TreeNode oTreeNode = m_tvGroupList.SelNode;

			if (oTreeNode != null)
			{
				m_tvGroupList.LabelEdit = true;
				oTreeNode.BeginEdit();
			}
		}

		/// <summary>
		/// A group with members is refused with a message. Otherwise it leaves the tree and the
		/// manager, the buttons are rebuilt, the tree is re-sorted and saved, and the tiles are
		/// cleared. The first remaining group is then selected.
		/// </summary>
		private void m_cmiMonitoringUserGroupDelete_Click(object sender, EventArgs e)
		{
			if (m_tvGroupList.SelNode != null)
			{
				// Only a group with no members may be deleted.
				ArrayList oUsers = m_oIntraListManager.GetMonitoringGroup(((NodeInfo)m_tvGroupList.SelNode.Tag).GroupId);
				if (oUsers != null && oUsers.Count > 0)
				{
					string sMessage = ("You can only delete groups that are empty\r\n\r\nPlease move all users in this group to another group\t\t");
					MessageBox.Show(this, sMessage, "Group Delete", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

				NodeInfo oNodeInfo = (NodeInfo)m_tvGroupList.SelNode.Tag;
				this.DeleteTreeNodeEx(m_tvGroupList, m_tvGroupList.SelNode);
				m_oIntraListManager.DeleteMonitoringGroupNode(oNodeInfo.GroupId);

				ChangeGroupButtonLayout();
				m_tvGroupList.Sort();
				m_oIntraListManager.SaveMonitoringInfoToLocal();
				m_pnlMonitoringUser.Controls.Clear();
				m_pnlPageStatus.Visible = false;

				if (m_tvGroupList.Nodes.Count > 0)
				{
					m_tvGroupList.SelectNode(m_tvGroupList.Nodes[0], true);
				}
			}
		}

		/// <summary>
		/// Each contact group chosen in the dialog becomes a monitoring group unless one already
		/// syncs with it. Its users are copied as new UserInfo objects with Presence set, and the
		/// node gets "Name(count)". The data is saved once after the loop and the buttons are
		/// rebuilt. The dialog is disposed whatever the result.
		/// </summary>
		private void m_cmiMonitoringUserGroupNewFromContact_Click(object sender, EventArgs e)
		{
			UserAddToMonitoringGroupFrm oFrm = new UserAddToMonitoringGroupFrm(AddTypes.Group, m_oIntraListManager);
			if (oFrm.ShowDialog(this) == DialogResult.OK)
			{
				ArrayList arrNodes = oFrm.SelectedGroupsInfo;
				NodeInfo oSourceNodeInfo = null;
				foreach (TreeNode oSourceNode in arrNodes)
				{
					oSourceNodeInfo = (NodeInfo)oSourceNode.Tag;
					if (m_oIntraListManager.IsContainMonitoringSyncGroup(oSourceNodeInfo.GroupId))
					{
						Logger.Info("UI", "[" + oSourceNodeInfo.GroupId + "]가 모니터링 그룹에 존재합니다.");
						continue;
					}
					
					TreeNode oTargetNode = AddNewPresenceGroup(oSourceNodeInfo.Name, oSourceNodeInfo.GroupId);
					if (oTargetNode == null)
						Logger.Info("UI", "[" + oSourceNodeInfo.Name + "]에 해당하는 모니터링 그룹이 존재하지 않습니다.");
					else
					{
						NodeInfo oMonitoringGroupNodeInfo = (NodeInfo)oTargetNode.Tag;
						ArrayList arrTargetUsers = (ArrayList)m_oIntraListManager.GetGroupUserList(oSourceNodeInfo.GroupId);

						for (int i=0; i<arrTargetUsers.Count; i++)
						{
							NodeInfo oUserNodeInfo		= (NodeInfo)arrTargetUsers[i];
							UserInfo oSrcUserInfo		= oUserNodeInfo as UserInfo;
							UserInfo oDestUserInfo		= new UserInfo(oSrcUserInfo.UserId, oSrcUserInfo.Name, oMonitoringGroupNodeInfo.GroupId);
							oDestUserInfo.Presence		= true;
							m_oIntraListManager.AddMonitoringItem(oDestUserInfo, m_ImgListStatus, m_ImgListCallType, m_ImgListPhoneType, m_ImgListMonitoringStatusFocused, m_ImgListMonitoringStatus);
						}
						
						m_oSelectedGroupNodeInfo = oMonitoringGroupNodeInfo;
						
						string sGroupDisplayName	= oSourceNodeInfo.Name;
						ArrayList oUsers			= m_oIntraListManager.GetMonitoringGroup(m_oSelectedGroupNodeInfo.GroupId);
						if (oUsers == null)
							sGroupDisplayName		= sGroupDisplayName + "(0)";
						else
							sGroupDisplayName		= sGroupDisplayName + "(" + oUsers.Count.ToString() + ")";

						NodeUpdate(oTargetNode, sGroupDisplayName, oTargetNode.ImageIndex);
					}
				}
				m_oIntraListManager.SaveMonitoringInfoToLocal();
				ChangeGroupButtonLayout();
			}
			oFrm.Dispose();
		}

		/// <summary>
		/// The Call submenu is rebuilt on every opening, with one entry per address of the selected
		/// tile's user. On the empty panel the selection is null, so the submenu is left alone;
		/// Call is disabled there anyway.
		/// </summary>
		private void m_cmMonitoringUser_Popup(object sender, EventArgs e)
		{
			if (m_oSelectedMonitoringItem != null)
			{
				m_cmiMonitoringUserCall.MenuItems.Clear();
				
				UserInfo oUserInfo = m_oSelectedMonitoringItem.UserInfo;

				MenuItem oCallMenuItem = null;
				for (int i = 0; i < oUserInfo.AddressList.Count; i++)
				{
					AddressInfo oAddressInfo = (AddressInfo)oUserInfo.AddressList[i];
					oCallMenuItem = new MenuItem(oAddressInfo.Address, new System.EventHandler(this.CallMenu_Click));
					m_cmiMonitoringUserCall.MenuItems.Add(oCallMenuItem);
				}
			}
		}

		private void m_cmiMonitoringUserCallToMobile_Click(object sender, EventArgs e)
		{
			// The number is the right-clicked tile's user's. The external prefix, when enabled and
			// set, goes in front of the stored number. When enabled but empty, the configuration
			// dialog opens instead of dialling.
			if (m_oSelectedMonitoringItem != null)
			{
				// if using external prefix, should configure external prefix number
				if (m_oAttendantConsoleInfoManager.IsUseExternalPrefix 
					&& m_oAttendantConsoleInfoManager.ExternalPrefix.Length > 0)
				{
					// The external prefix goes straight in front of the stored number, so prefix
					// "9" and mobile "01012345678" dial "901012345678".
					UserInfo oUserInfo			= m_oSelectedMonitoringItem.UserInfo;
					int nTerminalId				= m_oAttendantConsoleInfoManager.DefaultTerminalId;
					string sSourcePhoneNumber	= m_oAttendantConsoleInfoManager.DefaultPhoneNumber;
					string sDestPhoneNumber		= m_oAttendantConsoleInfoManager.ExternalPrefix + oUserInfo.MobilePhoneNumber;
					
					SSCPCMProvider.SeldalioReqDial(nTerminalId, sSourcePhoneNumber, sDestPhoneNumber, (uint)0);
				}
				else if (m_oAttendantConsoleInfoManager.IsUseExternalPrefix 
					&& m_oAttendantConsoleInfoManager.ExternalPrefix.Length == 0)
				{
					// Answering Yes in the configuration dialog exits the whole application, so
					// the call is never placed.
					MessageBox.Show("External prefix number is not configured. Please configure the external prefix number",
						"External Prefix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					FormConfiguration oFrm = new FormConfiguration(m_oAttendantConsoleInfoManager);
					oFrm.SelectTab(ConfigTabTypes.Call);
					DialogResult oResult = oFrm.ShowDialog(this);
					if (oResult == DialogResult.Yes)
					{
						Application.Exit();
						return;
					}						
				}
				else
				{
					// Without an external prefix the stored mobile number is dialled as it is.
					UserInfo oUserInfo			= m_oSelectedMonitoringItem.UserInfo;
					int nTerminalId				= m_oAttendantConsoleInfoManager.DefaultTerminalId;
					string sSourcePhoneNumber	= m_oAttendantConsoleInfoManager.DefaultPhoneNumber;
					string sDestPhoneNumber		= oUserInfo.MobilePhoneNumber;

					SSCPCMProvider.SeldalioReqDial(nTerminalId, sSourcePhoneNumber, sDestPhoneNumber, (uint)0);
				}
			}
		}

		/// <summary>
		/// Follows the same three cases as the mobile call, using HomePhoneNumber: prefix and
		/// number, configuration dialog when the prefix is on but empty, or the plain number.
		/// </summary>
		private void m_cmiMonitoringUserCallToHome_Click(object sender, EventArgs e)
		{
			if (m_oSelectedMonitoringItem != null)
			{
				// if using external prefix, should configure external prefix number
				if (m_oAttendantConsoleInfoManager.IsUseExternalPrefix 
					&& m_oAttendantConsoleInfoManager.ExternalPrefix.Length > 0)
				{
					UserInfo oUserInfo			= m_oSelectedMonitoringItem.UserInfo;
					int nTerminalId				= m_oAttendantConsoleInfoManager.DefaultTerminalId;
					string sSourcePhoneNumber	= m_oAttendantConsoleInfoManager.DefaultPhoneNumber;
					string sDestPhoneNumber		= m_oAttendantConsoleInfoManager.ExternalPrefix + oUserInfo.HomePhoneNumber;

					SSCPCMProvider.SeldalioReqDial(nTerminalId, sSourcePhoneNumber, sDestPhoneNumber, (uint)0);
				}
				else if (m_oAttendantConsoleInfoManager.IsUseExternalPrefix 
					&& m_oAttendantConsoleInfoManager.ExternalPrefix.Length == 0)
				{
					MessageBox.Show("External prefix number is not configured. Please configure the external prefix number",
						"External Prefix", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					FormConfiguration oFrm = new FormConfiguration(m_oAttendantConsoleInfoManager);
					oFrm.SelectTab(ConfigTabTypes.Call);
					DialogResult oResult = oFrm.ShowDialog(this);
					if (oResult == DialogResult.Yes)
					{
						Application.Exit();
						return;
					}
				}
				else
				{
					UserInfo oUserInfo			= m_oSelectedMonitoringItem.UserInfo;
					int nTerminalId				= m_oAttendantConsoleInfoManager.DefaultTerminalId;
					string sSourcePhoneNumber	= m_oAttendantConsoleInfoManager.DefaultPhoneNumber;
					string sDestPhoneNumber		= oUserInfo.HomePhoneNumber;

					SSCPCMProvider.SeldalioReqDial(nTerminalId, sSourcePhoneNumber, sDestPhoneNumber, (uint)0);
				}
			}
		}

		/// <summary>
		/// Opens the address through the shell with a mailto: URI.
		/// </summary>
		private void m_cmiMonitoringUserSendMail_Click(object sender, EventArgs e)
		{
			if (m_oSelectedMonitoringItem != null)
			{
				StringBuilder oBuilder = new StringBuilder();
				UserInfo oUserInfo = m_oSelectedMonitoringItem.UserInfo;

				// Without an e-mail address, an empty "mailto:" is opened.
				if (oUserInfo.EmailAddress.Length > 0)
				{
					oBuilder.Append(oUserInfo.EmailAddress);
				}

				Process.Start("mailto:" + oBuilder.ToString());
			}
		}

		/// <summary>
		/// Needs both a right-clicked tile and a shown group. After the manager removes the user,
		/// the same page is redrawn and the label and button get the new count. A group marked
		/// Presence loses that mark and gets the fixed image index 2.
		/// </summary>
		private void m_cmiMonitoringUserRemove_Click(object sender, EventArgs e)
		{
			if (m_oSelectedMonitoringItem != null && m_oSelectedGroupNodeInfo != null)
			{
				m_oIntraListManager.DeleteMonitoringUser(m_oSelectedGroupNodeInfo.GroupId, m_oSelectedMonitoringItem);
				ChangeMonitoringItemLayout(m_oSelectedGroupNodeInfo, m_nCurrentPage);
				
				TreeNode oMonitoringGroupNode = m_oIntraListManager.GetMonitoringGroupNode(m_oSelectedGroupNodeInfo.GroupId);
				string sGroupDisplayName = m_oSelectedGroupNodeInfo.Name;
				ArrayList oUsers = m_oIntraListManager.GetMonitoringGroup(m_oSelectedGroupNodeInfo.GroupId);
				int nSize = 0;
				if (oUsers != null)
					nSize = oUsers.Count;
				sGroupDisplayName = sGroupDisplayName + "(" + nSize.ToString() + ")";

				if (m_oSelectedGroupNodeInfo.Presence)
				{					
					m_oSelectedGroupNodeInfo.Presence = false;
					NodeUpdate(oMonitoringGroupNode, sGroupDisplayName, 2);
				}
				else
					NodeUpdate(oMonitoringGroupNode, sGroupDisplayName, oMonitoringGroupNode.ImageIndex);
				ChangeGroupButtonName(m_oSelectedGroupNodeInfo, nSize);
				// Saved after the Presence marking ends, so the next login keeps the removal.
				m_oIntraListManager.SaveMonitoringInfoToLocal();
			}
		}
		#endregion Context Menu Event

		#region Intra Model
		/// <summary>
		/// Each user chosen in the dialog is added to the shown group as a new UserInfo built from
		/// the manager's record. A user already in the group ends the handler at that point. After
		/// every addition the data is saved, the current page is redrawn and the label and button
		/// count are updated.
		/// </summary>
		private void m_cmiMonitoringUserAdd_Click(object sender, EventArgs e)
		{
			if (m_oSelectedGroupNodeInfo != null)
			{
				UserAddToMonitoringGroupFrm oFrm = new UserAddToMonitoringGroupFrm(AddTypes.User, m_oIntraListManager);
				if (oFrm.ShowDialog(this) == DialogResult.OK)
				{
					NodeInfo oTargetNodeInfo = m_oSelectedGroupNodeInfo;
					ArrayList arrSourceNodes = oFrm.SelectedUsersInfo;

					foreach (UserInfo oSourceNodeInfo in arrSourceNodes)
					{
						TreeNode oTargetTreeNode = m_oIntraListManager.GetMonitoringGroupNode(oTargetNodeInfo.GroupId);
						if (oTargetTreeNode == null)
							Logger.Info("UI", "[" + oTargetNodeInfo.GroupId + "]에 해당하는 모니터링 그룹이 존재하지 않습니다.");

						else
						{
							UserInfo oCheckUserExist = null;
							ArrayList arrTargetItems = m_oIntraListManager.GetMonitoringGroup(oTargetNodeInfo.GroupId);
							for(int i=0; i< arrTargetItems.Count; i++)
							{
								oCheckUserExist = ((MonitoringItem)arrTargetItems[i]).UserInfo;
								if (oCheckUserExist != null)
								{
									if (oCheckUserExist.UserId.CompareTo(oSourceNodeInfo.UserId) == 0)
										return;
								}
							}

							TreeNode oMonitoringGroupNode = m_oIntraListManager.GetMonitoringGroupNode(oTargetNodeInfo.GroupId);
							NodeInfo oUserNodeInfo = m_oIntraListManager.GetUserInfo(oSourceNodeInfo.UserId);
							UserInfo oSrcUserInfo		= oUserNodeInfo as UserInfo;
							UserInfo oDestUserInfo		= new UserInfo(oSrcUserInfo.UserId, oSrcUserInfo.Name, oTargetNodeInfo.GroupId);
							m_oIntraListManager.AddMonitoringItem(oDestUserInfo, m_ImgListStatus, m_ImgListCallType, m_ImgListPhoneType, m_ImgListMonitoringStatusFocused, m_ImgListMonitoringStatus);

							m_oIntraListManager.SaveMonitoringInfoToLocal();
							ChangeMonitoringItemLayout(oTargetNodeInfo, m_nCurrentPage);

							string sGroupDisplayName = oTargetNodeInfo.Name;
							ArrayList oUsers = m_oIntraListManager.GetMonitoringGroup(oTargetNodeInfo.GroupId);
							int nSize = 0;
							if (oUsers != null)
								nSize = oUsers.Count;
							sGroupDisplayName = sGroupDisplayName + "(" + nSize.ToString() + ")";

							NodeUpdate(oMonitoringGroupNode, sGroupDisplayName, oMonitoringGroupNode.ImageIndex);
							ChangeGroupButtonName(oTargetNodeInfo, nSize);
						}
					}
				}
				oFrm.Dispose();
			}
		}

		/// <summary>
		/// Works like m_cmiMonitoringUserAdd_Click, but the target is the group selected in the
		/// tree rather than the shown group. A user already in that group also ends the handler.
		/// </summary>
		private void m_cmiMonitoringGroupUserAdd_Click(object sender, EventArgs e)
		{
			if (m_tvGroupList.SelNode != null)
			{
				UserAddToMonitoringGroupFrm oFrm = new UserAddToMonitoringGroupFrm(AddTypes.User, m_oIntraListManager);
				if (oFrm.ShowDialog(this) == DialogResult.OK)
				{
					NodeInfo oTargetNodeInfo = (NodeInfo)m_tvGroupList.SelNode.Tag;
					ArrayList arrSourceNodes = oFrm.SelectedUsersInfo;

					foreach (UserInfo oSourceNodeInfo in arrSourceNodes)
					{
						TreeNode oTargetTreeNode = m_oIntraListManager.GetMonitoringGroupNode(oTargetNodeInfo.GroupId);
						if (oTargetTreeNode == null)
							Logger.Info("UI", "[" + oTargetNodeInfo.GroupId + "]에 해당하는 모니터링 그룹이 존재하지 않습니다.");

						else
						{
							UserInfo oCheckUserExist = null;
							ArrayList arrTargetItems = m_oIntraListManager.GetMonitoringGroup(oTargetNodeInfo.GroupId);
							for(int i=0; i< arrTargetItems.Count; i++)
							{
								oCheckUserExist = ((MonitoringItem)arrTargetItems[i]).UserInfo;
								if (oCheckUserExist != null)
								{
									if (oCheckUserExist.UserId.CompareTo(oSourceNodeInfo.UserId) == 0)
										return;
								}
							}

							TreeNode oMonitoringGroupNode = m_oIntraListManager.GetMonitoringGroupNode(oTargetNodeInfo.GroupId);
							NodeInfo oUserNodeInfo = m_oIntraListManager.GetUserInfo(oSourceNodeInfo.UserId);
							UserInfo oSrcUserInfo		= oUserNodeInfo as UserInfo;
							UserInfo oDestUserInfo		= new UserInfo(oSrcUserInfo.UserId, oSrcUserInfo.Name, oTargetNodeInfo.GroupId);
							m_oIntraListManager.AddMonitoringItem(oDestUserInfo, m_ImgListStatus, m_ImgListCallType, m_ImgListPhoneType, m_ImgListMonitoringStatusFocused, m_ImgListMonitoringStatus);

							m_oIntraListManager.SaveMonitoringInfoToLocal();
							ChangeMonitoringItemLayout(oTargetNodeInfo, m_nCurrentPage);

							string sGroupDisplayName = oTargetNodeInfo.Name;
							ArrayList oUsers = m_oIntraListManager.GetMonitoringGroup(oTargetNodeInfo.GroupId);
							int nSize = 0;
							if (oUsers != null)
								nSize = oUsers.Count;
							sGroupDisplayName = sGroupDisplayName + "(" + nSize.ToString() + ")";

							NodeUpdate(oMonitoringGroupNode, sGroupDisplayName, oMonitoringGroupNode.ImageIndex);
							ChangeGroupButtonName(oTargetNodeInfo, nSize);
						}
					}
				}
				oFrm.Dispose();
			}
		}

		/// <summary>
		/// Moves the selected user nodes to the private group in the sender's tag. A move within
		/// the same group, or to a group that already has the user, is skipped. Otherwise the node
		/// leaves the source tree, the manager's record gets the new PrivateGroupId, a new node is
		/// added to the target and the private address data is saved.
		/// </summary>
		private void PrivateUserMove_Click(object sender, EventArgs e)
		{
			if (m_tvGroupList.SelNodes != null)
			{
				UserInfo oUserInfo			= null;
				
				ArrayList arrSelectedNodes	= new ArrayList(m_tvGroupList.SelNodes.Values);
				foreach (MWTreeNodeWrapper oWrapper in arrSelectedNodes)
				{
					oUserInfo = (UserInfo)oWrapper.Node.Tag;

					NodeInfo oSourceNodeInfo = (NodeInfo)oWrapper.Node.Parent.Tag;
					NodeInfo oTrgetNodeInfo = ((DataMenuItem)sender).Tag as NodeInfo;

					if (oTrgetNodeInfo != null && oSourceNodeInfo.GroupId.CompareTo(oTrgetNodeInfo.GroupId) != 0)
					{
						TreeNode oTargetNode = m_oIntraListManager.GetPrivateGroupNode(oTrgetNodeInfo.GroupId);
						UserInfo oTargeUserInfo			= null;
						bool	 oIsSameUserInTargetNode	= false;

						for (int i = 0; i < oTargetNode.Nodes.Count; i++)
						{
							oTargeUserInfo = oTargetNode.Nodes[i].Tag as UserInfo;
							if (oTargeUserInfo != null)
							{
								if (oTargeUserInfo.UserId.CompareTo(oUserInfo.UserId) == 0)
								{
									oIsSameUserInTargetNode = true;
								}
							}
						}

						if (!oIsSameUserInTargetNode)
						{
							TreeNode oNewNode			= null;
							TreeNode oSourceParentNode	= null;
							TreeNode oSourceNode		= null;
							oSourceParentNode			= m_oIntraListManager.GetPrivateGroupNode(oSourceNodeInfo.GroupId);
							oSourceNode					= m_oIntraListManager.DeletePrivateUserNode(oUserInfo.UserId, oSourceNodeInfo.GroupId);
							DeleteTreeNodeEx((MWTreeView)oSourceParentNode.TreeView, oSourceNode);

							oUserInfo					= (UserInfo)oSourceNode.Tag;
							oUserInfo					= m_oIntraListManager.GetUserInfo(oUserInfo.UserId);
							oUserInfo.PrivateGroupId	= oTrgetNodeInfo.GroupId;
							oNewNode					= m_oIntraListManager.AddPrivateNode(oUserInfo);
							AddTreeNode(oTargetNode.Nodes, oNewNode);
							m_oIntraListManager.SaveIntraPrivateAddressToLocal();
							m_tvGroupList.ClearSelNodes();
						}
					}
				}
			}
		}

		private void m_cmiMonitoringUserProfile_Click(object sender, EventArgs e)
		{
			if (m_oSelectedMonitoringItem != null)
			{
				UserInfo oUserInfo = m_oSelectedMonitoringItem.UserInfo;
		
				UserProfileFrm oFrm = new UserProfileFrm(oUserInfo.UserId, oUserInfo.GroupId, false);
				
				oFrm.ShowDialog(this);
			}
		}

		/// <summary>
		/// The access code is needed only when there is a number to call. When it is empty, the
		/// configuration dialog opens instead; Yes there exits the application.
		/// </summary>
		private void m_cmiMonitoringUserConference_Click(object sender, EventArgs e)
		{
			if (m_oSelectedMonitoringItem != null)
			{
				ArrayList arrNumbers		= new ArrayList();
				UserInfo oUserInfo			= m_oSelectedMonitoringItem.UserInfo;
				
				string sPhoneNumber = string.Empty;

				if (oUserInfo != null && oUserInfo.AddressList.Count > 0)
				{
					AddressInfo oAddressInfo = ((AddressInfo)oUserInfo.AddressList[0]);
					sPhoneNumber = oAddressInfo.Address;

					// The tile's user contributes only their first address. The operator's own
					// default number is left out.
					if (sPhoneNumber.CompareTo(m_oAttendantConsoleInfoManager.DefaultPhoneNumber) != 0)
					{
						arrNumbers.Add(sPhoneNumber);
					}
				}

				// No usable number, for example when the tile's only address is the operator's
				// own, ends with a warning and no call.
				if (arrNumbers.Count > 0)
				{
					if (m_oAttendantConsoleInfoManager.ConferenceAccessCode.Length > 0)
					{
						// The access code always goes first. Code "8" with a user at 201 sends
						// ["8","201"].
						arrNumbers.Insert(0, m_oAttendantConsoleInfoManager.ConferenceAccessCode);
						SSCPCMProvider.SeldalioReqConferenceStart(m_oAttendantConsoleInfoManager.DefaultTerminalId, m_oAttendantConsoleInfoManager.UserId, m_oAttendantConsoleInfoManager.DefaultPhoneNumber, arrNumbers, 0);
					}
					else
					{
						MessageBox.Show("Conference access code is not configured. Please configure the conference access code.",
							"Conference Access Code", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						FormConfiguration oFrm = new FormConfiguration(m_oAttendantConsoleInfoManager);
						oFrm.SelectTab(ConfigTabTypes.Call);
						DialogResult oResult = oFrm.ShowDialog(this);
						if (oResult == DialogResult.Yes)
						{
							Application.Exit();
							return;
						}						
					}
				}
				else
					MessageBox.Show(this, "selected participants don't have phone address", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Needs a selected tree node with at least two children. The first address of each user
		/// child is used, without leaving out the operator's own number. The access code is put
		/// first, as in the single-user conference.
		/// </summary>
		private void m_cmiMonitoringConferenceWithGroup_Click(object sender, EventArgs e)
		{
			if (m_tvGroupList.SelNode != null && m_tvGroupList.SelNode.Nodes.Count > 1)
			{
				ArrayList arrNumbers = new ArrayList();
				UserInfo oUserInfo = null;
				
				TreeNodeCollection oSelectedNodes = m_tvGroupList.SelNode.Nodes;
				foreach (TreeNode oNode in oSelectedNodes)
				{
					oUserInfo = oNode.Tag as UserInfo;
					if (oUserInfo != null && oUserInfo.AddressList.Count > 0)
					{
						AddressInfo oAddressInfo = ((AddressInfo)oUserInfo.AddressList[0]);
						arrNumbers.Add(oAddressInfo.Address);
					}
				}

				if (arrNumbers.Count > 0)
				{
					if (m_oAttendantConsoleInfoManager.ConferenceAccessCode.Length > 0)
					{
						arrNumbers.Insert(0, m_oAttendantConsoleInfoManager.ConferenceAccessCode);
						SSCPCMProvider.SeldalioReqConferenceStart(m_oAttendantConsoleInfoManager.DefaultTerminalId, m_oAttendantConsoleInfoManager.UserId, m_oAttendantConsoleInfoManager.DefaultPhoneNumber, arrNumbers, 0);
					}
					else
					{
						MessageBox.Show("Conference access code is not configured. Please configure the conference access code.",
							"Conference Access Code", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						FormConfiguration oFrm = new FormConfiguration(m_oAttendantConsoleInfoManager);
						oFrm.SelectTab(ConfigTabTypes.Call);
						DialogResult oResult = oFrm.ShowDialog(this);
						if (oResult == DialogResult.Yes)
						{
							Application.Exit();
							return;
						}						
					}
				}
				else
					MessageBox.Show(this, "selected participants don't have phone address", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		#endregion Intra Model

		#region DragDrop
		/// <summary>
		/// Selects the dragged node when it is not yet selected. A group anywhere in the selection
		/// cancels the drag. Each user becomes a NodeDragDropData holding its parent group id, and
		/// the list starts a Copy drag.
		/// </summary>
		private void m_tvGroupList_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			TreeNode oTreeNode = e.Item as TreeNode;
			if (oTreeNode != null && !oTreeNode.IsSelected)
			{
				m_tvGroupList.SelectNode(oTreeNode, true);
			}

			if (m_tvGroupList.SelNodes != null)
			{
				ArrayList arrDragNodes = new ArrayList();
				ArrayList arrSelectedNodes = new ArrayList(m_tvGroupList.SelNodes.Values);

				NodeInfo oNodeInfo		= null;
				NodeInfo oSourceRootNodeInfo		= null;

				NodeDragDropData oDragDropData = null;
				foreach (MWTreeNodeWrapper oWrapper in arrSelectedNodes)
				{
					oNodeInfo = oWrapper.Node.Tag as NodeInfo;
					if (oNodeInfo.IsGroup)
						return;
					else
					{
						UserInfo oUserInfo = (UserInfo)(oNodeInfo);
						oSourceRootNodeInfo = oWrapper.Node.Parent.Tag as NodeInfo;

						oDragDropData = new NodeDragDropData(oSourceRootNodeInfo.GroupId, oNodeInfo);
						arrDragNodes.Add(oDragDropData);
					}
				}

				if (arrDragNodes.Count > 0)
				{
					this.DoDragDrop(arrDragNodes, DragDropEffects.Copy);
				}
			}
		}

		/// <summary>
		/// Allows a drop only onto a group node that is not the source of any dragged user, so a
		/// drag back onto a user's own group shows no effect.
		/// </summary>
		private void m_tvGroupList_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			m_tvGroupList.Focus();
			Point oPoint = new Point(e.X, e.Y);
			oPoint = m_tvGroupList.PointToClient(oPoint);

			TreeNode oTargetNode = m_tvGroupList.GetNodeAt(oPoint);
			NodeInfo oTargetNodeInfo = (oTargetNode != null) ? oTargetNode.Tag as NodeInfo : null;

			if (oTargetNode != null && oTargetNodeInfo != null && oTargetNodeInfo.IsGroup)
			{
				bool oIsSameGroup = false;
				ArrayList arrTreeNodes = (ArrayList)e.Data.GetData(typeof(ArrayList));
				foreach (NodeDragDropData oNode in arrTreeNodes)
				{
					if (oNode.SourceGroupId.CompareTo(oTargetNodeInfo.GroupId) == 0)
					{
						oIsSameGroup = true;
						break;
					}
				}

				if (!oIsSameGroup)
				{
					e.Effect = DragDropEffects.Copy;
				}
				else
				{
					e.Effect = DragDropEffects.None;
				}
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Moves each dragged user to the target group: the node leaves its source tree, the
		/// manager's record gets the target PrivateGroupId, a new node is added and the private
		/// data is saved. The tree selection is then cleared.
		/// </summary>
		private void m_tvGroupList_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				m_tvGroupList.Focus();
				Point oPoint = new Point(e.X, e.Y);
				oPoint = m_tvGroupList.PointToClient(oPoint);

				TreeNode oTargetNode = m_tvGroupList.GetNodeAt(oPoint);
				if (oTargetNode != null)
				{
					NodeInfo oTargetNodeInfo = oTargetNode.Tag as NodeInfo;
					ArrayList arrDragNodes = (ArrayList)e.Data.GetData(typeof(ArrayList));

					NodeInfo oSourceNodeInfo		= null;
					UserInfo oSourceUserInfo		= null;

					TreeNode oTargetParentNode		= null;
					TreeNode oTargetNewNode			= null;
					TreeNode oSourceParentNode		= null;
					TreeNode oMovedUserNode			= null;
					UserInfo oMovedUserInfo			= null;

					foreach (NodeDragDropData oNode in arrDragNodes)
					{
						oSourceNodeInfo = oNode.SourceNodeInfo;
						if (!oSourceNodeInfo.IsGroup)
						{
							oSourceUserInfo				= oSourceNodeInfo as UserInfo;

							oTargetParentNode			= m_oIntraListManager.GetPrivateGroupNode(oTargetNodeInfo.GroupId);

							oSourceParentNode			= m_oIntraListManager.GetPrivateGroupNode(oNode.SourceGroupId);
							oMovedUserNode				= m_oIntraListManager.DeletePrivateUserNode(oSourceUserInfo.UserId, oNode.SourceGroupId);
							DeleteTreeNodeEx((MWTreeView)oSourceParentNode.TreeView, oMovedUserNode);

							oMovedUserInfo				= m_oIntraListManager.GetUserInfo(oSourceUserInfo.UserId);
							oMovedUserInfo.PrivateGroupId = oTargetNodeInfo.GroupId;

							oTargetNewNode				= m_oIntraListManager.AddPrivateNode(oMovedUserInfo);
							AddTreeNode(oTargetParentNode.Nodes, oTargetNewNode);

							m_oIntraListManager.SaveIntraPrivateAddressToLocal();

						}
					}
					// 선택된 TreeNode를 비워준다.
					m_tvGroupList.ClearSelNodes();
				}
			}
			catch (System.Exception exp)
			{
			   throw exp;
			}
		}

		/// <summary>
		/// The tree's own edit is always cancelled, and the text is set through NodeUpdate instead,
		/// so the count suffix survives. An unchanged or cancelled label (null) returns early. The
		/// name is cut at the first '(': "Team(3)" becomes "Team", and the label becomes "Team(n)"
		/// with the current count.
		/// </summary>
		private void m_tvGroupList_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			TreeView oTreeView = sender as TreeView;
			if (oTreeView != null)
			{
				e.CancelEdit = true;
				if (e.Node.Text.CompareTo(e.Label) == 0 || e.Label == null)
					return;

				TreeNode oTargetNode = null;
				NodeInfo oNodeInfo = e.Node.Tag as NodeInfo;
				
				if (oTreeView.Equals(m_tvGroupList))
				{
					oTargetNode = m_oIntraListManager.GetMonitoringGroupNode(oNodeInfo.GroupId);

					if (oTargetNode != null)
					{
						NodeInfo oMonitoringGroupNodeInfo = oTargetNode.Tag as NodeInfo;
						string sGruopName	= e.Label;
				
						string[] arrTemp	= sGruopName.Split('(');
						if (arrTemp.Length > 0)
						{
							sGruopName = arrTemp[0];
						}
						oMonitoringGroupNodeInfo.Name = sGruopName;

						ArrayList arrTemps	= m_oIntraListManager.GetMonitoringGroup(oMonitoringGroupNodeInfo.GroupId);
						int nSize			= 0;

						if(null != arrTemps)
						{
							nSize = arrTemps.Count;
						}
						
						sGruopName			= sGruopName + "(" + nSize.ToString() + ")";

						NodeUpdate(oTargetNode, sGruopName, oTargetNode.ImageIndex);
						ChangeGroupButtonName(oNodeInfo, nSize);

						m_oIntraListManager.SaveMonitoringInfoToLocal();
					}

					m_tvGroupList.Sort();
				}
			}
			
			// On the early return LabelEdit stays on until m_tvGroupList_MouseDown turns it off on
			// the next press.
			oTreeView.LabelEdit = false;
		}
		#endregion

		#region MWControl
		/// <summary>
		/// Loads the groups, which also selects the first one, then starts the one-shot repaint
		/// timer that sets the window shape.
		/// </summary>
		private void MonitoringBoardFrm_Load(object sender, EventArgs e)
		{
			LoadMonitoringGroup();
			m_oTimerDraw.Interval = 100;
			m_oTimerDraw.Enabled = true;
		}		

		/// <summary>
		/// Shows the overflow group menu at the press x position, measured against the More button.
		/// </summary>
		private void m_btnMoreGroupButton_MouseDown(object sender, MouseEventArgs e)
		{
			Point oPoint = new Point();
			oPoint.X = e.X;
			oPoint.Y = m_btnMoreGroupButton.Location.Y + 1;

			m_cmsGroup.Show(m_btnMoreGroupButton, oPoint);
		}

		/// <summary>
		/// A right-click on empty space enables only the two new-group items. A right-click on a
		/// group enables every item. Then the selection rules apply: a click on a different kind
		/// than the current selection, group versus user, starts a new selection, and groups are
		/// always single-select while users may be multi-selected.
		/// </summary>
		private void m_tvGroupList_MouseDown(object sender, MouseEventArgs e)
		{
			if (m_tvGroupList.LabelEdit == true)
				m_tvGroupList.LabelEdit = false;

			TreeNode oSelNode = m_tvGroupList.GetNodeAt(e.X, e.Y);
            if (e.Button == MouseButtons.Right)
            {
                // Check to see if a node was selected.
                if (oSelNode == null)
                {
					for (int i = 0; i < m_cmMonitoringUserGroup.MenuItems.Count; i++)
					{
						m_cmMonitoringUserGroup.MenuItems[i].Enabled = false;
					}
					m_cmiUserGroupNew.Enabled					= true;
					m_cmiUserGroupNewFromContact.Enabled		= true;
					m_tvGroupList.ContextMenu					= m_cmMonitoringUserGroup;
					return;
                }
				else
                {
					m_tvGroupList.DeselectNode(m_tvGroupList.SelNode, true);
					m_tvGroupList.SelectNode(oSelNode, true);

					NodeInfo oNodeInfo = (NodeInfo)oSelNode.Tag;
					if (oNodeInfo.IsGroup)
					{
						for (int i = 0; i < m_cmMonitoringUserGroup.MenuItems.Count; i++)
						{
							m_cmMonitoringUserGroup.MenuItems[i].Enabled = true;
						}
						m_tvGroupList.ContextMenu = m_cmMonitoringUserGroup;
					}
				}
			}
			if (m_tvGroupList.SelNode != null && oSelNode != null)
			{
				NodeInfo oSelectedNode = (NodeInfo)m_tvGroupList.SelNode.Tag;
				NodeInfo oPossibleNode = (NodeInfo)oSelNode.Tag;
				
				if (oSelectedNode.IsGroup != oPossibleNode.IsGroup)
				{	// group과 User가 구분되어 있을 때
					m_tvGroupList.ClearSelNodes();
					m_tvGroupList.SelectNode(oSelNode, true);
				}
				else
				{	// 다중 선택 허용할 때
					if (oPossibleNode.IsGroup)
					{	// Group은 단일 선택
						m_tvGroupList.ClearSelNodes();
						m_tvGroupList.SelectNode(oSelNode, true);
					}
				}
			}
		}

		/// <summary>
		/// Shows page 1 of the selected group and marks the bar button whose tag is that same
		/// NodeInfo object; the others go back to normal.
		/// </summary>
		private void m_tvGroupList_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			MWTreeView oTreeView = sender as MWTreeView;
			NodeInfo oNodeInfo = oTreeView.SelectedNode.Tag as NodeInfo;
			if (oNodeInfo != null)
			{
				m_oSelectedGroupNodeInfo = oNodeInfo;
				ChangeMonitoringItemLayout(oNodeInfo, 1);
				m_lbSelectGroup.Text = "( " + oNodeInfo.Name + " )";

				Button oButton = null;
				for (int i=0; i<m_pnlGroupButton.Controls.Count; i++)
				{
					oButton = ((Button)m_pnlGroupButton.Controls[i]);
					if ((NodeInfo)oButton.Tag == oNodeInfo)
						oButton.BackgroundImage = m_bmpGroupButton_down;
					else
						oButton.BackgroundImage = m_bmpGroupButton_normal;
				}
			}
		}

		/// <summary>
		/// Keeps the current page when the panel size changes. The page count can change, and
		/// ChangeMonitoringItemLayout sets it again.
		/// </summary>
		private void m_pnlMonitoringUser_SizeChanged(object sender, EventArgs e)
		{
			if (m_oSelectedGroupNodeInfo != null)
				ChangeMonitoringItemLayout(m_oSelectedGroupNodeInfo, m_nCurrentPage);
		}

		/// <summary>
		/// A wider or narrower bar changes how many groups get buttons and how many go into the
		/// overflow menu.
		/// </summary>
		private void m_pnlGroupButton_SizeChanged(object sender, EventArgs e)
		{
			ChangeGroupButtonLayout();
		}

		private void m_btnMinimum_Click(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
			Logger.Info("UI", "==== Form State -> Minimized");
		}

		private void m_btnMaximum_Click(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Maximized;
			Logger.Info("UI", "==== Form State -> Maximized");
		}

		/// <summary>
		/// OnClosing cancels this close unless the session is ending, so the form is only hidden.
		/// </summary>
		private void m_btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
			Logger.Info("UI", "==== Form State -> Close");
		}

		/// <summary>
		/// Turns itself off first so the repaint happens only once.
		/// </summary>
		private void m_oTimerDraw_Tick(object sender, EventArgs e)
		{
			m_oTimerDraw.Enabled = false;
			this.Invalidate();
		}

		/// <summary>
		/// Shows or hides the group tree panel; the tile panel is docked with it and takes the
		/// freed space.
		/// </summary>
		private void m_btnViewGroup_Click(object sender, EventArgs e)
		{
			if (m_pnlMonitoringGroup.Visible)
			{
				m_pnlMonitoringGroup.Visible = false;
			}
			else
			{
				m_pnlMonitoringGroup.Visible = true;
			}
		}

		/// <summary>
		/// Hiding records m_pnlTop's height and shrinks it by the bar height, for example 80 with a
		/// 30 pixel bar gives 50. Showing the bar restores the recorded 80.
		/// </summary>
		private void m_btnHideGroupButtonBar_Click(object sender, EventArgs e)
		{
			if (m_pnlTopBottomTop.Visible)
			{
				m_pnlTopBottomTop.Visible = false;
				m_nMonitoringGroupPanelHeight = m_pnlTop.Size.Height;
				Size oSize = new Size(m_pnlTop.Size.Width, m_pnlTop.Size.Height - m_pnlTopBottomTop.Size.Height);
				m_pnlTop.Size = oSize;
			}
			else
			{
				m_pnlTopBottomTop.Visible = true;
				Size oSize = new Size(m_pnlTop.Size.Width, m_nMonitoringGroupPanelHeight);
				m_pnlTop.Size = oSize;
			}
		}
		#endregion

		private void MonitoringBoardFrm_Move(object sender, EventArgs e)
		{
		}

		private void MonitoringBoardFrm_SizeChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// m_bIsFullScreen follows the state it switches to, so move and resize are disabled while
		/// maximized. Invalidate makes OnPaint set the rounded region for the new size.
		/// </summary>
		private void m_btnMaximize_Click(object sender, EventArgs e)
		{
			if (WindowState == FormWindowState.Normal)
			{
				m_bIsFullScreen = true;
				WindowState = FormWindowState.Maximized;
				Logger.Info("UI", "[UI] Form State -> Maximized");
			}
			else
			{
				m_bIsFullScreen = false;
				WindowState = FormWindowState.Normal;
				Logger.Info("UI", "[UI] Form State -> Normal");
			}
			this.Invalidate();
		}

		/// <summary>
		/// ChangeMonitoringItemLayout updates m_nCurrentPage, so the check after it sees the page
		/// that was just shown.
		/// </summary>
		private void m_btnPrev_Click(object sender, EventArgs e)
		{
			if (m_nCurrentPage > 1)
			{
				ChangeMonitoringItemLayout(m_oSelectedGroupNodeInfo, (m_nCurrentPage - 1));
				if (m_nCurrentPage == 1)
				{
					m_btnPrev.Enabled = false;
					m_btnNext.Enabled = true;
				}
				else
				{
					m_btnPrev.Enabled = true;
					m_btnNext.Enabled = true;
				}
			}
			else
			{
				m_btnPrev.Enabled = true;
				m_btnNext.Enabled = false;
			}
		}

		/// <summary>
		/// Moves one page forward only while pages remain; the layout call updates m_nCurrentPage
		/// before the button states are set.
		/// </summary>
		private void m_btnNext_Click(object sender, EventArgs e)
		{
			if (m_nTotalPage > m_nCurrentPage)
			{
				ChangeMonitoringItemLayout(m_oSelectedGroupNodeInfo, (m_nCurrentPage + 1));
				if (m_nTotalPage == m_nCurrentPage)
				{
					m_btnPrev.Enabled = true;
					m_btnNext.Enabled = false;
				}
				else
				{
					m_btnPrev.Enabled = true;
					m_btnNext.Enabled = true;
				}
			}
			else
			{
				m_btnPrev.Enabled = true;
				m_btnNext.Enabled = false;
			}
		}
	}
}
