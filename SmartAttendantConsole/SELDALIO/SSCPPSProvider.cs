/*
 * Builds SELDALIO XML messages and hands them to SSCPPSSession for sending. Each request method
 * takes a fresh key from PSMessageKeyManager and, in most of them, stores a RequestMsg under that
 * key, sometimes with a ReqInfo object describing the change. It then gets the envelope from
 * GetDefaultSELDALIOXmlDoc and appends payload elements to its command element. The serialized
 * text is logged and passed to SSCPPSSession.RequestSend together with a numeric command code and
 * the key, and the key is returned to the caller. The two notify methods take no key, store
 * nothing, send 0 as the key and return nothing.
 */
using System;
using System.Xml;
using System.Collections;
using SmartAttendantConsole.Data;

namespace SmartAttendantConsole.SELDALIO
{
	/// <summary>
	/// Static builders for SELDALIO messages. Each request method follows the same pattern: take a
	/// message key, register a RequestMsg, build the XML, log it, send it, and return the key so
	/// the caller can match the reply.
	/// </summary>
	public class SSCPPSProvider
	{
		/// <summary>
		/// All members are static, so an instance carries no state and is never needed to build or
		/// send a message.
		/// </summary>
		public SSCPPSProvider()
		{
		}

		/// <summary>
		/// Shortcut for requests: the type defaults to Request, so the envelope gets both the name
		/// and the id attribute.
		/// </summary>
		public static XmlDocument GetDefaultSELDALIOXmlDoc(string sCmdName, uint nMsgId)
		{
			return GetDefaultSELDALIOXmlDoc(sCmdName, nMsgId, SELDALIOCmdTypes.Request);
		}

		/// <summary>
		/// Builds the common envelope: an XML declaration, an SELDALIO root, and one command element
		/// named by the message type and carrying a "name" attribute. Callers append their payload
		/// to DocumentElement.FirstChild, so the command element must stay the root's first and
		/// only child.
		/// </summary>
		public static XmlDocument GetDefaultSELDALIOXmlDoc(string sCmdName, uint nMsgId, SELDALIOCmdTypes enSELDALIOType)
		{
			// Reused scratch references; each attribute is created, filled and appended before the
			// variable is pointed at the next one.
			XmlElement	oEle	= null;
			XmlAttribute	oAttr	= null;
			string sCmdType = string.Empty;

			// Any value other than Request or Response falls through to the notify element name,
			// so Notify and any unlisted enum value produce the same element.
			if (enSELDALIOType == SELDALIOCmdTypes.Request) sCmdType = MsgConstant.SELDALIO_CMD_TYPE_TEXT_REQUEST;
			else if (enSELDALIOType == SELDALIOCmdTypes.Response) sCmdType = MsgConstant.SELDALIO_CMD_TYPE_TEXT_RESPONSE;
			else sCmdType = MsgConstant.SELDALIO_CMD_TYPE_TEXT_NOTIFY;
			
			// The declaration is appended before the root element, so it comes out first in
			// OuterXml as the XML declaration must.
			XmlDocument oDoc = new XmlDocument();
			oDoc.AppendChild(oDoc.CreateXmlDeclaration("1.0", "utf-8", "yes"));
			oDoc.AppendChild(oDoc.CreateElement("SELDALIO"));
			// The command element is named by the message type text, not by the command; the
			// command itself travels in the name attribute.
			oEle	= oDoc.CreateElement(sCmdType);
			oAttr	= oDoc.CreateAttribute("name");
			oAttr.Value = sCmdName;
			oEle.Attributes.Append(oAttr);
			// Only Request and Response carry an id. For example, ("X", 7) with the Request
			// default yields a command element with name="X" id="7", while a Notify built with key
			// 0 has name only, so the 0 never reaches the wire.
			if (enSELDALIOType != SELDALIOCmdTypes.Notify) {
				oAttr	= oDoc.CreateAttribute("id");
				oAttr.Value = nMsgId.ToString();
				oEle.Attributes.Append(oAttr);
			}	
			// Appended last, after its attributes are set, so it becomes
			// DocumentElement.FirstChild, which is where every caller appends its payload.
			oDoc.DocumentElement.AppendChild(oEle);
			return oDoc;
		}

