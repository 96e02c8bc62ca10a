/*
 * Keeps the console's in-memory address books: the company (public) list, the private list and the
 * monitoring list. It turns server pages of NodeInfo and UserInfo objects into WinForms TreeNodes,
 * XPTable rows and ListViewItems, and saves or reloads each list as XML in the application's
 * startup folder. Every user shown anywhere is first registered in m_haUserInfoTable by the public
 * path, and private and monitoring entries only attach to users already there. So the public list
 * must be loaded and composed before private or monitoring users are added. Reserved call and
 * notify settings are kept in a separate list and copied onto the shared UserInfo objects. Clear
 * resets everything except the reserved list.
 */
using System;
using System.Drawing;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Xml;
using SmartAttendantConsole.SELDALIO;
using XPTable.Models;
namespace SmartAttendantConsole.Data
{
	/// <summary>
	/// One instance holds all list state for a session; its methods read and write the shared
	/// tables below, and nothing here locks them, so calls are expected from a single thread.
	/// </summary>
	public class IntraUserListManager
	{		
		/// <summary>
		/// AttendantConsole 자신의 정보
		/// </summary>
		private AttendantConsoleInfoManager m_oAttendantConsoleInfoManager;

		/// <summary>
		/// Maps a private group id to the TreeNode whose Tag is that group's NodeInfo; filled by
		/// AddPrivateNode, which leaves out the private root group.
		/// </summary>
		protected Hashtable m_haPrvGroupNodeTable;
		/// <summary>
		/// Maps a public group id to its TreeNode; GetComposedPublicUserList uses it to find a
		/// parent node, and monitoring sync uses it to find the source group.
		/// </summary>
		protected Hashtable m_haPublicGroupNodeTable;

		/// <summary>
		/// UserList Address List
		/// </summary>
		protected ArrayList m_oPublicGroupNodeList;
		/// <summary>
		/// TreeNodes for private users; each Tag starts as the private-list UserInfo and is swapped
		/// for the shared public UserInfo in GetComposedPrivateUserList.
		/// </summary>
		protected ArrayList m_oPrvUserNodeList;
		/// <summary>
		/// TreeNodes for public users in the order AddPublicNode created them; composing the tree
		/// and building the search rows both iterate this list.
		/// </summary>
		protected ArrayList m_oPublicUserNodeList;
		/// <summary>
		/// Top-level public nodes, filled only by GetComposedPublicUserList with nodes whose parent
		/// group is unknown.
		/// </summary>
		protected ArrayList m_oPublicTopLevelNodeList;

		/// <summary>
		/// 사용자 IntraGroup Id 목록 관리 Table (Address Book 관리)
		/// </summary>
		protected Hashtable m_haUserInfoTable;

		/// <summary>
		/// 사용자 Address Number 목록 관리 Table (Event 관리)
		/// </summary>
		protected Hashtable m_haUserAddressInfoTable;

		/// <summary>
		/// NodeInfo entries gathered by AddSortedPublicUserList; nodes are created from them only
		/// when SortPublicUserList runs.
		/// </summary>
		protected ArrayList m_oPublicUserList;


		/// <summary>
		/// Monitoring Address List
		/// </summary>
		protected ArrayList m_oMonitoringUserItemList;
		/// <summary>
		/// Maps a monitoring group id to its TreeNode (Tag is the group's NodeInfo), added by
		/// AddMonitoringNode.
		/// </summary>
		protected Hashtable m_haMonitoringGroupNodeTable;
		/// <summary>
		/// Maps a monitoring group id to the ArrayList of MonitoringItems in that group; a sync
		/// pass empties and refills a group's list.
		/// </summary>
		protected Hashtable m_haMonitoringGroupTable;
		/// <summary>
		/// Monitoring group nodes handed to the UI; GetComposedMonitoringGroupList appends to it
		/// without emptying it first.
		/// </summary>
		protected ArrayList m_oMonitoringTopLevelNodeList;
		
		/// <summary>
		/// 사용자 검색 목록
		/// </summary>
		protected ArrayList m_oPublicSearchList;
		/// <summary>
		/// Maps a UserId to its search Row; only the first row built for an id is kept.
		/// </summary>
		protected Hashtable m_haPublicSearchTable;
		protected ArrayList m_oPrvSearchList;

		/// <summary>
		/// 사용자 예약 설정 목록
		/// </summary>
		protected ArrayList m_oReservedSettingList;

		/// <summary>
		/// 대표로 보이는 PrivateGroupId
		/// </summary>
		private string m_sPrivateRootGroupId = string.Empty;
		
		/// <summary>
		/// TotalPage, CurrPage Info for Protocol
		/// </summary>
		protected int m_nPrvTotalPage = 1;
		/// <summary>
		/// The page counters all start at 1, so every Filled property reports true until a page
		/// with a larger total arrives.
		/// </summary>
		protected int m_nPrvCurrPage = 1;
		protected int m_nPublicTotalPage = 1;
		protected int m_nPublicCurrPage = 1;
		protected int m_nMonitoringTotalPage = 1;
		protected int m_nMonitoringCurrPage = 1;
		/// <summary>
		/// Address-list fragments appended by AddAddressBook and written inside one root by
		/// SaveIntraPublicAddressToLocal.
		/// </summary>
		protected string m_sAddressBook = string.Empty;

		/// <summary>
		/// One Font instance is shared by every user TreeNode created here, public and private
		/// alike.
		/// </summary>
		public Font m_oUserNodeFont = new Font("굴림", 9.0f); 

		#region Constructor

		/// <summary>
		/// IntraUserListManger의 기본 생성자
		/// </summary>
		public IntraUserListManager(AttendantConsoleInfoManager oAttendantConsoleInfoManager)
		{
			// Held so AddPublicNode can copy the console user's own profile into it when that user
			// appears in the company list.
			m_oAttendantConsoleInfoManager = oAttendantConsoleInfoManager;

			// Every collection is created here and only emptied later, never replaced, except
			// m_oReservedSettingList in LoadReservedSettingListFromLocal; a reference a caller got
			// from a getter stays the live object.
			m_haPrvGroupNodeTable = new Hashtable();
			m_haPublicGroupNodeTable = new Hashtable();

			m_oPublicGroupNodeList = new ArrayList();
			m_oPublicTopLevelNodeList = new ArrayList();
			m_oMonitoringTopLevelNodeList = new ArrayList();

			m_oPrvUserNodeList = new ArrayList();
			m_oPublicUserNodeList = new ArrayList();

			m_haUserInfoTable = new Hashtable();
			m_haUserAddressInfoTable = new Hashtable();

			m_oMonitoringUserItemList = new ArrayList();
			m_haMonitoringGroupNodeTable = new Hashtable();
			m_haMonitoringGroupTable = new Hashtable();

			m_oPublicUserList = new ArrayList();

			m_oPublicSearchList = new ArrayList();
			m_haPublicSearchTable = new Hashtable();

			m_oPrvSearchList = new ArrayList();


			m_oReservedSettingList = new ArrayList();
		}

		#endregion

		#region Properity

		/// <summary>
		/// 개인 주소록 데이터가 모두 채워졌는지 여부
		/// </summary>
		public bool PrivateFilled
		{
			get
			{
				// The counters are set by AddPrivateUserList after each page; for example total 3
				// with current 2 returns false, and total 3 with current 3 returns true.
				if(m_nPrvTotalPage == m_nPrvCurrPage)
					return true;
				return false;
			}
			
		}

		/// <summary>
		/// 회사 주소록 데이터가 모두 채워졌는지 여부
		/// </summary>
		public bool PublicFilled
		{
			get
			{
				// Same test for the company list; AddPublicUserList and AddSortedPublicUserList
				// both update these counters.
				if(m_nPublicTotalPage == m_nPublicCurrPage)
					return true;
				return false;
			}
		}

		/// <summary>
		/// Monitoring 주소록 데이터가 모두 채워졌는지 여부 
		/// </summary>
		public bool MonitoringFilled
		{
			get
			{
				// Same test for the monitoring list, updated at the end of AddMonitoringUserList.
				if(m_nMonitoringTotalPage == m_nMonitoringCurrPage)
					return true;
				return false;
			}
		}

		/// <summary>
		/// 개인 주소록에서 Group 노드를 List에 리턴함
		/// </summary>
		public ArrayList PrivateGroupInfoList
		{
			get 
			{
				NodeInfo oNodeInfo = null;
				ArrayList groupList = new ArrayList();

				// The values are copied into a new list so callers get a snapshot; the order
				// follows Hashtable enumeration, not the order groups arrived in.
				ArrayList arrTemp = new ArrayList(m_haPrvGroupNodeTable.Values);
				for(int i=0; i<arrTemp.Count; i++)
				{
					// The table holds only TreeNodes, so the cast holds; a Tag that is not a
					// NodeInfo is skipped rather than failing.
					oNodeInfo	= ((TreeNode)arrTemp[i]).Tag as NodeInfo;

					if(oNodeInfo != null)
						groupList.Add(oNodeInfo);
				}

				return groupList;
			}
		}

		/// <summary>
		/// Monitoring 주소록에서 Group 노드를 List에 리턴함
		/// </summary>
		public ArrayList MonitoringGroupInfoList
		{
			get 
			{
				NodeInfo oNodeInfo = null;
				ArrayList groupList = new ArrayList();

				// Same snapshot as PrivateGroupInfoList, taken from the monitoring group table;
				// SaveMonitoringInfoToLocal writes groups from it.
				ArrayList arrTemp = new ArrayList(m_haMonitoringGroupNodeTable.Values);
				for(int i=0; i<arrTemp.Count; i++)
				{
					oNodeInfo	= ((TreeNode)arrTemp[i]).Tag as NodeInfo;

					if(oNodeInfo != null)
						groupList.Add(oNodeInfo);
				}

				return groupList;
			}
		}

		#endregion

		#region Public Method

		/// <summary>
		/// 로컬 회사 주소록 기록
		/// </summary>
		public void SaveIntraPublicAddressToLocal()
		{
			// The file is recreated empty, then overwritten with UTF-8 that includes a byte-order
			// mark. The content is everything gathered by AddAddressBook inside one SELDALIO root.
			string path = Application.StartupPath + "\\PublicIntraAddress.xml";
		
			// Either way the file ends up existing and empty before it is opened for writing.
			if(!File.Exists(path))
			{
				using (File.Create(path))
				{}				
			}
			else
			{
				File.Delete(path);
				using (File.Create(path))
				{}				
			}

			// OpenWrite on the freshly emptied file means no bytes from an older, longer file can
			// remain after the new content.
			using (FileStream fs = File.OpenWrite(path))
			{
					// The header and root wrap whatever fragments AddAddressBook collected; an
					// empty collection gives a root with no children, and the loader then returns
					// an empty list.
					string sXml = "<?xml version=\"1.0\" standalone=\"yes\" ?><SELDALIO>";
					sXml += m_sAddressBook;
					sXml += "</SELDALIO>";											
					
					// GetBytes encodes the text alone; an encoder's preamble bytes come from
					// GetPreamble, which is not called here.
					byte[] data = new UTF8Encoding(true).GetBytes(sXml);
					fs.Write(data, 0, data.Length);
				
			}
		}

		/// <summary>
		/// 로컬 회사 주소록 읽기
		/// </summary>
		public ArrayList LoadIntraPublicAddressFromLocal()
		{
			// Reads back the file written by SaveIntraPublicAddressToLocal and parses each root
			// child as one address-list message.
			string sPath = Application.StartupPath;
			sPath += "\\PublicIntraAddress.xml";

			if(!File.Exists(sPath)) 
			{
				Logger.Info(TagConstant.UI, sPath + "이 존재하지 않음.");
				// A missing file gives null, not an empty list, so callers must check for null
				// before counting.
				return null;
			}

			XmlDataDocument doc = new XmlDataDocument();
			// With no resolver the document does not fetch external DTDs or entities named in the
			// file.
			doc.XmlResolver = null;
			// Load is not wrapped in try/catch, so a malformed file throws to the caller.
			doc.Load(sPath);

			XmlNode node = null;

			XmlNodeList nodelist = doc.DocumentElement.ChildNodes;
			ArrayList listAdd = new ArrayList();

			// Each element is parsed independently; a child that fails to parse adds a null entry,
			// so the list can hold nulls alongside SELDALIOAddressList objects.
			for(int j=0; j<nodelist.Count; j++)
			{	
				node = nodelist[j];
				object obj = AddressListXmlParsing(node);
				listAdd.Add(obj);
			}

			return listAdd;
		}

