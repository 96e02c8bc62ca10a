/*
 * Plain data holders for the messages exchanged with the phone system, with no logic beyond
 * storing values. Outgoing messages derive from SELDALIORequest, and replies derive from
 * SELDALIOResult. Notification and event classes stand alone and carry only a command name plus
 * routing fields such as terminal id and call id. Each class is built with its command name, and
 * results also take an id. The parser then sets properties and adds entries to lists. Lists are
 * mostly created empty in the constructor and exposed without a setter, so callers fill the same
 * instance in place.
 */
using System;
using System.Collections;

namespace SmartAttendantConsole.SELDALIO
{
	/// <summary>
	/// Base for messages sent to the phone system. The id is a signed int and defaults to -1, while
	/// SELDALIOResult uses an unsigned id, so matching a reply to its request takes a conversion
	/// between the two types.
	/// </summary>
	public class SELDALIORequest
	{
		/// <summary>
		/// Set only through the constructor and never changed afterwards, because CmdName has no
		/// setter.
		/// </summary>
		protected string m_sCmdName = string.Empty;
		protected int m_nMsgId = -1;
		
		/// <summary>
		/// Stores both arguments as given with no checks. A null name replaces the empty-string
		/// default, so CmdName would then return null.
		/// </summary>
		public SELDALIORequest(string sCmdName, int nMsgId)
		{
			this.m_sCmdName = sCmdName;
			this.m_nMsgId = nMsgId;
		}

		public string CmdName
		{ 	
			get{return m_sCmdName;}
		}		

		/// <summary>
		/// Read-only. The constructor always assigns it, so the -1 field default survives only if a
		/// caller passes -1.
		/// </summary>
		public int MessageId
		{
			get{return m_nMsgId;}
		}
	}
	
	/// <summary>
	/// Common base of replies. The command name and id come from the constructor, while ResultId
	/// and ResultName stay at -1 and empty until the parser sets them.
	/// </summary>
	public class SELDALIOResult
	{
		/// <summary>
		/// Cast unchecked from a request id of -1, this gives 4294967295, so an unset request id
		/// never equals a small reply id.
		/// </summary>
		protected uint m_nMsgId;
		protected string m_sCmdName = string.Empty;	
		protected int m_nResultId = -1;			
		protected string m_nResultName = string.Empty;		
	
		
		public SELDALIOResult(string sCmdName, uint nMsgId)
		{
			this.m_sCmdName = sCmdName;		
			this.m_nMsgId = nMsgId;
		}	
		
		public string CmdName
		{ 	
			get{return m_sCmdName;}
		}
		
		/// <summary>
		/// Unlike the request id, this one has a setter, so a reply's id can be replaced after
		/// construction.
		/// </summary>
		public uint MessageId
		{
			get{return m_nMsgId;}
			set{m_nMsgId=value;}
		}
			
		/// <summary>
		/// A -1 read back here may just mean no result code was ever stored.
		/// </summary>
		public int ResultId
		{
			get{return m_nResultId;}
			set{m_nResultId=value;}	
		}
		
		public string ResultName
		{		
			get{return m_nResultName;}
			set{m_nResultName=value;}
		}		
	}	
	/// <summary>
	/// Login reply. It adds a device list, timing values and several string settings to the common
	/// result fields.
	/// </summary>
	public class SELDALIOLogin : SELDALIOResult
	{
		private ArrayList m_oDeviceList;
		/// <summary>
		/// Left at 0 until set. m_oServerTime stays DateTime.MinValue if the reply never sets it.
		/// </summary>
		private int m_nAuthencationType ;
		private DateTime m_oServerTime ;
		/// <summary>
		/// The default of 30 applies when the reply never sets the interval. The setter accepts
		/// zero or negative values unchanged.
		/// </summary>
		private int m_nKeepAliveInterval = 30;
		
		private string m_sVersion = string.Empty;
		private string m_sId = string.Empty;
		private string m_sPassowrd = string.Empty;
		private string m_sUrl = string.Empty;
		private string m_sDisplayValue = string.Empty;
		private string m_sAuthencationKey = string.Empty;
		
		public SELDALIOLogin(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId)
		{	
			// Created here so DeviceList is never null, even when the reply lists no devices.
			m_oDeviceList = new ArrayList();
		}
		
		public int KeepAliveInterval
		{
			get{return m_nKeepAliveInterval;}
			set{m_nKeepAliveInterval=value;}		
		}		
		
		/// <summary>
		/// Get-only, so entries are added to this same ArrayList. It is untyped, so readers must
		/// cast each element.
		/// </summary>
		public ArrayList DeviceList
		{
			get{return m_oDeviceList;}				
		}
		
		public string DisplayValue
		{
			get{return m_sDisplayValue;}
			set{m_sDisplayValue=value;}
		}
		
		public string Version
		{
			get{return m_sVersion;}
			set{m_sVersion=value;}
		}
		
