/****************************** Module Header ******************************\
 모듈명:	SmartAttendantConsole/Data.cs
 설명:	조직 정보를 나타내는 데이터 모듈이다.
\***************************************************************************/

#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections;
#endregion

namespace SmartAttendantConsole.Data
{
	/// <summary>
	/// Holds in-memory records for an organization tree and its telephony state. NodeInfo carries
	/// what groups and users share, and sorts by DisplayOrder alone through IComparable. UserInfo
	/// adds contact details, call-peer data and a list of AddressInfo entries;
	/// SetUserAddresssStatus updates one address at a time and copies that event's call and peer
	/// details onto the user, while getUserAddressStatus folds all address statuses into one call
	/// status. UserInfo also keeps lists of the tree nodes and monitoring items that refer to it,
	/// and RecentCallItem records one call between two PartyItem parties.
	/// </summary>
	public class NodeInfo : IComparable
	{
        /// <summary>
        /// Chains to the (id, group flag, order) constructor and then sets the name. The longer
        /// overloads stack on this one, so the six-argument form sets id, flag and order first,
        /// then name, then presence, and the sync group id last.
        /// </summary>
        public NodeInfo(string sGroupId, string sName, bool bIsGroup, uint nDisplayOrder):this(sGroupId,bIsGroup,nDisplayOrder)
        {
            m_sName = sName;
        }

        /// <summary>
        /// Adds presence on top of the four-argument chain; every other field keeps its initializer
        /// value.
        /// </summary>
        public NodeInfo(string sGroupId, string sName, bool bIsGroup, bool bIsPresence, uint nDisplayOrder):this(sGroupId,sName,bIsGroup,nDisplayOrder)
        {
            m_bIsPresence = bIsPresence;
        }

        public NodeInfo(string sGroupId, string sName, bool bIsGroup, bool bIsPresence, uint nDisplayOrder, string sSyncGroupId)
            : this(sGroupId, sName, bIsGroup, bIsPresence, nDisplayOrder)
        {
            m_sSyncGroupId = sSyncGroupId;
        }

        /// <summary>
        /// Same chain as above but without an order, so DisplayOrder stays 0 and the node sorts
        /// ahead of any node given a positive order.
        /// </summary>
        public NodeInfo(string sGroupId, string sName, bool bIsGroup):this(sGroupId,bIsGroup)
        {
            m_sName = sName;
        }

        public NodeInfo(string sGroupId, string sName, bool bIsGroup, bool bIsPresence):this(sGroupId,sName,bIsGroup)
        {
            m_bIsPresence = bIsPresence;
        }

        /// <summary>
        /// For groups, ParentGroupId treats everything after the first comma in this id as the
        /// parent id, so the comma layout matters when building group ids.
        /// </summary>
        protected string m_sGroupId = string.Empty;
        public string GroupId
        {
            get
            {
                return m_sGroupId;
            }
            set
            {
                m_sGroupId = value;
            }
        }

        /// <summary>
        /// For a group, returns the text after the first comma: "B,A" gives "A" and "C,B,A" gives
        /// "B,A". With no comma, IndexOf returns -1 and Substring(0) returns the whole id. For a
        /// user, the id is returned as stored.
        /// </summary>
        public string ParentGroupId
        {
            get
            {
                if (m_bIsGroup)
                {
                    int nDelimPos = m_sGroupId.IndexOf(",");
                    return m_sGroupId.Substring(nDelimPos + 1);
                }

                return m_sGroupId;
            }
        }

        protected string m_sName = string.Empty;
        public string Name
        {
            get
            {
                return m_sName;
            }
            set
            {
                m_sName = value;
            }
        }

        protected string m_sFistName = string.Empty;
        public string FirstName
        {
            get
            {
                return m_sFistName;
            }
            set
            {
                m_sFistName = value;
            }
        }

        protected bool m_bIsGroup;		// 조직 또는 사용자가 조직이면 true, 그렇지 않으면 false
        /// <summary>
        /// Read-only; it is set only by the constructors, so a node cannot switch between group and
        /// user after creation.
        /// </summary>
        public bool IsGroup
        {
            get
            {
                return m_bIsGroup;
            }
        }

        protected bool m_bIsPresence;
        public bool Presence
        {
            get
            {
                return m_bIsPresence;
            }
            set
            {
                m_bIsPresence = value;
            }
        }

