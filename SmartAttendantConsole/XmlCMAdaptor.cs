/*
 * Turns one server XML message into typed event objects and queues each on
 * SELDALIO.SessionCMEventManager. XmlParsing walks the children of the root element and sorts each
 * by element name into a response, a notify or a prompt. It then picks a sub-parser by the child's
 * name attribute, and that sub-parser reads the child elements it knows into a SELDALIO object
 * returned as object. Sub-parsers catch their own errors, log the node and return null;
 * ShortMessageReadXmlParsing returns its partial object instead. A failing entry therefore still
 * queues an event, with null data. The static m_nTerget is shared state: the dispatcher clears it
 * before each notify or prompt, sub-parsers that meet a Device child store the terminal id there,
 * and the dispatcher passes it on once the sub-parser returns.
 */
using System;
using System.Text;
using System.Xml;

namespace SmartAttendantConsole
{
	/// <summary>
	/// Converts server XML into typed SELDALIO event objects and queues each one on
	/// SELDALIO.SessionCMEventManager. Every member is static, so the instance constructor adds
	/// nothing.
	/// </summary>
	public class XmlCMAdaptor
	{
		/// <summary>
		/// Terminal id passed to addSessionEvent as the fourth argument for notify and prompt
		/// events. XmlParsing sets it to 0 before calling the sub-parser, and any sub-parser that
		/// reads a Device id writes it here, so a notify without a Device child is queued with 0.
		/// Because the field is static, its value carries over between calls until the next reset.
		/// Response events always pass 0 and never read it.
		/// </summary>
		static int m_nTerget = 0;
		public XmlCMAdaptor()
		{
		}
		#region Common
		/// <summary>
		/// Parses a complete XML message and queues one event per child of the root element, in
		/// document order. The root's own name is not checked, and a root with no children queues
		/// nothing. Each child is classified by comparing its element name with the response type
		/// and then the notify type; any other name is handled as a prompt. The child's name
		/// attribute then selects the SELDALIO.Cmds value and the sub-parser that builds the event
		/// data.
		/// </summary>
		public static void XmlParsing( string sXml )
		{
			try
			{
				XmlDocument xmlDoc = new XmlDocument();
				// With no resolver, LoadXml does not fetch external DTDs or entities named in the
				// document, so the result depends only on the string passed in.
				xmlDoc.XmlResolver = null;
				// Malformed XML throws XmlException here. It reaches the catch at the end, is
				// logged and rethrown, and nothing has been queued yet.
				xmlDoc.LoadXml( sXml );

				XmlNode xmlNode = null;
				// Only direct children of the root are visited, and each one becomes one event.
				// Whitespace between them is not a node, because XmlDocument drops insignificant
				// whitespace by default.
				XmlNodeList xmlList = xmlDoc.DocumentElement.ChildNodes;

				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					string sXmlName = xmlNode.Name;
					
					// These are reset for every child, so data and id never carry over from the
					// previous message. nID is set only on the response branch, so notify and
					// prompt events are always queued with id 0.
					object oData = null;
					string sName = string.Empty;
					uint nID = 0;

					// new SELDALIO.Cmds() is the enum's zero value. If no name below matches, this
					// value is queued unchanged along with null data.
					SELDALIO.Cmds cmdSmitsType = new SELDALIO.Cmds();
					// Response branch. The name and id attributes are read here, outside any
					// sub-parser's try block. A missing attribute, or an id that is negative,
					// non-numeric or too large for uint, therefore throws out of XmlParsing
					// instead of producing a null event. Children handled before it stay queued.
					if( sXmlName.CompareTo( MsgConstant.SELDALIO_CMD_TYPE_TEXT_RESPONSE ) == 0 )
					{
						sName = xmlNode.Attributes["name"].Value;
						nID = uint.Parse( xmlNode.Attributes["id"].Value );

						// Each name maps to one command and one sub-parser. Replies that only
						// report an outcome share ResultXmlParsing, while list and settings
						// replies have parsers of their own.
						if( sName.CompareTo( MsgConstant.SELDALIO_MSG_LOGIN ) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_Login;
							// LoginXmlParsing can stop early on a failing Result, so the login
							// object may carry only the fields that came before that Result.
							oData = LoginXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_SOFTKEY_SET ) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_SoftKeySet;
							oData = SoftKeySetXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_SOFTKEY_DESCRIPTION ) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_SoftKeyDescription;
							oData = SoftKeyDescriptionXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_LOGOUT ) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_Logout;
							// Logout needs only the outcome, so the generic result shape is used.
							oData = ResultXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_CONFERENCE_LIST_INFO ) == 0)
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_ConferenceListInfo;
							oData = ConferenceListInfoXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_PARK_GROUP_LIST) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_ParkGroupList;
							oData = ParkGroupListXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_PARTICIPANT_LIST) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_ParticipantList;
							oData = ParticipantListXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_GROUP_PARK) == 0 )
						{
							cmdSmitsType =  SELDALIO.Cmds.SELDALIO_GroupPark;
							oData = ResultXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_DIAL ) == 0 )
						{
							cmdSmitsType =  SELDALIO.Cmds.SELDALIO_Dial;
							oData = ResultXmlParsing( xmlNode );
						}
						else if( sName.CompareTo(MsgConstant.SELDALIO_MSG_CONFERENCE_START) == 0 )
						{
							cmdSmitsType =  SELDALIO.Cmds.SELDALIO_ConferenceStart;
							oData = ResultXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_PARK_CALL_LIST ) == 0 )
						{
							cmdSmitsType =  SELDALIO.Cmds.SELDALIO_ParkCallList;
							oData = ParkCallListXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_GROUP_PARK_CALL_PICKUP ) == 0 )
						{
							cmdSmitsType =  SELDALIO.Cmds.SELDALIO_GroupParkCallPickup;
							oData = ResultXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_REMOVE_PARTICIPANT ) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_RemoveParticipant;
							oData = ResultXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_SET_CHAIR) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_SetChair;
							oData = ResultXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_ASSIGN_FLOOR) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_AssignFloor;
							oData = ResultXmlParsing( xmlNode );
						}
						else if( sName.CompareTo(MsgConstant.SELDALIO_MSG_CHANGE_CONFERENCE_LAYOUT) == 0)
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_ChangeConferenceLayout;
							oData = ResultXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_CHANGE_PARTY_MUTE) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_ChangePartyMute;
							oData = ResultXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_CHANGE_PARTY_POSITION) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_ChangePartyPosition;
							oData = ResultXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_CHANGE_PARTY_USERCLASS) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_ChangePartyUserClass;
							oData = ResultXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_MESSAGE_SUMMARY_INFO) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_MessageSummaryInfo;
							oData = MessageSummaryInfoXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_TOTAL_MESSAGE_LIST) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_TotalMessageList;
							oData = MessageListXmlParsing( xmlNode );
							// For the total message list, the whole incoming document, not just
							// this child, is written to the debug log after parsing.
							Logger.Debug("UI", "\n\n"+xmlDoc.OuterXml+"\n\n");
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_SHORT_MESSAGE_LIST ) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_ShortMessageList;
							// Short message and voicemail lists go through the same
							// MessageListXmlParsing as the total list. The element names of the
							// items inside decide each entry's message type.
							oData = MessageListXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_VOICEMAIL_LIST) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_VoiceMailList;
							oData = MessageListXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_SHORT_MESSAGE_ACTION) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_ShortMessageAction;
							oData = ResultXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_VOICEMAIL_ACTION) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_VoiceMailAction;
							oData = VoiceMailActionXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_SHORT_MESSAGE_READ) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_ShortMessageRead;
							oData = ShortMessageReadXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_SHORT_MESSAGE_SEND) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_ShortMessageSend;
							oData = ResultXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_RECENT_CALL_INFO ) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_RecentCallInfo;
							oData = RecentCallInfoXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_LOGIN_PASSWORD_SET ) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_LoginPasswordSet;
							oData = ResultXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_VOICEMAIL_PASSWORD_SET ) == 0)
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_VoiceMailPasswordSet;
							oData = ResultXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_FORWARD_INFO ) == 0)
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_ForwardInfo;
							oData = ForwardInfoXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_FORWARD_SET ) == 0)
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_ForwardSet;
							oData = ResultXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_CALL_WAITING ) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_CallWaiting;
							oData = CallWaitingXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_CALL_WAITING_SET) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_CallWaitingSet;
							oData = ResultXmlParsing( xmlNode );
						}

						// Responses pass 1 as the second argument, and the other two branches pass
						// 0. The target is always 0 here, even when ConferenceListInfoXmlParsing
						// has read a Device id into its result.
						SELDALIO.SessionCMEventManager.addSessionEvent( (int)cmdSmitsType, 1, nID, 0, oData);						
					}
					else if( sXmlName.CompareTo( MsgConstant.SELDALIO_CMD_TYPE_TEXT_NOTIFY ) == 0 )
					{
						// Cleared before the sub-parser runs, so a notify with no Device child is
						// not queued with the terminal of an earlier message. Notify names are
						// read without an id, and the event goes out with nID 0.
						m_nTerget = 0;
						sName = xmlNode.Attributes["name"].Value;
						if( sName.CompareTo( MsgConstant.SELDALIO_MSG_FORCELOGOUT ) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_ForceLogout;
							oData = ForceLogoutXmlParsing( xmlNode );
						}
						if( sName.CompareTo( MsgConstant.SELDALIO_MSG_CALL_INFO ) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_CallInfo;
							oData = CallInfoXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_CALL_STATE_INFO )== 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_CallStateInfo;
							oData = CallStateInfoXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_SELECT_SOFTKEYS) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_SelectSoftKeys;
							// SelectSoftKeyXmlParsing writes the Device id into m_nTerget, so this
							// notify reaches the event queue with that terminal as its target.
							oData = SelectSoftKeyXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_ACTION_DESCRIPT) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_ActionDescript;
							oData = ActionDescriptXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_DEVICE_STATUS_NOTIFY) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_DeviceStatusNotify;
							oData = DeviceStatusNotifyXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_FORWARD_CALL_NOTIFY) == 0)
						{
							// A forward-call notify is parsed with ActionDescriptXmlParsing, so it
							// yields an SELDALIOActionDescript rather than an SELDALIOForwardCallNotify.
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_ForwardCallNotify;
							oData = ActionDescriptXmlParsing( xmlNode );
						}
						else if( sName.CompareTo(MsgConstant.SELDALIO_MSG_NEW_SHORT_MESSAGE_NOTIFY) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_NewShortMessageNotify;
							oData = NewShortMessageNotifyXmlParsing( xmlNode );
						}
						else if( sName.CompareTo(MsgConstant.SELDALIO_MSG_NEW_VOICEMAIL_NOTIFY) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_NewVoiceMailNotify;
							oData = NewVoiceMailNotifyXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_DISPLAY_TEXT) == 0)
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_DisplayText;
							oData = DisplayTextXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_SOFTKEY_SET) == 0)
						{
							// The soft-key set name appears on both branches. As a response it
							// goes through SoftKeySetXmlParsing with its Result check; as a notify
							// it goes through SoftKeySetNotifyXmlParsing, which reads no Result
							// and no id.
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_SoftKeySet;
							oData = SoftKeySetNotifyXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_PROMPT_CANCEL_NOTIFY) == 0)
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_PromptCancelNotify;
							// The prompt-cancel parser takes the terminal from the device
							// attribute of its Info child, not from a Device element. It still
							// stores that id in m_nTerget.
							oData = PromptCancelXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_DISPLAY_INDICATOR) == 0)
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_DisplayIndicator;
							oData = DisplayIndicatorXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_CMSTATUSUPDATE_NOTIFY ) == 0 )
						{
							// Both call-manager notifies produce an SSCPCMPreference. The status
							// update reads each server's status, while the preference update marks
							// every listed server active.
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_CMStatusUpdate;
							oData = CMStatusUpdateXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_CMPREFERENCEUPDATE_NOTIFY ) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_CMPreferenceUpdate;
							oData = CMPreferenceUpdateXmlParsing( xmlNode );
						}
						else if( sName.CompareTo( MsgConstant.SELDALIO_MSG_CALL_INDICATION) == 0 )
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_Indication;
							// The call-indication parser reads no Device child, so this event is
							// queued with target 0.
							oData = CallIndicationListXmlParsing( xmlNode );
						}


						// Queued only after parsing, so m_nTerget holds the Device id the
						// sub-parser just stored, or 0. In the default unchecked context the uint
						// cast keeps the bit pattern, so an id of -1 arrives as 4294967295.
						SELDALIO.SessionCMEventManager.addSessionEvent( (int)cmdSmitsType, 0, nID, (uint)m_nTerget, oData);						
					}
					else // SELDALIO Prompt
					{
						// Every child that is neither a response nor a notify lands here and needs
						// a name attribute. Only the prompt name selects a parser; any other name
						// queues the zero command with null data.
						m_nTerget = 0;
						sName = xmlNode.Attributes["name"].Value;
						if( sName.CompareTo( MsgConstant.SELDALIO_MSG_PROMPT ) == 0)
						{
							cmdSmitsType = SELDALIO.Cmds.SELDALIO_Prompt;
							oData = PromptXmlParsing( xmlNode );
						}
						// Passes nID 0 even though PromptXmlParsing reads the prompt's id. That id
						// travels inside the SELDALIOPrompt data object instead.
						SELDALIO.SessionCMEventManager.addSessionEvent( (int)cmdSmitsType, 0, nID, (uint)m_nTerget, oData);
					} 
				}
			}
			catch( Exception ex )
			{
				// Logs the stack trace at Info level, then throws on. Events already queued for
				// earlier children stay queued.
				Logger.Info("UI", ex.StackTrace);
				throw ex;
			}
		}

		/// <summary>
		/// Parses a plain acknowledgement: the element's name and id, plus an optional Result child
		/// giving ResultId and ResultName. If there are several Result children, the last one wins.
		/// With no Result child, the result fields keep the values SELDALIOResult starts with. Any
		/// parse error is logged together with the source XML and returns null.
		/// </summary>
		public static object ResultXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sXmlName = oXmlNode.Attributes["name"].Value;
				// uint.Parse rejects negative or non-numeric ids and values above 4294967295. The
				// exception is caught below and the method returns null.
				uint nID = uint.Parse( oXmlNode.Attributes["id"].Value );


				SELDALIO.SELDALIOResult oResult = new SELDALIO.SELDALIOResult( sXmlName, nID );
				
				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					// Children with any other name are ignored. ResultId must be an integer, and
					// the name attribute must be present.
					if( xmlNode.Name.CompareTo( "Result" ) == 0 )
					{
						oResult.ResultId = int.Parse( xmlNode.Attributes["id"].Value );
						oResult.ResultName = xmlNode.Attributes["name"].Value;
					}
				}
				return oResult;
			}
			catch( Exception ex )
			{
				// The catch logs the stack trace and the node's full XML at Debug level. The
				// dispatcher then queues null as the event data.
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}

		/// <summary>
		/// Builds a SELDALIOLogin from the login reply, reading children in document order. A
		/// Result child sets ResultId and ResultName. For ids 0, 7 and 18 parsing goes on; any
		/// other id returns at once with only the fields read before it. KeepAlive, Device,
		/// Display, Upgrade, Authorization and Info fill the matching properties, and unknown
		/// children are ignored. Any exception returns null.
		/// </summary>
		public static object LoginXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sXmlName = oXmlNode.Attributes["name"].Value;
				uint nID = uint.Parse( oXmlNode.Attributes["id"].Value );

				SELDALIO.SELDALIOLogin oLogin = new SELDALIO.SELDALIOLogin( sXmlName, nID );
				
				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Result" ) == 0 )
					{
						oLogin.ResultId = int.Parse( xmlNode.Attributes["id"].Value );
						oLogin.ResultName = xmlNode.Attributes["name"].Value;
						// Example: a Result with id 7 placed first still lets the Device and
						// KeepAlive children after it be read. A Result with id 3 placed first
						// returns a login with an empty DeviceList and the initial keep-alive
						// interval.
						if( oLogin.ResultId == 0 || 
							oLogin.ResultId == 7 ||
							oLogin.ResultId == 18 )
							continue;

						return oLogin;

					}
					else if( xmlNode.Name.CompareTo( "KeepAlive" ) == 0 )
					{
						oLogin.KeepAliveInterval = int.Parse( xmlNode.Attributes["interval"].Value );
					}
					else if( xmlNode.Name.CompareTo( "Device" ) == 0 )
					{
						// Enum.Parse accepts either a member name or a number and is
						// case-sensitive. A number that matches no member still parses, but an
						// unknown name throws and the whole login returns null.
						SELDALIO.DeviceType type = (SELDALIO.DeviceType)Enum.Parse( typeof(SELDALIO.DeviceType), xmlNode.Attributes["type"].Value );
						string sName = xmlNode.Attributes["name"].Value;
						int id = int.Parse( xmlNode.Attributes["id"].Value );
						bool bIsOnLine = false;
						string ip = string.Empty;
						// ip is optional and stays empty when absent. status is required, and only
						// the exact value "on" marks the device online.
						if( xmlNode.Attributes["ip"] != null )
							ip = xmlNode.Attributes["ip"].Value;

						if( xmlNode.Attributes["status"].Value.CompareTo( "on" ) == 0 )
							bIsOnLine = true;

						Data.DeviceItem item = new Data.DeviceItem( type, sName, id, bIsOnLine, ip );
						// Every child of Device is taken as an address and must carry a value
						// attribute. The list keeps document order and keeps duplicates.
						for( int j = 0; j < xmlNode.ChildNodes.Count; j++ )
						{
							item.AddressList.Add( xmlNode.ChildNodes[j].Attributes["value"].Value );
						}
						oLogin.DeviceList.Add( item );
					}
					else if( xmlNode.Name.CompareTo("Display") == 0 )
					{
						oLogin.DisplayValue = xmlNode.Attributes["value"].Value;
					}
					else if( xmlNode.Name.CompareTo("Upgrade") == 0 )
					{
						// All four Upgrade attributes are required. If one is missing, the code
						// throws and the whole login result is discarded.
						oLogin.Version = xmlNode.Attributes["version"].Value;
						oLogin.ID = xmlNode.Attributes["id"].Value;
						oLogin.Passowrd = xmlNode.Attributes["password"].Value;
						oLogin.URL = xmlNode.Attributes["url"].Value;
				
					}
					else if( xmlNode.Name.CompareTo("Authorization") == 0 )
					{
						oLogin.AuthencationKey = xmlNode.Attributes["key"].Value;
						// The key stays a string, while algorism must parse as an integer.
						oLogin.AuthencationType = int.Parse( xmlNode.Attributes["algorism"].Value );
					}
					else if( xmlNode.Name.CompareTo("Info") == 0 )
					{
						// ct is optional. Without it, ServerTime keeps its initial value.
						if( xmlNode.Attributes["ct"] != null )
						{
							long nSecont = long.Parse( xmlNode.Attributes["ct"].Value );
							// ct counts seconds from 1970-01-01 00:00:00, and no time-zone
							// conversion is applied, so the DateTime has Unspecified kind.
							// Example: ct = 90061 lands one day, one hour, one minute and one
							// second after that start.
							DateTime dtStartTime = new DateTime(1970, 1, 1);
							DateTime dtLocalTime = dtStartTime.AddSeconds( nSecont );
							oLogin.ServerTime = dtLocalTime;
						}
					}
					
				}
				return oLogin;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				// This catch logs only the element name, not the XML as the other parsers do.
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.Name);
				return null;
			}
		}

		/// <summary>
		/// Reads a list of soft-key descriptions. A Result with id 0 lets parsing go on; any other
		/// id returns at once, with only the Key entries seen before it. Each Key child needs an
		/// integer id and a desc attribute. Entries are appended in document order with no
		/// duplicate check.
		/// </summary>
		public static object SoftKeyDescriptionXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sXmlName = oXmlNode.Attributes["name"].Value;
				uint nID = uint.Parse( oXmlNode.Attributes["id"].Value );

				SELDALIO.SELDALIOSoftKeyDescription oSoftKeyDescription = new SELDALIO.SELDALIOSoftKeyDescription( sXmlName, nID );
			
				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Result" ) == 0 )
					{
						oSoftKeyDescription.ResultId = int.Parse( xmlNode.Attributes["id"].Value );
						oSoftKeyDescription.ResultName = xmlNode.Attributes["name"].Value;

						if( oSoftKeyDescription.ResultId == 0 )
							continue;

						return oSoftKeyDescription;

					}
					else if( xmlNode.Name.CompareTo( "Key" ) == 0 )
					{
						int id = int.Parse( xmlNode.Attributes["id"].Value );
						string sDesc = xmlNode.Attributes["desc"].Value;
						Data.SoftKeyDescription item = new Data.SoftKeyDescription( id, sDesc );
						oSoftKeyDescription.SoftKeyList.Add( item );
					}
				}
				return oSoftKeyDescription;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}
		/// <summary>
		/// Builds the soft-key layout per device type from a response. Device children hold
		/// SoftKeyGroup children, which hold the keys. The Result rule matches the other list
		/// replies: id 0 continues, and anything else returns what has been read so far. Within a
		/// Device only SoftKeyGroup children are read, but every child of a group is read as a key
		/// and must have an integer id and a name.
		/// </summary>
		public static object SoftKeySetXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sName = oXmlNode.Attributes["name"].Value;
				uint nID = uint.Parse( oXmlNode.Attributes["id"].Value );

				SELDALIO.SELDALIOSoftKeySet oSoftKeySet = new SELDALIO.SELDALIOSoftKeySet( sName, nID );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Result" ) == 0 )
					{
						oSoftKeySet.ResultId = int.Parse( xmlNode.Attributes["id"].Value );
						oSoftKeySet.ResultName = xmlNode.Attributes["name"].Value;

						if( oSoftKeySet.ResultId == 0 )
							continue;

						return oSoftKeySet;

					}
					else if( xmlNode.Name.CompareTo( "Device" ) == 0 )
					{
						Data.TerminalSoftkeyGroups terminalSoftKeyGroups = new Data.TerminalSoftkeyGroups();
						terminalSoftKeyGroups.DeviceType = (SELDALIO.DeviceType)Enum.Parse( typeof(SELDALIO.DeviceType), xmlNode.Attributes["type"].Value );
						
						XmlNode deviceXmlNode = null;
						for( int j = 0; j < xmlNode.ChildNodes.Count; j++ )
						{
							deviceXmlNode = xmlNode.ChildNodes[j];
							if( deviceXmlNode.Name.CompareTo( "SoftKeyGroup" ) == 0)
							{
								// These starting values are overwritten by the first key. A group
								// with no children is still added, just with an empty key list.
								int nKeyId = -1;
								string sKeyDesc = string.Empty;
								
								int nGroupId = int.Parse( deviceXmlNode.Attributes["id"].Value );
								Data.SoftKeyGroup softKeyGroup = new Data.SoftKeyGroup( nGroupId );

								for( int k = 0; k < deviceXmlNode.ChildNodes.Count; k++ )
								{
									nKeyId = int.Parse( deviceXmlNode.ChildNodes[k].Attributes["id"].Value );
									sKeyDesc = deviceXmlNode.ChildNodes[k].Attributes["name"].Value;
									softKeyGroup.SoftKeyList.Add( new Data.SoftKeyItem( nKeyId, sKeyDesc ) );
								}
								terminalSoftKeyGroups.SoftKeyGroupList.Add( softKeyGroup );
							}
								
						}
						// One TerminalSoftkeyGroups entry is added per Device child, so two Device
						// children with the same type give two entries.
						oSoftKeySet.TerminalSoftkeyGroupsList.Add( terminalSoftKeyGroups );
					}
					
				}
				return oSoftKeySet;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}
		/// <summary>
		/// Same nested Device and SoftKeyGroup walk as SoftKeySetXmlParsing, for the unsolicited
		/// form of the message. The notify has no id attribute and no Result child, so the id is 0.
		/// </summary>
		public static object SoftKeySetNotifyXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sName = oXmlNode.Attributes["name"].Value;
				uint nID = 0;

				SELDALIO.SELDALIOSoftKeySet oSoftKeySet = new SELDALIO.SELDALIOSoftKeySet( sName, nID);
				// ResultId is set to 0 here because no Result child is read on this path.
				oSoftKeySet.ResultId = 0;

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Device" ) == 0 )
					{
						Data.TerminalSoftkeyGroups terminalSoftKeyGroups = new Data.TerminalSoftkeyGroups();
						terminalSoftKeyGroups.DeviceType = (SELDALIO.DeviceType)Enum.Parse( typeof(SELDALIO.DeviceType), xmlNode.Attributes["type"].Value );
						
						XmlNode deviceXmlNode = null;
						for( int j = 0; j < xmlNode.ChildNodes.Count; j++ )
						{
							deviceXmlNode = xmlNode.ChildNodes[j];
							if( deviceXmlNode.Name.CompareTo( "SoftKeyGroup" ) == 0)
							{
								int nKeyId = -1;
								string sKeyDesc = string.Empty;
								
								int nGroupId = int.Parse( deviceXmlNode.Attributes["id"].Value );
								Data.SoftKeyGroup softKeyGroup = new Data.SoftKeyGroup( nGroupId );

								for( int k = 0; k < deviceXmlNode.ChildNodes.Count; k++ )
								{
									nKeyId = int.Parse( deviceXmlNode.ChildNodes[k].Attributes["id"].Value );
									sKeyDesc = deviceXmlNode.ChildNodes[k].Attributes["name"].Value;
									softKeyGroup.SoftKeyList.Add( new Data.SoftKeyItem( nKeyId, sKeyDesc ) );

								}
								terminalSoftKeyGroups.SoftKeyGroupList.Add( softKeyGroup );
							}
								
						}
						oSoftKeySet.TerminalSoftkeyGroupsList.Add( terminalSoftKeyGroups );
					}
					
				}
				return oSoftKeySet;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}


		/// <summary>
		/// The force-logout notify carries no id. Its Reason code goes into ResultId and its opt
		/// text into ResultName, so it reuses the SELDALIOResult shape.
		/// </summary>
		public static object ForceLogoutXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sXmlName = oXmlNode.Attributes["name"].Value;
				uint id = 0;

				SELDALIO.SELDALIOResult oResult = new SELDALIO.SELDALIOResult( sXmlName, id );
			
				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Reason" ) == 0 )
					{
						// code must be an integer and opt must be present. If several Reason
						// children appear, the last one wins.
						oResult.ResultId = int.Parse( xmlNode.Attributes["code"].Value );
						oResult.ResultName = xmlNode.Attributes["opt"].Value;
					}
				}
				return oResult;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}

		/// <summary>
		/// Reads the forwarding settings reply into SELDALIOForwardInfo. After the usual Result
		/// check, Address gives the user's number, and each All, Busy and NoAnswer child adds one
		/// ForwardItem of the matching ForwardType. Items appear in document order, so a repeated
		/// Busy child adds a second busy entry rather than replacing the first.
		/// </summary>
		public static object ForwardInfoXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sXmlName = oXmlNode.Attributes["name"].Value;
				uint nID = uint.Parse( oXmlNode.Attributes["id"].Value );

				SELDALIO.SELDALIOForwardInfo oFwdInfo = new SELDALIO.SELDALIOForwardInfo( sXmlName, nID );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Result" ) == 0 )
					{
						oFwdInfo.ResultId = int.Parse( xmlNode.Attributes["id"].Value );
						oFwdInfo.ResultName = xmlNode.Attributes["name"].Value;

						if( oFwdInfo.ResultId == 0 )
							continue;

						return oFwdInfo;

					}
					else if( xmlNode.Name.CompareTo( "Address" ) == 0 )
					{
						oFwdInfo.Address = xmlNode.Attributes["number"].Value;
					}
					else if( xmlNode.Name.CompareTo( "All" ) == 0 )
					{
						Data.ForwardItem item = new Data.ForwardItem();
						item.ForwardType = SELDALIO.ForwardType.ForwardAll;
						item.Address = xmlNode.Attributes["address"].Value;
						// address, apply and vmail are all required. The comparison is exact and
						// case-sensitive: only "enable" turns a flag on, so "Enable" or "on" leave
						// it false.
						if( xmlNode.Attributes["apply"].Value == "enable" )
							item.Enable = true;
						else
							item.Enable = false;

						if( xmlNode.Attributes["vmail"].Value == "enable" )
							item.VoiceMailEnable = true;
						else
							item.VoiceMailEnable = false;

						oFwdInfo.ForwardList.Add( item );
					}
					else if( xmlNode.Name.CompareTo( "Busy" ) == 0 )
					{
						Data.ForwardItem item = new Data.ForwardItem();
						item.ForwardType = SELDALIO.ForwardType.ForwardBusy;
						item.Address = xmlNode.Attributes["address"].Value;
						if( xmlNode.Attributes["apply"].Value == "enable" )
							item.Enable = true;
						else
							item.Enable = false;

						if( xmlNode.Attributes["vmail"].Value == "enable" )
							item.VoiceMailEnable = true;
						else
							item.VoiceMailEnable = false;

						oFwdInfo.ForwardList.Add( item );
					}
					else if( xmlNode.Name.CompareTo( "NoAnswer" ) == 0 )
					{
						Data.ForwardItem item = new Data.ForwardItem();
						item.ForwardType = SELDALIO.ForwardType.ForwardNoAnswer;
						item.Address = xmlNode.Attributes["address"].Value;
						if( xmlNode.Attributes["apply"].Value == "enable" )
							item.Enable = true;
						else
							item.Enable = false;

						if( xmlNode.Attributes["vmail"].Value == "enable" )
							item.VoiceMailEnable = true;
						else
							item.VoiceMailEnable = false;

						oFwdInfo.ForwardList.Add( item );
					}
				}
				return oFwdInfo;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}
		
		/// <summary>
		/// Reads the call-waiting reply. After the Result check, each Address child adds one
		/// CallWaitingItem with its address and flag.
		/// </summary>
		public static object CallWaitingXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sXmlName = oXmlNode.Attributes["name"].Value;
				uint nID = uint.Parse( oXmlNode.Attributes["id"].Value );

				SELDALIO.SELDALIOCallWaiting oCallWaiting = new SELDALIO.SELDALIOCallWaiting( sXmlName, nID );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Result" ) == 0 )
					{
						oCallWaiting.ResultId = int.Parse( xmlNode.Attributes["id"].Value );
						oCallWaiting.ResultName = xmlNode.Attributes["name"].Value;

						if( oCallWaiting.ResultId == 0 )
							continue;

						return oCallWaiting;

					}
					else if( xmlNode.Name.CompareTo( "Address" ) == 0 )
					{
						Data.CallWaitingItem item = new Data.CallWaitingItem();
						item.Address = xmlNode.Attributes["value"].Value;
						// Only the exact value "enable" sets Enable. Any other value leaves Enable
						// at the item's initial value, which this method does not set.
						if( xmlNode.Attributes["call-waiting"].Value == "enable" )
							item.Enable = true;

						oCallWaiting.CallWaitingList.Add( item );
					}
				}
				return oCallWaiting;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}
		
		/// <summary>
		/// Reads one page of the recent call log. Page gives the paging numbers, and each CallItem
		/// becomes a RecentCallItem built from its type attribute and its CallingParty,
		/// CalledParty, TerminatedTime and ConnectTime children. A Result with a non-zero id stops
		/// parsing and returns what was read so far.
		/// </summary>
		public static object RecentCallInfoXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sXmlName = oXmlNode.Attributes["name"].Value;
				uint nID = uint.Parse( oXmlNode.Attributes["id"].Value );

				SELDALIO.SELDALIORecentCallInfo oResult = new SELDALIO.SELDALIORecentCallInfo( sXmlName, nID );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Result" ) == 0 )
					{
						oResult.ResultId = int.Parse( xmlNode.Attributes["id"].Value );
						oResult.ResultName = xmlNode.Attributes["name"].Value;

						if( oResult.ResultId == 0 )
							continue;

						return oResult;

					}
					else if( xmlNode.Name.CompareTo( "Page" ) == 0 )
					{
						// tot-page, cur-page and req-size are all required integers and are stored
						// exactly as sent.
						oResult.TotalPage = int.Parse( xmlNode.Attributes["tot-page"].Value );
						oResult.CurrentPage = int.Parse( xmlNode.Attributes["cur-page"].Value );
						oResult.PageSize = int.Parse( xmlNode.Attributes["req-size"].Value );
					}
					else if( xmlNode.Name.CompareTo( "CallItem" ) == 0 )
					{
						XmlNode callItemNode = null;

						// Recent Call Type
						SELDALIO.RecentCallType nType = SELDALIO.RecentCallType.InBoundNotConnect;
						// Calling Name
						string sCallingName = string.Empty;
						// Calling Address
						string sCallingAddress = string.Empty;
						// Called Name
						string sCalledName = string.Empty;
						// Called Address
						string sCalledAddress = string.Empty;
						// Call End Time
						DateTime dtEndTime = DateTime.Now;
						// Connect Call Time
						TimeSpan tsConnectTime = TimeSpan.Zero;

						// When a call item has no TerminatedTime child, its end time stays at the
						// moment of parsing (DateTime.Now). With no ConnectTime child, its connect
						// time stays zero.
						int year = 0;
						int month = 0;
						int day = 0;
						int hour = 0;
						int min = 0;
						int sec = 0;

						// type is cast straight from an integer, so any number is accepted,
						// including one that matches no RecentCallType member. It is required and
						// is read before the children.
						nType = (SELDALIO.RecentCallType)int.Parse( xmlNode.Attributes["type"].Value );
						for( int j = 0; j < xmlNode.ChildNodes.Count; j++ )
						{
							callItemNode = xmlNode.ChildNodes[j];
							if( callItemNode.Name.CompareTo( "CallingParty" ) == 0 )
							{
								sCallingName = callItemNode.Attributes["name"].Value;
								sCallingAddress = callItemNode.Attributes["address"].Value;
							}
							else if( callItemNode.Name.CompareTo( "CalledParty" ) == 0 )
							{
								sCalledName = callItemNode.Attributes["name"].Value;
								sCalledAddress = callItemNode.Attributes["address"].Value;
							}
							else if( callItemNode.Name.CompareTo( "TerminatedTime" ) == 0 )
							{
								year = int.Parse( callItemNode.Attributes["year"].Value );
								month = int.Parse( callItemNode.Attributes["month"].Value );
								day = int.Parse( callItemNode.Attributes["day"].Value );
								hour = int.Parse( callItemNode.Attributes["hour"].Value );
								min = int.Parse( callItemNode.Attributes["minute"].Value );
								sec = int.Parse( callItemNode.Attributes["seconds"].Value );

								// The DateTime constructor throws for impossible values such as
								// month 13. That aborts the whole page, and the method returns
								// null.
								dtEndTime = new DateTime( year, month, day, hour, min, sec );
							}
							else if( callItemNode.Name.CompareTo( "ConnectTime" ) == 0 )
							{

								// ConnectTime reuses the hour, min and sec variables and is a
								// duration. Example: hour 0, minute 5, seconds 30 gives 00:05:30.
								// TimeSpan accepts values past a clock face, so minute 90 becomes
								// 1:30:00.
								hour = int.Parse( callItemNode.Attributes["hour"].Value );
								min = int.Parse( callItemNode.Attributes["minute"].Value );
								sec = int.Parse( callItemNode.Attributes["seconds"].Value );
								tsConnectTime = new TimeSpan( hour, min, sec );
							}
						}

						// One entry is added per CallItem, in document order. Party names and
						// addresses missing from the XML stay empty strings.
						oResult.RecentCallList.Add( new Data.RecentCallItem( nType, sCallingName, sCallingAddress
							, sCalledName, sCalledAddress, dtEndTime, tsConnectTime ) );
					}
					
				}
				return oResult;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}

		/// <summary>
		/// Builds a SELDALIOCallIndicationList from a notify that has no id. Page supplies
		/// TotalPage from tp and CurrentPage from cp, and each Call child becomes a
		/// CallIndicationItem from its short attributes, all of which are required. Nothing here
		/// sets m_nTerget.
		/// </summary>
		public static object CallIndicationListXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sName = oXmlNode.Attributes["name"].Value;

				SELDALIO.SELDALIOCallIndicationList oResult = new SELDALIO.SELDALIOCallIndicationList( sName );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Page" ) == 0 )
					{
						oResult.TotalPage = int.Parse( xmlNode.Attributes["tp"].Value );
						oResult.CurrentPage = int.Parse( xmlNode.Attributes["cp"].Value );
					}	
					else if( xmlNode.Name.CompareTo( "Call" ) == 0 )
					{
						// ei is parsed as int, while ct is parsed as long, so ct may exceed the
						// int range but ei may not.
						int nTimeStamp = int.Parse( xmlNode.Attributes["ei"].Value );
						SELDALIO.CallType nType = (SELDALIO.CallType)int.Parse( xmlNode.Attributes["t"].Value );
						int key = int.Parse( xmlNode.Attributes["id"].Value );
						string sRemoteFirstName = xmlNode.Attributes["rfn"].Value;
						string sRemoteLastName = xmlNode.Attributes["rln"].Value;
						string sRemoteNumber = xmlNode.Attributes["ra"].Value;
						int nCallId = int.Parse( xmlNode.Attributes["ai"].Value );
						long nStartTime = long.Parse( xmlNode.Attributes["ct"].Value );
						bool bIsShow;
						// s is parsed as an integer, so "01" also counts as shown. Any value other
						// than 1 hides the call, and a non-numeric value throws.
						if( int.Parse( xmlNode.Attributes["s"].Value ) == 1 )
							bIsShow = true;
						else
							bIsShow = false;
						// t and et are cast from integers without range checks, so unknown codes
						// pass through as unnamed enum values.
						SELDALIO.AttendantCalleeType type = (SELDALIO.AttendantCalleeType)int.Parse( xmlNode.Attributes["et"].Value );
						oResult.CallIndicationList.Add( new Data.CallIndicationItem( type, nTimeStamp, key, nType, sRemoteFirstName, sRemoteLastName, sRemoteNumber, nCallId, nStartTime, bIsShow ));
					}	
				}
				return oResult;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}
		
	
		/// <summary>
		/// Reads a call-info notify. Type supplies the call type and reason, Identifier the call
		/// id, and Device the terminal, which is also written to m_nTerget. The two party elements
		/// fill CallingPartyInfo and CalledPartyInfo, and each Participant adds a PartyItem. The
		/// party objects are written into rather than replaced, so both must already exist once the
		/// SELDALIOCallInfo constructor returns.
		/// </summary>
		public static object CallInfoXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sName = oXmlNode.Attributes["name"].Value;

				SELDALIO.SELDALIOCallInfo oCallInfo = new SELDALIO.SELDALIOCallInfo( sName );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Type" ) == 0 )
					{
						// id and reasonid go through Enum.Parse, so each may be a member name or a
						// number. Both are required.
						oCallInfo.Type = (SELDALIO.CallType)Enum.Parse( typeof(SELDALIO.CallType), xmlNode.Attributes["id"].Value );
						oCallInfo.Reason = (SELDALIO.CallReason)Enum.Parse( typeof(SELDALIO.CallReason), xmlNode.Attributes["reasonid"].Value );
					}	
					else if( xmlNode.Name.CompareTo( "Identifier" ) == 0 )
					{
						oCallInfo.CallId = int.Parse( xmlNode.Attributes["id"].Value );
					}
					else if( xmlNode.Name.CompareTo( "Device" ) == 0 )
					{
						oCallInfo.TerminalId = int.Parse( xmlNode.Attributes["id"].Value );
						m_nTerget = oCallInfo.TerminalId;
					}
					else if( xmlNode.Name.CompareTo( "CallingParty" ) == 0 )
					{
						oCallInfo.CallingPartyInfo.Name = xmlNode.Attributes["name"].Value;
						oCallInfo.CallingPartyInfo.Address = xmlNode.Attributes["address"].Value;
					}
					else if( xmlNode.Name.CompareTo( "CalledParty" ) == 0 )
					{
						oCallInfo.CalledPartyInfo.Name = xmlNode.Attributes["name"].Value;
						oCallInfo.CalledPartyInfo.Address = xmlNode.Attributes["address"].Value;
					}
					else if( xmlNode.Name.CompareTo( "Participant" ) == 0 )
					{
						// The address is read from the address attribute, or from Address if that
						// is absent. With neither present, the indexer yields null, reading Value
						// throws, and the whole call info returns null.
						Data.PartyItem item = new Data.PartyItem( xmlNode.Attributes["name"].Value
							, xmlNode.Attributes["address"] != null ? xmlNode.Attributes["address"].Value : xmlNode.Attributes["Address"].Value );
						// chair is optional, and only the exact text "true" sets bIsChair.
						if( xmlNode.Attributes["chair"] != null )
							if( xmlNode.Attributes["chair"].Value.CompareTo( "true" ) == 0 )
								item.bIsChair = true;
						oCallInfo.ParticipantInfos.Add( item );
					}
						
				}
				return oCallInfo;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}
		
		/// <summary>
		/// Reads a call-state notify into SELDALIOCallStateInfo: the line address, the terminal
		/// (copied into m_nTerget), the call's state and id, the display text and a disconnect
		/// reason. A repeated child keeps its last value. A missing child leaves its fields at
		/// their initial values.
		/// </summary>
		public static object CallStateInfoXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sName = oXmlNode.Attributes["name"].Value;

				SELDALIO.SELDALIOCallStateInfo oCallStateInfo = new SELDALIO.SELDALIOCallStateInfo( sName );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Address" ) == 0 )
					{
						oCallStateInfo.Address = xmlNode.Attributes["value"].Value;
					}
					else if( xmlNode.Name.CompareTo( "Device" ) == 0 )
					{
						oCallStateInfo.TerminalId = int.Parse( xmlNode.Attributes["id"].Value );
						m_nTerget = oCallStateInfo.TerminalId;
					}
					else if( xmlNode.Name.CompareTo( "Call" ) == 0 )
					{
						// state must name or number a CallState member, and identifier must be an
						// integer. If either fails, the method returns null and the event is
						// queued with null data.
						oCallStateInfo.State = (SELDALIO.CallState)Enum.Parse( typeof(SELDALIO.CallState), xmlNode.Attributes["state"].Value );
						oCallStateInfo.CallId = int.Parse( xmlNode.Attributes["identifier"].Value );

					}
					else if( xmlNode.Name.CompareTo( "Display" ) == 0 )
					{
						oCallStateInfo.DisplayValue = xmlNode.Attributes["value"].Value;
					}
					else if( xmlNode.Name.CompareTo( "Reason" ) == 0 )
					{
						// Reason is optional. When present, its type attribute must parse as
						// SeldalioDisconnectReason.
						oCallStateInfo.DisconnectReason = (SELDALIO.SeldalioDisconnectReason)Enum.Parse( typeof(SELDALIO.SeldalioDisconnectReason), xmlNode.Attributes["type"].Value );
					}
				}
				return oCallStateInfo;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}

		/// <summary>
		/// Reads the on/off status of one terminal. The Device id is stored and copied into
		/// m_nTerget, and status is required. Only the exact text "on" sets TerminalOn.
		/// </summary>
		public static object DeviceStatusNotifyXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sName = oXmlNode.Attributes["name"].Value;

				SELDALIO.SELDALIODeviceStatusNotify oStatusStatus = new SELDALIO.SELDALIODeviceStatusNotify( sName );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Device" ) == 0 )
					{
						oStatusStatus.TerminalId = int.Parse( xmlNode.Attributes["id"].Value );
						m_nTerget = oStatusStatus.TerminalId;
						if( xmlNode.Attributes["status"].Value.CompareTo( "on" ) == 0 )
							oStatusStatus.TerminalOn = true;
						else
							oStatusStatus.TerminalOn = false;
					}
				}
				return oStatusStatus;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}
		
		/// <summary>
		/// Builds an SELDALIOForwardCallNotify. The dispatcher routes forward-call notifies to
		/// ActionDescriptXmlParsing, so nothing in this file calls this method.
		/// </summary>
		public static object ForwardCallNotifyXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sName = oXmlNode.Attributes["name"].Value;

				SELDALIO.SELDALIOForwardCallNotify oForwardCallNotify = new SELDALIO.SELDALIOForwardCallNotify( sName );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					// CallType, CallReason and ForwardType each carry their value in an id
					// attribute parsed with Enum.Parse, which accepts a member name or a number.
					if( xmlNode.Name.CompareTo( "CallType" ) == 0 )
					{
						oForwardCallNotify.CallType = (SELDALIO.CallType)Enum.Parse( typeof(SELDALIO.CallType), xmlNode.Attributes["id"].Value );
					}
					else if( xmlNode.Name.CompareTo( "CallReason" ) == 0 )
					{
						oForwardCallNotify.CallReason = (SELDALIO.CallReason)Enum.Parse( typeof(SELDALIO.CallReason), xmlNode.Attributes["id"].Value );
					}
					else if( xmlNode.Name.CompareTo( "ForwardType" ) == 0 )
					{
						oForwardCallNotify.ForwardType = (SELDALIO.ForwardType)Enum.Parse( typeof(SELDALIO.ForwardType), xmlNode.Attributes["id"].Value );
					}
					else if( xmlNode.Name.CompareTo( "CallingParty" ) == 0 )
					{
						string sCallingName = xmlNode.Attributes["name"].Value;
						string sCallingAddress = xmlNode.Attributes["address"].Value;
						oForwardCallNotify.CallingPartyInfo = new Data.PartyItem( sCallingName, sCallingAddress );
					}
					else if( xmlNode.Name.CompareTo( "CalledParty" ) == 0 )
					{
						string sCalledName = xmlNode.Attributes["name"].Value;
						string sCalledAddress = xmlNode.Attributes["address"].Value;
						oForwardCallNotify.CalledPartyInfo = new Data.PartyItem( sCalledName, sCalledAddress );
					}
					else if( xmlNode.Name.CompareTo( "Time" ) == 0 )
					{
						// Time is six separate integer attributes. An impossible combination
						// throws, and the method returns null.
						int year = int.Parse( xmlNode.Attributes["year"].Value );
						int month = int.Parse( xmlNode.Attributes["month"].Value );
						int day = int.Parse( xmlNode.Attributes["day"].Value );
						int hour = int.Parse( xmlNode.Attributes["hour"].Value );
						int min = int.Parse( xmlNode.Attributes["minute"].Value );
						int sec = int.Parse( xmlNode.Attributes["seconds"].Value );
						oForwardCallNotify.Time = new DateTime( year, month, day, hour, min, sec );
					}
				}
				return oForwardCallNotify;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}
		
		/// <summary>
		/// Reads which soft-key group a terminal should show: the Device (copied into m_nTerget),
		/// Address, SoftKeyGroup id, Display text and Call identifier. Each child is optional, and
		/// the last occurrence wins.
		/// </summary>
		public static object SelectSoftKeyXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sName = oXmlNode.Attributes["name"].Value;

				SELDALIO.SELDALIOSelectSoftKey oSoftkey = new SELDALIO.SELDALIOSelectSoftKey( sName );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Device" ) == 0 )
					{
						oSoftkey.TerminalId = int.Parse( xmlNode.Attributes["id"].Value );
						m_nTerget = oSoftkey.TerminalId;
					}
					else if( xmlNode.Name.CompareTo( "Address" ) == 0 )
					{
						oSoftkey.Address = xmlNode.Attributes["value"].Value;
					}
					else if( xmlNode.Name.CompareTo( "SoftKeyGroup" ) == 0 )
					{
						oSoftkey.GroupId = int.Parse( xmlNode.Attributes["id"].Value );
					}
					else if( xmlNode.Name.CompareTo( "Display" ) == 0 )
					{
						oSoftkey.DisplayValue = xmlNode.Attributes["value"].Value;
					}
					else if( xmlNode.Name.CompareTo( "Call" ) == 0 )
					{
						oSoftkey.CallId = int.Parse( xmlNode.Attributes["identifier"].Value );
					}
				}
				return oSoftkey;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}
		
		/// <summary>
		/// Builds a SELDALIOActionDescript for action-description and forward-call notifies. Action
		/// gives ActionId, and Device gives the terminal, which is also written to m_nTerget. Info
		/// gives the address, call id, result text and optional layout, and VoiceMailItem fills
		/// MessageAction. A missing required attribute returns null.
		/// </summary>
		public static object ActionDescriptXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sName = oXmlNode.Attributes["name"].Value;

				SELDALIO.SELDALIOActionDescript oAction = new SELDALIO.SELDALIOActionDescript( sName );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Action" ) == 0 )
					{
						oAction.ActionId = int.Parse( xmlNode.Attributes["id"].Value );
					}
					else if( xmlNode.Name.CompareTo( "Device" ) == 0 )
					{
						oAction.TerminalId = int.Parse( xmlNode.Attributes["id"].Value );
						m_nTerget = oAction.TerminalId;
					}
					else if( xmlNode.Name.CompareTo( "Info" ) == 0 )
					{
						oAction.Address = xmlNode.Attributes["address"].Value;
						// callid is required but may be empty. An empty value leaves CallId at its
						// initial value instead of making int.Parse fail.
						if( xmlNode.Attributes["callid"].Value.Length > 0 ) 
						{
							oAction.CallId = int.Parse( xmlNode.Attributes["callid"].Value );
						}
						oAction.Result = xmlNode.Attributes["result"].Value;

						// curLayoutType is optional. Without it, Layout keeps its initial value.
						if( xmlNode.Attributes["curLayoutType"] != null )
							oAction.Layout = xmlNode.Attributes["curLayoutType"].Value;
					}
					else if( xmlNode.Name.CompareTo( "VoiceMailItem" ) == 0 )
					{
						// MessageAction is written field by field, so it must already exist on the
						// new object. msgid must be an integer, and id and folderid must parse as
						// MsgActions and BoxTypes.
						oAction.MessageAction.MessageId = int.Parse( xmlNode.Attributes["msgid"].Value );
						oAction.MessageAction.ActionType = (Data.MsgActions)Enum.Parse( typeof(Data.MsgActions), xmlNode.Attributes["id"].Value );
						oAction.MessageAction.BoxType = (Data.BoxTypes)Enum.Parse( typeof(Data.BoxTypes), xmlNode.Attributes["folderid"].Value );
					}
									
				}
				return oAction;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}
		
		/// <summary>
		/// Reads text for a terminal screen: the Device id, also written to m_nTerget, and the
		/// value attribute of the Title, Body and Bottom children. Parts that are absent keep their
		/// initial values.
		/// </summary>
		public static object DisplayTextXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sName = oXmlNode.Attributes["name"].Value;

				SELDALIO.SELDALIODisplayText oText = new SELDALIO.SELDALIODisplayText( sName );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Device" ) == 0 )
					{
						oText.TerminalId = int.Parse( xmlNode.Attributes["id"].Value );
						m_nTerget = oText.TerminalId;
					}
					else if( xmlNode.Name.CompareTo("Title") == 0 )
					{
						oText.Title = xmlNode.Attributes["value"].Value;
					}
					else if( xmlNode.Name.CompareTo("Body") == 0 )
					{
						oText.Body = xmlNode.Attributes["value"].Value;
					}	
					else if( xmlNode.Name.CompareTo("Bottom") == 0 )
					{
						oText.Bottom = xmlNode.Attributes["value"].Value;
					}	
				}
				return oText;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}
		
		/// <summary>
		/// Reads an indicator change for one terminal. Mode gives the indicator type, whether it is
		/// shown (only the exact value "on" shows it) and an optional count.
		/// </summary>
		public static object DisplayIndicatorXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sName = oXmlNode.Attributes["name"].Value;

				SELDALIO.SELDALIODisplayIndicator oIndicator = new SELDALIO.SELDALIODisplayIndicator( sName );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Device" ) == 0 )
					{
						oIndicator.TerminalId = int.Parse( xmlNode.Attributes["id"].Value );
						m_nTerget = oIndicator.TerminalId;
					}
					else if( xmlNode.Name.CompareTo("Mode") == 0 )
					{
						oIndicator.Type = (SELDALIO.IndicatorType)Enum.Parse(typeof(SELDALIO.IndicatorType),xmlNode.Attributes["id"].Value);
						
						if( xmlNode.Attributes["apply"].Value.CompareTo("on") == 0 )
							oIndicator.IsShow = true;
						else
							oIndicator.IsShow = false;

						// value is optional; when it is absent, AudienceCount keeps its previous
						// value. When present, it must be an integer.
						if( xmlNode.Attributes["value"] != null )
							oIndicator.AudienceCount = int.Parse(xmlNode.Attributes["value"].Value);
					}
				}
				return oIndicator;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}
		
		/// <summary>
		/// Reads an input prompt for a terminal. The prompt's own id is parsed as int, unlike the
		/// uint ids of responses, so a negative id is accepted. Input carries the input type,
		/// prompt id, name, display text and reason, all required. Output carries an optional
		/// value.
		/// </summary>
		public static object PromptXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sName = oXmlNode.Attributes["name"].Value;
				int nID = int.Parse( oXmlNode.Attributes["id"].Value );

				SELDALIO.SELDALIOPrompt oPrompt = new SELDALIO.SELDALIOPrompt( sName, nID );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Device" ) == 0 )
					{
						oPrompt.TerminalId = int.Parse( xmlNode.Attributes["id"].Value );
						m_nTerget = oPrompt.TerminalId;
					}
					else if( xmlNode.Name.CompareTo( "Address" ) == 0 )
					{
						oPrompt.Address = xmlNode.Attributes["value"].Value;
						// Stores whatever TerminalId holds at this point. If Address comes before
						// Device, that is the initial value, and the later Device child overwrites
						// m_nTerget again.
						m_nTerget = oPrompt.TerminalId;
					}
					else if( xmlNode.Name.CompareTo("Input") == 0 )
					{
						// id and reasonid go through Enum.Parse, and promptid must be an integer.
						oPrompt.InputType = (SELDALIO.PromptInputType)Enum.Parse(typeof( SELDALIO.PromptInputType), xmlNode.Attributes["id"].Value );
						oPrompt.PromptId = int.Parse( xmlNode.Attributes["promptid"].Value );
						oPrompt.Name = xmlNode.Attributes["name"].Value;
						oPrompt.DisplayValue = xmlNode.Attributes["display"].Value;
						oPrompt.ReasonType = (SELDALIO.PromptReasonType)Enum.Parse(typeof(SELDALIO.PromptReasonType), xmlNode.Attributes["reasonid"].Value );
					}
					else if( xmlNode.Name.CompareTo("Output") == 0)
					{
						oPrompt.OutputValue = xmlNode.Attributes["value"].Value;
					}
				}
				return oPrompt;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}

		/// <summary>
		/// A prompt-cancel notify reuses SELDALIOPrompt with id 0. All of its fields come from one Info
		/// child, and the attribute names are case-sensitive ("promptId" here, "promptid" in the
		/// prompt itself).
		/// </summary>
		public static object PromptCancelXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sName = oXmlNode.Attributes["name"].Value;

				SELDALIO.SELDALIOPrompt oPrompt = new SELDALIO.SELDALIOPrompt( sName, 0 );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Info" ) == 0 )
					{
						// device, addr, promptId and display are all required. The terminal id is
						// also copied into m_nTerget for the dispatcher.
						oPrompt.TerminalId = int.Parse(xmlNode.Attributes["device"].Value);
						m_nTerget = oPrompt.TerminalId;
						oPrompt.Address = xmlNode.Attributes["addr"].Value;
						oPrompt.PromptId = int.Parse( xmlNode.Attributes["promptId"].Value );
						oPrompt.DisplayValue = xmlNode.Attributes["display"].Value;
					}
				}
				return oPrompt;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}

		/// <summary>
		/// Reads the calls parked in a group. After the Result check, each Call child adds a
		/// ParkCallItem with its integer identifier, name and address, plus waitingtime, which is
		/// kept as the raw string.
		/// </summary>
		public static object ParkCallListXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sXmlName = oXmlNode.Attributes["name"].Value;
				uint nID = uint.Parse( oXmlNode.Attributes["id"].Value );

				SELDALIO.SELDALIOParkCallList oParkCallList = new SELDALIO.SELDALIOParkCallList( sXmlName, nID );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Result" ) == 0 )
					{
						oParkCallList.ResultId = int.Parse( xmlNode.Attributes["id"].Value );
						oParkCallList.ResultName = xmlNode.Attributes["name"].Value;

						if( oParkCallList.ResultId == 0 )
							continue;

						return oParkCallList;

					}
					else if( xmlNode.Name.CompareTo( "Call" ) == 0 )
					{
						int nCallId = int.Parse( xmlNode.Attributes["identifier"].Value );
						string sName = xmlNode.Attributes["name"].Value;
						string sAddress = xmlNode.Attributes["address"].Value;
						string sTimeout = xmlNode.Attributes["waitingtime"].Value;
						oParkCallList.ParkCallList.Add( new Data.ParkCallItem( nCallId, sName, sAddress, sTimeout ) );
					}
					
				}
				return oParkCallList;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}

		/// <summary>
		/// Reads the park groups on offer. After the Result check, each ParkGroup child adds its
		/// integer id and name, in document order.
		/// </summary>
		public static object ParkGroupListXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sXmlName = oXmlNode.Attributes["name"].Value;
				uint nID = uint.Parse( oXmlNode.Attributes["id"].Value );

				SELDALIO.SELDALIOParkGroupList oParkGroupList = new SELDALIO.SELDALIOParkGroupList( sXmlName, nID );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Result" ) == 0 )
					{
						oParkGroupList.ResultId = int.Parse( xmlNode.Attributes["id"].Value );
						oParkGroupList.ResultName = xmlNode.Attributes["name"].Value;

						if( oParkGroupList.ResultId == 0 )
							continue;

						return oParkGroupList;

					}
					else if( xmlNode.Name.CompareTo( "ParkGroup" ) == 0 )
					{
						int nId = int.Parse( xmlNode.Attributes["id"].Value );
						string sName = xmlNode.Attributes["name"].Value;
						oParkGroupList.ParkGroupList.Add( new Data.ParkGroupItem( nId, sName ) );
					}
					
				}
				return oParkGroupList;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}

		/// <summary>
		/// Reads the conference list reply. After the Result check, Device sets TerminalId but not
		/// m_nTerget, so the response event still goes out with target 0. Each Conference child
		/// adds a ConferenceItem, and every Conference attribute read here is required.
		/// </summary>
		public static object ConferenceListInfoXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sXmlName = oXmlNode.Attributes["name"].Value;
				uint nID = uint.Parse( oXmlNode.Attributes["id"].Value );

				SELDALIO.SELDALIOConferenceListInfo oConfList = new SELDALIO.SELDALIOConferenceListInfo( sXmlName, nID );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Result" ) == 0 )
					{
						oConfList.ResultId = int.Parse( xmlNode.Attributes["id"].Value );
						oConfList.ResultName = xmlNode.Attributes["name"].Value;

						if( oConfList.ResultId == 0 )
							continue;

						return oConfList;

					}
					else if( xmlNode.Name.CompareTo( "Device" ) == 0 )
					{
						oConfList.TerminalId = int.Parse( xmlNode.Attributes["id"].Value );
					}
					else if( xmlNode.Name.CompareTo( "Conference" ) == 0 )
					{
						// strId stays a string, and type, mt and lm go through Enum.Parse. The
						// participant counts must be integers, and lt is kept as text.
						string confId = xmlNode.Attributes["strId"].Value;
						SELDALIO.ConferenceType type = (SELDALIO.ConferenceType)Enum.Parse( typeof(SELDALIO.ConferenceType), xmlNode.Attributes["type"].Value);
						string sAddress = xmlNode.Attributes["number"].Value;
						int actParticipant = int.Parse( xmlNode.Attributes["actparticipant"].Value );
						int maxParticipant = int.Parse( xmlNode.Attributes["maxparticipant"].Value );
						string sSubject = xmlNode.Attributes["display"].Value;
						bool bIsSecret = false;
						// secret must be present, and only "true" marks the conference secret.
						if( xmlNode.Attributes["secret"].Value.CompareTo("true") == 0 )
							bIsSecret = true;
						else
							bIsSecret = false;
						SELDALIO.MediaType meidaType = (SELDALIO.MediaType)Enum.Parse(typeof(SELDALIO.MediaType), xmlNode.Attributes["mt"].Value );
						SELDALIO.LayoutMode layoutMode = (SELDALIO.LayoutMode)Enum.Parse(typeof(SELDALIO.LayoutMode), xmlNode.Attributes["lm"].Value );
						string layoutType = xmlNode.Attributes["lt"].Value;
									
						oConfList.ConferenceList.Add( new Data.ConferenceItem( confId, type, sAddress, actParticipant, maxParticipant, sSubject, bIsSecret, meidaType, layoutMode, layoutType ) );
					}
				}
				return oConfList;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}

		/// <summary>
		/// Reads the participants of one conference into PartyItem entries. Every attribute except
		/// chair is required, and each yes/no attribute is matched against one exact text.
		/// </summary>
		public static object ParticipantListXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sXmlName = oXmlNode.Attributes["name"].Value;
				uint nID = uint.Parse( oXmlNode.Attributes["id"].Value );

				SELDALIO.SELDALIOParticipantList oConfList = new SELDALIO.SELDALIOParticipantList( sXmlName, nID );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Result" ) == 0 )
					{
						oConfList.ResultId = int.Parse( xmlNode.Attributes["id"].Value );
						oConfList.ResultName = xmlNode.Attributes["name"].Value;

						if( oConfList.ResultId == 0 )
							continue;

						return oConfList;

					}
					else if( xmlNode.Name.CompareTo( "Participant" ) == 0 )
					{
						string sName = xmlNode.Attributes["name"].Value;
						string sAddress = xmlNode.Attributes["address"].Value;
						bool bIsChair = false;
						if( xmlNode.Attributes["chair"] != null )
							if( xmlNode.Attributes["chair"].Value.CompareTo( "true" ) == 0 )
								bIsChair = true;

						SELDALIO.ConferenceUserClassType userClass = (SELDALIO.ConferenceUserClassType)Enum.Parse(typeof(SELDALIO.ConferenceUserClassType), xmlNode.Attributes["pt"].Value);
						SELDALIO.MediaType meidaType = (SELDALIO.MediaType)Enum.Parse(typeof(SELDALIO.MediaType), xmlNode.Attributes["mt"].Value );
						bool bMute = false;
						// ma equal to "on" gives bMute false, and any other value gives bMute
						// true. ca maps onto bCamMute the same way, so ma="off" with ca="on"
						// yields bMute true and bCamMute false.
						if( xmlNode.Attributes["ma"].Value.CompareTo( "on" ) == 0 )
							bMute = false;
						else
							bMute = true;
						bool bCamMute = false;
						if( xmlNode.Attributes["ca"].Value.CompareTo( "on" ) == 0 )
							bCamMute = false;
						else
							bCamMute = true;

						SELDALIO.LayoutMode layoutMode = (SELDALIO.LayoutMode)Enum.Parse(typeof(SELDALIO.LayoutMode), xmlNode.Attributes["lm"].Value );
						string layoutType = xmlNode.Attributes["lt"].Value;
						int nLayoutPosition = int.Parse( xmlNode.Attributes["lp"].Value );
						bool bJoined = false;
						// cj counts as joined only when it is exactly "1", while af needs the text
						// "true". The two flags use different encodings.
						if( xmlNode.Attributes["cj"].Value.CompareTo( "1" ) == 0 )
							bJoined = true;
						else
							bJoined = false;
						bool bHasFloor = false;
						if( xmlNode.Attributes["af"].Value.CompareTo( "true" ) == 0 )
							bHasFloor = true;
						else
							bHasFloor = false;


									
						oConfList.ParticipantList.Add( new Data.PartyItem( sName, 
							sAddress, 
							bIsChair, 
							userClass, 
							meidaType, 
							bMute, 
							bCamMute, 
							layoutMode, 
							layoutType, 
							nLayoutPosition, 
							bJoined, 
							bHasFloor ) );
					}
				}
				return oConfList;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}
		
		/// <summary>
		/// Reads only the Result of a voicemail action reply, and other children are ignored. A
		/// non-zero id returns at once, so a later Result child cannot overwrite it; with id 0 the
		/// loop goes on, and a later Result would replace it.
		/// </summary>
		public static object VoiceMailActionXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sXmlName = oXmlNode.Attributes["name"].Value;
				uint nID = uint.Parse( oXmlNode.Attributes["id"].Value );

				SELDALIO.SELDALIOVoiceMailAction oResult = new SELDALIO.SELDALIOVoiceMailAction( sXmlName, nID );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Result" ) == 0 )
					{
						oResult.ResultId = int.Parse( xmlNode.Attributes["id"].Value );
						oResult.ResultName = xmlNode.Attributes["name"].Value;

						if( oResult.ResultId == 0 )
							continue;

						return oResult;

					}
				}
				return oResult;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}
		
		/// <summary>
		/// Reads one opened short message: its id, Subject and a Message body carried as base64
		/// UTF-8 text. If an error happens after the object is built, that object is returned with
		/// ResultId set to 1, so the caller gets the fields read so far.
		/// </summary>
		public static object ShortMessageReadXmlParsing( XmlNode oXmlNode )
		{
			// Declared outside the try so the catch can still reach and return the partial object.
			SELDALIO.SELDALIOShortMessageRead oMessage = null;
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sXmlName = oXmlNode.Attributes["name"].Value;
				uint nID = uint.Parse( oXmlNode.Attributes["id"].Value );

				oMessage = new SELDALIO.SELDALIOShortMessageRead( sXmlName, nID );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Result" ) == 0 )
					{
						oMessage.ResultId = int.Parse( xmlNode.Attributes["id"].Value );
						oMessage.ResultName = xmlNode.Attributes["name"].Value;

						if( oMessage.ResultId == 0 )
							continue;

						return oMessage;

					}
					else if( xmlNode.Name.CompareTo( "ShortMessageItem" ) == 0 )
					{
						oMessage.ShortMessageId = xmlNode.Attributes["id"].Value;

						XmlNode contentNode = null;
						for( int j =0;j < xmlNode.ChildNodes.Count; j++ )
						{
							contentNode = xmlNode.ChildNodes[j];
							if( contentNode.Name.CompareTo( "Subject" ) == 0 )
							{
								oMessage.Subject = contentNode.Attributes["value"].Value;
							}
							else if( contentNode.Name.CompareTo( "Message" ) == 0 )
							{
								byte[] bValue = new byte[ 4096 ];
								bValue.Initialize();
								// InnerText is decoded as base64, and the bytes are read as UTF-8.
								// Example: SGk= gives the bytes 0x48 0x69, which is "Hi". Invalid
								// base64 throws FormatException and lands in the catch.
								bValue = Convert.FromBase64String( contentNode.InnerText );
								oMessage.Message = Encoding.UTF8.GetString( bValue );
							}
						}

					}
				}
				return oMessage;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				if( oMessage != null )
					oMessage.ResultId = 1;
				return oMessage;
			}
		}
		
		/// <summary>
		/// Parses message counts by folder for voicemail and short messages. Box id 1 is the inbox,
		/// 2 is saved and 3 is trash, and any other id is skipped. Counts not sent keep the
		/// defaults of SELDALIOMessageSummaryInfo.
		/// </summary>
		public static object MessageSummaryInfoXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sXmlName = oXmlNode.Attributes["name"].Value;
				uint nID = uint.Parse( oXmlNode.Attributes["id"].Value );

				SELDALIO.SELDALIOMessageSummaryInfo oResult = new SELDALIO.SELDALIOMessageSummaryInfo( sXmlName, nID );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Result" ) == 0 )
					{
						oResult.ResultId = int.Parse( xmlNode.Attributes["id"].Value );
						oResult.ResultName = xmlNode.Attributes["name"].Value;

						if( oResult.ResultId == 0 )
							continue;

						return oResult;

					}
					else if( xmlNode.Name.CompareTo( "VoiceMailMessage" ) == 0 )
					{
						// Each MessageBoxType child sets one count. A repeated box id overwrites
						// the earlier count, and both id and num must be integers.
						int nBoxType = 0;
						int nBoxCount = 0;
						XmlNode boxXmlNode = null;
						for( int j = 0; j < xmlNode.ChildNodes.Count; j++ )
						{
							boxXmlNode = xmlNode.ChildNodes[j];
							if( boxXmlNode.Name.CompareTo( "MessageBoxType" ) == 0 )
							{
								nBoxType = int.Parse( boxXmlNode.Attributes["id"].Value );
								nBoxCount = int.Parse(boxXmlNode.Attributes["num"].Value);
								
								switch( nBoxType )
								{
									case 1:
										oResult.VoiceInboxCount = nBoxCount;
										break;
									case 2:
										oResult.VoiceSaveCount = nBoxCount;
										break;
									case 3:
										oResult.VoiceTrashCount = nBoxCount;
										break;
									default:
										break;
								}
							}
						}
					}
					else if( xmlNode.Name.CompareTo( "ShortMessage" ) == 0 )
					{
						// Same walk as the voicemail block, filling the short-message counts
						// instead.
						int nBoxType = 0;
						int nBoxCount = 0;
						XmlNode boxXmlNode = null;
						for( int j = 0; j < xmlNode.ChildNodes.Count; j++ )
						{
							boxXmlNode = xmlNode.ChildNodes[j];
							if( boxXmlNode.Name.CompareTo( "MessageBoxType" ) == 0 )
							{
								nBoxType = int.Parse( boxXmlNode.Attributes["id"].Value );
								nBoxCount = int.Parse(boxXmlNode.Attributes["num"].Value);
								
								switch( nBoxType )
								{
									case 1:
										oResult.ShortInboxCount = nBoxCount;
										break;
									case 2:
										oResult.ShortSaveCount = nBoxCount;
										break;
									case 3:
										oResult.ShortTrashCount = nBoxCount;
										break;
									default:
										break;
								}
							}
						}
					}
					
				}
				return oResult;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}
		
		/// <summary>
		/// Reads one page of a message folder for the total, short-message and voicemail list
		/// replies. MessageBoxType gives the folder and paging, and each of its children becomes
		/// one MsgInfo whose type comes from the element name: ShortMessageItem gives Short and
		/// VoiceMailItem gives Voice. Both item kinds share the same optional read flag and the
		/// same From, Time and Message children.
		/// </summary>
		public static object MessageListXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sXmlName = oXmlNode.Attributes["name"].Value;
				uint nID = uint.Parse( oXmlNode.Attributes["id"].Value );

				SELDALIO.SELDALIOMessageList oResult = new SELDALIO.SELDALIOMessageList( sXmlName, nID );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Result" ) == 0 )
					{
						oResult.ResultId = int.Parse( xmlNode.Attributes["id"].Value );
						oResult.ResultName = xmlNode.Attributes["name"].Value;

						if( oResult.ResultId == 0 )
							continue;

						return oResult;

					}
					else if( xmlNode.Name.CompareTo( "MessageBoxType" ) == 0 )
					{
						// id goes through Enum.Parse into BoxTypes, and the three paging numbers
						// are required integers. A second MessageBoxType child overwrites these
						// fields but appends its messages to the same list.
						oResult.BoxType = (Data.BoxTypes)Enum.Parse(typeof(Data.BoxTypes), xmlNode.Attributes["id"].Value );
						oResult.TotalPage = int.Parse( xmlNode.Attributes["tot-page"].Value );
						oResult.CurrentPage = int.Parse( xmlNode.Attributes["cur-page"].Value );
						oResult.PageSize = int.Parse( xmlNode.Attributes["req-size"].Value );

						XmlNode messageXmlNode = null;
						XmlNode messageItemNode = null;
						for( int j = 0; j < xmlNode.ChildNodes.Count; j++ )
						{
							messageXmlNode = xmlNode.ChildNodes[j];
 							// A child with any other name still adds the MsgInfo made here by the
 							// parameterless constructor, so every child of MessageBoxType yields
 							// exactly one entry.
 							Data.MsgInfo msginfo = new Data.MsgInfo();

							if( messageXmlNode.Name.CompareTo( "ShortMessageItem" ) == 0 )
							{
								msginfo = new Data.MsgInfo( Data.MsgTypes.Short );
								msginfo.MessageId = messageXmlNode.Attributes["id"].Value;
								
								// read is optional; when absent, IsOpen keeps its initial value.
								// The exact text "true" sets IsOpen, and any other text clears it.
								if( messageXmlNode.Attributes["read"] != null )
								{
									if( messageXmlNode.Attributes["read"].Value.CompareTo( "true" ) == 0 )
										msginfo.IsOpen = true;
									else
										msginfo.IsOpen = false;
								}

								for( int k = 0; k < messageXmlNode.ChildNodes.Count; k++ )
								{
									messageItemNode = messageXmlNode.ChildNodes[k];
									if( messageItemNode.Name.CompareTo( "From" ) == 0 )
									{
										// Every From attribute is optional here, and missing ones
										// leave their fields unset.
										if( messageItemNode.Attributes["id"] != null )
											msginfo.FromUserId = messageItemNode.Attributes["id"].Value;
										if( messageItemNode.Attributes["name"] != null )
											msginfo.FromUserName = messageItemNode.Attributes["name"].Value;
										if( messageItemNode.Attributes["address"] != null )
											msginfo.FromAddress = messageItemNode.Attributes["address"].Value;
									}
									else if( messageItemNode.Name.CompareTo( "Time" ) == 0 )
									{
										// Time is six integer attributes turned into a DateTime.
										// An impossible value throws, and the whole list returns
										// null.
										int year = int.Parse( messageItemNode.Attributes["year"].Value );
										int month = int.Parse( messageItemNode.Attributes["month"].Value );
										int day = int.Parse( messageItemNode.Attributes["day"].Value );
										int hour = int.Parse( messageItemNode.Attributes["hour"].Value );
										int min = int.Parse( messageItemNode.Attributes["minute"].Value );
										int sec = int.Parse( messageItemNode.Attributes["seconds"].Value );

										msginfo.ReceiveTime = new DateTime( year, month, day, hour, min, sec );
									}
									else if( messageItemNode.Name.CompareTo( "Message" ) == 0 )
									{
										// Only the subject attribute of Message is kept. It is
										// required, and any body text is not read.
										msginfo.Subject = messageItemNode.Attributes["subject"].Value;
									}
								}
							}
							else if( messageXmlNode.Name.CompareTo( "VoiceMailItem" ) == 0 )
							{
								msginfo = new Data.MsgInfo( Data.MsgTypes.Voice );
								msginfo.MessageId = messageXmlNode.Attributes["id"].Value;
								
								if( messageXmlNode.Attributes["read"] != null )
								{
									if( messageXmlNode.Attributes["read"].Value.CompareTo( "true" ) == 0 )
										msginfo.IsOpen = true;
									else
										msginfo.IsOpen = false;
								}

								for( int k = 0; k < messageXmlNode.ChildNodes.Count; k++ )
								{
									messageItemNode = messageXmlNode.ChildNodes[k];
									if( messageItemNode.Name.CompareTo( "From" ) == 0 )
									{
										if( messageItemNode.Attributes["id"] != null )
											msginfo.FromUserId = messageItemNode.Attributes["id"].Value;
										if( messageItemNode.Attributes["name"] != null )
											msginfo.FromUserName = messageItemNode.Attributes["name"].Value;
										if( messageItemNode.Attributes["address"] != null )
											msginfo.FromAddress = messageItemNode.Attributes["address"].Value;
									}
									else if( messageItemNode.Name.CompareTo( "Time" ) == 0 )
									{
										int year = int.Parse( messageItemNode.Attributes["year"].Value );
										int month = int.Parse( messageItemNode.Attributes["month"].Value );
										int day = int.Parse( messageItemNode.Attributes["day"].Value );
										int hour = int.Parse( messageItemNode.Attributes["hour"].Value );
										int min = int.Parse( messageItemNode.Attributes["minute"].Value );
										int sec = int.Parse( messageItemNode.Attributes["seconds"].Value );

										msginfo.ReceiveTime = new DateTime( year, month, day, hour, min, sec );
									}
									else if( messageItemNode.Name.CompareTo( "Message" ) == 0 )
									{
										msginfo.Subject = messageItemNode.Attributes["subject"].Value;
									}
								}
							}
							oResult.MessageList.Add( msginfo );
						}
					}
					
				}
				return oResult;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}

		/// <summary>
		/// Same walk as MessageListXmlParsing, but only ShortMessageItem children are read in
		/// detail. Their From child must carry an id attribute, while name and address stay
		/// optional.
		/// </summary>
		public static object ShortMessageListXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sXmlName = oXmlNode.Attributes["name"].Value;
				uint nID = uint.Parse( oXmlNode.Attributes["id"].Value );

				SELDALIO.SELDALIOMessageList oResult = new SELDALIO.SELDALIOMessageList( sXmlName, nID );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Result" ) == 0 )
					{
						oResult.ResultId = int.Parse( xmlNode.Attributes["id"].Value );
						oResult.ResultName = xmlNode.Attributes["name"].Value;

						if( oResult.ResultId == 0 )
							continue;

						return oResult;

					}
					else if( xmlNode.Name.CompareTo( "MessageBoxType" ) == 0 )
					{
						oResult.BoxType = (Data.BoxTypes)Enum.Parse(typeof(Data.BoxTypes), xmlNode.Attributes["id"].Value );
						oResult.TotalPage = int.Parse( xmlNode.Attributes["tot-page"].Value );
						oResult.CurrentPage = int.Parse( xmlNode.Attributes["cur-page"].Value );
						oResult.PageSize = int.Parse( xmlNode.Attributes["req-size"].Value );

						XmlNode messageXmlNode = null;
						XmlNode messageItemNode = null;
						for( int j = 0; j < xmlNode.ChildNodes.Count; j++ )
						{
							messageXmlNode = xmlNode.ChildNodes[j];
							Data.MsgInfo msginfo = new Data.MsgInfo();

							if( messageXmlNode.Name.CompareTo( "ShortMessageItem" ) == 0 )
							{
								msginfo = new Data.MsgInfo( Data.MsgTypes.Short );
								msginfo.MessageId = messageXmlNode.Attributes["id"].Value;
								
								if( messageXmlNode.Attributes["read"] != null )
								{
									if( messageXmlNode.Attributes["read"].Value.CompareTo( "true" ) == 0 )
										msginfo.IsOpen = true;
									else
										msginfo.IsOpen = false;
								}

								for( int k = 0; k < messageXmlNode.ChildNodes.Count; k++ )
								{
									messageItemNode = messageXmlNode.ChildNodes[k];
									if( messageItemNode.Name.CompareTo( "From" ) == 0 )
									{
										msginfo.FromUserId = messageItemNode.Attributes["id"].Value;
										if( messageItemNode.Attributes["name"] != null )
											msginfo.FromUserName = messageItemNode.Attributes["name"].Value;
										if( messageItemNode.Attributes["address"] != null )
											msginfo.FromAddress = messageItemNode.Attributes["address"].Value;
									}
									else if( messageItemNode.Name.CompareTo( "Time" ) == 0 )
									{
										int year = int.Parse( messageItemNode.Attributes["year"].Value );
										int month = int.Parse( messageItemNode.Attributes["month"].Value );
										int day = int.Parse( messageItemNode.Attributes["day"].Value );
										int hour = int.Parse( messageItemNode.Attributes["hour"].Value );
										int min = int.Parse( messageItemNode.Attributes["minute"].Value );
										int sec = int.Parse( messageItemNode.Attributes["seconds"].Value );

										msginfo.ReceiveTime = new DateTime( year, month, day, hour, min, sec );
									}
									else if( messageItemNode.Name.CompareTo( "Message" ) == 0 )
									{
										msginfo.Subject = messageItemNode.Attributes["subject"].Value;
									}
								}
							}
							// Every child adds an entry, including VoiceMailItem children, which
							// this method leaves as the parameterless MsgInfo.
							oResult.MessageList.Add( msginfo );
						}
					}	
				}
				return oResult;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}
		
		
		/// <summary>
		/// Same walk for voicemail folders. Only VoiceMailItem children are read in detail, and
		/// their From child must carry id, name and address, all required.
		/// </summary>
		public static object VoiceMailListXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sXmlName = oXmlNode.Attributes["name"].Value;
				uint nID = uint.Parse( oXmlNode.Attributes["id"].Value );

				SELDALIO.SELDALIOMessageList oResult = new SELDALIO.SELDALIOMessageList( sXmlName, nID );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "Result" ) == 0 )
					{
						oResult.ResultId = int.Parse( xmlNode.Attributes["id"].Value );
						oResult.ResultName = xmlNode.Attributes["name"].Value;

						if( oResult.ResultId == 0 )
							continue;

						return oResult;

					}
					else if( xmlNode.Name.CompareTo( "MessageBoxType" ) == 0 )
					{
						oResult.BoxType = (Data.BoxTypes)Enum.Parse(typeof(Data.BoxTypes), xmlNode.Attributes["id"].Value );
						oResult.TotalPage = int.Parse( xmlNode.Attributes["tot-page"].Value );
						oResult.CurrentPage = int.Parse( xmlNode.Attributes["cur-page"].Value );
						oResult.PageSize = int.Parse( xmlNode.Attributes["req-size"].Value );

						XmlNode messageXmlNode = null;
						XmlNode messageItemNode = null;
						for( int j = 0; j < xmlNode.ChildNodes.Count; j++ )
						{
							messageXmlNode = xmlNode.ChildNodes[j];
							Data.MsgInfo msginfo = new Data.MsgInfo();

							if( messageXmlNode.Name.CompareTo( "VoiceMailItem" ) == 0 )
							{
								msginfo = new Data.MsgInfo( Data.MsgTypes.Voice );
								msginfo.MessageId = messageXmlNode.Attributes["id"].Value;
								
								if( messageXmlNode.Attributes["read"] != null )
								{
									if( messageXmlNode.Attributes["read"].Value.CompareTo( "true" ) == 0 )
										msginfo.IsOpen = true;
									else
										msginfo.IsOpen = false;
								}

								for( int k = 0; k < messageXmlNode.ChildNodes.Count; k++ )
								{
									messageItemNode = messageXmlNode.ChildNodes[k];
									if( messageItemNode.Name.CompareTo( "From" ) == 0 )
									{
										msginfo.FromUserId = messageItemNode.Attributes["id"].Value;
										msginfo.FromUserName = messageItemNode.Attributes["name"].Value;
										msginfo.FromAddress = messageItemNode.Attributes["address"].Value;
									}
									else if( messageItemNode.Name.CompareTo( "Time" ) == 0 )
									{
										int year = int.Parse( messageItemNode.Attributes["year"].Value );
										int month = int.Parse( messageItemNode.Attributes["month"].Value );
										int day = int.Parse( messageItemNode.Attributes["day"].Value );
										int hour = int.Parse( messageItemNode.Attributes["hour"].Value );
										int min = int.Parse( messageItemNode.Attributes["minute"].Value );
										int sec = int.Parse( messageItemNode.Attributes["seconds"].Value );

										msginfo.ReceiveTime = new DateTime( year, month, day, hour, min, sec );
									}
									else if( messageItemNode.Name.CompareTo( "Message" ) == 0 )
									{
										msginfo.Subject = messageItemNode.Attributes["subject"].Value;
									}
								}
							}
							oResult.MessageList.Add( msginfo );
						}
					}	
				}
				return oResult;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}
		
		/// <summary>
		/// Reads a new short message pushed by the server. ShortMessageItem needs id, from-id and
		/// from-address, while from-name is optional, and its Subject, base64 Message and Time
		/// children fill the rest. With several items, later ones overwrite the fields of the
		/// single notify object.
		/// </summary>
		public static object NewShortMessageNotifyXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sName = oXmlNode.Attributes["name"].Value;

				SELDALIO.SELDALIONewShortMessageNotify oMsgNotify = new SELDALIO.SELDALIONewShortMessageNotify( sName );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "ShortMessageItem" ) == 0 )
					{
						oMsgNotify.MessagelId = xmlNode.Attributes["id"].Value;
						oMsgNotify.FromUserId = xmlNode.Attributes["from-id"].Value;
						if( xmlNode.Attributes["from-name"] != null )
							oMsgNotify.FromUserName = xmlNode.Attributes["from-name"].Value;
						oMsgNotify.FromAddress =  xmlNode.Attributes["from-address"].Value;

						XmlNode contentNode = null;
						for( int j =0;j < xmlNode.ChildNodes.Count; j++ )
						{
							contentNode = xmlNode.ChildNodes[j];
							if( contentNode.Name.CompareTo( "Subject" ) == 0 )
							{
								oMsgNotify.Subject = contentNode.Attributes["value"].Value;
							}
							else if( contentNode.Name.CompareTo( "Message" ) == 0 )
							{
								byte[] bValue = new byte[ 4096 ];
								bValue.Initialize();
								// Uses the same base64-then-UTF-8 decoding as
								// ShortMessageReadXmlParsing. Invalid base64 makes this method
								// return null.
								bValue = Convert.FromBase64String( contentNode.InnerText );
								oMsgNotify.Message = Encoding.UTF8.GetString( bValue );
							}
							else if( contentNode.Name.CompareTo( "Time" ) == 0 )
							{
								int nYear = int.Parse( contentNode.Attributes["year"].Value );
								int nMonth = int.Parse( contentNode.Attributes["month"].Value );
								int nDay = int.Parse( contentNode.Attributes["day"].Value );
								int nHour = int.Parse( contentNode.Attributes["hour"].Value );
								int nMin = int.Parse( contentNode.Attributes["minute"].Value );
								int nSec = int.Parse( contentNode.Attributes["seconds"].Value );

								oMsgNotify.ReceiveTime = new DateTime( nYear, nMonth, nDay, nHour, nMin, nSec );
							}
						}

					}
				}
				return oMsgNotify;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}

		/// <summary>
		/// Reads a new voicemail notice. The item attributes match the short-message notice, but
		/// Time comes as compact digit strings rather than six attributes. Time may appear inside
		/// VoiceMailItem or directly under the notify, and whichever comes last sets ReceiveTime.
		/// </summary>
		public static object NewVoiceMailNotifyXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sName = oXmlNode.Attributes["name"].Value;

				SELDALIO.SELDALIONewVoiceMailNotify oMsgNotify = new SELDALIO.SELDALIONewVoiceMailNotify( sName );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "VoiceMailItem" ) == 0 )
					{
						oMsgNotify.MessagelId = xmlNode.Attributes["id"].Value;
						oMsgNotify.FromUserId = xmlNode.Attributes["from-id"].Value;
						if( xmlNode.Attributes["from-name"] != null )
							oMsgNotify.FromUserName = xmlNode.Attributes["from-name"].Value;
						oMsgNotify.FromAddress =  xmlNode.Attributes["from-address"].Value;

						XmlNode contentNode = null;
						for( int j =0;j < xmlNode.ChildNodes.Count; j++ )
						{
							contentNode = xmlNode.ChildNodes[j];
							if( contentNode.Name.CompareTo( "Time" ) == 0 )
							{
								// date is read by fixed position: characters 0-3 give the year,
								// 4-5 the month and 6-7 the day. time gives the hour at 0-1, the
								// minute at 2-3 and the second at 4-5, so "093015" yields
								// 09:30:15. A shorter value throws ArgumentOutOfRangeException,
								// and the method returns null.
								int nYear = int.Parse( contentNode.Attributes["date"].Value.Substring(0, 4) );
								int nMonth = int.Parse( contentNode.Attributes["date"].Value.Substring(4, 2) );
								int nDay = int.Parse( contentNode.Attributes["date"].Value.Substring(6, 2) );
								int nHour = int.Parse( contentNode.Attributes["time"].Value.Substring(0, 2) );
								int nMin = int.Parse( contentNode.Attributes["time"].Value.Substring(2, 2) );
								int nSec = int.Parse( contentNode.Attributes["time"].Value.Substring(4, 2) );

								oMsgNotify.ReceiveTime = new DateTime( nYear, nMonth, nDay, nHour, nMin, nSec );
							}
						}

					}
					else if( xmlNode.Name.CompareTo( "Time" ) == 0 )
					{
						int nYear = int.Parse( xmlNode.Attributes["date"].Value.Substring(0, 4) );
						int nMonth = int.Parse( xmlNode.Attributes["date"].Value.Substring(4, 2) );
						int nDay = int.Parse( xmlNode.Attributes["date"].Value.Substring(6, 2) );
						int nHour = int.Parse( xmlNode.Attributes["time"].Value.Substring(0, 2) );
						int nMin = int.Parse( xmlNode.Attributes["time"].Value.Substring(2, 2) );
						int nSec = int.Parse( xmlNode.Attributes["time"].Value.Substring(4, 2) );

						oMsgNotify.ReceiveTime = new DateTime( nYear, nMonth, nDay, nHour, nMin, nSec );
					}
				}
				return oMsgNotify;
			}
			catch( Exception ex )
			{
				Logger.Debug("UI", ex.StackTrace.ToString() );
				Logger.Debug("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}

		/// <summary>
		/// Reads the list of call managers and their status into SSCPCMPreference. Each CallManager
		/// child needs ip, an integer sscpport and status, and only the exact text "active" marks
		/// the server active. Errors are logged at Error level, not Debug.
		/// </summary>
		public static object CMStatusUpdateXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sName = oXmlNode.Attributes["name"].Value;

				SELDALIO.SSCPCMPreference oCMPreference = new SELDALIO.SSCPCMPreference( sName );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "CallManager" ) == 0 )
					{
						string sIp = xmlNode.Attributes["ip"].Value;
						int nPort = int.Parse( xmlNode.Attributes["sscpport"].Value );
						bool bIsActive = false;
						if( xmlNode.Attributes["status"].Value.CompareTo( "active" ) == 0 )
							bIsActive = true;

						Data.ServerItem item = new Data.ServerItem( sIp, nPort, bIsActive );
						oCMPreference.CMList.Add( item );
					}

				}
				return oCMPreference;
			}
			catch( Exception ex )
			{
				Logger.Error("UI", ex.StackTrace.ToString() );
				Logger.Error("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}

		/// <summary>
		/// Reads a new call-manager preference list. Each CallManager child gives ip and an integer
		/// sscpport, and every entry is created active because no status is read. The list follows
		/// document order.
		/// </summary>
		public static object CMPreferenceUpdateXmlParsing( XmlNode oXmlNode )
		{
			try
			{
				XmlNode xmlNode = null;
				XmlNodeList xmlList = null;

				string sName = oXmlNode.Attributes["name"].Value;

				SELDALIO.SSCPCMPreference oCMPreference = new SELDALIO.SSCPCMPreference( sName );

				xmlList = oXmlNode.ChildNodes;
				for( int i = 0; i < xmlList.Count; i++ )
				{	
					xmlNode = xmlList[i];
					if( xmlNode.Name.CompareTo( "CallManager" ) == 0 )
					{
						string sIp = xmlNode.Attributes["ip"].Value;
						int nPort = int.Parse( xmlNode.Attributes["sscpport"].Value );
						
						Data.ServerItem item = new Data.ServerItem( sIp, nPort, true );
						oCMPreference.CMList.Add( item );
					}

				}
				return oCMPreference;
			}
			catch( Exception ex )
			{
				Logger.Error("UI", ex.StackTrace.ToString() );
				Logger.Error("UI", "====Xml Source====\r\n"+oXmlNode.OuterXml);
				return null;
			}
		}


		#endregion
	}
}