		public string ID
		{
			get{return m_sId;}
			set{m_sId=value;}
		}
		
		public string Passowrd
		{
			get{return m_sPassowrd;}
			set{m_sPassowrd=value;}
		}
		
		public string URL
		{
			get{return m_sUrl;}
			set{m_sUrl=value;}
		}
		
		public string AuthencationKey
		{
			get{return m_sAuthencationKey;}
			set{m_sAuthencationKey=value;}
		}		
		
		public int AuthencationType
		{
			get{return m_nAuthencationType;}
			set{m_nAuthencationType=value;}
		}
		
		public DateTime ServerTime
		{
			get{return m_oServerTime;}
			set{m_oServerTime=value;}				
		}
	}
	
	/// <summary>
	/// Result holding a list of presence server entries. The list starts empty and can only be
	/// filled in place.
	/// </summary>
	public class SSCPPSPreference : SELDALIOResult
	{
		private ArrayList m_oPSList;
		
		public SSCPPSPreference(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId)
		{	
			m_oPSList = new ArrayList();
		}		
		
		public ArrayList PresenceServerList
		{
			get{return m_oPSList;}
		}
	}
	
	/// <summary>
	/// Soft key template reply. DeviceModel holds the DeviceType value 0 until the parser assigns
	/// the model.
	/// </summary>
	public class SELDALIOSoftKeyTemplate : SELDALIOResult
	{
		private DeviceType m_enDeviceType;
	
		private ArrayList m_oSoftKeyList;
		
		public SELDALIOSoftKeyTemplate(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId)
		{	
			// Created empty so SoftKeyList is never null, even for a template with no keys.
			m_oSoftKeyList = new ArrayList();
		}		
		
		public DeviceType DeviceModel
		{
			get{return m_enDeviceType;}
			set{m_enDeviceType=value;}
		}
		
		public ArrayList SoftKeyList
		{
			get{return m_oSoftKeyList;}
		}
	}
	
	/// <summary>
	/// Same shape as the template reply but without a device model: just an empty, get-only soft
	/// key list.
	/// </summary>
	public class SELDALIOSoftKeyDescription : SELDALIOResult
	{		
		private ArrayList m_oSoftKeyList;
		
		public SELDALIOSoftKeyDescription(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId)
		{	
			m_oSoftKeyList = new ArrayList();
		}		
		
		public ArrayList SoftKeyList
		{
			get{return m_oSoftKeyList;}
		}
	}
	
	/// <summary>
	/// Holds groups of soft keys per terminal in one untyped list that starts empty.
	/// </summary>
	public class SELDALIOSoftKeySet : SELDALIOResult
	{
		private ArrayList m_oTerminalSoftKeyGroupsList;
		
		public SELDALIOSoftKeySet(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId)
		{	
			m_oTerminalSoftKeyGroupsList = new ArrayList();
		}		
		
		public ArrayList TerminalSoftkeyGroupsList
		{
			get{return m_oTerminalSoftKeyGroupsList;}
		}
	}
	
	/// <summary>
	/// Call waiting reply. Entries go into the list created here, which has no setter.
	/// </summary>
	public class SELDALIOCallWaiting : SELDALIOResult
	{
		private ArrayList m_oCallWaitingList;
		
		public SELDALIOCallWaiting(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId)
		{	
			m_oCallWaitingList = new ArrayList();			
		}	
		
		public ArrayList CallWaitingList
		{
			get{return m_oCallWaitingList;}		
		}
	}
	
	/// <summary>
	/// Forwarding reply with one address string and a list of forward entries. Both are non-null
	/// from construction.
	/// </summary>
	public class SELDALIOForwardInfo : SELDALIOResult
	{
		private ArrayList m_oForwardList;
		private string m_sAddress = string.Empty;
		
		public SELDALIOForwardInfo(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId)
		{	
			m_oForwardList = new ArrayList();	
		}		
		
		public string Address
		{
			get{return m_sAddress;}
			set{m_sAddress=value;}
		}
		
		public ArrayList ForwardList
		{
			get{return m_oForwardList;}	
		}
	}
	
	/// <summary>
	/// No constructor work here, so UserProfile is null until the parser assigns it, unlike the
	/// list-based results.
	/// </summary>
	public class SELDALIOProfileInfo : SELDALIOResult
	{
		private Data.UserProfile m_oUserProfile;	
		
		public SELDALIOProfileInfo(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId){}
		
		public Data.UserProfile UserProfile
		{
			get{return m_oUserProfile;}
			set{m_oUserProfile=value;}
		}		
	}
	
	/// <summary>
	/// Page counters default to 0 and PhotoData to empty. Nothing links the counters to the data,
	/// so a caller joining pages must track their order itself.
	/// </summary>
	public class SELDALIOUserPhotoInfo : SELDALIOResult
	{
		private int m_nTotalPage;
		private int m_nCurrPage;
	