        protected uint m_nDisplayOrder;		// 조직 및 사용자의 표시순서를 결정하는 변수
        public uint DisplayOrder
        {
            get
            {
                return m_nDisplayOrder;
            }
            set
            {
                m_nDisplayOrder = value;
            }
        }

        /// <summary>
        /// Only the six-argument constructor or the setter fills this; every other construction
        /// path leaves it empty.
        /// </summary>
        protected string m_sSyncGroupId = string.Empty;
        public string SyncGroupId
        {
            get
            {
                return m_sSyncGroupId;
            }
            set
            {
                m_sSyncGroupId = value;
            }
        }

        #region IComparable Members

        /// <summary>
        /// Explicit implementation, so it is reached only through IComparable, for example by
        /// ArrayList.Sort. A non-NodeInfo argument throws InvalidCastException and null throws
        /// NullReferenceException. It compares instead of subtracting because a uint difference
        /// such as 1 - 2 would wrap to a huge value. Equal orders return 0, so ties keep no
        /// guaranteed order under an unstable sort.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            NodeInfo oInfo = (NodeInfo)obj;

            if (m_nDisplayOrder > oInfo.m_nDisplayOrder)
                return 1;
            else if (m_nDisplayOrder < oInfo.m_nDisplayOrder)
                return -1;
            else
                return 0;
        }

        #endregion

        /// <summary>
        /// Constructor that every chain with an order ends in; name, presence and sync group id
        /// keep their empty or false defaults.
        /// </summary>
        public NodeInfo(string sGroupId, bool bIsGroup, uint nDisplayOrder)
        {
            m_sGroupId = sGroupId;
            m_bIsGroup = bIsGroup;
            m_nDisplayOrder = nDisplayOrder;
        }