		//Login Request
		public static uint SeldalioReqLogin(string sUserId, string sPassword, string sVersion, string sIP, int nSELDALIOPort, 
													int nLoginRetryCount, string sKey, uint nRequesterId)
		{
			// MsgId creation part
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_LOGIN;
			// The key is taken first because the same number goes into the stored RequestMsg, the
			// envelope id attribute and RequestSend; all three must match for the reply to be
			// paired with this request.
			uint nMsgId = PSMessageKeyManager.getMsgKey();
			// Request store part
			try {
				RequestMsg oRequestMsg = new RequestMsg(sSELDALIOCmdName, nMsgId, nRequesterId, null);
				// The pending entry is stored before the message is sent, so it already exists
				// when RequestSend hands the text off.
				PSMessageKeyManager.addRequester(nMsgId, oRequestMsg);

				// The two-argument overload marks this as a Request, so the key appears as the id
				// attribute.
				XmlDocument oDoc = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, nMsgId);
				XmlElement	oEle	= null;
				XmlAttribute	oAttr	= null;
				// User carries the credentials and connection details as attributes rather than
				// child elements.
				oEle = oDoc.CreateElement("User");
				oAttr = oDoc.CreateAttribute("id");
				oAttr.Value = sUserId;
				oEle.Attributes.Append(oAttr);
				oAttr = oDoc.CreateAttribute("password");
				oAttr.Value = sPassword;
				oEle.Attributes.Append(oAttr);
				oAttr = oDoc.CreateAttribute("key");
				oAttr.Value = sKey;
				oEle.Attributes.Append(oAttr);
				oAttr = oDoc.CreateAttribute("version");
				oAttr.Value = sVersion;
				oEle.Attributes.Append(oAttr);
				oAttr = oDoc.CreateAttribute("type");
				// The type value is a fixed literal written for every login, not taken from any
				// argument.
				oAttr.Value = "4";
				oEle.Attributes.Append(oAttr);
				oAttr = oDoc.CreateAttribute("ip");
				oAttr.Value = sIP;
				oEle.Attributes.Append(oAttr);
				oAttr = oDoc.CreateAttribute("sscpport");
				// Concatenating with an empty string turns the int into text, so 7000 becomes
				// "7000".
				oAttr.Value = nSELDALIOPort + "";
				oEle.Attributes.Append(oAttr);
				oAttr = oDoc.CreateAttribute("retry-count");
				// Converted the same way; a retry count of 0 is written as "0".
				oAttr.Value = nLoginRetryCount + "";
				oEle.Attributes.Append(oAttr);
				// Attaching to FirstChild puts User inside the command element built by the
				// envelope helper.
				oDoc.DocumentElement.FirstChild.AppendChild(oEle);

				// This snapshot must be taken before the masking below; moving it after the two
				// SetAttribute calls would send "****" as the password and key.
				string sOuterXml = oDoc.OuterXml;

				// Credentials are masked in the logged copy only
				oEle.SetAttribute("password", "****");
				// SetAttribute overwrites the existing attributes on the same element, so the
				// document now differs from the captured sOuterXml.
				oEle.SetAttribute("key", "****");
			
				Logger.Debug("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
				// Login is the only method that logs oDoc.OuterXml instead of sOuterXml, which is
				// what makes the logged copy show the masked values.
				Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + oDoc.OuterXml);

				// The unmasked snapshot is what gets sent.
				SSCPPSSession.RequestSend(201, nMsgId, 0, 0, sOuterXml);
			}
			catch(Exception ex) {
				// Any exception from storing, building or sending reaches the caller, so no key is
				// returned when login fails along the way.
				throw ex;
			}
			return nMsgId;
		}

		//Logout Request
		public static uint SeldalioReqLogout(string sUserId, LogoutCause nCauseId, uint nRequesterId)
		{
			// MsgId creation part
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_LOGOUT;
			// As in every request, the key drawn here is reused for the RequestMsg, the id
			// attribute and the send.
			uint nMsgId = PSMessageKeyManager.getMsgKey();

			// Request store part
			RequestMsg oRequestMsg = new RequestMsg(sSELDALIOCmdName, nMsgId, nRequesterId, null);
			PSMessageKeyManager.addRequester(nMsgId, oRequestMsg);

			XmlDocument oDoc = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, nMsgId);
			XmlElement	oEle	= null;
			XmlAttribute	oAttr	= null;
			oEle = oDoc.CreateElement("Cause");
			oAttr = oDoc.CreateAttribute("id");
			// The enum is sent as its integer value; a cause whose value is 3 is written as
			// id="3".
			oAttr.Value = ((int)nCauseId).ToString();
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			string sOuterXml = oDoc.OuterXml;
			
			Logger.Debug("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			// The first argument is the numeric command code for this message. It must stay paired
			// with SELDALIO_MSG_LOGOUT, just as each method pairs its own code with its command name.
			SSCPPSSession.RequestSend(200, nMsgId, 0, 0, sOuterXml);
			return nMsgId;
		}

		//PSPreference Request
		public static uint SeldalioReqPSPreference(string sId, bool isIpv4, uint nRequesterId)
		{
			// MsgId creation part
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_PSPREFERENCE;
			uint nMsgId = PSMessageKeyManager.getMsgKey();

			// Request store part
			RequestMsg oRequestMsg = new RequestMsg(sSELDALIOCmdName, nMsgId, nRequesterId, null);
			PSMessageKeyManager.addRequester(nMsgId, oRequestMsg);

			XmlDocument oDoc = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, nMsgId);
			XmlElement	oEle	= null;
			XmlAttribute	oAttr	= null;
			// Info holds the user and the IP family the preference is asked for.
			oEle = oDoc.CreateElement("Info");
			oAttr = oDoc.CreateAttribute("user");
			oAttr.Value = sId;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("iptype");
			// The bool chooses between two fixed strings, so only "IPv4" or "IPv6" can be sent.
			if (isIpv4)
				oAttr.Value = "IPv4";
			else
				oAttr.Value = "IPv6";
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			string sOuterXml = oDoc.OuterXml;
			
			Logger.Debug("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			// The caller's id goes out only in the user attribute of Info; the key is what links
			// the reply to this call.
			SSCPPSSession.RequestSend(423, nMsgId, 0, 0, sOuterXml);
			return nMsgId;
		}

