/*
 * Shows a dialog for picking users or groups from the public user tree, with the add type chosen
 * by the caller. The constructor sets the localized title and description and copies the top-level
 * nodes of the manager's tree into m_tvUsers. UserList_MouseDown keeps a selection from mixing
 * users and groups. IsValidate lets OK close the dialog only when the focused node matches the add
 * type. Afterwards the caller reads SelectedUsersInfo or SelectedGroupsInfo.
 */
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using MWControls;

namespace SmartAttendantConsole
{
	public class UserAddToMonitoringGroupFrm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Decides which resource strings appear and which kind of node IsValidate accepts.
		/// </summary>
		Data.AddTypes	m_enAddType;	

		ArrayList		 m_oPrvNodeList;

		private System.Resources.ResourceManager m_oResources;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.PictureBox m_pbAddUser;
		private System.Windows.Forms.Panel m_pnlButton;
		private System.Windows.Forms.Button m_btnCancel;
		private System.Windows.Forms.Button m_btnOk;
		private System.Windows.Forms.Label m_lbDescription;		
		private MWControls.MWTreeView m_tvUsers;
		private System.Windows.Forms.ContextMenu m_cmUsers;
		private System.Windows.Forms.MenuItem m_cmiExpand;
		private System.Windows.Forms.MenuItem m_cmiCollapse;
		private System.Windows.Forms.ImageList m_ImgListContents;
		private System.ComponentModel.IContainer components;

		public UserAddToMonitoringGroupFrm(Data.AddTypes enAddype, Data.IntraUserListManager oIntraUserListManager)
		{
			m_oResources = new System.Resources.ResourceManager("SmartAttendantConsole.MultiLanguage.UserAddToMonitoringGroupFrm", typeof(UserAddToMonitoringGroupFrm).Assembly);

			InitializeComponent();

			m_enAddType			 = enAddype;
			
			// Add types other than User and Group keep the designer's title and description.
			if (enAddype == Data.AddTypes.User)
			{
				this.Text = m_oResources.GetString("StringTitleAddUser.Text", GlobalizationManager.GetCultureInfo());
				m_lbDescription.Text = m_oResources.GetString("StringSelectUser.Text", GlobalizationManager.GetCultureInfo());
			}
			else if (enAddype == Data.AddTypes.Group)
			{
				this.Text = m_oResources.GetString("StringTitleAddGroup.Text", GlobalizationManager.GetCultureInfo());
				m_lbDescription.Text = m_oResources.GetString("StringSelectGroup.Text", GlobalizationManager.GetCultureInfo());
			}

			// 현재 UserAddToMonitoringGroupFrm는 UI 에서만 호출하기 때문에 public 리스트 정보만 구성해도 가능하다.
			ArrayList oNodeList = oIntraUserListManager.GetComposedPublicUserListComplated();

			// Only the first list element is used. Its children become the top-level nodes, and
			// the root itself is never shown.
			TreeNode oRootNode = oNodeList[0] as TreeNode;

			m_tvUsers.Nodes.Clear();
			for (int i = 0; i < oRootNode.Nodes.Count; i++)
			{
				// Cloning gives this tree its own copies, because a TreeNode can belong to only
				// one TreeView at a time.
				m_tvUsers.Nodes.Add(oRootNode.Nodes[i].Clone() as TreeNode);

				{ 
					// Expects every top-level Tag to be a NodeInfo.
					Data.NodeInfo oNI = oRootNode.Nodes[i].Tag as Data.NodeInfo;
					Logger.Debug("UI", "Group:"+oNI.Name +" " + oNI.GroupId + "[" + oNI.ParentGroupId + "] " + oNI.DisplayOrder);
				}
			}

			m_tvUsers.ExpandAll();
		}