        /// <summary>
        /// Constructor that every chain without an order ends in; DisplayOrder stays 0.
        /// </summary>
        public NodeInfo(string sGroupId, bool bIsGroup)
        {
            m_sGroupId = sGroupId;
            m_bIsGroup = bIsGroup;
        }
    }

    /// <summary>
    /// A user node: both constructors pass false as the group flag, so ParentGroupId returns the
    /// stored group id unchanged.
    /// </summary>
    public class UserInfo : NodeInfo
    {
        private string	m_sUserId	= string.Empty;
        public string UserId
        {
            get
            {
                return m_sUserId;
            }
            set
            {
                m_sUserId = value;
            }
        }

        private string m_sDisplayName = string.Empty;
        /// <summary>
        /// Declares its own FirstName with its own backing field, hiding NodeInfo.FirstName.
        /// Through a NodeInfo reference the base property and its separate field are used instead,
        /// so the value read depends on the reference's static type.
        /// </summary>
        public string FirstName
        {
            get
            {
                return m_sFirstName;
            }
            set
            {
                m_sFirstName = value;
            }
        }

        private string m_sFirstName		= string.Empty;
        private string m_sLastName		= string.Empty;
        public string LastName
        {
            get
            {
                return m_sLastName;
            }
            set
            {
                m_sLastName = value;
            }
        }
        /// <summary>
        /// Falls back to Name while no display name is set. For example, with Name "Sales" and
        /// nothing assigned here, it returns "Sales". Assigning an empty string restores that
        /// fallback.
        /// </summary>
        public string DisplayName
        {
            get
            {
                if (m_sDisplayName.Length == 0)
                    return m_sName;
                
                return m_sDisplayName;
            }
            set
            {
                m_sDisplayName = value;
            }
        }

        private string	m_sTitle		= string.Empty;
        public string Title
        {
            get
            {
                return m_sTitle;
            }
            set
            {
                m_sTitle = value;
            }
        }

        private string  m_sDepartment		= string.Empty;
        public string Department
        {
            get
            {
                return m_sDepartment;
            }
            set
            {
                m_sDepartment = value;
            }
        }

        /// <summary>
        /// Starts as Offline, like DisplayStatus. Neither field is changed by the address methods
        /// below; getUserAddressStatus only returns its result.
        /// </summary>
        private UserStatus	m_enStatus = UserStatus.Offline;
        public UserStatus Status
        {
            get
            {
                return m_enStatus;
            }
            set
            {
                m_enStatus = value;
            }
        }

        private UserStatus m_enDisplayStatus = UserStatus.Offline;
        public UserStatus DisplayStatus
        {
            get
            {
                return m_enDisplayStatus;
            }
            set
            {
                m_enDisplayStatus = value;
            }
        }

        private string m_sOfficePhoneNum	= string.Empty;
        public string MobilePhoneNumber
        {
            get
            {
                return m_sMobilePhoneNum;
            }
            set
            {
                m_sMobilePhoneNum = value;
            }
        }
        private string m_sMobilePhoneNum	= string.Empty;
        public string OfficePhoneNumber
        {
            get
            {
                return m_sOfficePhoneNum;
            }
            set
            {
                m_sOfficePhoneNum = value;
            }
        }
        private string m_sHomePhoneNum		= string.Empty;
        public string HomePhoneNumber
        {
            get
            {
                return m_sHomePhoneNum;
            }
            set
            {
                m_sHomePhoneNum = value;
            }
        }
        private string	m_sEmailAddress = string.Empty;
        public string EmailAddress
        {
            get
            {
                return m_sEmailAddress;
            }
            set
            {
                m_sEmailAddress = value;
            }
        }

        /// <summary>
        /// The only flag here that defaults to true; the other boolean settings start false.
        /// </summary>
        private bool m_bInfoOpen = true;
        public bool InfoOpen
        {
            get
            {
                return m_bInfoOpen;
            }
            set
            {
                m_bInfoOpen = value;
            }
        }


        private bool m_bUsePrivatePrefix	= false;
        public bool IsPrivatePrefix
        {
            get
            {
                return m_bUsePrivatePrefix;
            }
            set
            {
                m_bUsePrivatePrefix = value;
            }
        }

        private string	m_sPrivatePrefix	= string.Empty;
        public string PrivatePrefix
        {
            get
            {
                return m_sPrivatePrefix;
            }
            set
            {
                m_sPrivatePrefix = value;
            }
        }

        private bool m_bUseReservedNotify	= false;
        public bool IsReservedNotify
        {
            get
            {
                return m_bUseReservedNotify;
            }
            set
            {
                m_bUseReservedNotify = value;
            }
        }

        private bool m_bUseSoundNotify		= false;
        public bool IsSoundNotify
        {
            get
            {
                return m_bUseSoundNotify;
            }
            set
            {
                m_bUseSoundNotify = value;
            }
        }

        private string	m_sSoundFile		= string.Empty;
        public string SoundFile
        {
            get
            {
                return m_sSoundFile;
            }
            set
            {
                m_sSoundFile = value;
            }
        }

        private bool m_bUseReservedCompletionCall = false;
        public bool IsReservedCall
        {
            get
            {
                return m_bUseReservedCompletionCall;
            }
            set
            {
                m_bUseReservedCompletionCall = value;
            }
        }

        private string m_sReservedNumber = string.Empty;
        public string ReservedNumber
        {
            get
            {
                return m_sReservedNumber;
            }
            set
            {
                m_sReservedNumber = value;
            }
        }

        private string m_sPrivateGroupId = string.Empty;
        public string PrivateGroupId
        {
            get
            {
                return m_sPrivateGroupId;
            }
            set
            {
                m_sPrivateGroupId = value;
            }
        }

        /// <summary>
        /// Read-only property over a list created in every UserInfo constructor, so callers add
        /// entries to this instance directly. Both address methods cast each element to
        /// AddressInfo.
        /// </summary>
        private ArrayList m_oAddressList;
        public ArrayList AddressList
        {
            get
            {
                return m_oAddressList;
            }
        }

        /// <summary>
        /// The peer fields, CallType and PhoneType are overwritten by every matching
        /// SetUserAddresssStatus call, so they hold the most recent event across all of the user's
        /// addresses.
        /// </summary>
        private string m_sPeerAddress = string.Empty;
        
        public string PeerAddress
        {
            get
            {
                return m_sPeerAddress;
            }
            set
            {
                m_sPeerAddress = value;
            }
        }

        private string m_sPeerFirstName = string.Empty;
        public string PeerFirstName
        {
            get
            {
                return m_sPeerFirstName;
            }
            set
            {
                m_sPeerFirstName = value;
            }
        }

        private string m_sPeerLastName = string.Empty;
        public string PeerLastName
        {
            get
            {
                return m_sPeerLastName;
            }
            set
            {
                m_sPeerLastName = value;
            }
        }

        /// <summary>
        /// Defaults to Internal until an address update copies in another call type.
        /// </summary>
        private SmartAttendantConsole.SELDALIO.CallType m_enCallType = SELDALIO.CallType.Internal;
        public SmartAttendantConsole.SELDALIO.CallType CallType
        {
            get
            {
                return m_enCallType;
            }

            set
            {
                this.m_enCallType = value;
            }
        }


        private PhoneType m_enPhoneType;
        public PhoneType PhoneType
        {
            get
            {
                return m_enPhoneType;
            }

            set
            {
                this.m_enPhoneType = value;
            }
        }


        /// <summary>
        /// Formats the time since the last reset as TimeSpan text cut to 8 characters. For example,
        /// 65.25 s gives "00:01:05.2500000", which is cut to "00:01:05".
        /// </summary>
        public string CallTalkTime
        {
            get
            {
                return (DateTime.Now - m_oCallConnectedTime).ToString().Substring(0, 8);
            }

            // The assigned value is ignored; any assignment resets the start time to now, the same
            // as StartCallTalk.
            set
            {
                m_oCallConnectedTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Whole seconds since the last reset, truncated toward zero, so 65.25 s gives 65. The
        /// setter also ignores its value and only resets the clock.
        /// </summary>
        public int CallTalkElapseTime
        {
            get
            {
                return (int)(DateTime.Now - m_oCallConnectedTime).TotalSeconds;
            }

            set
            {
                m_oCallConnectedTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Initialized when the object is created, so before any reset both talk-time properties
        /// measure from construction.
        /// </summary>
        private DateTime m_oCallConnectedTime = DateTime.Now;

        /// <summary>
        /// Marks the start of a connected call; both talk-time properties measure from this moment.
        /// </summary>
        public void StartCallTalk()
        {
            m_oCallConnectedTime = DateTime.Now;
        }

        
        #region 사용자의 스타일 반전 속성
        private bool m_bIsBackColorInvert;
        public bool IsBackColorInvert
        {
            get
            {
                return m_bIsBackColorInvert;
            }
            set
            {
                m_bIsBackColorInvert = value;
            }
        }
        #endregion // 사용자의 스타일 반전 속성

        #region 사용자를 참조하는 트리 리스트
        /// <summary>
        /// Tree nodes that show this user. AddReference does not check for duplicates, and
        /// DeleteReference removes only the first matching entry; it does nothing if the node is
        /// absent.
        /// </summary>
        private ArrayList m_oReferenceTreeNode;
        public ArrayList ReferenceTreeNodes
        {
            get
            {
                return m_oReferenceTreeNode;
            }
        }
        #endregion // 사용자를 참조하는 트리 리스트

        /// <summary>
        /// Gets the Reference for Monitoring item that is exists the user in.
        /// </summary>
        private ArrayList m_oReferenceMonitoringItem;

        /// <summary>
        /// Gets the Reference for Monitoring item that is exists the user in.
        /// </summary>
        public ArrayList ReferenceMonitoringItem
        {
            get
            {
                return this.m_oReferenceMonitoringItem;
            }
        }
        

        /// <summary>
        /// Both constructors allocate all three lists, so AddressList and the reference lists are
        /// never null for a UserInfo.
        /// </summary>
        public UserInfo(string sUserId, string sName, string sGroupId):base(sGroupId,sName,false)
        {
            m_sUserId = sUserId;
            m_oAddressList = new ArrayList();
            m_oReferenceTreeNode = new ArrayList();
            m_oReferenceMonitoringItem = new ArrayList();
        }

        /// <summary>
        /// Like the overload above, but also sets DisplayOrder so the user sorts among its
        /// siblings.
        /// </summary>
        public UserInfo(string sUserId, string sName, string sGroupId, uint nDisplayOrder):base(sGroupId,sName,false,nDisplayOrder)
        {
            m_sUserId = sUserId;
            m_oAddressList = new ArrayList();
            m_oReferenceTreeNode = new ArrayList();
            m_oReferenceMonitoringItem = new ArrayList();
        }

        /// <summary>
        /// 참조 트리 노드를 추가한다.
        /// </summary>
        public void AddReference(System.Windows.Forms.TreeNode oAddTreeNdoe)
        {
            m_oReferenceTreeNode.Add(oAddTreeNdoe);
        }

        /// <summary>
        /// 참조 트리 노드를 삭제한다.
        /// </summary>
        public void DeleteReference(System.Windows.Forms.TreeNode oTreeNode)
        {
            m_oReferenceTreeNode.Remove(oTreeNode);
        }

        public void AddReferenceMonitoring(MonitoringItem oMonitoringItem)
        {
            this.m_oReferenceMonitoringItem.Add(oMonitoringItem);
        }

        public void DeleteReferenceMonitoring(MonitoringItem oMonitoringItem)
        {
            this.m_oReferenceMonitoringItem.Remove(oMonitoringItem);
        }

        /// <summary>
        /// SetUserAddresssStatus
        /// </summary>
        public void SetUserAddresssStatus(AddressInfo oAddressInfo)
        {
            try
            {
                // Linear search through the user's addresses.
                for (int i = 0; i < this.m_oAddressList.Count; i++)
                {
                    AddressInfo tmpAddressInfo = (AddressInfo)this.m_oAddressList[i];

                    // String == compares contents, so a separate AddressInfo carrying the same
                    // address text matches.
                    if (tmpAddressInfo.Address == oAddressInfo.Address)
                    {
                        Logger.Debug("UI", "== Set Address[" + tmpAddressInfo.Address + "] Old Status [" + tmpAddressInfo.Status.ToString() + "] New Status [" + oAddressInfo.Status.ToString() + "]");
                        // Only the status is written into the stored entry; the call type, phone
                        // type and peer data go onto the user itself.
                        tmpAddressInfo.Status = oAddressInfo.Status;
                        this.m_enPhoneType = oAddressInfo.PhoneType;
                        this.m_enCallType = oAddressInfo.CallType;
                        this.m_sPeerAddress = oAddressInfo.PeerAddress;
                        this.m_sPeerFirstName = oAddressInfo.PeerFirstName;
                        this.m_sPeerLastName = oAddressInfo.PeerLastName;
                        // Stops at the first match. If no address matches, nothing changes and no
                        // message is logged.
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                // A null argument, or a list element that is not an AddressInfo, ends up here.
                // Only the stack trace is logged, and any fields already copied stay changed.
                Logger.Warn("UI", e.StackTrace);
            }
        }

        /// <summary>
        /// getUserAddressStatus
        /// </summary>
        public UserStatus getUserAddressStatus()
        {
            // Also the result for an empty address list, because then no flag is set and none of
            // the branches below assign.
            UserStatus rvStatus = UserStatus.Call_Unknown;

            bool bIsExistsIdle = false;
            bool bIsExistsBusy = false;
            bool bIsUnknown = false;

            for (int i = 0; i < this.m_oAddressList.Count; i++)
            {
                AddressInfo oAddressInfo = (AddressInfo)this.m_oAddressList[i];

                if (oAddressInfo.Status == UserStatus.Call_Unknown)
                {
                    bIsUnknown = true;
                }
                else if (oAddressInfo.Status == UserStatus.Call_Idle)
                {
                    bIsExistsIdle = true;
                }
                else 
                {
                    // Every status other than Call_Unknown and Call_Idle counts as busy here, not
                    // only CallBusy.
                    bIsExistsBusy = true;
                }
            }

            // Busy wins over idle, and idle wins over unknown. For example, [Idle, Unknown] gives
            // Call_Idle, [Idle, anything else] gives CallBusy, and [Unknown, Unknown] gives
            // Call_Unknown.
            if ((bIsUnknown) && (!bIsExistsIdle) && (!bIsExistsBusy))
                rvStatus = UserStatus.Call_Unknown;
            else if ((bIsExistsIdle) && (!bIsExistsBusy))
                rvStatus = UserStatus.Call_Idle;
            else if (bIsExistsBusy)
                rvStatus = UserStatus.CallBusy;

            Logger.Debug("UI", "== Address Status [" + rvStatus.ToString() + "]");
            return rvStatus;
        }
    }


    #region 최근통화 정보
    public class RecentCallItem
    {
        /// <summary>
        /// A new item counts as an inbound call that was not connected until CallType is set.
        /// </summary>
        private SELDALIO.RecentCallType m_enType = SELDALIO.RecentCallType.InBoundNotConnect;
        public SmartAttendantConsole.SELDALIO.RecentCallType CallType
        {
            get
            {
                return this.m_enType;
            }
            set
            {
                this.m_enType = value;
            }
        }

        private PartyItem m_oCallingPartyInfo;
        public PartyItem CallingPartyInfo
        {
            get
            {
                return this.m_oCallingPartyInfo;
            }
            set
            {
                this.m_oCallingPartyInfo = value;
            }
        }

        private PartyItem m_oCalledPartyInfo;
        public PartyItem CalledPartyInfo
        {
            get
            {
                return this.m_oCalledPartyInfo;
            }
            set
            {
                this.m_oCalledPartyInfo = value;
            }
        }

        private TimeSpan m_oConnectingTime;
        public TimeSpan ConnectTime
        {
            get
            {
                return this.m_oConnectingTime;
            }
            set
            {
                this.m_oConnectingTime = value;
            }
        }

        private DateTime m_oTerminateTime;
        public DateTime TerminateTime
        {
            get
            {
                return this.m_oTerminateTime;
            }
            set
            {
                this.m_oTerminateTime = value;
            }
        }

        /// <summary>
        /// Leaves both parties null, so callers must set CallingPartyInfo and CalledPartyInfo
        /// before reading them.
        /// </summary>
        public RecentCallItem()
        {
        }

        /// <summary>
        /// ConnectTime stays TimeSpan.Zero and TerminateTime stays DateTime.MinValue, the default
        /// DateTime.
        /// </summary>
        public RecentCallItem(SmartAttendantConsole.SELDALIO.RecentCallType enType, string sCallingName, string sCallingAddress, string sCalledName, string sCalledAddress)
        {
            this.m_enType = enType;
            this.m_oCallingPartyInfo = new PartyItem(sCallingName, sCallingAddress);
            this.m_oCalledPartyInfo = new PartyItem(sCalledName, sCalledAddress);
        }

        /// <summary>
        /// Full form: also records when the call ended and how long it was connected.
        /// </summary>
        public RecentCallItem(SmartAttendantConsole.SELDALIO.RecentCallType enType, string sCallingName, string sCallingAddress, string sCalledName, string sCalledAddress,
            DateTime oTerminateTime, TimeSpan oConnectingTime)
        {
            this.m_enType = enType;
            this.m_oConnectingTime = oConnectingTime;
            this.m_oTerminateTime = oTerminateTime;
            this.m_oCallingPartyInfo = new PartyItem(sCallingName, sCallingAddress);
            this.m_oCalledPartyInfo = new PartyItem(sCalledName, sCalledAddress);
        }
    }
    #endregion // 최근통화 정보

    #region Address 정보객체
	/// <summary>
	/// Address 정보객체
	/// </summary>
    public class AddressInfo
    {
        private string m_sAddress = string.Empty;
        public string  Address
        {
            get
            {
                return m_sAddress;
            }
            set
            {
                m_sAddress = value;
            }
        }

        /// <summary>
        /// A new address reports Call_Unknown, so until an update arrives it adds only to the
        /// "unknown" case in getUserAddressStatus.
        /// </summary>
        private UserStatus m_enStatus = UserStatus.Call_Unknown;
        public UserStatus Status
        {
            get
            {
                return m_enStatus;
            }
            set
            {
                this.m_enStatus = value;
            }
        }

        private SmartAttendantConsole.SELDALIO.CallType m_enCallType = SmartAttendantConsole.SELDALIO.CallType.Internal;
        public SmartAttendantConsole.SELDALIO.CallType CallType
        {
            get
            {
                return m_enCallType;
            }

            set
            {
                this.m_enCallType = value;
            }
        }

        private PhoneType m_enPhoneType;
        public PhoneType PhoneType
        {
            get
            {
                return  this.m_enPhoneType;
            }
            set
            {
                this.m_enPhoneType= value;
            }
        }

        private string m_sPeerAddress = string.Empty;
        public string PeerAddress
        {
            get
            {
                return m_sPeerAddress;
            }
            set
            {
                m_sPeerAddress = value;
            }
        }

        private string m_sPeerFirstName = string.Empty;
        public string PeerFirstName
        {
            get
            {
                return m_sPeerFirstName;
            }
            set
            {
                m_sPeerFirstName = value;
            }
        }

        private string m_sPeerLastName = string.Empty;
        public string PeerLastName
        {
            get
            {
                return m_sPeerLastName;
            }
            set
            {
                m_sPeerLastName = value;
            }
        }

        /// <summary>
        /// Leaves the address empty; an empty address only matches another empty address in
        /// SetUserAddresssStatus.
        /// </summary>
        public AddressInfo()
        {
        }

        /// <summary>
        /// Sets the address and its first status. The call type stays Internal, and the peer fields
        /// stay empty.
        /// </summary>
        public AddressInfo(string sAddress, UserStatus Status)
        {
            m_sAddress = sAddress;
            m_enStatus = Status;
        }
    }
    #endregion // Address 정보객체

}
