/*
 * Lists parked calls in a tree and asks the provider to pick up the chosen one. The caller gives a
 * terminal id to the constructor and hands over the list through m_oSELDALIOParkCallList_Set
 * before the form is shown. On load, each ParkCallItem becomes a node that carries the item in its
 * Tag. Selecting a node enables Ok, which sends a group park pickup request for that item's call
 * id and then closes the form. The mouse handlers move the window by the distance the cursor is
 * dragged.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Net.Sockets;
using System.ComponentModel;

using MWControls;
using SmartAttendantConsole.Data;
using SmartAttendantConsole.SELDALIO;

namespace SmartAttendantConsole
{
    public class ParkCallFrm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Remains null until m_oSELDALIOParkCallList_Set assigns it.
        /// </summary>
        SELDALIOParkCallList m_oSELDALIOParkCallList = null;
        
        /// <summary>
        /// Serves both as the requesting terminal and, cast to uint, as the pickup destination in
        /// the Ok request.
        /// </summary>
        int m_nTerminalId = 0;

        private System.Windows.Forms.Panel m_panelParkGroup;
        private System.Windows.Forms.Button m_btnOk;
        private System.Windows.Forms.Button m_btnCancel;

        private MWControls.MWTreeView m_tvParkCallList;
        private System.Windows.Forms.ImageList m_ImgListContents;
        private System.Windows.Forms.PictureBox m_pbxImage;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Cursor position within the form at mouse down, used as the drag offset.
        /// </summary>
        Point m_oPointRect = new Point(0, 0);

        public ParkCallFrm(int nTerminalId)
        {
            InitializeComponent();

            m_nTerminalId = nTerminalId;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form 设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParkCallFrm));
            this.m_panelParkGroup = new System.Windows.Forms.Panel();
            this.m_pbxImage = new System.Windows.Forms.PictureBox();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_tvParkCallList = new MWControls.MWTreeView();
            this.m_ImgListContents = new System.Windows.Forms.ImageList(this.components);
            this.m_panelParkGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbxImage)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panelParkGroup
            // 
            this.m_panelParkGroup.Controls.Add(this.m_pbxImage);
            this.m_panelParkGroup.Controls.Add(this.m_btnOk);
            this.m_panelParkGroup.Controls.Add(this.m_btnCancel);
            this.m_panelParkGroup.Controls.Add(this.m_tvParkCallList);
            this.m_panelParkGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelParkGroup.Location = new System.Drawing.Point(0, 0);
            this.m_panelParkGroup.Name = "m_panelParkGroup";
            this.m_panelParkGroup.Size = new System.Drawing.Size(450, 352);
            this.m_panelParkGroup.TabIndex = 3;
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
            // m_btnOk
            // 
            this.m_btnOk.Enabled = false;
            this.m_btnOk.Location = new System.Drawing.Point(220, 321);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(75, 23);
            this.m_btnOk.TabIndex = 0;
            this.m_btnOk.Text = "Ok";
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Location = new System.Drawing.Point(308, 321);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 1;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_tvParkCallList
            // 
            this.m_tvParkCallList.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_tvParkCallList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_tvParkCallList.CheckedNodes = ((System.Collections.Hashtable)(resources.GetObject("m_tvParkCallList.CheckedNodes")));
            this.m_tvParkCallList.Font = new System.Drawing.Font("Arial", 9.75F);
            this.m_tvParkCallList.ImageIndex = 0;
            this.m_tvParkCallList.ImageList = this.m_ImgListContents;
            this.m_tvParkCallList.ItemHeight = 20;
            this.m_tvParkCallList.Location = new System.Drawing.Point(160, 3);
            this.m_tvParkCallList.MultiSelect = MWCommon.TreeViewMultiSelect.Off;
            this.m_tvParkCallList.Name = "m_tvParkCallList";
            this.m_tvParkCallList.SelectedImageIndex = 0;
            this.m_tvParkCallList.SelNodes = ((System.Collections.Hashtable)(resources.GetObject("m_tvParkCallList.SelNodes")));
            this.m_tvParkCallList.ShowLines = false;
            this.m_tvParkCallList.Size = new System.Drawing.Size(288, 309);
            this.m_tvParkCallList.TabIndex = 2;
            this.m_tvParkCallList.AfterSelNodeChanged += new System.EventHandler(this.m_tvParkCallList_AfterSelNodeChanged);
            this.m_tvParkCallList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_tvParkCallList_AfterSelect);
            // 
            // m_ImgListContents
            // 
            this.m_ImgListContents.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgListContents.ImageStream")));
            this.m_ImgListContents.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgListContents.Images.SetKeyName(0, "");
            this.m_ImgListContents.Images.SetKeyName(1, "");
            // 
            // ParkCallFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(450, 352);
            this.Controls.Add(this.m_panelParkGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ParkCallFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " Parked Calls";
            this.Load += new System.EventHandler(this.ParkCallFrm_Load);
            this.m_panelParkGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pbxImage)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Interface

        //MouseDown
        private void ParkCallFrm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_oPointRect.X = e.X;
            m_oPointRect.Y = e.Y;
        }
        
        //MouseMove
        private void ParkCallFrm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point pointForm = new System.Drawing.Point();
                Point pointLocation = this.Location;

                // Shifts the form by the cursor's movement since the grab point. For example, a
                // grab at (10,10) and a move to (15,12) shift the form by (5,2).
                pointForm = new Point(pointLocation.X + e.X - m_oPointRect.X, Location.Y + e.Y - m_oPointRect.Y);
                
                this.Location = pointForm;

            }
        }

        private void m_btnOk_Click(object sender, System.EventArgs e)
        {
            // Ok is enabled only after a node is selected, so SelectedNode is set here. The cast
            // depends on Load putting a ParkCallItem in every node's Tag.
            ParkCallItem oParkCallItem = (ParkCallItem)((TreeNode)((TreeView)m_tvParkCallList).SelectedNode).Tag;
            SSCPCMProvider.SeldalioReqGroupParkCallPickup(m_nTerminalId, oParkCallItem.CallId, (uint)m_nTerminalId);
            
            
            this.Close();
        }

        private void m_btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void ParkCallFrm_Load(object sender, System.EventArgs e)
        {

            // m_oSELDALIOParkCallList_Set must be called before the form loads, or this loop
            // dereferences null. An empty list leaves the tree empty and Ok disabled.
            for (int i = 0; i < m_oSELDALIOParkCallList.ParkCallList.Count; i++)
            {
                ParkCallItem oItem = (ParkCallItem)m_oSELDALIOParkCallList.ParkCallList[i];

                string strDisplay = "";

                // A named call shows as "Name[Address] WaitTime" and an unnamed one as "Address
                // WaitTime".
                if (oItem.Name.Length != 0)
                {
                    strDisplay = oItem.Name + "[" + oItem.Address + "] " + oItem.WaitTime;
                }
                else
                {
                    strDisplay = oItem.Address + " " + oItem.WaitTime;
                }

                // Uses image 0 for both the normal and the selected state.
                TreeNode oTreeNode = new TreeNode(strDisplay,0,0);
                oTreeNode.Tag = oItem;
                m_tvParkCallList.Nodes.Add(oTreeNode);

            }
           
        }
        private void m_tvParkCallList_AfterSelNodeChanged(object sender, System.EventArgs e)
        {
            // Nothing disables Ok again, so once a node has been selected it stays enabled.
            this.m_btnOk.Enabled = true;
        }

        //Sets the list of parked calls shown by this form
        public void m_oSELDALIOParkCallList_Set(SELDALIOParkCallList oSELDALIOParkCallList)
        {
            // Load reads this field, so it must be set before the form is shown.
            m_oSELDALIOParkCallList = oSELDALIOParkCallList;                 
        }

        private void m_tvParkCallList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Handles the standard selection event as well as AfterSelNodeChanged, and enables Ok
            // the same way.
            this.m_btnOk.Enabled = true;
        }
        #endregion Interface

    }
}
