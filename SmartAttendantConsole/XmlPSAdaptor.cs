/*
 * Turns XML message text into typed result objects and queues each one as a session event.
 * XmlParsing loads the whole document and walks each direct child of the root element. It picks a
 * branch by the child's element name (response, notify or other) and its "name" attribute, then
 * hands the node to one of the parsers in the Parsing region. Each parser reads the node's own
 * attributes, scans its child elements for a "Result" element and payload elements, and on any
 * exception logs the node's XML and returns null, so a null body can still reach
 * SessionPSEventManager.addSessionEvent. The only shared state is the static m_nTerget, which is
 * set to zero before every notify and passed along as that event's fourth argument.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using SmartAttendantConsole.Data;
using System.Diagnostics;
using SmartAttendantConsole.SELDALIO;


namespace SmartAttendantConsole
{
	//-----------------------------------------------------------------------------
	// CLASS Name   : XmlPSAdaptor
	//-----------------------------------------------------------------------------
	// Class Summary: PS Message 를 파싱하여 SELDALIO Event 로만드는 클래스 
	//-----------------------------------------------------------------------------

	public class XmlPSAdaptor
	{
		/// <summary>
		/// Static and shared by every call. Both the notify branch and the fallback branch set it
		/// to 0, and for notify events it is passed, cast to uint, as the fourth argument of
		/// addSessionEvent.
		/// </summary>
		static int m_nTerget = 0;

		//-----------------------------------------------------------------------------
		// Summary		: XML 을 파싱하여 XML 을 세그먼트화 하여저장하는 함수
		// Argument		: sXml - XML 문서 
		// Return value	: 없음
		// Build		: 2008/09/03
		//-----------------------------------------------------------------------------	
		public static void XmlParsing(String sXml)
		{
			try 
			{
                // The raw text is logged before it is loaded, so a message that fails to parse
                // still leaves its content in the log.
                Logger.Info("UI", sXml);
				XmlDocument oXml = new XmlDocument();

				// LoadXml throws on malformed text. The outer catch logs the stack trace and
				// rethrows, so no node of that document is queued.
				oXml.LoadXml(sXml);
				XmlNode oXmlNode = null;
				// Only direct children of the root are dispatched. Each child is handled as its
				// own message, so one document can queue several events, in document order.
				XmlNodeList oXmlNodeList = oXml.DocumentElement.ChildNodes;
                
				// Each iteration parses one node completely and queues it before the next node is
				// looked at. An exception partway through leaves the earlier nodes queued and
				// drops the later ones.
				for (int i = 0; i < oXmlNodeList.Count; i++)
				{
					oXmlNode = (XmlNode)oXmlNodeList[i];
					string sNodeName = oXmlNode.Name;

                    // These are reset for every node. TelnetCmd starts as SELDALIO_Login and oBody
                    // as null, and a response whose "name" matches none of the branches below is
                    // still queued with those values.
                    Object oBody = null;
                    string sType=string.Empty;
                    UInt32 nTransId = 0;
                    Cmds TelnetCmd = Cmds.SELDALIO_Login;
                    
					// String.CompareTo returns 0 only on equality, so each test is an equality
					// check against the message-type constants.
					if(sNodeName.CompareTo(MsgConstant.SELDALIO_CMD_TYPE_TEXT_RESPONSE)==0)//Response
					{
						// Both "name" and "id" must be present on a response node. A missing
						// attribute makes .Value throw, and so does an "id" that is not an
						// unsigned 32-bit number; for example, "42" gives 42, while "-1" or "abc"
						// throws. The exception is caught by the outer handler and rethrown.
						sType = oXmlNode.Attributes["name"].Value;
						nTransId = UInt32.Parse(oXmlNode.Attributes["id"].Value);
						if (sType.CompareTo(MsgConstant.SELDALIO_MSG_LOGIN)==0)//Login Response
						{
                            TelnetCmd = Cmds.SELDALIO_Login;
							// Login replies get their own parser because they carry keep-alive,
							// authorization and display elements besides the result.
							oBody = LoginXmlParsing(oXmlNode);
						}
						else if (sType.CompareTo(MsgConstant.SELDALIO_MSG_LOGOUT)==0)//Logout Response
						{
                            TelnetCmd = Cmds. SELDALIO_Logout;
							// Every command whose reply carries only a Result element shares
							// ResultXmlParsing. The Cmds value set just before it is what tells
							// these events apart once queued.
							oBody = ResultXmlParsing(oXmlNode);
						}
                        else if (sType.CompareTo(MsgConstant.SELDALIO_MSG_PSPREFERENCE) == 0)//PSPreference Command Response
						{
                            TelnetCmd = Cmds.SELDALIO_PSPreference;	
							oBody = PSPreferenceXmlParsing(oXmlNode);
						}
						else if(sType.CompareTo(MsgConstant.SELDALIO_MSG_ADDRESS_LIST)==0)//AddressList Command Response
						{
                            TelnetCmd = Cmds.SELDALIO_AddressList;									
							oBody = AddressListXmlParsing(oXmlNode);
                            // The parser returns null when it catches an exception, so the cast is
                            // guarded. The full document text sXml is stored on the result, not
                            // just this node's XML.
                            if (oBody != null)
                                ((SELDALIOAddressList)oBody).AddressXML = sXml;

						}
						else if(sType.CompareTo(MsgConstant.SELDALIO_MSG_ADDRESS_LIST_VERSION) == 0)//AddressList Version Command Response
						{
                            TelnetCmd = Cmds.SELDALIO_AddressListVersion;
							oBody = AddressListVersionXmlParsing(oXmlNode);
						}
						else if(sType.CompareTo(MsgConstant.SELDALIO_MSG_USER_SEARCH)==0)//UserSearch Command Response
						{
                            TelnetCmd = Cmds.SELDALIO_UserSearch;
							oBody = UserSearchXmlParsing(oXmlNode);
                            // UserSearchXmlParsing also builds a SELDALIOAddressList, so the same
                            // cast and the same storing of the full document text apply here.
                            if (oBody != null)
                                ((SELDALIOAddressList)oBody).AddressXML = sXml;


                        }
						else if(sType.CompareTo(MsgConstant.SELDALIO_MSG_GROUP_ADD)==0)//GroupAdd Command Response
						{
                            TelnetCmd = Cmds.SELDALIO_GroupAdd;
							oBody = ResultXmlParsing(oXmlNode);
						}
						else if(sType.CompareTo(MsgConstant.SELDALIO_MSG_GROUP_MODIFY)==0)//GroupModify Command Response
						{
                            TelnetCmd = Cmds.SELDALIO_GroupModify;
							oBody = ResultXmlParsing(oXmlNode);
						}
						else if(sType.CompareTo(MsgConstant.SELDALIO_MSG_GROUP_DELETE)==0)//GroupDelete Command Response
						{
							TelnetCmd = Cmds.SELDALIO_GroupDelete;
							oBody = ResultXmlParsing(oXmlNode);
						}
                        else if (sType.CompareTo(MsgConstant.SELDALIO_MSG_FROM_PUBLICADDRESS_TO_PRIVATEADDRESS) == 0)
                        {
                            TelnetCmd = Cmds.SELDALIO_FromPublicAddressToPrivateAddress;
                            oBody = ResultXmlParsing(oXmlNode);
                        }
                        else if (sType.CompareTo(MsgConstant.SELDALIO_MSG_USER_ADD) == 0)//UserAdd Command Response
						{
                            TelnetCmd = Cmds.SELDALIO_UserAdd;
							// UserAdd has its own parser because its reply also names the added
							// user in a TargetUser element.
							oBody = UserAddXmlParsing(oXmlNode);
						}
						else if(sType.CompareTo(MsgConstant.SELDALIO_MSG_USER_MODIFY)==0)//UserModify Command Response
						{
                            TelnetCmd = Cmds.SELDALIO_UserModify;
							oBody = ResultXmlParsing(oXmlNode);
						}
						else if(sType.CompareTo(MsgConstant.SELDALIO_MSG_USERGROUP_MODIFY)==0)//UserGroup Command Response
						{
                            TelnetCmd = Cmds.SELDALIO_UserGroupModify;
							oBody = ResultXmlParsing(oXmlNode);
						}
						else if(sType.CompareTo(MsgConstant.SELDALIO_MSG_USER_DELETE)==0)//UserDelete Command Response
						{
							TelnetCmd = Cmds.SELDALIO_UserDelete;
							oBody = ResultXmlParsing(oXmlNode);
						}
						else if(sType.CompareTo(MsgConstant.SELDALIO_MSG_PRESENCE_INFO)==0)//PresenceInfo Command Response
						{
                            TelnetCmd = Cmds.SELDALIO_PresenceInfo;
							oBody = PresenceInfoXmlParsing(oXmlNode);
						}
						else if(sType.CompareTo(MsgConstant.SELDALIO_MSG_PRESENCE_UPDATE)==0)//PresenceUpdate Command Response
						{
                            TelnetCmd = Cmds.SELDALIO_PresenceUpdate;
							oBody = ResultXmlParsing(oXmlNode);
						}
						else if(sType.CompareTo(MsgConstant.SELDALIO_MSG_PRESENCE_ALL_USER)==0)//PresenceAllUser Command Response
						{
                            TelnetCmd = Cmds.SELDALIO_AllUserPresence;
							// PresenceAllUser and PresenceAllAddress both produce
							// SELDALIOPresenceAll. The distinct Cmds value tells a consumer
							// whether the list holds users or addresses.
							oBody = PresenceAllUserXmlParsing(oXmlNode);
						}
						else if(sType.CompareTo(MsgConstant.SELDALIO_MSG_PRESENCE_ALL_ADDRESS)==0)//PresenceAllAddress Command Response
						{
                            TelnetCmd = Cmds.SELDALIO_AllAddressPresence;
							oBody = PresenceAllAddressXmlParsing(oXmlNode);
						}
						else if(sType.CompareTo(MsgConstant.SELDALIO_MSG_PROFILE_INFO)==0)//ProfileInfo Command Response
						{
                            TelnetCmd = Cmds.SELDALIO_ProfileInfo;							
							oBody = ProfileInfoXmlParsing(oXmlNode);
						}
						else if(sType.CompareTo(MsgConstant.SELDALIO_MSG_PROFILE_SET)==0)//ProfileSet Command Response
						{
                            TelnetCmd = Cmds.SELDALIO_ProfileSet;
							oBody = ResultXmlParsing(oXmlNode);
						}
						else if(sType.CompareTo(MsgConstant.SELDALIO_MSG_USER_PHOTO_INFO)==0) // UserPhotoInfo Command Response
						{
                            TelnetCmd = Cmds.SELDALIO_UserPhotoInfo;
							oBody = UserPhotoInfoXmlParsing(oXmlNode);
						}
						else if(sType.CompareTo(MsgConstant.SELDALIO_MSG_SET_USER_PHOTO)==0) // SetUserPhoto Command Response
						{
							TelnetCmd = Cmds.SELDALIO_SetUserPhoto;
							oBody = ResultXmlParsing(oXmlNode);
						}

                        // Responses are queued with 1 as the second argument and the parsed
                        // transaction id as the third, so a reply can be matched to its request by
                        // id. The fourth argument is 0 here.
                        SessionPSEventManager.addSessionEvent((int)TelnetCmd, 1, nTransId, 0, oBody);

                    }
					else if(sNodeName.CompareTo(MsgConstant.SELDALIO_CMD_TYPE_TEXT_NOTIFY)==0)//Notify
					{	
						// Reset before every notify, so the value passed with each notify event is
						// 0.
						m_nTerget = 0;
						// Notify nodes are not required to carry an "id"; only "name" is read. A
						// missing "name" still throws and aborts the remaining nodes.
						sType = oXmlNode.Attributes["name"].Value;						

						if(sType.CompareTo(MsgConstant.SELDALIO_MSG_FORCELOGOUT)==0)//ForceLogout Command Response
						{
                            TelnetCmd = Cmds.SELDALIO_ForceLogout;
							// ForceLogout reads its code from a Reason element rather than a
							// Result element, so it has its own parser.
							oBody = ForceLogoutXmlParsing(oXmlNode);
						}
						else if(sType.CompareTo(MsgConstant.SELDALIO_MSG_PRESENCE_NOTIFY)==0)//PresenceNotify Command Response
						{
                            TelnetCmd = Cmds.SELDALIO_PresenceNotify;
							oBody = PresenceNotifyXmlParsing(oXmlNode);
						}
						else if(sType.CompareTo(MsgConstant.SELDALIO_MSG_ADDRESS_PRESENCE_NOTIFY)==0)//AddressPresenceNotify Command Response
						{
                            TelnetCmd = Cmds.SELDALIO_AddressPresenceNotify;
							oBody = AddressPresenceNotifyXmlParsing(oXmlNode);
						}
						else if(sType.CompareTo(MsgConstant.SELDALIO_MSG_ADDRESS_BOOK_UPDATE_NOTIFY)==0)//AddressBookUpdateNotify Command Response
						{
                            TelnetCmd = Cmds.SELDALIO_AddressBookUpdateNotify;
							oBody = AddressBookUpdateXmlParsing(oXmlNode);                            
						}

                        // Notifies are queued with 0 as the second argument and 0 as the
                        // transaction id, which sets them apart from responses. Like responses, a
                        // name matching no branch still queues the Login command with a null body.
                        SessionPSEventManager.addSessionEvent((int)TelnetCmd, 0, 0, (uint)m_nTerget, oBody);
                    }
					else
					{
						m_nTerget = 0;
						// Any other root child only has its "name" read and queues nothing. A
						// missing "name" attribute still throws here.
						sType = oXmlNode.Attributes["name"].Value;						
					}
				}
			}
			catch(Exception exp)
			{
                // The stack trace is logged and the exception is rethrown to the caller of
                // XmlParsing.
                Logger.Info("UI", exp.StackTrace);
                throw exp;
			}
		}

		#region Parsing

		
		//-----------------------------------------------------------------------------
		// Summary		: 결과값을 리턴하는 XML 에 대한 파싱
		// Argument		: oXmlNode - XML 문서
		// Return value	: object - 파싱된 결과 값
		// Build		: 2008/09/03
		//-----------------------------------------------------------------------------	
		public static object ResultXmlParsing(XmlNode oXmlNode)
		{
			// Gives back a SELDALIOResult holding the reply's name and transaction id, plus the id
			// and name of its Result element. Any exception during parsing gives null instead of a
			// partial object.
			try
			{
				string sType = oXmlNode.Attributes["name"].Value;
				UInt32 nTransID = UInt32.Parse(oXmlNode.Attributes["id"].Value);
				SELDALIOResult oSELDALIOResult = new SELDALIOResult(sType,nTransID);

				XmlNode oXmlElement = null;
				XmlNodeList classXNode = oXmlNode.ChildNodes;

				// Every child is visited. If several Result elements appear, the last one's values
				// are kept; if there is none, ResultId and ResultName stay as the constructor left
				// them.
				for (int i = 0; i < classXNode.Count; i++)
				{
					oXmlElement = (XmlNode) classXNode[i];

					if(oXmlElement.Name.CompareTo("Result")==0)
					{
						// The Result "id" must parse as a signed int, and both "id" and "name"
						// must be present, or the whole result becomes null.
						oSELDALIOResult.ResultId = int.Parse(oXmlElement.Attributes["id"].Value);
						oSELDALIOResult.ResultName = oXmlElement.Attributes["name"].Value;
					}
				}
				return oSELDALIOResult;
			}
			catch(Exception exp)
			{
                // Both the stack trace and the offending node's OuterXml are logged. The other
                // parsers log the same way, some at Debug level and some at Error level.
                Logger.Debug("UI", exp.StackTrace.ToString());
				Logger.Debug("UI","====Xml Source====\r\n" + oXmlNode.OuterXml);
				return null;
			}			
		}

		//-----------------------------------------------------------------------------
		// Summary		: Login 응답 XML 에 대한 파싱
		// Argument		: oXmlNode - XML 문서
		// Return value	: object - 파싱된 결과 값
		// Build		: 2008/09/03
		//-----------------------------------------------------------------------------	
		public static object LoginXmlParsing(XmlNode oXmlNode)
		{
			try
			{
				// Same header reading as the other response parsers: "name" becomes the type, and
				// "id" becomes the UInt32 transaction id passed to the constructor.
				string sType = oXmlNode.Attributes["name"].Value;
				UInt32 nTransID = UInt32.Parse(oXmlNode.Attributes["id"].Value);
				SELDALIOLogin oSELDALIOLogin = new SELDALIOLogin(sType,nTransID);

				XmlNode oXmlElement = null;
				XmlNodeList classXNode = oXmlNode.ChildNodes;
                
				for (int i = 0; i < classXNode.Count; i++)
				{
					oXmlElement = (XmlNode) classXNode[i];

					if(oXmlElement.Name.CompareTo("Result")==0)
					{
						oSELDALIOLogin.ResultId = int.Parse(oXmlElement.Attributes["id"].Value);
						oSELDALIOLogin.ResultName = oXmlElement.Attributes["name"].Value;

						// Result ids 0, 7 and 18 let the scan continue, so KeepAlive,
						// Authorization and Display elements after the Result are read. Any other
						// id stops the loop. For example, id="3" breaks at once, and elements
						// after it are left unset, though elements before the Result have already
						// been read.
						if (oSELDALIOLogin.ResultId != 0 && oSELDALIOLogin.ResultId != 7  && oSELDALIOLogin.ResultId != 18)//Login Fail
						{
							break;
						}
					}					
					else if(oXmlElement.Name.CompareTo("KeepAlive")==0)
					{
						// "interval" must parse as Int32, or the whole login result becomes null.
						oSELDALIOLogin.KeepAliveInterval = Int32.Parse(oXmlElement.Attributes["interval"].Value);
					}
					else if(oXmlElement.Name.CompareTo("Authorization")==0)
					{						
						oSELDALIOLogin.AuthencationKey = oXmlElement.Attributes["key"].Value;
						// The attribute is read under the name "algorism" and parsed as an int.
						// Both it and "key" are required once an Authorization element is present.
						oSELDALIOLogin.AuthencationType = int.Parse(oXmlElement.Attributes["algorism"].Value);
					}
					else if(oXmlElement.Name.CompareTo("Display")==0)
					{
						// If several Display elements appear, the last one's value is kept.
						oSELDALIOLogin.DisplayValue = oXmlElement.Attributes["value"].Value;
					}
				}
				return oSELDALIOLogin;
			}
			catch(Exception exp)
			{
                Logger.Debug("UI", exp.StackTrace.ToString());
				Logger.Debug("UI","====Xml Source====\r\n" + oXmlNode.OuterXml);
				return null;
			}			
		}

		//-----------------------------------------------------------------------------
		// Summary		: ForceLogout 응답 XML 에 대한 파싱
		// Argument		: oXmlNode - XML 문서
		// Return value	: object - 파싱된 결과 값
		// Build		: 2008/09/03
		//-----------------------------------------------------------------------------	
		public static object ForceLogoutXmlParsing(XmlNode oXmlNode)
		{
			try
			{
				// ForceLogout arrives as a notify without an "id", so the transaction id given to
				// the result is 0.
				string sType = oXmlNode.Attributes["name"].Value;
				SELDALIOResult oSELDALIOResult = new SELDALIOResult(sType,0);
				
				XmlNode oXmlElement = null;
				XmlNodeList classXNode = oXmlNode.ChildNodes;

				for (int i = 0; i < classXNode.Count; i++)
				{
					oXmlElement = (XmlNode) classXNode[i];

					// The reason is read from a Reason element: its "code" goes into ResultId and
					// its "opt" into ResultName, so consumers read it like an ordinary result. If
					// there is no Reason element, both stay as the constructor left them.
					if(oXmlElement.Name.CompareTo("Reason")==0)
					{						
						oSELDALIOResult.ResultId = int.Parse(oXmlElement.Attributes["code"].Value);
						oSELDALIOResult.ResultName = oXmlElement.Attributes["opt"].Value;
					}
				}
				return oSELDALIOResult;
			}
			catch(Exception exp)
			{
                Logger.Debug("UI", exp.StackTrace.ToString());
				Logger.Debug("UI","====Xml Source====\r\n" + oXmlNode.OuterXml);
				return null;
			}			
		}

		//-----------------------------------------------------------------------------
		// Summary		: PSPreference 응답 XML 에 대한 파싱
		// Argument		: oXmlNode - XML 문서
		// Return value	: object - 파싱된 결과 값
		// Build		: 2008/09/03
		//-----------------------------------------------------------------------------	
		public static object PSPreferenceXmlParsing(XmlNode oXmlNode)
		{
			try
			{
				string sType = oXmlNode.Attributes["name"].Value;
				UInt32 nTransID = UInt32.Parse(oXmlNode.Attributes["id"].Value);
				SSCPPSPreference oSSCPPSPreference = new SSCPPSPreference(sType,nTransID);

				XmlNode oXmlElement = null;
				XmlNodeList classXNode = oXmlNode.ChildNodes;

				for (int i = 0; i < classXNode.Count; i++)
				{
					oXmlElement = (XmlNode) classXNode[i];

					if(oXmlElement.Name.CompareTo("Result")==0)
					{
						oSSCPPSPreference.ResultId = int.Parse(oXmlElement.Attributes["id"].Value);
						oSSCPPSPreference.ResultName = oXmlElement.Attributes["name"].Value;

						// A nonzero result stops the scan, so PS entries after a failed Result are
						// not collected.
						if (oSSCPPSPreference.ResultId != 0)//PSPreference Fail
						{
							break;
						}
					}	
					else if(oXmlElement.Name.CompareTo("PS")==0)
					{
						// Each PS element adds one server, in document order, from "i" (address
						// text) and "p" (port). The port is parsed as an int with no range check;
						// for example, "5060" gives 5060.
						String sIP = oXmlElement.Attributes["i"].Value;
						int nPort = int.Parse(oXmlElement.Attributes["p"].Value);
						ServerItem oServerItem = new ServerItem(sIP,nPort,true);
						// The list keeps duplicates, because nothing checks for an existing
						// address and port.
						oSSCPPSPreference.PresenceServerList.Add(oServerItem);
					}
				}
				return oSSCPPSPreference;
			}
			catch(Exception exp)
			{
                Logger.Error("UI", exp.StackTrace.ToString());
				Logger.Error("UI","====Xml Source====\r\n" + oXmlNode.OuterXml);
				return null;
			}			
		}

		//-----------------------------------------------------------------------------
		// Summary		: UserPhotoInfo 응답 XML 에 대한 파싱
		// Argument		: oXmlNode - XML 문서
		// Return value	: object - 파싱된 결과 값
		// Build		: 2008/09/03
		//-----------------------------------------------------------------------------	
		public static object UserPhotoInfoXmlParsing(XmlNode oXmlNode)
		{
			try
			{
				string sType = oXmlNode.Attributes["name"].Value;
				UInt32 nTransID = UInt32.Parse(oXmlNode.Attributes["id"].Value);
				SELDALIOUserPhotoInfo oSeldalioUserPhotoInfo = new SELDALIOUserPhotoInfo(sType,nTransID);

				XmlNode oXmlElement = null;
				XmlNodeList classXNode = oXmlNode.ChildNodes;

				for (int i = 0; i < classXNode.Count; i++)
				{
					oXmlElement = (XmlNode) classXNode[i];

					if(oXmlElement.Name.CompareTo("Result")==0)
					{
						oSeldalioUserPhotoInfo.ResultId = int.Parse(oXmlElement.Attributes["id"].Value);
						oSeldalioUserPhotoInfo.ResultName = oXmlElement.Attributes["name"].Value;
						// "tp" and "cp" are required on the Result element even when the result is
						// a failure; a missing one throws, and the whole object becomes null.
						oSeldalioUserPhotoInfo.TotalPage = int.Parse(oXmlElement.Attributes["tp"].Value);
						oSeldalioUserPhotoInfo.CurrentPage = int.Parse(oXmlElement.Attributes["cp"].Value);

						if (oSeldalioUserPhotoInfo.ResultId != 0)//UserPhotoInfo Fail
						{
							break;
						}
					}	
					else if(oXmlElement.Name.CompareTo("Photo")==0)
					{						
						// The photo is stored as the element's inner text, exactly as received,
						// with no decoding. If several Photo elements appear, the last one wins.
						oSeldalioUserPhotoInfo.PhotoData = oXmlElement.InnerText;
					}
				}
				return oSeldalioUserPhotoInfo;
			}
			catch(Exception exp)
			{
                Logger.Debug("UI", exp.StackTrace.ToString());
				Logger.Debug("UI","====Xml Source====\r\n" + oXmlNode.OuterXml);
				return null;
			}			
		}

		//-----------------------------------------------------------------------------
		// Summary		: Addresslist 응답 XML 에 대한 파싱
		// Argument		: oXmlNode - XML 문서
		// Return value	: object - 파싱된 결과 값
		// Build		: 2008/09/03
		//-----------------------------------------------------------------------------	
		public static object AddressListXmlParsing(XmlNode oXmlNode)
		{
			try
			{
				string sType = oXmlNode.Attributes["name"].Value;
				UInt32 nTransID = UInt32.Parse(oXmlNode.Attributes["id"].Value);
				SELDALIOAddressList oSeldalioAddressList = new SELDALIOAddressList(sType,nTransID);

				XmlNode oXmlElement = null;
				XmlNodeList classXNode = oXmlNode.ChildNodes;

				for (int i = 0; i < classXNode.Count; i++)
				{
					oXmlElement = (XmlNode) classXNode[i];

					if(oXmlElement.Name.CompareTo("Result")==0)
					{
						oSeldalioAddressList.ResultId = int.Parse(oXmlElement.Attributes["id"].Value);
						oSeldalioAddressList.ResultName = oXmlElement.Attributes["name"].Value;
						// Paging values come from "tp" (total pages) and "cp" (current page). Both
						// must be integers, and both are read before the failure check.
						oSeldalioAddressList.TotalPage = int.Parse(oXmlElement.Attributes["tp"].Value);
						oSeldalioAddressList.CurrentPage = int.Parse(oXmlElement.Attributes["cp"].Value);

						if (oSeldalioAddressList.ResultId != 0)//Addresslist Fail
						{
							break;
						}
					}	
					else if(oXmlElement.Name.CompareTo("AddressBook")==0)
					{												
						oSeldalioAddressList.Id = oXmlElement.Attributes["id"].Value;
						// Enum.Parse accepts a member name or a numeric string, and is
						// case-sensitive by default. An unknown value throws, and the whole
						// address list becomes null.
						oSeldalioAddressList.ListType = (ListTypes)Enum.Parse(typeof(ListTypes),oXmlElement.Attributes["type"].Value);

					    // "ver" is optional. If it is missing or empty, Version keeps its
					    // constructor value; otherwise it must be an unsigned 32-bit number.
					    if ((oXmlElement.Attributes["ver"] != null) && (oXmlElement.Attributes["ver"].Value != ""))
					    {
					        oSeldalioAddressList.Version = UInt32.Parse(oXmlElement.Attributes["ver"].Value);
					    }
					}
					else if(oXmlElement.Name.CompareTo("GP")==0)
					{
						// A GP element is stored as a NodeInfo in the same UserList as the users,
						// so that list mixes group nodes and users in document order. "i", "n" and
						// "p" are required.
						String sChildID = oXmlElement.Attributes["i"].Value;
						String sDisplayName = oXmlElement.Attributes["n"].Value;
						bool bEnable = false;

						// Only the exact, case-sensitive value "enable" marks the group enabled;
						// any other value leaves it disabled.
						if (oXmlElement.Attributes["p"].Value.CompareTo("enable") == 0)
						{
							bEnable = true;
						}

					    uint childVersion = 0;
					    // The group's "d" attribute is optional and parsed as an unsigned version
					    // number; it defaults to 0.
					    if (oXmlElement.Attributes["d"] != null)
					    {
					        childVersion = uint.Parse(oXmlElement.Attributes["d"].Value);
					    }

						NodeInfo oNodeInfo = new NodeInfo(sChildID, sDisplayName, true, bEnable,childVersion);
						
						oSeldalioAddressList.UserList.Add(oNodeInfo);
					}
					else if(oXmlElement.Name.CompareTo("US")==0)
					{
						String sID = oXmlElement.Attributes["i"].Value;
						String sXNodeName = oXmlElement.Attributes["n"].Value;
						// On a US element, "i", "n" and "g" are required. A missing one throws,
						// and the whole list is lost, not just this user.
						String sGroup = oXmlElement.Attributes["g"].Value;

						String sDisplayName = sXNodeName;
						String sFirstName = ""; 

						// When "fn" is present, the display name given to the constructor is "n"
						// followed directly by "fn", with no separator. For example, n="A" and
						// fn="B" give "AB".
						if (oXmlElement.Attributes["fn"] != null)
						{
							sFirstName = oXmlElement.Attributes["fn"].Value;
							sDisplayName = sXNodeName + sFirstName;
						}

					    uint userVersion = 0;
					    // "do" is optional and becomes the user's version number, defaulting to 0.
					    // It must parse as UInt32 when present.
					    if (oXmlElement.Attributes["do"] != null)
					    {
					        userVersion = UInt32.Parse(oXmlElement.Attributes["do"].Value);
					    }

						UserInfo oUserInfo = new UserInfo(sID, sDisplayName, sGroup,userVersion);
						
						// LastName always comes from "n". FirstName is "fn" when present and an
						// empty string otherwise.
						oUserInfo.FirstName = sFirstName;
						oUserInfo.LastName = sXNodeName;

						if (oXmlElement.Attributes["fn"] != null)
						{
							oUserInfo.FirstName = oXmlElement.Attributes["fn"].Value;
						}
						if (oXmlElement.Attributes["t"] != null)
						{
							oUserInfo.Title = oXmlElement.Attributes["t"].Value;
						}
						if (oXmlElement.Attributes["d"] != null)
						{
							// A "d" attribute, when present, replaces the concatenated display
							// name built above.
							oUserInfo.DisplayName = oXmlElement.Attributes["d"].Value;
						}
						if (oXmlElement.Attributes["e"] != null)
						{
							oUserInfo.EmailAddress = oXmlElement.Attributes["e"].Value;
						}
						if (oXmlElement.Attributes["h"] != null)
						{
							oUserInfo.HomePhoneNumber = oXmlElement.Attributes["h"].Value;
						}
						if (oXmlElement.Attributes["o"] != null)
						{
							oUserInfo.OfficePhoneNumber = oXmlElement.Attributes["o"].Value;
						}
						if (oXmlElement.Attributes["m"] != null)
						{
							oUserInfo.MobilePhoneNumber = oXmlElement.Attributes["m"].Value;
						}

                        // This message carries no presence state, so every user loaded here starts
                        // as Offline.
                        oUserInfo.Status = UserStatus.Offline;

                        // InfoOpen is true only when "of" is exactly "true" (case-sensitive). A
                        // missing attribute or any other value gives false.
                        if (oXmlElement.Attributes["of"] != null)
                        {
                            if (oXmlElement.Attributes["of"].Value.CompareTo("true") == 0)
                            {
                                oUserInfo.InfoOpen = true;
                            }
                            else
                            {
                                oUserInfo.InfoOpen = false;
                            }
                        }
                        else
                        {
                            oUserInfo.InfoOpen = false;
                        }

						XmlNode oXmlElementUSCH = null;

						// Only AD children are read. Each adds one address whose status starts as
						// Call_Unknown; other child element names are ignored.
						for (int j=0; j<oXmlElement.ChildNodes.Count; j++)
						{
							oXmlElementUSCH = (XmlNode) oXmlElement.ChildNodes[j];

							if(oXmlElementUSCH.Name.CompareTo("AD")==0)
							{
								String sAddress = oXmlElementUSCH.Attributes["v"].Value;
                                AddressInfo oAddressInfo = new AddressInfo(sAddress, UserStatus.Call_Unknown);

                                oUserInfo.AddressList.Add(oAddressInfo);
							}
						}

						oSeldalioAddressList.UserList.Add(oUserInfo);
					}
				}
				return oSeldalioAddressList;
			}
			catch(Exception exp)
			{
                Logger.Debug("UI", exp.StackTrace.ToString());
				Logger.Debug("UI","====Xml Source====\r\n" + oXmlNode.OuterXml);
				return null;
			}			
		}

		//-----------------------------------------------------------------------------
		// Summary		: AddressBookUpdateNotify 응답 XML 에 대한 파싱
		// Argument		: oXmlNode - XML 문서
		// Return value	: object - 파싱된 결과 값
		// Build		: 2008/09/03
		//-----------------------------------------------------------------------------	
		public static object AddressBookUpdateXmlParsing(XmlNode oXmlNode)
		{
			try
			{
				string sType = oXmlNode.Attributes["name"].Value;

				// AddressBookUpdate is a notify without an "id", so the result is built from the
				// name alone. It has no Result element, so nothing stops the scan early.
				SELDALIOAddressBookUpdateNotify oSeldalioABNotify = new SELDALIOAddressBookUpdateNotify(sType);

				XmlNode oXmlElement = null;
				XmlNodeList classXNode = oXmlNode.ChildNodes;

				for (int i = 0; i < classXNode.Count; i++)
				{
					oXmlElement = (XmlNode) classXNode[i];

					if(oXmlElement.Name.CompareTo("AB")==0)
					{	
						String sID			= oXmlElement.Attributes["i"].Value;
						// "i" and "t" are required, and "t" must name a ListTypes member or an
						// unknown value throws.
						ListTypes eListType	= (ListTypes)Enum.Parse(typeof(ListTypes),oXmlElement.Attributes["t"].Value);
					    int version = 0;
					    // "v" must be present, since only its emptiness is checked. An empty value
					    // gives version 0; otherwise it must parse as a signed int, unlike the
					    // UInt32 "ver" read by the address list parser.
					    if (oXmlElement.Attributes["v"].Value != "")
					    {
					        version = Int32.Parse(oXmlElement.Attributes["v"].Value);
					    }

						AddressListVersion oVersion = new AddressListVersion(sID,eListType,version);
						
						// One version entry is added for each AB element, in document order, with
						// no merging of repeated ids.
						oSeldalioABNotify.AddressVersionList.Add(oVersion);
					}
				}
								
				return oSeldalioABNotify;
			}
			catch(Exception exp)
			{
                Logger.Error("UI", exp.StackTrace.ToString());
				Logger.Error("UI","====Xml Source====\r\n" + oXmlNode.OuterXml);
				return null;
			}			
		}

		//-----------------------------------------------------------------------------
		// Summary		: AddressListVersion 응답 XML 에 대한 파싱
		// Argument		: oXmlNode - XML 문서
		// Return value	: object - 파싱된 결과 값
		// Build		: 2008/09/03
		//-----------------------------------------------------------------------------	
		public static object AddressListVersionXmlParsing(XmlNode oXmlNode)
		{
			try
			{
				string sType = oXmlNode.Attributes["name"].Value;
				UInt32 nTransID = UInt32.Parse(oXmlNode.Attributes["id"].Value);
				SELDALIOAddressListVersion oSeldalioAddressListVersion = new SELDALIOAddressListVersion(sType,nTransID);

				XmlNode oXmlElement = null;
				XmlNodeList classXNode = oXmlNode.ChildNodes;

				for (int i = 0; i < classXNode.Count; i++)
				{
					oXmlElement = (XmlNode) classXNode[i];

					if(oXmlElement.Name.CompareTo("Result")==0)
					{
						oSeldalioAddressListVersion.ResultId = int.Parse(oXmlElement.Attributes["id"].Value);
						oSeldalioAddressListVersion.ResultName = oXmlElement.Attributes["name"].Value;

						// A nonzero result stops the scan, so AB entries after a failed Result are
						// not collected.
						if (oSeldalioAddressListVersion.ResultId != 0)//Addresslist Fail
						{
							break;			
						}
					}	
					else if(oXmlElement.Name.CompareTo("AB")==0)
					{
						String sID			= oXmlElement.Attributes["i"].Value;
						// Same AB layout as the update notify: "i" is the id, "t" is the ListTypes
						// name or number, and "v" is the version, where an empty value becomes 0.
						ListTypes eListType	= (ListTypes)Enum.Parse(typeof(ListTypes),oXmlElement.Attributes["t"].Value);
					    int version = 0;
					    if (oXmlElement.Attributes["v"].Value != "")
					    {
					        version = int.Parse(oXmlElement.Attributes["v"].Value);
					    }

						AddressListVersion oVersion = new AddressListVersion(sID,eListType,version);					
						oSeldalioAddressListVersion.AddressVersionList.Add(oVersion);
					}
				}
				return oSeldalioAddressListVersion;
			}
			catch(Exception exp)
			{
                Logger.Error("UI", exp.StackTrace.ToString());
				Logger.Error("UI","====Xml Source====\r\n" + oXmlNode.OuterXml);
				return null;
			}			
		}

		//-----------------------------------------------------------------------------
		// Summary		: UserSearch 응답 XML 에 대한 파싱
		// Argument		: oXmlNode - XML 문서
		// Return value	: object - 파싱된 결과 값
		// Build		: 2008/09/03
		//-----------------------------------------------------------------------------	
		public static object UserSearchXmlParsing(XmlNode oXmlNode)
		{
			try
			{
				string sType = oXmlNode.Attributes["name"].Value;
				UInt32 nTransID = UInt32.Parse(oXmlNode.Attributes["id"].Value);
				SELDALIOAddressList oSeldalioAddressList = new SELDALIOAddressList(sType,nTransID);

				XmlNode oXmlElement = null;
				XmlNodeList classXNode = oXmlNode.ChildNodes;

				for (int i = 0; i < classXNode.Count; i++)
				{
					oXmlElement = (XmlNode) classXNode[i];

					if(oXmlElement.Name.CompareTo("Result")==0)
					{
						oSeldalioAddressList.ResultId = int.Parse(oXmlElement.Attributes["id"].Value);
						oSeldalioAddressList.ResultName = oXmlElement.Attributes["name"].Value;
						// Like the address list, the result carries "tp" and "cp" paging values,
						// and both must be integers.
						oSeldalioAddressList.TotalPage = int.Parse(oXmlElement.Attributes["tp"].Value);
						oSeldalioAddressList.CurrentPage = int.Parse(oXmlElement.Attributes["cp"].Value);

						if (oSeldalioAddressList.ResultId != 0)//UserSearch Fail
						{
							break;
						}
					}
					else if(oXmlElement.Name.CompareTo("US")==0)
					{
						String sID			= oXmlElement.Attributes["i"].Value;
						String sDisplayName	= oXmlElement.Attributes["n"].Value;
						// A search hit gets "n" as its constructor display name, without the "fn"
						// concatenation the address list performs.
						String sGroup		= oXmlElement.Attributes["g"].Value;

					    uint userVersion = 0;
					    if (oXmlElement.Attributes["do"] != null)
					    {
					        userVersion = UInt32.Parse(oXmlElement.Attributes["do"].Value);
					    }

						UserInfo oUserInfo = new UserInfo(sID, sDisplayName, sGroup,userVersion);
						
						// Unlike the address list, "d", "e", "h", "o", "m", "s" and "of" are all
						// required here. Any one missing throws, and the whole search result
						// becomes null.
						oUserInfo.DisplayName		= oXmlElement.Attributes["d"].Value;
						oUserInfo.EmailAddress		= oXmlElement.Attributes["e"].Value;
						oUserInfo.HomePhoneNumber	= oXmlElement.Attributes["h"].Value;
						oUserInfo.OfficePhoneNumber	= oXmlElement.Attributes["o"].Value;
						oUserInfo.MobilePhoneNumber	= oXmlElement.Attributes["m"].Value;	
						// "s" is parsed as an int and cast straight to UserStatus. The cast does
						// not check that the value is a defined member.
						oUserInfo.Status			= (UserStatus)int.Parse(oXmlElement.Attributes["s"].Value);
                        // InfoOpen is true only for the exact value "true".
                        if (oXmlElement.Attributes["of"].Value.CompareTo("true") == 0)
                        {
                            oUserInfo.InfoOpen = true;
                        }
                        else
                        {
                            oUserInfo.InfoOpen = false;
                        }

						XmlNode oXmlElementUSCH = null;

						// Each AD child adds an address with status Call_Unknown, the same as in
						// the address list.
						for (int j=0; j<oXmlElement.ChildNodes.Count; j++)
						{
							oXmlElementUSCH = (XmlNode) oXmlElement.ChildNodes[j];

							if(oXmlElementUSCH.Name.CompareTo("AD")==0)
							{
								String sAddress		= oXmlElementUSCH.Attributes["v"].Value;
                                AddressInfo oAddressInfo = new AddressInfo(sAddress, UserStatus.Call_Unknown);

                                oUserInfo.AddressList.Add(oAddressInfo);
							}
						}

						oSeldalioAddressList.UserList.Add(oUserInfo);
					}
				}
				return oSeldalioAddressList;
			}
			catch(Exception exp)
			{
                Logger.Error("UI", exp.StackTrace.ToString());
				Logger.Error("UI","====Xml Source====\r\n" + oXmlNode.OuterXml);
				return null;
			}			
		}

		//-----------------------------------------------------------------------------
		// Summary		: PresenceInfo 응답 XML 에 대한 파싱
		// Argument		: oXmlNode - XML 문서
		// Return value	: object - 파싱된 결과 값
		// Build		: 2008/09/03
		//-----------------------------------------------------------------------------	
		public static object PresenceInfoXmlParsing(XmlNode oXmlNode)
		{
			try
			{
				string sType = oXmlNode.Attributes["name"].Value;
				UInt32 nTransID = UInt32.Parse(oXmlNode.Attributes["id"].Value);
				SELDALIOPresenceInfo oSeldalioPresenceInfo = new SELDALIOPresenceInfo(sType,nTransID);

				XmlNode oXmlElement = null;
				XmlNodeList classXNode = oXmlNode.ChildNodes;

				for (int i = 0; i < classXNode.Count; i++)
				{
					oXmlElement = (XmlNode) classXNode[i];

					if(oXmlElement.Name.CompareTo("Result")==0)
					{
						oSeldalioPresenceInfo.ResultId = int.Parse(oXmlElement.Attributes["id"].Value);
						oSeldalioPresenceInfo.ResultName = oXmlElement.Attributes["name"].Value;

						if (oSeldalioPresenceInfo.ResultId != 0)//PresenceInfo Fail
						{
							break;
						}
					}					
					else if(oXmlElement.Name.CompareTo("US")==0)
					{
						String sID		= oXmlElement.Attributes["i"].Value;
						String sGroup	= oXmlElement.Attributes["g"].Value;
						// The display name is first given as empty and then set from the required
						// "d" attribute.
						UserInfo oUserInfo = new UserInfo(sID, "", sGroup);

						oUserInfo.DisplayName	= oXmlElement.Attributes["d"].Value;
						// Here "s" is parsed as a short before the cast, so values outside the
						// Int16 range throw and the whole result becomes null.
						oUserInfo.Status		= (UserStatus)short.Parse(oXmlElement.Attributes["s"].Value);
						// Each US element replaces PresenceInfo, so only the last user in the
						// reply is kept.
						oSeldalioPresenceInfo.PresenceInfo = oUserInfo;
					}
					else if(oXmlElement.Name.CompareTo("AD")==0)
					{
						String sAddress = oXmlElement.Attributes["v"].Value;
						AddressInfo oAddressInfo = new AddressInfo(sAddress,UserStatus.Call_Unknown);						
						oAddressInfo.Status = (UserStatus)short.Parse(oXmlElement.Attributes["s"].Value);

						// In this reply AD elements are siblings of US, not children. Each one is
						// appended to the user set by the most recent US element, so a US element
						// must come before its addresses.
						oSeldalioPresenceInfo.PresenceInfo.AddressList.Add(oAddressInfo);
					}
				}
				return oSeldalioPresenceInfo;
			}
			catch(Exception exp)
			{
                Logger.Debug("UI", exp.StackTrace.ToString());
				Logger.Debug("UI","====Xml Source====\r\n" + oXmlNode.OuterXml);
				return null;
			}			
		}

		//-----------------------------------------------------------------------------
		// Summary		: PresenceNotify 응답 XML 에 대한 파싱
		// Argument		: oXmlNode - XML 문서
		// Return value	: object - 파싱된 결과 값
		// Build		: 2008/09/03
		//-----------------------------------------------------------------------------	
		public static object PresenceNotifyXmlParsing(XmlNode oXmlNode)
		{
			try
			{
				string sType = oXmlNode.Attributes["name"].Value;
				SELDALIOPresenceNotify oSELDALIOPresenceNotify = new SELDALIOPresenceNotify(sType);
				
				XmlNode oXmlElement = null;
				XmlNodeList classXNode = oXmlNode.ChildNodes;

				for (int i = 0; i < classXNode.Count; i++)
				{
					oXmlElement = (XmlNode) classXNode[i];
					
					// A presence notify carries no Result element, so every US child is read. Each
					// one replaces PresenceInfo, and the last one wins.
					if(oXmlElement.Name.CompareTo("US")==0)
					{
						String sID			= oXmlElement.Attributes["i"].Value;
						String sGroup		= oXmlElement.Attributes["g"].Value;
						UserInfo oUserInfo	= new UserInfo(sID, "", sGroup);
						oUserInfo.DisplayName		= oXmlElement.Attributes["d"].Value;
						// Status comes from "s", parsed as an int and cast to UserStatus.
						oUserInfo.Status			= (UserStatus)int.Parse(oXmlElement.Attributes["s"].Value);

						XmlNode oXmlElementADRS = null;

						// Addresses here are nested under the user. Each starts as Call_Unknown,
						// because this message gives no per-address status.
						for (int j=0; j<oXmlElement.ChildNodes.Count; j++)
						{
							oXmlElementADRS = (XmlNode) oXmlElement.ChildNodes[j];

							if(oXmlElementADRS.Name.CompareTo("AD")==0)
							{
								String sAddress			= oXmlElementADRS.Attributes["v"].Value;
                                AddressInfo oAddressInfo = new AddressInfo(sAddress, UserStatus.Call_Unknown);

                                oUserInfo.AddressList.Add(oAddressInfo);
							}
						}

						oSELDALIOPresenceNotify.PresenceInfo = oUserInfo;
					}
				}
				return oSELDALIOPresenceNotify;
			}
			catch(Exception exp)
			{
                Logger.Debug("UI", exp.StackTrace.ToString());
				Logger.Debug("UI","====Xml Source====\r\n" + oXmlNode.OuterXml);
				return null;
			}			
		}

		//-----------------------------------------------------------------------------
		// Summary		: AddressPresenceNotify 응답 XML 에 대한 파싱
		// Argument		: oXmlNode - XML 문서
		// Return value	: object - 파싱된 결과 값
		// Build		: 2008/09/03
		//-----------------------------------------------------------------------------	
		public static object AddressPresenceNotifyXmlParsing(XmlNode oXmlNode)
		{
			try
			{
				string sType = oXmlNode.Attributes["name"].Value;
				SELDALIOAddressPresenceNotify oSeldalioAddressPresenceNotify = new SELDALIOAddressPresenceNotify(sType);
				
				XmlNode oXmlElement = null;
				XmlNodeList classXNode = oXmlNode.ChildNodes;

				for (int i = 0; i < classXNode.Count; i++)
				{
					oXmlElement = (XmlNode) classXNode[i];
					
					// Each AD element builds a new AddressInfo that replaces PresenceInfo, so only
					// the last address in the notify is kept.
					if(oXmlElement.Name.CompareTo("AD")==0)
					{
						String sAddress		= oXmlElement.Attributes["v"].Value;						
						UserStatus nStatus	= (UserStatus)int.Parse(oXmlElement.Attributes["s"].Value);

                        AddressInfo oAddressInfo = new AddressInfo(sAddress, nStatus);

						oSeldalioAddressPresenceNotify.PresenceInfo = oAddressInfo;

                        // Optional OP children add call details. Each OP element carries a numeric
                        // parameter id "i" and a value "v". Ids that none of the branches below
                        // test for are ignored.
                        if (oXmlElement.ChildNodes.Count > 0)
                        {
                            XmlNode oXmlElementADRS = null;
                            XmlNodeList classADRSNode = oXmlElement.ChildNodes;

                            for (int k = 0; k < classADRSNode.Count; k++)
                            {
                                oXmlElementADRS = (XmlNode)classADRSNode[k];

                                if (oXmlElementADRS.Name.CompareTo("OP") == 0)
                                {
                                    // "i" must parse as an int, and both "i" and "v" must be
                                    // present, or the whole notify becomes null.
                                    int nParaId = int.Parse(oXmlElementADRS.Attributes["i"].Value);
                                    string sParaValue = oXmlElementADRS.Attributes["v"].Value;

                                    if (nParaId == 1000)
                                    {
                                        // Parameter 1000: only the exact value "IN" gives
                                        // CallType.Internal; any other value gives External.
                                        if (sParaValue == "IN")
                                        {
                                            oAddressInfo.CallType = CallType.Internal;
                                        }
                                        else
                                        {
                                            oAddressInfo.CallType = CallType.External;
                                        }
                                    }
                                    else if (nParaId == 1010)
                                    {
                                        // Parameters 1010, 1011 and 1012 are copied unchanged as
                                        // the peer's address, first name and last name.
                                        oAddressInfo.PeerAddress = sParaValue;
                                    }
                                    else if (nParaId == 1011)
                                    {
                                        oAddressInfo.PeerFirstName = sParaValue;
                                    }
                                    else if (nParaId == 1012)
                                    {
                                        oAddressInfo.PeerLastName = sParaValue;
                                    }
                                    else if (nParaId == 1020)
                                    {
                                        // Parameter 1020: only the exact value "P" gives
                                        // PhoneType.Internal; any other value gives External.
                                        if (sParaValue == "P")
                                        {
                                            oAddressInfo.PhoneType = PhoneType.Internal;
                                        }
                                        else
                                        {
                                            oAddressInfo.PhoneType = PhoneType.External;
                                        }
                                    }
                                }
                            }
                        }
					}
				}
				return oSeldalioAddressPresenceNotify;
			}
			catch(Exception exp)
			{
                Logger.Error("UI", exp.StackTrace.ToString());
				Logger.Error("UI","====Xml Source====\r\n" + oXmlNode.OuterXml);
				return null;
			}			
		}

		//-----------------------------------------------------------------------------
		// Summary		: PresenceAllUser 응답 XML 에 대한 파싱
		// Argument		: oXmlNode - XML 문서
		// Return value	: object - 파싱된 결과 값
		// Build		: 2008/09/03
		//-----------------------------------------------------------------------------	
		public static object PresenceAllUserXmlParsing(XmlNode oXmlNode)
		{
			try
			{
				string sType = oXmlNode.Attributes["name"].Value;
				UInt32 nTransID = UInt32.Parse(oXmlNode.Attributes["id"].Value);
				SELDALIOPresenceAll oSELDALIOPresenceAll = new SELDALIOPresenceAll(sType,nTransID);

				XmlNode oXmlElement = null;
				XmlNodeList classXNode = oXmlNode.ChildNodes;

				for (int i = 0; i < classXNode.Count; i++)
				{
					oXmlElement = (XmlNode) classXNode[i];

					if(oXmlElement.Name.CompareTo("Result")==0)
					{
						oSELDALIOPresenceAll.ResultId = int.Parse(oXmlElement.Attributes["id"].Value);
						oSELDALIOPresenceAll.ResultName = oXmlElement.Attributes["name"].Value;
						// Paging values are read before the failure check, so "tp" and "cp" must
						// be present even on a failed reply.
						oSELDALIOPresenceAll.TotalPage = int.Parse(oXmlElement.Attributes["tp"].Value);
						oSELDALIOPresenceAll.CurrentPage = int.Parse(oXmlElement.Attributes["cp"].Value);

						if (oSELDALIOPresenceAll.ResultId != 0)//PresenceAll Fail
						{
						  break;			
						}
					}					
					else if(oXmlElement.Name.CompareTo("US")==0)
					{
						String sID		= oXmlElement.Attributes["i"].Value;
						String sGroup	= oXmlElement.Attributes["g"].Value;
						// Each US element becomes a UserInfo in PresenceList, in document order.
						// "i", "g", "d" and "s" are all required.
						UserInfo oUserInfo	= new UserInfo(sID, "", sGroup);

						oUserInfo.DisplayName	= oXmlElement.Attributes["d"].Value;
						// "s" is parsed as an int, not a short as in PresenceInfoXmlParsing, and
						// cast to UserStatus without a range check.
						oUserInfo.Status		= (UserStatus)int.Parse(oXmlElement.Attributes["s"].Value);

						oSELDALIOPresenceAll.PresenceList.Add(oUserInfo);
					}
				}
				return oSELDALIOPresenceAll;
			}
			catch(Exception exp)
			{
                Logger.Debug("UI", exp.StackTrace.ToString());
				Logger.Debug("UI","====Xml Source====\r\n" + oXmlNode.OuterXml);
				return null;
			}			
		}

		//-----------------------------------------------------------------------------
		// Summary		: PresenceAllAddress 응답 XML 에 대한 파싱
		// Argument		: oXmlNode - XML 문서
		// Return value	: object - 파싱된 결과 값
		// Build		: 2008/09/03
		//-----------------------------------------------------------------------------	
		public static object PresenceAllAddressXmlParsing(XmlNode oXmlNode)
		{
			try
			{
				string sType = oXmlNode.Attributes["name"].Value;
				UInt32 nTransID = UInt32.Parse(oXmlNode.Attributes["id"].Value);
				// This reply shares the SELDALIOPresenceAll type with the all-user reply. Here the
				// list holds AddressInfo items, and there it holds UserInfo items.
				SELDALIOPresenceAll oSELDALIOPresenceAll = new SELDALIOPresenceAll(sType,nTransID);

				XmlNode oXmlElement = null;
				XmlNodeList classXNode = oXmlNode.ChildNodes;

				for (int i = 0; i < classXNode.Count; i++)
				{
					oXmlElement = (XmlNode) classXNode[i];

					if(oXmlElement.Name.CompareTo("Result")==0)
					{
						oSELDALIOPresenceAll.ResultId = int.Parse(oXmlElement.Attributes["id"].Value);
						oSELDALIOPresenceAll.ResultName = oXmlElement.Attributes["name"].Value;
						oSELDALIOPresenceAll.TotalPage = int.Parse(oXmlElement.Attributes["tp"].Value);
						oSELDALIOPresenceAll.CurrentPage = int.Parse(oXmlElement.Attributes["cp"].Value);

						if (oSELDALIOPresenceAll.ResultId != 0)//PresenceAll Fail
						{
							break;
						}
					}					
					else if(oXmlElement.Name.CompareTo("AD")==0)
					{
						// Each AD element becomes an AddressInfo with its status taken from "s",
						// so consumers of this reply must expect AddressInfo items in
						// PresenceList.
						String sAddress		= oXmlElement.Attributes["v"].Value;						
						UserStatus nStatus	= (UserStatus)int.Parse(oXmlElement.Attributes["s"].Value);

						AddressInfo oAddressInfo = new AddressInfo(sAddress,nStatus);

						oSELDALIOPresenceAll.PresenceList.Add(oAddressInfo);
					}
				}
				return oSELDALIOPresenceAll;
			}
			catch(Exception exp)
			{
                Logger.Error("UI", exp.StackTrace.ToString());
				Logger.Error("UI","====Xml Source====\r\n" + oXmlNode.OuterXml);
				return null;
			}			
		}

		//-----------------------------------------------------------------------------
		// Summary		: ProfileInfo 응답 XML 에 대한 파싱
		// Argument		: oXmlNode - XML 문서
		// Return value	: object - 파싱된 결과 값
		// Build		: 2008/09/03
		//-----------------------------------------------------------------------------	
		public static object ProfileInfoXmlParsing(XmlNode oXmlNode)
		{
			try
			{
				string sType = oXmlNode.Attributes["name"].Value;
				UInt32 nTransID = UInt32.Parse(oXmlNode.Attributes["id"].Value);
				SELDALIOProfileInfo oSeldalioProfileInfo = new SELDALIOProfileInfo(sType,nTransID);

				XmlNode oXmlElement = null;
				XmlNodeList classXNode = oXmlNode.ChildNodes;

				for (int i = 0; i < classXNode.Count; i++)
				{
					oXmlElement = (XmlNode)classXNode[i];

					if(oXmlElement.Name.CompareTo("Result")==0)
					{
						oSeldalioProfileInfo.ResultId = int.Parse(oXmlElement.Attributes["id"].Value);
						oSeldalioProfileInfo.ResultName = oXmlElement.Attributes["name"].Value;

						if (oSeldalioProfileInfo.ResultId != 0)//ProfileInfo Fail
						{
							break;
						}
					}
					else if(oXmlElement.Name.CompareTo("US")==0)
					{
						// The profile's id is taken from "n", not "i", and "g" is the group. Both
						// are required.
						String sID		= oXmlElement.Attributes["n"].Value;
						String sGroup	= oXmlElement.Attributes["g"].Value;
						UserProfile oUserProfile = new UserProfile(sID, sGroup);
						
						// "e", "h" and "m" are required; a missing one throws, and the whole
						// profile result becomes null. The attributes that follow are optional.
						oUserProfile.EmailAddress		= oXmlElement.Attributes["e"].Value;
						oUserProfile.HomePhoneNumber	= oXmlElement.Attributes["h"].Value;
						oUserProfile.MobilePhoneNumber	= oXmlElement.Attributes["m"].Value;
						if (oXmlElement.Attributes["b"] != null)
						{
							oUserProfile.BirthDay		= oXmlElement.Attributes["b"].Value;
						}
						if (oXmlElement.Attributes["j"] != null)
						{
							oUserProfile.Job			= oXmlElement.Attributes["j"].Value;
						}
						if (oXmlElement.Attributes["p"] != null)
						{
							oUserProfile.Post			= oXmlElement.Attributes["p"].Value;
						}
						if (oXmlElement.Attributes["in"] != null)
						{
							oUserProfile.Introduce		= oXmlElement.Attributes["in"].Value;
						}
						if (oXmlElement.Attributes["r"] != null)
						{
							oUserProfile.Religion		= oXmlElement.Attributes["r"].Value;
						}
						// IsOpen is set only when "of" is present: true for the exact value
						// "true", false otherwise. When "of" is missing, IsOpen keeps its
						// constructor value.
						if (oXmlElement.Attributes["of"] != null)
						{
							if (oXmlElement.Attributes["of"].Value == "true")
							{
								oUserProfile.IsOpen = true;
							}
							else
							{
								oUserProfile.IsOpen = false;
							}
						}

						// Each US element replaces UserProfile, so the last profile in the reply
						// is the one returned.
						oSeldalioProfileInfo.UserProfile = oUserProfile;
					}
				}
				return oSeldalioProfileInfo;
			}
			catch(Exception exp)
			{
                Logger.Debug("UI", exp.StackTrace.ToString());
				Logger.Debug("UI","====Xml Source====\r\n" + oXmlNode.OuterXml);
				return null;
			}			
		}

		//-----------------------------------------------------------------------------
		// Summary		: UserAdd 응답 XML 에 대한 파싱
		// Argument		: oXmlNode - XML 문서
		// Return value	: object - 파싱된 결과 값
		// Build		: 2008/09/03
		//-----------------------------------------------------------------------------	
		public static object UserAddXmlParsing(XmlNode oXmlNode)
		{
			try
			{
				string sType = oXmlNode.Attributes["name"].Value;
				UInt32 nTransID = UInt32.Parse(oXmlNode.Attributes["id"].Value);
				SELDALIOUserAdd oSeldalioUserAdd = new SELDALIOUserAdd(sType,nTransID);

				XmlNode oXmlElement = null;
				XmlNodeList classXNode = oXmlNode.ChildNodes;

				for (int i = 0; i < classXNode.Count; i++)
				{
					oXmlElement = (XmlNode) classXNode[i];

					// There is no early stop on a failed Result here, so a TargetUser element is
					// read whatever the result id is.
					if(oXmlElement.Name.CompareTo("Result")==0)
					{
						oSeldalioUserAdd.ResultId = int.Parse(oXmlElement.Attributes["id"].Value);
						oSeldalioUserAdd.ResultName = oXmlElement.Attributes["name"].Value;
					}
					else if(oXmlElement.Name.CompareTo("TargetUser")==0)
					{
						// The added user's id comes from the TargetUser "id" attribute, kept as a
						// string. If several TargetUser elements appear, the last one wins.
						oSeldalioUserAdd.AddUserId = oXmlElement.Attributes["id"].Value;
					}
				}
				return oSeldalioUserAdd;
			}
			catch(Exception exp)
			{
                Logger.Debug("UI", exp.StackTrace.ToString());
				Logger.Debug("UI","====Xml Source====\r\n" + oXmlNode.OuterXml);
				return null;
			}			
		}
		
		#endregion Parsing
	}
}
