/*
 * Builds Windows Forms TreeNodes from NodeInfo records that arrive a page at a time, then arranges
 * them into a tree. AddUserList and AddNode put group nodes into a hashtable keyed by GroupId and
 * user nodes into a list. GetComposedUserList then attaches each user node and each group node
 * under the group whose id equals its ParentGroupId, and returns the nodes with no known parent as
 * roots. Page counters record how far loading has gone, and Clear resets all state before a new
 * load.
 */
namespace SmartAttendantConsole.Data
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;


	public class ExtraUserListManager
	{
		#region member
		/// <summary>
		/// Maps GroupId to a TreeNode whose Tag is the group's NodeInfo; AddNode checks for the key
		/// before adding, so each id appears once.
		/// </summary>
		protected Hashtable		m_haGroupNodeTable;
		/// <summary>
		/// Holds user TreeNodes whose Tag is a UserInfo, and GetUserInfo and GetUserNode cast each
		/// Tag on that basis.
		/// </summary>
		protected ArrayList		m_oUserNodeList;
		/// <summary>
		/// When this is not empty, AddNode rejects a group with this id.
		/// </summary>
		private string			m_sPrivateRootGroupId = String.Empty;

		/// <summary>
		/// Both counters start at 1, so Filled is true before any page is loaded; Clear sets both
		/// to 0, which keeps Filled true.
		/// </summary>
		protected int	m_nTotalPage = 1;
		protected int	m_nCurrPage = 1;

		//user node font
		public Font	m_oUserNodeFont = new Font("굴림", 9);




		#endregion

		#region public method
		public ExtraUserListManager()
		{
			m_haGroupNodeTable = new Hashtable();
			m_oUserNodeList = new ArrayList();
		}

		/// <summary>
		/// Compares only the page counters. For example, after AddUserList(list, 2, 5) it is false,
		/// and after AddUserList(list, 5, 5) it is true.
		/// </summary>
		public bool Filled 
		{
			get	
			{
				if (m_nTotalPage == m_nCurrPage)
					return true;
				else
					return false;
			}
		}

		public System.Collections.ArrayList UserList
		{
			get { return m_oUserNodeList; }
		}

		/// <summary>
		/// Rebuilds the list on every read from the hashtable values, so the order follows
		/// hashtable enumeration and not the order of insertion.
		/// </summary>
		public ArrayList GroupInfoList
		{
			get 
			{
				NodeInfo			oNodeInfo;
				ArrayList			oList = new ArrayList();
				ArrayList			oValueList = new ArrayList(m_haGroupNodeTable.Values);

				for (int i=0; i<oValueList.Count; i++)
				{
					oNodeInfo = ((TreeNode)oValueList[i]).Tag as NodeInfo;
					if (oNodeInfo != null)
						oList.Add(oNodeInfo);
				}
				return oList;
			}
		}

		public void Clear()
		{
			m_sPrivateRootGroupId = String.Empty;
			m_nCurrPage = 0;
			m_nTotalPage = 0;
			m_haGroupNodeTable.Clear();
			m_oUserNodeList.Clear();
		}

		public void SetPrivateRootGroupId(string sGroupId)
		{
			m_sPrivateRootGroupId = sGroupId;
		}

		public TreeNode GetGroupNode(string sGroupId)
		{
			return (TreeNode)m_haGroupNodeTable[sGroupId];
		}

		public void DeleteGroupNode(string sGroupId)
		{
			m_haGroupNodeTable.Remove(sGroupId);
		}

		/// <summary>
		/// Matches with string.CompareTo, which is a culture-sensitive comparison, and returns the
		/// first matching user or null.
		/// </summary>
		public UserInfo GetUserInfo(string sUserId)
		{
			UserInfo	oUserInfo = null;
			for (int i=0; i<m_oUserNodeList.Count; i++)
			{
				oUserInfo = (UserInfo)(((TreeNode)m_oUserNodeList[i]).Tag);
				if (oUserInfo.UserId.CompareTo(sUserId) == 0)
					return oUserInfo;
			}		
			return null;
		}

		public TreeNode GetUserNode(string sUserId)
		{
			TreeNode			oNode = null;

			for (int i=0; i<m_oUserNodeList.Count; i++)
			{
				oNode = (TreeNode)m_oUserNodeList[i];
				if  (((UserInfo)oNode.Tag).UserId.CompareTo(sUserId) == 0)
					return oNode;
			}	
			return null;
		}

		/// <summary>
		/// Searches only the children of the group node, so it finds users only after
		/// GetComposedUserList has attached them. sGroupId must be in the table, because a null
		/// parent would throw on Nodes. The node stays in the tree; only the user list drops it.
		/// </summary>
		public TreeNode DeleteUserNode (string sUserId, string sGroupId)
		{
			TreeNode			oParentNode;
			TreeNode			oNode = null;
			UserInfo			oUserInfo = null;

			oParentNode = (TreeNode)m_haGroupNodeTable[sGroupId];
			
			for (int i=0; i<oParentNode.Nodes.Count; i++)
			{
				oUserInfo = oParentNode.Nodes[i].Tag as UserInfo;
				if (oUserInfo != null && oUserInfo.UserId.CompareTo(sUserId) == 0)
				{
					oNode = oParentNode.Nodes[i];
					m_oUserNodeList.Remove(oNode);
					break;
				}
			}		
			return oNode;
		}

		/// <summary>
		/// Records the page counters after adding the nodes; nodes that AddNode rejects are skipped
		/// without notice.
		/// </summary>
		public void AddUserList(ArrayList oUserList, int nCurrPage, int nTotalPage)
		{
			foreach (NodeInfo oNodeInfo in oUserList)
			{
				AddNode(oNodeInfo);
			}
			m_nTotalPage = nTotalPage;
			m_nCurrPage = nCurrPage;
		}

		public TreeNode AddNode(NodeInfo oNodeInfo)
		{
			TreeNode		oNode = null;

			if (oNodeInfo.IsGroup)
			{
				//중복을 막기 위해서
				if (m_haGroupNodeTable.ContainsKey(oNodeInfo.GroupId))
					return null;

				//비하위 노드를 트리 루트에 추가하면 안된다. 개인 그룹일때만.
				//본인이 생성한 그룹이 서버에서 받은 유저 리스트 정보 안에 포함되어 있는 경우?
				if ((m_sPrivateRootGroupId.Length > 0) &&
					(oNodeInfo.GroupId.CompareTo(m_sPrivateRootGroupId) == 0))
					return null;

				// Presence picks the online or offline group icon.
				if (((NodeInfo)oNodeInfo).Presence == true)
				{
					oNode = new TreeNode(oNodeInfo.Name, TreeViewIcon.Group, TreeViewIcon.Group);
				}
				else
				{

					oNode = new TreeNode(oNodeInfo.Name, TreeViewIcon.OfflineGroup, TreeViewIcon.OfflineGroup);
				}
				oNode.Tag = oNodeInfo;
				m_haGroupNodeTable.Add(oNodeInfo.GroupId, oNode);
			}
			else
			{
				// A non-group NodeInfo that is not a UserInfo is dropped, and the method returns
				// null.
				UserInfo		oUserInfo = oNodeInfo as UserInfo;
				if (oUserInfo == null)
					return null;

				// Uses the Status enum value directly as the image index, so status values must
				// line up with the order of the tree's image list.
				int			nImageIndex = (int)oUserInfo.Status;
				oNode = new TreeNode(oUserInfo.DisplayName, nImageIndex , nImageIndex);
				oNode.NodeFont = m_oUserNodeFont;
				oNode.Tag = oUserInfo;
				m_oUserNodeList.Add(oNode);
			}
			return oNode;
		}

		//그룹을 만들고 TreeView에 연결한다.
		//받은 순서대로 만들어진다고 가정한다.
		public ArrayList GetComposedUserList()
		{
			ArrayList		oRootNodeList = new ArrayList();
			TreeNode		oNode = null;
			NodeInfo		oNodeInfo = null;

			// Attaches users first, then nests groups in a second pass, so a group whose parent
			// arrives in a later page still ends up under that parent.
			foreach(TreeNode oUserNode in m_oUserNodeList)
			{
				oNode = (TreeNode)oUserNode;
				oNodeInfo = (NodeInfo)oNode.Tag;
				if (m_haGroupNodeTable.ContainsKey(oNodeInfo.ParentGroupId))
				{
					//그룹 노드가 있으면 하위로 추가하고 없으면 루트로 추가한다.
					((TreeNode)m_haGroupNodeTable[oNodeInfo.ParentGroupId]).Nodes.Add(oNode);
				}
				else
				{
					oRootNodeList.Add(oNode);
				}
			}

			//그룹 노드의 부모가 노드 리스트에 몇개가 존재하지 않을지도 모르니 한번 더...
			ArrayList		oList = new ArrayList(m_haGroupNodeTable.Values);
			// The order of groups taken from the hashtable decides the order of sibling groups
			// under each parent.
			for (int i=0; i<oList.Count; i++)
			{
				oNode = (TreeNode)oList[i];
				oNodeInfo = (NodeInfo)oNode.Tag;
				if (m_haGroupNodeTable.ContainsKey(oNodeInfo.ParentGroupId))
				{
					((TreeNode)m_haGroupNodeTable[oNodeInfo.ParentGroupId]).Nodes.Add(oNode);
				}
				else
				{
					oRootNodeList.Add(oNode);
				}
			}
			return oRootNodeList;
		}

		/// <summary>
		/// Tries "New Group 1", then 2 and so on, until the id built from it is free. For example,
		/// if only "ou=New Group 1,X" exists, it returns "New Group 2". The loop ends because the
		/// table is finite.
		/// </summary>
		public string GetNewGroupName(string sPrivateParentGroupId)
		{
			int		 nCount = 1;
			string	 sNewGroupName;
			string	 sNewGroupId;

			while (true)
			{
				sNewGroupName = "New Group " + nCount.ToString();
				sNewGroupId = "ou=" + sNewGroupName + "," + sPrivateParentGroupId;
				if (IsContainList(sNewGroupId) == false)
					break;
				nCount++;
			}
			return sNewGroupName;
		}

		/// <summary>
		/// Scans the GroupId in each group node's Tag for an exact match, rather than checking the
		/// hashtable keys.
		/// </summary>
		public bool IsContainList(string sGroupId)
		{
			bool			bRet = false;
			ArrayList		oGroupNodeList = new ArrayList(m_haGroupNodeTable.Values);
			NodeInfo		oNodeInfo;

			for (int i=0; i<oGroupNodeList.Count; i++)
			{
				oNodeInfo = (NodeInfo)((TreeNode)oGroupNodeList[i]).Tag;
				if (oNodeInfo.GroupId.CompareTo(sGroupId) == 0)
					return true;
			}
			return bRet;
		}
		#endregion
	}

}