		private string m_sPhotoData = string.Empty;
		
		public SELDALIOUserPhotoInfo(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId){}
		
		public int TotalPage
		{
			get{return m_nTotalPage;}
			set{m_nTotalPage=value;}
		}	
		
		public int CurrentPage
		{
			get{return m_nCurrPage;}
			set{m_nCurrPage=value;}
		}	

		public string PhotoData
		{
			get{return m_sPhotoData;}
			set{m_sPhotoData=value;}
		}
	}
	
	/// <summary>
	/// Recent call reply with paging values and a list created empty here. PageSize stays 0 unless
	/// set.
	/// </summary>
	public class SELDALIORecentCallInfo : SELDALIOResult
	{
		private int m_nTotalPage;
		private int m_nCurrPage;
		private int m_nPageSize;
	
		private ArrayList m_oRecentCallList;
		
		public SELDALIORecentCallInfo(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId)
		{	
			m_oRecentCallList = new ArrayList();
		}
		
		public int TotalPage
		{
			get{return m_nCurrPage;}
			set{m_nCurrPage=value;}
		}	
		
		public int CurrentPage
		{
			get{return m_nTotalPage;}
			set{m_nTotalPage=value;}
		}	
		
		public int PageSize
		{
			get{return m_nPageSize;}
			set{m_nPageSize=value;}
		}
		
		public ArrayList RecentCallList
		{
			get{return m_oRecentCallList;}				
		}
	}
	
	/// <summary>
	/// Call event. It does not derive from SELDALIOResult and has no message id, so it cannot be
	/// matched to a request; it is routed by command name, call id and terminal id.
	/// </summary>
	public class SELDALIOCallInfo
	{		
		/// <summary>
		/// The two party items are created in the constructor, so they are non-null unless a setter
		/// assigns null.
		/// </summary>
		private Data.PartyItem m_oCallingPartyInfo;
		private Data.PartyItem m_oCalledPartyInfo;
		/// <summary>
		/// Not created in the constructor, so ParticipantInfos is null until assigned.
		/// </summary>
		private ArrayList m_oParticipantInfos;
		/// <summary>
		/// False unless set, so a fresh object reads as a non-update event.
		/// </summary>
		private bool m_bUpdate;
	
		private string m_sCmdName = string.Empty;
		/// <summary>
		/// -1 marks a call or terminal id that the parser has not filled in.
		/// </summary>
		private int m_nCallId = -1;
		private int m_nTerminalId = -1;
		/// <summary>
		/// A fresh call event reads as inbound with a normal reason until these are set.
		/// </summary>
		private CallType m_enType = CallType.InBound;
		private CallReason m_enReason = CallReason.NormalCallReason;				
		
		public SELDALIOCallInfo(string sCmdName)
		{
			m_sCmdName = sCmdName;
			
			m_oCallingPartyInfo = new Data.PartyItem();
			m_oCalledPartyInfo = new Data.PartyItem();		
		}
		
		public string CmdName
		{ 	
			get{return m_sCmdName;}
		}
		
		public int CallId
		{
			get{return m_nCallId;}
			set{m_nCallId=value;}
		}
		
		public int TerminalId
		{
			get{return m_nTerminalId;}
			set{m_nTerminalId=value;}
		}
		
		public CallType Type
		{
			get{return m_enType;}
			set{m_enType=value;}
		}
		
		public CallReason Reason
		{
			get{return m_enReason;}
			set{m_enReason=value;}
		}
		
		public Data.PartyItem CallingPartyInfo
		{
			get{return m_oCallingPartyInfo;}	
			set{m_oCallingPartyInfo=value;}
		}
		
		public Data.PartyItem CalledPartyInfo
		{
			get{return m_oCalledPartyInfo;}	
			set{m_oCalledPartyInfo=value;}
		}
		
		/// <summary>
		/// May be null, because nothing creates this list by default. Check for null before
		/// iterating.
		/// </summary>
		public ArrayList ParticipantInfos
		{
			get{return m_oParticipantInfos;}				
			set{m_oParticipantInfos=value;}
		}
		
		public bool Update
		{
			get{return m_bUpdate;}	
			set{m_bUpdate=value;}
		}
	}
	
	/// <summary>
	/// Call state event routed by terminal and call id. A fresh object reports OffHookState, and
	/// DisconnectReason holds the enum value 0 until set.
	/// </summary>
	public class SELDALIOCallStateInfo
	{
		private SeldalioDisconnectReason m_enDisconnectReason;
		
		private string m_sCmdName = string.Empty;
		/// <summary>
		/// Address and display text start empty, so an unset value reads as "" rather than null.
		/// </summary>
		private string m_sAddressValue = string.Empty;
		private int m_nTerminalId = -1;
		private CallState m_enState = CallState.OffHookState;		
		private int m_nCallId = -1;		
		private string m_sDisplayValue = string.Empty;
		