		//ProfileInfo Request
		public static uint SeldalioReqProfileInfo(string sUserId, string sGroupId, uint nRequesterId)
		{
			// MsgId creation part
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_PROFILE_INFO;
			uint nMsgId = PSMessageKeyManager.getMsgKey();

			// Request store part
			RequestMsg oRequestMsg = new RequestMsg(sSELDALIOCmdName, nMsgId, nRequesterId, null);
			PSMessageKeyManager.addRequester(nMsgId, oRequestMsg);

			XmlDocument oDoc = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, nMsgId);
			XmlElement	oEle	= null;
			XmlAttribute	oAttr	= null;
			// The user id goes into attribute i and the group id into attribute g of a single US
			// element.
			oEle = oDoc.CreateElement("US");
			oAttr = oDoc.CreateAttribute("i");
			oAttr.Value = sUserId;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("g");
			oAttr.Value = sGroupId;
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			string sOuterXml = oDoc.OuterXml;
			
			Logger.Debug("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			SSCPPSSession.RequestSend(402, nMsgId, 0, 0, sOuterXml);
			return nMsgId;
		}

		//ProfileSet Request
		public static uint SeldalioReqProfileSet(UserProfile oProfile, uint nRequesterId)
		{
			// MsgId creation part
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_PROFILE_SET;
			uint nMsgId = PSMessageKeyManager.getMsgKey();

			// Request store part
			RequestMsg oRequestMsg = new RequestMsg(sSELDALIOCmdName, nMsgId, nRequesterId, null);
			PSMessageKeyManager.addRequester(nMsgId, oRequestMsg);

			// The caller's UserProfile is read field by field here; nothing about it is stored
			// with the pending request.
			XmlDocument oDoc = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, nMsgId);
			XmlElement	oEle	= null;
			XmlAttribute	oAttr	= null;
			// Each profile field maps to one short attribute on US, in the order written; the
			// attribute names are what the receiver reads, so they must not be renamed.
			oEle = oDoc.CreateElement("US");
			oAttr = oDoc.CreateAttribute("i");
			oAttr.Value = oProfile.UserId;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("n");
			oAttr.Value = oProfile.UserName;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("g");
			oAttr.Value = oProfile.GroupId;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("b");
			oAttr.Value = oProfile.BirthDay;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("j");
			oAttr.Value = oProfile.Job;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("p");
			oAttr.Value = oProfile.Post;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("e");
			oAttr.Value = oProfile.EmailAddress;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("h");
			oAttr.Value = oProfile.HomePhoneNumber;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("m");
			oAttr.Value = oProfile.MobilePhoneNumber;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("in");
			oAttr.Value = oProfile.Introduce;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("r");
			oAttr.Value = oProfile.Religion;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("of");
			// bool.ToString gives "True" or "False"; ToLower turns them into "true" or "false",
			// matching the lowercase literals written in the presence update.
			oAttr.Value = oProfile.IsOpen.ToString().ToLower();
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			string sOuterXml = oDoc.OuterXml;
			
			Logger.Debug("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			SSCPPSSession.RequestSend(403, nMsgId, 0, 0, sOuterXml);
			return nMsgId;
		}

		//UserPhotoInfo Request
		public static uint SeldalioReqUserPhotoInfo(string sUserId, int nReqPage, uint nRequesterId)
		{
			// MsgId creation part
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_USER_PHOTO_INFO;
			uint nMsgId = PSMessageKeyManager.getMsgKey();

			// Request store part
			RequestMsg oRequestMsg = new RequestMsg(sSELDALIOCmdName, nMsgId, nRequesterId, null);
			PSMessageKeyManager.addRequester(nMsgId, oRequestMsg);

			// The message consists of the envelope alone: the command name and the key in its id
			// attribute, with no payload element.
			XmlDocument oDoc = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, nMsgId);
			
			string sOuterXml = oDoc.OuterXml;
			
			Logger.Debug("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			SSCPPSSession.RequestSend(420, nMsgId, 0, 0, sOuterXml);
			return nMsgId;
		}

		//SetUserPhoto Request
		public static uint SeldalioReqSetUserPhoto(string sUserId, int nTotalPage, int nCurrPage, string sPhotoData, uint nRequesterId)
		{
			// MsgId creation part
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_SET_USER_PHOTO;
			uint nMsgId = PSMessageKeyManager.getMsgKey();

			// Request store part
			RequestMsg oRequestMsg = new RequestMsg(sSELDALIOCmdName, nMsgId, nRequesterId, null);
			PSMessageKeyManager.addRequester(nMsgId, oRequestMsg);

			XmlDocument oDoc = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, nMsgId);
			XmlElement	oEle	= null;
			XmlAttribute	oAttr	= null;
			// Page gives tp as the total page count and cp as the current page, so a photo split
			// into three pieces is sent as three requests with tp="3" and cp from 1 to 3, each
			// getting its own key.
			oEle = oDoc.CreateElement("Page");
			oAttr = oDoc.CreateAttribute("tp");
			oAttr.Value = nTotalPage.ToString();
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("cp");
			oAttr.Value = nCurrPage.ToString();
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			// Page, User and Photo are appended to the same command element in this order, so they
			// appear as siblings in that sequence.
			oEle = oDoc.CreateElement("User");
			oAttr = oDoc.CreateAttribute("id");
			oAttr.Value = sUserId;
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			oEle = oDoc.CreateElement("Photo");
			
