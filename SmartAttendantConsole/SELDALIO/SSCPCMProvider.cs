/*
 * Builds SELDALIO protocol messages as XML documents and hands each one to
 * SSCPCMSession.RequestSend, with one static method per command. Most request methods follow the
 * same path. They take a key from CMMessageKeyManager.getMsgKey, register a RequestMsg under it,
 * build the envelope with GetDefaultSELDALIOXmlDoc, append payload elements inside its header
 * element, log, send with a fixed numeric code and return the key. Ping, the soft-key event, the
 * prompt reply, keep-alive and service-ready register nothing, and the last four use key 0. The
 * state these methods touch lives outside the class: the key manager's registry, the dial log, and
 * PartyItem objects that some conference methods change before sending.
 */
using System;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using System.Text;
using SmartAttendantConsole.Data;

namespace SmartAttendantConsole.SELDALIO
{
	/// <summary>
	/// The class has no fields and every member is static, so nothing is carried from one call to
	/// the next inside it. Calls made in sequence interact only through the key manager, the
	/// session and the objects passed in.
	/// </summary>
	public class SSCPCMProvider
	{
		public SSCPCMProvider()
		{
		}

		/// <summary>
		/// Shorthand for the Request form, so the header gets both the command name and an id
		/// attribute holding nMsgId. Most builders below call this overload. The soft-key event,
		/// the prompt reply, keep-alive and service-ready call the three-argument form instead.
		/// </summary>
		public static XmlDocument GetDefaultSELDALIOXmlDoc(string sCmdName, uint nMsgId)
		{
			return GetDefaultSELDALIOXmlDoc(sCmdName, nMsgId, SELDALIOCmdTypes.Request);
		}
		
		/// <summary>
		/// Builds the common envelope, an SELDALIO root holding a single header element named after the
		/// command type, with the command in its "name" attribute.
		/// </summary>
		public static XmlDocument GetDefaultSELDALIOXmlDoc(string sCmdName, uint nMsgId, SELDALIOCmdTypes enSELDALIOType)
		{
			XmlElement oXmlMsgHeader		= null;
			XmlAttribute oXmlHeaderSubAttribute = null;
			string sSELDALIOType	= string.Empty;

			// Request and Response are tested by name, and every other value falls through to the
			// notify text. That includes Notify itself and any integer cast into the enum.
			if (enSELDALIOType == SELDALIOCmdTypes.Request)
				sSELDALIOType	= MsgConstant.SELDALIO_CMD_TYPE_TEXT_REQUEST;
			else if (enSELDALIOType == SELDALIOCmdTypes.Response)
				sSELDALIOType	= MsgConstant.SELDALIO_CMD_TYPE_TEXT_RESPONSE;
			else
				sSELDALIOType	= MsgConstant.SELDALIO_CMD_TYPE_TEXT_NOTIFY;

			// Each call creates a new document, so every builder owns and mutates its own tree and
			// no two messages share nodes.
			XmlDocument oRequestMessageDoc = new XmlDocument();

			// The declaration is version 1.0, utf-8, standalone yes. OuterXml of the finished
			// document begins with it, so the string handed to the session carries the declaration
			// ahead of the root.
			oRequestMessageDoc.AppendChild(oRequestMessageDoc.CreateXmlDeclaration("1.0","utf-8","yes"));
			// Every builder appends its payload to DocumentElement.FirstChild. That is the header
			// element created below, because the XML declaration is a sibling of the root, not a
			// child of it.
			oRequestMessageDoc.AppendChild(oRequestMessageDoc.CreateElement("SELDALIO"));
			
			// Create REQUEST node & append
			oXmlMsgHeader								= oRequestMessageDoc.CreateElement(sSELDALIOType);
			// The name attribute is appended before id, so OuterXml lists name first. For example,
			// key 42 gives a header with the command name and then id="42".
			oXmlHeaderSubAttribute						= oRequestMessageDoc.CreateAttribute("name");
			oXmlHeaderSubAttribute.Value				= sCmdName;
			oXmlMsgHeader.Attributes.Append(oXmlHeaderSubAttribute);

			// Notifications carry no "id", so the receiver cannot correlate them with a request;
			// nMsgId is ignored for them.
			if (enSELDALIOType != SELDALIOCmdTypes.Notify)
			{
				oXmlHeaderSubAttribute						= oRequestMessageDoc.CreateAttribute("id");
				// A uint formats as plain decimal, so key 7 becomes "7". The prompt reply is a
				// Response with key 0, so this branch still writes id="0" for it.
				oXmlHeaderSubAttribute.Value				= nMsgId.ToString();
				oXmlMsgHeader.Attributes.Append(oXmlHeaderSubAttribute);
			}

			// The header must be appended before any payload, because payload goes inside it, one
			// level below the root, and never beside it.
			oRequestMessageDoc.DocumentElement.AppendChild(oXmlMsgHeader);

			// The caller receives the document rather than a string, so it can keep appending
			// elements before taking OuterXml.
			return oRequestMessageDoc;
		}


		/// <summary>
		/// Logs a deep clone so that the document sent on the wire keeps its real values; only the
		/// copy has its attributes overwritten.
		/// </summary>
		private static string GetMaskedXml(XmlDocument oDoc, params string[] arMaskedAttributes)
		{
			// CloneNode(true) copies the whole tree, declaration included, so the logged text has
			// the same shape and order as the message that is sent.
			XmlDocument oLogDoc = (XmlDocument)oDoc.CloneNode(true);
			// If no names are passed, the loop does nothing and the clone is logged unchanged. A
			// name that matches no attribute in the document changes nothing either.
			foreach (string sName in arMaskedAttributes)
			{
				// The "//@name" path matches the attribute at any depth, so every attribute with
				// that name is masked, not just the first one.
				foreach (XmlAttribute oAttr in oLogDoc.SelectNodes("//@" + sName))
					oAttr.Value = "****";
			}
			// Only this string leaves the method. The clone is dropped, and the document passed in
			// keeps its values for OuterXml elsewhere.
			return oLogDoc.OuterXml;
		}