		public SELDALIOCallStateInfo(string sCmdName)
		{
			m_sCmdName = sCmdName;			
		}
		
		public string CmdName
		{ 	
			get{return m_sCmdName;}
		}

		public string Address
		{
			get{return m_sAddressValue;}
			set{m_sAddressValue=value;}
		}
		
		public int TerminalId
		{
			get{return m_nTerminalId;}
			set{m_nTerminalId=value;}
		}
		
		public int CallId
		{
			get{return m_nCallId;}
			set{m_nCallId=value;}
		}
		
		public CallState State
		{
			get{return m_enState;}
			set{m_enState=value;}
		}
		
		public SeldalioDisconnectReason DisconnectReason
		{
			get{return m_enDisconnectReason;}
			set{m_enDisconnectReason=value;}
		}
		
		public string DisplayValue
		{
			get{return m_sDisplayValue;}
			set{m_sDisplayValue=value;}
		}
	}

	/// <summary>
	/// Device status event. TerminalOn defaults to false, so a notify whose flag was never set
	/// reads as off.
	/// </summary>
	public class SELDALIODeviceStatusNotify
	{
		private bool m_bTerminalOn;
	
		private string m_sCmdName = string.Empty;
		private int m_nTerminalId = -1;
		
		public SELDALIODeviceStatusNotify(string sCmdName)
		{
			m_sCmdName = sCmdName;
		}
		
		public string CmdName
		{ 	
			get{return m_sCmdName;}
		}
		
		public int TerminalId
		{
			get{return m_nTerminalId;}
			set{m_nTerminalId=value;}
		}	
		
		public bool TerminalOn
		{
			get{return m_bTerminalOn;}
			set{m_bTerminalOn=value;}
		}
	}
	
	/// <summary>
	/// Unlike SELDALIOCallInfo, the party items are not created here. They stay null unless the parser
	/// assigns them.
	/// </summary>
	public class SELDALIOForwardCallNotify
	{
		private Data.PartyItem m_oCallingPartyInfo;
		private Data.PartyItem m_oCalledPartyInfo;
		/// <summary>
		/// Stays DateTime.MinValue when the forward time is not set.
		/// </summary>
		private DateTime m_oFwdTime;
	
		/// <summary>
		/// Until set, a fresh notify reads as an inbound call with a normal reason, forwarded
		/// because of busy.
		/// </summary>
		private CallType m_enCallType = CallType.InBound;
		private CallReason m_enCallReason = CallReason.NormalCallReason;
		private ForwardType m_enFwdType = ForwardType.ForwardBusy;			
		private string m_sCmdName = string.Empty;		
		
		public SELDALIOForwardCallNotify(string sCmdName)
		{
			m_sCmdName = sCmdName;		
		}
		
		public string CmdName
		{ 	
			get{return m_sCmdName;}
		}
		
		public CallType CallType
		{
			get{return m_enCallType;}
			set{m_enCallType=value;}
		}
		
		public CallReason CallReason
		{
			get{return m_enCallReason;}
			set{m_enCallReason=value;}
		}
		
		public ForwardType ForwardType
		{
			get{return m_enFwdType;}
			set{m_enFwdType=value;}
		}
		
		public Data.PartyItem CallingPartyInfo
		{
			get{return m_oCallingPartyInfo;}	
			set{m_oCallingPartyInfo=value;}
		}
		
		public Data.PartyItem CalledPartyInfo
		{
			get{return m_oCalledPartyInfo;}	
			set{m_oCalledPartyInfo=value;}
		}
		
		public DateTime Time
		{
			get{return m_oFwdTime;}
			set{m_oFwdTime=value;}
		}
	}
		
	/// <summary>
	/// Soft key selection event. The terminal, group and call ids start at -1, and DeviceModel
	/// holds the DeviceType value 0 until set.
	/// </summary>
	public class SELDALIOSelectSoftKey
	{
		private DeviceType m_enDeviceType;
		private string m_sCmdName = string.Empty;		
		private int m_nTerminalId = -1;
		private string m_sAddress = string.Empty;
		private int m_nSoftKeyGroupId = -1;
		private int m_nCallId = -1;		
		private string m_sDisplayValue = string.Empty;
		
		public SELDALIOSelectSoftKey(string sCmdName)
		{
			m_sCmdName = sCmdName;	
		}
		
		public string CmdName
		{ 	
			get{return m_sCmdName;}
		}
		
		public int TerminalId
		{
			get{return m_nTerminalId;}
			set{m_nTerminalId=value;}
		}
		
		public string Address
		{
			get{return m_sAddress;}
			set{m_sAddress=value;}
		}
		
		public DeviceType DeviceModel
		{
			get{return m_enDeviceType;}
			set{m_enDeviceType=value;}
		}
		
		public int GroupId
		{
			get{return m_nSoftKeyGroupId;}
			set{m_nSoftKeyGroupId=value;}
		}	
		
