/*
 * Collects paged user and group entries as tree nodes, then nests them into a hierarchy for a
 * TreeView. InitComposer clears all state and zeros the page counters, AddUserList is called per
 * page to turn each NodeInfo into a node, and GetComposedUserList attaches each user node, then
 * each group node, under the group whose GroupId matches its ParentGroupId. Nodes without a known
 * parent group are returned as roots. Group nodes live in a table keyed by GroupId, and user nodes
 * in a list kept in arrival order.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace SmartAttendantConsole.Data
{
	public class UserListComposer
	{
		private int m_nTotalPage = 1;
		private int m_nCurrPage = 1;
		private Hashtable m_oGroupTable;
		private ArrayList m_oUserList;
		public System.Drawing.Font m_oUserNodeFont = new System.Drawing.Font("굴림",9);

		public UserListComposer()
		{
			m_oGroupTable = new Hashtable();
			m_oUserList = new ArrayList();
		}

		public bool Filled
		{
			get
			{
				// True once the last added page number equals the total; after InitComposer both
				// are 0, so this is also true before any page arrives.
				if (m_nTotalPage == m_nCurrPage)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		public ArrayList UserList
		{
			get
			{
				return m_oUserList;
			}
		}

		public void InitComposer()
		{
			m_nCurrPage = 0;
			m_nTotalPage = 0;
			m_oGroupTable.Clear();
			m_oUserList.Clear();
		}

		public UserInfo GetUserInfo(string sUserId)
		{
			UserInfo oUserInfo = null;
			TreeNode node = null;

			for (int i = 0; i < m_oUserList.Count; i++)
			{
				node = (TreeNode)m_oUserList[i];
				oUserInfo = (UserInfo)node.Tag;
				if (oUserInfo.UserId.CompareTo(sUserId) == 0)
				{
					return oUserInfo;
				}
			}

			return null;
		}

		public void AddUserList(ArrayList oUserList, int nCurrPage, int nTotalPage)
		{
			NodeInfo oNodeInfo = null;

			for (int i = 0; i < oUserList.Count; i++)
			{
				oNodeInfo = (NodeInfo)oUserList[i];
				AddNode(oNodeInfo);

			}
			m_nTotalPage = nTotalPage;
			m_nCurrPage = nCurrPage;
		}

		private void AddNode(NodeInfo oNodeInfo)
		{
			TreeNode node = null;

			if (oNodeInfo.IsGroup)
			{
				// A repeated GroupId keeps the first node, and later entries with that id are
				// dropped.
				if (m_oGroupTable.ContainsKey(oNodeInfo.GroupId) == false)
				{
					//Presence가 true 일때 '열린폴드'
					if (oNodeInfo.Presence)
					{
						node = new TreeNode(oNodeInfo.Name,0,0);
					}
					//Presence가 false 일때 '닫힌폴드'
					else
					{
						node = new TreeNode(oNodeInfo.Name,1,1);
					}
					node.Tag = oNodeInfo;
					m_oGroupTable.Add(oNodeInfo.GroupId,node);
				}
			}
			else
			{
				//oNodeInfo 가 UserInfo 일 경우 (사용자 단말기 아이콘) 
				UserInfo oUserInfo = oNodeInfo as UserInfo;

				if(oUserInfo == null)
				{
					return;
				}

				// The status value is used directly as the image index, so its numbering must line
				// up with the TreeView image list.
				int nPhoneStatus = (int)oUserInfo.Status;
				node = new TreeNode(oUserInfo.DisplayName, nPhoneStatus, nPhoneStatus);
				node.NodeFont = m_oUserNodeFont;
				node.Tag = oUserInfo;
				m_oUserList.Add(node);
			}
		}

		public ArrayList GetComposedUserList()
		{
			ArrayList list = new ArrayList();
			
			TreeNode node = null;
			NodeInfo oNodeInfo = null;
			for (int i = 0; i < m_oUserList.Count; i++)
			{
				node = (TreeNode)m_oUserList[i];
				oNodeInfo = (NodeInfo)node.Tag;

				if (m_oGroupTable.ContainsKey(oNodeInfo.ParentGroupId))
				{
					((TreeNode)m_oGroupTable[oNodeInfo.ParentGroupId]).Nodes.Add(node);
				}
				else
				{
					list.Add(node);
				}
			}
			// Groups come out in hash table order, so root groups do not follow their arrival
			// order.
			ArrayList groupList = new ArrayList(m_oGroupTable.Values);
			for (int i = 0; i < groupList.Count; i++)
			{
				node = (TreeNode)groupList[i];
				oNodeInfo = (NodeInfo)node.Tag;

				if (m_oGroupTable.ContainsKey(oNodeInfo.ParentGroupId))
				{
					((TreeNode)m_oGroupTable[oNodeInfo.ParentGroupId]).Nodes.Add(node);
				}
				else
				{
					list.Add(node);
				}
			}

			return list;
		}
	}
}