		#region Windows Form Designer
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
			
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserAddToMonitoringGroupFrm));
            this.m_pnlButton = new System.Windows.Forms.Panel();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_btnOk = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_tvUsers = new MWControls.MWTreeView();
            this.m_cmUsers = new System.Windows.Forms.ContextMenu();
            this.m_cmiExpand = new System.Windows.Forms.MenuItem();
            this.m_cmiCollapse = new System.Windows.Forms.MenuItem();
            this.m_ImgListContents = new System.Windows.Forms.ImageList(this.components);
            this.m_lbDescription = new System.Windows.Forms.Label();
            this.m_pbAddUser = new System.Windows.Forms.PictureBox();
            this.m_pnlButton.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pbAddUser)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pnlButton
            // 
            this.m_pnlButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_pnlButton.Controls.Add(this.m_btnCancel);
            this.m_pnlButton.Controls.Add(this.m_btnOk);
            resources.ApplyResources(this.m_pnlButton, "m_pnlButton");
            this.m_pnlButton.Name = "m_pnlButton";
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_btnOk
            // 
            resources.ApplyResources(this.m_btnOk, "m_btnOk");
            this.m_btnOk.Name = "m_btnOk";
            this.m_btnOk.Click += new System.EventHandler(this.m_btnOk_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_tvUsers);
            this.panel2.Controls.Add(this.m_lbDescription);
            this.panel2.Controls.Add(this.m_pbAddUser);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // m_tvUsers
            // 
            this.m_tvUsers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.m_tvUsers.CheckedNodes = ((System.Collections.Hashtable)(resources.GetObject("m_tvUsers.CheckedNodes")));
            this.m_tvUsers.ContextMenu = this.m_cmUsers;
            resources.ApplyResources(this.m_tvUsers, "m_tvUsers");
            this.m_tvUsers.ImageList = this.m_ImgListContents;
            this.m_tvUsers.Name = "m_tvUsers";
            this.m_tvUsers.SelNodes = ((System.Collections.Hashtable)(resources.GetObject("m_tvUsers.SelNodes")));
            this.m_tvUsers.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UserList_MouseDown);
            // 
            // m_cmUsers
            // 
            this.m_cmUsers.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_cmiExpand,
            this.m_cmiCollapse});
            // 
            // m_cmiExpand
            // 
            this.m_cmiExpand.Index = 0;
            resources.ApplyResources(this.m_cmiExpand, "m_cmiExpand");
            this.m_cmiExpand.Click += new System.EventHandler(this.m_cmiExpand_Click);
            // 
            // m_cmiCollapse
            // 
            this.m_cmiCollapse.Index = 1;
            resources.ApplyResources(this.m_cmiCollapse, "m_cmiCollapse");
            this.m_cmiCollapse.Click += new System.EventHandler(this.m_cmiCollapse_Click);
            // 
            // m_ImgListContents
            // 
            this.m_ImgListContents.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ImgListContents.ImageStream")));
            this.m_ImgListContents.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ImgListContents.Images.SetKeyName(0, "");
            this.m_ImgListContents.Images.SetKeyName(1, "Phone_Online.bmp");
            this.m_ImgListContents.Images.SetKeyName(2, "");
            this.m_ImgListContents.Images.SetKeyName(3, "");
            this.m_ImgListContents.Images.SetKeyName(4, "");
            this.m_ImgListContents.Images.SetKeyName(5, "");
            this.m_ImgListContents.Images.SetKeyName(6, "");
            this.m_ImgListContents.Images.SetKeyName(7, "");
            this.m_ImgListContents.Images.SetKeyName(8, "");
            this.m_ImgListContents.Images.SetKeyName(9, "");
            this.m_ImgListContents.Images.SetKeyName(10, "");
            this.m_ImgListContents.Images.SetKeyName(11, "");
            this.m_ImgListContents.Images.SetKeyName(12, "");
            this.m_ImgListContents.Images.SetKeyName(13, "");
            this.m_ImgListContents.Images.SetKeyName(14, "");
            this.m_ImgListContents.Images.SetKeyName(15, "");
            this.m_ImgListContents.Images.SetKeyName(16, "NotPresence.bmp");
            // 
            // m_lbDescription
            // 
            resources.ApplyResources(this.m_lbDescription, "m_lbDescription");
            this.m_lbDescription.Name = "m_lbDescription";
            // 
            // m_pbAddUser
            // 
            resources.ApplyResources(this.m_pbAddUser, "m_pbAddUser");
            this.m_pbAddUser.Name = "m_pbAddUser";
            this.m_pbAddUser.TabStop = false;
            // 
            // UserAddToMonitoringGroupFrm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.m_pnlButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserAddToMonitoringGroupFrm";
            this.m_pnlButton.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pbAddUser)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		private void UserList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
			// Null when the click lands outside any node.
			TreeNode oTreeNode = m_tvUsers.GetNodeAt(e.X, e.Y);

			if(m_tvUsers.SelNode != null && oTreeNode != null)
			{
				Data.NodeInfo oSelectedTreeNodeInfo	= m_tvUsers.SelNode.Tag as Data.NodeInfo;
				Data.NodeInfo oPrevTreeNodeInfo		= oTreeNode.Tag		as Data.NodeInfo;

				// The new node differs in kind from the current SelNode, for example a user
				// clicked while a group is selected. The whole selection is dropped and only the
				// clicked node is selected.
				if( oSelectedTreeNodeInfo.IsGroup != oPrevTreeNodeInfo.IsGroup)
				{// 그룹1을 선택하고 사용자1을 선택했을 경우
					m_tvUsers.ClearSelNodes();
					m_tvUsers.SelectNode(oTreeNode, true);
					return;
				}
				else
				{
					// A group clicked while a group is selected also clears the selection. A user
					// clicked while a user is selected leaves it unchanged.
					if( oPrevTreeNodeInfo.IsGroup == true)
					{// 그룹1을 선택하고 그룹2를 선택했을 경우
						m_tvUsers.ClearSelNodes();
					}
				}
			}
		}
		public ArrayList SelectedUsersInfo
		{
			get{
				ArrayList aUserList = new ArrayList();
				if(m_tvUsers.SelNodes!=null)
				{
					// Returns the Tag of every selected node, whether user or group. The list is
					// empty when SelNodes is null or has no entries.
					ArrayList oList = new ArrayList(m_tvUsers.SelNodes.Values);
					foreach(MWCommon.MWTreeNodeWrapper oObject in oList)
					{
						aUserList.Add(oObject.Node.Tag);
					}
				}
				
				return aUserList;
			}
		}
		public ArrayList SelectedGroupsInfo
		{
			get{
				ArrayList aGroupList = new ArrayList();
				if(m_tvUsers.SelNodes!=null)
				{
					ArrayList oList = new ArrayList(m_tvUsers.SelNodes.Values);
					foreach(MWCommon.MWTreeNodeWrapper oObject in oList)
					{
						// Returns TreeNodes, not NodeInfo. If group G1 holding subgroup G2 and
						// user U is selected, the result is [G1, G2]. If both G1 and G2 are
						// selected, G2 appears twice.
						GetGroupList(oObject.Node, aGroupList);
					}
				}
				return aGroupList;
			}
		}

		private void GetGroupList(TreeNode oTreeNode, ArrayList oGroupList)
		{
			TreeNode				  oCurTreeNode		= null;
			Data.NodeInfo			  oCurTreeNodeInfo	= null;

			if((oTreeNode.Tag as Data.NodeInfo).IsGroup == true)
			{
				oGroupList.Add(oTreeNode);
			}
			// Recursion goes down only through group children. Users are skipped, and nothing
			// under a user node is visited.
			for(int i=0; i<oTreeNode.Nodes.Count; i++)
			{
				oCurTreeNode = oTreeNode.Nodes[i] as TreeNode;
				if(oCurTreeNode != null)
				{
					oCurTreeNodeInfo = oCurTreeNode.Tag as Data.NodeInfo;
					if(oCurTreeNodeInfo.IsGroup == true)
					{
						GetGroupList(oCurTreeNode, oGroupList);
					}
				}
			}
		}
		
		private bool IsValidate()
		{
			// Checks the tree's focused SelectedNode, not the multi-selection in SelNodes.
			if(m_tvUsers.SelectedNode == null)
			{
				if (m_enAddType == Data.AddTypes.User)
				{
					MessageBox.Show(this, m_oResources.GetString("MessageBox.Text", GlobalizationManager.GetCultureInfo()), 
						m_oResources.GetString("MessageBox.Caption", GlobalizationManager.GetCultureInfo()), 
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					MessageBox.Show(this, m_oResources.GetString("MessageBoxGroup.Text", GlobalizationManager.GetCultureInfo()), 
						m_oResources.GetString("MessageBoxGroup.Caption", GlobalizationManager.GetCultureInfo()), 
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);				
				}

				return false;
			}

			Data.NodeInfo oNodeInfo	= m_tvUsers.SelectedNode.Tag as Data.NodeInfo;

			// The wrong kind of node is rejected with the same message as an empty selection.
			if (m_enAddType == Data.AddTypes.User)
			{
				if(oNodeInfo.IsGroup == true)
				{
					MessageBox.Show(this, m_oResources.GetString("MessageBox.Text", GlobalizationManager.GetCultureInfo()), 
						m_oResources.GetString("MessageBox.Caption", GlobalizationManager.GetCultureInfo()), 
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

					return false;
				}
			}
			else
			{
				if (oNodeInfo.IsGroup == false)
				{
					MessageBox.Show(this, m_oResources.GetString("MessageBoxGroup.Text", GlobalizationManager.GetCultureInfo()), 
						m_oResources.GetString("MessageBoxGroup.Caption", GlobalizationManager.GetCultureInfo()), 
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

					return false;
				}
			}

			return true;
		}

		private void m_btnOk_Click(object sender, System.EventArgs e)
		{
			if (IsValidate() == true)
			{
				// Setting DialogResult closes a dialog shown with ShowDialog. If validation fails,
				// the dialog stays open.
				DialogResult = DialogResult.OK;

				return;
			}
		}

		private void m_btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void m_cmiExpand_Click(object sender, System.EventArgs e)
		{
			m_tvUsers.ExpandAll();
		}

		private void m_cmiCollapse_Click(object sender, System.EventArgs e)
		{
			m_tvUsers.CollapseAll();			
		}
	}
}