		/// <summary>
		/// XML파싱하여 Data 리턴
		/// </summary>
		/// <param name="oXmlNode"></param>
		/// <returns></returns>
		public static object AddressListXmlParsing(XmlNode oXmlNode)
		{
			// Any exception in the block, such as a missing required attribute or a number that
			// does not parse, is logged together with the element's XML, and the method returns
			// null instead of throwing.
			try
			{
				XmlNode tempNode = null;
				XmlNodeList cnodelist = null;

				// The message element itself must carry name and id, and id must parse as an
				// unsigned integer.
				string sName		= oXmlNode.Attributes["name"].Value;
				uint nSequenceNum	= UInt32.Parse(oXmlNode.Attributes["id"].Value);

				SELDALIOAddressList oAddressList = new SELDALIOAddressList(sName, nSequenceNum);

				// Children are read in document order, so a Result child placed before the address
				// entries decides whether those entries are read at all.
				cnodelist = oXmlNode.ChildNodes;

				for (int i=0; i<cnodelist.Count; i++)
				{
					tempNode = cnodelist[i];

					// Process Result of Xml Contents
					if(tempNode.Name.CompareTo("Result") == 0)
					{
						// Error가 있다면...
						oAddressList.ResultId	= int.Parse(tempNode.Attributes["id"].Value);
						// Result requires id, name, tp and cp; the page numbers are copied so the
						// caller can tell which page this message was.
						oAddressList.ResultName	= tempNode.Attributes["name"].Value;

						oAddressList.TotalPage	= int.Parse(tempNode.Attributes["tp"].Value);
						oAddressList.CurrentPage= int.Parse(tempNode.Attributes["cp"].Value);
						// Result id 0 lets parsing go on; any other id returns at once with only
						// what was read so far, for example a Result id="5" as the first child
						// gives a list with no users.
						if(oAddressList.ResultId == 0)
							continue;
						else
							return oAddressList;
					}
					else if(tempNode.Name.CompareTo("AddressBook") == 0)
					{
						// AddressBook requires id and type; type is parsed with Enum.Parse, which
						// accepts the member name or its number, and the save methods write the
						// number.
						oAddressList.Id			=  tempNode.Attributes["id"].Value;
						oAddressList.ListType	= (ListTypes)Enum.Parse(typeof(ListTypes), (tempNode.Attributes["type"].Value));

						// ver is optional, and an empty value is skipped so UInt32.Parse is never
						// given an empty string.
						if(tempNode.Attributes["ver"] != null)
						if(tempNode.Attributes["ver"].Value != "")
							oAddressList.Version	= (uint)UInt32.Parse(tempNode.Attributes["ver"].Value);
					}
					else if(tempNode.Name.CompareTo("GP") == 0)
					{
						// GP requires i, n and p; p turns presence on only when it is exactly
						// "enable", and any other text leaves it off.
						string sGroupId	= tempNode.Attributes["i"].Value;
						string sGroupName = tempNode.Attributes["n"].Value;
						bool bPresence = false;
						string sGroupSyncId = string.Empty;

						if(tempNode.Attributes["p"].Value.CompareTo("enable") == 0)
							bPresence = true;

						uint nDisplayOrder = 0;
						// The d and s attributes are optional; without them the display order is 0
						// and the sync group id is empty.
						if(tempNode.Attributes["d"] != null)
							nDisplayOrder = UInt32.Parse(tempNode.Attributes["d"].Value);	

						if(tempNode.Attributes["s"] != null)
							sGroupSyncId = tempNode.Attributes["s"].Value;

						// Groups and users go into the same UserList, in document order.
						oAddressList.UserList.Add(new NodeInfo(sGroupId, sGroupName, true, bPresence, nDisplayOrder, sGroupSyncId));
					}
					else if(tempNode.Name.CompareTo("US") == 0)
					{
						// US requires i, n, g and of; t, d, e, h, m, o, fn and do are optional.
						string sUserId	= tempNode.Attributes["i"].Value;
						string sUserName	= tempNode.Attributes["n"].Value;
						string sGroupId = tempNode.Attributes["g"].Value;
						// The display name is n with fn appended and no separator, for example
						// n="Kim" and fn="Minsu" give "KimMinsu"; n is kept as LastName and fn as
						// FirstName.
						string sDisplayName = sUserName;

						// UserInfo의 성만 가진 경우에도 파싱 처리하도록 함
						string sFirstName = string.Empty;
						if(tempNode.Attributes["fn"] != null)
						{						
							sFirstName = tempNode.Attributes["fn"].Value;
							sDisplayName += sFirstName;
						}

						uint nDisplayOrder = 0;
						if(tempNode.Attributes["do"] != null)
							nDisplayOrder = UInt32.Parse(tempNode.Attributes["do"].Value);

						UserInfo userInfo = new UserInfo(sUserId, sDisplayName, sGroupId, nDisplayOrder);

						userInfo.FirstName			= sFirstName;
						userInfo.LastName			= sUserName;

						if(tempNode.Attributes["t"] != null)
							userInfo.Title				= tempNode.Attributes["t"].Value;

						// When d is present, its value is assigned to DisplayName after
						// construction, so it takes the place of the n+fn value.
						if(tempNode.Attributes["d"] != null)
							userInfo.DisplayName		= tempNode.Attributes["d"].Value;

						if(tempNode.Attributes["e"] != null)
							userInfo.EmailAddress		= tempNode.Attributes["e"].Value;

						if(tempNode.Attributes["h"] != null)
							userInfo.HomePhoneNumber	= tempNode.Attributes["h"].Value;

						if(tempNode.Attributes["o"] != null)
							userInfo.OfficePhoneNumber	= tempNode.Attributes["o"].Value;

						if(tempNode.Attributes["m"] != null)
							userInfo.MobilePhoneNumber	= tempNode.Attributes["m"].Value;
						
						// Every loaded user starts Offline; nothing in this parser reads a status
						// from the file.
						userInfo.Status = UserStatus.Offline;
						
						// of must be present; only the exact text "true" opens the info, and
						// "True" or "1" leave it closed.
						if(tempNode.Attributes["of"].Value.CompareTo("true") == 0)
							userInfo.InfoOpen = true;
						else
							userInfo.InfoOpen = false;

						XmlNode tempPopNode = null;
						
						// 자손노드 가져와서 처리
						for(int j=0; j<tempNode.ChildNodes.Count; j++)
						{	
							tempPopNode = tempNode.ChildNodes[j];
							if(tempPopNode.Name.CompareTo("AD") == 0)
							{
								string address = tempPopNode.Attributes["v"].Value;
								AddressInfo addressInfo = new AddressInfo(address, UserStatus.Call_Unknown);
								userInfo.AddressList.Add(addressInfo);
							}
						}

						// 처리결과 UserInfo List에 추가
						oAddressList.UserList.Add(userInfo);
					}
				}

				// A message with no Result child is returned with its ResultId and page fields
				// left at whatever SELDALIOAddressList sets on construction.
				return oAddressList;
			}
			catch(Exception e)
			{
				Logger.Debug(TagConstant.UI, e.StackTrace.ToString());
				Logger.Debug(TagConstant.UI, "====Xml Source====\r\n" + oXmlNode.OuterXml);
				return null;
			}
		}
		
		/// <summary>
		/// 회사 주소록 구분자를 추가함 
		/// </summary>
		/// <param name="sAddress"></param>
		public void AddAddressBook(string sAddress)
		{
			// Keeps only the inner part of each incoming address-list message, dropping its first
			// 45 characters and last 7. A string shorter than 52 characters throws. The pieces
			// build up until Clear() and are later wrapped in one SELDALIO root by
			// SaveIntraPublicAddressToLocal.
			m_sAddressBook += sAddress.Substring(45, sAddress.Length-52);
		}

		/// <summary>
		/// 로컬 개인 주소록 읽기
		/// </summary>
		public ArrayList LoadIntraPrivateAddressFromLocal()
		{
			// Same loading steps as the company list, against the file written by
			// SaveIntraPrivateAddressToLocal; null when the file is missing.
			string sPath = Application.StartupPath;
			sPath += "\\IntraPrivateAddress.xml";

			if(!File.Exists(sPath)) 
			{
				Logger.Info(TagConstant.UI, sPath + "이 존재하지 않음.");
				return null;
			}

			XmlDataDocument doc = new XmlDataDocument();
			doc.XmlResolver = null;
			doc.Load(sPath);

			XmlNode node = null;

			XmlNodeList nodelist = doc.DocumentElement.ChildNodes;
			ArrayList listAdd = new ArrayList();

			for(int j=0; j<nodelist.Count; j++)
			{	
				node = nodelist[j];
				object obj = AddressListXmlParsing(node);
				listAdd.Add(obj);
			}

			return listAdd;
		}
		 		
		/// <summary>
		/// 로컬 개인 주소록 기록하기
		/// </summary>
		public void SaveIntraPrivateAddressToLocal()
		{
			// Writes the private groups and users to IntraPrivateAddress.xml in the same element
			// layout that AddressListXmlParsing reads back.
			string sPath = Application.StartupPath;
			sPath += "\\IntraPrivateAddress.xml";
			
			// Save below creates or overwrites the file anyway, so the delete and create only
			// matter when the file already exists.
			if(File.Exists(sPath))
			{
				File.Delete(sPath);
				using (File.Create(sPath))
				{}				
			}

			// SELDALIO CreateDoc
			XmlDocument oPrvAddressList = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(
				MsgConstant.SELDALIO_MSG_ADDRESS_LIST, (uint)0, SELDALIOCmdTypes.Response);

			XmlElement oxEleResult				= null;
			XmlElement oxEleAddressBook			= null;
			XmlElement oxEleGroup				= null;
			XmlElement oxEleUser				= null;
			XmlAttribute xAtbrResultId			= null;
			XmlAttribute xAtbrResultName		= null;
			XmlAttribute xAtbrTotalPageCount	= null;
			XmlAttribute xAtbrCurrPageCount		= null;
			
			XmlAttribute xAtbrId				= null;
			XmlAttribute xAtbrType				= null;
			XmlAttribute xAtbrVersion			= null;
			
			XmlAttribute xAtbrGId				= null;
			XmlAttribute xAtbrGName				= null;
			XmlAttribute xAtbrGPresence			= null;
			XmlAttribute xAtbrGDisplayOrder		= null;

			XmlAttribute xAtbrUrId				= null;
			XmlAttribute xAtbrUrName			= null;
			XmlAttribute xAtbrUrGroupId			= null;
			XmlAttribute xAtbrUrOpen			= null;
			XmlAttribute xAtbrUrDisplayOrder	= null;

			XmlAttribute xAtbrUrDisplayName	= null;
			XmlAttribute xAtbrUrEmail	= null;
			XmlAttribute xAtbrUrHomePhone	= null;
			XmlAttribute xAtbrUrOfficePhone	= null;
			XmlAttribute xAtbrUrMobilePhone	= null;
			
			// Result Element
			oxEleResult = oPrvAddressList.CreateElement("Result");
			// A success Result with one page out of one means the loader keeps reading and treats
			// the file as a complete single page.
			xAtbrResultId = oPrvAddressList.CreateAttribute("id"); 
			xAtbrResultName = oPrvAddressList.CreateAttribute("name"); 
			xAtbrTotalPageCount = oPrvAddressList.CreateAttribute("tp"); 
			xAtbrCurrPageCount = oPrvAddressList.CreateAttribute("cp"); 

			xAtbrResultId.Value = "0";
			xAtbrResultName.Value = "success";
			xAtbrTotalPageCount.Value = "1";
			xAtbrCurrPageCount.Value = "1";

			oxEleResult.Attributes.Append(xAtbrResultId); 
			oxEleResult.Attributes.Append(xAtbrResultName); 		
			oxEleResult.Attributes.Append(xAtbrTotalPageCount); 
			oxEleResult.Attributes.Append(xAtbrCurrPageCount); 

			// Every element goes under the first child of the default SELDALIO document. The loaders
			// read that child's children.
			oPrvAddressList.DocumentElement.FirstChild.AppendChild(oxEleResult);

			// AddressBook Element
			oxEleAddressBook	= oPrvAddressList.CreateElement("AddressBook"); 
			xAtbrId				= oPrvAddressList.CreateAttribute("id"); 
			xAtbrType			= oPrvAddressList.CreateAttribute("type"); 
			xAtbrVersion		= oPrvAddressList.CreateAttribute("ver"); 
			
			// AddressBook is written with fixed values; on reload the type text "1" goes through
			// Enum.Parse as a numeric value.
			xAtbrId.Value		= "0";
			xAtbrType.Value		= "1";
			xAtbrVersion.Value	= "0";

			oxEleAddressBook.Attributes.Append(xAtbrId); 
			oxEleAddressBook.Attributes.Append(xAtbrType); 
			oxEleAddressBook.Attributes.Append(xAtbrVersion); 

			oPrvAddressList.DocumentElement.FirstChild.AppendChild(oxEleAddressBook);

			// Group, User Element
			
			TreeNode treeTemp			= null;
			NodeInfo oNodeInfoTemp		= null;
			UserInfo oUserInfoTemp		= null;

			// X.UserList 로 접근하지 않은 이유는 UserList의 Data가 정확하지 않을 수 있기 때문..
			ArrayList oArrGroupNodeInfo	= PrivateGroupInfoList;

			// Groups come from the group table snapshot, so a group that AddPrivateNode skipped as
			// the root is never written, and the s attribute is not written for private groups.
			for(int i=0; i<oArrGroupNodeInfo.Count; i++)
			{
				oNodeInfoTemp	= (NodeInfo) oArrGroupNodeInfo[i];
				
				if(oNodeInfoTemp.IsGroup)
				{
					oxEleGroup = oPrvAddressList.CreateElement("GP"); 
					xAtbrGId		= oPrvAddressList.CreateAttribute("i");
					xAtbrGName		= oPrvAddressList.CreateAttribute("n");
					xAtbrGPresence	= oPrvAddressList.CreateAttribute("p");
					xAtbrGDisplayOrder	= oPrvAddressList.CreateAttribute("d");
				
					xAtbrGId.Value	= oNodeInfoTemp.GroupId;
					xAtbrGName.Value	= oNodeInfoTemp.Name;
					if(oNodeInfoTemp.Presence)
						xAtbrGPresence.Value  = "enable";
					else
						xAtbrGPresence.Value  = "disable";

					xAtbrGDisplayOrder.Value= oNodeInfoTemp.DisplayOrder.ToString();

					oxEleGroup.Attributes.Append(xAtbrGId);
					oxEleGroup.Attributes.Append(xAtbrGName); 
					oxEleGroup.Attributes.Append(xAtbrGPresence); 
					oxEleGroup.Attributes.Append(xAtbrGDisplayOrder);

					oPrvAddressList.DocumentElement.FirstChild.AppendChild(oxEleGroup);
				}
			}

			// Users come from the node list; each Tag is cast to both NodeInfo and UserInfo, so a
			// Tag that is not a UserInfo throws here.
			for(int i=0; i<m_oPrvUserNodeList.Count; i++)
			{
				treeTemp			= (TreeNode) m_oPrvUserNodeList[i];
				oNodeInfoTemp		= (NodeInfo) treeTemp.Tag;
				oUserInfoTemp		= (UserInfo) treeTemp.Tag;

				if(oNodeInfoTemp.IsGroup == false)
				{
					oxEleUser = oPrvAddressList.CreateElement("US"); 
					xAtbrUrId		= oPrvAddressList.CreateAttribute("i");
					xAtbrUrName		= oPrvAddressList.CreateAttribute("n");
					xAtbrUrGroupId	= oPrvAddressList.CreateAttribute("g");
					xAtbrUrDisplayName	= oPrvAddressList.CreateAttribute("d");
					xAtbrUrEmail = oPrvAddressList.CreateAttribute("e");
					xAtbrUrHomePhone = oPrvAddressList.CreateAttribute("h");
					xAtbrUrOfficePhone = oPrvAddressList.CreateAttribute("o");
					xAtbrUrMobilePhone = oPrvAddressList.CreateAttribute("m");
					xAtbrUrOpen		= oPrvAddressList.CreateAttribute("of");
					xAtbrUrDisplayOrder	= oPrvAddressList.CreateAttribute("do");

					xAtbrUrId.Value	= oUserInfoTemp.UserId;
					xAtbrUrName.Value	= oUserInfoTemp.Name;					
					// PrivateGroupId is assigned in GetComposedPrivateUserList; before composing,
					// the Tag is still the private-list UserInfo and this value is whatever that
					// object holds.
					xAtbrUrGroupId.Value = oUserInfoTemp.PrivateGroupId;
					// Only Name is written as n and no fn is written, so on reload LastName holds
					// the whole name and FirstName is empty.
					xAtbrUrDisplayName.Value = oUserInfoTemp.DisplayName;
					xAtbrUrEmail.Value = oUserInfoTemp.EmailAddress;
					xAtbrUrHomePhone.Value = oUserInfoTemp.HomePhoneNumber;
					xAtbrUrOfficePhone.Value = oUserInfoTemp.OfficePhoneNumber;
					xAtbrUrMobilePhone.Value = oUserInfoTemp.MobilePhoneNumber;

					if(oUserInfoTemp.InfoOpen)
						xAtbrUrOpen.Value  = "true";
					else
						xAtbrUrOpen.Value  = "false";

					xAtbrUrDisplayOrder.Value= oUserInfoTemp.DisplayOrder.ToString();

					oxEleUser.Attributes.Append(xAtbrUrId);
					oxEleUser.Attributes.Append(xAtbrUrName); 					
					oxEleUser.Attributes.Append(xAtbrUrGroupId); 
					oxEleUser.Attributes.Append(xAtbrUrDisplayName); 
					oxEleUser.Attributes.Append(xAtbrUrEmail); 
					oxEleUser.Attributes.Append(xAtbrUrHomePhone); 
					oxEleUser.Attributes.Append(xAtbrUrOfficePhone); 
					oxEleUser.Attributes.Append(xAtbrUrMobilePhone);
					oxEleUser.Attributes.Append(xAtbrUrOpen);
					oxEleUser.Attributes.Append(xAtbrUrDisplayOrder);

					oPrvAddressList.DocumentElement.FirstChild.AppendChild(oxEleUser);
				}
			}


			// Save writes the whole document in one step; the debug log below then records the
			// generated XML.
			oPrvAddressList.Save(sPath);

			string s = oPrvAddressList.OuterXml;
			Logger.Debug(TagConstant.UI, "\r\n====Generate Xml====\r\n" + s);
		}