		public int CallId
		{
			get{return m_nCallId; } 
			set{m_nCallId=value;}
		}

		public string DisplayValue
		{
			get{return m_sDisplayValue;}
			set{m_sDisplayValue=value;}
		}
	}
	
	/// <summary>
	/// Action event. The message action item is created in the constructor and exposed get-only, so
	/// it is never null and is filled in place.
	/// </summary>
	public class SELDALIOActionDescript
	{		
		private Data.MsgActionItem m_oMsgActionItem;
	
		private string m_sCmdName = string.Empty;
		private int m_nTerminalId = -1;
		/// <summary>
		/// Like the other ids here, -1 means the parser has not set a value.
		/// </summary>
		private int m_nActionId = -1;
		private string m_sAddress = string.Empty;
		private int m_nCallId = -1;	
		/// <summary>
		/// Result and Layout are plain strings that start empty; nothing here parses them.
		/// </summary>
		private string m_sResult = string.Empty;	
		private string m_sLayout = string.Empty;
		
		public SELDALIOActionDescript(string sCmdName)
		{
			m_sCmdName = sCmdName;		
			
			m_oMsgActionItem = new Data.MsgActionItem();	
		}
		
		public int TerminalId
		{
			get{return m_nTerminalId;}
			set{m_nTerminalId=value;}
		}
			
		public string CmdName
		{ 	
			get{return m_sCmdName;}
		}
		
		public int ActionId
		{
			get{return m_nActionId;}
			set{m_nActionId=value;}
		}
		
		public string Address
		{
			get{return m_sAddress;}
			set{m_sAddress=value;}
		}
		
		public int CallId
		{
			get{return m_nCallId;}
			set{m_nCallId=value;}
		}	

		public string Result
		{
			get{return m_sResult;}
			set{m_sResult=value;}
		}
		
		public string Layout
		{
			get{return m_sLayout;}
			set{m_sLayout=value;}
		}
			
		public Data.MsgActionItem MessageAction
		{
			get{return m_oMsgActionItem;}				
		}
	}

	/// <summary>
	/// Text to show on a terminal, split into title, body and bottom. All three start empty, so an
	/// unset part shows as "".
	/// </summary>
	public class SELDALIODisplayText
	{
		private string m_sCmdName = string.Empty;		
		private int m_nTerminalId = -1;
		private string m_sTitle = string.Empty;
		private string m_sBody = string.Empty;
		private string m_sBottom = string.Empty;
		
		public SELDALIODisplayText(string sCmdName)
		{
			m_sCmdName = sCmdName;			
		}
		
		public string CmdName
		{ 	
			get{return m_sCmdName;}
		}
		
		public int TerminalId
		{
			get{return m_nTerminalId;}
			set{m_nTerminalId=value;}
		}
		
		public string Title
		{
			get{return m_sTitle;}
			set{m_sTitle=value;}
		}
		
		public string Body
		{
			get{return m_sBody;}
			set{m_sBody=value;}
		}
		
		public string Bottom
		{
			get{return m_sBottom;}
			set{m_sBottom=value;}
		}
	}
	
	/// <summary>
	/// Indicator event. Type holds the IndicatorType value 0, IsShow is false and AudienceCount is
	/// 0 until set.
	/// </summary>
	public class SELDALIODisplayIndicator
	{
		private IndicatorType m_enType;
		private bool m_bIsShow;
		private int m_nAudienceCount;
	
		private string m_sCmdName = string.Empty;		
		private int m_nTerminalId = -1;
		
		public SELDALIODisplayIndicator(string sCmdName)
		{
			m_sCmdName = sCmdName;			
		}
		
		public string CmdName
		{ 	
			get{return m_sCmdName;}
		}
		
		public int TerminalId
		{
			get{return m_nTerminalId;}
			set{m_nTerminalId=value;}
		}
			
		public IndicatorType Type
		{
			get{return m_enType;}
			set{m_enType=value;}
		}
		
		public bool IsShow
		{
			get{return m_bIsShow;}
			set{m_bIsShow=value;}
		}
		
		public int AudienceCount
		{
			get{return m_nAudienceCount;}	
			set{m_nAudienceCount=value;}
		}
	}
	
	/// <summary>
	/// Prompt sent toward the phone system, so it derives from SELDALIORequest and keeps a signed
	/// message id.
	/// </summary>
	public class SELDALIOPrompt : SELDALIORequest
	{	
		/// <summary>
		/// -1 for the terminal and prompt ids marks them unset, matching the defaults used in the
		/// event classes.
		/// </summary>
		private int m_nTerminalId = -1;
		private string m_sAddress = string.Empty;
		
		private int m_nPromptId = -1;
		private string m_sName = string.Empty;
		/// <summary>
		/// A fresh prompt expects digit input for the add-party reason until these are changed.
		/// </summary>
		private PromptInputType m_enInputType = PromptInputType.InputDigitType;
		private string m_sDisplayValue = string.Empty;
		
