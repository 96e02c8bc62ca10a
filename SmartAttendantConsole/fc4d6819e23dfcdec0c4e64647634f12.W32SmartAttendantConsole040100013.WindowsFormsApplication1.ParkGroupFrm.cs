/*
 * Shows the park groups as a list of tree nodes and sends a group-park request for the one the
 * user picks. The caller builds the form with a terminal id, address and call id, then hands it
 * the group list through m_oSELDALIOParkGroupList_Set. Load adds one node per ParkGroupItem and
 * stores the item in the node's Tag. Choosing a node enables OK, which reads that Tag, sends the
 * request through SSCPCMProvider and closes. Dragging with the left mouse button anywhere on the
 * form moves it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using SmartAttendantConsole.SELDALIO;
using SmartAttendantConsole.Data;

namespace SmartAttendantConsole
{
    /// <summary>
    /// Summary description for ParkGroupFrm.
    /// </summary>
    public class ParkGroupFrm : System.Windows.Forms.Form
    {
        private SmartAttendantConsole.SELDALIO.SELDALIOParkGroupList m_oSELDALIOParkGroupList;
        private int m_nTerminalId;         
        private int m_nCallId;
        private System.Windows.Forms.Button m_btnOk;
        private System.Windows.Forms.Button m_btnCancel;
        private System.Windows.Forms.Panel m_panelParkGroup;
        private System.Windows.Forms.ImageList m_ImgListContents;

        /// <summary>
        /// Holds the point where the mouse was pressed, in form coordinates; MouseMove uses it to
        /// keep that point under the cursor while dragging.
        /// </summary>
        private System.Drawing.Point m_oPointRect = new System.Drawing.Point(0,0);
        private MWControls.MWTreeView m_tvParkGroupList;
        private System.Windows.Forms.PictureBox m_pbxImage;
        private System.ComponentModel.IContainer components;
    
        private string m_nAddress = String.Empty;

        public ParkGroupFrm(int nTerminalId, string nAddress, int nCallId)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            m_nTerminalId = nTerminalId;
            m_nAddress = nAddress;       
            m_nCallId = nCallId;
        }        
     
        /// <summary>
        /// Clean up any resources being used.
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParkGroupFrm));
            this.m_btnOk = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_tvParkGroupList = new MWControls.MWTreeView();
            this.m_ImgListContents = new System.Windows.Forms.ImageList(this.components);
            this.m_panelParkGroup = new System.Windows.Forms.Panel();
            this.m_pbxImage = new System.Windows.Forms.PictureBox();
            this.m_panelParkGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbxImage)).BeginInit();
            this.SuspendLayout();
            // 
            // m_btnOk
            // 
            this.m_btnOk.Enabled = false;
            this.m_btnOk.Location = new System.Drawing.Point(224, 320);
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Size = new System.Drawing.Size(75, 23);
            this.m_btnOk.TabIndex = 0;
            this.m_btnOk.Text = "Ok";
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // m_btnCancel
            // 
            this.m_btnCancel.Location = new System.Drawing.Point(312, 320);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.m_btnCancel.TabIndex = 1;
            this.m_btnCancel.Text = "Cancel";
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_tvParkGroupList
            // 
            this.m_tvParkGroupList.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_tvParkGroupList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_tvParkGroupList.CheckedNodes = ((System.Collections.Hashtable)(resources.GetObject("m_tvParkGroupList.CheckedNodes")));
            this.m_tvParkGroupList.Font = new System.Drawing.Font("Arial", 9.75F);
            this.m_tvParkGroupList.ImageIndex = 0;
            this.m_tvParkGroupList.ImageList = this.m_ImgListContents;
            this.m_tvParkGroupList.ItemHeight = 20;
            this.m_tvParkGroupList.Location = new System.Drawing.Point(162, 2);
            this.m_tvParkGroupList.MultiSelect = MWCommon.TreeViewMultiSelect.NoMulti;
            this.m_tvParkGroupList.Name = "m_tvParkGroupList";
            this.m_tvParkGroupList.SelectedImageIndex = 0;
            this.m_tvParkGroupList.SelNodes = ((System.Collections.Hashtable)(resources.GetObject("m_tvParkGroupList.SelNodes")));
            this.m_tvParkGroupList.ShowLines = false;
            this.m_tvParkGroupList.Size = new System.Drawing.Size(296, 310);
            this.m_tvParkGroupList.TabIndex = 2;
            this.m_tvParkGroupList.AfterSelNodeChanged += new System.EventHandler(this.m_tvParkGroupList_AfterSelNodeChanged);
            this.m_tvParkGroupList.AfterSelect += new TreeViewEventHandler(this.m_tvParkGroupList_AfterSelect);
            // 
            // m_ImgListContents
            // 
            this.m_ImgListContents.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgListContents.ImageStream")));
            this.m_ImgListContents.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgListContents.Images.SetKeyName(0, "");
            this.m_ImgListContents.Images.SetKeyName(1, "");
            // 
            // m_panelParkGroup
            // 
            this.m_panelParkGroup.Controls.Add(this.m_pbxImage);
            this.m_panelParkGroup.Controls.Add(this.m_btnOk);
            this.m_panelParkGroup.Controls.Add(this.m_btnCancel);
            this.m_panelParkGroup.Controls.Add(this.m_tvParkGroupList);
            this.m_panelParkGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelParkGroup.Location = new System.Drawing.Point(0, 0);
            this.m_panelParkGroup.Name = "m_panelParkGroup";
            this.m_panelParkGroup.Size = new System.Drawing.Size(458, 352);
            this.m_panelParkGroup.TabIndex = 2;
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
            // ParkGroupFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(458, 352);
            this.Controls.Add(this.m_panelParkGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ParkGroupFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " Park Groups";
            this.Load += new System.EventHandler(this.ParkGroupFrm_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ParkGroupFrm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ParkGroupFrm_MouseMove);
            this.m_panelParkGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pbxImage)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        // Added to provide custom form movement
        private void ParkGroupFrm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_oPointRect.X = e.X;
            m_oPointRect.Y = e.Y;            
        }

        // Added to provide custom form movement
        private void ParkGroupFrm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Left)
            {
                System.Drawing.Point pt;
                System.Drawing.Point oCurrent = Location;
                // Mouse coordinates are relative to the form, so the form shifts by how far the
                // cursor has moved from the press point. Example: press at (10,5), then a move
                // event at (15,8) with the form at (100,100) puts the form at (105,103).
                pt = new Point(oCurrent.X + e.X - m_oPointRect.X, Location.Y + e.Y - m_oPointRect.Y);
                Location = pt;
            }
        }

        public void m_oSELDALIOParkGroupList_Set(SELDALIOParkGroupList oSELDALIOParkGroupList)
        {
            m_oSELDALIOParkGroupList = oSELDALIOParkGroupList;
        }

        private void m_btnOk_Click(object sender, System.EventArgs e)
        {
            // OK is only enabled by a selection event, so a node is selected here; its Tag is the
            // ParkGroupItem attached in Load.
            ParkGroupItem oItem = (ParkGroupItem)m_tvParkGroupList.SelectedNode.Tag;
            // The terminal id goes in twice, the second time cast to uint.
            SSCPCMProvider.SeldalioReqGroupPark(m_nTerminalId, oItem.GroupId, oItem.GroupName, m_nCallId, (uint)m_nTerminalId);
            Close();
        }

        private void m_btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void ParkGroupFrm_Load(object sender, System.EventArgs e)
        {
            // m_oSELDALIOParkGroupList_Set must be called before the form loads. An empty list adds no
            // nodes, so OK stays disabled.
            for (int i = 0; i < m_oSELDALIOParkGroupList.ParkGroupList.Count; i++)
            {
                ParkGroupItem oTerm = (ParkGroupItem)m_oSELDALIOParkGroupList.ParkGroupList[i];
                TreeNode tn = new TreeNode(oTerm.GroupName, 0, 0);
                tn.Tag = oTerm;
                m_tvParkGroupList.Nodes.Add(tn);
            }
        }

        /// <summary>
        /// Both selection events turn OK on, and nothing turns it off again.
        /// </summary>
        private void m_tvParkGroupList_AfterSelNodeChanged(object sender, System.EventArgs e)
        {
            m_btnOk.Enabled =  true;
        }

        private void m_tvParkGroupList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            m_btnOk.Enabled = true;
        }        
    }
}