		/// <summary>
		/// Reserved 설정 리스트를 Local에 저장함 
		/// </summary>
		public void SaveReservedSettingListToLocal()
		{			
			// Writes every reserved-setting entry to ReservedSettingList.xml; each Add, Update or
			// Delete call rewrites the whole file.
			string sPath = Application.StartupPath;
			sPath += "\\ReservedSettingList.xml";

			if(File.Exists(sPath))
			{
				File.Delete(sPath);
				using (File.Create(sPath))
				{}
			}

			// SELDALIO CreateDoc
			XmlDocument oPrvAddressList = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(
				MsgConstant.SELDALIO_MSG_ADDRESS_LIST, (uint)0, SELDALIOCmdTypes.Response);

			XmlElement oxEleData				= null;
			XmlAttribute xAtbrResultTotalPageCount	= null;
			XmlAttribute xAtbrResultCurrPageCount	= null;
			XmlAttribute xAtbrResultReqSize = null;
			XmlElement oxEleUser				= null;
			
			XmlAttribute xAtbrCfgListUserId				= null;
			XmlAttribute xAtbrCfgListUserName			= null;
			XmlAttribute xAtbrCfgListUserGroupId			= null;
			XmlAttribute xAtbrCfgListUseReservedNotify			= null;
			XmlAttribute xAtbrCfgListUseSoundNotify			= null;
			XmlAttribute xAtbrCfgListSoundFile			= null;
			XmlAttribute xAtbrCfgListUseReservedCall			= null;
			XmlAttribute xAtbrCfgListReservedNumber			= null;

			// Result Element
			oxEleData = oPrvAddressList.CreateElement("Page"); 
			xAtbrResultTotalPageCount = oPrvAddressList.CreateAttribute("tot-page"); 
			xAtbrResultCurrPageCount = oPrvAddressList.CreateAttribute("cur-page"); 
			xAtbrResultReqSize = oPrvAddressList.CreateAttribute("req-size"); 

			xAtbrResultTotalPageCount.Value = "1";
			xAtbrResultCurrPageCount.Value = "1";
			xAtbrResultReqSize.Value = "1";

			oxEleData.Attributes.Append(xAtbrResultTotalPageCount); 
			oxEleData.Attributes.Append(xAtbrResultCurrPageCount); 
			oxEleData.Attributes.Append(xAtbrResultReqSize); 

			oPrvAddressList.DocumentElement.FirstChild.AppendChild(oxEleData);

			// Every entry is written, including those whose user is not in the current company
			// list; group-id comes from GroupId, not PrivateGroupId.
			for(int i=0; i<m_oReservedSettingList.Count; i++)
			{
				UserInfo oUserInfo		= (UserInfo) m_oReservedSettingList[i];

				oxEleUser = oPrvAddressList.CreateElement("User"); 
				xAtbrCfgListUserId = oPrvAddressList.CreateAttribute("id"); 
				xAtbrCfgListUserName = oPrvAddressList.CreateAttribute("name"); 
				xAtbrCfgListUserGroupId = oPrvAddressList.CreateAttribute("group-id"); 
				xAtbrCfgListUseReservedNotify = oPrvAddressList.CreateAttribute("useReservedNotify"); 
				xAtbrCfgListUseSoundNotify = oPrvAddressList.CreateAttribute("useSoundNotify"); 
				xAtbrCfgListSoundFile = oPrvAddressList.CreateAttribute("soundFile"); 
				xAtbrCfgListUseReservedCall = oPrvAddressList.CreateAttribute("useReservedCall"); 
				xAtbrCfgListReservedNumber = oPrvAddressList.CreateAttribute("reservedNumber"); 

				xAtbrCfgListUserId.Value = oUserInfo.UserId;
				xAtbrCfgListUserName.Value = oUserInfo.Name;
				xAtbrCfgListUserGroupId.Value = oUserInfo.GroupId;
				// Flags are written as "true" or "false" because the reader treats only exact
				// "true" as set.
				if (oUserInfo.IsReservedNotify)
					xAtbrCfgListUseReservedNotify.Value = "true";
				else
					xAtbrCfgListUseReservedNotify.Value = "false";
				if (oUserInfo.IsSoundNotify)
					xAtbrCfgListUseSoundNotify.Value = "true";
				else
					xAtbrCfgListUseSoundNotify.Value = "false";
				xAtbrCfgListSoundFile.Value = oUserInfo.SoundFile;
				if (oUserInfo.IsReservedCall)
					xAtbrCfgListUseReservedCall.Value = "true";
				else
					xAtbrCfgListUseReservedCall.Value = "false";
				xAtbrCfgListReservedNumber.Value = oUserInfo.ReservedNumber;

				oxEleUser.Attributes.Append(xAtbrCfgListUserId); 
				oxEleUser.Attributes.Append(xAtbrCfgListUserName); 
				oxEleUser.Attributes.Append(xAtbrCfgListUserGroupId); 
				oxEleUser.Attributes.Append(xAtbrCfgListUseReservedNotify); 
				oxEleUser.Attributes.Append(xAtbrCfgListUseSoundNotify); 
				oxEleUser.Attributes.Append(xAtbrCfgListSoundFile); 
				oxEleUser.Attributes.Append(xAtbrCfgListUseReservedCall); 
				oxEleUser.Attributes.Append(xAtbrCfgListReservedNumber); 

				
				oPrvAddressList.DocumentElement.FirstChild.AppendChild(oxEleUser);
			}

			oPrvAddressList.Save(sPath);

			string s = oPrvAddressList.OuterXml;
			Logger.Debug(TagConstant.UI, "\r\n====Generate Xml====\r\n" + s);
		}

		/// <summary>
		/// 예약설정을 로컬에서 읽어옴
		/// </summary>
		public void LoadReservedSettingListFromLocal()
		{
			// Replaces the in-memory reserved list with the file's content; the users themselves
			// change only when ApplyReservedSettingToUser runs.
			string sPath = Application.StartupPath;
			sPath += "\\ReservedSettingList.xml";

			if(!File.Exists(sPath)) 
			{
				Logger.Info(TagConstant.UI, sPath + "이 존재하지 않음.");
				// With no file the current reserved list is left unchanged.
				return;
			}

			XmlDataDocument oxmldoc = new XmlDataDocument();
			oxmldoc.XmlResolver = null;
			oxmldoc.Load(sPath);

			XmlNode oNode = null;

			XmlNodeList nodelist = oxmldoc.DocumentElement.ChildNodes;
			ArrayList listAdd = new ArrayList();

			// Only the first parsed element is used below; any further root children are parsed
			// and then ignored.
			for(int j=0; j<nodelist.Count; j++)
			{	
				oNode = nodelist[j];
				object obj = ReservedSettingListXmlParsing(oNode);
				listAdd.Add(obj);
			}

			if (listAdd.Count > 0)
			{
				SELDALIOAddressList oAddressList = (SELDALIOAddressList) listAdd[0];
				// The old list object is emptied before the reference is replaced, so any other
				// holder of that object now sees it empty.
				m_oReservedSettingList.Clear();
				m_oReservedSettingList = oAddressList.UserList;
			}

		}

		/// <summary>
		/// XML파싱하여 Data 리턴
		/// </summary>
		/// <param name="oXmlNode"></param>
		/// <returns></returns>
		public static object ReservedSettingListXmlParsing(XmlNode oXmlNode)
		{
			// Follows the same try/catch rules as AddressListXmlParsing, but only User children
			// are read and every other child, including Page, is skipped.
			try
			{
				XmlNode tempNode = null;
				XmlNodeList cnodelist = null;

				string sName		= oXmlNode.Attributes["name"].Value;
				uint nSequenceNum	= UInt32.Parse(oXmlNode.Attributes["id"].Value);

				SELDALIOAddressList oAddressList = new SELDALIOAddressList(sName, nSequenceNum);

				cnodelist = oXmlNode.ChildNodes;

				for (int i=0; i<cnodelist.Count; i++)
				{
					tempNode = cnodelist[i];

					// Process Result of Xml Contents
					
					if(tempNode.Name.CompareTo("User") == 0)
					{
						string sUserId	= tempNode.Attributes["id"].Value;
						string sUserName	= tempNode.Attributes["name"].Value;
						string sGroupId = tempNode.Attributes["group-id"].Value;

						// Reserved entries carry no display order, so 0 is passed.
						UserInfo userInfo = new UserInfo(sUserId, sUserName, sGroupId, 0);

						// useReservedNotify, useSoundNotify and useReservedCall are required, and
						// a missing one makes the whole element return null; only exact "true"
						// sets a flag.
						if (tempNode.Attributes["useReservedNotify"].Value.CompareTo("true") == 0)
							userInfo.IsReservedNotify = true;
						else
							userInfo.IsReservedNotify = false;
						if (tempNode.Attributes["useSoundNotify"].Value.CompareTo("true") == 0)
							userInfo.IsSoundNotify = true;
						else
							userInfo.IsSoundNotify = false;
						// soundFile and reservedNumber are optional; when absent the properties
						// keep their defaults.
						if (tempNode.Attributes["soundFile"] != null)
							userInfo.SoundFile = tempNode.Attributes["soundFile"].Value;
						if (tempNode.Attributes["useReservedCall"].Value.CompareTo("true") == 0)
							userInfo.IsReservedCall = true;
						else
							userInfo.IsReservedCall = false;
						if (tempNode.Attributes["reservedNumber"] != null)
							userInfo.ReservedNumber = tempNode.Attributes["reservedNumber"].Value;

						oAddressList.UserList.Add(userInfo);
					}
				}

				return oAddressList;
			}
			catch(Exception e)
			{
				Logger.Debug(TagConstant.UI, e.StackTrace.ToString());
				Logger.Debug(TagConstant.UI, "====Xml Source====\r\n" + oXmlNode.OuterXml);
				return null;
			}
		}

		/// <summary>
		/// 예약설정 리스트에서 항목을 제거함
		/// </summary>
		/// <param name="sUserId"></param>
		public void DeleteReservedSettingList(string sUserId)
		{
			UserInfo oUserInfo = null;

			// Only the first entry with a matching UserId is removed, and the file is rewritten
			// only when a match is found.
			for(int i=0; i<m_oReservedSettingList.Count; i++)
			{
				oUserInfo		= (UserInfo) m_oReservedSettingList[i];
				if (oUserInfo.UserId == sUserId)
				{
					// The matching user's UserInfo in the company list keeps the reserved values
					// copied into it earlier; only the stored entry goes.
					m_oReservedSettingList.RemoveAt(i);
				
					// 예약 리스트를 다시 로컬에 설정해줌
					SaveReservedSettingListToLocal();

					return;
				}
			}
		}

		/// <summary>
		/// 예약설정을 갱신함
		/// </summary>
		/// <param name="oUpdateUserInfo"></param>
		public void UpdateReservedSettingList(UserInfo oUpdateUserInfo)
		{
			UserInfo oUserInfo = null;
			UserInfo oUserInfoTemp = null;
			// bNewInsert is set when an existing entry was updated, so the block below runs only
			// when no entry matched.
			bool bNewInsert = false;

			for(int i=0; i<m_oReservedSettingList.Count; i++)
			{
				oUserInfo		= (UserInfo) m_oReservedSettingList[i];
				if (oUserInfo.UserId == oUpdateUserInfo.UserId)
				{
					// When the user is loaded in the company list, the same five settings are
					// copied onto that shared UserInfo so the views see them at once.
					oUserInfoTemp = GetUserInfo(oUserInfo.UserId);
					if (oUserInfoTemp != null)
					{
						oUserInfoTemp.IsReservedNotify		= oUpdateUserInfo.IsReservedNotify;
						oUserInfoTemp.IsSoundNotify			= oUpdateUserInfo.IsSoundNotify;
						oUserInfoTemp.SoundFile				= oUpdateUserInfo.SoundFile;
						oUserInfoTemp.IsReservedCall		= oUpdateUserInfo.IsReservedCall;
						oUserInfoTemp.ReservedNumber		= oUpdateUserInfo.ReservedNumber;
					}

					// The stored entry keeps its own object; only the five setting fields are
					// overwritten with the incoming values.
					oUserInfo.IsReservedNotify			= oUpdateUserInfo.IsReservedNotify;
					oUserInfo.IsSoundNotify				= oUpdateUserInfo.IsSoundNotify;
					oUserInfo.SoundFile					= oUpdateUserInfo.SoundFile;
					oUserInfo.IsReservedCall			= oUpdateUserInfo.IsReservedCall;
					oUserInfo.ReservedNumber			= oUpdateUserInfo.ReservedNumber;

					// 예약 리스트를 다시 로컬에 설정해줌
					SaveReservedSettingListToLocal();
					bNewInsert = true;
					break;
				}
			}

			// 기존 사용자 리스트에 없는 이름을 Reserved 에 추가함
			if (!bNewInsert)
			{
				// The caller's object itself goes into the list, so later changes the caller makes
				// to it also show in the stored entry.
				m_oReservedSettingList.Add(oUpdateUserInfo);
				oUserInfoTemp = GetUserInfo(oUpdateUserInfo.UserId);
				if (oUserInfoTemp != null)
				{
					oUserInfoTemp.IsReservedNotify		= oUpdateUserInfo.IsReservedNotify;
					oUserInfoTemp.IsSoundNotify			= oUpdateUserInfo.IsSoundNotify;
					oUserInfoTemp.SoundFile				= oUpdateUserInfo.SoundFile;
					oUserInfoTemp.IsReservedCall		= oUpdateUserInfo.IsReservedCall;
					oUserInfoTemp.ReservedNumber		= oUpdateUserInfo.ReservedNumber;
				}
				// 예약 리스트를 다시 로컬에 설정해줌
				SaveReservedSettingListToLocal();
			}
		}