		private PromptReasonType m_enReasonType = PromptReasonType.PromptReasonAddParty;
		/// <summary>
		/// Empty until set. No code here relates it to DisplayValue.
		/// </summary>
		private string m_sOutputValue = string.Empty;
		
		public SELDALIOPrompt(string sCmdName, int nMsgId) : base(sCmdName, nMsgId){}
		
		public int TerminalId
		{
			get{return m_nTerminalId;}
			set{m_nTerminalId=value;}
		}
		
		public string Address
		{
			get{return m_sAddress;}
			set{m_sAddress=value;}
		}
			
		public int PromptId
		{
			get{return m_nPromptId;}
			set{m_nPromptId=value;}
		}
		
		public PromptInputType InputType
		{
			get{return m_enInputType;}
			set{m_enInputType=value;}
		}
		
		public string Name
		{
			get{return m_sName;}
			set{m_sName=value;}
		}
		
		public string DisplayValue
		{
			get{return m_sDisplayValue;}
			set{m_sDisplayValue=value;}
		}
		
		public PromptReasonType ReasonType
		{
			get{return m_enReasonType;}
			set{m_enReasonType=value;}
		}
		
		public string OutputValue
		{
			get{return m_sOutputValue;}
			set{m_sOutputValue=value;}
		}
	}
	
	/// <summary>
	/// Park call reply: an empty list created here, filled in place.
	/// </summary>
	public class SELDALIOParkCallList : SELDALIOResult
	{
		private ArrayList m_oParkCallList;		
		
		public SELDALIOParkCallList(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId)
		{	
			m_oParkCallList = new ArrayList();			
		}	
		
		public ArrayList ParkCallList
		{
			get{return m_oParkCallList;}	
		}
	}

	/// <summary>
	/// Park group reply, built the same way as the park call list.
	/// </summary>
	public class SELDALIOParkGroupList : SELDALIOResult
	{
		private ArrayList m_oParkGroupList;		
		
		public SELDALIOParkGroupList(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId)
		{	
			m_oParkGroupList = new ArrayList();			
		}	
		
		public ArrayList ParkGroupList
		{
			get{return m_oParkGroupList;}	
		}
	}
	
	/// <summary>
	/// Conference list reply. Besides the list it carries a TerminalId that starts at -1, which the
	/// other list results lack.
	/// </summary>
	public class SELDALIOConferenceListInfo : SELDALIOResult
	{
		private ArrayList m_oConferenceList;		
		private int m_nTerminalId = -1;
		
		public SELDALIOConferenceListInfo(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId)
		{	
			m_oConferenceList = new ArrayList();			
		}	
		public int TerminalId
		{
			get{return m_nTerminalId;}
			set{m_nTerminalId=value;}
		}
		
		public ArrayList ConferenceList
		{
			get{return m_oConferenceList;}	
		}
	}

	/// <summary>
	/// Participant reply with an empty, get-only list created in the constructor.
	/// </summary>
	public class SELDALIOParticipantList : SELDALIOResult
	{
		private ArrayList m_oParticipantList;		
		
		public SELDALIOParticipantList(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId)
		{	
			m_oParticipantList = new ArrayList();			
		}	
		
		public ArrayList ParticipantList
		{
			get{return m_oParticipantList;}	
		}
	}

	/// <summary>
	/// Address list reply with paging values, an untyped user list and a raw XML string. Nothing
	/// keeps UserList and AddressXML consistent, so either or both may be filled.
	/// </summary>
	public class SELDALIOAddressList : SELDALIOResult
	{
		/// <summary>
		/// Unsigned and 0 by default. Compare it with the versions in SELDALIOAddressListVersion to
		/// decide whether a reload is needed.
		/// </summary>
		private uint m_nVersion;
		private int m_nTotalPage;
		private int m_nCurrPage;
		private int m_nPageSize;
		private ArrayList m_oUserList;		
		/// <summary>
		/// Holds the ListTypes value 0 until the parser sets it.
		/// </summary>
		private Data.ListTypes m_enListType;		
		private string m_sId = string.Empty;		
		private string m_sGroupId = string.Empty;
		private string m_sAddressXML = string.Empty;
		
		public SELDALIOAddressList(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId)
		{								
			m_oUserList = new ArrayList();
		}	
		
		public string Id
		{
			get{return m_sId;}
			set{m_sId=value;}
		}
		
		public Data.ListTypes ListType
		{
			get{return m_enListType;}
			set{m_enListType=value;}
		}
		
		public string GroupId
		{
			get{return m_sGroupId;}
			set{m_sGroupId=value;}
		}

		public int TotalPage
		{
			get{return m_nTotalPage;}
			set{m_nTotalPage=value;}
		}
	
		public int CurrentPage
		{
			get{return m_nCurrPage;}
			set{m_nCurrPage=value;}
		}
		
		public int PageSize
		{
			get{return m_nPageSize;}
			set{m_nPageSize=value;}
		}
		
