/*
 * Shows a conference-room picker dialog. It fills an XPTable grid from a conference list that the
 * caller supplies, and it lets the user join or inspect a room. The caller must pass the list to
 * m_oSELDALIOConferenceList_Set before the form loads. On Load, LoadConferenceList builds one row
 * per ConferenceItem and stores the item in the row's Tag. The cell and button handlers read that
 * Tag back. Join then sends a dial request and closes the form, while View opens a modal
 * ParticipantFrm for the chosen room.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;
using System.ComponentModel;

using XPTable.Editors;
using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;

using SmartAttendantConsole.Data;
using SmartAttendantConsole.SELDALIO;

namespace SmartAttendantConsole
{
    /// <summary>
    /// Conference Frm
    /// UI의 Conference Dialog에 대한 Class이다.
    /// </summary>
    public class ConferenceFrm : Form
    {
        #region Value Define
        /// <summary>
        /// Parameterless delegate that LoadConferenceList uses to post itself back onto the UI
        /// thread.
        /// </summary>
        public delegate void m_evtConferenceListLoad ();
        #endregion

        #region Member Variable
        /// <summary>
        /// Source of the rows; it stays null until m_oSELDALIOConferenceList_Set runs, so the form
        /// must not be shown before that call.
        /// </summary>
        SELDALIOConferenceListInfo m_oSELDALIOConferenceListInfo = null;
        /// <summary>
        /// Client-coordinate point of the last mouse press, used as the anchor while dragging the
        /// form.
        /// </summary>
        private Point m_oPointRect = new Point(0, 0);
        /// <summary>
        /// Terminal id and local address from the constructor, passed unchanged to the dial request
        /// and to ParticipantFrm.
        /// </summary>
        private int m_nTerminalId;
        private string m_sAddress = "";
        #endregion

        #region Component Define
        private XPTable.Renderers.GradientHeaderRenderer m_oGradientRenderer;

        private Button m_btnCancel;
        private Panel m_panelConference;
        private Button m_btnJoin;
        private PictureBox m_pbxImage;
        private Button m_btnView;

        private XPTable.Models.Table m_oTableConference;
        private XPTable.Models.ColumnModel m_oColumnModel;
        private XPTable.Models.TableModel m_oTableModel;
        private XPTable.Models.ImageColumn m_tcType;
        private XPTable.Models.TextColumn m_tcName;
        private XPTable.Models.TextColumn m_tcAddress;
        private XPTable.Models.TextColumn m_tcPartyNumber;
        private XPTable.Models.ImageColumn m_tcSecret;
        private XPTable.Models.ImageColumn m_tcMedia;
        private XPTable.Models.ImageColumn m_tcLayout;

        /// <summary>
        /// The image lists are created inside the components container, so disposing that container
        /// also releases them.
        /// </summary>
        private ImageList m_ImgConferenceType;
        private ImageList m_ImgMediaType;
        private ImageList m_ImgLayout;
        private ImageList m_ImgSecret;

        private System.ComponentModel.IContainer components;
        #endregion



        /// <summary>
        /// 기본 생성자이다.
        /// </summary>
        public ConferenceFrm (int nTerminalId, string sAddress)
        {
            // The header renderer is attached only after InitializeComponent, because the table
            // does not exist before that call.
            InitializeComponent();
            this.m_oGradientRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            m_oTableConference.HeaderRenderer = m_oGradientRenderer;

            m_nTerminalId = nTerminalId;
            m_sAddress = sAddress;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the image lists, so it is disposed only on an explicit Dispose, not
            // during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer에서 생성한 code이다.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConferenceFrm));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            this.m_ImgConferenceType = new System.Windows.Forms.ImageList(this.components);
            this.m_panelConference = new System.Windows.Forms.Panel();
            this.m_oTableConference = new XPTable.Models.Table();
            this.m_oColumnModel = new XPTable.Models.ColumnModel();
            this.m_tcType = new XPTable.Models.ImageColumn();
            this.m_tcName = new XPTable.Models.TextColumn();
            this.m_tcAddress = new XPTable.Models.TextColumn();
            this.m_tcPartyNumber = new XPTable.Models.TextColumn();
            this.m_tcSecret = new XPTable.Models.ImageColumn();
            this.m_tcMedia = new XPTable.Models.ImageColumn();
            this.m_tcLayout = new XPTable.Models.ImageColumn();
            this.m_oTableModel = new XPTable.Models.TableModel();
            this.m_btnView = new System.Windows.Forms.Button();
            this.m_pbxImage = new System.Windows.Forms.PictureBox();
            this.m_btnJoin = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_ImgMediaType = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgLayout = new System.Windows.Forms.ImageList(this.components);
            this.m_ImgSecret = new System.Windows.Forms.ImageList(this.components);
            this.m_panelConference.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oTableConference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbxImage)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ImgConferenceType
            // 
            this.m_ImgConferenceType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgConferenceType.ImageStream")));
            this.m_ImgConferenceType.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgConferenceType.Images.SetKeyName(0, "");
            this.m_ImgConferenceType.Images.SetKeyName(1, "");
            this.m_ImgConferenceType.Images.SetKeyName(2, "");
            this.m_ImgConferenceType.Images.SetKeyName(3, "");
            this.m_ImgConferenceType.Images.SetKeyName(4, "");
            this.m_ImgConferenceType.Images.SetKeyName(5, "");
            // 
            // m_panelConference
            // 
            this.m_panelConference.BackColor = System.Drawing.SystemColors.Control;
            this.m_panelConference.Controls.Add(this.m_oTableConference);
            this.m_panelConference.Controls.Add(this.m_btnView);
            this.m_panelConference.Controls.Add(this.m_pbxImage);
            this.m_panelConference.Controls.Add(this.m_btnJoin);
            this.m_panelConference.Controls.Add(this.m_btnCancel);
            this.m_panelConference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelConference.Location = new System.Drawing.Point(0, 0);
            this.m_panelConference.Name = "m_panelConference";
            this.m_panelConference.Size = new System.Drawing.Size(706, 352);
            this.m_panelConference.TabIndex = 4;
            // 
            // m_oTableConference
            // 
            this.m_oTableConference.BorderColor = System.Drawing.Color.Black;
            this.m_oTableConference.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_oTableConference.ColumnModel = this.m_oColumnModel;
            this.m_oTableConference.ColumnResizing = false;
            this.m_oTableConference.CustomEditKey = System.Windows.Forms.Keys.F12;
            this.m_oTableConference.DataMember = null;
            this.m_oTableConference.DataSourceColumnBinder = dataSourceColumnBinder1;
            this.m_oTableConference.EditStartAction = XPTable.Editors.EditStartAction.CustomKey;
            this.m_oTableConference.FullRowSelect = true;
            this.m_oTableConference.GridLines = XPTable.Models.GridLines.Both;
            this.m_oTableConference.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.m_oTableConference.Location = new System.Drawing.Point(160, 0);
            this.m_oTableConference.Name = "m_oTableConference";
            this.m_oTableConference.SelectionBackColor = System.Drawing.Color.Lavender;
            this.m_oTableConference.SelectionForeColor = System.Drawing.Color.Black;
            this.m_oTableConference.SelectionStyle = XPTable.Models.SelectionStyle.Grid;
            this.m_oTableConference.Size = new System.Drawing.Size(548, 304);
            this.m_oTableConference.TabIndex = 5;
            this.m_oTableConference.TableModel = this.m_oTableModel;
            this.m_oTableConference.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.m_oTableConference.CellMouseDown += new XPTable.Events.CellMouseEventHandler(this.m_oTableConference_CellMouseDown);
            // 
            // m_oColumnModel
            // 
            this.m_oColumnModel.Columns.AddRange(new XPTable.Models.Column[] {
            this.m_tcType,
            this.m_tcName,
            this.m_tcAddress,
            this.m_tcPartyNumber,
            this.m_tcSecret,
            this.m_tcMedia,
            this.m_tcLayout});
            // 
            // m_tcType
            // 
            this.m_tcType.Text = "Type";
            this.m_tcType.Width = 110;
            // 
            // m_tcName
            // 
            this.m_tcName.Text = "Name";
            this.m_tcName.Width = 150;
            // 
            // m_tcAddress
            // 
            this.m_tcAddress.Text = "Address";
            // 
            // m_tcPartyNumber
            // 
            this.m_tcPartyNumber.Text = "Party";
            this.m_tcPartyNumber.Width = 60;
            // 
            // m_tcSecret
            // 
            this.m_tcSecret.Text = "Secret";
            this.m_tcSecret.Width = 50;
            // 
            // m_tcMedia
            // 
            this.m_tcMedia.Text = "Media";
            this.m_tcMedia.Width = 50;
            // 
            // m_tcLayout
            // 
            this.m_tcLayout.Text = "Layout";
            this.m_tcLayout.Width = 50;
            // 
            // m_oTableModel
            // 
            this.m_oTableModel.RowHeight = 32;
            // 
            // m_btnView
            // 
            this.m_btnView.Enabled = false;
            this.m_btnView.Location = new System.Drawing.Point(296, 320);
            this.m_btnView.Name = "m_btnView";
            this.m_btnView.Size = new System.Drawing.Size(75, 23);
            this.m_btnView.TabIndex = 4;
            this.m_btnView.Text = "View";
            this.m_btnView.Click += new System.EventHandler(this.m_btnView_Click);
            // 
            // m_pbxImage
            // 
            this.m_pbxImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_pbxImage.BackgroundImage")));
            this.m_pbxImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pbxImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_pbxImage.Location = new System.Drawing.Point(0, 0);
            this.m_pbxImage.Name = "m_pbxImage";
            this.m_pbxImage.Size = new System.Drawing.Size(160, 352);
            this.m_pbxImage.TabIndex = 3;
            this.m_pbxImage.TabStop = false;
            // 
            // m_btnJoin
            // 
            this.m_btnJoin.Enabled = false;
            this.m_btnJoin.Location = new System.Drawing.Point(207, 320);
            this.m_btnJoin.Name = "m_btnJoin";
            this.m_btnJoin.Size = new System.Drawing.Size(75, 23);
            this.m_btnJoin.TabIndex = 0;
            this.m_btnJoin.Text = "Join";
            this.m_btnJoin.Click += new System.EventHandler(this.m_btnJoin_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Location = new System.Drawing.Point(384, 320);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 1;
            this.m_btnCancel.Text = "Cancel";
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
            // m_ImgSecret
            // 
            this.m_ImgSecret.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgSecret.ImageStream")));
            this.m_ImgSecret.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgSecret.Images.SetKeyName(0, "");
            this.m_ImgSecret.Images.SetKeyName(1, "");
            // 
            // ConferenceFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(706, 352);
            this.Controls.Add(this.m_panelConference);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ConferenceFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " Conference Rooms";
            this.Load += new System.EventHandler(this.ConferenceFrm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ConferenceFrm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ConferenceFrm_MouseMove);
            this.m_panelConference.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_oTableConference)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbxImage)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        void ConferenceFrm_MouseDown(object sender, MouseEventArgs e)
        {
            // Stores the press point relative to the form so that MouseMove can compute how far
            // the cursor has travelled.
            m_oPointRect.X = e.X;
            m_oPointRect.Y = e.Y;
        }

        void ConferenceFrm_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a left-button drag moves the window; other buttons leave it where it is.
            if (e.Button == MouseButtons.Left)
            {
                Point pt = this.Location;
                // Shifts the form by the cursor's offset from the anchor. For example, with the
                // anchor at (10,10) and the cursor at (15,12), the form moves 5 right and 2 down,
                // which puts the cursor back at about (10,10).
                Point showw = new Point(pt.X + (e.X - m_oPointRect.X), Location.Y + (e.Y - m_oPointRect.Y));

                Location = showw;
            }
        }

        /// <summary>
        /// Must be called before the form loads, because the load handler reads this list without a
        /// null check.
        /// </summary>
        public void m_oSELDALIOConferenceList_Set(SELDALIOConferenceListInfo oSELDALIOConferenceListInfo)
        {
            m_oSELDALIOConferenceListInfo = oSELDALIOConferenceListInfo;
        }

        private void ConferenceFrm_Load(object sender, EventArgs e)
        {
            LoadConferenceList();
        }

        /// <summary>
        /// Maps a layout code to its position in m_ImgLayout (0 to 27), in the same order as the
        /// image list. Any code not in the table, including null, returns -1, for example "S9"
        /// gives 23.
        /// </summary>
        private int GetConferenceLayoutIndex(string sLayout)
        {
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

        /// <summary>
        /// Inverse of GetConferenceLayoutIndex; an index outside 0 to 27 returns an empty string.
        /// </summary>
        private string GetConferenceLayoutName(int nIndex)
        {
            string sLayoutName = string.Empty;

            if (nIndex == 0) sLayoutName = "A2_A";
            else if (nIndex == 1) sLayoutName = "A2_B";
            else if (nIndex == 2) sLayoutName = "A2_C";
            else if (nIndex == 3) sLayoutName = "A3_A";
            else if (nIndex == 4) sLayoutName = "A3_B";
            else if (nIndex == 5) sLayoutName = "A3_C";
            else if (nIndex == 6) sLayoutName = "A4_A";
            else if (nIndex == 7) sLayoutName = "A4_B";
            else if (nIndex == 8) sLayoutName = "A5_A";
            else if (nIndex == 9) sLayoutName = "A5_B";
            else if (nIndex == 10) sLayoutName = "A6_A";
            else if (nIndex == 11) sLayoutName = "A6_B";
            else if (nIndex == 12) sLayoutName = "A7_A";
            else if (nIndex == 13) sLayoutName = "A8_A";
            else if (nIndex == 14) sLayoutName = "A8_B";
            else if (nIndex == 15) sLayoutName = "A9_A";
            else if (nIndex == 16) sLayoutName = "A9_B";
            else if (nIndex == 17) sLayoutName = "A12_A";
            else if (nIndex == 18) sLayoutName = "A16_A";
            else if (nIndex == 19) sLayoutName = "A20_A";
            else if (nIndex == 20) sLayoutName = "A28_A";
            else if (nIndex == 21) sLayoutName = "A48_A";
            else if (nIndex == 22) sLayoutName = "S4";
            else if (nIndex == 23) sLayoutName = "S9";
            else if (nIndex == 24) sLayoutName = "S16";
            else if (nIndex == 25) sLayoutName = "S25";
            else if (nIndex == 26) sLayoutName = "S36";
            else if (nIndex == 27) sLayoutName = "S64";

            return sLayoutName;
        }

        private void LoadConferenceList()
        {
            // When called off the UI thread, it re-queues itself through the owner's BeginInvoke
            // and returns at once. The table is then rebuilt later on the UI thread, not before
            // this call returns.
            if (this.InvokeRequired == true)
            {
                Owner.BeginInvoke(new m_evtConferenceListLoad(LoadConferenceList));
                return;
            }

            // BeginUpdate and EndUpdate enclose the rebuild so that the grid redraws only once,
            // after all rows are added.
            m_oTableConference.BeginUpdate();
            m_oTableModel.Rows.Clear();

            // m_oSELDALIOConferenceList_Set must be called before the form loads. Each reload clears
            // and rebuilds every row, so reloading never duplicates rooms.
            for(int i = 0; i < m_oSELDALIOConferenceListInfo.ConferenceList.Count; i++)
            {
                // The list is cast entry by entry, so every element must be a ConferenceItem or
                // the cast throws.
                ConferenceItem oConference = (ConferenceItem)m_oSELDALIOConferenceListInfo.ConferenceList[i];

                // Cells are added in the column model's order: Type, Name, Address, Party, Secret,
                // Media, Layout. Every row gets all seven, so the cells line up with their
                // columns.
                XPTable.Models.Row rowitem = new XPTable.Models.Row();
                XPTable.Models.Cell cell = null;

                // The Type cell pairs a text label with an icon that depends on whether anyone is
                // connected. Dial-out uses image 1 when active and 0 when idle; any other type is
                // shown as Meet Me with image 3 or 2.
                if (oConference.Type == ConferenceType.DialOutConference)
                {
                    if (oConference.ActParticipantNumber > 0)
                    {
                        cell = new XPTable.Models.Cell("Dial Out", m_ImgConferenceType.Images[1]);
                    }
                    else
                    {
                        cell = new XPTable.Models.Cell("Dial Out", m_ImgConferenceType.Images[0]);
                    }
                    rowitem.Cells.Add(cell);
                }
                else
                {
                    if (oConference.ActParticipantNumber > 0)
                    {
                        cell = new XPTable.Models.Cell("Meet Me", m_ImgConferenceType.Images[3]);
                    }
                    else
                    {
                        cell = new XPTable.Models.Cell("Meet Me", m_ImgConferenceType.Images[2]);
                    }
                    rowitem.Cells.Add(cell);
                }

                cell = new XPTable.Models.Cell(oConference.DisplayName);
                rowitem.Cells.Add(cell);

                cell = new XPTable.Models.Cell(oConference.Address);
                rowitem.Cells.Add(cell);

                string strParty = "";
                // Shows the current and maximum participant counts, for example 3 of 10 gives
                // "3/10".
                strParty = oConference.ActParticipantNumber + "/" + oConference.MaxParticipantNumber;
                cell = new XPTable.Models.Cell(strParty);
                rowitem.Cells.Add(cell);

                // Secret rooms use image 0 of m_ImgSecret and all others use image 1.
                if (oConference.IsSecret == true)
                {
                    cell = new XPTable.Models.Cell("", m_ImgSecret.Images[0]);
                }
                else
                {
                    cell = new XPTable.Models.Cell("", m_ImgSecret.Images[1]);
                }
                rowitem.Cells.Add(cell);


                // Audio-only rooms use media image 4; every other media type uses image 5.
                if (oConference.MediaType == MediaType.MT_Audio)
                {
                    cell = new XPTable.Models.Cell("", m_ImgMediaType.Images[4]);
                }
                else
                {
                    cell = new XPTable.Models.Cell("", m_ImgMediaType.Images[5]);
                }
                rowitem.Cells.Add(cell);

                // Audio rooms get an empty layout cell, because the layout image applies only to
                // other media types; the empty cell keeps the row at seven cells.
                if (oConference.MediaType == MediaType.MT_Audio)
                {
                    cell = new XPTable.Models.Cell("");
                    rowitem.Cells.Add(cell);
                }
                else
                {
                    int nImage = GetConferenceLayoutIndex(oConference.LayoutType);

                    // An unknown layout code is logged and shown as a blank cell rather than
                    // indexing the image list with -1.
                    if (nImage != -1)
                    {
                        cell = new XPTable.Models.Cell("", m_ImgLayout.Images[nImage]);
                    }
                    else
                    {
                        Logger.Info("UI", "Conference Layout[" + oConference.LayoutType + "] 찾을 수 없음");
                        cell = new XPTable.Models.Cell("");
                    }
                    rowitem.Cells.Add(cell);
                }

                // The handlers read the ConferenceItem back from this Tag, so each row must carry
                // its item here.
                rowitem.Tag = oConference;
                m_oTableModel.Rows.Add(rowitem);
            }
            m_oTableConference.EndUpdate();
        }

        private void m_oTableConference_CellMouseDown(object sender, CellMouseEventArgs e)
        {
            // Clicks below the last row return without changing the buttons, which keep whatever
            // state the last valid click gave them.
            if (e.Row > m_oTableConference.TableModel.Rows.Count - 1)
            {
                Logger.Info("UI", "==== 선택된 Party가 없습니다.");
                return;
            }

            XPTable.Models.Row oSelectRow = m_oTableConference.TableModel.Rows[e.Row];
            ConferenceItem oConferenceItem = (ConferenceItem)oSelectRow.Tag;
            // An idle Meet-Me room, with a Meet-Me type and zero participants, can be joined but
            // has nobody to view. In that case Join is enabled and View is disabled; any other
            // room enables both.
            if (oConferenceItem.Type == ConferenceType.MeetMeConference && oConferenceItem.ActParticipantNumber == 0)
            {
                Logger.Info("UI", "==== 선택된 Conference가 비활성화된 Meet-Me 입니다.");
                m_btnJoin.Enabled = true;
                m_btnView.Enabled = false;
                return;
            }
            else
            {
                Logger.Info("UI", "==== 선택된 Conference[" + oConferenceItem.Address + "] Id[" + oConferenceItem.Id + "]");
                m_btnJoin.Enabled = true;
                m_btnView.Enabled = true;
            }
        }

        private void m_btnJoin_Click(object sender, EventArgs e)
        {
            // Uses the table's selection, not the clicked cell, and returns quietly if nothing is
            // selected.
            if (m_oTableConference.TableModel.Selections.SelectedItems.Length == 0)
            {
                Logger.Info("UI", "==== 선택된 Conference가 없습니다.");
                return;
            }

            XPTable.Models.Row oSelectRow = m_oTableConference.TableModel.Selections.SelectedItems[0];
            ConferenceItem oConferenceItem = (ConferenceItem)oSelectRow.Tag;
            Logger.Info("UI", "==== 선택된 Conference[" + oConferenceItem.Address + "]");

            // Dials the selected conference's address from this terminal and address; the form
            // then closes without waiting for any result.
            SSCPCMProvider.SeldalioReqDial(m_nTerminalId, m_sAddress, oConferenceItem.Address, 0);

            Close();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void m_btnView_Click(object sender, EventArgs e)
        {
            if (m_oTableConference.TableModel.Selections.SelectedItems.Length == 0)
            {
                Logger.Info("UI", "==== 선택된 Conference가 없습니다.");
                return;
            }

            XPTable.Models.Row oSelectRow = m_oTableConference.TableModel.Selections.SelectedItems[0];
            ConferenceItem oConferenceItem = (ConferenceItem)oSelectRow.Tag;
            // Repeats the idle Meet-Me check here, so View still refuses such a room if it is
            // reached with that row selected.
            if (oConferenceItem.Type == ConferenceType.MeetMeConference && oConferenceItem.ActParticipantNumber == 0)
            {
                Logger.Info("UI", "==== 선택된 Conference가 비활성화된 Meet-Me 입니다.");
                return;
            }
            else
            {
                Logger.Info("UI", "==== 선택된 Conference[" + oConferenceItem.Address + "] Id[" + oConferenceItem.Id + "]");
            }


            // Opens the participant list for the room's Id, modally and owned by this form.
            ParticipantFrm oParticipanteFrm = new ParticipantFrm(m_nTerminalId, m_sAddress, oConferenceItem.Id);
            oParticipanteFrm.Owner = this;
            oParticipanteFrm.ShowDialog();

            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // once the dialog returns.
            oParticipanteFrm.Dispose();
        }
    }
}