		/// <summary>
		/// Reserved 설정 리스트에 추가함
		/// </summary>
		/// <param name="oNewUserInfo"></param>
		public void AddToReservedSettingList(UserInfo oNewUserInfo)
		{
			// Follows the same steps as UpdateReservedSettingList: update the matching entry and
			// the loaded user, or append and copy when no entry matches, then save.
			UserInfo oUserInfo = null;
			UserInfo oUserInfoTemp = null;
			bool bNewInsert = false;

			for(int i=0; i<m_oReservedSettingList.Count; i++)
			{
				oUserInfo		= (UserInfo) m_oReservedSettingList[i];
				if (oUserInfo.UserId == oNewUserInfo.UserId)
				{
					oUserInfoTemp = GetUserInfo(oUserInfo.UserId);
					if (oUserInfoTemp != null)
					{
						oUserInfoTemp.IsReservedNotify		= oNewUserInfo.IsReservedNotify;
						oUserInfoTemp.IsSoundNotify			= oNewUserInfo.IsSoundNotify;
						oUserInfoTemp.SoundFile				= oNewUserInfo.SoundFile;
						oUserInfoTemp.IsReservedCall		= oNewUserInfo.IsReservedCall;
						oUserInfoTemp.ReservedNumber		= oNewUserInfo.ReservedNumber;
					}

					oUserInfo.IsReservedNotify			= oNewUserInfo.IsReservedNotify;
					oUserInfo.IsSoundNotify				= oNewUserInfo.IsSoundNotify;
					oUserInfo.SoundFile					= oNewUserInfo.SoundFile;
					oUserInfo.IsReservedCall			= oNewUserInfo.IsReservedCall;
					oUserInfo.ReservedNumber			= oNewUserInfo.ReservedNumber;

					// 예약 리스트를 다시 로컬에 설정해줌
					SaveReservedSettingListToLocal();
					bNewInsert = true;
					break;
				}
			}

			// 기존 사용자 리스트에 없는 이름을 Reserved 에 추가함
			if (!bNewInsert)
			{
				m_oReservedSettingList.Add(oNewUserInfo);
				oUserInfoTemp = GetUserInfo(oNewUserInfo.UserId);
				if (oUserInfoTemp != null)
				{
					oUserInfoTemp.IsReservedNotify		= oNewUserInfo.IsReservedNotify;
					oUserInfoTemp.IsSoundNotify			= oNewUserInfo.IsSoundNotify;
					oUserInfoTemp.SoundFile				= oNewUserInfo.SoundFile;
					oUserInfoTemp.IsReservedCall		= oNewUserInfo.IsReservedCall;
					oUserInfoTemp.ReservedNumber		= oNewUserInfo.ReservedNumber;
				}
				// 예약 리스트를 다시 로컬에 설정해줌
				SaveReservedSettingListToLocal();
			}
		}

		/// <summary>
		/// Reserved 설정을 적용시킴
		/// </summary>
		public void ApplyReservedSettingToUser()
		{
			// Copies each stored entry's five settings onto the matching user in the company list;
			// entries whose user is not loaded are skipped. It needs the company list built and
			// the reserved list loaded first.
			UserInfo oUserInfo = null;
			UserInfo oUserInfoTemp = null;

			for(int i=0; i<m_oReservedSettingList.Count; i++)
			{
				oUserInfo		= (UserInfo) m_oReservedSettingList[i];
				oUserInfoTemp = GetUserInfo(oUserInfo.UserId);
				if (oUserInfoTemp != null)
				{
					oUserInfoTemp.IsReservedNotify		= oUserInfo.IsReservedNotify;
					oUserInfoTemp.IsSoundNotify			= oUserInfo.IsSoundNotify;
					oUserInfoTemp.SoundFile				= oUserInfo.SoundFile;
					oUserInfoTemp.IsReservedCall		= oUserInfo.IsReservedCall;
					oUserInfoTemp.ReservedNumber		= oUserInfo.ReservedNumber;
				}
			}
		}

		/// <summary>
		/// 저장되어 있는 표시정보를 모두 제거 (로그아웃시 처리됨)
		/// </summary>
		public void Clear()
		{
			// Resetting the root id lets a later session set a different root before its private
			// pages arrive.
			m_sPrivateRootGroupId = string.Empty;
			// TotalPage, CurrPage Info for Protocol
			m_nPublicCurrPage	= 1;
			// With every counter back at 1, all three Filled properties report true until new
			// pages set a larger total.
			m_nPrvCurrPage		= 1;
			m_nPublicTotalPage	= 1;
			m_nPrvTotalPage		= 1;
			m_nMonitoringTotalPage	= 1;
			m_nMonitoringCurrPage	= 1;

			m_haPrvGroupNodeTable.Clear();
			m_haPublicGroupNodeTable.Clear();
			
			m_oPublicGroupNodeList.Clear();

			m_oPublicTopLevelNodeList.Clear();
			m_oMonitoringTopLevelNodeList.Clear();
			m_oPrvUserNodeList.Clear();
			m_oPublicUserNodeList.Clear();
			m_haUserInfoTable.Clear();
			m_haUserAddressInfoTable.Clear();

			m_oMonitoringUserItemList.Clear();
			m_haMonitoringGroupNodeTable.Clear();
			m_haMonitoringGroupTable.Clear();

			// m_oReservedSettingList is not emptied here, so reserved settings survive a Clear and
			// can be applied again after the next load.
			m_oPublicUserList.Clear();

			m_oPublicSearchList.Clear();
			m_haPublicSearchTable.Clear();

			m_oPrvSearchList.Clear();
			
			m_sAddressBook = string.Empty;
		}

		/// <summary>
		/// 새로운 그룹명을 구함
		/// </summary>
		/// <param name="sPrivateParentGroupId"></param>
		/// <returns></returns>
		public string GetNewGroupName(string sPrivateParentGroupId)
		{
			// Tries "New Group 1", "New Group 2" and so on, building each full id as
			// "ou=<name>,<parent>", and returns the first name whose id is not a private group.
			// For example, if "ou=New Group 1,P" exists and "ou=New Group 2,P" does not, the
			// result is "New Group 2". Only the name is returned, not the id.
			int nIndex = 1;
			string sGroupName = string.Empty;
			string sNewGroupName = string.Empty;
			
			while(true)
			{
				sGroupName = "New Group " + nIndex.ToString();
				sNewGroupName = "ou=" + sGroupName + "," + sPrivateParentGroupId;

				// The loop ends because the group table is finite; each taken number only pushes
				// the index forward by one.
				if(! IsContainPrivateList(sNewGroupName))
				{
					return sGroupName;
				}

				nIndex++;
				continue;
			}
		}