		public uint Version
		{
			get{return m_nVersion;}
			set{m_nVersion=value;}
		}
		
		public ArrayList UserList
		{
			get{return m_oUserList;}
		}
		
		public string AddressXML
		{
			get{return m_sAddressXML;}
			set{m_sAddressXML=value;}
		}
	}
	
	/// <summary>
	/// Version list reply. Each entry can be compared with SELDALIOAddressList.Version when
	/// deciding whether a list needs reloading.
	/// </summary>
	public class SELDALIOAddressListVersion : SELDALIOResult
	{
		private ArrayList m_oAddressVersionList;		
			
		public SELDALIOAddressListVersion(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId)
		{								
			m_oAddressVersionList = new ArrayList();
		}	
		
		public ArrayList AddressVersionList
		{
			get{return m_oAddressVersionList;}	
		}
	}
	
	/// <summary>
	/// Presence reply. PresenceInfo stays null until assigned, because the constructor creates
	/// nothing.
	/// </summary>
	public class SELDALIOPresenceInfo : SELDALIOResult
	{
		private Data.UserInfo m_oUserInfo;
		
		public SELDALIOPresenceInfo(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId){}
		
		public Data.UserInfo PresenceInfo
		{
			get{return m_oUserInfo;}
			set{m_oUserInfo=value;}
		}
	}
	
	/// <summary>
	/// Reply to a user add. AddUserId stays empty if the reply carries no id.
	/// </summary>
	public class SELDALIOUserAdd : SELDALIOResult
	{
		private string m_sAddUserId = string.Empty;		
	
		public SELDALIOUserAdd(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId){}
			
		public string AddUserId
		{
			get{return m_sAddUserId;}
			set{m_sAddUserId=value;}
		}		
	}

	/// <summary>
	/// Address book change event. The version list is created here, so it is never null, and it is
	/// filled in place.
	/// </summary>
	public class SELDALIOAddressBookUpdateNotify
	{
		private ArrayList m_oAddressVersionList;		
	
		private string m_sCmdName = string.Empty;		
		
		public SELDALIOAddressBookUpdateNotify(string sCmdName)
		{
			m_sCmdName = sCmdName;		
			
			m_oAddressVersionList = new ArrayList();		
		}		
		
		public ArrayList AddressVersionList
		{
			get{return m_oAddressVersionList;}
		}
	}
	
	/// <summary>
	/// Presence event. PresenceInfo is null until the parser assigns a user info.
	/// </summary>
	public class SELDALIOPresenceNotify
	{		
		private Data.UserInfo m_oUserInfo;
	
		private string m_sCmdName = string.Empty;		
		
		public SELDALIOPresenceNotify(string sCmdName)
		{
			m_sCmdName = sCmdName;
		}
		
		public string CmdName
		{ 	
			get{return m_sCmdName;}
		}
		
		public Data.UserInfo PresenceInfo
		{
			get{return m_oUserInfo;}
			set{m_oUserInfo=value;}
		}
	}

	/// <summary>
	/// Same as the presence notify, but carrying address info, which is also null until assigned.
	/// </summary>
	public class SELDALIOAddressPresenceNotify
	{		
		private Data.AddressInfo m_oAddressInfo;
	
		private string m_sCmdName = string.Empty;		
		
		public SELDALIOAddressPresenceNotify(string sCmdName)
		{
			m_sCmdName = sCmdName;
		}
		
		public string CmdName
		{ 	
			get{return m_sCmdName;}
		}
		
		public Data.AddressInfo PresenceInfo
		{
			get{return m_oAddressInfo;}
			set{m_oAddressInfo=value;}
		}
	}
	
	/// <summary>
	/// Presence list reply with page counters that default to 0.
	/// </summary>
	public class SELDALIOPresenceAll : SELDALIOResult
	{
		private int m_nTotalPage;
		private int m_nCurrPage;
		private ArrayList m_oPresenceList;
		
		public SELDALIOPresenceAll(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId)
		{		
			m_oPresenceList = new ArrayList();			
		}
		
		public int TotalPage
		{
			get{return m_nTotalPage;}
			set{m_nTotalPage=value;}
		}
		
		public int CurrentPage
		{
			get{return m_nCurrPage;}
			set{m_nCurrPage=value;}
		}
		
		/// <summary>
		/// Unlike the other list properties, this one has a setter, so the list can be swapped out
		/// or set to null after construction.
		/// </summary>
		public ArrayList PresenceList
		{
			get{return m_oPresenceList;}
			set{m_oPresenceList=value;}
		}
	}
	
	/// <summary>
	/// Voice mail action reply. The action item and the forward user list are both created here, so
	/// neither is null on a fresh object.
	/// </summary>
	public class SELDALIOVoiceMailAction : SELDALIOResult
	{
		private Data.MsgActionItem m_oMsgActionItem;
		private ArrayList m_oForwardUserList;
		private string m_sAddress = string.Empty;
		private string m_sUserId = string.Empty;