			// The photo data goes in as element text rather than an attribute; InnerText escapes
			// markup characters, so the string reaches the receiver unchanged.
			oEle.InnerText = sPhotoData;
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			string sOuterXml = oDoc.OuterXml;
			
			Logger.Debug("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			SSCPPSSession.RequestSend(421, nMsgId, 0, 0, sOuterXml);
			return nMsgId;
		}

		//AddressList Request
		public static uint SeldalioReqAddressList(string sContactId, ListTypes enListType, int nReqPage, uint nVersion, uint nRequesterId)
		{
			// MsgId creation part
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_ADDRESS_LIST;
			uint nMsgId = PSMessageKeyManager.getMsgKey();

			// The envelope is built from the same key that is passed to RequestSend below.
			XmlDocument oDoc = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, nMsgId);
			XmlElement	oEle	= null;
			XmlAttribute	oAttr	= null;
			// AddressBook names the book by id and describes it twice: type as the enum's integer
			// and name as the text Constant.GetListTypeText returns for it.
			oEle = oDoc.CreateElement("AddressBook");
			oAttr = oDoc.CreateAttribute("id");
			oAttr.Value = sContactId;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("type");
			oAttr.Value = ((int)enListType).ToString();
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("name");
			oAttr.Value = Constant.GetListTypeText(enListType);
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("ver");
			// The caller's version number is written in decimal, so 12 becomes ver="12".
			oAttr.Value = nVersion.ToString();
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);
			
			string sOuterXml = oDoc.OuterXml;
			
			Logger.Debug("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			SSCPPSSession.RequestSend(400, nMsgId, 0, 0, sOuterXml);
			return nMsgId;
		}

		//AddressVersion Request
		public static uint SeldalioReqAddressVersion(ListTypes enListType, string sIntraPublicVersion, string sExternalPublicVersion, uint nRequesterId)
		{
			// MsgId creation part
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_ADDRESS_LIST_VERSION;
			uint nMsgId = PSMessageKeyManager.getMsgKey();

			// Request store part
			RequestMsg oRequestMsg = new RequestMsg(sSELDALIOCmdName, nMsgId, nRequesterId, null);
			PSMessageKeyManager.addRequester(nMsgId, oRequestMsg);

			XmlDocument oDoc = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, nMsgId);
			XmlElement	oEle	= null;
			XmlAttribute	oAttr	= null;
			// Unlike the address list request, this AddressBook has no id or name; it carries the
			// list type and the version strings.
			oEle = oDoc.CreateElement("AddressBook");
			oAttr = oDoc.CreateAttribute("type");
			oAttr.Value = ((int)enListType).ToString();
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("icv");
			// Both version strings are passed through as given, with no conversion.
			oAttr.Value = sIntraPublicVersion;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("ocv");
			oAttr.Value = sExternalPublicVersion;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("ipv");
			// The ipv and opv attributes are fixed at "0" for every call, whatever the caller
			// knows.
			oAttr.Value = "0";
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("opv");
			oAttr.Value = "0";
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);
			
			string sOuterXml = oDoc.OuterXml;
			
			Logger.Debug("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			SSCPPSSession.RequestSend(435, nMsgId, 0, 0, sOuterXml);
			return nMsgId;
		}
				
		//PresenceInfo Request
		public static uint SeldalioReqPresenceInfo(string sUserId, string sGroupId, PresenceInfoMode enMode, 
												ArrayList oAddressValues, uint nRequesterId)
		{
			// MsgId creation part
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_PRESENCE_INFO;
			uint nMsgId = PSMessageKeyManager.getMsgKey();

			// Request store part
			RequestMsg oRequestMsg = new RequestMsg(sSELDALIOCmdName, nMsgId, nRequesterId, null);
			PSMessageKeyManager.addRequester(nMsgId, oRequestMsg);

			XmlDocument oDoc = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, nMsgId);
			XmlElement	oEle	= null;
			XmlAttribute	oAttr	= null;
			// MD carries the mode as the enum's integer value in attribute i.
			oEle = oDoc.CreateElement("MD");
			oAttr = oDoc.CreateAttribute("i");
			oAttr.Value = ((int)enMode).ToString();
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			
			// A second US element follows MD, carrying user id in i and group id in g.
			oEle = oDoc.CreateElement("US");
			oAttr = oDoc.CreateAttribute("i");
			oAttr.Value = sUserId;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("g");
			oAttr.Value = sGroupId;
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			// A null list adds no AD element, so the request then has only MD and US.
			if (oAddressValues != null)
			{
				string sValues = string.Empty;
				AddressInfo oInfo = null;
				// Addresses are joined with commas and no trailing separator; two entries "a" and
				// "b" give "a,b".
				for (int i = 0; i < oAddressValues.Count; i++) {
					if (i > 0) sValues += ",";
					// Every item must be an AddressInfo; any other object in the list throws
					// InvalidCastException here, before anything is sent.
					oInfo = (AddressInfo)oAddressValues[i];
					sValues += oInfo.Address;
				}
				// An empty but non-null list also adds no AD element, since sValues stays empty.
				if (oAddressValues.Count > 0) {
					oEle = oDoc.CreateElement("AD");
					oAttr = oDoc.CreateAttribute("v");
					oAttr.Value = sValues;
					oEle.Attributes.Append(oAttr);
					oDoc.DocumentElement.FirstChild.AppendChild(oEle);
				}
			}
			
			string sOuterXml = oDoc.OuterXml;
			
			Logger.Debug("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			SSCPPSSession.RequestSend(404, nMsgId, 0, 0, sOuterXml);
			return nMsgId;
		}

		//PresenceUpdate Request
		public static uint SeldalioReqPresenceUpdate(string sUserId, string sGroupId, UserStatus enStatus, string sDisplayName, bool isPresenceUpdate, ArrayList oAddressValues, uint nRequesterId)
		{
			// MsgId creation part
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_PRESENCE_UPDATE;
			uint nMsgId = PSMessageKeyManager.getMsgKey();

			// Request store part
			RequestMsg oRequestMsg = new RequestMsg(sSELDALIOCmdName, nMsgId, nRequesterId, new ReqInfoPresenceUpdate(enStatus, sDisplayName));
			PSMessageKeyManager.addRequester(nMsgId, oRequestMsg);

			XmlDocument oDoc = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, nMsgId);
			XmlElement	oEle	= null;
			XmlAttribute	oAttr	= null;
			oEle = oDoc.CreateElement("US");
			oAttr = oDoc.CreateAttribute("s");
			// Status is sent as the enum's integer value in attribute s.
			oAttr.Value = ((int)enStatus).ToString();
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("d");
			oAttr.Value = sDisplayName;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("p");
			// The bool becomes the lowercase literal "true" or "false" in attribute p.
			if (isPresenceUpdate)
				oAttr.Value = "true";
			else
				oAttr.Value = "false";
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);
			
			string sOuterXml = oDoc.OuterXml;
			
			Logger.Debug("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			SSCPPSSession.RequestSend(405, nMsgId, 0, 0, sOuterXml);
			return nMsgId;
		}

		//PresenceAllAddress Request
		public static uint SeldalioReqPresenceAllAddress(string sUserId, int nReqPage, uint nRequesterId)
		{
			// MsgId creation part
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_PRESENCE_ALL_ADDRESS;
			uint nMsgId = PSMessageKeyManager.getMsgKey();

			// Request store part
			RequestMsg oRequestMsg = new RequestMsg(sSELDALIOCmdName, nMsgId, nRequesterId, null);
			PSMessageKeyManager.addRequester(nMsgId, oRequestMsg);

			// Like the photo info request, this one sends only the envelope: command name and key.
			XmlDocument oDoc = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, nMsgId);
			
			string sOuterXml = oDoc.OuterXml;
			
			Logger.Debug("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			SSCPPSSession.RequestSend(430, nMsgId, 0, 0, sOuterXml);
			return nMsgId;
		}

		//PresenceAllUser Request
		public static uint SeldalioReqPresenceAllUser(string sUserId, int nReqPage, uint nRequesterId)
		{
			// MsgId creation part
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_PRESENCE_ALL_USER;
			uint nMsgId = PSMessageKeyManager.getMsgKey();

			// Request store part
			RequestMsg oRequestMsg = new RequestMsg(sSELDALIOCmdName, nMsgId, nRequesterId, null);
			PSMessageKeyManager.addRequester(nMsgId, oRequestMsg);

			// Same envelope-only form as the all-address request; only the command name and the
			// numeric code sent below differ.
			XmlDocument oDoc = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, nMsgId);
			
			string sOuterXml = oDoc.OuterXml;
			
			Logger.Debug("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			SSCPPSSession.RequestSend(431, nMsgId, 0, 0, sOuterXml);
			return nMsgId;
		}

		//GroupAdd Request
		public static uint SeldalioReqGroupAdd(ListTypes enListType, string sUserId, string sParentOu, string sGroupTitle, uint nRequesterId)
		{
			// MsgId creation part
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_GROUP_ADD;
			uint nMsgId = PSMessageKeyManager.getMsgKey();

			// Request store part
			RequestMsg oRequestMsg = new RequestMsg(sSELDALIOCmdName, nMsgId, nRequesterId, new ReqInfoGroupAdd(sGroupTitle, enListType));
			PSMessageKeyManager.addRequester(nMsgId, oRequestMsg);

			XmlDocument oDoc = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, nMsgId);
			XmlElement	oEle	= null;
			XmlAttribute	oAttr	= null;
			// AddressBook comes first and Group second under the command element.
			oEle = oDoc.CreateElement("AddressBook");
			oAttr = oDoc.CreateAttribute("type");
			oAttr.Value = ((int)enListType).ToString();
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("name");
			oAttr.Value = Constant.GetListTypeText(enListType);
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			oEle = oDoc.CreateElement("Group");
			// The new group is described by its parent and title; no group id is sent, since none
			// is passed in.
			oAttr = oDoc.CreateAttribute("parent");
			oAttr.Value = sParentOu;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("title");
			oAttr.Value = sGroupTitle;
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			string sOuterXml = oDoc.OuterXml;
			
			Logger.Debug("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			SSCPPSSession.RequestSend(407, nMsgId, 0, 0, sOuterXml);
			return nMsgId;
		}

		//GroupModify Request
		public static uint SeldalioReqGroupModify(ListTypes enListType, string sUserId, string sGroupId, string sNewGroupTitle, 
												uint nRequesterId)
		{
			// MsgId creation part
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_GROUP_MODIFY;
			uint nMsgId = PSMessageKeyManager.getMsgKey();

			// Request store part
			RequestMsg oRequestMsg = new RequestMsg(sSELDALIOCmdName, nMsgId, nRequesterId, 
													new ReqInfoGroupModify(sGroupId, sNewGroupTitle, enListType));
			PSMessageKeyManager.addRequester(nMsgId, oRequestMsg);

			XmlDocument oDoc = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, nMsgId);
			XmlElement	oEle	= null;
			XmlAttribute	oAttr	= null;
			oEle = oDoc.CreateElement("AddressBook");
			oAttr = oDoc.CreateAttribute("type");
			oAttr.Value = ((int)enListType).ToString();
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("name");
			oAttr.Value = Constant.GetListTypeText(enListType);
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			oEle = oDoc.CreateElement("Group");
			oAttr = oDoc.CreateAttribute("id");
			oAttr.Value = sGroupId;
			oEle.Attributes.Append(oAttr);
			// The new title goes in new-grp-title next to the id of the group being changed.
			oAttr = oDoc.CreateAttribute("new-grp-title");
			oAttr.Value = sNewGroupTitle;
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			string sOuterXml = oDoc.OuterXml;
			
			Logger.Debug("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			SSCPPSSession.RequestSend(408, nMsgId, 0, 0, sOuterXml);
			return nMsgId;
		}

		//GroupDelete Request
		public static uint SeldalioReqGroupDelete(ListTypes enListType, string sUserId, string sGroupId, uint nRequesterId)
		{
			// MsgId creation part
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_GROUP_DELETE;
			uint nMsgId = PSMessageKeyManager.getMsgKey();

			// Request store part
			RequestMsg oRequestMsg = new RequestMsg(sSELDALIOCmdName, nMsgId, nRequesterId, new ReqInfoGroupDelete(sGroupId, enListType));
			PSMessageKeyManager.addRequester(nMsgId, oRequestMsg);

			XmlDocument oDoc = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, nMsgId);
			XmlElement	oEle	= null;
			XmlAttribute	oAttr	= null;
			oEle = oDoc.CreateElement("AddressBook");
			oAttr = oDoc.CreateAttribute("type");
			oAttr.Value = ((int)enListType).ToString();
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("name");
			oAttr.Value = Constant.GetListTypeText(enListType);
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			// Only the group id identifies what is deleted; the AddressBook element before it
			// gives the list type.
			oEle = oDoc.CreateElement("Group");
			oAttr = oDoc.CreateAttribute("id");
			oAttr.Value = sGroupId;
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			string sOuterXml = oDoc.OuterXml;
			
			Logger.Debug("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			SSCPPSSession.RequestSend(409, nMsgId, 0, 0, sOuterXml);
			return nMsgId;
		}

		//UserSearch Request
		public static uint SeldalioReqUserSearch(string sId, ListTypes enListType, SearchModes enSearchMode, 
												string sSearchKey, int nPage, int nPageSize, uint nRequesterId)
		{
			// MsgId creation part
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_USER_SEARCH;
			uint nMsgId = PSMessageKeyManager.getMsgKey();

			// Request store part
			RequestMsg oRequestMsg = new RequestMsg(sSELDALIOCmdName, nMsgId, nRequesterId, null);
			PSMessageKeyManager.addRequester(nMsgId, oRequestMsg);

			XmlDocument oDoc = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, nMsgId);
			XmlElement	oEle	= null;
			XmlAttribute	oAttr	= null;
			oEle = oDoc.CreateElement("AddressBook");
			oAttr = oDoc.CreateAttribute("type");
			oAttr.Value = ((int)enListType).ToString();
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("name");
			oAttr.Value = Constant.GetListTypeText(enListType);
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			// TUS holds the search itself: the id in i, the search mode as the text returned by
			// Constant.GetSearchModeText in sm, and the search key in sk.
			oEle = oDoc.CreateElement("TUS");
			oAttr = oDoc.CreateAttribute("i");
			oAttr.Value = sId;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("sm");
			oAttr.Value = Constant.GetSearchModeText(enSearchMode);
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("sk");
			// The search key is passed through unchanged; XmlAttribute escapes quotes and angle
			// brackets when serialized.
			oAttr.Value = sSearchKey;
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			string sOuterXml = oDoc.OuterXml;
			
			Logger.Debug("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			SSCPPSSession.RequestSend(410, nMsgId, 0, 0, sOuterXml);
			return nMsgId;
		}

		//UserAdd Request
		public static uint SeldalioReqUserAdd(string sUserId, UserInfo oUserInfo, uint nRequesterId)
		{
			// MsgId creation part
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_USER_ADD;
			uint nMsgId = PSMessageKeyManager.getMsgKey();

			// Request store part
			RequestMsg oRequestMsg = new RequestMsg(sSELDALIOCmdName, nMsgId, nRequesterId, oUserInfo);
			PSMessageKeyManager.addRequester(nMsgId, oRequestMsg);

			XmlDocument oDoc = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, nMsgId);
			XmlElement	oEle	= null;
			XmlAttribute	oAttr	= null;
			oEle = oDoc.CreateElement("AddressBook");
			oAttr = oDoc.CreateAttribute("type");
			// The list type is fixed to ExtraPrivate here, not taken from a parameter, so every
			// add targets that list.
			oAttr.Value = ((int)ListTypes.ExtraPrivate).ToString();
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("name");
			oAttr.Value = Constant.GetListTypeText(ListTypes.ExtraPrivate);
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			// TargetUser has no id attribute for an add, and its group comes from ParentGroupId.
			oEle = oDoc.CreateElement("TargetUser");
			oAttr = oDoc.CreateAttribute("name");
			oAttr.Value = oUserInfo.Name;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("group-id");
			oAttr.Value = oUserInfo.ParentGroupId;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("e-mail");
			oAttr.Value = oUserInfo.EmailAddress;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("home-address");
			// The home-address attribute is filled from HomePhoneNumber and office-address from
			// OfficePhoneNumber.
			oAttr.Value = oUserInfo.HomePhoneNumber;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("mobile");
			oAttr.Value = oUserInfo.MobilePhoneNumber;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("office-address");
			oAttr.Value = oUserInfo.OfficePhoneNumber;
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			string sOuterXml = oDoc.OuterXml;
			
			Logger.Debug("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			SSCPPSSession.RequestSend(411, nMsgId, 0, 0, sOuterXml);
			return nMsgId;
		}

		//UserModify Request
		public static uint SeldalioReqUserModify(string sUserId, UserInfo oUserInfo, uint nRequesterId)
		{
			// MsgId creation part
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_USER_MODIFY;
			uint nMsgId = PSMessageKeyManager.getMsgKey();

			// Request store part
			RequestMsg oRequestMsg = new RequestMsg(sSELDALIOCmdName, nMsgId, nRequesterId, oUserInfo);
			PSMessageKeyManager.addRequester(nMsgId, oRequestMsg);

			XmlDocument oDoc = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, nMsgId);
			XmlElement	oEle	= null;
			XmlAttribute	oAttr	= null;
			oEle = oDoc.CreateElement("AddressBook");
			oAttr = oDoc.CreateAttribute("type");
			// As with adding a user, the list type is fixed to ExtraPrivate.
			oAttr.Value = ((int)ListTypes.ExtraPrivate).ToString();
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("name");
			oAttr.Value = Constant.GetListTypeText(ListTypes.ExtraPrivate);
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			oEle = oDoc.CreateElement("TargetUser");
			// Unlike the add, TargetUser here starts with the user's id, and group-id comes from
			// GroupId rather than ParentGroupId.
			oAttr = oDoc.CreateAttribute("id");
			oAttr.Value = oUserInfo.UserId;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("group-id");
			oAttr.Value = oUserInfo.GroupId;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("name");
			oAttr.Value = oUserInfo.Name;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("e-mail");
			oAttr.Value = oUserInfo.EmailAddress;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("home-address");
			oAttr.Value = oUserInfo.HomePhoneNumber;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("mobile");
			oAttr.Value = oUserInfo.MobilePhoneNumber;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("office-address");
			oAttr.Value = oUserInfo.OfficePhoneNumber;
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			string sOuterXml = oDoc.OuterXml;
			
			Logger.Debug("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			SSCPPSSession.RequestSend(419, nMsgId, 0, 0, sOuterXml);
			return nMsgId;
		}

		//UserDelete Request
		public static uint SeldalioReqUserDelete(ListTypes enListType, string sUserId, 
												string sTargetUserId, string sTagetGroupId, uint nRequesterId)
		{
			// MsgId creation part
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_USER_DELETE;
			uint nMsgId = PSMessageKeyManager.getMsgKey();

			// Request store part
			RequestMsg oRequestMsg = new RequestMsg(sSELDALIOCmdName, nMsgId, nRequesterId, new ReqInfoUserDelete(sTargetUserId, sTagetGroupId, enListType));
			PSMessageKeyManager.addRequester(nMsgId, oRequestMsg);

			XmlDocument oDoc = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, nMsgId);
			XmlElement	oEle	= null;
			XmlAttribute	oAttr	= null;
			oEle = oDoc.CreateElement("AddressBook");
			oAttr = oDoc.CreateAttribute("type");
			oAttr.Value = ((int)enListType).ToString();
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("name");
			oAttr.Value = Constant.GetListTypeText(enListType);
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			// The user to delete is identified by both id and group-id on TargetUser.
			oEle = oDoc.CreateElement("TargetUser");
			oAttr = oDoc.CreateAttribute("id");
			oAttr.Value = sTargetUserId;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("group-id");
			oAttr.Value = sTagetGroupId;
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			string sOuterXml = oDoc.OuterXml;
			
			Logger.Debug("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			SSCPPSSession.RequestSend(413, nMsgId, 0, 0, sOuterXml);
			return nMsgId;
		}

		//UserGroupModify Request
		public static uint SeldalioReqUserGroupModify(ListTypes enListType, string sUserId, 
									string sTargetUserId, string sGroupId, string sNewGroupId, uint nRequesterId)
		{
			// MsgId creation part
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_USERGROUP_MODIFY;
			uint nMsgId = PSMessageKeyManager.getMsgKey();

			// Request store part
			RequestMsg oRequestMsg = new RequestMsg(sSELDALIOCmdName, nMsgId, nRequesterId, 
												new ReqInfoUserMove(sTargetUserId, sGroupId, sNewGroupId, enListType));
			PSMessageKeyManager.addRequester(nMsgId, oRequestMsg);

			XmlDocument oDoc = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, nMsgId);
			XmlElement	oEle	= null;
			XmlAttribute	oAttr	= null;
			oEle = oDoc.CreateElement("AddressBook");
			oAttr = oDoc.CreateAttribute("type");
			oAttr.Value = ((int)enListType).ToString();
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("name");
			oAttr.Value = Constant.GetListTypeText(enListType);
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			// Group carries the source group in id and the destination in new-id; TargetUser
			// follows with the user being moved.
			oEle = oDoc.CreateElement("Group");
			oAttr = oDoc.CreateAttribute("id");
			oAttr.Value = sGroupId;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("new-id");
			oAttr.Value = sNewGroupId;
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			oEle = oDoc.CreateElement("TargetUser");
			oAttr = oDoc.CreateAttribute("id");
			oAttr.Value = sTargetUserId;
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			string sOuterXml = oDoc.OuterXml;
			
			Logger.Debug("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			SSCPPSSession.RequestSend(414, nMsgId, 0, 0, sOuterXml);
			return nMsgId;
		}

		//FromPublicAddressToPrivateAddress Request
		public static uint SeldalioReqFromPublicAddressToPrivateAddress(ListTypes enListType, ListTypes enNewListType, string sGroupId, 
																string sNewGroupId, string sUserId, string sTargetUserId, 
																uint nRequesterId)
		{
			// MsgId creation part
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_FROM_PUBLICADDRESS_TO_PRIVATEADDRESS;
			uint nMsgId = PSMessageKeyManager.getMsgKey();

			// Request store part
			RequestMsg oRequestMsg = new RequestMsg(sSELDALIOCmdName, nMsgId, nRequesterId, new ReqInfoFromPublicAddressToPrivateAddress(sTargetUserId, sNewGroupId));
			PSMessageKeyManager.addRequester(nMsgId, oRequestMsg);

			XmlDocument oDoc = SSCPPSProvider.GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, nMsgId);
			XmlElement	oEle	= null;
			XmlAttribute	oAttr	= null;
			oEle = oDoc.CreateElement("AddressBook");
			oAttr = oDoc.CreateAttribute("type");
			oAttr.Value = ((int)enListType).ToString();
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("name");
			oAttr.Value = Constant.GetListTypeText(enListType);
			oEle.Attributes.Append(oAttr);
			// AddressBook holds both the source list (type and name) and the destination list
			// (new-type and new-name), each pair built from one enum value.
			oAttr = oDoc.CreateAttribute("new-type");
			oAttr.Value = ((int)enNewListType).ToString();
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("new-name");
			oAttr.Value = Constant.GetListTypeText(enNewListType);
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			// Group id and new-id give the source and destination groups, as in the user-group
			// move.
			oEle = oDoc.CreateElement("Group");
			oAttr = oDoc.CreateAttribute("id");
			oAttr.Value = sGroupId;
			oEle.Attributes.Append(oAttr);
			oAttr = oDoc.CreateAttribute("new-id");
			oAttr.Value = sNewGroupId;
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			oEle = oDoc.CreateElement("TargetUser");
			oAttr = oDoc.CreateAttribute("id");
			oAttr.Value = sTargetUserId;
			oEle.Attributes.Append(oAttr);
			oDoc.DocumentElement.FirstChild.AppendChild(oEle);

			string sOuterXml = oDoc.OuterXml;
			
			Logger.Debug("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			SSCPPSSession.RequestSend(415, nMsgId, 0, 0, sOuterXml);
			return nMsgId;
		}

		//Notify
		public static void SeldalioNotifyKeepAlive()
		{
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_KEEP_ALIVE;

			// A Notify envelope has no id attribute, so the 0 passed here does not appear in the
			// XML.
			XmlDocument oXmlDoc = GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, 0, SELDALIOCmdTypes.Notify);

			// Nothing is stored with PSMessageKeyManager, since no reply is matched to a notify.
			string sOuterXml = oXmlDoc.OuterXml;
			
			// The command name is logged at Info level here, where requests use Debug, so
			// keep-alives show in the log at the higher level.
			Logger.Info("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			// The key argument is 0 because no key was drawn for this message.
			SSCPPSSession.RequestSend(10, 0, 0, 0, sOuterXml);
		}

		//Notify
		public static void SeldalioNotifyServiceReady()
		{
			string sSELDALIOCmdName	= MsgConstant.SELDALIO_MSG_SERVICE_SERVICE_READY_NOTIFY;

			// Built the same way as the keep-alive: Notify type, no id attribute, no stored
			// request.
			XmlDocument oXmlDoc = GetDefaultSELDALIOXmlDoc(sSELDALIOCmdName, 0, SELDALIOCmdTypes.Notify);

			string sOuterXml = oXmlDoc.OuterXml;
			
			Logger.Info("UI", "====SELDALIO Cmd====\r\n" + sSELDALIOCmdName);
			Logger.Debug("UI", "\r\n====Generate Xml====\r\n" + sOuterXml);

			// As with the keep-alive, the key argument is 0; only the numeric command code and the
			// command name in the XML differ.
			SSCPPSSession.RequestSend(217, 0, 0, 0, sOuterXml);
		}
	}
}