		/// <summary>
		/// 개인 주소록의 그룹 또는 사용자인지 여부
		/// </summary>
		/// <param name="sGroupId"></param>
		/// <returns></returns>
		public bool IsContainPrivateList(string sGroupId)
		{
			// Scans group NodeInfos and compares GroupId with CompareTo instead of a key lookup;
			// only group nodes are in this table, so user ids are never matched.
			ArrayList arrTemp = new ArrayList(m_haPrvGroupNodeTable.Values);
			NodeInfo oNodeInfo = null;

			for(int i=0; i<arrTemp.Count; i++)
			{
				oNodeInfo = (NodeInfo) ((TreeNode) arrTemp[i]).Tag;
				if(oNodeInfo.GroupId.CompareTo(sGroupId) == 0)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// 사용자 ID로 사용자 정보 리턴
		/// </summary>
		/// <param name="sUserId"></param>
		/// <returns></returns>
		public UserInfo GetUserInfo(string sUserId)
		{
			// The table is filled only by AddPublicNode, so this finds company-list users only; a
			// null id throws from ContainsKey.
			if(m_haUserInfoTable.ContainsKey(sUserId))
				return (UserInfo)m_haUserInfoTable[sUserId];
			return null;
		}

		/// <summary>
		///  사용자의 전화번호를 이용해 UserInfo 의 List를 얻음
		/// </summary>
		/// <param name="sAddress"></param>
		/// <returns></returns>
		public ArrayList GetAddressUserInfo(string sAddress)
		{
			// Returns the shared list kept in the table, not a copy; several users can share one
			// number, and a user who lists the same number twice appears twice.
			if(m_haUserAddressInfoTable.ContainsKey(sAddress))
				return (ArrayList)m_haUserAddressInfoTable[sAddress];
			return null;
		}

		#region Monitorint Info

		/// <summary>
		/// 로컬에서 모니터링 리스트를 읽음
		/// </summary>
		/// <returns></returns>
		public ArrayList LoadMonitoringInfoFromLocal()
		{
			// Same loading steps against MonitoringInfo.xml; entries that fail to parse are kept
			// as nulls.
			string sPath = Application.StartupPath;
			sPath += "\\MonitoringInfo.xml";

			if(!File.Exists(sPath)) 
			{
				Logger.Info(TagConstant.UI, sPath + "이 존재하지 않음.");
				return null;
			}

			XmlDataDocument doc = new XmlDataDocument();
			doc.XmlResolver = null;
			doc.Load(sPath);

			XmlNode node = null;

			XmlNodeList nodelist = doc.DocumentElement.ChildNodes;
			ArrayList listAdd = new ArrayList();

			for(int j=0; j<nodelist.Count; j++)
			{	
				node = nodelist[j];
				object obj = AddressListXmlParsing(node);
				listAdd.Add(obj);
			}

			return listAdd;
		}

		/// <summary>
		/// Monitoring 정보를 로컬에 저장함
		/// </summary>
		public void SaveMonitoringInfoToLocal()
		{
			// Writes monitoring groups and users to MonitoringInfo.xml in the layout
			// AddressListXmlParsing reads, with the s attribute for sync groups.
			string sPath = Application.StartupPath;
			sPath += "\\MonitoringInfo.xml";
			
			if(File.Exists(sPath))
			{
				File.Delete(sPath);
				using (File.Create(sPath))
				{}				
			}

			// SELDALIO CreateDoc
			XmlDocument oMonitoringAddressList = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(
				MsgConstant.SELDALIO_MSG_ADDRESS_LIST, (uint)0, SELDALIOCmdTypes.Response);

			XmlElement oxEleResult				= null;
			XmlElement oxEleAddressBook			= null;
			XmlElement oxEleGroup				= null;
			XmlElement oxEleUser				= null;
			XmlAttribute xAtbrResultId			= null;
			XmlAttribute xAtbrResultName		= null;
			XmlAttribute xAtbrTotalPageCount	= null;
			XmlAttribute xAtbrCurrPageCount		= null;
			
			XmlAttribute xAtbrId				= null;
			XmlAttribute xAtbrType				= null;
			XmlAttribute xAtbrVersion			= null;
			
			XmlAttribute xAtbrGId				= null;
			XmlAttribute xAtbrGName				= null;
			XmlAttribute xAtbrGPresence			= null;
			XmlAttribute xAtbrGSyncGroup		= null;
			XmlAttribute xAtbrGDisplayOrder		= null;

			XmlAttribute xAtbrUrId				= null;
			XmlAttribute xAtbrUrName			= null;
			XmlAttribute xAtbrUrGroupId			= null;
			XmlAttribute xAtbrUrOpen			= null;
			XmlAttribute xAtbrUrDisplayOrder	= null;

			XmlAttribute xAtbrUrDisplayName	= null;
			XmlAttribute xAtbrUrEmail	= null;
			XmlAttribute xAtbrUrHomePhone	= null;
			XmlAttribute xAtbrUrOfficePhone	= null;
			XmlAttribute xAtbrUrMobilePhone	= null;
			
			// Result Element
			oxEleResult = oMonitoringAddressList.CreateElement("Result");
			xAtbrResultId = oMonitoringAddressList.CreateAttribute("id"); 
			xAtbrResultName = oMonitoringAddressList.CreateAttribute("name"); 
			xAtbrTotalPageCount = oMonitoringAddressList.CreateAttribute("tp"); 
			xAtbrCurrPageCount = oMonitoringAddressList.CreateAttribute("cp"); 

			xAtbrResultId.Value = "0";
			xAtbrResultName.Value = "success";
			xAtbrTotalPageCount.Value = "1";
			xAtbrCurrPageCount.Value = "1";

			oxEleResult.Attributes.Append(xAtbrResultId); 
			oxEleResult.Attributes.Append(xAtbrResultName); 		
			oxEleResult.Attributes.Append(xAtbrTotalPageCount); 
			oxEleResult.Attributes.Append(xAtbrCurrPageCount); 

			// As in the private file, every element goes under the first child of the default
			// document so the loader finds it.
			oMonitoringAddressList.DocumentElement.FirstChild.AppendChild(oxEleResult);

			// AddressBook Element
			oxEleAddressBook	= oMonitoringAddressList.CreateElement("AddressBook"); 
			xAtbrId				= oMonitoringAddressList.CreateAttribute("id"); 
			xAtbrType			= oMonitoringAddressList.CreateAttribute("type"); 
			xAtbrVersion		= oMonitoringAddressList.CreateAttribute("ver"); 
			
			xAtbrId.Value		= "0";
			xAtbrType.Value		= "1";
			xAtbrVersion.Value	= "0";

			oxEleAddressBook.Attributes.Append(xAtbrId); 
			oxEleAddressBook.Attributes.Append(xAtbrType); 
			oxEleAddressBook.Attributes.Append(xAtbrVersion); 

			oMonitoringAddressList.DocumentElement.FirstChild.AppendChild(oxEleAddressBook);

			// Group, User Element
			
			MonitoringItem oMonitoringItemTemp	= null;
			NodeInfo oNodeInfoTemp				= null;
			UserInfo oUserInfoTemp				= null;

			// X.UserList 로 접근하지 않은 이유는 UserList의 Data가 정확하지 않을 수 있기 때문..
			ArrayList oArrGroupNodeInfo	= MonitoringGroupInfoList;

			for(int i=0; i<oArrGroupNodeInfo.Count; i++)
			{
				oNodeInfoTemp	= (NodeInfo) oArrGroupNodeInfo[i];
				
				if(oNodeInfoTemp.IsGroup)
				{
					oxEleGroup = oMonitoringAddressList.CreateElement("GP"); 
					xAtbrGId			= oMonitoringAddressList.CreateAttribute("i");
					xAtbrGName			= oMonitoringAddressList.CreateAttribute("n");
					xAtbrGPresence		= oMonitoringAddressList.CreateAttribute("p");
					xAtbrGSyncGroup		= oMonitoringAddressList.CreateAttribute("s");
					xAtbrGDisplayOrder	= oMonitoringAddressList.CreateAttribute("d");
				
					xAtbrGId.Value	= oNodeInfoTemp.GroupId;
					xAtbrGName.Value= oNodeInfoTemp.Name;
					if(oNodeInfoTemp.Presence)
						xAtbrGPresence.Value  = "enable";
					else
						xAtbrGPresence.Value  = "disable";

					xAtbrGDisplayOrder.Value= oNodeInfoTemp.DisplayOrder.ToString();

					oxEleGroup.Attributes.Append(xAtbrGId);
					oxEleGroup.Attributes.Append(xAtbrGName); 
					oxEleGroup.Attributes.Append(xAtbrGPresence); 
					oxEleGroup.Attributes.Append(xAtbrGDisplayOrder);
					// The s attribute is written only for groups with a non-empty SyncGroupId,
					// matching the loader, which leaves it empty when absent.
					if (oNodeInfoTemp.SyncGroupId.Length != 0)
					{
						xAtbrGSyncGroup.Value= oNodeInfoTemp.SyncGroupId;
						oxEleGroup.Attributes.Append(xAtbrGSyncGroup);
					}

					oMonitoringAddressList.DocumentElement.FirstChild.AppendChild(oxEleGroup);
				}
			}

			// Each monitoring item's Tag is the shared UserInfo set in AddMonitoringItem; a Tag of
			// another type throws on the casts.
			for(int i=0; i<m_oMonitoringUserItemList.Count; i++)
			{
				oMonitoringItemTemp	= (MonitoringItem) m_oMonitoringUserItemList[i];
				oNodeInfoTemp		= (NodeInfo) oMonitoringItemTemp.Tag;
				oUserInfoTemp		= (UserInfo) oMonitoringItemTemp.Tag;

				// 사용자가 Presence 상태가 있는 친구만 그룹을 만듬
				if(oNodeInfoTemp.IsGroup == false && oUserInfoTemp.Presence == false)
				{
					oxEleUser = oMonitoringAddressList.CreateElement("US"); 
					xAtbrUrId		= oMonitoringAddressList.CreateAttribute("i");
					xAtbrUrName		= oMonitoringAddressList.CreateAttribute("n");
					xAtbrUrGroupId	= oMonitoringAddressList.CreateAttribute("g");
					xAtbrUrDisplayName	= oMonitoringAddressList.CreateAttribute("d");
					xAtbrUrEmail = oMonitoringAddressList.CreateAttribute("e");
					xAtbrUrHomePhone = oMonitoringAddressList.CreateAttribute("h");
					xAtbrUrOfficePhone = oMonitoringAddressList.CreateAttribute("o");
					xAtbrUrMobilePhone = oMonitoringAddressList.CreateAttribute("m");
					xAtbrUrOpen		= oMonitoringAddressList.CreateAttribute("of");
					xAtbrUrDisplayOrder	= oMonitoringAddressList.CreateAttribute("do");

					xAtbrUrId.Value	= oUserInfoTemp.UserId;
					xAtbrUrName.Value = oUserInfoTemp.Name;
					// Synchronize 전까지는 Monitoring GroupID가 반드시 존재하지 않음
					xAtbrUrGroupId.Value = oMonitoringItemTemp.GroupId;
					xAtbrUrDisplayName.Value = oUserInfoTemp.DisplayName;
					xAtbrUrEmail.Value = oUserInfoTemp.EmailAddress;
					xAtbrUrHomePhone.Value = oUserInfoTemp.HomePhoneNumber;
					xAtbrUrOfficePhone.Value = oUserInfoTemp.OfficePhoneNumber;
					xAtbrUrMobilePhone.Value = oUserInfoTemp.MobilePhoneNumber;

					if(oUserInfoTemp.InfoOpen)
						xAtbrUrOpen.Value  = "true";
					else
						xAtbrUrOpen.Value  = "false";

					xAtbrUrDisplayOrder.Value= oUserInfoTemp.DisplayOrder.ToString();

					oxEleUser.Attributes.Append(xAtbrUrId);
					oxEleUser.Attributes.Append(xAtbrUrName); 					
					oxEleUser.Attributes.Append(xAtbrUrGroupId); 
					oxEleUser.Attributes.Append(xAtbrUrDisplayName); 
					oxEleUser.Attributes.Append(xAtbrUrEmail); 
					oxEleUser.Attributes.Append(xAtbrUrHomePhone); 
					oxEleUser.Attributes.Append(xAtbrUrOfficePhone); 
					oxEleUser.Attributes.Append(xAtbrUrMobilePhone);
					oxEleUser.Attributes.Append(xAtbrUrOpen);
					oxEleUser.Attributes.Append(xAtbrUrDisplayOrder);

					oMonitoringAddressList.DocumentElement.FirstChild.AppendChild(oxEleUser);
				}
			}

			oMonitoringAddressList.Save(sPath);

			string s = oMonitoringAddressList.OuterXml;
			Logger.Debug(TagConstant.UI, "\r\n====Generate Xml====\r\n" + s);			
		}

		/// <summary>
		/// Monitoring 주소록의 Group 리스트를 이용해 새그룸 Path 를 생성함
		/// </summary>
		/// <param name="sMonitoringParentGroupId"></param>
		/// <returns></returns>
		public string GetNewGroupNameFromMonitoring(string sMonitoringParentGroupId)
		{
			// Same search as GetNewGroupName, checked against monitoring group ids instead of
			// private ones.
			int nIndex = 1;
			string sGroupName = string.Empty;
			string sNewGroupName = string.Empty;
			
			while(true)
			{
				sGroupName = "New Group " + nIndex.ToString();
				sNewGroupName = "ou=" + sGroupName + "," + sMonitoringParentGroupId;
				
				if(! IsContainMonitoringList(sNewGroupName))
				{
					return sGroupName;
				}

				nIndex++;
				continue;
			}
		}

		/// <summary>
		/// Monitoring Group 노드 목록을 리턴하여 줌
		/// </summary>
		/// <returns></returns>
		public ArrayList GetMonitoringGroupList()
		{
			// A snapshot of the TreeNodes; adding or removing groups later does not change the
			// returned list.
			return new ArrayList(m_haMonitoringGroupNodeTable.Values);
		}

		/// <summary>
		/// Monitoring List 에 Group 으로 존재하는지 확인함
		/// </summary>
		/// <param name="sGroupId"></param>
		/// <returns></returns>
		public bool IsContainMonitoringList(string sGroupId)
		{
			ArrayList arrTemp = new ArrayList(m_haMonitoringGroupNodeTable.Values);
			NodeInfo oNodeInfo = null;

			for(int i=0; i<arrTemp.Count; i++)
			{
				oNodeInfo = (NodeInfo) ((TreeNode) arrTemp[i]).Tag;
				if(oNodeInfo.GroupId.CompareTo(sGroupId) == 0)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Monitoring List 에 Sync 받는 Group 으로 존재하는지 확인함
		/// </summary>
		/// <param name="sGroupId"></param>
		/// <returns></returns>
		public bool IsContainMonitoringSyncGroup(string sGroupId)
		{
			// Compares each monitoring group's SyncGroupId, which holds a company group id, with
			// the given id.
			ArrayList arrTemp = new ArrayList(m_haMonitoringGroupNodeTable.Values);
			NodeInfo oNodeInfo = null;

			for(int i=0; i<arrTemp.Count; i++)
			{
				oNodeInfo = (NodeInfo) ((TreeNode) arrTemp[i]).Tag;
				if(oNodeInfo.SyncGroupId.CompareTo(sGroupId) == 0)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Monitoring List 에 Sync 받는 Group 으로 존재하는 것 찾아냄
		/// </summary>
		/// <returns></returns>
		public ArrayList GetMonitoringSyncGroupNodeInfoList()
		{
			// Returns the TreeNodes, not the NodeInfos, of monitoring groups with Presence on;
			// when there are none the result is an empty list, not null.
			ArrayList arrTemp = new ArrayList(m_haMonitoringGroupNodeTable.Values);
			NodeInfo oNodeInfo = null;
			ArrayList oReturnNodeInfoList = new ArrayList();

			for(int i=0; i<arrTemp.Count; i++)
			{
				oNodeInfo = (NodeInfo) ((TreeNode) arrTemp[i]).Tag;

				// Sync 를 받는 Group 만을 찾아냄
				if(oNodeInfo.Presence)
				{
					oReturnNodeInfoList.Add(arrTemp[i]);
				}
			}

			return oReturnNodeInfoList;
		}

		/// <summary>
		/// Monitoring List 에서 Rounping 할 TreeNode 를 얻음
		/// </summary>
		/// <param name="sGroupId"></param>
		/// <returns></returns>
		public TreeNode GetMonitoringGroupNode(string sGroupId)
		{
			// The Hashtable indexer gives null for an unknown id, so the result is null rather
			// than an exception.
			return (TreeNode)m_haMonitoringGroupNodeTable[sGroupId] as TreeNode;
		}

		/// <summary>
		/// 모니터링 리스트에 그룹 목록을 구함
		/// </summary>
		/// <param name="sGroupId"></param>
		/// <returns></returns>
		public ArrayList GetMonitoringGroup(string sGroupId)
		{
			// Returns the live group list, so removing items from it changes the group itself.
			if(m_haMonitoringGroupTable.ContainsKey(sGroupId))
				return (ArrayList)m_haMonitoringGroupTable[sGroupId];
			return null;
		}

		/// <summary>
		/// 모니터링 리스트에서 특정 그룹과 하계좌석 멤버들을 삭제함
		/// </summary>
		/// <param name="sGroupId"></param>
		public void DeleteMonitoringGroupNode(string sGroupId)
		{
			// Both tables drop the group first; then every flat-list item filed under it is
			// removed.
			m_haMonitoringGroupNodeTable.Remove(sGroupId);
			m_haMonitoringGroupTable.Remove(sGroupId);
			MonitoringItem oMonitoringItemTemp = null;

			for(int i=0; i<m_oMonitoringUserItemList.Count; i++)
			{
				oMonitoringItemTemp = (MonitoringItem)m_oMonitoringUserItemList[i];

				if (oMonitoringItemTemp.GroupId == sGroupId)
				{
					m_oMonitoringUserItemList.Remove(oMonitoringItemTemp);
					// Stepping back after a removal re-reads the item that shifted into this slot;
					// for [A(g1), B(g1), C(g2)] removing g1 checks A, then B at the same index,
					// then C.
					i--;
				}
			}
		}

		/// <summary>
		/// 모니터링 리스트에서 특정 그룹과 하계좌석 멤버들을 삭제함
		/// </summary>
		/// <param name="sGroupId"></param>
		/// <param name="oMonitoringItem"></param>
		public void DeleteMonitoringUser(string sGroupId, MonitoringItem oMonitoringItem)
		{
			ArrayList oMonitoringItemList = GetMonitoringGroup(sGroupId);

			if (oMonitoringItemList != null)
			{
				// The group list may be missing, but the item is still taken out of the flat list;
				// removing an absent item has no effect.
				oMonitoringItemList.Remove(oMonitoringItem);
			}
			
			m_oMonitoringUserItemList.Remove(oMonitoringItem);
		}

		#endregion

		#region Monitoring Tree

		/// <summary>
		/// 모니터링 그룹(Sync 받는)에 해당하는 목록을 구함 (Public List 참고)
		/// </summary>
		public void AddSyncMonitoringGroupList(
			ImageList oImgListStatus, 
			ImageList oImgListCall, 
			ImageList oImgListPhone,
			ImageList oImgListMonitoringStatusFocused,
			ImageList oImgListMonitoringStatus)
		{
			// For each sync monitoring group the company group named by its SyncGroupId is looked
			// up; a found group refreshes the name and the member list, and a missing one makes
			// the monitoring group be deleted.
			ArrayList oTargetGroupList = GetMonitoringSyncGroupNodeInfoList();
			
			if (oTargetGroupList == null)
			{
				Logger.Info(TagConstant.UI, "Monitoring 그룹에 추가할 주소록 그룹이 없습니다.");
				return;
			}
			
			NodeInfo oNodeInfo = null;
			NodeInfo oTargetNodeInfo = null;
			TreeNode publicTreeNode = null;
			TreeNode oTargetNode = null;

			for(int i=0; i<oTargetGroupList.Count; i++)
			{
				// The target list is a snapshot, so deleting a group inside this loop does not
				// disturb the iteration.
				oTargetNode = (TreeNode)oTargetGroupList[i];
				oNodeInfo = (NodeInfo) oTargetNode.Tag;
				
				publicTreeNode = GetPublicGroupNode(oNodeInfo.SyncGroupId);

				if(publicTreeNode != null)
				{						
					oTargetNodeInfo = (NodeInfo)publicTreeNode.Tag;
					if (oTargetNodeInfo != null)
					{
						// TreeNode.Name is the node's key name; the text shown comes from Text,
						// which this assignment does not change.
						oTargetNode.Name = oTargetNodeInfo.Name;
						oNodeInfo.Name = oTargetNodeInfo.Name;
						AddSyncMonitoringGroupUserList(oNodeInfo, oImgListStatus, oImgListCall, oImgListPhone, oImgListMonitoringStatusFocused, oImgListMonitoringStatus);
					}
				}
				else
				{
					//PublicGroupList에서 발견되지 않는 notSync 그룹을 삭제해 줌 
					Logger.Info(TagConstant.UI, "GroupId[" + oNodeInfo.SyncGroupId + "]가 존재하지 않음. 모니터링 그룹[" + oNodeInfo.GroupId + "] 삭제 수행");
					DeleteMonitoringGroupNode(oNodeInfo.GroupId);
				}
			}	
		}

		/// <summary>
		/// Sync 받는 모니터링 그룹에 해당하는 사용자 리스트 처리
		/// </summary>
		/// <param name="oGroupNodeInfo"></param>
		public void AddSyncMonitoringGroupUserList(
			NodeInfo oGroupNodeInfo,
			ImageList oImgListStatus, 
			ImageList oImgListCall, 
			ImageList oImgListPhone,
			ImageList oImgListMonitoringStatusFocused,
			ImageList oImgListMonitoringStatus)
		{
			// 사용자가 목록에 있었음!!
			ArrayList oUserList = GetMonitoringGroup(oGroupNodeInfo.GroupId);

			// The group's old items are taken out of the flat list and its list is emptied first,
			// so repeated sync passes do not leave duplicate items.
			if(oUserList != null)
			{
				MonitoringItem oItemTemp = null;
				for(int i=0; i<oUserList.Count; i++)
				{
					oItemTemp = (MonitoringItem)oUserList[i];
					// 그녀석을 찾아서 지운다.....
					m_oMonitoringUserItemList.Remove(oItemTemp);
				}

				oUserList.Clear();
			}

			// 최신 사용자 목록을 구함
			ArrayList userInfos = GetGroupUserList(oGroupNodeInfo.SyncGroupId);

			for(int i=0; i<userInfos.Count; i++)
			{
				NodeInfo destNI = (NodeInfo) userInfos[i];
				UserInfo user = destNI as UserInfo;

				// Monitoring Item 정보를 생성함
				UserInfo oUserTmp = new UserInfo(user.UserId, user.Name, oGroupNodeInfo.GroupId);

				AddMonitoringItem(oUserTmp, oImgListStatus, oImgListCall, oImgListPhone, oImgListMonitoringStatusFocused, oImgListMonitoringStatus);
			}
		}

		/// <summary>
		/// 모니터링 주소록 사용자 목록 추가
		/// </summary>
		/// <param name="oUserList"></param>
		/// <param name="nCurrPage"></param>
		/// <param name="nTotalPage"></param>
		/// <param name="oImgListStatus"></param>
		/// <param name="oImgListCall"></param>
		/// <param name="oImgListPhone"></param>
		/// <param name="oImgListMonitoringStatus"></param>
		public void AddMonitoringUserList(
			ArrayList oUserList, 
			int nCurrPage, 
			int nTotalPage,
			ImageList oImgListStatus, 
			ImageList oImgListCall, 
			ImageList oImgListPhone,
			ImageList oImgListMonitoringStatusFocused,
			ImageList oImgListMonitoringStatus)

		{
			// Each entry first gets a group node if it is a group, then a group item list or a
			// user item. Users are filed into a group list only if that group's entry came earlier
			// in the same or a previous page.
			for(int i=0; i<oUserList.Count; i++)
			{
				AddMonitoringNode((NodeInfo) oUserList[i]);
				AddMonitoringItem((NodeInfo) oUserList[i], oImgListStatus, oImgListCall, oImgListPhone, oImgListMonitoringStatusFocused, oImgListMonitoringStatus);
			}

			// 모니터링 리스트에 주소록 그룹을 추가해 주어야 함 
			AddSyncMonitoringGroupList(oImgListStatus, oImgListCall, oImgListPhone, oImgListMonitoringStatusFocused, oImgListMonitoringStatus);

			// Counters are stored after the page is processed, so MonitoringFilled turns true only
			// once the last page has been handled.
			m_nMonitoringTotalPage = nTotalPage;
			m_nMonitoringCurrPage = nCurrPage;
		}

		/// <summary>
		/// Monitoring 주소록에 노드 추가처리
		/// </summary>
		/// <param name="oNodeInfo"></param>
		/// <returns></returns>
		public TreeNode AddMonitoringNode(NodeInfo oNodeInfo)
		{
			TreeNode node = null;

			// Only groups get a node, and only the first time an id is seen; image index 0 marks
			// presence on and 2 off. Users and repeats return null.
			if(oNodeInfo.IsGroup
				&& !m_haMonitoringGroupNodeTable.ContainsKey(oNodeInfo.GroupId))
			{
				if(oNodeInfo.Presence)
					node = new TreeNode(oNodeInfo.Name, 0, 0);
				else
					node = new TreeNode(oNodeInfo.Name, 2, 2);

				node.Tag = oNodeInfo;
				m_haMonitoringGroupNodeTable.Add(oNodeInfo.GroupId, node);
			}

			return node;
		}

		/// <summary>
		/// Monitoring 주소록에 사용자 추가처리
		/// </summary>
		/// <param name="oNodeInfo"></param>
		/// <param name="oImgListStatus"></param>
		/// <param name="oImgListCall"></param>
		/// <param name="oImgListPhone"></param>
		/// <param name="oImgListMonitoringStatus"></param>
		/// <returns></returns>
		public void AddMonitoringItem(NodeInfo oNodeInfo, 
			ImageList oImgListStatus, 
			ImageList oImgListCall, 
			ImageList oImgListPhone,
			ImageList oImgListMonitoringStatusFocused,
			ImageList oImgListMonitoringStatus)
		{
			try
			{
				MonitoringItem monitoringItem;
				ArrayList groupItems;

				// A group only gets an empty item list here; its presence is not applied to the
				// items.
				if(oNodeInfo.IsGroup)
				{
					//Group일 경우 Presence 정보 반영해 주지 않음 
					if(!m_haMonitoringGroupTable.ContainsKey(oNodeInfo.GroupId))
					{
						groupItems = new ArrayList();
						m_haMonitoringGroupTable.Add(oNodeInfo.GroupId, groupItems);
					}
				}
				else
				{
					// A non-group entry that is not a UserInfo is ignored.
					UserInfo newUI = oNodeInfo as UserInfo;
					if(newUI == null)
						return;

					// Users not in the company table are dropped without a log entry, which is why
					// the company list must be loaded first.
					if(m_haUserInfoTable.ContainsKey(newUI.UserId))
					{
						// 기존에 존재하는 경우라면, Monitoring 은 Presence Toggle 이 Top Down 방식임
						UserInfo oUserInfo = (UserInfo)m_haUserInfoTable[newUI.UserId];

						// The item is built from the shared UserInfo, but its group comes from the
						// incoming entry, so one user can have one item per monitoring group.
						monitoringItem = new MonitoringItem(oUserInfo, newUI.GroupId,
							oImgListStatus, 
							oImgListCall, 
							oImgListPhone,
							oImgListMonitoringStatusFocused,
							oImgListMonitoringStatus);

						// Monitoring Control의 Tag에 User Nodeinfo의 Reference를 저장함
						monitoringItem.Tag = oUserInfo;

						// 그룹레퍼런스에 추가함 (sync 시에 사용)
						if(m_haMonitoringGroupTable.ContainsKey(newUI.GroupId))
						{
							((ArrayList)m_haMonitoringGroupTable[newUI.GroupId]).Add(monitoringItem);
						}

						// The user keeps a reference to the item, and the flat list drives the
						// saved file and the view.
						oUserInfo.AddReferenceMonitoring(monitoringItem);
						m_oMonitoringUserItemList.Add(monitoringItem);
					}
				}
			}
			catch(Exception e)
			{
				Logger.Error(TagConstant.UI, e.StackTrace.ToString());				
				throw e;
			}
		}

		/// <summary>
		/// 모니터링 리스트에서 특정 그룹과 사용자 하계좌석를 삭제함
		/// </summary>
		/// <param name="sUserId"></param>
		/// <param name="sGroupId"></param>
		public MonitoringItem DeleteMonitoringGroupNode(string sUserId, string sGroupId)
		{
			// This overload reads the group's ArrayList of monitoring items that AddMonitoringItem
			// stores. It throws when the group id is unknown.
			ArrayList groupItems = (ArrayList) m_haMonitoringGroupTable[sGroupId];
			MonitoringItem oDeleteMonitoringItem = null;
			UserInfo oTempUserInfo = null;

			// Only the first item for the user is removed, and only from the flat list; it stays
			// in the group's list, and null is returned when no item matches.
			for(int i=0; i<groupItems.Count; i++)
			{
				oTempUserInfo = ((MonitoringItem) groupItems[i]).Tag as UserInfo;
				if (oTempUserInfo.UserId.CompareTo(sUserId) == 0)
				{
					oDeleteMonitoringItem = (MonitoringItem) groupItems[i];

					m_oMonitoringUserItemList.Remove(oDeleteMonitoringItem);
					break;
				}
			}

			return oDeleteMonitoringItem;
		}

		/// <summary>
		/// 모니터링 리스트를 구성 리턴함
		/// </summary>
		/// <returns></returns>
		public ArrayList GetComposedMonitoringGroupList()
		{
			TreeNode groupNodeTemp		= null;
			NodeInfo oNodeInfoTemp		= null;

			// 대표 그룹 노드를 Level 1에 달아줌
			ArrayList arrTemp = new ArrayList(m_haMonitoringGroupNodeTable.Values);
			
			for(int i=0; i<arrTemp.Count; i++)
			{
				groupNodeTemp = (TreeNode)arrTemp[i];
				oNodeInfoTemp = (NodeInfo) groupNodeTemp.Tag;

				// The list is not emptied first, so a second call before Clear adds each group
				// again.
				m_oMonitoringTopLevelNodeList.Add(groupNodeTemp);
			}

			return m_oMonitoringTopLevelNodeList;
		}

		/// <summary>
		/// 모니터링 리스트를 구성 완료됬음을 알림
		/// </summary>
		/// <returns></returns>
		public ArrayList GetComposedMonitoringGroupListCompleted()
		{
			// Returns the list built by GetComposedMonitoringGroupList without rebuilding it.
			return m_oMonitoringTopLevelNodeList;
		}

		#endregion

		#region Public Tree

		/// <summary>
		/// 회사주소록의 Group Node 를 리턴함
		/// </summary>
		/// <param name="sGroupId"></param>
		/// <returns></returns>
		public TreeNode GetPublicGroupNode(string sGroupId)
		{
			// Null for an unknown id, because the Hashtable indexer returns null.
			return (TreeNode)m_haPublicGroupNodeTable[sGroupId] as TreeNode;
		}

		public ArrayList GetGroupUserList(string sGroupId)
		{
			// Reads the users directly under a company group, in tree order; subgroups are skipped
			// and not descended into. An unknown group gives null, not an empty list.
			TreeNode oSrcTreeNode = GetPublicGroupNode(sGroupId);
			
			if(oSrcTreeNode == null)
			{
				Logger.Info(TagConstant.UI,"[" + sGroupId + "] 그룹이 존재하지 않습니다");
				return null;
			}			
			
			// 그룹에 해당하는 사용자 목록을 정리해줌
			NodeInfo oNodeInfoTemp	= null;
			TreeNode treeNodeTemp	= null;

			ArrayList userInfoList	= new ArrayList();
			// Copying the child collection into a new ArrayList means changes the caller makes to
			// the result do not touch the tree.
			ArrayList oSrcTreeNodeClone = new ArrayList(oSrcTreeNode.Nodes);

			for(int i=0; i<oSrcTreeNodeClone.Count; i++)
			{
				// Moinitoring에 해당하는 사용자 리스트 처리
				treeNodeTemp = (TreeNode) oSrcTreeNodeClone[i];
				oNodeInfoTemp = (NodeInfo) treeNodeTemp.Tag;
				
				// 주소록에 존재하는 사용자만 추가
				if(oNodeInfoTemp.IsGroup == false)
				{
					userInfoList.Add(oNodeInfoTemp);					
				}
			}

			return userInfoList;
		}

		/// <summary>
		/// 주소록 목록에서 대표로 보이는 PrivateGroupId를 설정함
		/// </summary>
		/// <param name="sGroupId"></param>
		public void SetPrivateRootGroupId(string sGroupId)
		{
			// Must be set before private pages arrive, since AddPrivateNode checks it while
			// creating group nodes.
			m_sPrivateRootGroupId = sGroupId;
		}
		
		/// <summary>
		/// 회사 주소록에 사용자 목록 추가
		/// </summary>
		/// <param name="oUserList"></param>
		/// <param name="nCurrPage"></param>
		/// <param name="nTotalPage"></param>
		public void AddPublicUserList(ArrayList oUserList, int nCurrPage, int nTotalPage)
		{			
			// Nodes are created page by page as they arrive; an exception from AddPublicNode
			// propagates and the page counters are then left unchanged.
			for(int i=0; i<oUserList.Count; i++)
			{
				AddPublicNode((NodeInfo) oUserList[i]);
			}

			m_nPublicTotalPage = nTotalPage;
			m_nPublicCurrPage = nCurrPage;
		}

		/// <summary>
		/// 생성되어 있는 회사주소록 리스트에 대해서 정렬
		/// </summary>
		public void SortPublicUserList()
		{
			// 회사 주소록 정렬
			m_oPublicUserList.Sort();
			Logger.Debug(TagConstant.UI, "====================================================================");
			Logger.Debug(TagConstant.UI, "======== Intra Public User List");
			for(int i=0; i<m_oPublicUserList.Count; i++)
			{
				NodeInfo ni = (NodeInfo) m_oPublicUserList[i];
				if(ni.IsGroup)
					Logger.Debug(TagConstant.UI, "Group:" + ni.Name + " " + ni.GroupId + "[" + ni.ParentGroupId + "] " + ni.DisplayOrder);
				else
					Logger.Debug(TagConstant.UI, "User:" + ni.Name + " " + ni.GroupId + "[" + ni.ParentGroupId + "] " + ni.DisplayOrder);
				
				// Nodes are created only now, so entries gathered by AddSortedPublicUserList have
				// no nodes until this runs.
				AddPublicNode((NodeInfo) m_oPublicUserList[i]);
			}
			Logger.Debug(TagConstant.UI, "====================================================================");
		}

		/// <summary>
		/// 회사주소록 오류 복구처리로 다시 그룹 목록이 들어옴
		/// </summary>
		/// <param name="oUserList"></param>
		/// <param name="nCurrPage"></param>
		/// <param name="nTotalPage"></param>
		public void AddSortedPublicUserList(ArrayList oUserList, int nCurrPage, int nTotalPage)
		{
			// Only collects entries and updates the page counters; SortPublicUserList must follow
			// to create the nodes.
			for(int i=0; i<oUserList.Count; i++)
			{
				m_oPublicUserList.Add(oUserList[i]);
			}
			m_nPublicTotalPage = nTotalPage;
			m_nPublicCurrPage = nCurrPage;
		}

		/// <summary>
		/// 회사 주소록에 노드 추가처리
		/// </summary>
		/// <param name="oNodeInfo"></param>
		private TreeNode AddPublicNode(NodeInfo oNodeInfo)
		{
			try
			{
				TreeNode node = null;

				// A group is added once to both the id table and the ordered group list; image 9
				// marks presence on and 11 off, the same indexes the private tree uses.
				if(oNodeInfo.IsGroup)
				{
					// IntraGroup 참조자료에 존재하는 경우 처리 무시
					if(!m_haPublicGroupNodeTable.ContainsKey(oNodeInfo.GroupId))
					{
						if(oNodeInfo.Presence)
						{
							node = new TreeNode(oNodeInfo.Name, 9, 9);
						}
						else
						{
							node = new TreeNode(oNodeInfo.Name, 11, 11);
						}

						node.Tag = oNodeInfo;
						m_haPublicGroupNodeTable.Add(oNodeInfo.GroupId, node);
						m_oPublicGroupNodeList.Add(node);
					}
				}
				else
				{
					UserInfo userInfo = oNodeInfo as UserInfo;
					if(userInfo == null)
						return null;

					// This check runs before the duplicate check, so the console's own profile is
					// refreshed even when its user was already added.
					if(m_oAttendantConsoleInfoManager.Status == UserStatus.Offline
						&& userInfo.UserId.CompareTo(m_oAttendantConsoleInfoManager.UserId) == 0)
					{
						m_oAttendantConsoleInfoManager.UserName		= userInfo.Name;
						m_oAttendantConsoleInfoManager.DisplayName = userInfo.DisplayName;
						m_oAttendantConsoleInfoManager.GroupId		= userInfo.ParentGroupId;

						// 추가로 세팅해줘야 하는 필드들...
						m_oAttendantConsoleInfoManager.EmailAddress	= userInfo.EmailAddress;
						m_oAttendantConsoleInfoManager.MobilePhoneNumber	= userInfo.MobilePhoneNumber;
						m_oAttendantConsoleInfoManager.HomePhoneNumber	= userInfo.HomePhoneNumber;

						// Setting the console status to PcOnline here means this branch runs at
						// most once per offline period.
						userInfo.Status				= UserStatus.PcOnline;

						// Offline으로 설정하면 여타 제어 불가능임 하여... AttendantConsole 상태 다시 보내줌
						m_oAttendantConsoleInfoManager.Status = userInfo.Status;
					}

					// UserInfoTable에 없는 사용자만 처리
					if(m_haUserInfoTable.ContainsKey(userInfo.UserId))
					{
						Logger.Warn(TagConstant.UI, "Already " + userInfo.UserId + " is exist. Skip Add Node");
						return null;
					}

					// The status enum's numeric value is used as the image index, so the enum
					// order must match the tree's image list.
					int nImageIndex = (int) userInfo.Status;

					node = new TreeNode(userInfo.DisplayName, nImageIndex, nImageIndex);
					node.NodeFont = m_oUserNodeFont;

					// 향후 IConsole등에서 접속정보 참조할 수도 있을테니... Tag 에는 해당하는 UserInfo 를 넣어줌
					// 주의 : 탭별로 Node가 다를 수 있으니 Node참조 exception 처리잘할 것에 유의
					node.Tag = userInfo;

					// Event에 따른 UserInfo를 가진 Node 보관
					userInfo.AddReference(node);

					m_oPublicUserNodeList.Add(node);
					// From here on this UserInfo is the shared object that private, monitoring and
					// reserved entries look up by UserId.
					m_haUserInfoTable.Add(userInfo.UserId, userInfo);

					if(userInfo.AddressList.Count != 0)
					{
						// Builds the number-to-users index; for example, two users who both list
						// one number end up in the same list under that number.
						for(int i=0; i<userInfo.AddressList.Count; i++)
						{
							AddressInfo addressTemp = (AddressInfo)(userInfo.AddressList[i]);
							if (m_haUserAddressInfoTable.ContainsKey(addressTemp.Address))
							{
								ArrayList arrTemp = (ArrayList)m_haUserAddressInfoTable[addressTemp.Address];
								arrTemp.Add(userInfo);
							}
							else
							{
								ArrayList arrTemp = new ArrayList();
								arrTemp.Add(userInfo);
								m_haUserAddressInfoTable.Add(addressTemp.Address, arrTemp);
							}						
						}
					}
				}
				return node;
			}
			catch(Exception e)
			{
				Logger.Info(TagConstant.UI, e.StackTrace.ToString());
				throw e;
			}
		}

		/// <summary>
		/// Public 주소록 리스트를 구성 리턴함
		/// </summary>
		/// <returns></returns>
		public ArrayList GetComposedPublicUserList()
		{
			TreeNode node			= null;
			NodeInfo oNodeInfo	= null;

			// Insert 도중 속성 변화가 발생할 수 있으므로 Nodes 속성의 Collection에 return으로 처리하지 않음
			for(int i=0; i<m_oPublicUserNodeList.Count; i++)
			{				
				node = (TreeNode)m_oPublicUserNodeList[i];
				oNodeInfo = (NodeInfo)node.Tag;
				
				// UserId를 매칭시켜줌	
				if(m_haPublicGroupNodeTable.ContainsKey(oNodeInfo.ParentGroupId))
				{
					((TreeNode) m_haPublicGroupNodeTable[oNodeInfo.ParentGroupId]).Nodes.Add(node);
				}
				else
				{
					m_oPublicTopLevelNodeList.Add(node);
				}
			}

			// 회사 주소록 그룹목록을 그룹별로 순서에 맞게 처리
			ArrayList oPublicGroupNodeList = m_oPublicGroupNodeList;
			
			// Nodeinfo에 접근하기 위하여...
			TreeNode treeNodeInTmp			= null;
			NodeInfo niTmp					= null;

			// Sorting을 수행함
			bool bInserted = false;
			int nNodeCount = 0;
			int nTmp = 0;
			for(int i=0; i<oPublicGroupNodeList.Count; i++)
			{
				node = (TreeNode)oPublicGroupNodeList[i];
				oNodeInfo = (NodeInfo)node.Tag;

				// ParentGroupId를 매칭시켜줌	
				if(m_haPublicGroupNodeTable.ContainsKey(oNodeInfo.ParentGroupId))
				{
					// Insert 여부 초기화
					bInserted = false;
					// The count is taken once; the loop below only reads up to it and breaks right
					// after inserting.
					nNodeCount = ((TreeNode) m_haPublicGroupNodeTable[oNodeInfo.ParentGroupId]).Nodes.Count;

					// 비교를 위해 최초는 아무것도 하지 않음
					if(nNodeCount == 0)
					{					
						((TreeNode) m_haPublicGroupNodeTable[oNodeInfo.ParentGroupId]).Nodes.Add(node);
						continue;
					}

					// 요소가 하나라도 존재하면 다음 처리 수행
					else
					{
						// 기준으로 삼을 node
						nTmp = 0;
						while(nTmp < nNodeCount)
						{
							treeNodeInTmp = ((TreeNode) m_haPublicGroupNodeTable[oNodeInfo.ParentGroupId]).Nodes[nTmp];
							niTmp= (NodeInfo) treeNodeInTmp.Tag;

							// 현재 TreeNode의 정렬 순서보다 작으면 기준 node 의 index와 같이 이동
							if(oNodeInfo.DisplayOrder < niTmp.DisplayOrder)
							{
								((TreeNode) m_haPublicGroupNodeTable[oNodeInfo.ParentGroupId]).Nodes.Insert(nTmp, node);

								bInserted = true;
								break;
							}

							nTmp++;
						}

						// When no child has a larger order, the group goes at the end.
						if(! bInserted)
						{
							// 아무것도 없으면 추가처리만 해줌
							((TreeNode) m_haPublicGroupNodeTable[oNodeInfo.ParentGroupId]).Nodes.Add(node);
						}
					}
				}
				else
				{
					// 자신이 Level 2 인 경우
					m_oPublicTopLevelNodeList.Add(node);
				}
			}

			// A TreeNode already placed under a parent cannot be added again, so a second call
			// before Clear fails on the first node it tries to attach.
			return m_oPublicTopLevelNodeList;
		}
		
		/// <summary>
		/// 주소록 리스트를 구성 완료됬음을 알림
		/// </summary>
		/// <returns></returns>
		public ArrayList GetComposedPublicUserListComplated()
		{
			// Returns the top-level list from GetComposedPublicUserList without rebuilding it.
			return m_oPublicTopLevelNodeList;
		}

		/// <summary>
		/// 사용자 검색 리스트를 구성리턴함
		/// </summary>
		/// <param name="oImgListStatus"></param>
		/// <param name="oImgListCall"></param>
		/// <param name="oImgListPhone"></param>
		/// <returns></returns>
		public ArrayList GetComposedPublicUserSearchList(ImageList oImgListStatus, ImageList oImgListCall, ImageList oImgListPhone)
		{
			Row oRow					= null;
			ArrayList oColumns			= new ArrayList();

			// Nodeinfo에 접근하기 위하여...
			TreeNode nodeTemp			= null;
			NodeInfo niTemp				= null;
			UserInfo user				= null;
			
			// parent에 접근하기 위하여...
			TreeNode parentNodeTemp		= null;
			NodeInfo parentNodeInfoTemp	= null;

			// One Row per company user: status image, call image, phone image, primary number,
			// full name, first name, last name, department, title and group path.
			for(int i=0; i<m_oPublicUserNodeList.Count; i++)
			{
				nodeTemp = (TreeNode)m_oPublicUserNodeList[i];
				niTemp = (NodeInfo)nodeTemp.Tag;
				user = (UserInfo)nodeTemp.Tag;
				if(!niTemp.IsGroup)
				{
					oRow = new Row();

					// The status image index is the numeric value of DisplayStatus.
					Cell cell = new Cell("", oImgListStatus.Images[(int)user.DisplayStatus]);
					oRow.Cells.Add(cell);

					// Call and phone images are shown only while the user is CallBusy; the call
					// image index is CallType minus one, and the phone image index is PhoneType.
					if(user.DisplayStatus == UserStatus.CallBusy)
					{	
						cell = new Cell("", oImgListCall.Images[(int)user.CallType-1]);
						oRow.Cells.Add(cell);
						cell = new Cell("", oImgListPhone.Images[(int)user.PhoneType]);
						oRow.Cells.Add(cell);
					}
					else
					{
						cell = new Cell("");
						oRow.Cells.Add(cell);
						cell = new Cell("");
						oRow.Cells.Add(cell);
					}

					// Phone Number List에서 index 0번은 Primary Number 이다.
					if(user.AddressList.Count > 0)
					{
						AddressInfo info = (AddressInfo) user.AddressList[0];
						cell = new Cell(info.Address);
						oRow.Cells.Add(cell);
					}
					else
					{
						cell = new Cell("");
						oRow.Cells.Add(cell);
					}

					cell = new Cell(user.LastName + user.FirstName);
					oRow.Cells.Add(cell);
					cell = new Cell(user.FirstName);
					oRow.Cells.Add(cell);
					cell = new Cell(user.LastName);
					oRow.Cells.Add(cell);
					
					// 소속을 바로 구해줌
					if(m_haPublicGroupNodeTable.ContainsKey(niTemp.ParentGroupId))
					{
						parentNodeTemp = (TreeNode)m_haPublicGroupNodeTable[niTemp.ParentGroupId];

						if(parentNodeTemp != null)
						{
							parentNodeInfoTemp = (NodeInfo)parentNodeTemp.Tag;
							if(parentNodeTemp != null)
							{
								if(parentNodeInfoTemp.IsGroup)
								{
									// Department is set only here, and the department filter in
									// the search below relies on it.
									user.Department	= parentNodeInfoTemp.Name;
									cell = new Cell(parentNodeInfoTemp.Name);
									oRow.Cells.Add(cell);
								}
								else
								{
									cell = new Cell("");
									oRow.Cells.Add(cell);
								}

							}
							else
							{
								cell = new Cell("");
								oRow.Cells.Add(cell);
							}
						}
					}

					cell = new Cell(user.Title);
					oRow.Cells.Add(cell);

					// 그룹필드를 Depth 별로 잘라 처리함 
					string sGroupId = ""; 
					string sGroupName = "";
					// Builds a top-down path from the comma-separated group id, keeping only "ou="
					// parts. For example "ou=Sales,ou=Korea,o=Corp" gives "Sales/", then
					// "Korea/Sales/", and the "o=" part is skipped.
					string[] sGroups = user.GroupId.Split(',');
					
					foreach (string group in sGroups)
					{
						sGroupName = group;
						if(sGroupName.StartsWith("ou="))
						{
							sGroupName = sGroupName.Remove(0, 3);
							sGroupId = sGroupName + "/" + sGroupId;
						}
					}

					// The encoded space "#20" in group names is turned back into a real space for
					// display.
					sGroupId = sGroupId.Replace("#20", " ");
					cell = new Cell(sGroupId);
					oRow.Cells.Add(cell);

					// RowTag (Identify 처리) 
					oRow.Tag = nodeTemp.Tag;					
					
					// RowList에 추가
					m_oPublicSearchList.Add(oRow);
		
					// Table에 추가
					if(!m_haPublicSearchTable.ContainsKey(user.UserId))
					{
						m_haPublicSearchTable.Add(user.UserId, oRow);
					}
				}
			}

			return m_oPublicSearchList;
		}

		/// <summary>
		/// 사용자 검색 리스트 구성 완료
		/// </summary>
		/// <returns></returns>
		public ArrayList GetComposedPublicUserSearchComplatedList()
		{					
			// Table과 List는 Clone이 아니므로 추가처리 해줄 필요 없음
			return m_oPublicSearchList;
		}

		/// <summary>
		/// 검색 목록중 특정 사용자의 Row를 얻음
		/// </summary>
		/// <param name="oUserInfo"></param>
		/// <returns></returns>
		public Row GetPublicUserSearchRow(UserInfo oUserInfo)
		{
			Row oRow = null;

			// Contains on a Hashtable checks keys, so this finds the row built for the UserId, or
			// returns null.
			if(m_haPublicSearchTable.Contains(oUserInfo.UserId))
			{
				oRow = (Row)m_haPublicSearchTable[oUserInfo.UserId];
			}

			return oRow;
		}

		/// <summary>
		/// 통합검색 검색 문자열을 이용해 LastName, FirstName, Number 필터를 적용하여 가공된 Result를 리턴함
		/// </summary>
		/// <param name="sLastname"></param>
		/// <param name="sFirstName"></param>
		/// <param name="sNumber"></param>
		/// <returns></returns>
		public ArrayList GetComposedPublicUserSearchResultList(string sLastname, string sFirstName, string sNumber, string sDepartment, bool isKorean)
		{
			// Each non-empty argument turns on one filter, and a row must pass every filter that
			// is on; all matches are prefix matches with StartsWith.
			bool bHasLastNamePatten	= false;
			bool bHasfirstNamePatten	= false;
			bool bHasNumberPatten	= false;
			bool bHasDepartmentPatten = false;
			
			// Compare String....
			string compareLastNameFirstName = string.Empty;

			if(sLastname.Length != 0)
				bHasLastNamePatten	= true;
			
			if(sFirstName.Length != 0)
				bHasfirstNamePatten	= true;

			if(sNumber.Length != 0)
				bHasNumberPatten	= true;

			if(sDepartment.Length != 0)
				bHasDepartmentPatten = true;


			// 길이가 같고 이후 문자열 일치 할 때 지정하지 않을 때는 전체 Loop 처리되므로 리턴처리해 줌
			// 사용자 검색 결과 List 를 그대로 리턴함
			if(! bHasLastNamePatten && ! bHasfirstNamePatten && ! bHasNumberPatten && ! bHasDepartmentPatten)
				return m_oPublicSearchList;

			UserInfo oUserInfo = null;

			// 사용자의 전화번호가 아닌 성명과 부서로 필터링된 결과
			ArrayList tempList = new ArrayList();
			string sAddress = string.Empty;
			bool bMatched = false;
			
			for(int i=0; i<m_oPublicSearchList.Count; i++)
			{
				oUserInfo = (UserInfo)((Row)m_oPublicSearchList[i]).Tag;

				if(!oUserInfo.IsGroup)
				{
					// LastName 필터 검색후
					if(bHasLastNamePatten)
					{
						// 한글인 경우, 한글 입력패턴 체크함
						if(GlobalizationManager.GetCultureInfo().Name == "ko-KR")
							compareLastNameFirstName = oUserInfo.LastName + oUserInfo.FirstName;
						else
							compareLastNameFirstName = oUserInfo.LastName + " " + oUserInfo.FirstName;

						if(! compareLastNameFirstName.StartsWith(sLastname))
						{
							continue;
						}
					}

					// 위 갯수를 통과했으면 이하 연산은 필요없음...
					if(bHasfirstNamePatten)
					{
						if(! oUserInfo.FirstName.StartsWith(sFirstName))
						{
							continue;
						}
					}

					// Number 필릍규칙 적용
					if(bHasNumberPatten)
					{
						// A user with no numbers cannot match a number filter; otherwise any one
						// number starting with the pattern is enough.
						if(oUserInfo.AddressList.Count == 0)
						{
							continue;
						}

						sAddress = string.Empty;
						bMatched = false;

						for(int j=0; j<oUserInfo.AddressList.Count; j++)
						{
							AddressInfo aiTemp = (AddressInfo) oUserInfo.AddressList[j];
							sAddress = aiTemp.Address;
					
							if(sAddress.StartsWith(sNumber))
							{
								bMatched = true;
								break;
							}
						}

						if(!bMatched)
						{
							continue;
						}

					}

					// 소속 필터
					if(bHasDepartmentPatten)
					{						
						// Department comes from the search list build, so only users whose parent
						// group was found there can match this filter.
						if(! oUserInfo.Department.StartsWith(sDepartment))
						{
							continue;
						}
					}
					
					// 처리 통과했으면..
					tempList.Add(m_oPublicSearchList[i]);
				}
			}

			// The result is a new list holding the same Row objects as the stored search list.
			return tempList;
		}

		/// <summary>
		/// 동적 입력 항목을 통해 자동으로 사용자를 필터링하여 리턴함
		/// </summary>
		/// <param name="sPatten"></param>
		/// <param name="enMode"></param>
		/// <returns></returns>
		public ArrayList GetComposedPublicUserSearchResultList(string sPatten, SearchModes enMode)
		{
			// Filters the stored rows by one mode: Name prefix, any number prefix, mobile prefix,
			// or no filter for other modes. An empty pattern matches every user, except users
			// without numbers in Address mode.
			ArrayList tmpList = new ArrayList();
			UserInfo oUserInfo = null;

			for(int i=0; i<m_oPublicSearchList.Count; i++)
			{
				oUserInfo = (UserInfo)((Row)m_oPublicSearchList[i]).Tag;

				if(!oUserInfo.IsGroup)
				{
					// "상태값"을 제외한 모든 Column 검색
					if(enMode == SearchModes.Name)
					{
						if(oUserInfo.Name.StartsWith(sPatten))
						{
							goto ProcessAdd;
						}
						else
						{
							continue;
						}
					}

					// 주소(전화번호) 필터
					else if(enMode == SearchModes.Address)
					{
						if(oUserInfo.AddressList.Count == 0)
							continue;						

						string address;
						
						bool bMatch = false;
						for(int j=0; j<oUserInfo.AddressList.Count; j++)
						{
							AddressInfo oAddressInfo = (AddressInfo) oUserInfo.AddressList[j];
							address = oAddressInfo.Address;
							if(address.StartsWith(sPatten))
							{
								bMatch = true;
								break;
							}
						}

						if(bMatch)
						{
							goto ProcessAdd;
						}
						else
						{
							continue;
						}
					}

					// 모바일 필터
					else if(enMode == SearchModes.Mobile)
					{
						if(oUserInfo.MobilePhoneNumber.StartsWith(sPatten))
						{
							goto ProcessAdd;
						}
						else
						{
							continue;
						}
					}

					else
					{
						goto ProcessAdd;
					}

					// Every passing branch jumps here, so the label is the single place a row is
					// added.
					ProcessAdd:

					tmpList.Add(m_oPublicSearchList[i]);
				}
			}
			
			return tmpList;
		}

		#endregion

		#region Private Tree

		/// <summary>
		/// 개인 주소록에 등록된 그룹 노드를 리턴함
		/// </summary>
		/// <param name="sGroupId"></param>
		/// <returns></returns>
		public TreeNode GetPrivateGroupNode(string sGroupId)
		{
			// Null for an unknown id, because the Hashtable indexer returns null.
			return (TreeNode)m_haPrvGroupNodeTable[sGroupId] as TreeNode;
		}

		/// <summary>
		/// 개인 주소록에 그룹을 삭제함 (서버에서 Down 명령인 경우)
		/// </summary>
		/// <param name="sGroupId"></param>
		/// <returns></returns>
		public void DeletePrivateGroupNode(string sGroupId)
		{
			// Only the group entry is removed; private user nodes filed under that group stay in
			// the node list and are written to the file still carrying that group id.
			m_haPrvGroupNodeTable.Remove(sGroupId);
			SaveIntraPrivateAddressToLocal();
		}

		/// <summary>
		/// 개인 주소록에 사용자 목록 추가
		/// </summary>
		/// <param name="oUserList"></param>
		/// <param name="nCurrPage"></param>
		/// <param name="nTotalPage"></param>
		public void AddPrivateUserList(ArrayList oUserList, int nCurrPage, int nTotalPage)
		{		
			// Same page handling as the company list; an exception from AddPrivateNode propagates
			// and leaves the counters unchanged.
			for(int i=0; i<oUserList.Count; i++)
			{
				AddPrivateNode((NodeInfo) oUserList[i]);
			}

			m_nPrvTotalPage = nTotalPage;
			m_nPrvCurrPage = nCurrPage;
		}

		/// <summary>
		///  개인주소록에 노드 추가처리
		/// </summary>
		/// <param name="oNodeInfo"></param>
		public TreeNode AddPrivateNode(NodeInfo oNodeInfo)
		{
			TreeNode node = null;

			if(oNodeInfo.IsGroup)
			{
				// A group is created once per id; the root group set by SetPrivateRootGroupId is
				// never created, so its child groups end up at the top level when composed.
				if(!m_haPrvGroupNodeTable.ContainsKey(oNodeInfo.GroupId))
				{
					if(m_sPrivateRootGroupId.Length > 0 
						&& oNodeInfo.GroupId.CompareTo(m_sPrivateRootGroupId) == 0)
						return null;

					if(oNodeInfo.Presence)
					{
						node = new TreeNode(oNodeInfo.Name, 9, 9);
					}
					else
					{
						node = new TreeNode(oNodeInfo.Name, 11, 11);
					}

					node.Tag = oNodeInfo;
					m_haPrvGroupNodeTable.Add(oNodeInfo.GroupId, node);
				}
			}
			else
			{
				UserInfo userInfo = oNodeInfo as UserInfo;
				if(userInfo == null)
					return null;

				// Public Info에 User ID가 이미 존재하면...(전제조건,회사주소록을 먼저 Load해야 함)
				if(m_haUserInfoTable.ContainsKey(userInfo.UserId))
				{					
					UserInfo oRealUserInfo = (UserInfo)m_haUserInfoTable[userInfo.UserId];

					// 개인 주소록에도 동일하게 Add 처리
					int nImageIndex = (int) oRealUserInfo.DisplayStatus;

					// The node shows the shared user's name and status, but its Tag keeps the
					// private-list UserInfo so composing can read the private GroupId from it.
					node = new TreeNode(oRealUserInfo.DisplayName, nImageIndex, nImageIndex);
					node.NodeFont = m_oUserNodeFont;
					node.Tag		= userInfo;

					// Event에 따른 UserInfo를 가진 Node 보관
					oRealUserInfo.AddReference(node);

					m_oPrvUserNodeList.Add(node);
				}
			}

			return node;
		}		

		/// <summary>
		///  개인 주소록에서 특정 사용자 하계좌석를 삭제함
		/// </summary>
		/// <param name="sUserId"></param>
		/// <param name="sGroupId"></param>
		public TreeNode DeletePrivateUserNode(string sUserId, string sGroupId)
		{
			// Throws when the group id is unknown; a child that is not a UserInfo is passed over.
			// The node is not removed from the parent's Nodes here.
			TreeNode panelTemp = (TreeNode) m_haPrvGroupNodeTable[sGroupId];
			TreeNode oDeleteTreeNode = null;
			UserInfo oUserInfo = null;

			// Only direct children of the group node are checked, and only the first matching user
			// is handled.
			for(int i=0; i<panelTemp.Nodes.Count; i++)
			{
				oUserInfo = panelTemp.Nodes[i].Tag as UserInfo;
				if (oUserInfo != null && oUserInfo.UserId.CompareTo(sUserId) == 0)
				{
					oDeleteTreeNode = panelTemp.Nodes[i];		

					// 참조 onbj를 제외시켜 줌
					oUserInfo.ReferenceTreeNodes.Remove(oDeleteTreeNode);

					m_oPrvUserNodeList.Remove(oDeleteTreeNode);
					break;
				}
			}

			return oDeleteTreeNode;
		}


		/// <summary>
		/// 개인 주소록 리스트를 구성 리턴함
		/// </summary>
		/// <returns></returns>
		public ArrayList GetComposedPrivateUserList()
		{
			ArrayList arrGroupTree = new ArrayList();

			// Tag에 저장된 NodeInfo을 통해 게인키 참조 처리함
			TreeNode node			= null;
			UserInfo userInfoL		= null;
			UserInfo userInfoR		= null;
			// First pass: each private user node is placed by the GroupId of its private-list
			// UserInfo and then retagged with the shared UserInfo.
			for(int i=0; i<m_oPrvUserNodeList.Count; i++)
			{				
				node = (TreeNode)m_oPrvUserNodeList[i];
				userInfoL = (UserInfo)node.Tag;

				// Temp UserInfoTable에서 Real UserInfoTable 데이터를 얻음
				userInfoR = (UserInfo)m_haUserInfoTable[userInfoL.UserId];

				if(userInfoR == null)
				{
					// The loop stops at the first user missing from the company table, so every
					// later node in the list is neither placed nor retagged.
					break;
				}
				
				// UserId를 매칭시켜줌	
				if(m_haPrvGroupNodeTable.ContainsKey(userInfoL.GroupId))
				{
					((TreeNode) m_haPrvGroupNodeTable[userInfoL.GroupId]).Nodes.Add(node);
				}
				else
				{
					arrGroupTree.Add(node);
				}

				// Tag에 참조처리
				userInfoR.PrivateGroupId = userInfoL.GroupId;
				node.Tag = userInfoR;
			}

			// 여타 Group 노드처리 => Level1 노드 목록을 얻음
			NodeInfo niTemp			= null;
			// Second pass: groups nest under their parent group when known, otherwise go to the
			// top level; the order follows Hashtable enumeration, and no DisplayOrder sort is
			// applied here.
			ArrayList arrTmp = new ArrayList(m_haPrvGroupNodeTable.Values);
			for(int i=0; i<arrTmp.Count; i++)
			{				
				node = (TreeNode)arrTmp[i];
				niTemp = (NodeInfo)node.Tag;
					
				// UserId를 매칭시켜줌	
				if(m_haPrvGroupNodeTable.ContainsKey(niTemp.ParentGroupId))
				{
					((TreeNode) m_haPrvGroupNodeTable[niTemp.ParentGroupId]).Nodes.Add(node);
				}
				else
				{
					arrGroupTree.Add(node);
				}
			}

			return arrGroupTree;
		}

		/// <summary>
		/// 개인 주소록 검색 목록을 구성리턴함
		/// </summary>
		/// <returns></returns>
		public ArrayList GetComposedPrvUserSearchList()
		{
			// Unlike the company search list, this list is rebuilt from scratch on every call.
			m_oPrvSearchList.Clear();

			ListViewItem listItem	= null;
			// The string array is reused across users; each ListViewItem copies the strings into
			// its own subitems when constructed.
			string[] oText			= new string[3];

			int nImageIndex			= 0;

			ArrayList groupList		= new ArrayList();

			// Nodeinfo에 접근하기 위하여...
			TreeNode nodeTemp		= null;
			NodeInfo niTemp			= null;
			UserInfo oUserInfoTemp	= null;

			for(int i=0; i<m_oPrvUserNodeList.Count; i++)
			{
				nodeTemp = (TreeNode)m_oPrvUserNodeList[i];
				niTemp = (NodeInfo)nodeTemp.Tag;
				oUserInfoTemp = (UserInfo)nodeTemp.Tag;

				// 그룹이 아닐 때 List Item 추가함
				if(!niTemp.IsGroup)
				{
					// The image index is the numeric Status value; the columns are name, primary
					// number and mobile number.
					nImageIndex = (int)oUserInfoTemp.Status;
					oText[0] = oUserInfoTemp.Name;
					if(oUserInfoTemp.AddressList.Count > 0)
					{
						AddressInfo oAddr = (AddressInfo)oUserInfoTemp.AddressList[0];
						oText[1] = oAddr.Address;
					}
					else
					{
						oText[1] = "";
					}
					oText[2] = oUserInfoTemp.MobilePhoneNumber;						

					listItem = new ListViewItem(oText, nImageIndex);
					// The Tag is the shared UserInfo only if GetComposedPrivateUserList has
					// already run; before that it is the private-list copy.
					listItem.Tag	= nodeTemp.Tag;
					m_oPrvSearchList.Add(listItem);					
				}
			}

			return m_oPrvSearchList;
		}

		/// <summary>
		/// 개인 주소록 검색 목록 구성 만료
		/// </summary>
		/// <returns></returns>
		public ArrayList GetComposedPrvUserSearchComplatedList()
		{
			// Returns the list built by GetComposedPrvUserSearchList without rebuilding it.
			return m_oPrvSearchList;
		}
		
		/// <summary>
		/// 개인 주소록 검색 입력 항목을 통해 자동으로 사용자를 필터링하여 리턴함
		/// </summary>
		/// <param name="sPatten"></param>
		/// <param name="enMode"></param>
		/// <returns></returns>
		public ArrayList GetComposedPrvUserSearchResultList(string sPatten, SearchModes enMode)
		{
			// Same mode filtering as the company search, applied to the private ListViewItems; the
			// result is a new list holding the same items.
			ArrayList tmpList = new ArrayList();
			UserInfo oUserInfo = null;

			for(int i=0; i<m_oPrvSearchList.Count; i++)
			{
				oUserInfo = (UserInfo)((ListViewItem)m_oPrvSearchList[i]).Tag;

				if(!oUserInfo.IsGroup)
				{
					// "상태값"을 제외한 모든 Column 검색
					if(enMode == SearchModes.Name)
					{
						if(oUserInfo.Name.StartsWith(sPatten))
						{
							goto ProcessAdd;
						}
						else
						{
							continue;
						}
					}

					// 주소(전화번호) 필터
					else if(enMode == SearchModes.Address)
					{
						if(oUserInfo.AddressList.Count == 0)
							continue;						

						string address;
						
						bool bMatch = false;
						for(int j=0; j<oUserInfo.AddressList.Count; j++)
						{
							AddressInfo oAddressInfo = (AddressInfo) oUserInfo.AddressList[j];
							address = oAddressInfo.Address;
							if(address.StartsWith(sPatten))
							{
								bMatch = true;
								break;
							}
						}

						if(bMatch)
						{
							goto ProcessAdd;
						}
						else
						{
							continue;
						}
					}

					// 모바일 필터
					else if(enMode == SearchModes.Mobile)
					{
						if(oUserInfo.MobilePhoneNumber.StartsWith(sPatten))
						{
							goto ProcessAdd;
						}
						else
						{
							continue;
						}
					}

					else
					{
						goto ProcessAdd;
					}

					ProcessAdd:

					tmpList.Add(m_oPrvSearchList[i]);
				}
			}
			
			return tmpList;
		}

		#endregion
		#endregion
	}
}