		/// <summary>
		/// Sends a login request and returns the message key under which the requester was
		/// registered, so the caller can match the response.
		/// </summary>
		public static uint SeldalioReqLogin(string sUserId, string sPassword, string sVersion, string sIP, int nSELDALIOPort, int nLoginRetryCount, string sKey, uint nRequesterId)
		{
			// The command text is used twice: as the command stored in the RequestMsg and as the
			// header's name attribute.
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_LOGIN;
			// This one key becomes the registry key, the header id, the session key argument and
			// the return value, so all four must stay the same value.
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			// Login attaches no context object, so the fourth argument is null. Compare the
			// conference party methods, which attach a PartyItem.
			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			// The requester is registered before the request is sent, so a response that arrives
			// at once still finds its entry by key.
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			// All login data rides on one User element as attributes, appended in the order id,
			// password, key, version, type, ip, sscpport, retry-count. OuterXml keeps that order.
			oXmlNodeCommand			= oRequestMessageDoc.CreateElement("User");

			oXmlAttribute			= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value		= sUserId;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute			= oRequestMessageDoc.CreateAttribute("password");
			oXmlAttribute.Value		= sPassword;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute			= oRequestMessageDoc.CreateAttribute("key");
			oXmlAttribute.Value		= sKey;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute			= oRequestMessageDoc.CreateAttribute("version");
			oXmlAttribute.Value		= sVersion;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute			= oRequestMessageDoc.CreateAttribute("type");
			// The client type is sent as the enum's integer in decimal, not as its name.
			// Renumbering ClientType would change what goes on the wire.
			oXmlAttribute.Value		= ((int)ClientType.CLIENT_ATTENDANT).ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute			= oRequestMessageDoc.CreateAttribute("ip");
			oXmlAttribute.Value		= sIP;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute			= oRequestMessageDoc.CreateAttribute("sscpport");
			// The port and retry count are formatted with int.ToString and are not checked. Zero
			// or a negative value is sent as it is, for example "-1".
			oXmlAttribute.Value		= nSELDALIOPort.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute			= oRequestMessageDoc.CreateAttribute("retry-count");
			oXmlAttribute.Value		= nLoginRetryCount.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			// This attaches User inside the header element built by GetDefaultSELDALIOXmlDoc, not
			// to the root.
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);
			
			// The sent string comes from the real document. Because GetMaskedXml works on a clone,
			// taking it before or after logging gives the same text.
			string sMessage = oRequestMessageDoc.OuterXml;

			// The command name and the generated XML are written as two separate debug entries,
			// the pattern repeated by the builders below.
			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			// The password and key go out in clear in the request but are logged as "****".
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + GetMaskedXml(oRequestMessageDoc, "password", "key"));

			// The first argument is the message code for the session. Each request method passes
			// its own fixed code.
			SSCPCMSession.RequestSend(201, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;
		}

		/// <summary>
		/// Neither the request nor the key is registered, so no requester is waiting on this key.
		/// </summary>
		public static uint SeldalioReqPing()
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_PSPREFERENCE;
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			// Besides code 60 and the key, the call passes two zeros and a null payload, so no XML
			// envelope is built for this command at all.
			SSCPCMSession.RequestSend(60, nMsgKey, 0, 0, null);	

