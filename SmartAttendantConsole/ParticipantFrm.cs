/*
 * Shows the parties of one conference in an XPTable grid and lets a chair or operator change them
 * through SSCPCMProvider requests. Every request carries the terminal id as its target. Replies
 * come back through the static SessionCMEventManager.SessionEvent, which SessionEvent filters by
 * that id and hands to one Event_ handler per command. A ParticipantList reply rebuilds all rows.
 * The other replies carry the PartyItem sent with the request, and on success a per-party method
 * patches only that row's cells by fixed column index, re-posting itself through the owner when
 * called off the UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using XPTable.Models;
using XPTable.Renderers;
using XPTable.Editors;
using XPTable.Events;

using System.Collections.Generic;

using SmartAttendantConsole.Data;
using SmartAttendantConsole.CallData;
using SmartAttendantConsole.SELDALIO;

namespace SmartAttendantConsole
{
    /// <summary>
    /// Opened either for a call (first constructor, manager controls possible) or read-only for a
    /// conference id (second constructor, m_bIsViewer true). Each instance subscribes to the static
    /// SessionEvent when constructed and unsubscribes in ParticipantFrm_Closed, so a form has to be
    /// closed, not only hidden, to stop receiving events.
    /// </summary>
    public class ParticipantFrm : Form
    {
        #region Public Delegates
        /// <summary>
        /// Signature used to post LoadParticipantList through Owner.BeginInvoke when the list reply
        /// arrives off the UI thread.
        /// </summary>
        public delegate void m_evtParticipantListLoad();
        /// <summary>
        /// Shared signature for every per-party table update (floor, remove, user class, mute,
        /// position), so each of those methods can re-post itself with BeginInvoke.
        /// </summary>
        public delegate void m_evtChangeUserClass(PartyItem oParty);
        /// <summary>
        /// Lets a result handler post MessageBox arguments to FrmEvt_ShowMessageBox instead of
        /// showing the box from the event thread.
        /// </summary>
        public delegate void m_evtShowMessageBox(string sText, string sCaption, MessageBoxButtons enButton, MessageBoxIcon enIcon);
        /// <summary>
        /// Wraps Close so a failed list reply can close the form through BeginInvoke.
        /// </summary>
        public delegate void m_evtFrmClose();
        #endregion
        #region Private Variables
        /// <summary>
        /// Last list reply, stored by Event_ParticipantList before LoadParticipantList reads it. It
        /// stays null until the first reply, so the rebuild must never run earlier.
        /// </summary>
        private SELDALIOParticipantList m_oSELDALIOParticipantList = null;
        /// <summary>
        /// Popup for picking a user class from column 0; its ItemClick goes to
        /// OnUserClassItemClicked.
        /// </summary>
        private ImageListPopup      m_oImageListUserClassPopup = null;
        /// <summary>
        /// Popup for picking a layout position from column 7; its ItemClick goes to
        /// OnLayoutPositionItemClicked.
        /// </summary>
        private ImageListPopup      m_oImageListLayoutPositionPopup = null;
        /// <summary>
        /// Cursor position within the form at the last mouse press; ParticipantFrm_MouseMove
        /// measures the drag from it.
        /// </summary>
        private Point               m_oPointRect = new Point(0, 0);
        /// <summary>
        /// Sent as the first argument and, cast to uint, as the target of every request.
        /// SessionEvent drops any event whose target differs, so this must match what the provider
        /// echoes back.
        /// </summary>
        private int                 m_nTerminalId = 0;
        /// <summary>
        /// Call the list belongs to in call mode. It stays 0 in viewer mode, yet is still passed on
        /// every change request.
        /// </summary>
        private int                 m_nCallId = 0;
        /// <summary>
        /// Address of this terminal's own party. The row whose Address equals it decides
        /// m_bIsManager, both when loading and when a user class changes.
        /// </summary>
        private string              m_sAddress = "";
        /// <summary>
        /// Conference id, used only by the viewer-mode list request in ParticipantFrm_Load.
        /// </summary>
        private string              m_sConfId = "";
        /// <summary>
        /// True once this terminal's own row shows Chair or either Operator class. While false,
        /// m_oTableParty_CellMouseDown returns early, so no popup opens and the action buttons stay
        /// disabled.
        /// </summary>
        private bool                m_bIsManager = false;
        /// <summary>
        /// True when built with a conference id. It blocks all cell interaction and chooses which
        /// owner type is activated on close.
        /// </summary>
        private bool                m_bIsViewer = false;

        /// <summary>
        /// Header renderer created and assigned to the table in both constructors.
        /// </summary>
        private GradientHeaderRenderer    m_oGradientRenderer;
        #endregion
        #region Controls Variables
        private Button m_btnCancel;
        private Panel m_panelParticipant;
        private Button m_btnRemove;
        private PictureBox m_pbxImage;
        private XPTable.Models.TextColumn m_tcPartyName;
        private XPTable.Models.TextColumn m_tcPartyAddress;
        private XPTable.Models.ImageColumn m_tcMediaType;
        private XPTable.Models.ImageColumn m_tcAudio;
        private XPTable.Models.ImageColumn m_tcVideo;
        private XPTable.Models.ImageColumn m_tcPosition;
        private XPTable.Models.Table m_oTableParty;
        private Button m_btnAudio;
        private Button m_btnVideo;
        private Button m_btnFloor;
        /// <summary>
        /// Six images used by fixed index: 0 and 1 for audio unmuted and muted, 2 and 3 for video
        /// unmuted and muted, 4 for MT_Audio and 5 for any other media type.
        /// </summary>
        private ImageList m_ImgMediaType;
        /// <summary>
        /// Six images. Indexes 0 to 4 are chosen as UserClassType minus one and also fill the user
        /// class popup, and index 5 marks the floor holder in column 1.
        /// </summary>
        private ImageList m_ImgPartyType;
        private XPTable.Models.ImageColumn m_tcUserClassType;
        private XPTable.Models.ImageColumn m_tcFloor;
        /// <summary>
        /// Per-layout position image lists. GetConferenceLayoutImageList picks one by LayoutType
        /// and LayoutPosition indexes into it. Each A list holds one more image than the number in
        /// its name (A4_A holds five), and each S list holds exactly that number (S9 holds nine).
        /// </summary>
        private ImageList m_ImgLayoutA2A;
        private ImageList m_ImgLayoutA2B;
        private ImageList m_ImgLayoutA3A;
        private ImageList m_ImgLayoutA2C;
        private ImageList m_ImgLayoutA3B;
        private ImageList m_ImgLayoutA3C;
        private ImageList m_ImgLayoutA4A;
        private ImageList m_ImgLayoutA4B;
        private ImageList m_ImgLayoutA5A;
        private ImageList m_ImgLayoutA5B;
        private ImageList m_ImgLayoutA6A;
        private ImageList m_ImgLayoutA6B;
        private ImageList m_ImgLayoutA7A;
        private ImageList m_ImgLayoutA8A;
        private ImageList m_ImgLayoutA8B;
        private ImageList m_ImgLayoutA9A;
        private ImageList m_ImgLayoutA9B;
        private ImageList m_ImgLayoutA12A;
        private ImageList m_ImgLayoutA16A;
        private ImageList m_ImgLayoutA20A;
        private ImageList m_ImgLayoutA28A;
        private ImageList m_ImgLayoutA48A;
        private ImageList m_ImgLayoutS4;
        private ImageList m_ImgLayoutS9;
        private ImageList m_ImgLayoutS16;
        private ImageList m_ImgLayoutS25;
        private ImageList m_ImgLayoutS36;
        private ImageList m_ImgLayoutS64;
        /// <summary>
        /// Column order set in InitializeComponent: user class, floor, name, address, media, audio,
        /// video, position, as indexes 0 to 7. Every cell index literal in this class depends on
        /// this order.
        /// </summary>
        private XPTable.Models.ColumnModel m_oColumeModelParty;
        private XPTable.Models.TableModel m_oTableModelParty;
        /// <summary>
        /// One overview image per layout, 28 in all, indexed by GetConferenceLayoutIndex. Column 7
        /// shows it when a party has no position (-1).
        /// </summary>
        private ImageList m_ImgLayout;
        private System.ComponentModel.IContainer components;
        #endregion
        #region Public Variables
        #endregion
        #region Public Methods
        /// <summary>
        /// Call-mode constructor. m_bIsViewer is false, so the Load handler asks for the list by
        /// call id, and cell clicks can open the popups once m_bIsManager turns true. The four
        /// action buttons start disabled and are enabled by the first valid cell click.
        /// </summary>
        public ParticipantFrm(int nTerminalId, string nAddress, int nCallId)
        {
            InitializeComponent();

            m_oGradientRenderer = new GradientHeaderRenderer();
            // Must follow InitializeComponent, which creates m_oTableParty.
            m_oTableParty.HeaderRenderer  = m_oGradientRenderer;


            m_nTerminalId = nTerminalId;
            m_nCallId = nCallId;
            m_sAddress = nAddress;

            m_bIsManager = false;
            m_bIsViewer = false;
            m_btnFloor.Enabled = false;
            m_btnRemove.Enabled = false;
            m_btnAudio.Enabled = false;
            m_btnVideo.Enabled = false;

            // EnableDragDrop and the click handlers are set once here. Colours, tooltips, images
            // and the preselected item are set again each time a popup is shown.
            m_oImageListUserClassPopup = new ImageListPopup();
            m_oImageListUserClassPopup.EnableDragDrop = true;
            m_oImageListUserClassPopup.ItemClick += new ImageListPopupEventHandler(OnUserClassItemClicked);

            m_oImageListLayoutPositionPopup = new ImageListPopup();
            m_oImageListLayoutPositionPopup.EnableDragDrop = true;
            m_oImageListLayoutPositionPopup.ItemClick += new ImageListPopupEventHandler(OnLayoutPositionItemClicked);

            // SessionEvent is static, so from here on the event source holds a reference to this
            // form until ParticipantFrm_Closed removes the handler.
            SessionCMEventManager.SessionEvent += new SessionCMEventManager._sessionEvent(SessionEvent);
        }

        /// <summary>
        /// Viewer-mode constructor. The setup matches the call-mode one, except that m_bIsViewer is
        /// true and m_nCallId stays 0. The list is requested by sConfId, and
        /// m_oTableParty_CellMouseDown returns before enabling anything.
        /// </summary>
        public ParticipantFrm(int nTerminalId, string nAddress, string sConfId)
        {
            InitializeComponent();

            m_oGradientRenderer = new GradientHeaderRenderer();
            m_oTableParty.HeaderRenderer = m_oGradientRenderer;


            m_nTerminalId = nTerminalId;
            m_sConfId = sConfId;
            m_sAddress = nAddress;

            m_bIsManager = false;
            m_bIsViewer = true;
            m_btnFloor.Enabled = false;
            m_btnRemove.Enabled = false;
            m_btnAudio.Enabled = false;
            m_btnVideo.Enabled = false;

            m_oImageListUserClassPopup = new ImageListPopup();
            m_oImageListUserClassPopup.EnableDragDrop = true;
            m_oImageListUserClassPopup.ItemClick += new ImageListPopupEventHandler(OnUserClassItemClicked);

            m_oImageListLayoutPositionPopup = new ImageListPopup();
            m_oImageListLayoutPositionPopup.EnableDragDrop = true;
            m_oImageListLayoutPositionPopup.ItemClick += new ImageListPopupEventHandler(OnLayoutPositionItemClicked);

            // Same subscription as in call mode; the Closed handler removes it in both modes.
            SessionCMEventManager.SessionEvent += new SessionCMEventManager._sessionEvent(SessionEvent);
        }
        #endregion
        #region Overrides
        /// <summary>
        /// Disposes the designer container, which owns every ImageList created with
        /// this.components. The two popups are not added to that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// Designer layout: an 842 by 352 fixed tool window with a 160-pixel picture strip docked
        /// left, the party table to its right and five buttons along the bottom. It loads every
        /// image list from the form's resources and wires Load, Closed, MouseDown, MouseMove,
        /// CellMouseDown and the button clicks. Changing the column order here shifts the indexes
        /// used throughout the rest of the class.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParticipantFrm));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            this.m_ImgPartyType = new System.Windows.Forms.ImageList(this.components);
            this.m_panelParticipant = new System.Windows.Forms.Panel();
            this.m_btnFloor = new System.Windows.Forms.Button();
            this.m_btnVideo = new System.Windows.Forms.Button();
            this.m_btnAudio = new System.Windows.Forms.Button();
            this.m_oTableParty = new XPTable.Models.Table();
            this.m_oColumeModelParty = new XPTable.Models.ColumnModel();
            this.m_tcUserClassType = new XPTable.Models.ImageColumn();
            this.m_tcFloor = new XPTable.Models.ImageColumn();
            this.m_tcPartyName = new XPTable.Models.TextColumn();
            this.m_tcPartyAddress = new XPTable.Models.TextColumn();
            this.m_tcMediaType = new XPTable.Models.ImageColumn();
            this.m_tcAudio = new XPTable.Models.ImageColumn();
            this.m_tcVideo = new XPTable.Models.ImageColumn();
            this.m_tcPosition = new XPTable.Models.ImageColumn();
            this.m_oTableModelParty = new XPTable.Models.TableModel();
            this.m_pbxImage = new System.Windows.Forms.PictureBox();
            this.m_btnRemove = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_ImgMediaType = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutA2A = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutA2B = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutA3A = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutA2C = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutA3B = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutA3C = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutA4A = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutA4B = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutA5A = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutA5B = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutA6A = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutA6B = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutA7A = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutA8A = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutA8B = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutA9A = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutA9B = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutA12A = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutA16A = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutA20A = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutA28A = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutA48A = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutS4 = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutS9 = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutS16 = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutS25 = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutS36 = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayoutS64 = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayout = new System.Windows.Forms.ImageList(this.components);
            this.m_panelParticipant.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oTableParty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbxImage)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ImgPartyType
            // 
            this.m_ImgPartyType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgPartyType.ImageStream")));
            this.m_ImgPartyType.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgPartyType.Images.SetKeyName(0, "");
            this.m_ImgPartyType.Images.SetKeyName(1, "");
            this.m_ImgPartyType.Images.SetKeyName(2, "");
            this.m_ImgPartyType.Images.SetKeyName(3, "");
            this.m_ImgPartyType.Images.SetKeyName(4, "");
            this.m_ImgPartyType.Images.SetKeyName(5, "");
            // 
            // m_panelParticipant
            // 
            this.m_panelParticipant.Controls.Add(this.m_btnFloor);
            this.m_panelParticipant.Controls.Add(this.m_btnVideo);
            this.m_panelParticipant.Controls.Add(this.m_btnAudio);
            this.m_panelParticipant.Controls.Add(this.m_oTableParty);
            this.m_panelParticipant.Controls.Add(this.m_pbxImage);
            this.m_panelParticipant.Controls.Add(this.m_btnRemove);
            this.m_panelParticipant.Controls.Add(this.m_btnCancel);
            this.m_panelParticipant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelParticipant.Location = new System.Drawing.Point(0, 0);
            this.m_panelParticipant.Name = "m_panelParticipant";
            this.m_panelParticipant.Size = new System.Drawing.Size(842, 352);
            this.m_panelParticipant.TabIndex = 3;
            // 
            // m_btnFloor
            // 
            this.m_btnFloor.Enabled = false;
            this.m_btnFloor.Location = new System.Drawing.Point(168, 320);
            this.m_btnFloor.Name = "m_btnFloor";
            this.m_btnFloor.Size = new System.Drawing.Size(96, 23);
            this.m_btnFloor.TabIndex = 8;
            this.m_btnFloor.Text = "Assign Floor";
            this.m_btnFloor.Click += new System.EventHandler(this.m_btnFloor_Click);
            // 
            // m_btnVideo
            // 
            this.m_btnVideo.Enabled = false;
            this.m_btnVideo.Location = new System.Drawing.Point(463, 320);
            this.m_btnVideo.Name = "m_btnVideo";
            this.m_btnVideo.Size = new System.Drawing.Size(96, 23);
            this.m_btnVideo.TabIndex = 7;
            this.m_btnVideo.Text = "Privacy";
            this.m_btnVideo.Click += new System.EventHandler(this.m_btnVideo_Click);
            // 
            // m_btnAudio
            // 
            this.m_btnAudio.Enabled = false;
            this.m_btnAudio.Location = new System.Drawing.Point(364, 320);
            this.m_btnAudio.Name = "m_btnAudio";
            this.m_btnAudio.Size = new System.Drawing.Size(96, 23);
            this.m_btnAudio.TabIndex = 6;
            this.m_btnAudio.Text = "Audio";
            this.m_btnAudio.Click += new System.EventHandler(this.m_btnAudio_Click);
            // 
            // m_oTableParty
            // 
            this.m_oTableParty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_oTableParty.BorderColor = System.Drawing.Color.Black;
            this.m_oTableParty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_oTableParty.ColumnModel = this.m_oColumeModelParty;
            this.m_oTableParty.ColumnResizing = false;
            this.m_oTableParty.CustomEditKey = System.Windows.Forms.Keys.F12;
            this.m_oTableParty.DataMember = null;
            this.m_oTableParty.DataSourceColumnBinder = dataSourceColumnBinder1;
            this.m_oTableParty.EditStartAction = XPTable.Editors.EditStartAction.None;
            this.m_oTableParty.FullRowSelect = true;
            this.m_oTableParty.GridLines = XPTable.Models.GridLines.Both;
            this.m_oTableParty.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.m_oTableParty.Location = new System.Drawing.Point(160, 0);
            this.m_oTableParty.Name = "m_oTableParty";
            this.m_oTableParty.SelectionBackColor = System.Drawing.Color.Lavender;
            this.m_oTableParty.SelectionForeColor = System.Drawing.Color.Black;
            this.m_oTableParty.SelectionStyle = XPTable.Models.SelectionStyle.Grid;
            this.m_oTableParty.Size = new System.Drawing.Size(688, 304);
            this.m_oTableParty.TabIndex = 5;
            this.m_oTableParty.TableModel = this.m_oTableModelParty;
            this.m_oTableParty.Text = "table1";
            this.m_oTableParty.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.m_oTableParty.CellMouseDown += new XPTable.Events.CellMouseEventHandler(this.m_oTableParty_CellMouseDown);
            // 
            // m_oColumeModelParty
            // 
            this.m_oColumeModelParty.Columns.AddRange(new XPTable.Models.Column[] {
            this.m_tcUserClassType,
            this.m_tcFloor,
            this.m_tcPartyName,
            this.m_tcPartyAddress,
            this.m_tcMediaType,
            this.m_tcAudio,
            this.m_tcVideo,
            this.m_tcPosition});
            // 
            // m_tcUserClassType
            // 
            this.m_tcUserClassType.Text = "사용자 종류";
            this.m_tcUserClassType.Width = 150;
            // 
            // m_tcFloor
            // 
            this.m_tcFloor.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.m_tcFloor.Text = "발언권";
            this.m_tcFloor.Width = 50;
            // 
            // m_tcPartyName
            // 
            this.m_tcPartyName.Text = "이름";
            this.m_tcPartyName.ToolTipText = "";
            this.m_tcPartyName.Width = 130;
            // 
            // m_tcPartyAddress
            // 
            this.m_tcPartyAddress.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.m_tcPartyAddress.Text = "전화번호";
            this.m_tcPartyAddress.Width = 100;
            // 
            // m_tcMediaType
            // 
            this.m_tcMediaType.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.m_tcMediaType.Text = "미디어";
            this.m_tcMediaType.Width = 50;
            // 
            // m_tcAudio
            // 
            this.m_tcAudio.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.m_tcAudio.Text = "음성";
            this.m_tcAudio.Width = 50;
            // 
            // m_tcVideo
            // 
            this.m_tcVideo.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.m_tcVideo.Text = "영상";
            this.m_tcVideo.Width = 50;
            // 
            // m_tcPosition
            // 
            this.m_tcPosition.Alignment = XPTable.Models.ColumnAlignment.Center;
            this.m_tcPosition.Text = "위치";
            this.m_tcPosition.Width = 100;
            // 
            // m_oTableModelParty
            // 
            this.m_oTableModelParty.RowHeight = 32;
            // 
            // m_pbxImage
            // 
            this.m_pbxImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pbxImage.BackgroundImage")));
            this.m_pbxImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pbxImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pbxImage.Location = new System.Drawing.Point(0, 0);
            this.m_pbxImage.Name = "m_pbxImage";
            this.m_pbxImage.Size = new System.Drawing.Size(160, 352);
            this.m_pbxImage.TabIndex = 4;
            this.m_pbxImage.TabStop = false;
            // 
            // m_btnRemove
            // 
            this.m_btnRemove.Enabled = false;
            this.m_btnRemove.Location = new System.Drawing.Point(267, 320);
            this.m_btnRemove.Name = "m_btnRemove";
            this.m_btnRemove.Size = new System.Drawing.Size(94, 23);
            this.m_btnRemove.TabIndex = 3;
            this.m_btnRemove.Text = "Remove";
            this.m_btnRemove.Click += new System.EventHandler(this.m_btnRemove_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Location = new System.Drawing.Point(562, 320);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(96, 23);
            this.m_btnCancel.TabIndex = 1;
            this.m_btnCancel.Text = "Close";
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_ImgMediaType
            // 
            this.m_ImgMediaType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgMediaType.ImageStream")));
            this.m_ImgMediaType.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgMediaType.Images.SetKeyName(0, "");
            this.m_ImgMediaType.Images.SetKeyName(1, "");
            this.m_ImgMediaType.Images.SetKeyName(2, "");
            this.m_ImgMediaType.Images.SetKeyName(3, "");
            this.m_ImgMediaType.Images.SetKeyName(4, "");
            this.m_ImgMediaType.Images.SetKeyName(5, "");
            // 
            // m_ImgLayoutA2A
            // 
            this.m_ImgLayoutA2A.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutA2A.ImageStream")));
            this.m_ImgLayoutA2A.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutA2A.Images.SetKeyName(0, "");
            this.m_ImgLayoutA2A.Images.SetKeyName(1, "");
            this.m_ImgLayoutA2A.Images.SetKeyName(2, "");
            // 
            // m_ImgLayoutA2B
            // 
            this.m_ImgLayoutA2B.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutA2B.ImageStream")));
            this.m_ImgLayoutA2B.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutA2B.Images.SetKeyName(0, "");
            this.m_ImgLayoutA2B.Images.SetKeyName(1, "");
            this.m_ImgLayoutA2B.Images.SetKeyName(2, "");
            // 
            // m_ImgLayoutA3A
            // 
            this.m_ImgLayoutA3A.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutA3A.ImageStream")));
            this.m_ImgLayoutA3A.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutA3A.Images.SetKeyName(0, "");
            this.m_ImgLayoutA3A.Images.SetKeyName(1, "");
            this.m_ImgLayoutA3A.Images.SetKeyName(2, "");
            this.m_ImgLayoutA3A.Images.SetKeyName(3, "");
            // 
            // m_ImgLayoutA2C
            // 
            this.m_ImgLayoutA2C.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutA2C.ImageStream")));
            this.m_ImgLayoutA2C.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutA2C.Images.SetKeyName(0, "");
            this.m_ImgLayoutA2C.Images.SetKeyName(1, "");
            this.m_ImgLayoutA2C.Images.SetKeyName(2, "");
            // 
            // m_ImgLayoutA3B
            // 
            this.m_ImgLayoutA3B.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutA3B.ImageStream")));
            this.m_ImgLayoutA3B.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutA3B.Images.SetKeyName(0, "");
            this.m_ImgLayoutA3B.Images.SetKeyName(1, "");
            this.m_ImgLayoutA3B.Images.SetKeyName(2, "");
            this.m_ImgLayoutA3B.Images.SetKeyName(3, "");
            // 
            // m_ImgLayoutA3C
            // 
            this.m_ImgLayoutA3C.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutA3C.ImageStream")));
            this.m_ImgLayoutA3C.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutA3C.Images.SetKeyName(0, "");
            this.m_ImgLayoutA3C.Images.SetKeyName(1, "");
            this.m_ImgLayoutA3C.Images.SetKeyName(2, "");
            this.m_ImgLayoutA3C.Images.SetKeyName(3, "");
            // 
            // m_ImgLayoutA4A
            // 
            this.m_ImgLayoutA4A.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutA4A.ImageStream")));
            this.m_ImgLayoutA4A.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutA4A.Images.SetKeyName(0, "");
            this.m_ImgLayoutA4A.Images.SetKeyName(1, "");
            this.m_ImgLayoutA4A.Images.SetKeyName(2, "");
            this.m_ImgLayoutA4A.Images.SetKeyName(3, "");
            this.m_ImgLayoutA4A.Images.SetKeyName(4, "");
            // 
            // m_ImgLayoutA4B
            // 
            this.m_ImgLayoutA4B.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutA4B.ImageStream")));
            this.m_ImgLayoutA4B.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutA4B.Images.SetKeyName(0, "");
            this.m_ImgLayoutA4B.Images.SetKeyName(1, "");
            this.m_ImgLayoutA4B.Images.SetKeyName(2, "");
            this.m_ImgLayoutA4B.Images.SetKeyName(3, "");
            this.m_ImgLayoutA4B.Images.SetKeyName(4, "");
            // 
            // m_ImgLayoutA5A
            // 
            this.m_ImgLayoutA5A.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutA5A.ImageStream")));
            this.m_ImgLayoutA5A.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutA5A.Images.SetKeyName(0, "");
            this.m_ImgLayoutA5A.Images.SetKeyName(1, "");
            this.m_ImgLayoutA5A.Images.SetKeyName(2, "");
            this.m_ImgLayoutA5A.Images.SetKeyName(3, "");
            this.m_ImgLayoutA5A.Images.SetKeyName(4, "");
            this.m_ImgLayoutA5A.Images.SetKeyName(5, "");
            // 
            // m_ImgLayoutA5B
            // 
            this.m_ImgLayoutA5B.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutA5B.ImageStream")));
            this.m_ImgLayoutA5B.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutA5B.Images.SetKeyName(0, "");
            this.m_ImgLayoutA5B.Images.SetKeyName(1, "");
            this.m_ImgLayoutA5B.Images.SetKeyName(2, "");
            this.m_ImgLayoutA5B.Images.SetKeyName(3, "");
            this.m_ImgLayoutA5B.Images.SetKeyName(4, "");
            this.m_ImgLayoutA5B.Images.SetKeyName(5, "");
            // 
            // m_ImgLayoutA6A
            // 
            this.m_ImgLayoutA6A.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutA6A.ImageStream")));
            this.m_ImgLayoutA6A.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutA6A.Images.SetKeyName(0, "");
            this.m_ImgLayoutA6A.Images.SetKeyName(1, "");
            this.m_ImgLayoutA6A.Images.SetKeyName(2, "");
            this.m_ImgLayoutA6A.Images.SetKeyName(3, "");
            this.m_ImgLayoutA6A.Images.SetKeyName(4, "");
            this.m_ImgLayoutA6A.Images.SetKeyName(5, "");
            this.m_ImgLayoutA6A.Images.SetKeyName(6, "");
            // 
            // m_ImgLayoutA6B
            // 
            this.m_ImgLayoutA6B.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutA6B.ImageStream")));
            this.m_ImgLayoutA6B.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutA6B.Images.SetKeyName(0, "");
            this.m_ImgLayoutA6B.Images.SetKeyName(1, "");
            this.m_ImgLayoutA6B.Images.SetKeyName(2, "");
            this.m_ImgLayoutA6B.Images.SetKeyName(3, "");
            this.m_ImgLayoutA6B.Images.SetKeyName(4, "");
            this.m_ImgLayoutA6B.Images.SetKeyName(5, "");
            this.m_ImgLayoutA6B.Images.SetKeyName(6, "");
            // 
            // m_ImgLayoutA7A
            // 
            this.m_ImgLayoutA7A.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutA7A.ImageStream")));
            this.m_ImgLayoutA7A.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutA7A.Images.SetKeyName(0, "");
            this.m_ImgLayoutA7A.Images.SetKeyName(1, "");
            this.m_ImgLayoutA7A.Images.SetKeyName(2, "");
            this.m_ImgLayoutA7A.Images.SetKeyName(3, "");
            this.m_ImgLayoutA7A.Images.SetKeyName(4, "");
            this.m_ImgLayoutA7A.Images.SetKeyName(5, "");
            this.m_ImgLayoutA7A.Images.SetKeyName(6, "");
            this.m_ImgLayoutA7A.Images.SetKeyName(7, "");
            // 
            // m_ImgLayoutA8A
            // 
            this.m_ImgLayoutA8A.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutA8A.ImageStream")));
            this.m_ImgLayoutA8A.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutA8A.Images.SetKeyName(0, "");
            this.m_ImgLayoutA8A.Images.SetKeyName(1, "");
            this.m_ImgLayoutA8A.Images.SetKeyName(2, "");
            this.m_ImgLayoutA8A.Images.SetKeyName(3, "");
            this.m_ImgLayoutA8A.Images.SetKeyName(4, "");
            this.m_ImgLayoutA8A.Images.SetKeyName(5, "");
            this.m_ImgLayoutA8A.Images.SetKeyName(6, "");
            this.m_ImgLayoutA8A.Images.SetKeyName(7, "");
            this.m_ImgLayoutA8A.Images.SetKeyName(8, "");
            // 
            // m_ImgLayoutA8B
            // 
            this.m_ImgLayoutA8B.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutA8B.ImageStream")));
            this.m_ImgLayoutA8B.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutA8B.Images.SetKeyName(0, "");
            this.m_ImgLayoutA8B.Images.SetKeyName(1, "");
            this.m_ImgLayoutA8B.Images.SetKeyName(2, "");
            this.m_ImgLayoutA8B.Images.SetKeyName(3, "");
            this.m_ImgLayoutA8B.Images.SetKeyName(4, "");
            this.m_ImgLayoutA8B.Images.SetKeyName(5, "");
            this.m_ImgLayoutA8B.Images.SetKeyName(6, "");
            this.m_ImgLayoutA8B.Images.SetKeyName(7, "");
            this.m_ImgLayoutA8B.Images.SetKeyName(8, "");
            // 
            // m_ImgLayoutA9A
            // 
            this.m_ImgLayoutA9A.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutA9A.ImageStream")));
            this.m_ImgLayoutA9A.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutA9A.Images.SetKeyName(0, "");
            this.m_ImgLayoutA9A.Images.SetKeyName(1, "");
            this.m_ImgLayoutA9A.Images.SetKeyName(2, "");
            this.m_ImgLayoutA9A.Images.SetKeyName(3, "");
            this.m_ImgLayoutA9A.Images.SetKeyName(4, "");
            this.m_ImgLayoutA9A.Images.SetKeyName(5, "");
            this.m_ImgLayoutA9A.Images.SetKeyName(6, "");
            this.m_ImgLayoutA9A.Images.SetKeyName(7, "");
            this.m_ImgLayoutA9A.Images.SetKeyName(8, "");
            this.m_ImgLayoutA9A.Images.SetKeyName(9, "");
            // 
            // m_ImgLayoutA9B
            // 
            this.m_ImgLayoutA9B.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutA9B.ImageStream")));
            this.m_ImgLayoutA9B.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutA9B.Images.SetKeyName(0, "");
            this.m_ImgLayoutA9B.Images.SetKeyName(1, "");
            this.m_ImgLayoutA9B.Images.SetKeyName(2, "");
            this.m_ImgLayoutA9B.Images.SetKeyName(3, "");
            this.m_ImgLayoutA9B.Images.SetKeyName(4, "");
            this.m_ImgLayoutA9B.Images.SetKeyName(5, "");
            this.m_ImgLayoutA9B.Images.SetKeyName(6, "");
            this.m_ImgLayoutA9B.Images.SetKeyName(7, "");
            this.m_ImgLayoutA9B.Images.SetKeyName(8, "");
            this.m_ImgLayoutA9B.Images.SetKeyName(9, "");
            // 
            // m_ImgLayoutA12A
            // 
            this.m_ImgLayoutA12A.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutA12A.ImageStream")));
            this.m_ImgLayoutA12A.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutA12A.Images.SetKeyName(0, "");
            this.m_ImgLayoutA12A.Images.SetKeyName(1, "");
            this.m_ImgLayoutA12A.Images.SetKeyName(2, "");
            this.m_ImgLayoutA12A.Images.SetKeyName(3, "");
            this.m_ImgLayoutA12A.Images.SetKeyName(4, "");
            this.m_ImgLayoutA12A.Images.SetKeyName(5, "");
            this.m_ImgLayoutA12A.Images.SetKeyName(6, "");
            this.m_ImgLayoutA12A.Images.SetKeyName(7, "");
            this.m_ImgLayoutA12A.Images.SetKeyName(8, "");
            this.m_ImgLayoutA12A.Images.SetKeyName(9, "");
            this.m_ImgLayoutA12A.Images.SetKeyName(10, "");
            this.m_ImgLayoutA12A.Images.SetKeyName(11, "");
            this.m_ImgLayoutA12A.Images.SetKeyName(12, "");
            // 
            // m_ImgLayoutA16A
            // 
            this.m_ImgLayoutA16A.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutA16A.ImageStream")));
            this.m_ImgLayoutA16A.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutA16A.Images.SetKeyName(0, "");
            this.m_ImgLayoutA16A.Images.SetKeyName(1, "");
            this.m_ImgLayoutA16A.Images.SetKeyName(2, "");
            this.m_ImgLayoutA16A.Images.SetKeyName(3, "");
            this.m_ImgLayoutA16A.Images.SetKeyName(4, "");
            this.m_ImgLayoutA16A.Images.SetKeyName(5, "");
            this.m_ImgLayoutA16A.Images.SetKeyName(6, "");
            this.m_ImgLayoutA16A.Images.SetKeyName(7, "");
            this.m_ImgLayoutA16A.Images.SetKeyName(8, "");
            this.m_ImgLayoutA16A.Images.SetKeyName(9, "");
            this.m_ImgLayoutA16A.Images.SetKeyName(10, "");
            this.m_ImgLayoutA16A.Images.SetKeyName(11, "");
            this.m_ImgLayoutA16A.Images.SetKeyName(12, "");
            this.m_ImgLayoutA16A.Images.SetKeyName(13, "");
            this.m_ImgLayoutA16A.Images.SetKeyName(14, "");
            this.m_ImgLayoutA16A.Images.SetKeyName(15, "");
            this.m_ImgLayoutA16A.Images.SetKeyName(16, "");
            // 
            // m_ImgLayoutA20A
            // 
            this.m_ImgLayoutA20A.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutA20A.ImageStream")));
            this.m_ImgLayoutA20A.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutA20A.Images.SetKeyName(0, "");
            this.m_ImgLayoutA20A.Images.SetKeyName(1, "");
            this.m_ImgLayoutA20A.Images.SetKeyName(2, "");
            this.m_ImgLayoutA20A.Images.SetKeyName(3, "");
            this.m_ImgLayoutA20A.Images.SetKeyName(4, "");
            this.m_ImgLayoutA20A.Images.SetKeyName(5, "");
            this.m_ImgLayoutA20A.Images.SetKeyName(6, "");
            this.m_ImgLayoutA20A.Images.SetKeyName(7, "");
            this.m_ImgLayoutA20A.Images.SetKeyName(8, "");
            this.m_ImgLayoutA20A.Images.SetKeyName(9, "");
            this.m_ImgLayoutA20A.Images.SetKeyName(10, "");
            this.m_ImgLayoutA20A.Images.SetKeyName(11, "");
            this.m_ImgLayoutA20A.Images.SetKeyName(12, "");
            this.m_ImgLayoutA20A.Images.SetKeyName(13, "");
            this.m_ImgLayoutA20A.Images.SetKeyName(14, "");
            this.m_ImgLayoutA20A.Images.SetKeyName(15, "");
            this.m_ImgLayoutA20A.Images.SetKeyName(16, "");
            this.m_ImgLayoutA20A.Images.SetKeyName(17, "");
            this.m_ImgLayoutA20A.Images.SetKeyName(18, "");
            this.m_ImgLayoutA20A.Images.SetKeyName(19, "");
            this.m_ImgLayoutA20A.Images.SetKeyName(20, "");
            // 
            // m_ImgLayoutA28A
            // 
            this.m_ImgLayoutA28A.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutA28A.ImageStream")));
            this.m_ImgLayoutA28A.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutA28A.Images.SetKeyName(0, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(1, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(2, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(3, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(4, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(5, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(6, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(7, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(8, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(9, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(10, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(11, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(12, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(13, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(14, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(15, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(16, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(17, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(18, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(19, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(20, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(21, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(22, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(23, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(24, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(25, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(26, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(27, "");
            this.m_ImgLayoutA28A.Images.SetKeyName(28, "");
            // 
            // m_ImgLayoutA48A
            // 
            this.m_ImgLayoutA48A.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutA48A.ImageStream")));
            this.m_ImgLayoutA48A.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutA48A.Images.SetKeyName(0, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(1, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(2, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(3, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(4, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(5, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(6, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(7, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(8, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(9, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(10, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(11, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(12, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(13, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(14, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(15, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(16, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(17, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(18, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(19, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(20, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(21, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(22, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(23, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(24, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(25, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(26, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(27, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(28, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(29, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(30, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(31, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(32, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(33, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(34, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(35, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(36, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(37, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(38, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(39, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(40, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(41, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(42, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(43, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(44, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(45, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(46, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(47, "");
            this.m_ImgLayoutA48A.Images.SetKeyName(48, "");
            // 
            // m_ImgLayoutS4
            // 
            this.m_ImgLayoutS4.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutS4.ImageStream")));
            this.m_ImgLayoutS4.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutS4.Images.SetKeyName(0, "");
            this.m_ImgLayoutS4.Images.SetKeyName(1, "");
            this.m_ImgLayoutS4.Images.SetKeyName(2, "");
            this.m_ImgLayoutS4.Images.SetKeyName(3, "");
            // 
            // m_ImgLayoutS9
            // 
            this.m_ImgLayoutS9.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutS9.ImageStream")));
            this.m_ImgLayoutS9.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutS9.Images.SetKeyName(0, "");
            this.m_ImgLayoutS9.Images.SetKeyName(1, "");
            this.m_ImgLayoutS9.Images.SetKeyName(2, "");
            this.m_ImgLayoutS9.Images.SetKeyName(3, "");
            this.m_ImgLayoutS9.Images.SetKeyName(4, "");
            this.m_ImgLayoutS9.Images.SetKeyName(5, "");
            this.m_ImgLayoutS9.Images.SetKeyName(6, "");
            this.m_ImgLayoutS9.Images.SetKeyName(7, "");
            this.m_ImgLayoutS9.Images.SetKeyName(8, "");
            // 
            // m_ImgLayoutS16
            // 
            this.m_ImgLayoutS16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutS16.ImageStream")));
            this.m_ImgLayoutS16.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutS16.Images.SetKeyName(0, "");
            this.m_ImgLayoutS16.Images.SetKeyName(1, "");
            this.m_ImgLayoutS16.Images.SetKeyName(2, "");
            this.m_ImgLayoutS16.Images.SetKeyName(3, "");
            this.m_ImgLayoutS16.Images.SetKeyName(4, "");
            this.m_ImgLayoutS16.Images.SetKeyName(5, "");
            this.m_ImgLayoutS16.Images.SetKeyName(6, "");
            this.m_ImgLayoutS16.Images.SetKeyName(7, "");
            this.m_ImgLayoutS16.Images.SetKeyName(8, "");
            this.m_ImgLayoutS16.Images.SetKeyName(9, "");
            this.m_ImgLayoutS16.Images.SetKeyName(10, "");
            this.m_ImgLayoutS16.Images.SetKeyName(11, "");
            this.m_ImgLayoutS16.Images.SetKeyName(12, "");
            this.m_ImgLayoutS16.Images.SetKeyName(13, "");
            this.m_ImgLayoutS16.Images.SetKeyName(14, "");
            this.m_ImgLayoutS16.Images.SetKeyName(15, "");
            // 
            // m_ImgLayoutS25
            // 
            this.m_ImgLayoutS25.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutS25.ImageStream")));
            this.m_ImgLayoutS25.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutS25.Images.SetKeyName(0, "");
            this.m_ImgLayoutS25.Images.SetKeyName(1, "");
            this.m_ImgLayoutS25.Images.SetKeyName(2, "");
            this.m_ImgLayoutS25.Images.SetKeyName(3, "");
            this.m_ImgLayoutS25.Images.SetKeyName(4, "");
            this.m_ImgLayoutS25.Images.SetKeyName(5, "");
            this.m_ImgLayoutS25.Images.SetKeyName(6, "");
            this.m_ImgLayoutS25.Images.SetKeyName(7, "");
            this.m_ImgLayoutS25.Images.SetKeyName(8, "");
            this.m_ImgLayoutS25.Images.SetKeyName(9, "");
            this.m_ImgLayoutS25.Images.SetKeyName(10, "");
            this.m_ImgLayoutS25.Images.SetKeyName(11, "");
            this.m_ImgLayoutS25.Images.SetKeyName(12, "");
            this.m_ImgLayoutS25.Images.SetKeyName(13, "");
            this.m_ImgLayoutS25.Images.SetKeyName(14, "");
            this.m_ImgLayoutS25.Images.SetKeyName(15, "");
            this.m_ImgLayoutS25.Images.SetKeyName(16, "");
            this.m_ImgLayoutS25.Images.SetKeyName(17, "");
            this.m_ImgLayoutS25.Images.SetKeyName(18, "");
            this.m_ImgLayoutS25.Images.SetKeyName(19, "");
            this.m_ImgLayoutS25.Images.SetKeyName(20, "");
            this.m_ImgLayoutS25.Images.SetKeyName(21, "");
            this.m_ImgLayoutS25.Images.SetKeyName(22, "");
            this.m_ImgLayoutS25.Images.SetKeyName(23, "");
            this.m_ImgLayoutS25.Images.SetKeyName(24, "");
            // 
            // m_ImgLayoutS36
            // 
            this.m_ImgLayoutS36.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutS36.ImageStream")));
            this.m_ImgLayoutS36.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutS36.Images.SetKeyName(0, "");
            this.m_ImgLayoutS36.Images.SetKeyName(1, "");
            this.m_ImgLayoutS36.Images.SetKeyName(2, "");
            this.m_ImgLayoutS36.Images.SetKeyName(3, "");
            this.m_ImgLayoutS36.Images.SetKeyName(4, "");
            this.m_ImgLayoutS36.Images.SetKeyName(5, "");
            this.m_ImgLayoutS36.Images.SetKeyName(6, "");
            this.m_ImgLayoutS36.Images.SetKeyName(7, "");
            this.m_ImgLayoutS36.Images.SetKeyName(8, "");
            this.m_ImgLayoutS36.Images.SetKeyName(9, "");
            this.m_ImgLayoutS36.Images.SetKeyName(10, "");
            this.m_ImgLayoutS36.Images.SetKeyName(11, "");
            this.m_ImgLayoutS36.Images.SetKeyName(12, "");
            this.m_ImgLayoutS36.Images.SetKeyName(13, "");
            this.m_ImgLayoutS36.Images.SetKeyName(14, "");
            this.m_ImgLayoutS36.Images.SetKeyName(15, "");
            this.m_ImgLayoutS36.Images.SetKeyName(16, "");
            this.m_ImgLayoutS36.Images.SetKeyName(17, "");
            this.m_ImgLayoutS36.Images.SetKeyName(18, "");
            this.m_ImgLayoutS36.Images.SetKeyName(19, "");
            this.m_ImgLayoutS36.Images.SetKeyName(20, "");
            this.m_ImgLayoutS36.Images.SetKeyName(21, "");
            this.m_ImgLayoutS36.Images.SetKeyName(22, "");
            this.m_ImgLayoutS36.Images.SetKeyName(23, "");
            this.m_ImgLayoutS36.Images.SetKeyName(24, "");
            this.m_ImgLayoutS36.Images.SetKeyName(25, "");
            this.m_ImgLayoutS36.Images.SetKeyName(26, "");
            this.m_ImgLayoutS36.Images.SetKeyName(27, "");
            this.m_ImgLayoutS36.Images.SetKeyName(28, "");
            this.m_ImgLayoutS36.Images.SetKeyName(29, "");
            this.m_ImgLayoutS36.Images.SetKeyName(30, "");
            this.m_ImgLayoutS36.Images.SetKeyName(31, "");
            this.m_ImgLayoutS36.Images.SetKeyName(32, "");
            this.m_ImgLayoutS36.Images.SetKeyName(33, "");
            this.m_ImgLayoutS36.Images.SetKeyName(34, "");
            this.m_ImgLayoutS36.Images.SetKeyName(35, "");
            // 
            // m_ImgLayoutS64
            // 
            this.m_ImgLayoutS64.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayoutS64.ImageStream")));
            this.m_ImgLayoutS64.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayoutS64.Images.SetKeyName(0, "");
            this.m_ImgLayoutS64.Images.SetKeyName(1, "");
            this.m_ImgLayoutS64.Images.SetKeyName(2, "");
            this.m_ImgLayoutS64.Images.SetKeyName(3, "");
            this.m_ImgLayoutS64.Images.SetKeyName(4, "");
            this.m_ImgLayoutS64.Images.SetKeyName(5, "");
            this.m_ImgLayoutS64.Images.SetKeyName(6, "");
            this.m_ImgLayoutS64.Images.SetKeyName(7, "");
            this.m_ImgLayoutS64.Images.SetKeyName(8, "");
            this.m_ImgLayoutS64.Images.SetKeyName(9, "");
            this.m_ImgLayoutS64.Images.SetKeyName(10, "");
            this.m_ImgLayoutS64.Images.SetKeyName(11, "");
            this.m_ImgLayoutS64.Images.SetKeyName(12, "");
            this.m_ImgLayoutS64.Images.SetKeyName(13, "");
            this.m_ImgLayoutS64.Images.SetKeyName(14, "");
            this.m_ImgLayoutS64.Images.SetKeyName(15, "");
            this.m_ImgLayoutS64.Images.SetKeyName(16, "");
            this.m_ImgLayoutS64.Images.SetKeyName(17, "");
            this.m_ImgLayoutS64.Images.SetKeyName(18, "");
            this.m_ImgLayoutS64.Images.SetKeyName(19, "");
            this.m_ImgLayoutS64.Images.SetKeyName(20, "");
            this.m_ImgLayoutS64.Images.SetKeyName(21, "");
            this.m_ImgLayoutS64.Images.SetKeyName(22, "");
            this.m_ImgLayoutS64.Images.SetKeyName(23, "");
            this.m_ImgLayoutS64.Images.SetKeyName(24, "");
            this.m_ImgLayoutS64.Images.SetKeyName(25, "");
            this.m_ImgLayoutS64.Images.SetKeyName(26, "");
            this.m_ImgLayoutS64.Images.SetKeyName(27, "");
            this.m_ImgLayoutS64.Images.SetKeyName(28, "");
            this.m_ImgLayoutS64.Images.SetKeyName(29, "");
            this.m_ImgLayoutS64.Images.SetKeyName(30, "");
            this.m_ImgLayoutS64.Images.SetKeyName(31, "");
            this.m_ImgLayoutS64.Images.SetKeyName(32, "");
            this.m_ImgLayoutS64.Images.SetKeyName(33, "");
            this.m_ImgLayoutS64.Images.SetKeyName(34, "");
            this.m_ImgLayoutS64.Images.SetKeyName(35, "");
            this.m_ImgLayoutS64.Images.SetKeyName(36, "");
            this.m_ImgLayoutS64.Images.SetKeyName(37, "");
            this.m_ImgLayoutS64.Images.SetKeyName(38, "");
            this.m_ImgLayoutS64.Images.SetKeyName(39, "");
            this.m_ImgLayoutS64.Images.SetKeyName(40, "");
            this.m_ImgLayoutS64.Images.SetKeyName(41, "");
            this.m_ImgLayoutS64.Images.SetKeyName(42, "");
            this.m_ImgLayoutS64.Images.SetKeyName(43, "");
            this.m_ImgLayoutS64.Images.SetKeyName(44, "");
            this.m_ImgLayoutS64.Images.SetKeyName(45, "");
            this.m_ImgLayoutS64.Images.SetKeyName(46, "");
            this.m_ImgLayoutS64.Images.SetKeyName(47, "");
            this.m_ImgLayoutS64.Images.SetKeyName(48, "");
            this.m_ImgLayoutS64.Images.SetKeyName(49, "");
            this.m_ImgLayoutS64.Images.SetKeyName(50, "");
            this.m_ImgLayoutS64.Images.SetKeyName(51, "");
            this.m_ImgLayoutS64.Images.SetKeyName(52, "");
            this.m_ImgLayoutS64.Images.SetKeyName(53, "");
            this.m_ImgLayoutS64.Images.SetKeyName(54, "");
            this.m_ImgLayoutS64.Images.SetKeyName(55, "");
            this.m_ImgLayoutS64.Images.SetKeyName(56, "");
            this.m_ImgLayoutS64.Images.SetKeyName(57, "");
            this.m_ImgLayoutS64.Images.SetKeyName(58, "");
            this.m_ImgLayoutS64.Images.SetKeyName(59, "");
            this.m_ImgLayoutS64.Images.SetKeyName(60, "");
            this.m_ImgLayoutS64.Images.SetKeyName(61, "");
            this.m_ImgLayoutS64.Images.SetKeyName(62, "");
            this.m_ImgLayoutS64.Images.SetKeyName(63, "");
            // 
            // m_ImgLayout
            // 
            this.m_ImgLayout.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgLayout.ImageStream")));
            this.m_ImgLayout.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgLayout.Images.SetKeyName(0, "");
            this.m_ImgLayout.Images.SetKeyName(1, "");
            this.m_ImgLayout.Images.SetKeyName(2, "");
            this.m_ImgLayout.Images.SetKeyName(3, "");
            this.m_ImgLayout.Images.SetKeyName(4, "");
            this.m_ImgLayout.Images.SetKeyName(5, "");
            this.m_ImgLayout.Images.SetKeyName(6, "");
            this.m_ImgLayout.Images.SetKeyName(7, "");
            this.m_ImgLayout.Images.SetKeyName(8, "");
            this.m_ImgLayout.Images.SetKeyName(9, "");
            this.m_ImgLayout.Images.SetKeyName(10, "");
            this.m_ImgLayout.Images.SetKeyName(11, "");
            this.m_ImgLayout.Images.SetKeyName(12, "");
            this.m_ImgLayout.Images.SetKeyName(13, "");
            this.m_ImgLayout.Images.SetKeyName(14, "");
            this.m_ImgLayout.Images.SetKeyName(15, "");
            this.m_ImgLayout.Images.SetKeyName(16, "");
            this.m_ImgLayout.Images.SetKeyName(17, "");
            this.m_ImgLayout.Images.SetKeyName(18, "");
            this.m_ImgLayout.Images.SetKeyName(19, "");
            this.m_ImgLayout.Images.SetKeyName(20, "");
            this.m_ImgLayout.Images.SetKeyName(21, "");
            this.m_ImgLayout.Images.SetKeyName(22, "");
            this.m_ImgLayout.Images.SetKeyName(23, "");
            this.m_ImgLayout.Images.SetKeyName(24, "");
            this.m_ImgLayout.Images.SetKeyName(25, "");
            this.m_ImgLayout.Images.SetKeyName(26, "");
            this.m_ImgLayout.Images.SetKeyName(27, "");
            // 
            // ParticipantFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(842, 352);
            this.Controls.Add(this.m_panelParticipant);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ParticipantFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Conference Participants";
            this.Load += new System.EventHandler(this.ParticipantFrm_Load);
            this.Closed += new System.EventHandler(this.ParticipantFrm_Closed);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ParticipantFrm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ParticipantFrm_MouseMove);
            this.m_panelParticipant.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_oTableParty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbxImage)).EndInit();
            this.ResumeLayout(false);

        }
        #region Private Methods

        #region SessionCMEvent
        /// <summary>
        /// Receives every session event raised anywhere in the process, because the subscription is
        /// to a static event. It may run off the UI thread, which is why the handlers it calls post
        /// their UI work. Events for another terminal are logged and dropped. Matching ones are
        /// dispatched by cmd, and a command not listed below is ignored.
        /// </summary>
        private void SessionEvent(int cmd, int cmdType, uint target, object requestMsg, object arg)
        {
            try
            {
                Cmds enCmd = (Cmds)cmd;
                Logger.Info("UI", "===========================================================================================");
                Logger.Info("UI", "===== Session Event cmd[" + cmd + "][" + enCmd.ToString() + "] cmdType[" + cmdType + "] target[" + target + "]");
                Logger.Info("UI", "===========================================================================================");


                // m_nTerminalId 와 일치하는 target인가 확인
                if (target != m_nTerminalId)
                {
                    Logger.Info("UI", "===== Not matched target message! cmd[" + cmd + "] target[" + m_nTerminalId + ":" + target + "]");
                    return;
                }

                switch (cmd)
                {
                    // ActionDescript and ParticipantList pass only the payload. The five result
                    // commands also pass requestMsg, which holds the PartyItem the request was
                    // sent with.
                    case (int)Cmds.SELDALIO_ActionDescript:
                        {
                            Event_ActionDescript(arg);
                        }
                        break;
                    case (int)Cmds.SELDALIO_ParticipantList:
                        {
                            Event_ParticipantList(arg);
                        }
                        break;
                    case (int)Cmds.SELDALIO_RemoveParticipant:
                        {
                            Event_RemoveParty(arg, requestMsg);
                        }
                        break;
                    case (int)Cmds.SELDALIO_AssignFloor:
                        {
                            Event_AssignFloor(arg, requestMsg);
                        }
                        break;
                    case (int)Cmds.SELDALIO_ChangePartyMute:
                        {
                            Event_ChangePartyMute(arg, requestMsg);
                        }
                        break;
                    case (int)Cmds.SELDALIO_ChangePartyPosition:
                        {
                            Event_ChangePartyPosition(arg, requestMsg);
                        }
                        break;
                    case (int)Cmds.SELDALIO_ChangePartyUserClass:
                        {
                            Event_ChangePartyUserClass(arg, requestMsg);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Logs the stack trace and rethrows, so the exception still reaches whatever
                // raised SessionEvent.
                Logger.Info("UI", ex.StackTrace);
                throw ex;
            }
        }
        /// <summary>
        /// Handles an unsolicited action notice. It needs the terminal to exist and, when CallId is
        /// a real id, the terminal to still hold an address for that call; otherwise it returns.
        /// Only ParticipantListViewUpdateAct leads to a new request.
        /// </summary>
        private void Event_ActionDescript(object argument)
        {
            try
            {
                // A direct cast: an argument of another type throws InvalidCastException, while
                // null passes the cast and is caught by the check below.
                SELDALIOActionDescript seldaLioActionDescript = (SELDALIOActionDescript)argument;
                if (seldaLioActionDescript == null)
                {
                    Logger.Warn("UI", "Argument is null!. Skip event");
                    return;
                }

                Logger.Debug("UI", "===========================================================================================");
                Logger.Debug("UI", "===== Session Event ActionDescript");
                Logger.Debug("UI", "===========================================================================================");
                Logger.Debug("UI", "===== ActionId                 : " + seldaLioActionDescript.ActionId);
                Logger.Debug("UI", "===== CallId                   : " + seldaLioActionDescript.CallId);
                Logger.Debug("UI", "===== Address                  : " + seldaLioActionDescript.Address);
                Logger.Debug("UI", "===========================================================================================");

                Terminal terminal = TerminalManager.getTerminalByTerminalId(m_nTerminalId);
                if (terminal == null)
                {
                    Logger.Info("UI", "Terminal[" + m_nTerminalId + "] 정보를 얻어올 수 없습니다.");
                    return;
                }

                // CallId 0 and -1 skip the address lookup and go on. For example, CallId 12 with
                // no address on the terminal ends the handler here.
                if ((seldaLioActionDescript.CallId != 0) && (seldaLioActionDescript.CallId != -1))
                {
                    Address addr  = terminal.getAddressByCallId(seldaLioActionDescript.CallId);
                    if (addr == null)
                    {
                        Logger.Info("UI", "Call [" + seldaLioActionDescript.CallId + "]를 가지는 Address 정보를 얻어올 수 없습니다.");
                        return;
                    }
                }

                // Conference Descript
                if (seldaLioActionDescript.ActionId == (int)ActionDescript.ParticipantListViewUpdateAct)
                {
                    // A conference descriptor means the participant set may have changed, so the
                    // whole list is requested again with the descriptor's call id. The reply
                    // arrives as ParticipantList and rebuilds the table.
                    SSCPCMProvider.SeldalioReqParticipantList(m_nTerminalId, seldaLioActionDescript.CallId, "", true, (uint)m_nTerminalId);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Handles the reply to SeldalioReqParticipantList. A non-zero ResultId notifies FormMain,
        /// if that is the owner, and closes the form. Zero stores the list and rebuilds the whole
        /// table.
        /// </summary>
        private void Event_ParticipantList(object argument)
        {
            try
            {
                SELDALIOParticipantList seldaLioParticipantList = (SELDALIOParticipantList)argument;
                if (seldaLioParticipantList == null)
                {
                    Logger.Warn("UI", "Argument is null!. Skip event");
                    return;
                }

                Logger.Debug("UI", "===========================================================================================");
                Logger.Debug("UI", "===== Session Event ParticipantList");
                Logger.Debug("UI", "===========================================================================================");
                Logger.Debug("UI", "===== ResultId                 : " + seldaLioParticipantList.ResultId);
                Logger.Debug("UI", "===== ResultName               : " + seldaLioParticipantList.ResultName);
                Logger.Debug("UI", "===== ParkGroupList.Count      : " + seldaLioParticipantList.ParticipantList.Count);
                Logger.Debug("UI", "===========================================================================================");

                Terminal terminal = TerminalManager.getTerminalByTerminalId(m_nTerminalId);
                if (terminal == null)
                {
                    Logger.Info("UI", "Terminal[" + m_nTerminalId + "] 정보를 얻어올 수 없습니다.");
                    return;
                }

                if (seldaLioParticipantList.ResultId != 0)
                {
                    // The as cast leaves frmMain null for a ConferenceFrm owner (viewer mode), so
                    // that case only skips the notification.
                    FormMain frmMain = Owner as FormMain;
                    if (frmMain != null)
                    {
                        frmMain.DisplayTerminalNotification("ParticipantList Fail");
                    }

                    // Close is posted instead of called, because this may run on the event thread.
                    BeginInvoke(new m_evtFrmClose(Close));

                    return;
                }
                // The list must be stored before LoadParticipantList, which may be deferred
                // through Owner.BeginInvoke and reads the field only when it runs.
                m_oSELDALIOParticipantList_Set(seldaLioParticipantList);


                // load participant list
                LoadParticipantList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Result of SeldalioReqAssignFloor. When ResultId is 0, the Address of the PartyItem
        /// carried in requestMsg picks the new floor holder. Any other ResultId posts a message box
        /// and leaves the table as it is.
        /// </summary>
        private void Event_AssignFloor(object argument, object requestMsg)
        {
            SELDALIOResult seldaLioResult = (SELDALIOResult)argument;
            // requestMsg must be a RequestMsg. The as cast leaves oPartyItem null if its Message
            // holds another type.
            Data.PartyItem oPartyItem = ((RequestMsg)requestMsg).Message as Data.PartyItem;
            if (seldaLioResult == null)
            {
                Logger.Warn("UI", "Argument is null!. Skip event");
                return;
            }

            Logger.Debug("UI", "===========================================================================================");
            Logger.Debug("UI", "===== Session Event Assign Floor");
            Logger.Debug("UI", "===========================================================================================");
            Logger.Debug("UI", "===== ResultId                 : " + seldaLioResult.ResultId);
            Logger.Debug("UI", "===========================================================================================");
            if (seldaLioResult.ResultId != 0)
            {
                // Posted to this form's thread with BeginInvoke, so the event thread does not wait
                // for the user to close the box.
                BeginInvoke(new m_evtShowMessageBox(FrmEvt_ShowMessageBox), "Failed to assign floor.", "Assign Floor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return;
            }
            assignFloor(oPartyItem);
        }
        /// <summary>
        /// Result of SeldalioReqRemoveParticipant. On ResultId 0, the row whose Address matches the
        /// request's PartyItem is deleted; otherwise a message box reports the failure.
        /// </summary>
        private void Event_RemoveParty(object argument, object requestMsg)
        {
            SELDALIOResult seldaLioResult = (SELDALIOResult)argument;
            Data.PartyItem oPartyItem = ((RequestMsg)requestMsg).Message as Data.PartyItem;
            if (seldaLioResult == null)
            {
                Logger.Warn("UI", "Argument is null!. Skip event");
                return;
            }

            Logger.Debug("UI", "===========================================================================================");
            Logger.Debug("UI", "===== Session Event Remove Party");
            Logger.Debug("UI", "===========================================================================================");
            Logger.Debug("UI", "===== ResultId                 : " + seldaLioResult.ResultId);
            Logger.Debug("UI", "===========================================================================================");
            if (seldaLioResult.ResultId != 0)
            {
                BeginInvoke(new m_evtShowMessageBox(FrmEvt_ShowMessageBox), "Failed to remove party.", "Remove Party", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return;
            }
            removeParty(oPartyItem);
        }
        /// <summary>
        /// Result of SeldalioReqChangePartyUserClass. On success, changeUserClass copies the
        /// UserClassType of the request's PartyItem into the matching row.
        /// </summary>
        private void Event_ChangePartyUserClass(object argument, object requestMsg)
        {
            SELDALIOResult seldaLioResult = (SELDALIOResult)argument;
            Data.PartyItem oPartyItem = ((RequestMsg)requestMsg).Message as Data.PartyItem;
            if (seldaLioResult == null)
            {
                Logger.Warn("UI", "Argument is null!. Skip event");
                return;
            }

            Logger.Debug("UI", "===========================================================================================");
            Logger.Debug("UI", "===== Session Event Change Party User Class");
            Logger.Debug("UI", "===========================================================================================");
            Logger.Debug("UI", "===== ResultId                 : " + seldaLioResult.ResultId);
            Logger.Debug("UI", "===========================================================================================");
            if (seldaLioResult.ResultId != 0)
            {
                BeginInvoke(new m_evtShowMessageBox(FrmEvt_ShowMessageBox), "Failed to change party user class.", "Change Party User Class", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return;
            }
            changeUserClass(oPartyItem);
        }
        /// <summary>
        /// Result of SeldalioReqChangeaPartyMute for audio or video. On success, both mute flags of
        /// the request's PartyItem are applied to the row, so one path serves both buttons.
        /// </summary>
        private void Event_ChangePartyMute(object argument, object requestMsg)
        {
            SELDALIOResult seldaLioResult = (SELDALIOResult)argument;
            Data.PartyItem oPartyItem = ((RequestMsg)requestMsg).Message as Data.PartyItem;
            if (seldaLioResult == null)
            {
                Logger.Warn("UI", "Argument is null!. Skip event");
                return;
            }

            Logger.Debug("UI", "===========================================================================================");
            Logger.Debug("UI", "===== Session Event Change Party Mute");
            Logger.Debug("UI", "===========================================================================================");
            Logger.Debug("UI", "===== ResultId                 : " + seldaLioResult.ResultId);
            Logger.Debug("UI", "===========================================================================================");
            if (seldaLioResult.ResultId != 0)
            {
                BeginInvoke(new m_evtShowMessageBox(FrmEvt_ShowMessageBox), "Failed to change party mute.", "Change Party Mute", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return;
            }
            changePartyMute(oPartyItem);
        }
        /// <summary>
        /// Result of SeldalioReqChangePartyPosition. On success, the LayoutPosition of the
        /// request's PartyItem is applied to column 7 of the matching row.
        /// </summary>
        private void Event_ChangePartyPosition(object argument, object requestMsg)
        {
            SELDALIOResult seldaLioResult = (SELDALIOResult)argument;
            Data.PartyItem oPartyItem = ((RequestMsg)requestMsg).Message as Data.PartyItem;
            if (seldaLioResult == null)
            {
                Logger.Warn("UI", "Argument is null!. Skip event");
                return;
            }

            Logger.Debug("UI", "===========================================================================================");
            Logger.Debug("UI", "===== Session Event Change Party Position");
            Logger.Debug("UI", "===========================================================================================");
            Logger.Debug("UI", "===== ResultId                 : " + seldaLioResult.ResultId);
            Logger.Debug("UI", "===========================================================================================");
            if (seldaLioResult.ResultId != 0)
            {
                BeginInvoke(new m_evtShowMessageBox(FrmEvt_ShowMessageBox), "Failed to change party position.", "Change Party position", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return;
            }
            changePartyPostion(oPartyItem);
        }


        #region Form event function
        /// <summary>
        /// Target of the posted m_evtShowMessageBox calls, so MessageBox.Show runs on this form's
        /// thread.
        /// </summary>
        private void FrmEvt_ShowMessageBox(string sText, string sCaption, MessageBoxButtons enButton, MessageBoxIcon enIcon)
        {
            MessageBox.Show(sText, sCaption, enButton, enIcon);
        }
        #endregion
        #endregion
        #region Form & Control event
        /// <summary>
        /// First request for the list. Call mode asks by m_nCallId with an empty conference id and
        /// the flag true. Viewer mode asks by m_sConfId with call id 0 and the flag false. Both
        /// carry the terminal id as target, so SessionEvent accepts the reply.
        /// </summary>
        private void ParticipantFrm_Load(object sender, EventArgs e)
        {
            if (m_bIsViewer == false)
            {
                SSCPCMProvider.SeldalioReqParticipantList(m_nTerminalId, m_nCallId, "", true, (uint)m_nTerminalId);
            }
            else
            {
                SSCPCMProvider.SeldalioReqParticipantList(m_nTerminalId, 0, m_sConfId, false, (uint)m_nTerminalId);
            }
        }
        /// <summary>
        /// Removing the handler first stops events from reaching a closed form. A new delegate for
        /// the same method removes the earlier one, because delegates compare by target and method.
        /// The owner is then cast by mode, so a call-mode form needs a FormMain owner and a viewer
        /// form a ConferenceFrm owner.
        /// </summary>
        private void ParticipantFrm_Closed(object sender, EventArgs e)
        {
            SessionCMEventManager.SessionEvent -= new SessionCMEventManager._sessionEvent(SessionEvent);

            if (m_bIsViewer == false)
            {
                FormMain frmMain = (FormMain)Owner;
                frmMain.Activate();
            }
            else
            {
                ConferenceFrm frmConference = (ConferenceFrm)Owner;
                frmConference.Activate();
            }
        }


        /// <summary>
        /// Stores the press point in form coordinates; MouseMove measures the drag from it.
        /// </summary>
        private void ParticipantFrm_MouseDown(object sender, MouseEventArgs e)
        {
            m_oPointRect.X = e.X;
            m_oPointRect.Y = e.Y;
        }

        /// <summary>
        /// Moves the window by the cursor's offset from the press point while the left button is
        /// down. For example, a press at (10, 10) and a cursor now at (15, 12) moves the form 5
        /// right and 2 down.
        /// </summary>
        private void ParticipantFrm_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point pNewLoaction = new Point();
                pNewLoaction = new Point(this.Location.X + (e.X - m_oPointRect.X), this.Location.Y + (e.Y - m_oPointRect.Y));
                this.Location = pNewLoaction;
            }
        }
        #endregion
        #region control property seter
        /// <summary>
        /// Public setter used by Event_ParticipantList. Setting it alone changes nothing on screen;
        /// the table follows only when LoadParticipantList runs.
        /// </summary>
        public void m_oSELDALIOParticipantList_Set(SELDALIOParticipantList oSELDALIOParticipantList)
        {
            m_oSELDALIOParticipantList = oSELDALIOParticipantList;
        }
        #endregion
        #region Control Method
        /// <summary>
        /// Moves the floor marker. Every row is visited: the row whose Address equals
        /// oParty.Address gets IsFloor true and the floor image in column 1, and every other row
        /// gets IsFloor false and an empty cell. If no row matches, all floor markers are cleared.
        /// Off the UI thread, the same call is queued on the owner and this call returns.
        /// </summary>
        private void assignFloor(Data.PartyItem oParty)
        {
            if (this.InvokeRequired == false)
            {
                Data.PartyItem oPartyTmp = null;
                XPTable.Models.Row oRow = null;
                m_oTableParty.BeginUpdate();
                for (int i = 0; i < m_oTableParty.TableModel.Rows.Count; i++)
                {
                    //Get the row
                    oRow = m_oTableParty.TableModel.Rows[i];

                    // Tag holds the PartyItem the row was built from, so IsFloor changes on that
                    // object in place; writing it back to Tag keeps the same reference.
                    oPartyTmp = (Data.PartyItem)oRow.Tag;
                    if (oPartyTmp.Address == oParty.Address)
                    {
                        oPartyTmp.IsFloor = true;

                        //Attach the party to the row
                        oRow.Tag = oPartyTmp;

                        //Create a new cell
                        XPTable.Models.Cell cellUserClassType = new XPTable.Models.Cell("", m_ImgPartyType.Images[5]);

                        // Cells are replaced, not edited: removing at 1 and inserting at 1 leaves
                        // the other seven columns where they were.
                        oRow.Cells.RemoveAt(1);
                        oRow.Cells.Insert(1, cellUserClassType);
                    }
                    else
                    {
                        oPartyTmp.IsFloor = false;

                        //Attach the party to the row
                        oRow.Tag = oPartyTmp;

                        //Create a new cell
                        XPTable.Models.Cell cellUserClassType = new XPTable.Models.Cell("");

                        oRow.Cells.RemoveAt(1);
                        oRow.Cells.Insert(1, cellUserClassType);
                    }
                }
                m_oTableParty.EndUpdate();

                return;
            }

            // Queued on the owner's thread; when it runs, InvokeRequired is checked again.
            Owner.BeginInvoke(new m_evtChangeUserClass(assignFloor), new Object[] { oParty });
        }
        /// <summary>
        /// Deletes the first row whose Address matches. The loop breaks right after RemoveAt, so
        /// the shifted indexes are never read, and a party with no row is ignored.
        /// </summary>
        private void removeParty(Data.PartyItem oParty)
        {
            if (this.InvokeRequired == false)
            {
                Data.PartyItem oPartyTmp = null;
                XPTable.Models.Row oRow = null;
                m_oTableParty.BeginUpdate();
                for (int i = 0; i < m_oTableParty.TableModel.Rows.Count; i++)
                {
                    //Get the row
                    oRow = m_oTableParty.TableModel.Rows[i];

                    oPartyTmp = (Data.PartyItem)oRow.Tag;
                    if (oPartyTmp.Address == oParty.Address)
                    {
                        m_oTableParty.TableModel.Rows.RemoveAt(i);
                        break;
                    }
                }
                m_oTableParty.EndUpdate();

                return;
            }

            Owner.BeginInvoke(new m_evtChangeUserClass(removeParty), new Object[] { oParty });
        }
        /// <summary>
        /// Applies a user class change to the first row with a matching Address. It copies
        /// UserClassType into the row's PartyItem and rebuilds column 0 with the caption and image.
        /// When that row is this terminal's own, it also recomputes m_bIsManager.
        /// </summary>
        private void changeUserClass(Data.PartyItem oParty)
        {
            if (this.InvokeRequired == false)
            {
                Data.PartyItem oPartyTmp = null;
                XPTable.Models.Row oRow = null;
                m_oTableParty.BeginUpdate();
                for (int i = 0; i < m_oTableParty.TableModel.Rows.Count; i++)
                {
                    //Get the row
                    oRow = m_oTableParty.TableModel.Rows[i];

                    oPartyTmp = (Data.PartyItem)oRow.Tag;
                    if (oPartyTmp.Address == oParty.Address)
                    {
                        oPartyTmp.UserClassType = oParty.UserClassType;

                        //Attach the party to the row
                        oRow.Tag = oPartyTmp;

                        // A class outside the five known ones leaves the caption empty but still
                        // indexes the image list below.
                        string desc = string.Empty;
                        if (oPartyTmp.UserClassType == ConferenceUserClassType.UserClass_Chair)
                        {
                            desc = "Chair";
                        }
                        else if (oPartyTmp.UserClassType == ConferenceUserClassType.UserClass_Operator_Visible)
                        {
                            desc = "Operator(Visible)";
                        }
                        else if (oPartyTmp.UserClassType == ConferenceUserClassType.UserClass_Operator_Invisible)
                        {
                            desc = "Operator(Invisible)";
                        }
                        else if (oPartyTmp.UserClassType == ConferenceUserClassType.UserClass_Partcipant)
                        {
                            desc = "Participant";
                        }
                        else if (oPartyTmp.UserClassType == ConferenceUserClassType.UserClass_Audience)
                        {
                            desc = "Audience";
                        }

                        // Losing a managing class also disables the four action buttons at once,
                        // because CellMouseDown will no longer enable them. Gaining one only sets
                        // the flag; the buttons wait for the next cell click.
                        if (oPartyTmp.Address == m_sAddress)
                        {
                            if ((oPartyTmp.UserClassType == ConferenceUserClassType.UserClass_Chair) ||
                                (oPartyTmp.UserClassType == ConferenceUserClassType.UserClass_Operator_Visible) ||
                                (oPartyTmp.UserClassType == ConferenceUserClassType.UserClass_Operator_Invisible)
                               )
                            {
                                m_bIsManager = true;
                            }
                            else
                            {
                                m_bIsManager = false;
                                m_btnFloor.Enabled = false;
                                m_btnRemove.Enabled = false;
                                m_btnAudio.Enabled = false;
                                m_btnVideo.Enabled = false;
                            }
                        }

                        //Create a new cell
                        XPTable.Models.Cell cellUserClassType = new XPTable.Models.Cell(desc, m_ImgPartyType.Images[(int)oPartyTmp.UserClassType - 1]);

                        // The image index is UserClassType minus one. For example, an enum value
                        // of 3 shows image 2. A value outside 1 to 6 falls outside the six-image
                        // list and makes the indexer throw.
                        oRow.Cells.RemoveAt(0);
                        oRow.Cells.Insert(0, cellUserClassType);
                        break;
                    }
                }
                m_oTableParty.EndUpdate();

                return;
            }

            Owner.BeginInvoke(new m_evtChangeUserClass(changeUserClass), new Object[] { oParty });
        }
        /// <summary>
        /// Copies both mute flags from oParty to the matching row and redraws column 5 (audio) and
        /// column 6 (video) with the muted or unmuted image. IsJoinConference is not consulted
        /// here, unlike in LoadParticipantList, which leaves those two cells empty for parties that
        /// have not joined.
        /// </summary>
        private void changePartyMute(Data.PartyItem oParty)
        {
            if (this.InvokeRequired == false)
            {
                Data.PartyItem oPartyTmp = null;
                XPTable.Models.Row oRow = null;
                m_oTableParty.BeginUpdate();
                for (int i = 0; i < m_oTableParty.TableModel.Rows.Count; i++)
                {
                    //Get the row
                    oRow = m_oTableParty.TableModel.Rows[i];

                    oPartyTmp = (Data.PartyItem)oRow.Tag;
                    if (oPartyTmp.Address == oParty.Address)
                    {
                        oPartyTmp.IsAudioMute = oParty.IsAudioMute;
                        oPartyTmp.IsVideoMute = oParty.IsVideoMute;

                        //Attach the party to the row
                        oRow.Tag = oPartyTmp;


                        // audio mute cell이 5번째에 위치함
                        XPTable.Models.Cell audioMuteCell;
                        if (oPartyTmp.IsAudioMute)
                        {
                            audioMuteCell = new XPTable.Models.Cell("", m_ImgMediaType.Images[1]);
                        }
                        else
                        {
                            audioMuteCell = new XPTable.Models.Cell("", m_ImgMediaType.Images[0]);
                        }
                        oRow.Cells.RemoveAt(5);
                        oRow.Cells.Insert(5, audioMuteCell);

                        // video mute cell이 6번째에 위치함
                        XPTable.Models.Cell videoMuteCell;
                        if (oPartyTmp.IsVideoMute)
                        {
                            videoMuteCell = new XPTable.Models.Cell("", m_ImgMediaType.Images[3]);
                        }
                        else
                        {
                            videoMuteCell = new XPTable.Models.Cell("", m_ImgMediaType.Images[2]);
                        }
                        oRow.Cells.RemoveAt(6);
                        oRow.Cells.Insert(6, videoMuteCell);
                        break;
                    }
                }
                m_oTableParty.EndUpdate();

                return;
            }

            Owner.BeginInvoke(new m_evtChangeUserClass(changePartyMute), new Object[] { oParty });
        }
        /// <summary>
        /// Sets LayoutPosition on the matching row and redraws column 7. -1 gives an empty cell,
        /// and any other value picks that image from the layout's own list. An unknown LayoutType
        /// is logged and column 7 stays unchanged, though the PartyItem already holds the new
        /// position.
        /// </summary>
        private void changePartyPostion(Data.PartyItem oParty)
        {
            if (this.InvokeRequired == false)
            {
                Data.PartyItem oPartyTmp = null;
                XPTable.Models.Row oRow = null;
                m_oTableParty.BeginUpdate();
                for (int i = 0; i < m_oTableParty.TableModel.Rows.Count; i++)
                {
                    //Get the row
                    oRow = m_oTableParty.TableModel.Rows[i];

                    oPartyTmp = (Data.PartyItem)oRow.Tag;
                    if (oPartyTmp.Address == oParty.Address)
                    {
                        oPartyTmp.LayoutPosition = oParty.LayoutPosition;

                        //Attach the party to the row
                        oRow.Tag = oPartyTmp;

                        // LoadParticipantList shows the layout overview image for -1, whereas this
                        // path clears the cell.
                        if (oPartyTmp.LayoutPosition == -1)
                        {
                            XPTable.Models.Cell cellUserClassType = new XPTable.Models.Cell("");
                            oRow.Cells.RemoveAt(7);
                            oRow.Cells.Insert(7, cellUserClassType);
                            break;
                        }

                        ImageList imgList = GetConferenceLayoutImageList(oPartyTmp.LayoutType);
                        if (imgList != null)
                        {
                            //Create a new cell
                            XPTable.Models.Cell cellUserClassType = new XPTable.Models.Cell("", imgList.Images[oPartyTmp.LayoutPosition]);

                            // LayoutPosition must be below the list's image count, for example 0
                            // to 2 for A2_A, or the ImageList indexer throws.
                            oRow.Cells.RemoveAt(7);
                            oRow.Cells.Insert(7, cellUserClassType);
                        }
                        else
                        {
                            Logger.Info("UI", "Conference Layout[" + oPartyTmp.LayoutType + "] 찾을 수 없음");
                        }
                        break;
                    }
                }
                m_oTableParty.EndUpdate();

                return;
            }

            Owner.BeginInvoke(new m_evtChangeUserClass(changePartyPostion), new Object[] { oParty });
        }
        #endregion
        #region Util Method
        /// <summary>
        /// Conference Layout ImageList 정보를 얻어온다.
        /// </summary>
        private ImageList GetConferenceLayoutImageList(string sLayout)
        {
            // Matches the 28 layout names exactly, case-sensitively, to their position image
            // lists. Any other name, null included, returns null, and callers then log and skip
            // the cell.
            ImageList imgList = null;
            if (sLayout == "A2_A") imgList = m_ImgLayoutA2A;
            else if (sLayout == "A2_B") imgList = m_ImgLayoutA2B;
            else if (sLayout == "A2_C") imgList = m_ImgLayoutA2C;
            else if (sLayout == "A3_A") imgList = m_ImgLayoutA3A;
            else if (sLayout == "A3_B") imgList = m_ImgLayoutA3B;
            else if (sLayout == "A3_C") imgList = m_ImgLayoutA3C;
            else if (sLayout == "A4_A") imgList = m_ImgLayoutA4A;
            else if (sLayout == "A4_B") imgList = m_ImgLayoutA4B;
            else if (sLayout == "A5_A") imgList = m_ImgLayoutA5A;
            else if (sLayout == "A5_B") imgList = m_ImgLayoutA5B;
            else if (sLayout == "A6_A") imgList = m_ImgLayoutA6A;
            else if (sLayout == "A6_B") imgList = m_ImgLayoutA6B;
            else if (sLayout == "A7_A") imgList = m_ImgLayoutA7A;
            else if (sLayout == "A8_A") imgList = m_ImgLayoutA8A;
            else if (sLayout == "A8_B") imgList = m_ImgLayoutA8B;
            else if (sLayout == "A9_A") imgList = m_ImgLayoutA9A;
            else if (sLayout == "A9_B") imgList = m_ImgLayoutA9B;
            else if (sLayout == "A12_A") imgList = m_ImgLayoutA12A;
            else if (sLayout == "A16_A") imgList = m_ImgLayoutA16A;
            else if (sLayout == "A20_A") imgList = m_ImgLayoutA20A;
            else if (sLayout == "A28_A") imgList = m_ImgLayoutA28A;
            else if (sLayout == "A48_A") imgList = m_ImgLayoutA48A;
            else if (sLayout == "S4") imgList = m_ImgLayoutS4;
            else if (sLayout == "S9") imgList = m_ImgLayoutS9;
            else if (sLayout == "S16") imgList = m_ImgLayoutS16;
            else if (sLayout == "S25") imgList = m_ImgLayoutS25;
            else if (sLayout == "S36") imgList = m_ImgLayoutS36;
            else if (sLayout == "S64") imgList = m_ImgLayoutS64;

            return imgList;
        }

        /// <summary>
        /// Conference Layout ImageList Index정보를 얻어온다.
        /// </summary>
        private int GetConferenceLayoutIndex(string sLayout)
        {
            // Maps the same 28 names to 0 to 27, the order of the images in m_ImgLayout, and
            // returns -1 for anything else. This map and GetConferenceLayoutImageList have to
            // change together, along with the resource images.
            int nIndex = -1;
            if (sLayout == "A2_A") nIndex = 0;
            else if (sLayout == "A2_B") nIndex = 1;
            else if (sLayout == "A2_C") nIndex = 2;
            else if (sLayout == "A3_A") nIndex = 3;
            else if (sLayout == "A3_B") nIndex = 4;
            else if (sLayout == "A3_C") nIndex = 5;
            else if (sLayout == "A4_A") nIndex = 6;
            else if (sLayout == "A4_B") nIndex = 7;
            else if (sLayout == "A5_A") nIndex = 8;
            else if (sLayout == "A5_B") nIndex = 9;
            else if (sLayout == "A6_A") nIndex = 10;
            else if (sLayout == "A6_B") nIndex = 11;
            else if (sLayout == "A7_A") nIndex = 12;
            else if (sLayout == "A8_A") nIndex = 13;
            else if (sLayout == "A8_B") nIndex = 14;
            else if (sLayout == "A9_A") nIndex = 15;
            else if (sLayout == "A9_B") nIndex = 16;
            else if (sLayout == "A12_A") nIndex = 17;
            else if (sLayout == "A16_A") nIndex = 18;
            else if (sLayout == "A20_A") nIndex = 19;
            else if (sLayout == "A28_A") nIndex = 20;
            else if (sLayout == "A48_A") nIndex = 21;
            else if (sLayout == "S4") nIndex = 22;
            else if (sLayout == "S9") nIndex = 23;
            else if (sLayout == "S16") nIndex = 24;
            else if (sLayout == "S25") nIndex = 25;
            else if (sLayout == "S36") nIndex = 26;
            else if (sLayout == "S64") nIndex = 27;

            return nIndex;
        }
        #endregion
        #region Event Method
        /// <summary>
        /// Load participant list
        /// </summary>
        private void LoadParticipantList()
        {
            // Rebuilds every row from m_oSELDALIOParticipantList. Cells are added in column order 0 to
            // 7, and the change methods above replace cells by those fixed positions. Adding or
            // reordering a column means updating those indexes too.
            if (this.InvokeRequired == false)
            {
                m_oTableParty.BeginUpdate();
                // Clearing first makes each reply a full replacement; rows from earlier replies
                // are never merged.
                m_oTableModelParty.Rows.Clear();

                //Populate the model with data
                for (int i = 0; i < m_oSELDALIOParticipantList.ParticipantList.Count; i++)
                {
                    // Each element is cast to Data.PartyItem. The same object becomes the row's
                    // Tag and is later changed in place by the per-party methods.
                    Data.PartyItem oParty = (Data.PartyItem)m_oSELDALIOParticipantList.ParticipantList[i];

                    //Create a new row
                    XPTable.Models.Row row = new XPTable.Models.Row();

                    //Create the cells
                    XPTable.Models.Cell cell;

                    string desc = string.Empty;
                    if (oParty.UserClassType == ConferenceUserClassType.UserClass_Chair)
                    {
                        desc = "Chair";
                    }
                    else if (oParty.UserClassType == ConferenceUserClassType.UserClass_Operator_Visible)
                    {
                        desc = "Operator(Visible)";
                    }
                    else if (oParty.UserClassType == ConferenceUserClassType.UserClass_Operator_Invisible)
                    {
                        desc = "Operator(Invisible)";
                    }
                    else if (oParty.UserClassType == ConferenceUserClassType.UserClass_Partcipant)
                    {
                        desc = "Participant";
                    }
                    else if (oParty.UserClassType == ConferenceUserClassType.UserClass_Audience)
                    {
                        desc = "Audience";
                    }
                    // Column 0 is the caption plus image UserClassType minus one, the same mapping
                    // changeUserClass uses.
                    cell = new XPTable.Models.Cell(desc, m_ImgPartyType.Images[(int)oParty.UserClassType - 1]);
                    row.Cells.Add(cell);

                    // Column 1 is floor image 5 of m_ImgPartyType when IsFloor is set, else an
                    // empty cell.
                    if (oParty.IsFloor)
                    {
                        cell = new XPTable.Models.Cell("", m_ImgPartyType.Images[5]);
                    }
                    else
                    {
                        cell = new XPTable.Models.Cell("");
                    }
                    row.Cells.Add(cell);

                    cell = new XPTable.Models.Cell(oParty.Name);
                    row.Cells.Add(cell);

                    cell = new XPTable.Models.Cell(oParty.Address);
                    row.Cells.Add(cell);
                    // This branch only ever sets m_bIsManager to true. A reload in which this
                    // terminal's row has a non-managing class, or has no row at all, leaves an
                    // earlier true in place.
                    if (oParty.Address == m_sAddress)
                    {
                        if ((oParty.UserClassType == ConferenceUserClassType.UserClass_Chair) ||
                            (oParty.UserClassType == ConferenceUserClassType.UserClass_Operator_Visible) ||
                            (oParty.UserClassType == ConferenceUserClassType.UserClass_Operator_Invisible)
                            )
                        {
                            m_bIsManager = true;
                        }
                    }

                    // Column 4 is image 4 for MT_Audio and image 5 for any other media type.
                    if (oParty.MediaType == MediaType.MT_Audio)
                    {
                        cell = new XPTable.Models.Cell("", m_ImgMediaType.Images[4]);
                    }
                    else
                    {
                        cell = new XPTable.Models.Cell("", m_ImgMediaType.Images[5]);
                    }
                    row.Cells.Add(cell);

                    // Columns 5 and 6 show mute icons only for parties that joined the conference.
                    // Others get two empty cells, so every row still has eight cells and the
                    // index-based replacements stay aligned.
                    if (oParty.IsJoinConference)
                    { 
                        if (oParty.IsAudioMute)
                        {
                            cell = new XPTable.Models.Cell("", m_ImgMediaType.Images[1]);
                        }
                        else
                        {
                            cell = new XPTable.Models.Cell("", m_ImgMediaType.Images[0]);
                        }
                        row.Cells.Add(cell);

                        if (oParty.IsVideoMute)
                        {
                            cell = new XPTable.Models.Cell("", m_ImgMediaType.Images[3]);
                        }
                        else
                        {
                            cell = new XPTable.Models.Cell("", m_ImgMediaType.Images[2]);
                        }
                        row.Cells.Add(cell);
                    }
                    else
                    {
                        cell = new XPTable.Models.Cell("");
                        row.Cells.Add(cell);

                        cell = new XPTable.Models.Cell("");
                        row.Cells.Add(cell);
                    }

                    // Column 7 shows the layout's overview image from m_ImgLayout when there is no
                    // position (-1), otherwise the position image from the layout's own list. An
                    // unknown LayoutType is logged and gets an empty cell, keeping the row at
                    // eight cells.
                    if (oParty.LayoutPosition == -1)
                    {
                        int nImageIndex = GetConferenceLayoutIndex(oParty.LayoutType);
                        if (nImageIndex != -1)
                        {
                            cell = new XPTable.Models.Cell("", m_ImgLayout.Images[nImageIndex]);
                        }
                        else
                        {
                            Logger.Info("UI", "Conference Layout[" + oParty.LayoutType + "] 찾을 수 없음");
                            cell = new XPTable.Models.Cell("");
                        }

                        row.Cells.Add(cell);
                    }
                    else
                    {
                        ImageList imgList = GetConferenceLayoutImageList(oParty.LayoutType);
                        if (imgList != null)
                        {
                            cell = new XPTable.Models.Cell("", imgList.Images[oParty.LayoutPosition]);
                        }
                        else
                        {
                            Logger.Info("UI", "Conference Layout[" + oParty.LayoutType + "] 찾을 수 없음");
                            cell = new XPTable.Models.Cell("");
                        }

                        row.Cells.Add(cell);
                    }

                    // Links the row to its PartyItem. Every click handler and update method finds
                    // the party through a row's Tag.
                    row.Tag = oParty;
                    m_oTableModelParty.Rows.Add(row);
                }
                // Pairs with BeginUpdate above, so the grid repaints once for the whole rebuild.
                m_oTableParty.EndUpdate();
            }
            else
            {
                // Posts the rebuild to the owner's thread. m_oSELDALIOParticipantList is read when the
                // call runs, not when it was queued.
                Owner.BeginInvoke(new m_evtParticipantListLoad(LoadParticipantList));
            }
        }

        /// <summary>
        /// A cell click does anything only in call mode and only for a manager. A click on an
        /// existing row enables all four action buttons. Column 0 also opens the user class popup
        /// and column 7 the layout position popup, each preselecting the party's current value.
        /// Clicks past the last row are logged and ignored.
        /// </summary>
        private void m_oTableParty_CellMouseDown(object sender, CellMouseEventArgs e)
        {
            if (m_bIsViewer == true)
            {
                return;
            }
            if (m_bIsManager == false)
            {
                return;
            }

            // Rejects row indexes past the end, for example e.Row 3 when the table has three rows.
            if (e.Row > (m_oTableParty.TableModel.Rows.Count - 1))
            {
                Logger.Info("UI", "==== 선택된 Party가 없습니다.");
                return;
            }

            // The buttons stay enabled after this even if the selection changes later; each click
            // handler checks the selection itself.
            m_btnFloor.Enabled = true;
            m_btnRemove.Enabled = true;
            m_btnAudio.Enabled = true;
            m_btnVideo.Enabled = true;

            if (e.Column == 0)
            {
                XPTable.Models.Row oRow = m_oTableParty.TableModel.Rows[e.Row];

                Data.PartyItem oParty = (Data.PartyItem)oRow.Tag;
                Logger.Info("UI", "==== 선택된 Party[" + oParty.Address + "]");

                // ItemPopup 속성 설정
                m_oImageListUserClassPopup.BackgroundSelectedColor = Color.Lavender;
                m_oImageListUserClassPopup.BackgroundOverColor = Color.BurlyWood;
                m_oImageListUserClassPopup.HLinesColor = Color.FromArgb(182, 189, 210);
                m_oImageListUserClassPopup.VLinesColor = Color.FromArgb(182, 189, 210);
                m_oImageListUserClassPopup.BorderColor = Color.FromArgb(0, 0, 0);
                // Cleared and refilled on every show, so the tooltips do not pile up; their order
                // follows images 0 to 4.
                m_oImageListUserClassPopup.ToolTipDescriptionList.Clear();
                m_oImageListUserClassPopup.ToolTipDescriptionList.Add("Chair");
                m_oImageListUserClassPopup.ToolTipDescriptionList.Add("Operator(Visible)");
                m_oImageListUserClassPopup.ToolTipDescriptionList.Add("Operator(Invisible)");
                m_oImageListUserClassPopup.ToolTipDescriptionList.Add("Participant");
                m_oImageListUserClassPopup.ToolTipDescriptionList.Add("Audience");
                // Preselects UserClassType minus one, the same mapping the table uses.
                m_oImageListUserClassPopup.SelectedItemIndex = ((int)oParty.UserClassType) - 1;
                Logger.Debug("UI", "==== 선택된 Image Item[" + m_oImageListUserClassPopup.SelectedItemIndex + "]");

                // Initialised from m_ImgPartyType with 32 by 32 images and grid arguments 1 and 5
                // each time it is shown.
                m_oImageListUserClassPopup.Init(m_ImgPartyType, 32, 32, 1, 5);
                m_oImageListUserClassPopup.Owner = this;
                Point pImageList;
                // Placed 20 pixels left of the table and 32 pixels below the clicked cell's top,
                // converted from form to screen coordinates.
                pImageList = this.PointToScreen(new Point(m_oTableParty.Location.X - 20, e.CellRect.Y + 32));
                m_oImageListUserClassPopup.Show(pImageList.X, pImageList.Y);
            }
            else if (e.Column == 7)
            {
                XPTable.Models.Row oRow = m_oTableParty.TableModel.Rows[e.Row];

                Data.PartyItem oParty = (Data.PartyItem)oRow.Tag;

                // A party with no position cannot be moved, so no popup opens for it.
                if (oParty.LayoutPosition == -1)
                {
                    Logger.Info("UI", "==== 선택된 Party의 Layout Position 정보가 없습니다.");
                    return;
                }

                // The grid size starts at 2 and is set per layout below. Both Init grid arguments
                // use it; for example S16 gives 4 and 4 for its 16 images.
                int nImageGridRow = 2;

                ImageList imgList = null;
                if (oParty.LayoutType == "A2_A")
                {
                    imgList = m_ImgLayoutA2A;
                    nImageGridRow = 2;
                }
                else if (oParty.LayoutType == "A2_B")
                {
                    imgList = m_ImgLayoutA2B;
                    nImageGridRow = 2;
                }
                else if (oParty.LayoutType == "A2_C")
                {
                    imgList = m_ImgLayoutA2C;
                    nImageGridRow = 2;
                }
                // A new if chain starts here. For the three A2 names none of its branches match,
                // so the list chosen above stands.
                if (oParty.LayoutType == "A3_A")
                {
                    imgList = m_ImgLayoutA3A;
                    nImageGridRow = 2;
                }
                else if (oParty.LayoutType == "A3_B")
                {
                    imgList = m_ImgLayoutA3B;
                    nImageGridRow = 2;
                }
                else if (oParty.LayoutType == "A3_C")
                {
                    imgList = m_ImgLayoutA3C;
                    nImageGridRow = 2;
                }
                else if (oParty.LayoutType == "A4_A")
                {
                    imgList = m_ImgLayoutA4A;
                    nImageGridRow = 3;
                }
                else if (oParty.LayoutType == "A4_B")
                {
                    imgList = m_ImgLayoutA4B;
                    nImageGridRow = 3;
                }
                else if (oParty.LayoutType == "A5_A")
                {
                    imgList = m_ImgLayoutA5A;
                    nImageGridRow = 3;
                }
                else if (oParty.LayoutType == "A5_B")
                {
                    imgList = m_ImgLayoutA5B;
                    nImageGridRow = 3;
                }
                else if (oParty.LayoutType == "A6_A")
                {
                    imgList = m_ImgLayoutA6A;
                    nImageGridRow = 3;
                }
                else if (oParty.LayoutType == "A6_B")
                {
                    imgList = m_ImgLayoutA6B;
                    nImageGridRow = 3;
                }
                else if (oParty.LayoutType == "A7_A")
                {
                    imgList = m_ImgLayoutA7A;
                    nImageGridRow = 3;
                }
                else if (oParty.LayoutType == "A8_A")
                {
                    imgList = m_ImgLayoutA8A;
                    nImageGridRow = 3;
                }
                else if (oParty.LayoutType == "A8_B")
                {
                    imgList = m_ImgLayoutA8B;
                    nImageGridRow = 3;
                }
                else if (oParty.LayoutType == "A9_A")
                {
                    imgList = m_ImgLayoutA9A;
                    nImageGridRow = 5;
                }
                else if (oParty.LayoutType == "A9_B")
                {
                    imgList = m_ImgLayoutA9B;
                    nImageGridRow = 3;
                }
                else if (oParty.LayoutType == "A12_A")
                {
                    imgList = m_ImgLayoutA12A;
                    nImageGridRow = 4;
                }
                else if (oParty.LayoutType == "A16_A")
                {
                    imgList = m_ImgLayoutA16A;
                    nImageGridRow = 5;
                }
                else if (oParty.LayoutType == "A20_A")
                {
                    imgList = m_ImgLayoutA20A;
                    nImageGridRow = 5;
                }
                else if (oParty.LayoutType == "A28_A")
                {
                    imgList = m_ImgLayoutA28A;
                    nImageGridRow = 6;
                }
                else if (oParty.LayoutType == "A48_A")
                {
                    imgList = m_ImgLayoutA48A;
                    nImageGridRow = 7;
                }
                else if (oParty.LayoutType == "S4")
                {
                    imgList = m_ImgLayoutS4;
                    nImageGridRow = 2;
                }
                else if (oParty.LayoutType == "S9")
                {
                    imgList = m_ImgLayoutS9;
                    nImageGridRow = 3;
                }
                else if (oParty.LayoutType == "S16")
                {
                    imgList = m_ImgLayoutS16;
                    nImageGridRow = 4;
                }
                else if (oParty.LayoutType == "S25")
                {
                    imgList = m_ImgLayoutS25;
                    nImageGridRow = 5;
                }
                else if (oParty.LayoutType == "S36")
                {
                    imgList = m_ImgLayoutS36;
                    nImageGridRow = 6;
                }
                else if (oParty.LayoutType == "S64")
                {
                    imgList = m_ImgLayoutS64;
                    nImageGridRow = 8;
                }

                // An unknown LayoutType ends here without opening a popup.
                if (imgList == null)
                {
                    Logger.Info("UI", "==== 선택된 Layout ImageList 정보가 없습니다.");
                    return;
                }
                Logger.Info("UI", "==== 선택된 Party[" + oParty.Address + "]");

                // ItemPopup 속성 설정
                m_oImageListLayoutPositionPopup.BackgroundSelectedColor = Color.Lavender;
                m_oImageListLayoutPositionPopup.BackgroundOverColor = Color.BurlyWood;
                m_oImageListLayoutPositionPopup.HLinesColor = Color.FromArgb(182, 189, 210);
                m_oImageListLayoutPositionPopup.VLinesColor = Color.FromArgb(182, 189, 210);
                m_oImageListLayoutPositionPopup.BorderColor = Color.FromArgb(0, 0, 0);
                m_oImageListLayoutPositionPopup.SelectedItemIndex = oParty.LayoutPosition;
                Logger.Debug("UI", "==== 선택된 Image Item[" + m_oImageListLayoutPositionPopup.SelectedItemIndex + "]");

                m_oImageListLayoutPositionPopup.Init(imgList, 32, 32, nImageGridRow, nImageGridRow);
                m_oImageListLayoutPositionPopup.Owner = this;
                Point pImageList;
                // Positioned from the click's X plus 120 and the cell top plus 32, then converted
                // with PointToScreen.
                pImageList = this.PointToScreen(new Point(e.X + 120, e.CellRect.Y + 32));
                m_oImageListLayoutPositionPopup.Show(pImageList.X, pImageList.Y);
            }

        }
        /// <summary>
        /// Turns a popup pick into a request. Item index i stands for class i + 1, and picking the
        /// current class is logged and ignored. Otherwise a copy of the selected party is sent with
        /// the new class, and the row changes only when ChangePartyUserClass reports success.
        /// </summary>
        private void OnUserClassItemClicked(object sender, ImageListPopupEventArgs e)
        {
            if (m_oTableParty.TableModel.Selections.SelectedItems.Length == 0)
            {
                Logger.Info("UI", "==== 선택된 Party가 없습니다.");
                return;
            }

            // Acts on the first selected row of the table.
            XPTable.Models.Row oRow = m_oTableParty.TableModel.Selections.SelectedItems[0];

            Data.PartyItem oParty = (Data.PartyItem)oRow.Tag;
            Logger.Info("UI", "==== 선택된 Party[" + oParty.Address + "]");

            if ((int)oParty.UserClassType == e.SelectedItem + 1)
            {
                Logger.Info("UI", "==== 선택된 Party[" + oParty.Address + "] User Class[" + oParty.UserClassType + "][" + e.SelectedItem + 1 + "] 이전 설정과 동일함");
                return;
            }

            ConferenceUserClassType enIdx;
            // Casts, then adds one. For example, item 0 becomes enum value 1, which the table
            // shows as image 0.
            enIdx = (ConferenceUserClassType)e.SelectedItem + 1;


            // A fresh PartyItem carries the current values with the request and comes back in
            // requestMsg, so the row's own PartyItem stays untouched until the reply.
            Data.PartyItem oPartyItem = new Data.PartyItem(oParty.Name, oParty.Address, oParty.bIsChair, oParty.UserClassType, oParty.MediaType,
                                                           oParty.IsAudioMute, oParty.IsVideoMute, oParty.LayoutMode, oParty.LayoutType,
                                                           oParty.LayoutPosition, oParty.IsJoinConference, oParty.IsFloor);
            SSCPCMProvider.SeldalioReqChangePartyUserClass(m_nTerminalId, oParty.Name, oParty.Address, m_nCallId, enIdx, oPartyItem, (uint)m_nTerminalId);
        }
        /// <summary>
        /// Same flow for layout positions. The pick is the new position index itself. Parties
        /// without a position and unchanged picks are ignored, and the request sends e.SelectedItem
        /// along with a copy of the party.
        /// </summary>
        private void OnLayoutPositionItemClicked(object sender, ImageListPopupEventArgs e)
        {
            if (m_oTableParty.TableModel.Selections.SelectedItems.Length == 0)
            {
                Logger.Info("UI", "==== 선택된 Party가 없습니다.");
                return;
            }

            XPTable.Models.Row oRow = m_oTableParty.TableModel.Selections.SelectedItems[0];

            Data.PartyItem oParty = (Data.PartyItem)oRow.Tag;
            Logger.Info("UI", "==== 선택된 Party[" + oParty.Address + "]");


            if (oParty.LayoutPosition == -1)
            {
                Logger.Info("UI", "==== 선택된 Party[" + oParty.Address + "] LayoutPosition[" + oParty.LayoutPosition + "] 없음");
                return;
            }
            if (oParty.LayoutPosition == e.SelectedItem)
            {
                Logger.Info("UI", "==== 선택된 Party[" + oParty.Address + "] LayoutPosition[" + oParty.LayoutPosition + "][" + e.SelectedItem + "] 이전 설정과 동일함");
                return;
            }

            Data.PartyItem oPartyItem = new Data.PartyItem(oParty.Name, oParty.Address, oParty.bIsChair, oParty.UserClassType, oParty.MediaType,
                                                           oParty.IsAudioMute, oParty.IsVideoMute, oParty.LayoutMode, oParty.LayoutType,
                                                           oParty.LayoutPosition, oParty.IsJoinConference, oParty.IsFloor);
            SSCPCMProvider.SeldalioReqChangePartyPosition(m_nTerminalId, oParty.Name, oParty.Address, m_nCallId, e.SelectedItem, oPartyItem, (uint)m_nTerminalId);
        }
        private void m_btnChange_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Acts on the first selected row. The row disappears only when RemoveParticipant
        /// reports success.
        /// </summary>
        private void m_btnRemove_Click(object sender, EventArgs e)
        {
            if (m_oTableParty.TableModel.Selections.SelectedItems.Length == 0)
            {
                Logger.Info("UI", "==== 선택된 Party가 없습니다.");
                return;
            }

            XPTable.Models.Row oRow = m_oTableParty.TableModel.Selections.SelectedItems[0];

            Data.PartyItem oParty = (Data.PartyItem)oRow.Tag;
            Logger.Info("UI", "==== 선택된 Party[" + oParty.Address + "]");

            // The row's own PartyItem goes with the request, not a copy; Event_RemoveParty matches
            // it by Address only.
            SSCPCMProvider.SeldalioReqRemoveParticipant(m_nTerminalId, oParty.Name, oParty.Address, m_nCallId, oParty, (uint)m_nTerminalId);
        }
        /// <summary>
        /// Closing raises ParticipantFrm_Closed, which removes the SessionEvent handler and
        /// activates the owner.
        /// </summary>
        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// The floor icon moves only when AssignFloor reports success.
        /// </summary>
        private void m_btnFloor_Click(object sender, EventArgs e)
        {
            if (m_oTableParty.TableModel.Selections.SelectedItems.Length == 0)
            {
                Logger.Info("UI", "==== 선택된 Party가 없습니다.");
                return;
            }

            XPTable.Models.Row oRow = m_oTableParty.TableModel.Selections.SelectedItems[0];

            Data.PartyItem oParty = (Data.PartyItem)oRow.Tag;
            Logger.Info("UI", "==== 선택된 Party[" + oParty.Address + "]");

            // As with removal, the row's PartyItem itself goes with the request. On success,
            // assignFloor also clears IsFloor on every other row.
            SSCPCMProvider.SeldalioReqAssignFloor(m_nTerminalId, oParty.Name, oParty.Address, m_nCallId, oParty, (uint)m_nTerminalId);
        }
        /// <summary>
        /// Sends an audio mute change together with a copy of the party. The table updates only
        /// when ChangePartyMute reports success.
        /// </summary>
        private void m_btnAudio_Click(object sender, EventArgs e)
        {
            if (m_oTableParty.TableModel.Selections.SelectedItems.Length == 0)
            {
                Logger.Info("UI", "==== 선택된 Party가 없습니다.");
                return;
            }

            XPTable.Models.Row oRow = m_oTableParty.TableModel.Selections.SelectedItems[0];

            Data.PartyItem oParty = (Data.PartyItem)oRow.Tag;
            Logger.Info("UI", "==== 선택된 Party[" + oParty.Address + "] Audio [" + oParty.IsAudioMute.ToString() + "]");

            Data.PartyItem oPartyItem = new Data.PartyItem(oParty.Name, oParty.Address, oParty.bIsChair, oParty.UserClassType, oParty.MediaType,
                                                           oParty.IsAudioMute, oParty.IsVideoMute, oParty.LayoutMode, oParty.LayoutType,
                                                           oParty.LayoutPosition, oParty.IsJoinConference, oParty.IsFloor);

            // bState is the party's current audio mute state, not the flipped one.
            // SeldalioReqChangeaPartyMute decides what is asked of the switch.
            bool bState = false;
            if (oParty.IsAudioMute)
            {
                bState = true;
            }
            else
            {
                bState = false;
            }
            SSCPCMProvider.SeldalioReqChangeaPartyMute(m_nTerminalId, oParty.Name, oParty.Address, m_nCallId, MediaType.MT_Audio, bState, oPartyItem, (uint)m_nTerminalId);
        }
        /// <summary>
        /// Video counterpart of m_btnAudio_Click. bState is the current IsVideoMute and
        /// MediaType.MT_Video selects the stream; the reply goes through the same changePartyMute
        /// path.
        /// </summary>
        private void m_btnVideo_Click(object sender, EventArgs e)
        {
            if (m_oTableParty.TableModel.Selections.SelectedItems.Length == 0)
            {
                Logger.Info("UI", "==== 선택된 Party가 없습니다.");
                return;
            }

            XPTable.Models.Row oRow = m_oTableParty.TableModel.Selections.SelectedItems[0];

            Data.PartyItem oParty = (Data.PartyItem)oRow.Tag;
            Logger.Info("UI", "==== 선택된 Party[" + oParty.Address + "] Audio [" + oParty.IsAudioMute.ToString() + "]");

            Data.PartyItem oPartyItem = new Data.PartyItem(oParty.Name, oParty.Address, oParty.bIsChair, oParty.UserClassType, oParty.MediaType,
                                                           oParty.IsAudioMute, oParty.IsVideoMute, oParty.LayoutMode, oParty.LayoutType,
                                                           oParty.LayoutPosition, oParty.IsJoinConference, oParty.IsFloor);

            bool bState = false;
            // Passes the current video mute state unchanged, matching how the audio button passes
            // its state.
            if (oParty.IsVideoMute)
            {
                bState = true;
            }
            else
            {
                bState = false;
            }
            SSCPCMProvider.SeldalioReqChangeaPartyMute(m_nTerminalId, oParty.Name, oParty.Address, m_nCallId, MediaType.MT_Video, bState, oPartyItem, (uint)m_nTerminalId);
        }
        #endregion
        #endregion
    }
}
