/*
 * Keeps an address-book tree for a WinForms view: group entries are stored by GroupId as
 * TreeNodes, user entries are collected as TreeNodes, and GetComposedUserList later attaches each
 * user and group to its parent group. Users come in page by page, either straight into AddNode
 * through AddUserList, or buffered through AddSortedUserList and then sorted and added by
 * SortPublicUserList. The private address book, the external prefix list and the public address
 * book are written to and read back from XML files in the application startup folder. The same
 * user objects are shared by the tree nodes, the search list items and the prefix updates, so a
 * change made through one shows in all of them. Clear resets the tree, search and page state but
 * leaves the prefix list alone.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace SmartAttendantConsole.Data
{
	/// <summary>
	/// Class for parsing
	/// </summary>
	public class UserListManager
	{
		//---->> 170, 그룹 관리자 지원
		//---->> [2011/6/30 15:27:57 REQ: 3529] 불필요한 서버 통신 제거
		#region Fields

		private AttendantConsoleInfoManager m_oAttendantConsoleInfoManager;

		/// <summary>
		/// Maps GroupId to the group's TreeNode. AddNode refuses duplicates, so each GroupId has at
		/// most one node here.
		/// </summary>
		protected Hashtable m_haGroupNodeTable;
		/// <summary>
		/// TreeNodes for user entries, each with its UserInfo in Tag, in the order they were added.
		/// Lookups by id scan this list from the start and return the first match.
		/// </summary>
		protected ArrayList m_oUserNodeList;
		/// <summary>
		/// Buffered NodeInfo entries from AddSortedUserList. They wait here until
		/// SortPublicUserList sorts them and turns them into nodes.
		/// </summary>
		protected ArrayList m_oUserList;
		/// <summary>
		/// Top-level nodes whose parent group is not in the group table. GetComposedUserList
		/// appends to it and only Clear empties it.
		/// </summary>
		protected ArrayList m_oComposedUserList;
		/// <summary>
		/// UserInfo entries that carry a per-user private prefix. Clear does not empty this list,
		/// so it survives a reload of the tree.
		/// </summary>
		protected ArrayList m_oExternalPrefixUserList;

		//---->> 205 OBLAZO UC Desktop 폰 검색
		protected ArrayList m_oSearchList;
		//----<< 205 OBLAZO UC Desktop 폰 검색

		private string m_sPrivateRootGroupId = String.Empty;
		/// <summary>
		/// Together with m_nCurrPage this tracks paging; Filled is true when the two are equal.
		/// Both start at 1, so Filled is already true before any page arrives.
		/// </summary>
		protected int m_nTotalPage = 1;
		protected int m_nCurrPage = 1;
		/// <summary>
		/// Raw XML fragments added by AddAddressBook. SaveExtraPublicAddressToLocal wraps them in a
		/// root element and writes them to disk.
		/// </summary>
		protected string m_sAddressBook = String.Empty;

		//---->> [2011/11/5 11:19:57 REQ: 4838] AddressListWorker UI 중단 현상 해결
		public System.Drawing.Font m_oUserNodeFont = new System.Drawing.Font("굴림", 9);
		//----<< [2011/11/5 11:19:57 REQ: 4838] AddressListWorker UI 중단 현상 해결

		#endregion

		#region Constructors

		public UserListManager( AttendantConsoleInfoManager oAttendantConsoleInfoManager )
		{
			// Kept but not read anywhere in this class.
			m_oAttendantConsoleInfoManager = oAttendantConsoleInfoManager;

			m_haGroupNodeTable = new Hashtable();
			m_oUserNodeList = new ArrayList();
			m_oUserList = new ArrayList();
			m_oComposedUserList = new ArrayList();
			m_oSearchList = new ArrayList();
			m_oExternalPrefixUserList = new ArrayList();
		}

		#endregion

		#region Properties

		/// <summary>
		/// True when the last reported current page equals the total page count. For example, after
		/// AddUserList(list, 2, 3) it is false, and after (list, 3, 3) it is true. Clear sets both
		/// counts to 0, so it is also true right after Clear.
		/// </summary>
		public bool Filled
		{
			get
			{
				if( m_nTotalPage == m_nCurrPage ) 
				{
					return true;
				}
				else 
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Returns the live user TreeNode list rather than m_oUserList or a copy, so changes the
		/// caller makes to it change this manager.
		/// </summary>
		public ArrayList UserList
		{
			get { return m_oUserNodeList; }
		}

		/// <summary>
		/// Builds a new list of the NodeInfo tags of all group nodes on each call. Its order
		/// follows Hashtable enumeration, not insertion or DisplayOrder, and nodes whose Tag is not
		/// a NodeInfo are skipped.
		/// </summary>
		public ArrayList GroupInfoList
		{
			get
			{
				NodeInfo oNodeInfo = null;
				ArrayList oGroupList = new ArrayList();
				ArrayList oKeyList = new ArrayList( m_haGroupNodeTable.Values );

				for( int i = 0; i < oKeyList.Count; i++ )
				{
					oNodeInfo = ((TreeNode) oKeyList[i]).Tag as NodeInfo;
					if( oNodeInfo != null ) 
					{
						oGroupList.Add( oNodeInfo );
					}
				}
				return oGroupList;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Both branches leave an empty file at the path, so every call replaces the previous
		/// contents.
		/// </summary>
		public void SaveExtraPublicAddressToLocal()
		{
			string sAbsoluteFilePath = Application.StartupPath + "\\PublicExternalAddress.xml";
			if( !File.Exists( sAbsoluteFilePath ) )
			{
				using( File.Create( sAbsoluteFilePath ) )
				{
				}
			}
			else
			{
				File.Delete( sAbsoluteFilePath );
				using( File.Create( sAbsoluteFilePath ) )
				{
				}
			}

			// The body is the XML declaration and a root element around m_sAddressBook, encoded as
			// UTF-8 without a byte order mark. m_sAddressBook is inserted as raw text, so it must
			// already be well-formed element markup.
			using( FileStream fs = File.OpenWrite( sAbsoluteFilePath ) )
			{
				string sMessage = "<?xml version=\"1.0\" standalone=\"yes\" ?><SELDALIO>";
				sMessage += m_sAddressBook;
				sMessage += "</SELDALIO>";

				byte[] bt = Encoding.UTF8.GetBytes(sMessage);
				fs.Write(bt, 0, bt.Length);
			}
		}

		/// <summary>
		/// Returns null when the file is missing. Otherwise it returns one entry per child node of
		/// the root, in document order.
		/// </summary>
		public ArrayList LoadExtraPublicAddressFromLocal()
		{
			string sAbsoluteFilePath = Application.StartupPath + "\\PublicExternalAddress.xml";
			if( !File.Exists( sAbsoluteFilePath ) )
			{
				Logger.Info( "UI", sAbsoluteFilePath + "이 존재하지 않음." );
				return null;
			}

			XmlDataDocument oXmlDoc = new XmlDataDocument();
			// With no resolver set, external resources such as DTDs are not fetched while the file
			// loads.
			oXmlDoc.XmlResolver = null;
			oXmlDoc.Load( sAbsoluteFilePath );

			XmlNode xChild = null;
			XmlNodeList xList = oXmlDoc.DocumentElement.ChildNodes;
			System.Collections.ArrayList xArray = new System.Collections.ArrayList();

			for (int i = 0; i < xList.Count; i++)
			{
				xChild = xList[i];
				object oObj = AddressListXmlParsing( xChild );

				// A child that fails to parse adds a null, so callers must allow null items in the
				// returned list.
				xArray.Add( oObj );
			}

			return xArray;
		}

		//----<< [2012/3/1 16:54:46 REQ: 5329] User Manager
		public static object AddressListXmlParsing( XmlNode oXmlNode )
		{
			// Any missing required attribute or bad number throws inside this try; the catch logs
			// the node and returns null instead of a partial list.
			try 
			{
				XmlNode xNodeItem = null;
				XmlNodeList childList = null;
				
				// The node's own name and id are required; without them parsing fails at once.
				string sResultName = oXmlNode.Attributes["name"].Value;
				uint nResultId = uint.Parse( oXmlNode.Attributes["id"].Value );

				SmartAttendantConsole.SELDALIO.SELDALIOAddressList oAddressList = new SmartAttendantConsole.SELDALIO.SELDALIOAddressList( sResultName, nResultId );
				
				childList = oXmlNode.ChildNodes;

				for (int i = 0; i < childList.Count; i++)
				{
					xNodeItem = childList[i];

					// [Result Succsess]
					if( xNodeItem.Name.CompareTo( "Result" ) == 0 )
					{
						//		<Result>
						//			<Result id="0" name="success" tp="1" cp="1"/>
						oAddressList.ResultId = int.Parse( xNodeItem.Attributes["id"].Value );
						// The Result child has required attributes id, name, tp (total page) and
						// cp (current page).
						oAddressList.ResultName = xNodeItem.Attributes["name"].Value;
						oAddressList.TotalPage = int.Parse( xNodeItem.Attributes["tp"].Value );
						oAddressList.CurrentPage = int.Parse( xNodeItem.Attributes["cp"].Value );

						// A non-zero result id stops parsing and returns the list with only the
						// children read so far.
						if( oAddressList.ResultId != 0 )
						{
							return oAddressList;
						}
					}
					// [Result Attribute]
					else if( xNodeItem.Name.CompareTo( "AddressBook" ) == 0 )
					{
						//		<AddressBook id="p_1" type="1" ver="1">
						oAddressList.Id = xNodeItem.Attributes["id"].Value;
						// Enum.Parse accepts either a member name or a numeric string. The writer
						// stores "3", which parses as the ListTypes value 3.
						oAddressList.ListType = (ListTypes) Enum.Parse( typeof(ListTypes), xNodeItem.Attributes["type"].Value );
						if ( xNodeItem.Attributes["ver"] != null && xNodeItem.Attributes["ver"].Value != "" )
						{
							oAddressList.Version = uint.Parse( xNodeItem.Attributes["ver"].Value );
						}
					}
					// [Group List]
					else if( xNodeItem.Name.CompareTo( "GP" ) == 0 )
					{
						string sGpId = xNodeItem.Attributes["i"].Value;
						string n = xNodeItem.Attributes["n"].Value;
						bool p = false;
						// "p" is required, and only the exact text "enable" turns presence on.
						if( xNodeItem.Attributes["p"].Value.CompareTo( "enable" ) == 0 )
						{
							p = true;
						}

						//---->> 165, 전체사용자 순차정렬
						uint d = 0;
						if ( xNodeItem.Attributes["d"] != null ) 
						{
							d = uint.Parse( xNodeItem.Attributes["d"].Value );
						}
						// On a GP element, the optional "d" holds the display order and defaults
						// to 0 when absent.
						oAddressList.UserList.Add( new NodeInfo( sGpId, n, true, p, d ) );
						//----<< 165, 전체사용자 순차정렬
					}
					// [User List]
					else if( xNodeItem.Name.CompareTo( "US" ) == 0 )
					{
						// "i", "n" and "g" are required on US. The optional "do" holds the display
						// order, and on this element "d" holds the display name rather than an
						// order.
						string sUserId = xNodeItem.Attributes["i"].Value;
						string sFullUserName = xNodeItem.Attributes["n"].Value;
						string sGroupId = xNodeItem.Attributes["g"].Value;
						
						//---->> 165, 전체사용자 순차정렬
						uint nDisplayOrder = 0;
						if ( xNodeItem.Attributes["do"] != null ) 
						{
							nDisplayOrder = uint.Parse( xNodeItem.Attributes["do"].Value );
						}
						
						UserInfo oUserInfo = new UserInfo( sUserId, sFullUserName, sGroupId, nDisplayOrder );
						//----<< 165, 전체사용자 순차정렬

						if( xNodeItem.Attributes["d"] != null )
						{
							oUserInfo.DisplayName = xNodeItem.Attributes["d"].Value;
						}

						if( xNodeItem.Attributes["e"] != null )
						{
							oUserInfo.EmailAddress = xNodeItem.Attributes["e"].Value;
						}

						if( xNodeItem.Attributes["h"] != null )
						{
							oUserInfo.HomePhoneNumber = xNodeItem.Attributes["h"].Value;
						}

						if( xNodeItem.Attributes["o"] != null )
						{
							oUserInfo.OfficePhoneNumber = xNodeItem.Attributes["o"].Value;
						}

						if( xNodeItem.Attributes["m"] != null )
						{
							oUserInfo.MobilePhoneNumber = xNodeItem.Attributes["m"].Value;
						}

						oUserInfo.Status = UserStatus.Offline;

						// External Address List Open Flag
						if( xNodeItem.Attributes["of"].Value.CompareTo( "true" ) == 0 )
						{
							// The "of" attribute is required and only "true" sets InfoOpen. Status
							// is always reset to Offline whatever was saved.
							oUserInfo.InfoOpen = true;
						}
						else
						{
							oUserInfo.InfoOpen = false;
						}

						XmlNode xAddressItem = null;
						// Only AD children with a "v" value become addresses, each starting with
						// Call_Unknown status. Other child elements are ignored.
						for( int j = 0; j < xNodeItem.ChildNodes.Count; j++ )
						{
							xAddressItem = xNodeItem.ChildNodes[j];
							if( xAddressItem.Name.CompareTo( "AD" ) == 0 )
							{
								string sAddress = xAddressItem.Attributes["v"].Value;
								AddressInfo oAddress = new AddressInfo( sAddress, UserStatus.Call_Unknown );
								oUserInfo.AddressList.Add( oAddress );
							}
						}

						oAddressList.UserList.Add( oUserInfo );
					}
				}

				return oAddressList;
			}
			catch (Exception ex )
			{
				// Logs the stack trace and the XML source of the failing node so the bad input can
				// be seen.
				Logger.Error("UI", ex.StackTrace.ToString());
				Logger.Error("UI", "====Xml Source====\r\n" + oXmlNode.OuterXml );
				return null;
			}
		}

		/// <summary>
		/// Same load logic as the public file. Each root child is parsed by AddressListXmlParsing
		/// and a null is added for any child that fails.
		/// </summary>
		public ArrayList LoadExtraPrivateAddressFromLocal()
		{
			string sAbsoluteFilePath = Application.StartupPath + "\\ExtraPrivateAddress.xml";
			if( !File.Exists( sAbsoluteFilePath ) )
			{
				Logger.Info( "UI", sAbsoluteFilePath + "이 존재하지 않음." );
				return null;
			}

			XmlDataDocument oXmlDoc = new XmlDataDocument();
			oXmlDoc.XmlResolver = null;
			oXmlDoc.Load( sAbsoluteFilePath );

			XmlNode xChild = null;
			XmlNodeList xList = oXmlDoc.DocumentElement.ChildNodes;
			System.Collections.ArrayList xArray = new System.Collections.ArrayList();

			for (int i = 0; i < xList.Count; i++)
			{
				xChild = xList[i];
				object oObj = AddressListXmlParsing( xChild );

				xArray.Add( oObj );
			}

			return xArray;
		}

		/// <summary>
		/// Writes Result (id 0, one page), AddressBook (type 3, ver 0), then one GP per group and
		/// one US per user, so that AddressListXmlParsing reads the file back into the same groups
		/// and users.
		/// </summary>
		public void SaveExtraPrivateAddressToLocal()
		{
			string sAbsoluteFilePath = Application.StartupPath + "\\ExtraPrivateAddress.xml";
			if( File.Exists( sAbsoluteFilePath ) )
			{
				File.Delete( sAbsoluteFilePath );

				using( File.Create( sAbsoluteFilePath ) )
				{
				}
			}

			// The shared header document comes from SSCPPSProvider. Every element below is added
			// under the first child of its root element, which the loader parses as one address
			// list node.
			XmlDocument oXmlDoc = SmartAttendantConsole.SELDALIO.SSCPPSProvider.GetDefaultSELDALIOXmlDoc( MsgConstant.SELDALIO_MSG_ADDRESS_LIST, 0, SELDALIOCmdTypes.Response );

			XmlElement oElement = null;
			XmlAttribute oAttribute = null;

			/*
				<Result>
					<Result id="0" name="success" tp="1" cp="1"/>
				</Result>
			*/
			// Result attrubute
			oElement = oXmlDoc.CreateElement( "Result" );
			
			oAttribute = oXmlDoc.CreateAttribute( "id" );
			oAttribute.Value = "0";
			oElement.Attributes.Append( oAttribute );

			oAttribute = oXmlDoc.CreateAttribute( "name" );
			oAttribute.Value = "success";
			oElement.Attributes.Append( oAttribute );

			oAttribute = oXmlDoc.CreateAttribute( "tp" );
			oAttribute.Value = "1";
			oElement.Attributes.Append( oAttribute );

			oAttribute = oXmlDoc.CreateAttribute( "cp" );
			oAttribute.Value = "1";
			oElement.Attributes.Append( oAttribute );

			oXmlDoc.DocumentElement.FirstChild.AppendChild( oElement );

			/*
				<AddressBook id="0" type="3" ver="0">
				</AddressBook>
			*/
			// AddressList attribute
			oElement = oXmlDoc.CreateElement( "AddressBook" );
			
			oAttribute = oXmlDoc.CreateAttribute( "id" );
			oAttribute.Value = "0";
			oElement.Attributes.Append( oAttribute );

			oAttribute = oXmlDoc.CreateAttribute( "type" );
			oAttribute.Value = "3";
			oElement.Attributes.Append( oAttribute );

			oAttribute = oXmlDoc.CreateAttribute( "ver" );
			oAttribute.Value = "0";
			oElement.Attributes.Append( oAttribute );

			oXmlDoc.DocumentElement.FirstChild.AppendChild( oElement );

			// GroupInfo
			XmlElement oGroupElement = null;
			TreeNode oNode = null;
			NodeInfo oNodeInfo = null;
			UserInfo oUserInfo = null;

			// Groups are written in Hashtable order. The loader does not depend on this order,
			// because display order travels in each element's "d" attribute.
			ArrayList oGroupList = GroupInfoList;
			for( int i = 0; i < oGroupList.Count; i++ )
			{
				oNodeInfo = (NodeInfo) GroupInfoList[i];

				if( oNodeInfo.IsGroup )
				{
					// GP element & attrubute
					oGroupElement = oXmlDoc.CreateElement( "GP" );

					oAttribute = oXmlDoc.CreateAttribute( "i" );
					oAttribute.Value = oNodeInfo.GroupId; 
					oGroupElement.Attributes.Append( oAttribute );

					oAttribute = oXmlDoc.CreateAttribute( "n" );
					oAttribute.Value = oNodeInfo.Name;
					oGroupElement.Attributes.Append( oAttribute );

					oAttribute = oXmlDoc.CreateAttribute( "p" );
					if( oNodeInfo.Presence )
					{
						oAttribute.Value = "enable";
					}
					else
					{
						oAttribute.Value = "disable";
					}
					oGroupElement.Attributes.Append( oAttribute );

					//---->> 165, 전체사용자 순차정렬
					oAttribute = oXmlDoc.CreateAttribute( "d" );
					oAttribute.Value = oNodeInfo.DisplayOrder.ToString();
					oGroupElement.Attributes.Append( oAttribute );
					//----<< 165, 전체사용자 순차정렬

					oXmlDoc.DocumentElement.FirstChild.AppendChild( oGroupElement );
				}
			}

			// Users come from m_oUserNodeList, so users removed with DeleteUserNode are no longer
			// written. Group tags are skipped because those entries go out as GP elements above.
			for( int i = 0; i < m_oUserNodeList.Count; i++ )
			{
				oNode = (TreeNode) m_oUserNodeList[i];
				oNodeInfo = (NodeInfo) oNode.Tag;
				oUserInfo = (UserInfo) oNode.Tag;

				if( oNodeInfo.IsGroup )
				{
					continue;
				}

				// GP element & attrubute
				oGroupElement = oXmlDoc.CreateElement( "US" );

				oAttribute = oXmlDoc.CreateAttribute( "i" );
				oAttribute.Value = oUserInfo.UserId;
				oGroupElement.Attributes.Append( oAttribute );

				oAttribute = oXmlDoc.CreateAttribute( "n" );
				oAttribute.Value = oUserInfo.Name;
				oGroupElement.Attributes.Append( oAttribute );

				oAttribute = oXmlDoc.CreateAttribute( "g" );
				oAttribute.Value = oUserInfo.GroupId;
				oGroupElement.Attributes.Append( oAttribute );

				oAttribute = oXmlDoc.CreateAttribute( "d" );
				oAttribute.Value = oUserInfo.DisplayName;
				oGroupElement.Attributes.Append( oAttribute );

				oAttribute = oXmlDoc.CreateAttribute( "e" );
				oAttribute.Value = oUserInfo.EmailAddress;
				oGroupElement.Attributes.Append( oAttribute );

				oAttribute = oXmlDoc.CreateAttribute( "h" );
				oAttribute.Value = oUserInfo.HomePhoneNumber;
				oGroupElement.Attributes.Append( oAttribute );

				oAttribute = oXmlDoc.CreateAttribute( "o" );
				oAttribute.Value = oUserInfo.OfficePhoneNumber;
				oGroupElement.Attributes.Append( oAttribute );

				oAttribute = oXmlDoc.CreateAttribute( "m" );
				oAttribute.Value = oUserInfo.MobilePhoneNumber;
				oGroupElement.Attributes.Append( oAttribute );

				oAttribute = oXmlDoc.CreateAttribute( "of" );
				if( oUserInfo.InfoOpen )
				{
					oAttribute.Value = "true";
				}
				else
				{
					oAttribute.Value = "false";
				}
				oGroupElement.Attributes.Append( oAttribute );

				//---->> 165, 전체사용자 순차정렬
				oAttribute = oXmlDoc.CreateAttribute( "do" );
				oAttribute.Value = oUserInfo.DisplayOrder.ToString();
				oGroupElement.Attributes.Append( oAttribute );
				//----<< 165, 전체사용자 순차정렬

				for( int j = 0; j < oUserInfo.AddressList.Count; j++ )
				{
					oElement = oXmlDoc.CreateElement( "AD" );
					oAttribute = oXmlDoc.CreateAttribute( "v" );
					oAttribute.Value = ((AddressInfo) oUserInfo.AddressList[j]).Address;
					oElement.Attributes.Append( oAttribute );
					oGroupElement.AppendChild( oElement );
				}

				oXmlDoc.DocumentElement.FirstChild.AppendChild( oGroupElement );
			}

			// XmlDocument.Save overwrites the file, and the generated XML is also written to the
			// debug log.
			oXmlDoc.Save( sAbsoluteFilePath );

			string sXmlSource = oXmlDoc.OuterXml;
			Logger.Debug( "UI", "\r\n====Generate Xml====\r\n" + sXmlSource );
		}

		/// <summary>
		/// Writes a Page element with all counts set to 1, followed by one User element per prefix
		/// entry. ExternalPrefixAddressListXmlParsing ignores the Page element and reads only the
		/// User elements.
		/// </summary>
		public void SaveExternalPrefixListToLocal()
		{
			string sAbsoluteFilePath = Application.StartupPath + "\\ExternalPrefixList.xml";

			// Delete if exist
			if( File.Exists( sAbsoluteFilePath ) )
			{
				File.Delete( sAbsoluteFilePath );

				using( File.Create( sAbsoluteFilePath ) )
				{
				}
			}

			// Create XML
			XmlDocument oXmlDoc = SmartAttendantConsole.SELDALIO.SSCPPSProvider.GetDefaultSELDALIOXmlDoc( MsgConstant.SELDALIO_MSG_ADDRESS_LIST, 0, SELDALIOCmdTypes.Response );

			XmlElement oElement = null;
			XmlAttribute oAttribute = null;

			// Page attrubute
			oElement = oXmlDoc.CreateElement( "Page" );
			
			// These Page values are fixed and are not read back by the loader in this class.
			oAttribute = oXmlDoc.CreateAttribute( "tot-page" );
			oAttribute.Value = "1";
			oElement.Attributes.Append( oAttribute );

			oAttribute = oXmlDoc.CreateAttribute( "cur-page" );
			oAttribute.Value = "1";
			oElement.Attributes.Append( oAttribute );

			oAttribute = oXmlDoc.CreateAttribute( "req-size" );
			oAttribute.Value = "1";
			oElement.Attributes.Append( oAttribute );

			oXmlDoc.DocumentElement.FirstChild.AppendChild( oElement );

			// Users
			XmlElement oUserElement = null;
			UserInfo oUserInfo = null;
			
			// Each User stores id, name, group-id, usePrefix as "true"/"false", and prefix. These
			// are the attributes the loader expects.
			for( int i = 0; i < m_oExternalPrefixUserList.Count; i++ )
			{
				oUserInfo = (UserInfo) m_oExternalPrefixUserList[i];

				// User element & attrubute
				oUserElement = oXmlDoc.CreateElement( "User" );

				oAttribute = oXmlDoc.CreateAttribute( "id" );
				oAttribute.Value = oUserInfo.UserId;
				oUserElement.Attributes.Append( oAttribute );

				oAttribute = oXmlDoc.CreateAttribute( "name" );
				oAttribute.Value = oUserInfo.Name;
				oUserElement.Attributes.Append( oAttribute );

				oAttribute = oXmlDoc.CreateAttribute( "group-id" );
				oAttribute.Value = oUserInfo.GroupId;
				oUserElement.Attributes.Append( oAttribute );

				oAttribute = oXmlDoc.CreateAttribute( "usePrefix" );

				if( oUserInfo.IsPrivatePrefix )
				{
					oAttribute.Value = "true";
				}
				else
				{
					oAttribute.Value = "false";
				}
				oUserElement.Attributes.Append( oAttribute );

				oAttribute = oXmlDoc.CreateAttribute( "prefix" );
				oAttribute.Value = oUserInfo.PrivatePrefix;
				oUserElement.Attributes.Append( oAttribute );

				oXmlDoc.DocumentElement.FirstChild.AppendChild( oUserElement );
			}

			oXmlDoc.Save( sAbsoluteFilePath );

			string sXmlSource = oXmlDoc.OuterXml;
			Logger.Debug( "UI", "\r\n====Generate Xml====\r\n" + sXmlSource );
		}

		/// <summary>
		/// Replaces the in-memory prefix list with the users of the first parsed root child. If the
		/// file is missing or the root has no children, the current list is left as it is.
		/// </summary>
		public void LoadExternalPrefixListFromLocal()
		{
			string sAbsoluteFilePath = Application.StartupPath + "\\ExternalPrefixList.xml";
			if( !File.Exists( sAbsoluteFilePath ) )
			{
				Logger.Info( "UI", sAbsoluteFilePath + "이 존재하지 않음." );
				return;
			}

			XmlDataDocument oXmlDoc = new XmlDataDocument();
			oXmlDoc.XmlResolver = null;
			oXmlDoc.Load( sAbsoluteFilePath );

			XmlNode xChild = null;
			XmlNodeList xList = oXmlDoc.DocumentElement.ChildNodes;
			System.Collections.ArrayList xArray = new System.Collections.ArrayList();

			for (int i = 0; i < xList.Count; i++)
			{
				xChild = xList[i];
				// Failed children are added as null, the same way the address list loaders handle
				// them.
				object oObj = ExternalPrefixAddressListXmlParsing( xChild );

				xArray.Add( oObj );
			}

			// Only xArray[0] is used; any further root children are parsed but then dropped.
			if( xArray.Count > 0 )
			{
				SmartAttendantConsole.SELDALIO.SELDALIOAddressList oAddressList = (SmartAttendantConsole.SELDALIO.SELDALIOAddressList) xArray[0];
				m_oExternalPrefixUserList.Clear();
				m_oExternalPrefixUserList = oAddressList.UserList;
			}
		}

		//----<< [2012/3/1 16:54:46 REQ: 5329] User Manager
		public static object ExternalPrefixAddressListXmlParsing( XmlNode oXmlNode )
		{
			// Reads only User children of the node. Page and any other elements are ignored, and
			// any exception is logged at debug level and turns into a null result.
			try 
			{
				XmlNode xNodeItem = null;
				XmlNodeList childList = null;
				
				string sResultName = oXmlNode.Attributes["name"].Value;
				uint nResultId = uint.Parse( oXmlNode.Attributes["id"].Value );

				SmartAttendantConsole.SELDALIO.SELDALIOAddressList oAddressList = new SmartAttendantConsole.SELDALIO.SELDALIOAddressList( sResultName, nResultId );
				
				childList = oXmlNode.ChildNodes;

				for (int i = 0; i < childList.Count; i++)
				{
					xNodeItem = childList[i];

					// [User List]
					if( xNodeItem.Name.CompareTo( "User" ) == 0 )
					{
						string sUserId = xNodeItem.Attributes["id"].Value;
						string sFullUserName = xNodeItem.Attributes["name"].Value;
						string sGroupId = xNodeItem.Attributes["group-id"].Value;

						UserInfo oUserInfo = new UserInfo( sUserId, sFullUserName, sGroupId, 0 );

						// "usePrefix" is required and only "true" enables the prefix. "prefix" is
						// optional and is left unset when absent.
						if( xNodeItem.Attributes["usePrefix"].Value.CompareTo( "true" ) == 0 )
						{
							oUserInfo.IsPrivatePrefix = true;
						}
						else
						{
							oUserInfo.IsPrivatePrefix = false;
						}
					
						if( xNodeItem.Attributes["prefix"] != null )
						{
							oUserInfo.PrivatePrefix = xNodeItem.Attributes["prefix"].Value;
						}
							
						oAddressList.UserList.Add( oUserInfo );
					}
				}

				return oAddressList;
			}
			catch (Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString());
				Logger.Debug("UI", "====Xml Source====\r\n" + oXmlNode.OuterXml );
				return null;
			}
		}

		/// <summary>
		/// Removes only the first entry whose UserId matches and saves the file. If no entry
		/// matches, nothing is changed and nothing is written.
		/// </summary>
		public void DeletePrefixList( string sUserId )
		{
			UserInfo oUserInfo = null;
			for( int i = 0; i < m_oExternalPrefixUserList.Count; i++ )
			{
				oUserInfo = (UserInfo) m_oExternalPrefixUserList[i];
				if ( oUserInfo.UserId == sUserId )
				{
					m_oExternalPrefixUserList.RemoveAt( i );
					SaveExternalPrefixListToLocal();
					return;
				}
			}	
		}
		
		/// <summary>
		/// Upsert: it updates the prefix of an existing entry, or appends the given object, and in
		/// both cases copies the prefix onto the matching tree user and saves the file.
		/// </summary>
		public void UpdatePrefixList( UserInfo oUpdateUserInfo )
		{
			UserInfo oUserInfo = null;			
			UserInfo oMemberUserInfo = null;	// 실제 List에 추가 되어 있는 선택된 User

			bool bIsUpdated = false;

			for( int i = 0; i < m_oExternalPrefixUserList.Count; i++ )
			{
				oUserInfo = (UserInfo) m_oExternalPrefixUserList[i];

				// Update selected userinfo prefix
				if( oUserInfo.UserId == oUpdateUserInfo.UserId )
				{
					// The tree user is a separate object found by id in m_oUserNodeList, so it
					// needs the same prefix values. It is only found if its node was already
					// added.
					oMemberUserInfo = GetUserInfo( oUserInfo.UserId );
					if( oMemberUserInfo != null )
					{
						oMemberUserInfo.PrivatePrefix = oUpdateUserInfo.PrivatePrefix;
						oMemberUserInfo.IsPrivatePrefix = oUpdateUserInfo.IsPrivatePrefix;
					}

					oUserInfo.PrivatePrefix = oUpdateUserInfo.PrivatePrefix;
					oUserInfo.IsPrivatePrefix = oUpdateUserInfo.IsPrivatePrefix;

					SaveExternalPrefixListToLocal();
					bIsUpdated = true;
					break;
				}
			}	
		
			// Not found
			if( !bIsUpdated )
			{
				// On append the caller's object itself is stored, so later changes made to it show
				// up in the prefix list.
				m_oExternalPrefixUserList.Add( oUpdateUserInfo );

				oMemberUserInfo = GetUserInfo( oUpdateUserInfo.UserId );
				if( oMemberUserInfo != null )
				{
					oMemberUserInfo.PrivatePrefix = oUpdateUserInfo.PrivatePrefix;
					oMemberUserInfo.IsPrivatePrefix = oUpdateUserInfo.IsPrivatePrefix;
				}

				SaveExternalPrefixListToLocal();
			}
		}

		/// <summary>
		/// Behaves the same as UpdatePrefixList: it updates an existing entry by UserId or appends
		/// a new one, then syncs the tree user and saves.
		/// </summary>
		public void AddToPrefixList( UserInfo oNewUserInfo )
		{
			UserInfo oUserInfo = null;
			UserInfo oMemberUserInfo = null;	// 실제 List에 추가 되어 있는 선택된 User

			bool bIsAdded = false;

			for( int i = 0; i < m_oExternalPrefixUserList.Count; i++ )
			{
				oUserInfo = (UserInfo) m_oExternalPrefixUserList[i];

				// Update selected userinfo prefix
				if( oUserInfo.UserId == oNewUserInfo.UserId )
				{
					oMemberUserInfo = GetUserInfo( oUserInfo.UserId );
					if( oMemberUserInfo != null )
					{
						oMemberUserInfo.PrivatePrefix = oNewUserInfo.PrivatePrefix;
						oMemberUserInfo.IsPrivatePrefix = oNewUserInfo.IsPrivatePrefix;
					}

					oUserInfo.PrivatePrefix = oNewUserInfo.PrivatePrefix;
					oUserInfo.IsPrivatePrefix = oNewUserInfo.IsPrivatePrefix;

					SaveExternalPrefixListToLocal();
					bIsAdded = true;
					break;
				}
			}	
		
			// Not found
			if( !bIsAdded )
			{
				m_oExternalPrefixUserList.Add( oNewUserInfo );

				oMemberUserInfo = GetUserInfo( oNewUserInfo.UserId );
				if( oMemberUserInfo != null )
				{
					oMemberUserInfo.PrivatePrefix = oNewUserInfo.PrivatePrefix;
					oMemberUserInfo.IsPrivatePrefix = oNewUserInfo.IsPrivatePrefix;
				}

				SaveExternalPrefixListToLocal();
			}
		}

		/// <summary>
		/// Copies each saved prefix onto the matching user node's UserInfo. Call it after the user
		/// nodes exist, because GetUserInfo only searches m_oUserNodeList. It does not save.
		/// </summary>
		public void ApplyPrefixToUserAddress()
		{
			UserInfo oUserInfo = null;
			UserInfo oMemberUserInfo = null;	// 실제 List에 추가 되어 있는 선택된 User
			
			for( int i = 0; i < m_oExternalPrefixUserList.Count; i++ )
			{
				oUserInfo = (UserInfo) m_oExternalPrefixUserList[i];

				oMemberUserInfo = GetUserInfo( oUserInfo.UserId );
				if( oMemberUserInfo != null )
				{
					oMemberUserInfo.PrivatePrefix = oUserInfo.PrivatePrefix;
					oMemberUserInfo.IsPrivatePrefix = oUserInfo.IsPrivatePrefix;
				}
			}	
		}
		
		/// <summary>
		/// Keeps the characters from index 45 up to the last 7 and appends them to m_sAddressBook.
		/// For a 60-character input that is 8 characters (indices 45 to 52). Inputs shorter than 52
		/// characters make Substring throw.
		/// </summary>
		public void AddAddressBook( string sAddress )
		{
			// Append List
			m_sAddressBook += sAddress.Substring(45, sAddress.Length - 52);
		}

		//----<< 165, 전체사용자 순차정렬
		//----<< [2011/6/30 15:27:57 REQ: 3529] 불필요한 서버 통신 제거
		//----<< 170, 그룹 관리자 지원

		public void Clear()
		{
			// Clearing the private root id means a later AddNode no longer hides that group until
			// SetPrivateRootGroupId is called again.
			m_sPrivateRootGroupId = String.Empty;
			// Both pages become 0, so Filled reads true until new page counts arrive.
			m_nCurrPage = 0;
			m_nTotalPage = 0;

			// 170, 그룹 관리자 지원
			m_haGroupNodeTable.Clear();
			m_oUserNodeList.Clear();

			//---->> 165, 전체사용자 순차정렬
			m_oUserList.Clear();

			//---->> 205 OBLAZO UC Desktop 폰 검색
			m_oComposedUserList.Clear();
			m_oSearchList.Clear();
			//----<< 205 OBLAZO UC Desktop 폰 검색

			//----<< 165, 전체사용자 순차정렬
			m_sAddressBook = String.Empty;
		}

		/// <summary>
		/// Must be set before groups are added: AddNode returns null for a group whose GroupId
		/// equals this id. An empty string disables the check.
		/// </summary>
		public void SetPrivateRootGroupId( string sGroupId )
		{
			m_sPrivateRootGroupId = sGroupId;
		}

		/// <summary>
		/// Returns null when the id is not in the table, since the Hashtable indexer gives null for
		/// a missing key.
		/// </summary>
		public TreeNode GetGroupNode( string sGroupId )
		{
			return (TreeNode) m_haGroupNodeTable[ sGroupId ];
		}

		/// <summary>
		/// Removes only the table entry; the TreeNode and its children stay wherever they were
		/// attached. The private address file is then rewritten without that group.
		/// </summary>
		public void DeleteGroupNode( string sGroupId )
		{
			m_haGroupNodeTable.Remove( sGroupId );

			//---->> 항목 제거시에도 Local 파일 동기화 필요
			SaveExtraPrivateAddressToLocal();
		}

		/// <summary>
		/// Linear scan of the user nodes that returns the first equal UserId, or null. Every node's
		/// Tag is cast to UserInfo, so the list must hold only user nodes.
		/// </summary>
		public UserInfo GetUserInfo( string sUserId )
		{
			UserInfo oUserInfo = null;

			for( int i = 0; i < m_oUserNodeList.Count; i++ )
			{
				oUserInfo = (UserInfo) ((TreeNode)m_oUserNodeList[i]).Tag;

				if( oUserInfo.UserId.CompareTo( sUserId ) == 0 )
				{
					return oUserInfo;
				}
			}

			return null;
		}

		/// <summary>
		/// Same scan as GetUserInfo, but returns the TreeNode itself so the caller can work with
		/// the tree.
		/// </summary>
		public TreeNode GetUserNode( string sUserId )
		{
			TreeNode oNode = null;

			for( int i = 0; i < m_oUserNodeList.Count; i++ )
			{
				oNode = (TreeNode) m_oUserNodeList[i];

				if( ((UserInfo) oNode.Tag).UserId.CompareTo( sUserId ) == 0 )
				{
					return oNode;
				}
			}

			return null;
		}

		/// <summary>
		/// Expects sGroupId to be in the group table. It searches only that group's child nodes,
		/// which exist only after GetComposedUserList has attached users to groups.
		/// </summary>
		public TreeNode DeleteUserNode( string sUserId, string sGroupId )
		{
			TreeNode oGroupNode = (TreeNode) m_haGroupNodeTable[ sGroupId ];

			TreeNode oUserNode = null;

			UserInfo oUserInfo = null;
			// Non-user children such as sub-groups yield null from the "as" cast and are skipped.
			for( int i = 0; i < oGroupNode.Nodes.Count; i++ )
			{
				oUserInfo = oGroupNode.Nodes[i].Tag as UserInfo;

				if( oUserInfo != null && oUserInfo.UserId.CompareTo( sUserId ) == 0 )
				{
					oUserNode = oGroupNode.Nodes[i];

					// for remove function to get image Index
					m_oUserNodeList.Remove( oUserNode );

					break;
				}
			}

			// The node is dropped from m_oUserNodeList but not detached from its parent, so the
			// caller still gets it. The result is null when no child matches.
			return oUserNode;
		}

		/// <summary>
		/// Adds one page of entries right away in the order received, then records the page counts
		/// that drive Filled.
		/// </summary>
		public void AddUserList( ArrayList oUserList, int nCurrPage, int nTotalPage )
		{
			//---->> 165, 전체사용자 순차정렬
			for( int i = 0; i < oUserList.Count; i++ )
			{
				AddNode( (NodeInfo) oUserList[i] );
			}
			//----<< 165, 전체사용자 순차정렬


			m_nTotalPage = nTotalPage;
			m_nCurrPage = nCurrPage;
		}

		//---->> 165, 전체사용자 순차정렬
		public void SortPublicUserList()
		{
			// ArrayList.Sort orders entries through their own comparison implementation. Each
			// sorted entry then goes through AddNode in that order, so user nodes end up in sorted
			// order.
			m_oUserList.Sort();

			Logger.Debug( "UI", "====================================================================" );
			Logger.Debug( "UI", "======== External Public User List" );
			for( int i = 0; i < m_oUserList.Count; i++ )
			{
				NodeInfo oNodeInfo = (NodeInfo) m_oUserList[i];
				Logger.Debug( "UI", oNodeInfo.Name + " " + oNodeInfo.GroupId + "[" + oNodeInfo.ParentGroupId + "] " + oNodeInfo.DisplayOrder.ToString() );

				AddNode( (NodeInfo) m_oUserList[i] );
			}
			Logger.Debug( "UI", "====================================================================" );
		}

		/// <summary>
		/// Only buffers the page. No node is created until SortPublicUserList runs, usually once
		/// Filled turns true.
		/// </summary>
		public void AddSortedUserList( ArrayList oUserList, int nCurrPage, int nTotalPage )
		{
			for( int i = 0; i < oUserList.Count; i++ )
			{
				m_oUserList.Add( oUserList[i] );
			}

			m_nTotalPage = nTotalPage;
			m_nCurrPage = nCurrPage;
		}
		//----<< 165, 전체사용자 순차정렬

		public TreeNode AddNode( NodeInfo oNodeInfo )
		{
			// Stays null when a group is already registered or is the private root, so callers can
			// get null for a group that already exists.
			TreeNode oNode = null;
			
			// Groups get their node only the first time their GroupId is seen; later duplicates
			// are ignored.
			if( oNodeInfo.IsGroup )
			{
				// add HashTable
				if( !m_haGroupNodeTable.ContainsKey( oNodeInfo.GroupId ) )
				{
					//---->> 170, 그룹 관리자 지원
					if( m_sPrivateRootGroupId.Length > 0 && oNodeInfo.GroupId.CompareTo( m_sPrivateRootGroupId ) == 0 )
					{
						// 그룹 관리자 Root 이하 항목만 표시함
						return null;
					}
					//----<< 170, 그룹 관리자 지원

					//---->> 228 Presence Presence Server Integration
					if( oNodeInfo.Presence )
					{
						// Image index 0 marks groups with presence enabled and 2 marks the others.
						// User nodes always use 4.
						oNode = new TreeNode( oNodeInfo.Name, 0, 0 );
					}
					else
					{
						oNode = new TreeNode( oNodeInfo.Name, 2, 2 );
					}
					//----<< 228 Presence Presence Server Integration

					oNode.Tag = oNodeInfo;

					m_haGroupNodeTable.Add( oNodeInfo.GroupId, oNode );
				}
			}
			else
			{
				// A non-group entry that is not a UserInfo is ignored and returns null.
				UserInfo oUserInfo = oNodeInfo as UserInfo;
				if( oUserInfo == null )
				{
					return null;
				}

				//---->> 228 Presence Presence Server Integration
				int nImageIndex = 4;
				//----<< 228 Presence Presence Server Integration

				oNode = new TreeNode( oUserInfo.DisplayName, nImageIndex, nImageIndex );

				//---->> [2011/11/5 11:19:57 REQ: 4838] AddressListWorker UI 중단 현상 해결
				oNode.NodeFont = m_oUserNodeFont;
				////----<< [2011/11/5 11:19:57 REQ: 4838] AddressListWorker UI 중단 현상 해결

				oNode.Tag = oUserInfo;

				// User nodes are not de-duplicated, so adding the same user twice gives two nodes.
				// Every user node also shares the one m_oUserNodeFont instance.
				m_oUserNodeList.Add( oNode );
			}

			// Group nodes are registered in the table and user nodes in m_oUserNodeList, but
			// neither is attached to a parent here; GetComposedUserList does that.
			return oNode;
		}

		/// <summary>
		/// Users are attached first, so they sit in each group's Nodes in m_oUserNodeList order.
		/// Groups are then merged into their parent by DisplayOrder, compared against users and
		/// sub-groups alike. The result list is appended to and not cleared here, so Clear must run
		/// before it is built again.
		/// </summary>
		public ArrayList GetComposedUserList()
		{
			//---->> 165, 전체사용자 순차정렬
			TreeNode oNode = null;
			NodeInfo oNodeInfo = null;

			
			// Make tree for user node first
			for( int i = 0; i < m_oUserNodeList.Count; i++ )
			{
				oNode = (TreeNode) m_oUserNodeList[i];
				oNodeInfo = (NodeInfo) oNode.Tag;

				//---->> 165, 전체사용자 순차정렬
				if( m_haGroupNodeTable.ContainsKey( oNodeInfo.ParentGroupId ) )
				{
					((TreeNode) ((TreeNode) m_haGroupNodeTable[ oNodeInfo.ParentGroupId ])).Nodes.Add( oNode );
				} 
				else
				{
					// A user whose parent group is not registered, for example the hidden private
					// root, becomes a top-level entry.
					m_oComposedUserList.Add( oNode );
				}
			}

			// Groups are taken in Hashtable order, so the position of a group depends on
			// DisplayOrder, not on the order it arrived in.
			ArrayList oKeyList = new ArrayList( m_haGroupNodeTable.Values );

			TreeNode tNode = null;
			NodeInfo nInfo = null;

			bool bInserted = false;
			int nCount = 0;

			for( int i = 0; i < oKeyList.Count; i++ )
			{
				oNode = (TreeNode) oKeyList[i];
				oNodeInfo = (NodeInfo) oNode.Tag;

				
				//---->> 165, 전체사용자 순차정렬
				if( m_haGroupNodeTable.ContainsKey( oNodeInfo.ParentGroupId ) )
				{
					bInserted = false;
					// Inserts before the first sibling with a larger DisplayOrder and appends if
					// none is larger. For siblings with orders [1, 5], a group with order 3 ends
					// up at index 1, giving [1, 3, 5]. Equal orders go after the existing entry.
					nCount = ((TreeNode) ((TreeNode) m_haGroupNodeTable[ oNodeInfo.ParentGroupId ])).Nodes.Count;

					if( nCount == 0 )
					{
						((TreeNode) ((TreeNode) m_haGroupNodeTable[ oNodeInfo.ParentGroupId ])).Nodes.Add( oNode );
					}
					else
					{
						for( int j = 0; j < nCount; j++ )
						{
							tNode = ((TreeNode) ((TreeNode) m_haGroupNodeTable[ oNodeInfo.ParentGroupId ])).Nodes[j];
							nInfo = (NodeInfo) tNode.Tag;

							if( oNodeInfo.DisplayOrder < nInfo.DisplayOrder )
							{
								((TreeNode) ((TreeNode) m_haGroupNodeTable[ oNodeInfo.ParentGroupId ])).Nodes.Insert( j, oNode );
								bInserted = true;
								break;
							}
						}

						if( !bInserted )
						{
							((TreeNode) ((TreeNode) m_haGroupNodeTable[ oNodeInfo.ParentGroupId ])).Nodes.Add( oNode );
						}
					}
				}
				else
				{
					// A group whose parent id is not registered becomes a root of the tree.
					m_oComposedUserList.Add( oNode );
				}
				//----<< 165, 전체사용자 순차정렬
			}

			//---->> 165, 전체사용자 순차정렬
			return m_oComposedUserList;
			//----<< 165, 전체사용자 순차정렬
		}

		/// <summary>
		/// Returns the list built by the last GetComposedUserList without rebuilding it.
		/// </summary>
		public ArrayList GetComplatedUserList()
		{
			return m_oComposedUserList;
		}

		//---->> 205 OBLAZO UC Desktop 폰 검색
		public ArrayList GetComposedUserSearchList()
		{
			// Rebuilt from scratch on each call, one item per user node in list order.
			m_oSearchList.Clear();
	
			System.Windows.Forms.ListViewItem item = null;
			String[] strText = new String[3];
			int nImageIndex = 0;

			TreeNode oTempNode = null;
			NodeInfo nInfo = null;
			UserInfo uInfo = null;

			// Make tree for user node first
			for( int i = 0; i < m_oUserNodeList.Count; i++ )
			{
				oTempNode = (TreeNode) m_oUserNodeList[i];
				nInfo = (NodeInfo) oTempNode.Tag;
				uInfo = (UserInfo) oTempNode.Tag;

				//---->> 그룹은 List에서 제외
				if( nInfo.IsGroup )
				{
					continue;
				}

				// The image index is the numeric value of the user's Status.
				nImageIndex = (int)uInfo.Status;
	
				//---->> 206 OBLAZO UC Desktop Tree Node 항목
				strText[0] = uInfo.Name;
				if( uInfo.OfficePhoneNumber.Length > 0 )
				{
					strText[1] = uInfo.OfficePhoneNumber;
				}
				else 
				{
					strText[1] = "";
				}

				strText[2] = uInfo.MobilePhoneNumber;
				//----<< 206 OBLAZO UC Desktop Tree Node 항목

				item = new System.Windows.Forms.ListViewItem( strText, nImageIndex );
				// The Tag holds the same UserInfo object as the tree node, which
				// GetComposedUserSearchResultList casts back to filter on.
				item.Tag = oTempNode.Tag;
				m_oSearchList.Add( item );
			}

			return m_oSearchList;
		}

		/// <summary>
		/// Returns the last built search list without rebuilding it.
		/// </summary>
		public ArrayList GetComposedUserSearchComplatedList()
		{
			return m_oSearchList;
		}

		/// <summary>
		/// Filters the items from the last GetComposedUserSearchList call, which must run first.
		/// Matching is a prefix test with string.StartsWith. An empty pattern matches every user,
		/// and an unknown mode returns every item.
		/// </summary>
		public ArrayList GetComposedUserSearchResultList( string sPatten, SearchModes enMode )
		{
			ArrayList oArray = new ArrayList();
			
			UserInfo oUserInfo = null;
			
			// Make tree for user node first
			for( int i = 0; i < m_oSearchList.Count; i++ )
			{
				oUserInfo = (UserInfo) ((ListViewItem) m_oSearchList[i]).Tag;

				if( oUserInfo.IsGroup )
				{
					continue;
				}

				//---->> 207 OBLAZO UC Desktop 폰 검색 - 추가 무한루프 수정
				if( enMode == SearchModes.Name )
				{
					// The match is a prefix match, so "Kim" matches "Kimberly" but not "Akim".
					if( oUserInfo.Name.StartsWith( sPatten ) )
					{
						oArray.Add( m_oSearchList[i] );
					}
				}	
				else if( enMode == SearchModes.Address )
				{
					if( oUserInfo.AddressList.Count == 0 )
					{
						continue;
					}

					// One matching address is enough. For pattern "10" with addresses ["2010",
					// "1003"], the second address matches and the item is kept.
					bool bCompleted = false;
					for( int j = 0; j < oUserInfo.AddressList.Count; j++ )
					{
						AddressInfo oAddress = (AddressInfo) oUserInfo.AddressList[j];
						
						string sAddress = oAddress.Address;

						if( sAddress.StartsWith( sPatten ) )
						{
							bCompleted = true;
							break;
						}
					}

					if( bCompleted )
					{
						oArray.Add( m_oSearchList[i] );
					}
				}
				else if( enMode == SearchModes.Mobile )
				{
					if( oUserInfo.MobilePhoneNumber.StartsWith( sPatten ) )
					{
						oArray.Add( m_oSearchList[i] );
					}
				}
				else
				{
					// Any other mode returns every non-group item without filtering.
					oArray.Add( m_oSearchList[i] );
				}
			}

			return oArray;
		}
		//----<< 205 OBLAZO UC Desktop 폰 검색

		//---->> 170, 그룹 관리자 지원
		public string GetNewGroupName( string sPrivateParentGroupId )
		{
			// Counts up from 1 until the id "ou=New Group N,<parent>" is not already used. If "New
			// Group 1" and "New Group 2" exist under the parent, it returns "New Group 3".
			int nCount = 1;
			string sGroupName = String.Empty;
			string sGroupId = String.Empty;
			
			while( true )
			{
				sGroupName = "New Group " + nCount.ToString();
				sGroupId = "ou=" + sGroupName + "," + sPrivateParentGroupId;

				// Only the display name is returned; the caller must build the matching id the
				// same way.
				if( !IsContainList( sGroupId ) ) break;
				else nCount++;
			}

			return sGroupName;
		}

		/// <summary>
		/// Compares sGroupId against each group tag's GroupId. Since AddNode stores every group
		/// under its GroupId, this gives the same answer as a key lookup, but by a linear scan.
		/// </summary>
		public bool IsContainList( string sGroupId )
		{
			ArrayList oKeyList = new ArrayList( m_haGroupNodeTable.Values );
			NodeInfo oNodeInfo = null;

			for( int i = 0; i < oKeyList.Count; i++ )
			{
				oNodeInfo = (NodeInfo)((TreeNode) oKeyList[i]).Tag;

				if( oNodeInfo.GroupId.CompareTo( sGroupId ) == 0 ) 
				{
					return true;
				}
			}

			return false;
		}
		//----<< 170, 그룹 관리자 지원

		#endregion Methods
	}
}