			// The caller still gets a key back, but this method registered nothing under it with
			// the key manager.
			return nMsgKey;
		}
		/// <summary>
		/// Asks for the soft-key template. The message is the bare envelope, a header with name and
		/// id, with no payload elements below it.
		/// </summary>
		public static uint SeldalioReqSoftKeyTemplate(uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_SOFTKEY_TEMPLATE;
			
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			// Registration comes before the XML is built, the same order as in the login request.
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType );
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// The template, description and set queries share one shape and differ only in command
			// text and session code: 13, 61 and 14.
			SSCPCMSession.RequestSend(13, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;
		}

		/// <summary>
		/// Another bare-envelope query. Only the command text and code 61 set it apart from the
		/// template request.
		/// </summary>
		public static uint SeldalioReqSoftKeyDescription(uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_SOFTKEY_DESCRIPTION;
			
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType );
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			SSCPCMSession.RequestSend(61, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;
		}
		/// <summary>
		/// The third bare-envelope soft-key query. Its RequestMsg carries no context object, so
		/// only the command, key and requester id are stored with it.
		/// </summary>
		public static uint SeldalioReqSoftKeySet(uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_SOFTKEY_SET;
			
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			SSCPCMSession.RequestSend(14, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;
		}

		/// <summary>
		/// Logs out with a numeric cause, carried in a single Cause element inside the header.
		/// </summary>
		public static uint SeldalioReqLogout(string sUserId, LogoutCause nCauseId, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_LOGOUT;
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			oXmlNodeCommand			= oRequestMessageDoc.CreateElement("Cause");
			oXmlAttribute			= oRequestMessageDoc.CreateAttribute("id");
			// The cause enum is sent as its integer, so a cause whose underlying value is 3 is
			// written as id="3".
			oXmlAttribute.Value		= ((int)nCauseId).ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);


			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			SSCPCMSession.RequestSend(200, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;
		}
		
		/// <summary>
		/// Adds one Address element per entry, in list order. Entries must be strings. An empty
		/// list sends the bare header.
		/// </summary>
		public static uint SeldalioReqCallWating(ArrayList oAddress, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_CALL_WAITING;
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand		= null;
			XmlAttribute oXmlAttribute  	= null;
			int	i;
			string sAddress;
			// A null list throws at Count before any Address is built. By then the RequestMsg has
			// already been registered, and nothing is sent.
			for (i = 0;i < oAddress.Count;i++)	
			{
				oXmlNodeCommand		= oRequestMessageDoc.CreateElement("Address");
				sAddress = (string)oAddress[i];
				oXmlAttribute		= oRequestMessageDoc.CreateAttribute("value");
				oXmlAttribute.Value	= sAddress;
				oXmlNodeCommand.Attributes.Append(oXmlAttribute);
				oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);
			}

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 51 belongs to this query. The setter below uses 52.
			SSCPCMSession.RequestSend(51, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;
		}

		/// <summary>
		/// Turns call waiting on or off for one address. The address and the flag sit on a single
		/// Address element.
		/// </summary>
		public static uint SeldalioReqCallWatingSet(string sPhoneAddress, bool bIsUse, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_CALL_WAITING_SET;
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand		= null;
			XmlAttribute oXmlAttribute  	= null;

			oXmlNodeCommand		= oRequestMessageDoc.CreateElement("Address");
			oXmlAttribute		= oRequestMessageDoc.CreateAttribute("value");
			oXmlAttribute.Value	= sPhoneAddress;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
 
			// The flag is sent as the words "enable" or "disable", not as a boolean.
			oXmlAttribute		= oRequestMessageDoc.CreateAttribute("call-waiting");
			// boolean to string
			if(bIsUse)
				oXmlAttribute.Value = "enable";
			else
				oXmlAttribute.Value = "disable";
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
 
			// The one Address element is the whole payload. The flag's wording is set just above.
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			SSCPCMSession.RequestSend(52, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;
		}

		/// <summary>
		/// Asks for forward settings of one address. The requester id comes first in this
		/// signature, and the address goes in a "number" attribute rather than "value".
		/// </summary>
		public static uint SeldalioReqForwardInfo(uint nRequesterId, string sAddress)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_FORWARD_INFO;

			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand		= null;
			XmlAttribute oXmlAttribute  	= null;

			oXmlNodeCommand		= oRequestMessageDoc.CreateElement("Address");
			oXmlAttribute		= oRequestMessageDoc.CreateAttribute("number");
			oXmlAttribute.Value = sAddress;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			// Only one Address element is added. An empty string is written as number="" with no
			// check.
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			SSCPCMSession.RequestSend(20, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;
		}

		/// <summary>
		/// Sets a forward rule for one phone. The number, the forward type, the target address and
		/// two enable/disable flags all go on a single Address element.
		/// </summary>
		public static uint SeldalioReqForwardSet(string 	sPhoneAddress, 
			ForwardType enFwdType, 
			string 	sForwardAddress, 
			bool 	bIsApply,
			bool	bIsVoiceMailApply,
			uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_FORWARD_SET;
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;
	
			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Address");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("number");
			oXmlAttribute.Value			= sPhoneAddress;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("type");
			// ForwardType is sent as its integer, so the enum's numbering is part of the message
			// format.
			oXmlAttribute.Value			= ((int)enFwdType).ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("forwardaddress");
			oXmlAttribute.Value			= sForwardAddress;
			// The forward target is written exactly as given, with no dial-character filtering
			// such as the dial request applies.
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
 
			// Both flags below use the same "enable"/"disable" wording.
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("apply");
			// boolean to string
			if(bIsApply)
				oXmlAttribute.Value 	= "enable";
			else
				oXmlAttribute.Value 	= "disable";
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("vmail");
			// boolean to string
			if(bIsVoiceMailApply)
				oXmlAttribute.Value 	= "enable";
			else
				oXmlAttribute.Value 	= "disable";
			oXmlNodeCommand.Attributes.Append(oXmlAttribute); 

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 27 with the registered key. The caller uses the returned key to pair the
			// result.
			SSCPCMSession.RequestSend(27, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;		
		}

		/// <summary>
		/// Changes the login password. The user id and both passwords are attributes of one User
		/// element, and only the logged copy has the passwords replaced.
		/// </summary>
		public static uint SeldalioReqLoginPasswordSet(string sUserId, string sOldPassword, string sNewPassword, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_LOGIN_PASSWORD_SET;
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);


			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("User");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= sUserId;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("cur-password");
			oXmlAttribute.Value			= sOldPassword;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
	
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("new-password");
			oXmlAttribute.Value			= sNewPassword;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			// As in the login request, User is the header's only payload child.
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			// The masking works on a clone, so sMessage built above still holds both passwords for
			// RequestSend.
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + GetMaskedXml(oRequestMessageDoc, "cur-password", "new-password"));

			SSCPCMSession.RequestSend(204, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;		
		}

		/// <summary>
		/// Same message shape as the login password change. It is told apart only by its command
		/// text and by code 205 instead of 204.
		/// </summary>
		public static uint SeldalioReqVoiceMailPasswordSet(string sUserId, string sOldPassword, string sNewPassword, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_VOICEMAIL_PASSWORD_SET;
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("User");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= sUserId;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("cur-password");
			oXmlAttribute.Value			= sOldPassword;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
	
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("new-password");
			oXmlAttribute.Value			= sNewPassword;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			// Both password attributes are masked by name, as in the login password change.
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + GetMaskedXml(oRequestMessageDoc, "cur-password", "new-password"));

			SSCPCMSession.RequestSend(205, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;		
		}

		/// <summary>
		/// Places a call from a terminal. The called address is cut down to dialable characters,
		/// recorded in the dial log, and then sent with the calling address and the terminal id.
		/// </summary>
		public static uint SeldalioReqDial(int nTerminalId, 
		                               string sCallingAddress, 
		                               string sCalledAddress,
		                               uint nRequesterId)
		{
			char cTemp;
			// Starts empty and only grows by kept characters. An input such as "ext." therefore
			// ends as an empty string.
			string sParsingMsg = string.Empty;

			// Keeps only the characters in the class [0-9,*,#], which are digits, '*', '#' and
			// ','. For example, "02-555-1234#" becomes "025551234#". A null address throws here,
			// and an address with no such characters becomes empty and is still dialed.
			for (int i= 0; i < sCalledAddress.Length; i++)
			{
				// 대시를 제거한다.
				cTemp = sCalledAddress[i];
				// The regex runs once per character, so a 12-character address makes 12 IsMatch
				// calls. For example, "1588-ABCD" keeps only "1588".
				if (System.Text.RegularExpressions.Regex.IsMatch(cTemp.ToString(), "[0-9,*,#]")) 
					sParsingMsg = sParsingMsg + cTemp;
			}

			// From here on only the filtered number is used, for the dial log and for the
			// calleeaddress attribute.
			sCalledAddress = sParsingMsg;
			
			// The dial history records the filtered number, not what the caller passed.
			SmartAttendantConsole.Data.DialLogInfo.AddDialLog(sCalledAddress);

			// The dial log entry was written before the key is taken, so it exists even if a later
			// step throws.
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_DIAL;
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			// Registration happens after filtering and logging, so a throw during filtering leaves
			// nothing registered.
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			// Address is appended before Device, so inside the header the two ends of the call
			// come first and the terminal second.
			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Address");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("callingaddress");
			// The calling address is sent exactly as given. Only the called address went through
			// the filter.
			oXmlAttribute.Value			= sCallingAddress;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("calleeaddress");
			oXmlAttribute.Value			= sCalledAddress;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Device");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			// The terminal id is an int written in decimal, for example 3 as id="3".
			oXmlAttribute.Value			= nTerminalId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 202 with the registered key. The caller gets the same key back.
			SSCPCMSession.RequestSend(202, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;
		}
		
		/// <summary>
		/// Sends a call action on an existing call. Fields that do not apply to the action are
		/// still sent, for example a zero terminal or group id.
		/// </summary>
		public static uint SeldalioReqAction(ActionDescript	enAction, int nCallId, string sCallingAddress, 
			string sCalledAddress, string sCalledAddressId, 
			int nCalledTerminalId, int nCalledParkGroupId, uint nRequesterId)
		{

			// These two locals drive the same per-character filter that the dial request uses.
			char cTemp;
			string sParsingMsg = string.Empty;

			// Same filter as in SeldalioReqDial. Only the destination address is filtered; the calling
			// address and the address id are sent as given.
			for (int i= 0; i < sCalledAddress.Length; i++)
			{
				// 대시를 제거한다.
				cTemp = sCalledAddress[i];
				if (System.Text.RegularExpressions.Regex.IsMatch(cTemp.ToString(), "[0-9,*,#]")) 
					sParsingMsg = sParsingMsg + cTemp;
			}

			// For example, "(02) 555-1234" becomes "025551234" here before it is placed in the
			// addr attribute.
			sCalledAddress = sParsingMsg;

			// Unlike dialing, this method writes nothing to the dial log.
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_ACTION_REQUEST;
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			// Action
			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Action");
			// The action enum goes out as its integer in Action's id attribute. The Action element
			// is always the first payload child.
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= ((int)enAction).ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			// Source
			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Source");
			// Source holds only the call id that the action applies to.
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("callid");
			oXmlAttribute.Value			= nCallId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			// Destination
			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Destnation");
			// The addr attribute holds the filtered destination. The element name created just
			// above is sent exactly as written, so editing that literal changes the message
			// format.
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("addr");
			oXmlAttribute.Value			= sCalledAddress;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("addrid");
			oXmlAttribute.Value			= sCalledAddressId;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("termid");
			// The terminal and group ids are plain ints, written even when they do not apply, as
			// the summary above notes.
			oXmlAttribute.Value			= nCalledTerminalId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("grpid");
			oXmlAttribute.Value			= nCalledParkGroupId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 219 with the registered key.
			SSCPCMSession.RequestSend(219, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;
		}

		/// <summary>
		/// Requests one page of recent calls for an address. For example, page 1 with size 20 sends
		/// req-page="1" and req-size="20", and negative numbers pass through unchanged.
		/// </summary>
		public static uint SeldalioReqRecentCallInfo(string sAddress, int nPage, int nPageSize, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_RECENT_CALL_INFO;
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Address");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("value");
			oXmlAttribute.Value			= sAddress;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			// Address comes before Page, the same order as in the other paged list requests below.
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Page");
			
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("req-page");
			oXmlAttribute.Value			= nPage.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("req-size");
			oXmlAttribute.Value			= nPageSize.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 24 with the registered key.
			SSCPCMSession.RequestSend(24, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;
		}

		/// <summary>
		/// Reports a soft-key press as four sibling elements inside the header: Event with id and
		/// name, CallIdentifier, Device and Group, in that order.
		/// </summary>
		public static uint SeldalioReqSoftKeyEvent(int 	nCallId, 
			int 	nTerminalId, 
			int 	nEventId, 
			string 	sEventName, 
			int 	nKeyGroupId, 
			uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_SOFTKEY_EVENT;
			// A soft-key event goes out as a notification with key 0, and no requester is
			// registered, so no response is tracked for it. nRequesterId is not used.
			uint nMsgKey = 0;

			// Passing Notify leaves the id attribute off the header, so the zero key appears only
			// in the RequestSend call and never in the XML.
			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey, SELDALIOCmdTypes.Notify);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Event");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= nEventId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("name");
			// The event name is written as given, next to the numeric event id, on the same Event
			// element.
			oXmlAttribute.Value			= sEventName;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);


			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("CallIdentifier");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= nCallId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);


			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Device");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= nTerminalId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);


			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Group");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			// The key group id is an int written in decimal, like the call and terminal ids above
			// it.
			oXmlAttribute.Value			= nKeyGroupId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 22 with key 0. No RequestMsg was created for this message.
			SSCPCMSession.RequestSend(22, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;
		}
		
		/// <summary>
		/// Answers a prompt with a Response envelope. It holds Result, Device, Address, Input and
		/// Confirm elements, in that order.
		/// </summary>
		public static uint SeldalioResPrompt(int	nResultId,
			int		nTerminalId,
			string	sAdddress,
			int	nPromptId,
			string	sInputValue,
			string	sConfirmValue,
			uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_PROMPT;
			// A prompt reply is sent as a Response with key 0 and is not registered, so nothing
			// waits on it.
			uint nMsgKey = 0;

			// Only Notify leaves out the id, so this Response header still carries id="0" from the
			// zero key.
			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey, SELDALIOCmdTypes.Response);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			// Result
			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Result");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			// The result id is the only caller-chosen value on Result. The name next to it is
			// fixed.
			oXmlAttribute.Value			= nResultId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("name");
			// The result name is always the literal "Temp"; only the numeric result id varies.
			oXmlAttribute.Value			= "Temp";
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);


			// Device
			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Device");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			// The terminal id goes in Device exactly as in the request methods.
			oXmlAttribute.Value			= nTerminalId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);


			// Address
			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Address");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("value");
			// The address is written unchanged, with no dial-character filtering.
			oXmlAttribute.Value			= sAdddress;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);


			// Input
			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Input");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("promptid");
			// Input carries the prompt id as a decimal int and the entered value as text, both on
			// one element.
			oXmlAttribute.Value			= nPromptId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);


			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("value");
			oXmlAttribute.Value			= sInputValue;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);


			// Confirm
			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Confirm");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("value");
			// Confirm carries its value in its own element, separate from Input.
			oXmlAttribute.Value			= sConfirmValue;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 46 with key 0. The caller gets 0 back, and this method registered nothing under
			// it.
			SSCPCMSession.RequestSend(46, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;
		}
		
		/// <summary>
		/// Lists parked calls for one terminal and address: Device first, then Address.
		/// </summary>
		public static uint SeldalioReqParkCallList(int nTerminalId, string sAddress, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_PARK_CALL_LIST;
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand		= null;
			XmlAttribute oXmlAttribute  = null;

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Device");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= nTerminalId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			// Device is appended first, so it is the header's first payload child.
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Address");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("value");
			oXmlAttribute.Value			= sAddress;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 33 with the registered key.
			SSCPCMSession.RequestSend(33, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;		
		}

		/// <summary>
		/// Lists park groups for one terminal. The Device id is the only payload.
		/// </summary>
		public static uint SeldalioReqParkGroupList(int nTerminalId, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_PARK_GROUP_LIST;
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand			= null;
			XmlAttribute oXmlAttribute  = null;

			oXmlNodeCommand						= oRequestMessageDoc.CreateElement("Device");
			oXmlAttribute						= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value					= nTerminalId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			SSCPCMSession.RequestSend(31, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;		
		}

		/// <summary>
		/// Parks a call into a group. The payload is Device, ParkGroup with id and name, and
		/// CallIdentifier, in that order.
		/// </summary>
		public static uint SeldalioReqGroupPark(int nTerminalId, int nParkGroupId, string sParkGroupName, int nCallId, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_GROUP_PARK;
			
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand		= null;
			XmlAttribute oXmlAttribute  	= null;

			oXmlNodeCommand					= oRequestMessageDoc.CreateElement("Device");
			oXmlAttribute					= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value				= nTerminalId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand					= oRequestMessageDoc.CreateElement("ParkGroup");
			oXmlAttribute					= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value				= nParkGroupId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute					= oRequestMessageDoc.CreateAttribute("name");
			// ToString on a string returns the same text, so a null group name throws
			// NullReferenceException here, after the requester was registered.
			oXmlAttribute.Value				= sParkGroupName.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand					= oRequestMessageDoc.CreateElement("CallIdentifier");
			oXmlAttribute					= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value				= nCallId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 32 with the registered key.
			SSCPCMSession.RequestSend(32, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;
		}

		/// <summary>
		/// Picks up a parked call. The call id goes in an "identifier" attribute on a Call element,
		/// not in an "id" attribute.
		/// </summary>
		public static uint SeldalioReqGroupParkCallPickup(int nTerminalId, int nCallId, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_GROUP_PARK_CALL_PICKUP;
			
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Device");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= nTerminalId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Call");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("identifier");
			oXmlAttribute.Value			= nCallId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);
		
			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 34 with the registered key.
			SSCPCMSession.RequestSend(34, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;
		}

		/// <summary>
		/// Sends one Conference element with type, name, id and number after the Device element. It
		/// uses the same command text as SeldalioReqConferenceStart, but session code 35 instead of
		/// 203.
		/// </summary>
		public static uint SeldalioReqConference(int nTerminalId, int nType, string sName, int nId, string sNumber, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_CONFERENCE_START;
			
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);
			XmlElement oXmlNodeCommand	   = null;
			XmlAttribute oXmlAttribute     = null;

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Device");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= nTerminalId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Conference");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("type");
			// The conference type is a plain int here, not an enum, so the caller supplies the
			// numeric value directly.
			oXmlAttribute.Value			= nType.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("name");
			oXmlAttribute.Value			= sName;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= nId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("number");
			oXmlAttribute.Value			= sNumber;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			// Conference is the second and last payload child, after Device.
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			SSCPCMSession.RequestSend(35, nMsgKey, 0, 0, sMessage);	

			

			return nMsgKey;
		}

		/// <summary>
		/// Starts a conference from a terminal. The payload is Device, Originator, and then one
		/// Participant element for each address in the list.
		/// </summary>
		public static uint SeldalioReqConferenceStart(int 		nTerminalId, 
			string 	sUserId, 
			string	sOriginatorAddress, 
			ArrayList oParticipantAddresses,
			uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_CONFERENCE_START;
			
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);
			XmlElement oXmlNodeCommand	   = null;
			XmlAttribute oXmlAttribute     = null;

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Device");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= nTerminalId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Originator");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("address");
			// The originator address is sent as given. Participant addresses below are not
			// filtered either.
			oXmlAttribute.Value			= sOriginatorAddress;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			int		i;
			// Adds one Participant element per address, in list order, after the Originator
			// element.
			for (i = 0; i < oParticipantAddresses.Count; i++)
			{
				oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Participant");
				oXmlAttribute				= oRequestMessageDoc.CreateAttribute("address");
				// An entry that is not a string makes this cast throw, and a null list throws at
				// Count. Both happen after the requester was registered.
				oXmlAttribute.Value			= (string)oParticipantAddresses[i];
				oXmlNodeCommand.Attributes.Append(oXmlAttribute);
				oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);
			}

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 203 with the registered key.
			SSCPCMSession.RequestSend(203, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;
		}

		/// <summary>
		/// Asks for the conference list. The message is a bare envelope sent with code 30.
		/// </summary>
		public static uint SeldalioReqConferenceListInfo(uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_CONFERENCE_LIST_INFO;
			
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			SSCPCMSession.RequestSend(30, nMsgKey, 0, 0, sMessage);				
	
			return nMsgKey;		
		}

		/// <summary>
		/// Requests the participants of a conference, identified either by call id or by conference
		/// id, depending on bIsCall.
		/// </summary>
		public static uint SeldalioReqParticipantList(int nTerminalId, 
			int nCallId, string sConferenceId, bool bIsCall, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_PARTICIPANT_LIST;
			
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Device");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= nTerminalId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			// Device always comes first. The call or info element follows it.
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			// A participant list is requested either by call id or by conference id, never both.
			// The value that does not apply is ignored.
			if( bIsCall)
			{
				oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Call");
				oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
				// For example, call 15 with bIsCall true writes a Call element with id="15".
				oXmlAttribute.Value			= nCallId.ToString();
				oXmlNodeCommand.Attributes.Append(oXmlAttribute);
				oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);
			}
			else
			{
				oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Info");
				oXmlAttribute				= oRequestMessageDoc.CreateAttribute("confId");
				// The conference id goes as text in a confId attribute of an Info element.
				oXmlAttribute.Value			= sConferenceId;
				oXmlNodeCommand.Attributes.Append(oXmlAttribute);
				oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);
			}

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);
			
			// Code 36 with the registered key.
			SSCPCMSession.RequestSend(36, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;	
		}

		/// <summary>
		/// Removes a participant. The PartyItem is stored as the RequestMsg context without being
		/// changed here, so that object travels with the request.
		/// </summary>
		public static uint SeldalioReqRemoveParticipant(int nTerminalId, 
			string sParticipantName, string sParticipantAddress, 
			int  nCallId, PartyItem oParty, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_REMOVE_PARTICIPANT;
			
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			// Of the conference participant methods, this is the first that passes oParty instead
			// of null.
			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, oParty);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Device");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= nTerminalId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);


			// Removal, chair and floor requests use a Participant element with an "address"
			// attribute. The class, position and mute requests use Party with "addr".
			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Participant");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("name");
			oXmlAttribute.Value			= sParticipantName;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("address");
			oXmlAttribute.Value			= sParticipantAddress;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("callId");
			oXmlAttribute.Value			= nCallId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 37 with the registered key.
			SSCPCMSession.RequestSend(37, nMsgKey, 0, 0, sMessage);	
	
			return nMsgKey;		
		}

		/// <summary>
		/// Makes a participant the chair. The payload matches the removal request, but no PartyItem
		/// is attached to the RequestMsg.
		/// </summary>
		public static uint SeldalioReqSetChiar(int nTerminalId, 
			string sParticipantName, string sParticipantAddress, 
			int  nCallId, 
			uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_SET_CHAIR;
			
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Device");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= nTerminalId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Participant");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("name");
			oXmlAttribute.Value			= sParticipantName;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("address");
			oXmlAttribute.Value			= sParticipantAddress;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("callId");
			oXmlAttribute.Value			= nCallId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 38 with the registered key.
			SSCPCMSession.RequestSend(38, nMsgKey, 0, 0, sMessage);	
	
			return nMsgKey;		
		}

		/// <summary>
		/// Changes a party's conference class. The new class is sent as its integer in the
		/// confClass attribute.
		/// </summary>
		public static uint SeldalioReqChangePartyUserClass(int nTerminalId, string sParticipantName, string sParticipantAddress, 
			int nCallId, ConferenceUserClassType enUserClass, PartyItem oParty, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_CHANGE_PARTY_USERCLASS;
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			// The party object is updated to the requested class before the server answers. The
			// same object travels with the request so the response handler can act on it.
			oParty.UserClassType = enUserClass;

			// The RequestMsg holds the same PartyItem that was just changed, so the context
			// already shows the requested class.
			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, oParty);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Device");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= nTerminalId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);


			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Party");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("name");
			oXmlAttribute.Value			= sParticipantName;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("addr");
			oXmlAttribute.Value			= sParticipantAddress;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("callId");
			oXmlAttribute.Value			= nCallId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("confClass");
			// For example, a class whose enum value is 2 is written as confClass="2".
			oXmlAttribute.Value			= ((int)enUserClass).ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 65 with the registered key.
			SSCPCMSession.RequestSend(65, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;
		}

		/// <summary>
		/// Moves a party to a layout position. The position is sent as a decimal int in the pos
		/// attribute.
		/// </summary>
		public static uint SeldalioReqChangePartyPosition(int nTerminalId, string sParticipantName, string sParticipantAddress, 
			int nCallId, int nPosition, PartyItem oParty, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_CHANGE_PARTY_POSITION;
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			// As with the user class, the layout position is written to the party before the
			// request is sent.
			oParty.LayoutPosition = nPosition;

			// The stored PartyItem already holds the new position when it is registered.
			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, oParty);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Device");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= nTerminalId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);


			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Party");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("name");
			oXmlAttribute.Value			= sParticipantName;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("addr");
			oXmlAttribute.Value			= sParticipantAddress;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("callId");
			oXmlAttribute.Value			= nCallId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("pos");
			oXmlAttribute.Value			= nPosition.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 64 with the registered key.
			SSCPCMSession.RequestSend(64, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;
		}


		/// <summary>
		/// Gives the floor to a participant. The PartyItem is attached to the request but not
		/// modified here.
		/// </summary>
		public static uint SeldalioReqAssignFloor(int nTerminalId, string sParticipantName, string sParticipantAddress, 
			int nCallId, PartyItem oParty, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_ASSIGN_FLOOR;
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();
			
			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, oParty);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Device");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= nTerminalId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);


			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Participant");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("name");
			oXmlAttribute.Value			= sParticipantName;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("address");
			oXmlAttribute.Value			= sParticipantAddress;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("callId");
			oXmlAttribute.Value			= nCallId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 67 with the registered key.
			SSCPCMSession.RequestSend(67, nMsgKey, 0, 0, sMessage);	
	
			return nMsgKey;		
		}

		/// <summary>
		/// Mutes or unmutes one media type of a party. Only one of the audio and video attributes
		/// is written, chosen by enMedia.
		/// </summary>
		public static uint SeldalioReqChangeaPartyMute(int nTerminalId, string sParticipantName, string sParticipantAddress, 
			int nCallId, MediaType enMedia, bool bMuteStatus, PartyItem oParty, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_CHANGE_PARTY_MUTE;
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			// The local flag is set to the negation of bMuteStatus, while the XML below sends "on"
			// when bMuteStatus is true. Any change to one mapping has to keep the two consistent.
			if (enMedia == MediaType.MT_Audio)
				oParty.IsAudioMute = !bMuteStatus;
			else
				oParty.IsVideoMute = !bMuteStatus;

			// The PartyItem is registered after its mute flag was updated, so the context holds
			// the updated flag.
			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, oParty);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;


			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Device");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= nTerminalId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);


			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Party");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("name");
			oXmlAttribute.Value			= sParticipantName;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("addr");
			oXmlAttribute.Value			= sParticipantAddress;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("callId");
			oXmlAttribute.Value			= nCallId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			// AUdio
			if (enMedia == MediaType.MT_Audio)
			{
				// Any MediaType other than MT_Audio takes the video branch. With MT_Audio and
				// bMuteStatus true, the XML gets audio="on" and IsAudioMute was set to false
				// above.
				oXmlAttribute				= oRequestMessageDoc.CreateAttribute("audio");
				if (bMuteStatus)
					oXmlAttribute.Value		= "on"; 
				else
					oXmlAttribute.Value		= "off";

				oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			}
			// Video
			else
			{
				oXmlAttribute				= oRequestMessageDoc.CreateAttribute("video");
				if (bMuteStatus)
					oXmlAttribute.Value		= "on"; 
				else
					oXmlAttribute.Value		= "off";

				oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			}
			
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);
			
			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 66 with the registered key.
			SSCPCMSession.RequestSend(66, nMsgKey, 0, 0, sMessage);	
	
			return nMsgKey;		
		}
		/// <summary>
		/// Changes the conference layout. The payload is Device, then Info holding callId, the
		/// layout mode as an integer, and the layout text as given.
		/// </summary>
		public static uint SeldalioReqChangeConferenceLayout(int nTerminalId, 
			LayoutMode enLayoutMode, string sLayout, int nCallId, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_CHANGE_CONFERENCE_LAYOUT;
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			// Device
			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Device");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= nTerminalId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			// Info
			oXmlNodeCommand					= oRequestMessageDoc.CreateElement("Info");
			oXmlAttribute					= oRequestMessageDoc.CreateAttribute("callId");
			oXmlAttribute.Value			= nCallId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("layoutMode");
			// LayoutMode is sent as its integer, so an enum value of 1 gives layoutMode="1".
			oXmlAttribute.Value			= ((int)enLayoutMode).ToString(); 
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("layoutType");
			// The layout text is not validated. An empty string is sent as layoutType="".
			oXmlAttribute.Value			= sLayout;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 63 with the registered key.
			SSCPCMSession.RequestSend(63, nMsgKey, 0, 0, sMessage);	
	
			return nMsgKey;		
		}

		/// <summary>
		/// Asks for message counts for a user. The Message type is the text from
		/// Constant.GetMsgTypeText, not the enum's integer.
		/// </summary>
		public static uint SeldalioReqMessageSummaryInfo(string sUserId, MsgTypes enMsgType, 
			uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_MESSAGE_SUMMARY_INFO;
			
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("User");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= sUserId;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Message");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("type");
			oXmlAttribute.Value			= Constant.GetMsgTypeText(enMsgType);
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 213 with the registered key.
			SSCPCMSession.RequestSend(213, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;	
		}

		/// <summary>
		/// Lists the messages of one box. The payload is Address, User, MessageBoxType with both
		/// the enum integer and its text, and then Page.
		/// </summary>
		public static uint SeldalioReqTotalMessageList(string sUserId, string sAddress, BoxTypes enBoxType,  
			int nPage, int nPageSize, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_TOTAL_MESSAGE_LIST;
			
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Address");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("value");
			oXmlAttribute.Value			= sAddress;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("User");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= sUserId;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("MessageBoxType");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			// The box is described twice, as the enum integer in id and as text from Constant in
			// name. Both come from the same enBoxType.
			oXmlAttribute.Value			= ((int)enBoxType).ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("name");
			oXmlAttribute.Value			= Constant.GetMsgBoxTypeText(enBoxType);
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Page");
			
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("req-page");
			oXmlAttribute.Value			= nPage.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("req-size");
			oXmlAttribute.Value			= nPageSize.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 214 with the registered key.
			SSCPCMSession.RequestSend(214, nMsgKey, 0, 0, sMessage);	
		
			return nMsgKey;	
		}

		/// <summary>
		/// Acts on one voicemail item. The action and the folder each go out twice, as an integer
		/// and as text from Constant.
		/// </summary>
		public static uint SeldalioReqVoiceMailAction(string sUserId, int nTerminalId, string sAddress, 
			string sMailId, ArrayList oFwdUserList, MsgActions enAction,
			BoxTypes enBoxType,  
			uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_VOICEMAIL_ACTION;
			
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			// The mail id and action are kept with the request so the response handler knows which
			// item the result refers to.
			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, 
				new ReqInfoVoiceMailAction(sMailId, enAction));
			// The context object is created fresh for this request and registered with the key.
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Address");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("value");
			oXmlAttribute.Value			= sAddress;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);


			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Device");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= nTerminalId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);


			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("User");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= sUserId;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);


			// VoiceMailItem follows Address, Device and User. Any ForwardUser elements come after
			// it.
			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("VoiceMailItem");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= sMailId;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("action-id");
			// action-id and action both come from enAction, so they describe the same action in
			// two forms.
			oXmlAttribute.Value			= ((int)enAction).ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("action");
			oXmlAttribute.Value			= Constant.GetMsgActionText(enAction);
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("folderid");
			oXmlAttribute.Value			= ((int)enBoxType).ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("folder");
			oXmlAttribute.Value			= Constant.GetMsgBoxTypeText(enBoxType);
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);
		
			// A null forward list is allowed and simply adds no ForwardUser elements.
			if(oFwdUserList != null)
			{
				for(int i = 0; i < oFwdUserList.Count; i ++)
				{
					oXmlNodeCommand				= oRequestMessageDoc.CreateElement("ForwardUser");

					oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
					// Each entry must be a string, or this cast throws.
					oXmlAttribute.Value			= (string)oFwdUserList[i];
					oXmlNodeCommand.Attributes.Append(oXmlAttribute);

					oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);
				}
			}

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 29 with the registered key.
			SSCPCMSession.RequestSend(29, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;	
		}

		/// <summary>
		/// Lists voicemail in one box. It has the same element order as the total message list and
		/// uses code 25 instead of 214.
		/// </summary>
		public static uint SeldalioReqVoiceMailList(string sUserId, string sAddress, BoxTypes enBoxType,  
			int nPage, int nPageSize, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_VOICEMAIL_LIST;
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Address");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("value");
			oXmlAttribute.Value			= sAddress;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("User");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= sUserId;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("MessageBoxType");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= ((int)enBoxType).ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("name");
			oXmlAttribute.Value			= Constant.GetMsgBoxTypeText(enBoxType);
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Page");
			
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("req-page");
			oXmlAttribute.Value			= nPage.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("req-size");
			oXmlAttribute.Value			= nPageSize.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 25 with the registered key.
			SSCPCMSession.RequestSend(25, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;	
		}

		/// <summary>
		/// Sends a short message. The payload is Originator, one User element with all recipient
		/// ids joined, Subject, and the Base64-encoded body.
		/// </summary>
		public static uint SeldalioReqShortMessageSend( string sFromUserId, string sFromUserName, string sFromAddress, 
			ArrayList oToUserIdList, 
			string sSubject, 
			string sMessage, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_SHORT_MESSAGE_SEND;
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			// The originator is described by id, name and address on one element.
			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Originator");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= sFromUserId;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("name");
			oXmlAttribute.Value			= sFromUserName;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("address");
			oXmlAttribute.Value			= sFromAddress;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			// Starts empty, so a list with no entries leaves the User id attribute empty.
			string sToUserIds		= string.Empty;
			int i;
			// Recipient ids are joined with ';' and no trailing separator, e.g. three users
			// "a","b","c" give "a;b;c". An empty list sends an empty id.
			for(i = 0; i < oToUserIdList.Count; i ++)
			{
				if (i >0)
					sToUserIds += ";";
				// Entries must be SimpleUserInfo, otherwise the cast throws.
				sToUserIds += ((SimpleUserInfo)oToUserIdList[i]).UserId;
			}
		
			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("User");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= sToUserIds;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Subject");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("value");
			oXmlAttribute.Value			= sSubject;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand			= oRequestMessageDoc.CreateElement("Message");
			byte[] arBytes = new byte[4096];
			arBytes.Initialize();
			// A null body makes GetBytes throw, and that happens after the requester was
			// registered.
			arBytes = Encoding.UTF8.GetBytes(sMessage);

			// The body is sent as Base64 of its UTF-8 bytes, so any characters survive inside the
			// XML text. For example, "Hi" becomes "SGk=".
			oXmlNodeCommand.InnerText = Convert.ToBase64String(arBytes);
			// Base64 yields 4 characters for every started 3 bytes, so a 10-byte body becomes 16
			// characters.
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			// The name sMessage is taken by the body parameter, so the full XML goes in
			// sMessageData.
			string sMessageData = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessageData);

			// Code 207 with the registered key.
			SSCPCMSession.RequestSend(207, nMsgKey, 0, 0, sMessageData);	

			return nMsgKey;	
		}

		/// <summary>
		/// Acts on one short message. The payload is User, then ShortMessageItem with the id, the
		/// action as integer and text, and the folder as integer and text.
		/// </summary>
		public static uint SeldalioReqShortMessageAction(string sUserId, string sMailId, MsgActions enAction, 
			BoxTypes enBoxType, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_SHORT_MESSAGE_ACTION;
			
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			// Keeps the item id and action for the response handler, as in the voicemail action.
			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, 
				new ReqInfoShortMessageAction(sMailId, enAction));
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("User");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= sUserId;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);


			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("ShortMessageItem");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= sMailId;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("action-id");
			oXmlAttribute.Value			= ((int)enAction).ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("action");
			oXmlAttribute.Value			= Constant.GetMsgActionText(enAction);
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("folderid");
			oXmlAttribute.Value			= ((int)enBoxType).ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("folder");
			// The folder text comes from the same Constant helper the voicemail methods use.
			oXmlAttribute.Value			= Constant.GetMsgBoxTypeText(enBoxType);

			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessageData = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessageData);

			// Code 209 with the registered key.
			SSCPCMSession.RequestSend(209, nMsgKey, 0, 0, sMessageData);	
	
			return nMsgKey;	
		}

		/// <summary>
		/// Lists the short messages of one box for a user. There is no Address element, unlike the
		/// voicemail lists.
		/// </summary>
		public static uint SeldalioReqShortMessageList(string sUserId,BoxTypes enBoxType,  
			int nPage, int nPageSize, uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_SHORT_MESSAGE_LIST;
			
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;


			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("User");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= sUserId;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("MessageBoxType");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= ((int)enBoxType).ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("name");
			oXmlAttribute.Value			= Constant.GetMsgBoxTypeText(enBoxType);
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Page");
			
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("req-page");
			oXmlAttribute.Value			= nPage.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("req-size");
			oXmlAttribute.Value			= nPageSize.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 210 with the registered key.
			SSCPCMSession.RequestSend(210, nMsgKey, 0, 0, sMessage);	

			return nMsgKey;	
		}

		/// <summary>
		/// Opens one short message. The payload is User, MessageBoxType with id and name, and
		/// ShortMessageItem with the message id.
		/// </summary>
		public static uint SeldalioReqShortMessageRead(string sUserId, BoxTypes enBoxType,
			string sMessageId, MsgReadTypes enReadType, 
			uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_SHORT_MESSAGE_READ;
			
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			// Keeps the message id and read type for the response handler; the read type itself is
			// not put in the XML.
			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, 
				new ReqInfoShortMessageRead(sMessageId, enReadType));
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;


			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("User");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= sUserId;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("MessageBoxType");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= ((int)enBoxType).ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("name");
			oXmlAttribute.Value			= Constant.GetMsgBoxTypeText(enBoxType);
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("ShortMessageItem");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			// The message id is a string here. The forward request below takes an int.
			oXmlAttribute.Value			= sMessageId;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 211 with the registered key.
			SSCPCMSession.RequestSend(211, nMsgKey, 0, 0, sMessage);	
											   
			return nMsgKey;	
		}

		/// <summary>
		/// Forwards one short message. The message id is an int here, and MessageBoxType carries
		/// only the integer id, with no name attribute.
		/// </summary>
		public static uint SeldalioReqForwardShortMessage(string sFromUserId, ArrayList oToUserIdList,
			BoxTypes enBoxType, int nMessageId, 
			uint nRequesterId)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_FORWARD_SHORT_MESSAGE;
			
			uint nMsgKey = (uint)CMMessageKeyManager.getMsgKey();

			RequestMsg oRequestMsg = new RequestMsg(sSeldalioCmdType, nMsgKey, nRequesterId, null);
			CMMessageKeyManager.addRequester(nMsgKey, oRequestMsg);

			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, nMsgKey);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("User");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= sFromUserId;
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("MessageBoxType");
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			oXmlAttribute.Value			= ((int)enBoxType).ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("ShortMessageItem");

			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
			// For example, message 12 is written as id="12".
			oXmlAttribute.Value			= nMessageId.ToString();
			oXmlNodeCommand.Attributes.Append(oXmlAttribute);

			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);


			int		i;
			// Unlike the voicemail action, this list must not be null, and each entry must be a
			// string or the cast throws.
			for (i = 0; i < oToUserIdList.Count; i ++)
			{
				oXmlNodeCommand				= oRequestMessageDoc.CreateElement("ForwardUser");			
				oXmlAttribute				= oRequestMessageDoc.CreateAttribute("id");
				// Each ForwardUser is appended after ShortMessageItem, one for each recipient, in
				// list order.
				oXmlAttribute.Value			= (string)oToUserIdList[i];
				oXmlNodeCommand.Attributes.Append(oXmlAttribute);

				oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);
			}

			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Debug(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 212 with the registered key.
			SSCPCMSession.RequestSend(212, nMsgKey, 0, 0, sMessage);	
	
			return nMsgKey;	
		}

		/// <summary>
		/// A notification with key 0. The envelope is built only for the log; the payload passed to
		/// the session is an empty string.
		/// </summary>
		public static void SeldalioNotifyKeepAlive()
		{
			// The envelope built here is a Notify with no id. It serves only the log lines below.
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_KEEP_ALIVE;
			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, 0, SELDALIOCmdTypes.Notify);

			string sMessage = oRequestMessageDoc.OuterXml;

			// The command name is logged at Info and the XML at Debug, while the request methods
			// log both at Debug.
			Logger.Info(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 10 with key 0 and an empty string as payload, so none of the XML built above is
			// sent.
			SSCPCMSession.RequestSend(10, 0, 0, 0, "");	
		}

		/// <summary>
		/// Tells the other side whether the service is ready, using a notification that holds one
		/// Service element.
		/// </summary>
		public static void SeldalioNotifyServiceReady(bool isReady)
		{
			string sSeldalioCmdType = MsgConstant.SELDALIO_MSG_SERVICE_SERVICE_READY_NOTIFY;
			XmlDocument oRequestMessageDoc = SSCPCMProvider.GetDefaultSELDALIOXmlDoc(sSeldalioCmdType, 0, SELDALIOCmdTypes.Notify);

			XmlElement oXmlNodeCommand	= null;
			XmlAttribute oXmlAttribute  = null;

			oXmlNodeCommand				= oRequestMessageDoc.CreateElement("Service");
			// The attribute name is the literal "s". Its value is set just below.
			oXmlAttribute				= oRequestMessageDoc.CreateAttribute("s");
			// Readiness is sent as "1" or "0".
			if(isReady)
				oXmlAttribute.Value			= "1";
			else
				oXmlAttribute.Value			= "0";

			oXmlNodeCommand.Attributes.Append(oXmlAttribute);
			// Service is the only payload child, and it sits inside the notify header.
			oRequestMessageDoc.DocumentElement.FirstChild.AppendChild(oXmlNodeCommand);
		
			string sMessage = oRequestMessageDoc.OuterXml;

			Logger.Info(LogType.UI,"====SELDALIO Cmd====\r\n" + sSeldalioCmdType);
			Logger.Debug(LogType.UI,"\r\n====Generate Xml====\r\n" + sMessage);

			// Code 217 with key 0 and the full XML. Keep-alive, by contrast, sends an empty
			// string.
			SSCPCMSession.RequestSend(217, 0, 0, 0, sMessage);	
		}
	}
}