		public SELDALIOVoiceMailAction(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId)
		{	
			m_oMsgActionItem = new Data.MsgActionItem();		
			m_oForwardUserList = new ArrayList();	
		}
		
		public string Address
		{
			get{return m_sAddress;}
			set{m_sAddress=value;}
		}
		
		public string UserId
		{
			get{return m_sUserId;}
			set{m_sUserId=value;}
		}

		public Data.MsgActionItem MessageAction
		{
			get{return m_oMsgActionItem;}				
		}
		
		public ArrayList ForwardUserList
		{
			get{return m_oForwardUserList;}				
		}
	}

	/// <summary>
	/// Short message action reply, with a non-null action item and a user id that starts empty.
	/// </summary>
	public class SELDALIOShortMessageAction : SELDALIOResult
	{
		private Data.MsgActionItem m_oMsgActionItem;
		private string m_sUserId = string.Empty;		

		public SELDALIOShortMessageAction(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId)
		{	
			m_oMsgActionItem = new Data.MsgActionItem();					
		}
		
		public string UserId
		{
			get{return m_sUserId;}
			set{m_sUserId=value;}
		}

		public Data.MsgActionItem MessageAction
		{
			get{return m_oMsgActionItem;}				
		}
	}

	/// <summary>
	/// Read reply for one short message. Id, subject and body all start empty.
	/// </summary>
	public class SELDALIOShortMessageRead : SELDALIOResult
	{
		private string m_sShortMsgId = string.Empty;
		private string m_sSubject = string.Empty;
		private string m_sMessage = string.Empty;
		
		public SELDALIOShortMessageRead(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId){}

		public string ShortMessageId
		{
			get{return m_sShortMsgId;}
			set{m_sShortMsgId=value;}
		}  
		
		public string Subject
		{
			get{return m_sSubject;}
			set{m_sSubject=value;}
		}  
		
		public string Message
		{
			get{return m_sMessage;}
			set{m_sMessage=value;}
		} 
	}

	/// <summary>
	/// Six independent counters, all 0 by default. No total is stored, so a caller adds them: voice
	/// inbox 3, saved 1 and trash 0 gives 4.
	/// </summary>
	public class SELDALIOMessageSummaryInfo : SELDALIOResult
	{		
		private int m_nVoiceInboxCount;
		private int m_nVoiceSaveCount;
		private int m_nVoiceTrashCount;
		private int m_nShortInboxCount;
		private int m_nShortSaveCount;
		private int m_nShortTrashCount;
		
		public SELDALIOMessageSummaryInfo(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId){}
 
		public int VoiceInboxCount
		{
			get{return m_nVoiceInboxCount;}
			set{m_nVoiceInboxCount=value;}
		}   
		
		public int VoiceSaveCount
		{
			get{return m_nVoiceSaveCount;}
			set{m_nVoiceSaveCount=value;}
		}   
		
		public int VoiceTrashCount
		{
			get{return m_nVoiceTrashCount;}
			set{m_nVoiceTrashCount=value;}
		} 
		
		public int ShortInboxCount
		{
			get{return m_nShortInboxCount;}
			set{m_nShortInboxCount=value;}
		}  
		
		public int ShortSaveCount
		{
			get{return m_nShortSaveCount;}
			set{m_nShortSaveCount=value;}
		}  
		
		public int ShortTrashCount
		{
			get{return m_nShortTrashCount;}
			set{m_nShortTrashCount=value;}
		}
	}

	/// <summary>
	/// Message list reply. BoxType starts as Inbox, and the paging values start at 0 until set.
	/// </summary>
	public class SELDALIOMessageList : SELDALIOResult
	{
		private Data.BoxTypes m_enMsgBoxType = Data.BoxTypes.Inbox;
		private int m_nTotalPage;
		private int m_nCurrPage;
		private int m_nPageSize;
		/// <summary>
		/// Created in the constructor, so MessageList is an empty list rather than null when the
		/// box holds no messages.
		/// </summary>
		private ArrayList m_oMsgList;
		
		public SELDALIOMessageList(string sCmdName, uint nMsgId) : base(sCmdName, nMsgId)
		{	
			m_oMsgList = new ArrayList();
		}
		
		public Data.BoxTypes BoxType
		{
			get{return m_enMsgBoxType;}
			set{m_enMsgBoxType=value;}
		}

		public int TotalPage
		{
			get{return m_nTotalPage;}
			set{m_nTotalPage=value;}
		}
	
		public int CurrentPage
		{
			get{return m_nCurrPage;}
			set{m_nCurrPage=value;}
		}
		
		public int PageSize
		{
			get{return m_nPageSize;}
			set{m_nPageSize=value;}
		}

		public ArrayList MessageList
		{
			get{return m_oMsgList;}
		}		
	}
}
